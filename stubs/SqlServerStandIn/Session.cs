// SQL Server stand-in for this project: a TDS-to-PostgreSQL bridge, NOT SQL Server.
// One client connection: PRELOGIN/LOGIN7, SQL batches, RPC (procs, sp_executesql), attention.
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
    readonly TcpClient _client;
    readonly NpgsqlDataSource _ds;
    readonly int _id;
    readonly List<string> _notices = new();
    TdsStream _t;
    NpgsqlConnection _pg;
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
                switch (m.Type)
                {
                    case 0x12: PreLogin(); break;
                    // Login never checks the user name or password, so any credentials are
                    // accepted here, whereas SQL Server rejects a failed login with error 18456.
                    case 0x10: if (!Login(m.Data)) return; break;
                    case 0x01: Request(false, () => ExecText(Encoding.Unicode.GetString(m.Data, SkipHeaders(m.Data), m.Data.Length - SkipHeaders(m.Data)), new(), false)); break;
                    case 0x03: Rpc(m.Data); break;
                    case 0x06: _t.Done(TdsStream.DONE, TdsStream.DoneAttn, 0, 0); break;
                    // Other message types, such as bulk load or transaction manager requests, get
                    // an error here, while SQL Server handles them.
                    default: _t.Message(true, 50000, 16, $"TDS message type {m.Type} is not supported by the stand-in", ""); _t.Done(TdsStream.DONE, TdsStream.DoneError, 0, 0); break;
                }
                _t.EndMessage();
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Log($"#{_id} connection failed: {e}"); }
        finally { _pg?.Dispose(); _client.Dispose(); }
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
        // An empty database name falls back to sam in this stub, whereas SQL Server would use the
        // login's default database.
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
        _pg = _ds.OpenConnection();
        _pg.Notice += (_, e) => _notices.Add(e.Notice.MessageText);
    }

    /// <summary>Runs one request; on failure sends ERROR plus a DONE with the error bit, keeping the connection usable.</summary>
    void Request(bool rpc, Action body, bool last = true)
    {
        try
        {
            OpenPg();
            body();
        }
        catch (Exception e)
        {
            string msg = e is PostgresException pe ? pe.MessageText : e.Message;
            if (e is not PostgresException) Log($"#{_id} error: {e}");
            _notices.Clear(); // SqlClient would fold them into the SqlException message
            // Every failure is reported as error 50000 with severity 16, so SqlException.Number
            // never carries the specific number SQL Server would give, such as a duplicate-key or
            // deadlock code.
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
            if (procId == 0 && key == "sp_executesql") procId = 10;
            Request(true, () =>
            {
                if (bad != null) throw bad;
                switch (procId)
                {
                    case 0: ExecProc(name, ps, last); break;
                    case 10: ExecText((string)ps[0].Value, Named(ps.Skip(2)), true, last); break;
                    // Only sp_executesql is served. Other system procedures that SQL Server
                    // accepts by number, such as sp_prepare, sp_execute or the cursor procedures,
                    // end in an error here.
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
        // Only the first result of the PostgreSQL function is used, while a SQL Server procedure
        // can return several result sets to the caller.
        var res = Run(sql.ToString(), values).FirstOrDefault() ?? new Result();
        var outs = ps.Select((p, i) => (p, i)).Where(x => x.p.Output).ToList();
        var outNames = outs.Select(x => x.p.Name.TrimStart('@')).ToHashSet(StringComparer.OrdinalIgnoreCase);
        FlushNotices();
        if (res.IsVoid) _t.Done(TdsStream.DONEINPROC, TdsStream.DoneMore | TdsStream.DoneCount, OtherCmd, Math.Max(res.Affected, res.Rows.Count));
        else if (res.Cols != null && !(outs.Count > 0 && res.Cols.All(c => outNames.Contains(c.Name)))) WriteResult(res, TdsStream.DONEINPROC);
        else if (res.Cols == null) _t.Done(TdsStream.DONEINPROC, TdsStream.DoneMore | (res.Affected >= 0 ? TdsStream.DoneCount : 0), OtherCmd, res.Affected);
        // The return status is always 0 here. SQL Server sends whatever value the procedure's
        // RETURN statement gives.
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
    void ExecText(string text, Dictionary<string, object> prms, bool rpc, bool last = true)
    {
        var idCase = new Dictionary<string, string>();
        int done = rpc ? TdsStream.DONEINPROC : TdsStream.DONE;
        foreach (var st in TSql.Translate(text ?? "", prms.Keys, idCase))
        {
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
            // Columns read as short, byte or sbyte are described with the same type as int. SQL
            // Server would describe smallint and tinyint columns with their own types, so typed
            // getters such as GetInt16 can behave differently.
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
}
