// SQL Server stand-in for this project: a TDS-to-PostgreSQL bridge, NOT SQL Server.
// TDS packet framing, token writers and TYPE_INFO/value encoding and decoding.
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads TDS messages (packets up to EOM) and writes responses split into packets.</summary>
sealed class TdsStream
{
    readonly Stream _s;
    byte[] _out;
    int _len = 8;
    byte _packetId = 1;
    public int PacketSize { get; private set; } = 4096;

    public TdsStream(Stream s) { _s = s; _out = new byte[PacketSize]; }

    public void SetPacketSize(int size)
    {
        EndMessage();
        PacketSize = size;
        _out = new byte[size];
    }

    /// <summary>Reads one message; null at end of stream. Status is that of the first packet.</summary>
    public (byte Type, byte Status, byte[] Data)? ReadMessage()
    {
        var ms = new MemoryStream();
        var hdr = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadExact(hdr, 8)) return null;
            int len = hdr[2] << 8 | hdr[3];
            if (first) { type = hdr[0]; status = hdr[1]; }
            if (len < 8) throw new IOException("bad TDS packet length");
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return null;
            ms.Write(body);
            if ((hdr[1] & 1) != 0) break;
        }
        return (type, status, ms.ToArray());
    }

    bool ReadExact(byte[] b, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = _s.Read(b, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Flush(bool eom)
    {
        if (_len == 8 && !eom) return;
        _out[0] = 4; _out[1] = (byte)(eom ? 1 : 0);
        _out[2] = (byte)(_len >> 8); _out[3] = (byte)_len;
        // Bytes 4 and 5 carry the same fixed SPID for every connection, whereas SQL Server writes
        // each session's own SPID into the packets it sends.
        _out[4] = 0; _out[5] = 0x35; _out[6] = _packetId++; _out[7] = 0;
        _s.Write(_out, 0, _len);
        _len = 8;
    }

    /// <summary>Sends what is buffered as the last packet of the message.</summary>
    public void EndMessage() { if (_len > 8) { Flush(true); _s.Flush(); } _packetId = 1; }

    public void U8(int b) { if (_len == _out.Length) Flush(false); _out[_len++] = (byte)b; }
    public void Bytes(ReadOnlySpan<byte> b)
    {
        while (b.Length > 0)
        {
            if (_len == _out.Length) Flush(false);
            int n = Math.Min(b.Length, _out.Length - _len);
            b[..n].CopyTo(_out.AsSpan(_len));
            _len += n; b = b[n..];
        }
    }
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U32(uint v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16)); }
    public void I32(int v) => U32((uint)v);
    public void U64(ulong v) { U32((uint)v); U32((uint)(v >> 32)); }
    public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // ---- tokens ----
    public const int DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
    public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

    public void Done(int token, int status, int curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd); U64((ulong)Math.Max(0, count));
    }

    public void Message(bool error, int number, int cls, string msg, string proc)
    {
        msg ??= ""; if (msg.Length > 4000) msg = msg[..4000];
        proc ??= ""; if (proc.Length > 128) proc = proc[..128];
        // Every message names this one fixed server, and the line number and state are always sent
        // as 1. SQL Server sends its own server name, the error's state and the line of the
        // failing statement.
        const string server = "SqlServerStandIn";
        U8(error ? 0xAA : 0xAB);
        U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4);
        I32(number); U8(1); U8(cls); UsVarChar(msg); BVarChar(server); BVarChar(proc); I32(1);
    }

    public void EnvChange(int type, string newVal, string oldVal)
    {
        U8(0xE3); U16(1 + 1 + newVal.Length * 2 + 1 + oldVal.Length * 2);
        U8(type); BVarChar(newVal); BVarChar(oldVal);
    }

    public void EnvChangeBytes(int type, byte[] newVal, byte[] oldVal)
    {
        U8(0xE3); U16(1 + 1 + newVal.Length + 1 + oldVal.Length);
        U8(type); U8(newVal.Length); Bytes(newVal); U8(oldVal.Length); Bytes(oldVal);
    }
}

/// <summary>A column or parameter type as TDS describes it (TYPE_INFO), with value codecs.</summary>
sealed class TypeInfo
{
    /// <summary>
    /// Of gives every character type this single collation, and Write falls back to it, whereas SQL
    /// Server describes each column with that column's own collation.
    /// </summary>
    public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static readonly DateTime Epoch1900 = new(1900, 1, 1), Epoch1 = new(1, 1, 1);
    static Encoding Ansi;

    public byte Type;       // on the wire, nullable variant (INTN for INT4 and so on)
    public byte WireType;   // as received (may be a fixed-length type)
    public int MaxLen;      // fixed length, byte length, or 0xFFFF for (MAX)
    public byte Prec, Scale;
    public byte[] Collation;

    public bool IsPlp => Type == 0xF1 || (MaxLen == 0xFFFF && Type is 0xE7 or 0xA7 or 0xA5);

    static TypeInfo()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Ansi = Encoding.GetEncoding(1252);
    }

    public static TypeInfo Of(byte type, int maxLen, byte prec = 0, byte scale = 0) =>
        new() { Type = type, WireType = type, MaxLen = maxLen, Prec = prec, Scale = scale,
                Collation = type is 0xE7 or 0xA7 or 0xEF or 0xAF ? DefaultCollation : null };

    public static TypeInfo Read(byte[] d, ref int p)
    {
        var t = new TypeInfo { WireType = d[p++] };
        t.Type = t.WireType;
        switch (t.Type)
        {
            case 0x1F: t.MaxLen = 0; break;                                         // NULLTYPE
            case 0x30: t.MaxLen = 1; t.Type = 0x26; break;                           // INT1
            case 0x34: t.MaxLen = 2; t.Type = 0x26; break;                           // INT2
            case 0x38: t.MaxLen = 4; t.Type = 0x26; break;                           // INT4
            case 0x7F: t.MaxLen = 8; t.Type = 0x26; break;                           // INT8
            case 0x32: t.MaxLen = 1; t.Type = 0x68; break;                           // BIT
            case 0x3B: t.MaxLen = 4; t.Type = 0x6D; break;                           // FLT4
            case 0x3E: t.MaxLen = 8; t.Type = 0x6D; break;                           // FLT8
            case 0x3C: t.MaxLen = 8; t.Type = 0x6E; break;                           // MONEY
            case 0x7A: t.MaxLen = 4; t.Type = 0x6E; break;                           // MONEY4
            case 0x3D: t.MaxLen = 8; t.Type = 0x6F; break;                           // DATETIME
            case 0x3A: t.MaxLen = 4; t.Type = 0x6F; break;                           // DATETIM4
            case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:        // GUID, INTN, BITN, FLTN, MONEYN, DATETIMN
                t.MaxLen = d[p++]; break;
            case 0x6A: case 0x6C: case 0x37: case 0x3F:                              // DECIMALN, NUMERICN (+legacy)
                t.MaxLen = d[p++]; t.Prec = d[p++]; t.Scale = d[p++]; t.Type = t.Type is 0x37 or 0x6A ? (byte)0x6A : (byte)0x6C; break;
            case 0x28: t.MaxLen = 3; break;                                          // DATEN
            case 0x29: case 0x2A: case 0x2B: t.Scale = d[p++]; break;                // TIMEN, DATETIME2N, DATETIMEOFFSETN
            case 0xA5: case 0xAD: t.MaxLen = BitConverter.ToUInt16(d, p); p += 2; break;   // BIGVARBINARY, BIGBINARY
            case 0xA7: case 0xAF: case 0xE7: case 0xEF:                              // BIGVARCHAR, BIGCHAR, NVARCHAR, NCHAR
                t.MaxLen = BitConverter.ToUInt16(d, p); p += 2; t.Collation = d[p..(p + 5)]; p += 5; break;
            case 0x23: case 0x63:                                                    // TEXT, NTEXT
                t.MaxLen = BitConverter.ToInt32(d, p); p += 4; t.Collation = d[p..(p + 5)]; p += 5; break;
            case 0x22: t.MaxLen = BitConverter.ToInt32(d, p); p += 4; break;         // IMAGE
            case 0xF1:                                                               // XML
                // Schema names of typed XML are only skipped here, whereas SQL Server validates a
                // typed XML value against its schema collection.
                if (d[p++] != 0) { p += 1 + d[p] * 2; p += 1 + d[p] * 2; p += 2 + BitConverter.ToUInt16(d, p) * 2; }
                break;
            // Types that are not listed, such as sql_variant, CLR user-defined types and
            // table-valued parameters, throw here, whereas SQL Server accepts them.
            default: throw new NotSupportedException($"TDS type 0x{t.Type:X2} is not supported by the stand-in");
        }
        return t;
    }

    static long ReadLe(byte[] d, int p, int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | d[p + i]; return v; }

    /// <summary>Reads a parameter value (RPC) as a CLR object; null for NULL.</summary>
    public object ReadValue(byte[] d, ref int p)
    {
        switch (WireType)
        {
            case 0x1F: return null;
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x32: case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:
                { var v = Decode(d, p, MaxLen); p += MaxLen; return v; }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xF1:
                {
                    byte[] raw;
                    if (IsPlp)
                    {
                        ulong total = BitConverter.ToUInt64(d, p); p += 8;
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += 4 + n) ms.Write(d, p + 4, n);
                        p += 4; raw = ms.ToArray();
                    }
                    else
                    {
                        int n = BitConverter.ToUInt16(d, p); p += 2;
                        if (n == 0xFFFF) return null;
                        raw = d[p..(p + n)]; p += n;
                    }
                    return Bytes2Obj(raw);
                }
            case 0x23: case 0x63: case 0x22:
                {
                    int n = BitConverter.ToInt32(d, p); p += 4;
                    if (n == -1) return null;
                    var raw = d[p..(p + n)]; p += n;
                    return Bytes2Obj(raw);
                }
            default:
                {
                    int n = d[p++];
                    if (n == 0) return null;
                    var v = Decode(d, p, n); p += n; return v;
                }
        }
    }

    object Bytes2Obj(byte[] raw) => Type switch
    {
        0xE7 or 0xEF or 0x63 => Encoding.Unicode.GetString(raw),
        0xF1 => Encoding.Unicode.GetString(raw).TrimStart('\uFEFF'),
        0xA7 or 0xAF or 0x23 => Ansi.GetString(raw),
        _ => raw,
    };

    object Decode(byte[] d, int p, int n)
    {
        switch (Type)
        {
            case 0x26: return n switch { 1 => (object)d[p], 2 => (short)ReadLe(d, p, 2), 4 => (int)ReadLe(d, p, 4), _ => ReadLe(d, p, 8) };
            case 0x68: return d[p] != 0;
            case 0x6D: return n == 4 ? BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p);
            case 0x6E: return n == 4 ? (int)ReadLe(d, p, 4) / 10000m : ((long)(uint)ReadLe(d, p, 4) << 32 | (uint)ReadLe(d, p + 4, 4)) / 10000m;
            case 0x6F:
                if (n == 4) return Epoch1900.AddDays((ushort)ReadLe(d, p, 2)).AddMinutes((ushort)ReadLe(d, p + 2, 2));
                return Epoch1900.AddDays((int)ReadLe(d, p, 4)).AddMilliseconds(Math.Round((uint)ReadLe(d, p + 4, 4) / 0.3));
            case 0x24: return new Guid(d.AsSpan(p, 16));
            case 0x6A: case 0x6C:
                {
                    var mag = new BigInteger(d.AsSpan(p + 1, n - 1), isUnsigned: true);
                    if (d[p] == 0) mag = -mag;
                    return ScaledString(mag, Scale);
                }
            case 0x28: return Epoch1.AddDays(ReadLe(d, p, 3));
            case 0x29: return TimeSpan.FromTicks(ReadLe(d, p, n) * Pow10(7 - Scale));
            case 0x2A: return Epoch1.AddDays(ReadLe(d, p + n - 3, 3)).AddTicks(ReadLe(d, p, n - 3) * Pow10(7 - Scale));
            case 0x2B:
                {
                    var utc = Epoch1.AddDays(ReadLe(d, p + n - 5, 3)).AddTicks(ReadLe(d, p, n - 5) * Pow10(7 - Scale));
                    var off = TimeSpan.FromMinutes((short)ReadLe(d, p + n - 2, 2));
                    return new DateTimeOffset(utc + off, off);
                }
        }
        throw new NotSupportedException($"TDS type 0x{Type:X2}");
    }

    static long Pow10(int n) { long v = 1; while (n-- > 0) v *= 10; return v; }

    static string ScaledString(BigInteger v, int scale)
    {
        var s = BigInteger.Abs(v).ToString(CultureInfo.InvariantCulture).PadLeft(scale + 1, '0');
        if (scale > 0) s = s[..^scale] + "." + s[^scale..];
        return v.Sign < 0 ? "-" + s : s;
    }

    // ---- writing ----
    public void Write(TdsStream w)
    {
        w.U8(Type);
        switch (Type)
        {
            case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: w.U8(MaxLen); break;
            case 0x6A: case 0x6C: w.U8(MaxLen); w.U8(Prec); w.U8(Scale); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: w.U8(Scale); break;
            case 0xA5: case 0xAD: w.U16(MaxLen); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: w.U16(MaxLen); w.Bytes(Collation ?? DefaultCollation); break;
            case 0xF1: w.U8(0); break;
            default: throw new NotSupportedException($"cannot send TDS type 0x{Type:X2}");
        }
    }

    static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

    /// <summary>Writes a value of this type; v must already be of the matching CLR type (see Coerce) or null.</summary>
    public void WriteValue(TdsStream w, object v)
    {
        bool isNull = v == null || v is DBNull;
        if (Type is 0xA5 or 0xAD or 0xA7 or 0xAF or 0xE7 or 0xEF or 0xF1)
        {
            byte[] raw = isNull ? null : v is byte[] b ? b : (Type is 0xA7 or 0xAF ? Ansi : Encoding.Unicode).GetBytes((string)v);
            if (IsPlp)
            {
                if (raw == null) { w.U64(ulong.MaxValue); return; }
                w.U64((ulong)raw.Length);
                if (raw.Length > 0) { w.U32((uint)raw.Length); w.Bytes(raw); }
                w.U32(0);
            }
            else if (raw == null) w.U16(0xFFFF);
            else { w.U16(raw.Length); w.Bytes(raw); }
            return;
        }
        if (isNull) { w.U8(0); return; }
        switch (Type)
        {
            case 0x26:
                {
                    long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    w.U8(MaxLen); for (int i = 0; i < MaxLen; i++) w.U8((int)(l >> (8 * i)));
                    break;
                }
            case 0x68: w.U8(1); w.U8((bool)v ? 1 : 0); break;
            case 0x6D:
                w.U8(MaxLen);
                w.Bytes(MaxLen == 4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                break;
            case 0x6E:
                {
                    long m = (long)decimal.Round((decimal)v * 10000m);
                    w.U8(MaxLen);
                    if (MaxLen == 4) w.I32((int)m); else { w.I32((int)(m >> 32)); w.I32((int)m); }
                    break;
                }
            case 0x6F:
                {
                    var dt = (DateTime)v;
                    if (dt < new DateTime(1753, 1, 1)) dt = new DateTime(1753, 1, 1);
                    int days = (dt.Date - Epoch1900).Days;
                    if (MaxLen == 4) { w.U8(4); w.U16(days); w.U16((int)dt.TimeOfDay.TotalMinutes); break; }
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / 10000.0 * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.U8(8); w.I32(days); w.U32((uint)ticks);
                    break;
                }
            case 0x6A: case 0x6C:
                {
                    decimal dv = (decimal)v;
                    var bits = decimal.GetBits(dv);
                    int sc = (bits[3] >> 16) & 0xFF;
                    var mag = (new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0];
                    if (Scale >= sc) mag *= BigInteger.Pow(10, Scale - sc);
                    else mag = BigInteger.Divide(mag + 5 * BigInteger.Pow(10, sc - Scale - 1), BigInteger.Pow(10, sc - Scale));
                    var bytes = new byte[16];
                    mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                    int len = Math.Max(MaxLen, 5);
                    w.U8(len); w.U8(dv < 0 ? 0 : 1); w.Bytes(bytes.AsSpan(0, len - 1));
                    break;
                }
            case 0x24: w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
            case 0x28: w.U8(3); WriteDays(w, (DateTime)v); break;
            case 0x29: case 0x2A: case 0x2B:
                {
                    int tl = TimeLen(Scale);
                    DateTime dt = v is DateTimeOffset o ? o.UtcDateTime : v is TimeSpan ts ? Epoch1 + ts : (DateTime)v;
                    long units = dt.TimeOfDay.Ticks / Pow10(7 - Scale);
                    w.U8(tl + (Type == 0x29 ? 0 : 3) + (Type == 0x2B ? 2 : 0));
                    for (int i = 0; i < tl; i++) w.U8((int)(units >> (8 * i)));
                    if (Type != 0x29) WriteDays(w, dt);
                    if (Type == 0x2B) w.U16((int)((DateTimeOffset)v).Offset.TotalMinutes);
                    break;
                }
            default: throw new NotSupportedException($"cannot send TDS type 0x{Type:X2}");
        }
    }

    static void WriteDays(TdsStream w, DateTime dt) { int d = (dt.Date - Epoch1).Days; w.U8(d); w.U8(d >> 8); w.U8(d >> 16); }

    /// <summary>Converts a PostgreSQL-side value to the CLR type WriteValue expects for this TDS type.</summary>
    public object Coerce(object v)
    {
        if (v == null || v is DBNull) return null;
        var ci = CultureInfo.InvariantCulture;
        switch (Type)
        {
            case 0x26: return v is string s1 ? long.Parse(s1.Trim(), ci) : Convert.ToInt64(v, ci);
            case 0x68: return v is string s2 ? (s2.Trim() is "1" or "t" || s2.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToBoolean(v, ci);
            case 0x6D: return Convert.ToDouble(v, ci);
            case 0x6E: case 0x6A: case 0x6C: return Convert.ToDecimal(v, ci);
            case 0x6F: case 0x28: case 0x2A:
                return v switch { DateTimeOffset o => o.LocalDateTime, DateTime d => d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d, _ => Convert.ToDateTime(v, ci) };
            case 0x29: return v is TimeSpan ? v : TimeSpan.Parse(Convert.ToString(v, ci), ci);
            case 0x2B: return v is DateTimeOffset ? v : new DateTimeOffset(Convert.ToDateTime(v, ci));
            case 0x24: return v is Guid ? v : Guid.Parse(Convert.ToString(v, ci));
            case 0xA5: case 0xAD: return v is byte[] ? v : Encoding.UTF8.GetBytes(ToText(v));
            default: return ToText(v);
        }
    }

    /// <summary>Invariant text form of a value (used for PostgreSQL parameters and NVARCHAR columns).</summary>
    public static string ToText(object v) => v switch
    {
        null or DBNull => null,
        string s => s,
        bool b => b ? "true" : "false",
        DateTime d => d.ToString(d.TimeOfDay.Ticks % 10000 == 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture),
        DateTimeOffset o => o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture),
        byte[] b => "\\x" + Convert.ToHexString(b),
        double f => f.ToString("R", CultureInfo.InvariantCulture),
        float f => f.ToString("R", CultureInfo.InvariantCulture),
        Array a => "{" + string.Join(",", a.Cast<object>().Select(ToText)) + "}",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };
}
