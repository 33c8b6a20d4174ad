// SQL Server stand-in for this project: a TDS-to-PostgreSQL bridge, NOT SQL Server.
// One client connection: PRELOGIN/LOGIN7, SQL batches, RPC (procs, sp_executesql), transactions, attention.
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class Session
{
    sealed class Param { public string Name = ""; public bool Output; public TypeInfo Ti; public object Value; }
    sealed class Col { public string Name = ""; public TypeInfo Ti; }
    sealed class Result { public List<Col> Cols; public List<object[]> Rows = new(); public long Affected = -1; public bool IsVoid; }

    const int SelectCmd = 0xC1, OtherCmd = 0xC3;
    static readonly bool Trace = Environment.GetEnvironmentVariable("SAM_SQL_TRACE") == "1";
    readonly TcpClient _client;
    readonly NpgsqlDataSource _ds;
    readonly int _id;
    readonly List<string> _notices = new();
    readonly Dictionary<int, string> _prepared = new();
    TdsStream _t;
    NpgsqlConnection _pg;
    bool _inTx;
    long _txId;
    string _proc = "";

    public Session(TcpClient client, NpgsqlDataSource ds, int id) { _client = client; _ds = ds; _id = id; }

    static void Log(string s) => Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {s}");

    public void Run()
    {
        try
        {
            using var ns = _client.GetStream();
            _t = new TdsStream(ns);
            while (_t.ReadMessage() is { } m)
            {
                if ((m.Status & 0x08) != 0 && _inTx) { TryExec("ROLLBACK"); _inTx = false; } // sp_reset_connection
                switch (m.Type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(m.Data)) return; break;
                    case 0x01: Request(false, () => ExecText(Encoding.Unicode.GetString(m.Data, SkipHeaders(m.Data), m.Data.Length - SkipHeaders(m.Data)), new(), false)); break;
                    case 0x03: Rpc(m.Data); break;
                    case 0x0E: Request(false, () => Tm(m.Data)); break;
                    case 0x06: _t.Done(TdsStream.DONE, TdsStream.DoneAttn, 0, 0); break;
                    default: _t.Message(true, 50000, 16, $"TDS message type {m.Type} is not supported by the stand-in", ""); _t.Done(TdsStream.DONE, TdsStream.DoneError, 0, 0); break;
                }
                _t.EndMessage();
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Log($"#{_id} connection failed: {e}"); }
        finally { _pg?.Dispose(); _client.Dispose(); if (Trace) Log($"#{_id} closed"); }
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) is var n && n >= 4 && n <= d.Length ? n : 0;

    void PreLogin()
    {
        // VERSION, ENCRYPTION = ENCRYPT_NOT_SUP (2), INSTOPT, MARS; then terminator.
        byte[][] opts = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 4 };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { _t.U8(ids[i]); _t.U8(off >> 8); _t.U8(off); _t.U8(0); _t.U8(opts[i].Length); off += opts[i].Length; }
        _t.U8(0xFF);
        foreach (var o in opts) _t.Bytes(o);
    }

    bool Login(byte[] d)
    {
        uint tdsVersion = BitConverter.ToUInt32(d, 4);
        int packetSize = (int)BitConverter.ToUInt32(d, 8);
        string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        string user = Str(40), db = Str(68);
        if (db == "") db = "sam";
        packetSize = packetSize < 512 ? 4096 : Math.Min(packetSize, 32767);
        try { OpenPg(); }
        catch (Exception e)
        {
            Log($"#{_id} PostgreSQL connection failed: {e.Message}");
            _t.Message(true, 18456, 14, "Login failed: the stand-in cannot reach PostgreSQL: " + e.Message, "");
            _t.Done(TdsStream.DONE, TdsStream.DoneError, 0, 0); _t.EndMessage();
            return false;
        }
        if (Trace) Log($"#{_id} login user={user} db={db} tds=0x{tdsVersion:X8} packet={packetSize}");
        _t.EnvChange(1, db, "master");
        _t.EnvChangeBytes(7, TypeInfo.DefaultCollation, Array.Empty<byte>());
        _t.EnvChange(2, "us_english", "");
        const string prog = "Microsoft SQL Server";
        _t.U8(0xAD); _t.U16(1 + 4 + 1 + prog.Length * 2 + 4); _t.U8(1);
        _t.U8((int)(tdsVersion >> 24)); _t.U8((int)(tdsVersion >> 16)); _t.U8((int)(tdsVersion >> 8)); _t.U8((int)tdsVersion);
        _t.BVarChar(prog); _t.U8(11); _t.U8(0); _t.U8(0x0C); _t.U8(0x38);
        _t.EnvChange(4, packetSize.ToString(), "4096");
        _t.Done(TdsStream.DONE, 0, 0, 0);
        _t.SetPacketSize(packetSize);
        return true;
    }

    void OpenPg()
    {
        if (_pg != null && (_pg.FullState & System.Data.ConnectionState.Broken) == 0 && _pg.State == System.Data.ConnectionState.Open) return;
        _pg?.Dispose();
        _inTx = false;
        _pg = _ds.OpenConnection();
        _pg.Notice += (_, e) => _notices.Add(e.Notice.MessageText);
    }

    void TryExec(string sql) { try { using var c = new NpgsqlCommand(sql, _pg); c.ExecuteNonQuery(); } catch (Exception e) { Log($"#{_id} {sql}: {e.Message}"); } }

    /// <summary>Runs one request; on failure sends ERROR plus a DONE with the error bit, keeping the connection usable.</summary>
    void Request(bool rpc, Action body, bool last = true)
    {
        bool savepoint = false;
        try
        {
            OpenPg();
            if (_inTx) { TryExec("SAVEPOINT tds_request"); savepoint = true; }
            body();
        }
        catch (Exception e)
        {
            string msg = e is PostgresException pe ? pe.MessageText : e.Message;
            if (Trace || e is not PostgresException) Log($"#{_id} error: {(e is PostgresException ? msg : e.ToString())}");
            if (savepoint && _pg?.State == System.Data.ConnectionState.Open) TryExec("ROLLBACK TO SAVEPOINT tds_request");
            _notices.Clear(); // SqlClient would fold them into the SqlException message
            _t.Message(true, 50000, 16, msg, _proc);
            _t.Done(rpc ? TdsStream.DONEPROC : TdsStream.DONE, TdsStream.DoneError | (last ? 0 : TdsStream.DoneMore), 0, 0);
        }
        _proc = "";
    }

    void FlushNotices()
    {
        foreach (var n in _notices) _t.Message(false, 0, 0, n, _proc);
        _notices.Clear();
    }

    // ---------------- RPC ----------------
    void Rpc(byte[] d)
    {
        int p = SkipHeaders(d);
        while (p < d.Length)
        {
            string name = ""; int procId = 0;
            int nl = BitConverter.ToUInt16(d, p); p += 2;
            if (nl == 0xFFFF) { procId = BitConverter.ToUInt16(d, p); p += 2; }
            else { name = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2; }
            p += 2; // option flags
            var ps = new List<Param>();
            Exception bad = null;
            try
            {
                while (p < d.Length && d[p] is not (0xFF or 0xFE or 0x80))
                {
                    var prm = new Param { Name = Encoding.Unicode.GetString(d, p + 1, d[p] * 2) };
                    p += 1 + d[p] * 2;
                    prm.Output = (d[p++] & 1) != 0;
                    prm.Ti = TypeInfo.Read(d, ref p);
                    prm.Value = prm.Ti.ReadValue(d, ref p);
                    ps.Add(prm);
                }
            }
            catch (Exception e) { bad = e; p = d.Length; }
            if (p < d.Length) p++; // batch separator
            bool last = p >= d.Length;
            string key = name.ToLowerInvariant().Replace("[", "").Replace("]", "");
            if (key.StartsWith("sys.")) key = key[4..];
            if (procId == 0) procId = key switch { "sp_executesql" => 10, "sp_prepare" => 11, "sp_execute" => 12, "sp_prepexec" => 13, "sp_unprepare" => 15, _ => 0 };
            if (Trace) Log($"#{_id} rpc {(procId != 0 ? "#" + procId : name)} " + string.Join(", ", ps.Select(x => $"{x.Name}{(x.Output ? " out" : "")}=0x{x.Ti.WireType:X2}:{TypeInfo.ToText(x.Value) ?? "NULL"}")));
            Request(true, () =>
            {
                if (bad != null) throw bad;
                switch (procId)
                {
                    case 0: ExecProc(name, ps, last); break;
                    case 10: ExecText((string)ps[0].Value, Named(ps.Skip(2)), true, last); break;
                    case 11: case 13:
                        {
                            int h = _prepared.Count == 0 ? 1 : _prepared.Keys.Max() + 1;
                            _prepared[h] = (string)ps[2].Value;
                            var handle = ps[0];
                            if (procId == 13) ExecText(_prepared[h], Named(ps.Skip(3)), true, last, () => ReturnValue(0, handle, h));
                            else { ReturnValue(0, handle, h); _t.Done(TdsStream.DONEPROC, last ? 0 : TdsStream.DoneMore, 0, 0); }
                            break;
                        }
                    case 12:
                        if (!_prepared.TryGetValue(Convert.ToInt32(ps[0].Value), out var sql)) throw new InvalidOperationException("unknown prepared handle");
                        ExecText(sql, Named(ps.Skip(1)), true, last); break;
                    case 15: _prepared.Remove(Convert.ToInt32(ps[0].Value)); _t.Done(TdsStream.DONEPROC, last ? 0 : TdsStream.DoneMore, 0, 0); break;
                    default: throw new NotSupportedException($"system procedure #{procId} is not supported by the stand-in");
                }
            }, last);
        }
    }

    static Dictionary<string, object> Named(IEnumerable<Param> ps) =>
        ps.GroupBy(x => x.Name.TrimStart('@').ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First().Value);

    void ReturnValue(int ordinal, Param p, object v)
    {
        _t.U8(0xAC); _t.U16(ordinal); _t.BVarChar(p.Name); _t.U8(1); _t.U32(0); _t.U16(1);
        p.Ti.Write(_t);
        p.Ti.WriteValue(_t, p.Ti.Coerce(v));
    }

    void ExecProc(string name, List<Param> ps, bool last)
    {
        string fn = TSql.ProcName(name);
        _proc = name;
        // The catalog is asked only when needed: output parameters, or '' for a number/date (T-SQL makes it 0 / 1900-01-01).
        var args = ps.Any(x => x.Output || (x.Value is string v && v.Trim() == "")) ? ArgInfo(fn) : null;
        var sql = new StringBuilder("SELECT * FROM ").Append(fn).Append('(');
        var values = new List<object>();
        foreach (var p in ps)
        {
            string key = p.Name.TrimStart('@').ToLowerInvariant();
            var info = args != null && args.TryGetValue(key, out var a) ? a : default;
            if (p.Output && (info.Mode != null ? info.Mode is "o" or "t" : p.Value == null)) continue;
            if (values.Count > 0) sql.Append(", ");
            if (key != "") sql.Append(TSql.Ident(key)).Append(" => ");
            values.Add(p.Value is string e && e.Trim() == "" && info.Type != null ? info.Type switch
            {
                "smallint" or "integer" or "bigint" or "real" or "double precision" => "0",
                "boolean" => "false",
                "date" or "timestamp without time zone" or "timestamp with time zone" => "1900-01-01",
                _ => p.Value,
            } : p.Value);
            sql.Append('$').Append(values.Count);
        }
        sql.Append(')');
        var res = Run(sql.ToString(), values).FirstOrDefault() ?? new Result();
        var outs = ps.Select((p, i) => (p, i)).Where(x => x.p.Output).ToList();
        var outNames = outs.Select(x => x.p.Name.TrimStart('@')).ToHashSet(StringComparer.OrdinalIgnoreCase);
        FlushNotices();
        if (res.IsVoid) _t.Done(TdsStream.DONEINPROC, TdsStream.DoneMore | TdsStream.DoneCount, OtherCmd, Math.Max(res.Affected, res.Rows.Count));
        else if (res.Cols != null && !(outs.Count > 0 && res.Cols.All(c => outNames.Contains(c.Name)))) WriteResult(res, TdsStream.DONEINPROC);
        else if (res.Cols == null) _t.Done(TdsStream.DONEINPROC, TdsStream.DoneMore | (res.Affected >= 0 ? TdsStream.DoneCount : 0), OtherCmd, res.Affected);
        _t.U8(0x79); _t.I32(0); // RETURNSTATUS 0
        foreach (var (p, i) in outs)
        {
            int c = res.Cols?.FindIndex(x => x.Name.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase)) ?? -1;
            object v = c >= 0 && res.Rows.Count > 0 ? res.Rows[0][c] : (args != null && args.GetValueOrDefault(p.Name.TrimStart('@').ToLowerInvariant()).Mode == "b" ? p.Value : null);
            ReturnValue(i, p, v);
        }
        _t.Done(TdsStream.DONEPROC, last ? 0 : TdsStream.DoneMore, 0, 0);
    }

    /// <summary>Mode (i, o, b, v, t) and type of each named argument of the PostgreSQL function, by lower-cased name.</summary>
    Dictionary<string, (string Mode, string Type)> ArgInfo(string fn)
    {
        var parts = Regex.Matches(fn, "\"((?:[^\"]|\"\")*)\"|[^.]+").Select(m => m.Groups[1].Success ? m.Groups[1].Value.Replace("\"\"", "\"") : m.Value.ToLowerInvariant()).ToList();
        using var cmd = new NpgsqlCommand(@"SELECT a.n, a.m, a.t::regtype::text FROM pg_proc p JOIN pg_namespace s ON s.oid = p.pronamespace
            CROSS JOIN LATERAL unnest(p.proargnames, COALESCE(p.proargmodes::text[], array_fill('i'::text, ARRAY[cardinality(p.proargnames)])),
                                      COALESCE(p.proallargtypes, p.proargtypes::oid[])) AS a(n, m, t)
            WHERE s.nspname = $1 AND p.proname = $2 AND a.n <> ''", _pg);
        cmd.Parameters.Add(new NpgsqlParameter { Value = parts[^2] });
        cmd.Parameters.Add(new NpgsqlParameter { Value = parts[^1] });
        var r = new Dictionary<string, (string, string)>();
        using var rd = cmd.ExecuteReader();
        while (rd.Read()) r[rd.GetString(0).ToLowerInvariant()] = (rd.GetString(1), rd.GetString(2));
        return r;
    }

    // ---------------- text commands ----------------
    void ExecText(string text, Dictionary<string, object> prms, bool rpc, bool last = true, Action beforeDone = null)
    {
        if (Trace) Log($"#{_id} sql: {text}");
        var idCase = new Dictionary<string, string>();
        int done = rpc ? TdsStream.DONEINPROC : TdsStream.DONE;
        foreach (var st in TSql.Translate(text ?? "", prms.Keys, idCase))
        {
            if (Trace) Log($"#{_id}   pg: {st.Sql}");
            string u = st.Sql.ToUpperInvariant();
            if (u is "BEGIN" or "COMMIT" or "ROLLBACK")
            {
                if ((u == "BEGIN") == _inTx) { if (u != "BEGIN") throw new InvalidOperationException($"The {u} TRANSACTION request has no corresponding BEGIN TRANSACTION."); continue; }
                TxEnv(u == "BEGIN" ? 8 : u == "COMMIT" ? 9 : 10, u);
                _t.Done(done, TdsStream.DoneMore, 0, 0);
                continue;
            }
            foreach (var res in Run(st.Sql, st.Params.Select(x => prms[x]).ToList()))
            {
                foreach (var c in res.Cols ?? new())
                    if (c.Name == c.Name.ToLowerInvariant() && idCase.TryGetValue(c.Name, out var spelled)) c.Name = spelled;
                FlushNotices();
                if (res.Cols != null && !res.IsVoid) WriteResult(res, done);
                else _t.Done(done, TdsStream.DoneMore | (res.Affected >= 0 ? TdsStream.DoneCount : 0), OtherCmd, res.Affected);
            }
        }
        FlushNotices();
        if (rpc) { _t.U8(0x79); _t.I32(0); }
        beforeDone?.Invoke();
        _t.Done(rpc ? TdsStream.DONEPROC : TdsStream.DONE, last ? 0 : TdsStream.DoneMore, 0, 0);
    }

    /// <summary>Executes one PostgreSQL statement with positional parameters sent untyped, and buffers its results.</summary>
    List<Result> Run(string sql, List<object> values)
    {
        using var cmd = new NpgsqlCommand(sql, _pg);
        foreach (var v in values)
            cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object)TypeInfo.ToText(v) ?? DBNull.Value });
        for (int attempt = 0; ; attempt++)
        {
            try
            {
                var list = new List<Result>();
                using (var r = cmd.ExecuteReader())
                {
                    do list.Add(Read(r)); while (r.NextResult());
                    if (list.Count == 1 && list[0].Cols == null) list[0].Affected = r.RecordsAffected;
                }
                return list;
            }
            catch (PostgresException e) when (e.SqlState == "42P18" && attempt < values.Count
                && Regex.Match(e.MessageText, @"\$(\d+)") is { Success: true } m && int.Parse(m.Groups[1].Value) <= values.Count)
            {
                cmd.Parameters[int.Parse(m.Groups[1].Value) - 1].NpgsqlDbType = NpgsqlDbType.Text; // e.g. SELECT @p AS x
            }
        }
    }

    static Result Read(NpgsqlDataReader r)
    {
        var res = new Result();
        if (r.FieldCount == 0) { while (r.Read()) { } return res; }
        int n = r.FieldCount;
        res.Cols = new List<Col>();
        var types = new Type[n];
        for (int i = 0; i < n; i++)
        {
            res.Cols.Add(new Col { Name = r.GetName(i) == "?column?" ? "" : r.GetName(i) });
            types[i] = r.GetFieldType(i);
            if (r.GetDataTypeName(i) == "void") res.IsVoid = true;
        }
        while (r.Read())
        {
            var row = new object[n];
            for (int i = 0; i < n; i++)
            {
                try { row[i] = r.IsDBNull(i) ? null : r.GetValue(i); }
                catch (OverflowException) { row[i] = r.GetDouble(i); } // numeric beyond System.Decimal
                catch (Exception e) when (e is InvalidCastException or NotSupportedException) { row[i] = r.GetFieldValue<string>(i); }
            }
            res.Rows.Add(row);
        }
        for (int i = 0; i < n; i++)
        {
            var t = types[i];
            var vals = res.Rows.Select(x => x[i]).Where(x => x != null);
            res.Cols[i].Ti =
                t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) ? TypeInfo.Of(0x26, 4) :
                t == typeof(long) ? TypeInfo.Of(0x26, 8) :
                t == typeof(bool) ? TypeInfo.Of(0x68, 1) :
                t == typeof(decimal) ? TypeInfo.Of(0x6A, 17, 38, (byte)vals.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max()) :
                t == typeof(double) || t == typeof(float) ? TypeInfo.Of(0x6D, 8) :
                t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(DateOnly) ? TypeInfo.Of(0x6F, 8) :
                t == typeof(byte[]) ? TypeInfo.Of(0xA5, vals.Any(v => ((byte[])v).Length > 8000) ? 0xFFFF : 8000) :
                TypeInfo.Of(0xE7, vals.Any(v => (TypeInfo.ToText(v)?.Length ?? 0) > 4000) ? 0xFFFF : 8000);
        }
        return res;
    }

    void WriteResult(Result res, int doneToken)
    {
        _t.U8(0x81); _t.U16(res.Cols.Count);
        foreach (var c in res.Cols) { _t.U32(0); _t.U16(1); c.Ti.Write(_t); _t.BVarChar(c.Name); }
        foreach (var row in res.Rows)
        {
            _t.U8(0xD1);
            for (int i = 0; i < row.Length; i++)
                res.Cols[i].Ti.WriteValue(_t, res.Cols[i].Ti.Coerce(row[i] is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : row[i]));
        }
        _t.Done(doneToken, TdsStream.DoneMore | TdsStream.DoneCount, SelectCmd, res.Rows.Count);
    }

    // ---------------- transactions ----------------
    void TxEnv(int envType, string sql)
    {
        var desc = BitConverter.GetBytes(envType == 8 ? ++_txId : _txId);
        using (var c = new NpgsqlCommand(sql, _pg)) c.ExecuteNonQuery();
        _inTx = envType == 8;
        if (envType == 8) _t.EnvChangeBytes(8, desc, Array.Empty<byte>());
        else _t.EnvChangeBytes(envType, Array.Empty<byte>(), desc);
    }

    void Tm(byte[] d)
    {
        int p = SkipHeaders(d);
        int req = BitConverter.ToUInt16(d, p); p += 2;
        string Name() { int n = d[p]; var s = Encoding.Unicode.GetString(d, p + 1, n * 2); p += 1 + n * 2; return s; }
        if (Trace) Log($"#{_id} transaction request {req}");
        switch (req)
        {
            case 5: // begin
                {
                    int iso = d[p++]; Name();
                    if (_inTx) throw new InvalidOperationException("a transaction is already open");
                    TxEnv(8, "BEGIN" + iso switch { 1 => " ISOLATION LEVEL READ UNCOMMITTED", 3 => " ISOLATION LEVEL REPEATABLE READ", 4 or 5 => " ISOLATION LEVEL SERIALIZABLE", _ => "" });
                    break;
                }
            case 7: case 8: // commit, rollback
                {
                    string name = Name();
                    int flags = p < d.Length ? d[p++] : 0;
                    if (req == 8 && name != "" && _inTx) { using var c = new NpgsqlCommand("ROLLBACK TO SAVEPOINT " + TSql.Ident(name), _pg); c.ExecuteNonQuery(); break; }
                    if (_inTx) TxEnv(req == 7 ? 9 : 10, req == 7 ? "COMMIT" : "ROLLBACK");
                    if ((flags & 1) != 0) { int iso = d[p++]; Name(); TxEnv(8, "BEGIN"); }
                    break;
                }
            case 9: // save
                { using var c = new NpgsqlCommand("SAVEPOINT " + TSql.Ident(Name()), _pg); c.ExecuteNonQuery(); break; }
            default: throw new NotSupportedException($"transaction manager request {req} is not supported by the stand-in");
        }
        _t.Done(TdsStream.DONE, 0, 0, 0);
    }
}
