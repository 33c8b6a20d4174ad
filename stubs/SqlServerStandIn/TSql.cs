// SQL Server stand-in for this project: a TDS-to-PostgreSQL bridge, NOT SQL Server.
// Rewrites the T-SQL idioms the project's text commands use into PostgreSQL, never touching string literals.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class TSql
{
    enum K { Ws, Comment, Str, Word, QIdent, Param, Num, Punct }
    readonly record struct Tok(K Kind, string Text);

    /// <summary>One PostgreSQL statement; Params lists the T-SQL parameter names (lower case, no @) for $1, $2, ...</summary>
    public sealed class Stmt { public string Sql = ""; public List<string> Params = new(); }

    static readonly HashSet<string> Reserved = new(StringComparer.OrdinalIgnoreCase)
    {
        "all","analyse","analyze","and","any","array","as","asc","asymmetric","both","case","cast","check","collate","column",
        "constraint","create","current_date","current_time","current_timestamp","current_user","default","deferrable","desc",
        "distinct","do","else","end","except","false","fetch","for","foreign","from","grant","group","having","in","initially",
        "intersect","into","lateral","leading","limit","localtime","localtimestamp","not","null","offset","on","only","or","order",
        "placing","primary","references","returning","select","session_user","some","symmetric","table","then","to","trailing",
        "true","union","unique","user","using","variadic","when","where","window","with",
    };
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    {
        "nolock","rowlock","updlock","holdlock","readuncommitted","readcommitted","readpast","tablock","tablockx",
        "paglock","xlock","nowait","serializable","repeatableread","readcommittedlock",
    };

    static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; r.Add(new(K.Ws, s[st..i])); }
            else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; r.Add(new(K.Comment, s[st..i])); }
            else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; r.Add(new(K.Comment, s[st..i]));
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
            {
                if (c != '\'') { i++; st = i; }
                i++;
                while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i += 2; else { i++; break; } } else i++; }
                r.Add(new(K.Str, s[st..i]));
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < s.Length) { if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; } else { i++; break; } } else sb.Append(s[i++]); }
                r.Add(new(K.QIdent, sb.ToString()));
            }
            else if (c == '@')
            {
                i++;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '#' or '$' or '@')) i++;
                r.Add(new(K.Param, s[st..i]));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '#' or '$')) i++;
                r.Add(new(K.Word, s[st..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
            {
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                r.Add(new(K.Num, s[st..i]));
            }
            else { i++; r.Add(new(K.Punct, c.ToString())); }
        }
        return r;
    }

    static bool Is(Tok t, string w) => t.Kind == K.Word && t.Text.Equals(w, StringComparison.OrdinalIgnoreCase);
    static bool IsP(Tok t, string p) => t.Kind == K.Punct && t.Text == p;
    static bool Blank(Tok t) => t.Kind is K.Ws or K.Comment;

    static int Next(List<Tok> t, int i, int end) { i++; while (i < end && Blank(t[i])) i++; return i; }

    static int Match(List<Tok> t, int open, int end)
    {
        for (int d = 0, i = open; i < end; i++)
        {
            if (IsP(t[i], "(")) d++;
            else if (IsP(t[i], ")") && --d == 0) return i;
        }
        return end;
    }

    /// <summary>Splits [from,to) on top-level commas.</summary>
    static List<(int, int)> Args(List<Tok> t, int from, int to)
    {
        var r = new List<(int, int)>(); int d = 0, st = from;
        for (int i = from; i < to; i++)
        {
            if (IsP(t[i], "(")) d++; else if (IsP(t[i], ")")) d--;
            else if (d == 0 && IsP(t[i], ",")) { r.Add((st, i)); st = i + 1; }
        }
        r.Add((st, to));
        return r;
    }

    public static string Ident(string s) =>
        Regex.IsMatch(s, "^[A-Za-z_][A-Za-z0-9_$]*$") && !Reserved.Contains(s) ? s : "\"" + s.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

    /// <summary>Maps a T-SQL stored procedure name to its PostgreSQL function (schema smart unless given).</summary>
    public static string ProcName(string name)
    {
        // Only the last two name parts are kept. A database part in a three-part name is dropped,
        // whereas SQL Server would run the procedure in that database.
        var parts = Lex(name).Where(x => x.Kind is K.Word or K.QIdent).Select(x => Ident(x.Text)).ToList();
        if (parts.Count == 0) return "smart." + name;
        if (parts.Count == 1) parts.Insert(0, "smart");
        return string.Join(".", parts.TakeLast(2));
    }

    static string MapType(string t) => t.Trim().Equals("smalldatetime", StringComparison.OrdinalIgnoreCase) ? "timestamp" : t;

    /// <summary>Translates a T-SQL batch into PostgreSQL statements. idCase collects identifier spellings (lower → as written).</summary>
    public static List<Stmt> Translate(string text, ICollection<string> paramNames, Dictionary<string, string> idCase)
    {
        var toks = DropSet(Lex(text));
        foreach (var t in toks)
            if (t.Kind is K.Word or K.QIdent) idCase.TryAdd(t.Text.ToLowerInvariant(), t.Text);
        var result = new List<Stmt>();
        int st = 0, depth = 0, state = 0; // state: 1 = in INSERT, 2 = after VALUES, 3 = VALUES (...) closed
        for (int i = 0; i <= toks.Count; i++)
        {
            if (i < toks.Count && depth == 0 && toks[i].Kind == K.Word)
            {
                if (state == 3) { Statement(toks, st, i, paramNames, result); st = i; state = 0; } // INSERT ... VALUES (...) SELECT ...
                if (state == 0 && toks.Skip(st).Take(i - st).All(Blank)) state = Is(toks[i], "INSERT") ? 1 : -1;
                if (state == 1 && Is(toks[i], "VALUES")) state = 2;
            }
            if (i < toks.Count && IsP(toks[i], "(")) depth++;
            else if (i < toks.Count && IsP(toks[i], ")") && --depth == 0 && state == 2) state = 3;
            if (i == toks.Count || (depth <= 0 && IsP(toks[i], ";")))
            {
                Statement(toks, st, i, paramNames, result);
                st = i + 1; state = 0;
            }
        }
        return result;
    }

    static void Statement(List<Tok> t, int from, int to, ICollection<string> pn, List<Stmt> outList)
    {
        {
            while (from < to && Blank(t[from])) from++;
            while (to > from && Blank(t[to - 1])) to--;
            if (from >= to) return;
            var s = new Stmt();
            s.Sql = Emit(t, from, to, pn, s).Trim();
            outList.Add(s);
        }
    }

    static readonly HashSet<string> SetOnOff = new(StringComparer.OrdinalIgnoreCase)
    {
        "NOCOUNT","ANSI_NULLS","ANSI_WARNINGS","ANSI_PADDING","ANSI_NULL_DFLT_ON","ANSI_DEFAULTS","QUOTED_IDENTIFIER","ARITHABORT",
        "CONCAT_NULL_YIELDS_NULL","XACT_ABORT","FMTONLY","NO_BROWSETABLE","IMPLICIT_TRANSACTIONS","CURSOR_CLOSE_ON_COMMIT",
        "NUMERIC_ROUNDABORT","STATISTICS","SHOWPLAN_ALL","SHOWPLAN_TEXT","SHOWPLAN_XML","IDENTITY_INSERT","NOEXEC","PARSEONLY","FORCEPLAN",
    };
    static readonly HashSet<string> SetOneArg = new(StringComparer.OrdinalIgnoreCase)
    { "DATEFORMAT","DATEFIRST","LANGUAGE","TEXTSIZE","LOCK_TIMEOUT","DEADLOCK_PRIORITY","ROWCOUNT" };

    /// <summary>SET NOCOUNT ON, SET FMTONLY OFF, SET TRANSACTION ISOLATION LEVEL ... etc. are accepted and ignored (become ';').</summary>
    static List<Tok> DropSet(List<Tok> t)
    {
        // Each SET listed here becomes ';' with no effect. SET NOCOUNT ON still lets DONE row
        // counts through, so ExecuteNonQuery gets counts instead of -1. SET ROWCOUNT does not
        // limit rows, and SET XACT_ABORT or IDENTITY_INSERT change nothing, unlike in SQL Server.
        var r = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
        {
            int j = Next(t, i, t.Count), end = -1;
            if (Is(t[i], "SET") && j < t.Count && t[j].Kind == K.Word)
            {
                if (SetOnOff.Contains(t[j].Text))
                    for (int k = j; k < t.Count && !IsP(t[k], ";") && !IsP(t[k], "="); k++)
                        if (Is(t[k], "ON") || Is(t[k], "OFF")) { end = k; break; }
                if (SetOneArg.Contains(t[j].Text)) end = Next(t, j, t.Count);
                if (Is(t[j], "TRANSACTION"))
                {
                    end = Next(t, Next(t, Next(t, j, t.Count), t.Count), t.Count); // SET TRANSACTION ISOLATION LEVEL x [y]
                    int y = Next(t, end, t.Count);
                    if (end < t.Count && (Is(t[end], "READ") || Is(t[end], "REPEATABLE"))) end = y;
                }
            }
            if (end >= 0 && end < t.Count) { r.Add(new(K.Punct, ";")); i = end; }
            else r.Add(t[i]);
        }
        return r;
    }

    static string Emit(List<Tok> t, int from, int to, ICollection<string> pn, Stmt s)
    {
        var sb = new StringBuilder();
        for (int i = from; i < to; i++)
        {
            var k = t[i];
            int n = Next(t, i, to);
            bool call = n < to && IsP(t[n], "(");
            switch (k.Kind)
            {
                case K.QIdent: sb.Append(Ident(k.Text)); continue;
                case K.Str: sb.Append(k.Text); continue;
                case K.Num when Compared(t, i, from) && k.Text.All(char.IsDigit):
                    sb.Append('\'').Append(k.Text).Append('\''); continue; // SQL Server converts a varchar compared with a number
                case K.Param:
                    {
                        var name = k.Text[1..].ToLowerInvariant();
                        if (!pn.Contains(name)) { sb.Append(k.Text); continue; }
                        int idx = s.Params.IndexOf(name);
                        if (idx < 0) { s.Params.Add(name); idx = s.Params.Count - 1; }
                        sb.Append('$').Append(idx + 1);
                        continue;
                    }
                case K.Punct when k.Text == "(":
                    {
                        int close = Match(t, i, to);
                        // A parenthesised group holding only lock hints such as NOLOCK or UPDLOCK
                        // is removed. The locking or dirty-read behaviour these hints have in SQL
                        // Server does not happen here.
                        if (IsHintGroup(t, i, close)) { i = close; continue; }
                        break;
                    }
                case K.Word:
                    {
                        string u = k.Text.ToUpperInvariant();
                        // The hints in WITH (NOLOCK) are dropped in the same way, together with
                        // the WITH keyword.
                        if (u == "WITH" && call && IsHintGroup(t, n, Match(t, n, to))) { i = Match(t, n, to); continue; }
                        if (call && u == "GETDATE" && Next(t, n, to) < to && IsP(t[Next(t, n, to)], ")"))
                        {
                            sb.Append("LOCALTIMESTAMP(3)");
                            i = Next(t, n, to); continue;
                        }
                        if (call && u is "CONVERT" or "CAST")
                        {
                            int close = Match(t, n, to);
                            var args = Args(t, n + 1, close);
                            // Only the first two arguments of CONVERT are used. A third style
                            // argument, such as the one SQL Server uses to choose a date format
                            // for a string, is ignored, so the result follows the default
                            // PostgreSQL cast.
                            if (u == "CONVERT" && args.Count >= 2)
                            {
                                string type = string.Concat(t.Skip(args[0].Item1).Take(args[0].Item2 - args[0].Item1).Select(x => x.Text));
                                sb.Append("CAST(").Append(DateArg(t, args[1].Item1, args[1].Item2, MapType(type), pn, s)).Append(" AS ").Append(MapType(type)).Append(')');
                                i = close; continue;
                            }
                            if (u == "CAST")
                            {
                                int asAt = -1;
                                for (int j = n + 1, d = 0; j < close; j++)
                                {
                                    if (IsP(t[j], "(")) d++; else if (IsP(t[j], ")")) d--; else if (d == 0 && Is(t[j], "AS")) asAt = j;
                                }
                                if (asAt > 0)
                                {
                                    string type = string.Concat(t.Skip(asAt + 1).Take(close - asAt - 1).Select(x => x.Text));
                                    sb.Append("CAST(").Append(DateArg(t, n + 1, asAt, MapType(type), pn, s)).Append(" AS ").Append(MapType(type)).Append(')');
                                    i = close; continue;
                                }
                            }
                        }
                        if (u == "SELECT")
                        {
                            int j = n;
                            if (j < to && (Is(t[j], "DISTINCT") || Is(t[j], "ALL"))) j = Next(t, j, to);
                            if (j < to && Is(t[j], "TOP"))
                            {
                                int a = Next(t, j, to), b = a < to && IsP(t[a], "(") ? Match(t, a, to) + 1 : a + 1;
                                string limit = Emit(t, a, Math.Min(b, to), pn, s);
                                int end = b;
                                for (int d = 0; end < to; end++)
                                {
                                    if (IsP(t[end], "(")) d++;
                                    else if (IsP(t[end], ")") && --d < 0) break;
                                    else if (d == 0 && (IsP(t[end], ";") || Is(t[end], "UNION") || Is(t[end], "EXCEPT") || Is(t[end], "INTERSECT"))) break;
                                }
                                sb.Append(k.Text).Append(Emit(t, i + 1, j, pn, s)).Append(Emit(t, b, end, pn, s).TrimEnd()).Append(" LIMIT " + limit.Trim()).Append(' ');
                                i = end - 1; continue;
                            }
                        }
                        break;
                    }
            }
            sb.Append(k.Text);
        }
        return sb.ToString();
    }

    /// <summary>The value of a CAST/CONVERT; a parameter cast to a date reads '' as 1900-01-01, as SQL Server does.</summary>
    static string DateArg(List<Tok> t, int from, int to, string type, ICollection<string> pn, Stmt s)
    {
        string v = Emit(t, from, to, pn, s).Trim();
        return type == "timestamp" && Regex.IsMatch(v, @"^\(*\$\d+\)*$") ? $"CASE WHEN {v} = '' THEN '1900-01-01' ELSE {v} END" : v;
    }

    /// <summary>True where t[i] is the right side of a comparison or an item of an IN (...) list.</summary>
    static bool Compared(List<Tok> t, int i, int from)
    {
        int p = i - 1; while (p >= from && Blank(t[p])) p--;
        if (p < from) return false;
        if (IsP(t[p], "=") || IsP(t[p], "<") || IsP(t[p], ">")) return true;
        if (!IsP(t[p], "(") && !IsP(t[p], ",")) return false;
        for (int d = 0; p >= from; p--)
        {
            if (IsP(t[p], ")")) d++;
            else if (IsP(t[p], "(") && d-- == 0) { do p--; while (p >= from && Blank(t[p])); return p >= from && Is(t[p], "IN"); }
        }
        return false;
    }

    static bool IsHintGroup(List<Tok> t, int open, int close)
    {
        bool any = false;
        for (int i = open + 1; i < close; i++)
        {
            if (Blank(t[i]) || IsP(t[i], ",")) continue;
            if (t[i].Kind == K.Word && Hints.Contains(t[i].Text)) any = true; else return false;
        }
        return any;
    }
}
