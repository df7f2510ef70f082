// Stand-in for SQL Server, for local runs and tests only (not production code).
// TSql.Translate turns the T-SQL the program sends into SQLite SQL, by tokens;
// TSql.Register adds the SQLite functions and the SQLSERVER collation that SQL relies on.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class TSql
    {
        enum K { Word, Name, Str, Num, Param, Op, LP, RP, Comma, Semi, Dot, Blob }

        sealed class Tok
        {
            public readonly K K; public readonly string T;
            public Tok(K k, string t) { K = k; T = t; }
            public override string ToString() => T;
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Column name -> kind ('S' text, 'N' number, 'B' binary, 'D' date, 'X' differs between tables),
        // from the CREATE TABLEs translated here and from the tables of each registered connection.
        static readonly ConcurrentDictionary<string, char> ColKinds = new ConcurrentDictionary<string, char>(StringComparer.OrdinalIgnoreCase);

        static readonly HashSet<string> Kw = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT","FROM","WHERE","AND","OR","NOT","ON","SET","THEN","ELSE","WHEN","CASE","END","BY","AS","IS","IN",
            "LIKE","BETWEEN","VALUES","HAVING","DISTINCT","TOP","UNION","ALL","EXISTS","ESCAPE","ORDER","GROUP","JOIN",
            "INNER","LEFT","RIGHT","OUTER","CROSS","FULL","INTO","UPDATE","DELETE","INSERT","WITH","OVER","PARTITION",
            "ASC","DESC","LIMIT","EXCEPT","INTERSECT","USING","MERGE","MATCHED","OUTPUT","COLLATE","NULL","RETURN",
            "DECLARE","CREATE","TABLE","DEFAULT","PRIMARY","KEY","IDENTITY","WINDOW","OFFSET","FETCH","OPTION","FOR" };

        static readonly HashSet<string> SelectEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "FROM","INTO","WHERE","GROUP","HAVING","ORDER","UNION","EXCEPT","INTERSECT","LIMIT","WINDOW","OPTION","FOR" };

        static readonly HashSet<string> SetOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOCOUNT","ANSI_NULLS","ANSI_PADDING","ANSI_WARNINGS","QUOTED_IDENTIFIER","ARITHABORT","CONCAT_NULL_YIELDS_NULL",
            "XACT_ABORT","DATEFIRST","DATEFORMAT","LANGUAGE","TEXTSIZE","LOCK_TIMEOUT","IMPLICIT_TRANSACTIONS",
            "NUMERIC_ROUNDABORT","ANSI_NULL_DFLT_ON","CURSOR_CLOSE_ON_COMMIT","DEADLOCK_PRIORITY","FMTONLY","ROWCOUNT",
            "STATISTICS","NOEXEC","SHOWPLAN_ALL","TRANSACTION" };

        // ---------------------------------------------------------------- entry point

        /// <summary>T-SQL batch -> SQLite SQL (statements separated by ";\n"; "" when nothing is left to run).</summary>
        public static string Translate(string tsql)
        {
            var toks = Tokenize(tsql ?? "");
            var outStmts = new List<string>();
            foreach (var st in SplitStatements(toks))
                foreach (var s in Statement(st))
                    if (s.Count > 0) outStmts.Add(Emit(s));
            return string.Join(";\n", outStmts);
        }

        static List<List<Tok>> SplitStatements(List<Tok> t)
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            foreach (var k in t)
            {
                if (k.K == K.LP) d++; else if (k.K == K.RP) d--;
                if (k.K == K.Semi && d <= 0) { r.Add(cur); cur = new List<Tok>(); d = 0; continue; }
                if (k.K == K.Word && Eq(k.T, "GO") && cur.Count == 0) continue;
                cur.Add(k);
            }
            r.Add(cur);
            return r.Where(x => x.Count > 0).ToList();
        }

        static IEnumerable<List<Tok>> Statement(List<Tok> t)
        {
            Clean(t);
            // SET NOCOUNT ON and the like: no effect here; drop them, keep what follows.
            while (t.Count >= 2 && IsW(t[0], "SET") && t[1].K == K.Word && SetOptions.Contains(t[1].T))
            {
                int n = 2;
                // SET options are dropped here without effect, unlike SQL Server, which applies
                // them for the session. SET ROWCOUNT n no longer caps the rows returned. SET
                // DATEFIRST leaves weekday numbering Sunday-first. SET DATEFORMAT and SET LANGUAGE
                // do not change date parsing or names. SET TRANSACTION and SET STATISTICS are
                // removed up to the next statement keyword.
                if (Eq(t[1].T, "TRANSACTION") || Eq(t[1].T, "STATISTICS")) { while (n < t.Count && !IsStmtStart(t[n])) n++; }
                else if (n < t.Count && (t[n].K != K.Word || !IsStmtStart(t[n]))) n++;
                t.RemoveRange(0, Math.Min(n, t.Count));
            }
            if (t.Count == 0) yield break;
            if (IsW(t[0], "GO")) yield break;
            if (IsW(t[0], "MERGE")) { foreach (var s in Merge(t)) yield return Expr(s); yield break; }
            if (IsW(t[0], "CREATE") && t.Count > 1 && IsW(t[1], "TABLE")) { yield return CreateTable(t); yield break; }
            // BEGIN TRAN becomes SQLite's BEGIN, which cannot nest. SQL Server accepts a second
            // BEGIN TRAN and raises @@TRANCOUNT. SQLite refuses a BEGIN while a transaction is
            // already open.
            if (IsW(t[0], "BEGIN") && t.Count <= 3) { yield return new List<Tok> { W("BEGIN") }; yield break; }
            if ((IsW(t[0], "COMMIT") || IsW(t[0], "ROLLBACK")) && t.Count <= 3) { yield return new List<Tok> { W(t[0].T.ToUpperInvariant()) }; yield break; }
            // TRUNCATE TABLE becomes DELETE FROM. SQL Server's TRUNCATE resets the IDENTITY seed,
            // but here the AUTOINCREMENT counter that SQLite keeps survives the delete. New rows
            // therefore continue numbering after the old highest id.
            if (IsW(t[0], "TRUNCATE") && t.Count >= 3 && IsW(t[1], "TABLE"))
            { var d = new List<Tok> { W("DELETE"), W("FROM") }; d.AddRange(t.Skip(2)); yield return d; yield break; }
            if (IsW(t[0], "DELETE") && t.Count > 1 && !IsW(t[1], "FROM")) t.Insert(1, W("FROM"));
            if (IsW(t[0], "INSERT") && t.Count > 1 && !IsW(t[1], "INTO")) t.Insert(1, W("INTO"));
            FixTop(t);
            AliasSelect(t);
            yield return Expr(t);
        }

        static bool IsStmtStart(Tok k) => k.K == K.Word && (Eq(k.T, "SELECT") || Eq(k.T, "INSERT") || Eq(k.T, "UPDATE") ||
            Eq(k.T, "DELETE") || Eq(k.T, "MERGE") || Eq(k.T, "SET") || Eq(k.T, "CREATE") || Eq(k.T, "WITH") || Eq(k.T, "TRUNCATE"));

        static List<Tok> Expr(List<Tok> t) { FixPlus(t); return Fn(t); }

        // ---------------------------------------------------------------- tokens

        static bool IsWordStart(char c) => char.IsLetter(c) || c == '_' || c == '#' || c > 127;
        static bool IsWordChar(char c) => IsWordStart(c) || char.IsDigit(c) || c == '$';

        static Exception Err(string m) => new InvalidOperationException(m);

        static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>(); int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int d = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { d++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { d--; i += 2; if (d == 0) break; }
                        else i++;
                    }
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder(); i++;
                    while (true)
                    {
                        if (i >= n) throw Err(c == '\'' ? "Unclosed quotation mark after the character string '" + sb + "'." : "Unclosed identifier.");
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(c == '\'' ? K.Str : K.Name, sb.ToString()));
                    continue;
                }
                if (c == '@')
                {
                    int j = i + 1; while (j < n && (s[j] == '@' || IsWordChar(s[j]))) j++;
                    r.Add(new Tok(K.Param, s.Substring(i, j - i))); i = j; continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int j = i + 2; while (j < n && Uri.IsHexDigit(s[j])) j++;
                    string hex = s.Substring(i + 2, j - i - 2); if (hex.Length % 2 == 1) hex = "0" + hex;
                    r.Add(new Tok(K.Blob, hex)); i = j; continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int j = i; while (j < n && char.IsDigit(s[j])) j++;
                    if (j < n && s[j] == '.') { j++; while (j < n && char.IsDigit(s[j])) j++; }
                    if (j < n && (s[j] == 'e' || s[j] == 'E') && j + 1 < n && (char.IsDigit(s[j + 1]) || ((s[j + 1] == '+' || s[j + 1] == '-') && j + 2 < n && char.IsDigit(s[j + 2]))))
                    { j += 2; while (j < n && char.IsDigit(s[j])) j++; }
                    r.Add(new Tok(K.Num, s.Substring(i, j - i))); i = j; continue;
                }
                if (IsWordStart(c))
                {
                    int j = i; while (j < n && IsWordChar(s[j])) j++;
                    r.Add(new Tok(K.Word, s.Substring(i, j - i))); i = j; continue;
                }
                switch (c)
                {
                    case '(': r.Add(new Tok(K.LP, "(")); i++; continue;
                    case ')': r.Add(new Tok(K.RP, ")")); i++; continue;
                    case ',': r.Add(new Tok(K.Comma, ",")); i++; continue;
                    case ';': r.Add(new Tok(K.Semi, ";")); i++; continue;
                    case '.': r.Add(new Tok(K.Dot, ".")); i++; continue;
                }
                if (i + 1 < n)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "||")
                    { r.Add(new Tok(K.Op, two)); i += 2; continue; }
                }
                if ("=<>+-*/%&|^~!".IndexOf(c) >= 0) { r.Add(new Tok(K.Op, c.ToString())); i++; continue; }
                throw Err("Incorrect syntax near '" + c + "'.");
            }
            return r;
        }

        static string Text(Tok k)
        {
            switch (k.K)
            {
                case K.Str: return "'" + k.T.Replace("'", "''") + "'";
                case K.Name: return "\"" + k.T.Replace("\"", "\"\"") + "\"";
                case K.Blob: return "X'" + k.T + "'";
                default: return k.T;
            }
        }

        static string Emit(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (i > 0)
                {
                    var p = t[i - 1];
                    bool glue = k.K == K.Comma || k.K == K.RP || k.K == K.Dot || p.K == K.LP || p.K == K.Dot
                        || (k.K == K.LP && p.K == K.Word && !Kw.Contains(p.T));
                    if (!glue) sb.Append(' ');
                }
                sb.Append(Text(k));
            }
            return sb.ToString();
        }

        static Tok W(string s) => new Tok(K.Word, s);
        static Tok Op(string s) => new Tok(K.Op, s);
        static Tok Str(string s) => new Tok(K.Str, s);
        static Tok Num(long v) => new Tok(K.Num, v.ToString(Inv));
        static Tok LP() => new Tok(K.LP, "(");
        static Tok RP() => new Tok(K.RP, ")");
        static Tok Comma() => new Tok(K.Comma, ",");
        static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        static bool IsW(Tok k, string w) => k.K == K.Word && Eq(k.T, w);
        static bool IsIdent(Tok k) => k.K == K.Name || (k.K == K.Word && !Kw.Contains(k.T));
        static bool IsFunc(List<Tok> t, int i) => t[i].K == K.Word && i + 1 < t.Count && t[i + 1].K == K.LP
            && (!Kw.Contains(t[i].T) || Eq(t[i].T, "LEFT") || Eq(t[i].T, "RIGHT"));

        static int Match(List<Tok> t, int lp)
        {
            int d = 0;
            for (int i = lp; i < t.Count; i++)
            {
                if (t[i].K == K.LP) d++;
                else if (t[i].K == K.RP && --d == 0) return i;
            }
            throw Err("Incorrect syntax: missing ')'.");
        }

        static int MatchBack(List<Tok> t, int rp)
        {
            int d = 0;
            for (int i = rp; i >= 0; i--)
            {
                if (t[i].K == K.RP) d++;
                else if (t[i].K == K.LP && --d == 0) return i;
            }
            return -1;
        }

        static List<List<Tok>> SplitArgs(List<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int i = from; i < to; i++)
            {
                if (t[i].K == K.LP) d++; else if (t[i].K == K.RP) d--;
                if (t[i].K == K.Comma && d == 0) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t[i]);
            }
            if (cur.Count > 0 || r.Count > 0) r.Add(cur);
            return r;
        }

        // dbo. prefixes, catalog prefixes and table hints
        static void Clean(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                bool id(int j) => j < t.Count && (t[j].K == K.Word || t[j].K == K.Name);
                bool dot(int j) => j < t.Count && t[j].K == K.Dot;
                if (i > 0 && dot(i - 1)) continue;
                if (id(i) && dot(i + 1) && id(i + 2) && Eq(t[i + 2].T, "dbo") && dot(i + 3) && id(i + 4)) { t.RemoveRange(i, 4); continue; }
                if (id(i) && dot(i + 1) && dot(i + 2) && id(i + 3)) { t.RemoveRange(i, 3); continue; }
                if (id(i) && Eq(t[i].T, "dbo") && dot(i + 1) && id(i + 2)) { t.RemoveRange(i, 2); continue; }
            }
            for (int i = 0; i < t.Count; i++)
            {
                int lp = IsW(t[i], "WITH") && i + 1 < t.Count && t[i + 1].K == K.LP ? i + 1 : (t[i].K == K.LP ? i : -1);
                if (lp < 0 || lp + 1 >= t.Count || t[lp + 1].K != K.Word) continue;
                string h = t[lp + 1].T.ToUpperInvariant();
                if (h != "NOLOCK" && h != "ROWLOCK" && h != "UPDLOCK" && h != "HOLDLOCK" && h != "READPAST" && h != "TABLOCK" && h != "TABLOCKX" && h != "READUNCOMMITTED" && h != "PAGLOCK") continue;
                int m = Match(t, lp);
                t.RemoveRange(i, m - i + 1); i--;
            }
        }

        // ---------------------------------------------------------------- TOP n -> LIMIT n

        static void FixTop(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!IsW(t[i], "SELECT")) continue;
                int j = i + 1;
                if (j < t.Count && (IsW(t[j], "DISTINCT") || IsW(t[j], "ALL"))) j++;
                if (j + 1 >= t.Count || !IsW(t[j], "TOP")) continue;
                List<Tok> n; int k;
                if (t[j + 1].K == K.LP) { int m = Match(t, j + 1); n = t.GetRange(j + 1, m - j); k = m + 1; }
                else { n = new List<Tok> { t[j + 1] }; k = j + 2; }
                if (k < t.Count && IsW(t[k], "PERCENT")) throw Err("TOP ... PERCENT is not supported by the stand-in.");
                // WITH TIES is dropped, so exactly n rows come back. SQL Server also returns the
                // rows that tie with the last one on the ORDER BY.
                if (k + 1 < t.Count && IsW(t[k], "WITH") && IsW(t[k + 1], "TIES")) k += 2;
                t.RemoveRange(j, k - j);
                int end = t.Count, d = 0;
                for (int x = i + 1; x < t.Count; x++)
                {
                    if (t[x].K == K.LP) d++;
                    else if (t[x].K == K.RP) { if (d == 0) { end = x; break; } d--; }
                }
                var ins = new List<Tok> { W("LIMIT") }; ins.AddRange(n);
                t.InsertRange(end, ins);
            }
        }

        // ---------------------------------------------------------------- unnamed select items -> AS ""
        // SQL Server names an unnamed expression column ""; SQLite would name it after the expression text.

        static void AliasSelect(List<Tok> t)
        {
            if (t.Count == 0 || !(IsW(t[0], "SELECT") || IsW(t[0], "WITH"))) return;
            var inserts = new List<int>(); var renames = new List<int>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].K == K.LP) { depth++; continue; }
                if (t[i].K == K.RP) { depth--; continue; }
                if (depth != 0 || !IsW(t[i], "SELECT")) continue;
                int j = i + 1;
                if (j < t.Count && (IsW(t[j], "DISTINCT") || IsW(t[j], "ALL"))) j++;
                int start = j, d = 0;
                for (int k = j; ; k++)
                {
                    bool end = k >= t.Count || (d == 0 && (t[k].K == K.RP || (t[k].K == K.Word && SelectEnd.Contains(t[k].T))));
                    if (end || (d == 0 && t[k].K == K.Comma))
                    {
                        if (k > start && !Named(t, start, k)) inserts.Add(k);
                        else if (k > start && IsColumnRef(t, start, k)) renames.Add(k);
                        start = k + 1;
                        if (end) { i = k - 1; break; }
                        continue;
                    }
                    if (t[k].K == K.LP) d++; else if (t[k].K == K.RP) d--;
                }
            }
            foreach (int x in inserts.Select(v => -v).Concat(renames).OrderByDescending(Math.Abs))
                t.InsertRange(Math.Abs(x), new[] { W("AS"), new Tok(K.Name, x < 0 ? "" : t[Math.Abs(x) - 1].T) });
        }

        // a bare (possibly qualified) column: SQLite would name it as declared, SQL Server as written
        static bool IsColumnRef(List<Tok> t, int s, int e)
        {
            if ((e - s) % 2 == 0) return false;
            for (int i = s; i < e; i++)
                if ((i - s) % 2 == 0 ? !(t[i].K == K.Name || IsIdent(t[i])) : t[i].K != K.Dot) return false;
            return true;
        }

        static bool Named(List<Tok> t, int s, int e)
        {
            int n = e - s; var last = t[e - 1];
            if (last.K == K.Op && last.T == "*") return true;
            bool aliasTok = last.K == K.Name || last.K == K.Str || IsIdent(last);
            if (!aliasTok) return false;
            if (n == 1) return last.K != K.Str;
            var prev = t[e - 2];
            if (IsW(prev, "AS")) return true;
            if (prev.K == K.Dot)
            {
                int b = e - 1;
                while (b - 2 >= s && t[b - 1].K == K.Dot && (t[b - 2].K == K.Word || t[b - 2].K == K.Name)) b -= 2;
                return b == s;
            }
            return prev.K == K.RP || prev.K == K.Str || prev.K == K.Num || prev.K == K.Param || prev.K == K.Name
                || IsIdent(prev) || IsW(prev, "END") || IsW(prev, "NULL");
        }

        // ---------------------------------------------------------------- + : addition or concatenation
        // T-SQL decides by the operand types; decided here from literals, functions and column types,
        // and at run time (tsql_add) when both sides are unknown.

        static readonly HashSet<string> NumFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SUM","COUNT","COUNT_BIG","AVG","DATEPART","DATEDIFF","LEN","DATALENGTH","CHARINDEX","ROW_NUMBER","RANK",
            "DENSE_RANK","NTILE","ABS","ROUND","FLOOR","CEILING","YEAR","MONTH","DAY","SCOPE_IDENTITY","PATINDEX","SIGN","POWER","SQRT" };
        static readonly HashSet<string> StrFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SUBSTRING","CONCAT","CONCAT_WS","LTRIM","RTRIM","TRIM","UPPER","LOWER","REPLACE","LEFT","RIGHT","STR","FORMAT",
            "REPLICATE","SPACE","STUFF","REVERSE","NCHAR","CHAR","STRING_AGG","DATENAME","NEWID" };
        static readonly HashSet<string> DateFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "GETDATE","SYSDATETIME","GETUTCDATE","SYSUTCDATETIME","DATEADD" };

        static bool EndsOperand(Tok k) => k.K == K.RP || k.K == K.Str || k.K == K.Num || k.K == K.Param || k.K == K.Name
            || k.K == K.Blob || IsIdent(k) || IsW(k, "END") || IsW(k, "NULL");

        static bool IsArith(Tok k) => k.K == K.Op && (k.T == "+" || k.T == "-" || k.T == "*" || k.T == "/" || k.T == "%" || k.T == "||" || k.T == "&" || k.T == "|" || k.T == "^");

        static void FixPlus(List<Tok> t)
        {
            for (int i = 1; i < t.Count; i++)
            {
                if (!(t[i].K == K.Op && t[i].T == "+") || !EndsOperand(t[i - 1])) continue;
                int ls = LeftStart(t, i), re = RightEnd(t, i);
                if (ls >= i || re <= i + 1) continue;
                var L = t.GetRange(ls, i - ls); var R = t.GetRange(i + 1, re - i - 1);
                char a = TypeOf(L), b = TypeOf(R);
                // When either side is judged a number, the + is left to SQLite's numeric addition.
                // A datetime text plus an integer is then added to the leading digits of the text
                // instead of adding days as SQL Server does. For example, '2024-01-01
                // 10:00:00.000' + 1 gives 2025.
                if (a == 'N' || b == 'N') continue;
                var rep = new List<Tok>(); int opAt;
                if (a == 'S' || b == 'S' || a == 'B' || b == 'B' || (a == 's' && b == 's'))
                {
                    AddParen(rep, L); opAt = rep.Count; rep.Add(Op("||")); AddParen(rep, R);
                }
                else
                {
                    rep.Add(W("tsql_add")); rep.Add(LP()); rep.AddRange(L); opAt = rep.Count; rep.Add(Comma()); rep.AddRange(R); rep.Add(RP());
                }
                t.RemoveRange(ls, re - ls); t.InsertRange(ls, rep);
                i = ls + opAt;
            }
        }

        static void AddParen(List<Tok> o, List<Tok> x)
        {
            bool single = OperandEnd(x, 0) == x.Count;
            if (!single) o.Add(LP());
            o.AddRange(x);
            if (!single) o.Add(RP());
        }

        static int LeftStart(List<Tok> t, int op)
        {
            int j = op - 1, start = op; bool wantOperand = true;
            while (j >= 0)
            {
                if (wantOperand)
                {
                    int s = OperandStartBack(t, j);
                    if (s < 0) { if (start < op && j + 1 < start && t[j + 1].K == K.Op) start = j + 1; break; }
                    start = s; j = s - 1; wantOperand = false;
                }
                else if (IsArith(t[j])) { j--; wantOperand = true; }
                else break;
            }
            if (wantOperand && start < op && j == -1 && t[0].K == K.Op) start = 0;
            return start;
        }

        static int OperandStartBack(List<Tok> t, int j)
        {
            var k = t[j];
            if (k.K == K.RP)
            {
                int m = MatchBack(t, j); if (m < 0) return -1;
                if (m > 0 && IsW(t[m - 1], "OVER") && m >= 2) return OperandStartBack(t, m - 2);
                if (m > 0 && IsFunc(t, m - 1)) return m - 1;
                return m;
            }
            if (IsW(k, "END"))
            {
                int d = 0;
                for (int x = j; x >= 0; x--)
                {
                    if (IsW(t[x], "END")) d++;
                    else if (IsW(t[x], "CASE") && --d == 0) return x;
                }
                return -1;
            }
            if (k.K == K.Str || k.K == K.Num || k.K == K.Param || k.K == K.Blob || IsW(k, "NULL")) return j;
            if (k.K == K.Name || IsIdent(k))
            {
                while (j >= 2 && t[j - 1].K == K.Dot && (t[j - 2].K == K.Name || t[j - 2].K == K.Word)) j -= 2;
                return j;
            }
            return -1;
        }

        static int RightEnd(List<Tok> t, int op)
        {
            int j = op + 1;
            while (true)
            {
                while (j < t.Count && t[j].K == K.Op && (t[j].T == "-" || t[j].T == "+" || t[j].T == "~")) j++;
                int e = OperandEnd(t, j);
                if (e < 0) return j > op + 1 ? j : op + 1;
                j = e;
                if (j < t.Count && t[j].K == K.Op && (t[j].T == "*" || t[j].T == "/" || t[j].T == "%")) { j++; continue; }
                return j;
            }
        }

        // index just after the operand starting at j, or -1
        static int OperandEnd(List<Tok> t, int j)
        {
            if (j >= t.Count) return -1;
            var k = t[j];
            if (IsFunc(t, j))
            {
                int m = Match(t, j + 1);
                if (m + 2 < t.Count && IsW(t[m + 1], "OVER") && t[m + 2].K == K.LP) m = Match(t, m + 2);
                return m + 1;
            }
            if (k.K == K.LP) return Match(t, j) + 1;
            if (IsW(k, "CASE"))
            {
                int d = 0;
                for (int x = j; x < t.Count; x++)
                {
                    if (IsW(t[x], "CASE")) d++;
                    else if (IsW(t[x], "END") && --d == 0) return x + 1;
                }
                return -1;
            }
            if (k.K == K.Str || k.K == K.Num || k.K == K.Param || k.K == K.Blob || IsW(k, "NULL")) return j + 1;
            if (k.K == K.Name || IsIdent(k))
            {
                while (j + 2 < t.Count && t[j + 1].K == K.Dot && (t[j + 2].K == K.Name || t[j + 2].K == K.Word || (t[j + 2].K == K.Op && t[j + 2].T == "*"))) j += 2;
                return j + 1;
            }
            return -1;
        }

        // 'N' number, 'S' text (certain), 's' text column, 'B' binary, 'D' date, 'U' unknown
        static char TypeOf(List<Tok> x)
        {
            if (x.Count == 0) return 'U';
            int s = 0; bool unary = false;
            while (s < x.Count && x[s].K == K.Op && (x[s].T == "-" || x[s].T == "+" || x[s].T == "~")) { s++; unary = true; }
            int e = OperandEnd(x, s);
            if (e == x.Count) return unary ? 'N' : AtomType(x, s);
            int d = 0; bool arith = false;
            foreach (var k in x)
            {
                if (k.K == K.LP) d++; else if (k.K == K.RP) d--;
                else if (d == 0 && k.K == K.Op && k.T == "||") return 'S';
                else if (d == 0 && IsArith(k)) arith = true;
            }
            return arith ? 'N' : 'U';
        }

        static char AtomType(List<Tok> x, int i)
        {
            var k = x[i];
            switch (k.K)
            {
                case K.Str: return 'S';
                case K.Num: return 'N';
                case K.Blob: return 'B';
                case K.Param: return k.T.StartsWith("@@") ? 'N' : 'U';
                case K.LP:
                    {
                        int m = Match(x, i);
                        if (i + 1 < m && IsW(x[i + 1], "SELECT")) return 'U';
                        return TypeOf(x.GetRange(i + 1, m - i - 1));
                    }
            }
            if (IsW(k, "NULL") || IsW(k, "CASE")) return 'U';
            if (IsFunc(x, i))
            {
                string f = k.T;
                int m = Match(x, i + 1);
                var args = SplitArgs(x, i + 2, m);
                if (NumFuncs.Contains(f)) return 'N';
                if (StrFuncs.Contains(f)) return 'S';
                if (DateFuncs.Contains(f)) return 'D';
                if ((Eq(f, "CONVERT") || Eq(f, "TRY_CONVERT")) && args.Count > 0 && args[0].Count > 0) return TypeKind(args[0][0].T);
                if ((Eq(f, "CAST") || Eq(f, "TRY_CAST")) && args.Count == 1)
                {
                    int a = LastTopAs(args[0]);
                    return a >= 0 && a + 1 < args[0].Count ? TypeKind(args[0][a + 1].T) : 'U';
                }
                if (Eq(f, "IIF") && args.Count == 3) { char c = TypeOf(args[1]); return c != 'U' ? c : TypeOf(args[2]); }
                if (Eq(f, "ISNULL") || Eq(f, "COALESCE") || Eq(f, "NULLIF") || Eq(f, "MIN") || Eq(f, "MAX"))
                    foreach (var a in args) { char c = TypeOf(a); if (c != 'U') return c; }
                return 'U';
            }
            if (k.K == K.Name || IsIdent(k))
            {
                int e = OperandEnd(x, i);
                var col = x[e - 1].T;
                if (ColKinds.TryGetValue(col, out char ck))
                    return ck == 'S' ? 's' : ck == 'X' ? 'U' : ck;
            }
            return 'U';
        }

        static char TypeKind(string type)
        {
            switch (type.ToLowerInvariant())
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": case "decimal": case "numeric":
                case "float": case "real": case "money": case "smallmoney": case "integer":
                    return 'N';
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname":
                    return 'S';
                case "date": case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": case "time":
                    return 'D';
                case "binary": case "varbinary": case "image":
                    return 'B';
            }
            return 'U';
        }

        static int LastTopAs(List<Tok> a)
        {
            int d = 0, r = -1;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i].K == K.LP) d++; else if (a[i].K == K.RP) d--;
                else if (d == 0 && IsW(a[i], "AS")) r = i;
            }
            return r;
        }

        // ---------------------------------------------------------------- functions

        static List<Tok> Fn(List<Tok> t)
        {
            var o = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (IsFunc(t, i))
                {
                    int m = Match(t, i + 1);
                    o.AddRange(Call(k.T, SplitArgs(t, i + 2, m)));
                    i = m; continue;
                }
                if (IsW(k, "CURRENT_TIMESTAMP")) { o.AddRange(new[] { W("tsql_getdate"), LP(), RP() }); continue; }
                if (k.K == K.Param && k.T.StartsWith("@@"))
                {
                    switch (k.T.ToUpperInvariant())
                    {
                        // @@IDENTITY and SCOPE_IDENTITY both become last_insert_rowid. It reports
                        // the last rowid inserted on the connection, also for tables without an
                        // IDENTITY column. Before any insert it gives 0, where SQL Server's
                        // SCOPE_IDENTITY gives NULL.
                        case "@@IDENTITY": o.AddRange(new[] { W("last_insert_rowid"), LP(), RP() }); continue;
                        // changes() counts only rows touched by the last INSERT, UPDATE or DELETE,
                        // and a SELECT leaves that count in place. In SQL Server, @@ROWCOUNT after
                        // a SELECT is the number of rows the SELECT returned.
                        case "@@ROWCOUNT": o.AddRange(new[] { W("changes"), LP(), RP() }); continue;
                        // @@TRANCOUNT and @@ERROR are always 0 here, even inside an open
                        // transaction or after a failed statement. In SQL Server these reflect the
                        // nesting level and the last error number.
                        case "@@TRANCOUNT": case "@@ERROR": o.Add(Num(0)); continue;
                        case "@@VERSION": o.Add(Str("Microsoft SQL Server stand-in (SQLite)")); continue;
                        // @@SPID is the same fixed number for every connection here. SQL Server
                        // gives each session its own id.
                        case "@@SPID": o.Add(Num(51)); continue;
                    }
                }
                if (k.K == K.Op && k.T == "!<") { o.Add(Op(">=")); continue; }
                if (k.K == K.Op && k.T == "!>") { o.Add(Op("<=")); continue; }
                // Every collation name is replaced by SQLSERVER, including case-sensitive and
                // binary ones. A comparison that SQL Server would make case-sensitive is therefore
                // case-insensitive here.
                if (IsW(k, "COLLATE") && i + 1 < t.Count && (t[i + 1].K == K.Word || t[i + 1].K == K.Name))
                { o.Add(k); o.Add(W("SQLSERVER")); i++; continue; }
                o.Add(k);
            }
            return o;
        }

        static List<Tok> Call(string name, List<List<Tok>> args)
        {
            string f = name.ToUpperInvariant();
            var o = new List<Tok>();
            void call(string fn, params object[] parts)
            {
                o.Add(W(fn)); o.Add(LP());
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i > 0) o.Add(Comma());
                    if (parts[i] is List<Tok> l) o.AddRange(l); else if (parts[i] is Tok tk) o.Add(tk);
                    else if (parts[i] is string s) o.Add(Str(s)); else o.Add(Num(Convert.ToInt64(parts[i], Inv)));
                }
                o.Add(RP());
            }
            List<Tok> A(int i) => Fn(args[i]);
            int n = args.Count;
            switch (f)
            {
                case "CONVERT": case "TRY_CONVERT":
                    if (n < 2) break;
                    {
                        long style = n > 2 && args[2].Count == 1 && args[2][0].K == K.Num ? long.Parse(args[2][0].T, Inv) : 0;
                        return Conv(args[0], args[1], style, f == "TRY_CONVERT");
                    }
                case "CAST": case "TRY_CAST":
                    if (n != 1) break;
                    {
                        int a = LastTopAs(args[0]);
                        if (a < 0) break;
                        return Conv(args[0].GetRange(a + 1, args[0].Count - a - 1), args[0].GetRange(0, a), 0, f == "TRY_CAST");
                    }
                case "ISNULL":
                    if (n != 2) break;
                    if (TypeOf(args[0]) == 'B')
                    {
                        var b = new List<Tok> { W("CAST"), LP() }; b.AddRange(A(1)); b.Add(W("AS")); b.Add(W("BLOB")); b.Add(RP());
                        call("ifnull", A(0), b);
                    }
                    else call("ifnull", A(0), A(1));
                    return o;
                // SYSDATETIME and CURRENT_TIMESTAMP share GETDATE's text with three fraction
                // digits. SQL Server's SYSDATETIME returns datetime2 with seven fraction digits.
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": call("tsql_getdate"); return o;
                case "GETUTCDATE": case "SYSUTCDATETIME": call("tsql_getutcdate"); return o;
                case "DATEPART": case "DATENAME":
                    if (n != 2) break;
                    call(f == "DATEPART" ? "tsql_datepart" : "tsql_datename", DatePart(args[0]), A(1)); return o;
                case "YEAR": case "MONTH": case "DAY":
                    if (n != 1) break;
                    call("tsql_datepart", f.ToLowerInvariant(), A(0)); return o;
                case "DATEADD":
                    if (n != 3) break;
                    call("tsql_dateadd", DatePart(args[0]), A(1), A(2)); return o;
                case "DATEDIFF":
                    if (n != 3) break;
                    call("tsql_datediff", DatePart(args[0]), A(1), A(2)); return o;
                case "LEN": if (n == 1) { call("tsql_len", A(0)); return o; } break;
                case "DATALENGTH": if (n == 1) { call("tsql_datalength", A(0)); return o; } break;
                case "SUBSTRING":
                    if (n != 3) break;
                    bool lit(List<Tok> a) => a.Count == 1 && a[0].K == K.Num;
                    call(lit(args[1]) && lit(args[2]) ? "substr" : "tsql_substring", A(0), A(1), A(2)); return o;
                case "LEFT": if (n == 2) { call("tsql_left", A(0), A(1)); return o; } break;
                case "RIGHT": if (n == 2) { call("tsql_right", A(0), A(1)); return o; } break;
                case "CHARINDEX":
                    if (n == 2) { call("tsql_charindex", A(0), A(1), Num(1)); return o; }
                    if (n == 3) { call("tsql_charindex", A(0), A(1), A(2)); return o; }
                    break;
                case "REPLICATE": if (n == 2) { call("tsql_replicate", A(0), A(1)); return o; } break;
                case "SPACE": if (n == 1) { call("tsql_replicate", " ", A(0)); return o; } break;
                case "NEWID": call("tsql_newid"); return o;
                case "SCOPE_IDENTITY": call("last_insert_rowid"); return o;
                case "COUNT_BIG": f = "COUNT"; name = "count"; break;
                case "STRING_AGG": name = "group_concat"; break;
                case "CEILING": if (n == 1) { call("tsql_ceiling", A(0)); return o; } break;
                case "FLOOR": if (n == 1) { call("tsql_floor", A(0)); return o; } break;
            }
            o.Add(W(name)); o.Add(LP());
            for (int i = 0; i < n; i++) { if (i > 0) o.Add(Comma()); o.AddRange(A(i)); }
            o.Add(RP());
            return o;
        }

        static string DatePart(List<Tok> a)
        {
            string p = a.Count == 1 ? a[0].T.ToLowerInvariant() : "";
            switch (p)
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                case "iso_week": case "isowk": case "isoww": return "iso_week";
            }
            throw Err("'" + string.Join(" ", a) + "' is not a recognized datepart option.");
        }

        static readonly HashSet<long> DateStyles = new HashSet<long> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 20, 21, 23, 24, 25,
            100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 120, 121, 126, 127 };

        // CONVERT(type, expr, style) / CAST(expr AS type)
        static List<Tok> Conv(List<Tok> type, List<Tok> expr, long style, bool isTry)
        {
            if (type.Count == 0 || type[0].K != K.Word) throw Err("Incorrect syntax near CONVERT.");
            string tn = type[0].T.ToLowerInvariant();
            var targs = new List<string>();
            if (type.Count > 1 && type[1].K == K.LP)
                foreach (var k in type.Skip(2)) if (k.K == K.Num || k.K == K.Word) targs.Add(k.T.ToLowerInvariant());
            long Arg(int i, long def) => i < targs.Count ? (targs[i] == "max" ? -1 : long.Parse(targs[i], Inv)) : def;
            var x = Fn(expr);
            var o = new List<Tok>();
            void call(string fn, params object[] parts)
            {
                o.Add(W(fn)); o.Add(LP()); o.AddRange(x);
                foreach (var p in parts) { o.Add(Comma()); o.Add(p is string s ? Str(s) : Num(Convert.ToInt64(p, Inv))); }
                o.Add(RP());
            }
            int tr = isTry ? 1 : 0;
            switch (tn)
            {
                case "int": case "integer": call("tsql_toint", 32, tr); break;
                case "bigint": call("tsql_toint", 64, tr); break;
                case "smallint": call("tsql_toint", 16, tr); break;
                case "tinyint": call("tsql_toint", 8, tr); break;
                case "bit": call("tsql_tobit", tr); break;
                case "decimal": case "numeric": call("tsql_todec", Arg(0, 18), Arg(1, 0), tr); break;
                case "money": case "smallmoney": call("tsql_todec", 19, 4, tr); break;
                case "float": case "real": call("tsql_tofloat", tr); break;
                case "date": call("tsql_todate", tr); break;
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": call("tsql_todatetime", tr); break;
                case "time": call("tsql_totime", tr); break;
                case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext": case "sysname":
                    {
                        long len = tn.EndsWith("text") ? -1 : Arg(0, 30);
                        bool pad = tn == "char" || tn == "nchar";
                        if (TypeOf(expr) == 'D' && DateStyles.Contains(style))
                        {
                            var inner = new List<Tok> { W("tsql_fmtdate"), LP() }; inner.AddRange(x); inner.Add(Comma()); inner.Add(Num(style)); inner.Add(RP());
                            x = inner;
                        }
                        call("tsql_tostr", len, pad ? 1 : 0);
                        break;
                    }
                case "binary": case "varbinary": case "image":
                    o.Add(W("CAST")); o.Add(LP()); o.AddRange(x); o.Add(W("AS")); o.Add(W("BLOB")); o.Add(RP()); break;
                default:
                    o.Add(W("CAST")); o.Add(LP()); o.AddRange(x); o.Add(W("AS")); o.Add(W("TEXT")); o.Add(RP()); break;
            }
            return o;
        }

        // ---------------------------------------------------------------- MERGE (update-else-insert form)
        // MERGE t [AS a] USING (SELECT 1 AS DUAL) AS b ON <pred>
        //   WHEN MATCHED THEN UPDATE SET ... | DELETE
        //   WHEN NOT MATCHED THEN INSERT (cols) VALUES (vals)
        // becomes
        //   UPDATE t SET ... WHERE <pred>;  INSERT INTO t (cols) SELECT vals WHERE changes() = 0
        // so the summed row counts are those SQL Server reports for the MERGE.

        static List<List<Tok>> Merge(List<Tok> t)
        {
            int i = 1;
            if (i < t.Count && IsW(t[i], "INTO")) i++;
            if (i >= t.Count || !(t[i].K == K.Word || t[i].K == K.Name)) throw Err("Incorrect syntax near 'MERGE'.");
            var target = t[i++];
            string alias = null;
            if (i < t.Count && IsW(t[i], "AS")) i++;
            if (i < t.Count && (t[i].K == K.Name || (t[i].K == K.Word && !IsW(t[i], "USING")))) alias = t[i++].T;
            if (i >= t.Count || !IsW(t[i], "USING")) throw Err("Incorrect syntax near 'MERGE'.");
            i++;
            if (i >= t.Count || t[i].K != K.LP) throw Err("MERGE with a table source is not supported by the stand-in.");
            int m = Match(t, i);
            var src = t.GetRange(i + 1, m - i - 1);
            if (src.Count == 0 || !IsW(src[0], "SELECT") || src.Any(k => IsW(k, "FROM")))
                throw Err("MERGE is supported by the stand-in only with a one-row constant source (USING (SELECT 1 AS DUAL) AS b).");
            i = m + 1;
            string srcAlias = null;
            if (i < t.Count && IsW(t[i], "AS")) i++;
            if (i < t.Count && (t[i].K == K.Name || (t[i].K == K.Word && !IsW(t[i], "ON")))) srcAlias = t[i++].T;
            if (i >= t.Count || !IsW(t[i], "ON")) throw Err("Incorrect syntax near 'MERGE': ON expected.");
            i++;
            int whenAt(int from) { int d = 0; for (int x = from; x < t.Count; x++) { if (t[x].K == K.LP) d++; else if (t[x].K == K.RP) d--; else if (d == 0 && IsW(t[x], "WHEN")) return x; } return t.Count; }
            int w = whenAt(i);
            var pred = Strip(t.GetRange(i, w - i), target.T, alias, srcAlias);
            List<Tok> matched = null, notMatched = null; bool delete = false;
            while (w < t.Count)
            {
                int next = whenAt(w + 1);
                var c = t.GetRange(w + 1, next - w - 1);
                int th = c.FindIndex(k => IsW(k, "THEN"));
                if (th < 0) throw Err("Incorrect syntax near 'WHEN'.");
                var head = c.GetRange(0, th); var body = c.GetRange(th + 1, c.Count - th - 1);
                if (head.Any(k => IsW(k, "AND")) || head.Any(k => IsW(k, "SOURCE")))
                    throw Err("This MERGE form is not supported by the stand-in.");
                if (head.Count >= 1 && IsW(head[0], "MATCHED"))
                {
                    if (body.Count > 0 && IsW(body[0], "DELETE")) delete = true;
                    else if (body.Count > 1 && IsW(body[0], "UPDATE") && IsW(body[1], "SET")) matched = Strip(body.GetRange(2, body.Count - 2), target.T, alias, srcAlias);
                    else throw Err("Incorrect syntax near 'THEN'.");
                }
                else if (head.Count >= 2 && IsW(head[0], "NOT") && IsW(head[1], "MATCHED"))
                {
                    if (body.Count == 0 || !IsW(body[0], "INSERT")) throw Err("Incorrect syntax near 'THEN'.");
                    notMatched = Strip(body.GetRange(1, body.Count - 1), target.T, alias, srcAlias);
                }
                else throw Err("Incorrect syntax near 'WHEN'.");
                w = next;
            }
            var r = new List<List<Tok>>();
            if (matched != null || delete)
            {
                var u = delete ? new List<Tok> { W("DELETE"), W("FROM"), target } : new List<Tok> { W("UPDATE"), target, W("SET") };
                if (!delete) u.AddRange(matched);
                u.Add(W("WHERE")); u.AddRange(pred);
                r.Add(u);
            }
            if (notMatched != null)
            {
                var ins = new List<Tok> { W("INSERT"), W("INTO"), target };
                int v = notMatched.FindIndex(k => IsW(k, "VALUES"));
                if (v < 0 || v + 1 >= notMatched.Count || notMatched[v + 1].K != K.LP) throw Err("Incorrect syntax near 'INSERT'.");
                ins.AddRange(notMatched.GetRange(0, v));
                int ve = Match(notMatched, v + 1);
                ins.Add(W("SELECT")); ins.AddRange(notMatched.GetRange(v + 2, ve - v - 2));
                ins.Add(W("WHERE"));
                if (r.Count > 0) { ins.Add(W("changes")); ins.Add(LP()); ins.Add(RP()); ins.Add(Op("=")); ins.Add(Num(0)); }
                else { ins.Add(W("NOT")); ins.Add(W("EXISTS")); ins.Add(LP()); ins.Add(W("SELECT")); ins.Add(Num(1)); ins.Add(W("FROM")); ins.Add(target); ins.Add(W("WHERE")); ins.AddRange(pred); ins.Add(RP()); }
                r.Add(ins);
            }
            return r;
        }

        // drop "a." / "TB_x." qualifiers of the target; the dummy source cannot be referenced
        static List<Tok> Strip(List<Tok> x, string table, string alias, string srcAlias)
        {
            var o = new List<Tok>();
            for (int i = 0; i < x.Count; i++)
            {
                if ((x[i].K == K.Word || x[i].K == K.Name) && i + 1 < x.Count && x[i + 1].K == K.Dot && (i == 0 || x[i - 1].K != K.Dot))
                {
                    if (Eq(x[i].T, table) || (alias != null && Eq(x[i].T, alias))) { i++; continue; }
                    if (srcAlias != null && Eq(x[i].T, srcAlias)) throw Err("MERGE source columns are not supported by the stand-in.");
                }
                o.Add(x[i]);
            }
            return o;
        }

        // ---------------------------------------------------------------- CREATE TABLE
        // Keeps the T-SQL type names as the declared types (so the server can read them back with PRAGMA table_info):
        // (max) becomes (-1), text columns get COLLATE SQLSERVER, an IDENTITY column becomes INTEGER PRIMARY KEY AUTOINCREMENT.

        static List<Tok> CreateTable(List<Tok> t)
        {
            int lp = t.FindIndex(k => k.K == K.LP);
            if (lp < 3) throw Err("Incorrect syntax near 'CREATE TABLE'.");
            var name = t[lp - 1];
            int rp = Match(t, lp);
            var o = new List<Tok> { W("CREATE"), W("TABLE"), name, LP() };
            bool first = true;
            foreach (var d in SplitArgs(t, lp + 1, rp))
            {
                if (d.Count == 0) continue;
                var def = ColumnDef(d);
                if (def.Count == 0) continue;
                if (!first) o.Add(Comma());
                first = false;
                o.AddRange(def);
            }
            o.Add(RP());
            return o;
        }

        static readonly HashSet<string> ConstraintStart = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOT","NULL","PRIMARY","UNIQUE","CONSTRAINT","CHECK","COLLATE","IDENTITY","REFERENCES","DEFAULT","CLUSTERED","NONCLUSTERED","ROWGUIDCOL","SPARSE","FOREIGN" };

        static List<Tok> ColumnDef(List<Tok> d)
        {
            var o = new List<Tok>();
            if (d[0].K == K.Word && (Eq(d[0].T, "CONSTRAINT") || Eq(d[0].T, "PRIMARY") || Eq(d[0].T, "UNIQUE") || Eq(d[0].T, "FOREIGN") || Eq(d[0].T, "CHECK")))
            {
                o.AddRange(d.Where(k => !IsW(k, "CLUSTERED") && !IsW(k, "NONCLUSTERED")));
                return o;
            }
            if (IsW(d[0], "INDEX")) return o;
            var col = d[0];
            int i = 1;
            var type = new List<Tok>();
            string tn = i < d.Count && d[i].K == K.Word ? d[i].T : "";
            if (tn != "" && !ConstraintStart.Contains(tn))
            {
                type.Add(d[i++]);
                if (i < d.Count && d[i].K == K.LP)
                {
                    int m = Match(d, i);
                    type.Add(LP());
                    foreach (var k in d.GetRange(i + 1, m - i - 1)) type.Add(IsW(k, "max") ? new Tok(K.Num, "-1") : k);
                    type.Add(RP());
                    i = m + 1;
                }
            }
            char kind = TypeKind(tn);
            ColKinds.AddOrUpdate(col.T, kind, (_, old) => old == kind ? old : 'X');
            bool identity = false, pk = false;
            var rest = new List<Tok>();
            while (i < d.Count)
            {
                var k = d[i];
                // The seed and increment inside IDENTITY(...) are skipped, so numbering always
                // starts at 1 and steps by 1. For example, IDENTITY(100,10) gives ids 1, 2, 3
                // here, where SQL Server gives 100, 110, 120.
                if (IsW(k, "IDENTITY")) { identity = true; i++; if (i < d.Count && d[i].K == K.LP) i = Match(d, i) + 1; continue; }
                if (IsW(k, "COLLATE")) { i += 2; continue; }
                if (IsW(k, "CLUSTERED") || IsW(k, "NONCLUSTERED") || IsW(k, "ROWGUIDCOL") || IsW(k, "SPARSE")) { i++; continue; }
                if (IsW(k, "PRIMARY") && i + 1 < d.Count && IsW(d[i + 1], "KEY")) { pk = true; i += 2; continue; }
                if (IsW(k, "DEFAULT"))
                {
                    int j = i + 1;
                    while (j < d.Count && !(d[j].K == K.Word && ConstraintStart.Contains(d[j].T) && !IsW(d[j], "NULL"))) { if (d[j].K == K.LP) j = Match(d, j); j++; }
                    var ex = d.GetRange(i + 1, j - i - 1);
                    rest.Add(W("DEFAULT")); rest.Add(LP()); rest.AddRange(Expr(ex)); rest.Add(RP());
                    i = j; continue;
                }
                rest.Add(k); i++;
            }
            o.Add(col);
            if (identity) { o.Add(W("INTEGER")); o.Add(W("PRIMARY")); o.Add(W("KEY")); o.Add(W("AUTOINCREMENT")); }
            else
            {
                o.AddRange(type);
                // A column's own COLLATE clause is skipped, and every text column gets SQLSERVER.
                // A column declared with a case-sensitive collation still compares
                // case-insensitively here.
                if (kind == 'S') { o.Add(W("COLLATE")); o.Add(W("SQLSERVER")); }
                if (pk) { o.Add(W("PRIMARY")); o.Add(W("KEY")); }
            }
            o.AddRange(rest);
            return o;
        }

        // ---------------------------------------------------------------- SQLite side

        /// <summary>Registers the functions and the SQLSERVER collation the translated SQL uses (call on every new connection).</summary>
        public static void Register(SqliteConnection c)
        {
            // SQLSERVER compares code points after case folding and ignores trailing spaces. SQL
            // Server's case-insensitive collations sort in linguistic order. ORDER BY on text that
            // mixes punctuation, digits, accented letters and letters can therefore come out in a
            // different order than in SQL Server.
            c.CreateCollation("SQLSERVER", (a, b) => Collate(a, b));
            // GETDATE gives local time as text with three millisecond digits. SQL Server's
            // datetime rounds to .000, .003 or .007 seconds, so a value such as .001 can appear
            // here but never there.
            c.CreateFunction("tsql_getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv));
            c.CreateFunction("tsql_getutcdate", () => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv));
            c.CreateFunction<string, object, object>("tsql_datepart", (p, x) => IsNull(x) ? null : (object)DatePartOf(p, ToDate(x, false).Value));
            c.CreateFunction<string, object, object>("tsql_datename", (p, x) => IsNull(x) ? null : DateName(p, ToDate(x, false).Value));
            c.CreateFunction<string, object, object, object>("tsql_dateadd", (p, n, x) => IsNull(x) || IsNull(n) ? null : FmtDateTime(DateAdd(p, ToLong(n), ToDate(x, false).Value)));
            c.CreateFunction<string, object, object, object>("tsql_datediff", (p, a, b) => IsNull(a) || IsNull(b) ? null : (object)DateDiff(p, ToDate(a, false).Value, ToDate(b, false).Value));
            c.CreateFunction<object, long, object>("tsql_fmtdate", (x, style) => FmtDate(x, style));
            c.CreateFunction<object, long, object>("tsql_todate", (x, tr) => { var d = ToDate(x, tr != 0); return d == null ? null : d.Value.ToString("yyyy-MM-dd", Inv); });
            // datetime2 and datetimeoffset conversions share this function. The result always has
            // three fraction digits and no offset, unlike SQL Server, which keeps up to seven
            // digits and the offset.
            c.CreateFunction<object, long, object>("tsql_todatetime", (x, tr) => { var d = ToDate(x, tr != 0); return d == null ? null : FmtDateTime(d.Value); });
            c.CreateFunction<object, long, object>("tsql_totime", (x, tr) => { var d = ToDate(x, tr != 0); return d == null ? null : d.Value.ToString("HH:mm:ss.fffffff", Inv); });
            c.CreateFunction<object, long, long, object>("tsql_toint", (x, bits, tr) => ToInt(x, (int)bits, tr != 0));
            c.CreateFunction<object, long, long, long, object>("tsql_todec", (x, p, s, tr) => ToDec(x, (int)p, (int)s, tr != 0));
            c.CreateFunction<object, long, object>("tsql_tofloat", (x, tr) => ToFloat(x, tr != 0));
            c.CreateFunction<object, long, object>("tsql_tobit", (x, tr) => ToBit(x, tr != 0));
            c.CreateFunction<object, long, long, object>("tsql_tostr", (x, n, pad) => ToStr(x, (int)n, pad != 0));
            c.CreateFunction<object, object, object>("tsql_add", (a, b) => Add(a, b));
            c.CreateFunction<object, object>("tsql_len", x => IsNull(x) ? null : (object)(long)(x is byte[] bb ? bb.Length : AsText(x).TrimEnd(' ').Length));
            // DATALENGTH counts two bytes per character for every text value, which is the
            // nvarchar size. SQL Server counts one byte per character for a varchar value, so
            // DATALENGTH of 'abc' stored as varchar is 3 there and 6 here.
            c.CreateFunction<object, object>("tsql_datalength", x => IsNull(x) ? null : (object)(long)(x is byte[] bb ? bb.Length : AsText(x).Length * 2));
            c.CreateFunction<object, object, object, object>("tsql_substring", (x, s, l) => Substring(x, s, l));
            c.CreateFunction<object, object, object>("tsql_left", (x, n) => IsNull(x) || IsNull(n) ? null : Substring(x, 1L, n));
            c.CreateFunction<object, object, object>("tsql_right", (x, n) =>
            {
                if (IsNull(x) || IsNull(n)) return null;
                string s = AsText(x); int k = (int)Math.Min(Math.Max(ToLong(n), 0), s.Length);
                return s.Substring(s.Length - k);
            });
            c.CreateFunction<object, object, object, object>("tsql_charindex", (a, b, st) =>
            {
                if (IsNull(a) || IsNull(b)) return null;
                string f = AsText(a), s = AsText(b); int from = (int)Math.Max(1, IsNull(st) ? 1 : ToLong(st)) - 1;
                if (from > s.Length) return 0L;
                return (long)(s.IndexOf(f, from, StringComparison.OrdinalIgnoreCase) + 1);
            });
            c.CreateFunction<object, object, object>("tsql_replicate", (x, n) =>
            {
                if (IsNull(x) || IsNull(n)) return null;
                long k = ToLong(n); if (k < 0) return null;
                return new StringBuilder().Insert(0, AsText(x), (int)k).ToString();
            });
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
            c.CreateFunction<object, object>("tsql_ceiling", x => IsNull(x) ? null : Num(Math.Ceiling(ToDouble(x))));
            c.CreateFunction<object, object>("tsql_floor", x => IsNull(x) ? null : Num(Math.Floor(ToDouble(x))));
            // LIKE with SQL Server's rules: case-insensitive, [set] / [^set] / [a-z] classes
            c.CreateFunction<object, object, object>("like", (p, v) => IsNull(p) || IsNull(v) ? null : (object)(Like(AsText(p), AsText(v), null) ? 1L : 0L));
            c.CreateFunction<object, object, object, object>("like", (p, v, e) => IsNull(p) || IsNull(v) ? null : (object)(Like(AsText(p), AsText(v), IsNull(e) ? null : AsText(e)) ? 1L : 0L));
            c.CreateFunction<object, object>("upper", x => IsNull(x) ? null : AsText(x).ToUpperInvariant());
            c.CreateFunction<object, object>("lower", x => IsNull(x) ? null : AsText(x).ToLowerInvariant());
            LoadKinds(c);
        }

        static void LoadKinds(SqliteConnection c)
        {
            try
            {
                var tables = new List<string>();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'";
                    using (var r = cmd.ExecuteReader()) while (r.Read()) tables.Add(r.GetString(0));
                }
                foreach (var tb in tables)
                    using (var cmd = c.CreateCommand())
                    {
                        cmd.CommandText = "PRAGMA table_info(\"" + tb.Replace("\"", "\"\"") + "\")";
                        using (var r = cmd.ExecuteReader())
                            while (r.Read())
                            {
                                string type = r.IsDBNull(2) ? "" : r.GetString(2);
                                int p = type.IndexOf('('); if (p >= 0) type = type.Substring(0, p);
                                char kind = Eq(type.Trim(), "INTEGER") ? 'N' : TypeKind(type.Trim());
                                ColKinds.AddOrUpdate(r.GetString(1), kind, (_, old) => old == kind ? old : 'X');
                            }
                    }
            }
            catch (SqliteException) { }
        }

        static int Collate(string a, string b) =>
            string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

        static bool IsNull(object x) => x == null || x is DBNull;

        static string AsText(object x)
        {
            switch (x)
            {
                case string s: return s;
                case long l: return l.ToString(Inv);
                case double d: return FmtDouble(d);
                case byte[] b: return Encoding.UTF8.GetString(b);
                default: return Convert.ToString(x, Inv);
            }
        }

        static string FmtDouble(double d) => d.ToString("0.###############", Inv);

        static object Num(double d) => d == Math.Floor(d) && Math.Abs(d) < 9e18 ? (object)(long)d : d;

        static long ToLong(object x)
        {
            switch (x)
            {
                case long l: return l;
                case double d: return (long)Math.Truncate(d);
            }
            var v = ToInt(x, 64, false);
            return (long)v;
        }

        static double ToDouble(object x)
        {
            switch (x)
            {
                case long l: return l;
                case double d: return d;
            }
            return (double)ToFloat(x, false);
        }

        static string TypeName(int bits) => bits == 64 ? "bigint" : bits == 16 ? "smallint" : bits == 8 ? "tinyint" : "int";

        static object ToInt(object x, int bits, bool isTry)
        {
            if (IsNull(x)) return null;
            long min = bits == 64 ? long.MinValue : bits == 16 ? short.MinValue : bits == 8 ? 0 : int.MinValue;
            long max = bits == 64 ? long.MaxValue : bits == 16 ? short.MaxValue : bits == 8 ? 255 : int.MaxValue;
            long v;
            switch (x)
            {
                case long l: v = l; break;
                case double d:
                    d = Math.Truncate(d);
                    if (d < min || d > max) { if (isTry) return null; throw Err("Arithmetic overflow error converting expression to data type " + TypeName(bits) + "."); }
                    v = (long)d; break;
                case string s:
                    {
                        string t = s.Trim(' ', '\t', '\r', '\n');
                        if (t.Length == 0) return 0L;
                        if (!IsInteger(t))
                        {
                            if (isTry) return null;
                            throw Err("Conversion failed when converting the varchar value '" + s + "' to data type " + TypeName(bits) + ".");
                        }
                        if (!long.TryParse(t, NumberStyles.AllowLeadingSign, Inv, out v) || v < min || v > max)
                        {
                            if (isTry) return null;
                            throw Err("The conversion of the varchar value '" + s + "' overflowed an " + TypeName(bits) + " column.");
                        }
                        return v;
                    }
                default:
                    if (isTry) return null;
                    throw Err("Explicit conversion from data type varbinary to " + TypeName(bits) + " is not allowed.");
            }
            if (v < min || v > max) { if (isTry) return null; throw Err("Arithmetic overflow error converting expression to data type " + TypeName(bits) + "."); }
            return v;
        }

        static bool IsInteger(string t)
        {
            int i = t.Length > 0 && (t[0] == '+' || t[0] == '-') ? 1 : 0;
            if (i >= t.Length) return false;
            for (; i < t.Length; i++) if (t[i] < '0' || t[i] > '9') return false;
            return true;
        }

        static object ToDec(object x, int p, int s, bool isTry)
        {
            if (IsNull(x)) return null;
            decimal v;
            switch (x)
            {
                case long l: v = l; break;
                case double d:
                    if (double.IsNaN(d) || Math.Abs(d) > 7.9e28) { if (isTry) return null; throw Err("Arithmetic overflow error converting float to data type numeric."); }
                    v = (decimal)d; break;
                case string str:
                    {
                        string t = str.Trim(' ', '\t', '\r', '\n');
                        if (!Regex.IsMatch(t, @"^[+-]?([0-9]+\.?[0-9]*|\.[0-9]+)$") || !decimal.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, Inv, out v))
                        {
                            if (isTry) return null;
                            throw Err("Error converting data type varchar to numeric.");
                        }
                        break;
                    }
                default:
                    if (isTry) return null;
                    throw Err("Error converting data type varbinary to numeric.");
            }
            v = Math.Round(v, Math.Min(s, 28), MidpointRounding.AwayFromZero);
            if (Math.Abs(v) >= (decimal)Math.Pow(10, Math.Min(p - s, 28)))
            {
                if (isTry) return null;
                throw Err("Arithmetic overflow error converting " + (x is string ? "varchar" : "expression") + " to data type numeric.");
            }
            // Decimal and money conversions come back as a SQLite integer when the scale is 0 and
            // as a double otherwise. Later arithmetic is then floating point rather than SQL
            // Server's exact decimal. For example, CAST('0.1' AS decimal(10,1)) + CAST('0.2' AS
            // decimal(10,1)) gives 0.30000000000000004 here and 0.3 in SQL Server.
            if (s == 0) return (long)v;
            return (double)v;
        }

        static object ToFloat(object x, bool isTry)
        {
            if (IsNull(x)) return null;
            switch (x)
            {
                case long l: return (double)l;
                case double d: return d;
                case string s:
                    if (double.TryParse(s.Trim(), NumberStyles.Float, Inv, out double v)) return v;
                    if (s.Trim().Length == 0) return 0.0;
                    break;
            }
            if (isTry) return null;
            throw Err("Error converting data type varchar to float.");
        }

        static object ToBit(object x, bool isTry)
        {
            if (IsNull(x)) return null;
            switch (x)
            {
                case long l: return l != 0 ? 1L : 0L;
                case double d: return d != 0 ? 1L : 0L;
                case string s:
                    string t = s.Trim();
                    if (Eq(t, "true")) return 1L;
                    if (Eq(t, "false")) return 0L;
                    if (double.TryParse(t, NumberStyles.Float, Inv, out double v)) return v != 0 ? 1L : 0L;
                    break;
            }
            if (isTry) return null;
            throw Err("Conversion failed when converting the varchar value '" + AsText(x) + "' to data type bit.");
        }

        static object ToStr(object x, int n, bool pad)
        {
            if (IsNull(x)) return null;
            // Text conversion of a double prints up to fifteen decimals with no trailing zeros.
            // CONVERT(varchar, a float of 1234567) gives '1234567' here, where SQL Server's
            // default style gives '1.23457e+006'. A decimal(5,2) holding 1.5 also prints as '1.5'
            // rather than '1.50', because it arrives as a double.
            string s = AsText(x);
            if (n > 0 && s.Length > n) s = s.Substring(0, n);
            if (pad && n > 0 && s.Length < n) s = s.PadRight(n);
            return s;
        }

        static object Add(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return null;
            if (a is string sa && b is string sb) return sa + sb;
            if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
            object na = AsNumber(a, b), nb = AsNumber(b, a);
            // The overflow check works on 64-bit values. An int + int sum past 2147483647
            // therefore succeeds here, while SQL Server raises an arithmetic overflow for int.
            if (na is long la && nb is long lb) { try { return checked(la + lb); } catch (OverflowException) { throw Err("Arithmetic overflow error converting expression to data type int."); } }
            return Convert.ToDouble(na, Inv) + Convert.ToDouble(nb, Inv);
        }

        // text meets a number: converted to the number's type (int, or float), as SQL Server does
        static object AsNumber(object x, object other)
        {
            if (x is long || x is double) return x;
            if (x is string s)
            {
                string t = s.Trim();
                if (other is double) return t.Length == 0 ? 0.0 : ToFloat(s, false);
                return ToInt(s, 64, false);
            }
            throw Err("Operand type clash: varbinary is incompatible with int");
        }

        static object Substring(object x, object start, object len)
        {
            if (IsNull(x) || IsNull(start) || IsNull(len)) return null;
            long s = ToLong(start), l = ToLong(len);
            if (l < 0) throw Err("Invalid length parameter passed to the substring function.");
            long b = Math.Max(s, 1), e = s + l; // 1-based, end exclusive
            if (x is byte[] bytes)
            {
                long eb = Math.Min(e, bytes.Length + 1);
                return eb <= b ? new byte[0] : bytes.Skip((int)(b - 1)).Take((int)(eb - b)).ToArray();
            }
            string str = AsText(x);
            long es = Math.Min(e, str.Length + 1);
            return es <= b ? "" : str.Substring((int)(b - 1), (int)(es - b));
        }

        // ---- dates (text 'yyyy-MM-dd HH:mm:ss.fff', as GETDATE() gives here)

        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss",
            "yyyy/MM/dd HH:mm", "yyyy.MM.dd", "yyyy.MM.dd HH:mm:ss", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-M-d H:m", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd H:mm",
            "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy", "M/d/yyyy H:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", "HH:mm:ss", "HH:mm" };

        static DateTime? ToDate(object x, bool isTry)
        {
            if (IsNull(x)) return null;
            switch (x)
            {
                case long l: return new DateTime(1900, 1, 1).AddDays(l);
                case double d: return new DateTime(1900, 1, 1).AddDays(d);
                case string s:
                    {
                        string t = s.Trim();
                        if (t.Length == 0) return new DateTime(1900, 1, 1);
                        // Text dates are read with a fixed, month-first list of formats in the
                        // invariant culture, whatever the session's DATEFORMAT or LANGUAGE. For
                        // example, '01/02/2024' is always January 2, while SQL Server under a
                        // day-first DATEFORMAT reads it as February 1.
                        if (DateTime.TryParseExact(t, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out DateTime v)) return v.Year < 2 ? new DateTime(1900, 1, 1).Add(v.TimeOfDay) : v;
                        if (DateTime.TryParse(t, Inv, DateTimeStyles.AllowWhiteSpaces, out v)) return v;
                        break;
                    }
            }
            if (isTry) return null;
            throw Err("Conversion failed when converting date and/or time from character string.");
        }

        static string FmtDateTime(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

        static object FmtDate(object x, long style)
        {
            if (IsNull(x)) return null;
            var dt = ToDate(x, true);
            if (dt == null) return AsText(x);
            var d = dt.Value;
            string f(string fmt) => d.ToString(fmt, Inv);
            switch (style)
            {
                case 1: return f("MM/dd/yy"); case 101: return f("MM/dd/yyyy");
                case 2: return f("yy.MM.dd"); case 102: return f("yyyy.MM.dd");
                case 3: return f("dd/MM/yy"); case 103: return f("dd/MM/yyyy");
                case 4: return f("dd.MM.yy"); case 104: return f("dd.MM.yyyy");
                case 5: return f("dd-MM-yy"); case 105: return f("dd-MM-yyyy");
                case 6: return f("dd MMM yy"); case 106: return f("dd MMM yyyy");
                case 7: return f("MMM dd, yy"); case 107: return f("MMM dd, yyyy");
                case 8: case 24: case 108: return f("HH:mm:ss");
                case 10: return f("MM-dd-yy"); case 110: return f("MM-dd-yyyy");
                case 11: return f("yy/MM/dd"); case 111: return f("yyyy/MM/dd");
                case 12: return f("yyMMdd"); case 112: return f("yyyyMMdd");
                case 14: case 114: return f("HH:mm:ss:fff");
                case 20: case 120: return f("yyyy-MM-dd HH:mm:ss");
                case 21: case 25: case 121: return f("yyyy-MM-dd HH:mm:ss.fff");
                case 23: return f("yyyy-MM-dd");
                case 126: case 127: return d.Millisecond == 0 ? f("yyyy-MM-ddTHH:mm:ss") : f("yyyy-MM-ddTHH:mm:ss.fff");
                case 9: case 109: return f("MMM ") + d.Day.ToString(Inv).PadLeft(2) + f(" yyyy h:mm:ss:ffftt");
                case 13: case 113: return f("dd MMM yyyy HH:mm:ss:fff");
                default: return f("MMM ") + d.Day.ToString(Inv).PadLeft(2) + f(" yyyy ") + d.ToString("h:mmtt", Inv).PadLeft(7);
            }
        }

        // DATEFIRST 7 (Sunday first), as us_english and Korean default
        static long DatePartOf(string p, DateTime d)
        {
            switch (p)
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                case "week": return (d.DayOfYear - 1 + (int)new DateTime(d.Year, 1, 1).DayOfWeek) / 7 + 1;
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                case "iso_week": return ISOWeek.GetWeekOfYear(d);
            }
            throw Err("'" + p + "' is not a recognized datepart option.");
        }

        static string DateName(string p, DateTime d)
        {
            // Month and weekday names are always the invariant English names. SQL Server returns
            // them in the session's language.
            if (p == "month") return d.ToString("MMMM", Inv);
            if (p == "weekday") return d.ToString("dddd", Inv);
            return DatePartOf(p, d).ToString(Inv);
        }

        static DateTime DateAdd(string p, long n, DateTime d)
        {
            switch (p)
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "dayofyear": case "day": case "weekday": return d.AddDays(n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
            }
            throw Err("'" + p + "' is not a recognized dateadd option.");
        }

        static long DateDiff(string p, DateTime a, DateTime b)
        {
            switch (p)
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
                case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
                case "dayofyear": case "day": case "weekday": return (long)(b.Date - a.Date).TotalDays;
                case "week":
                    {
                        var sunday = new DateTime(1899, 12, 31);
                        long wk(DateTime x) => (long)Math.Floor((x.Date - sunday).TotalDays / 7);
                        return wk(b) - wk(a);
                    }
                case "hour": return (long)Math.Floor((b - a.Date).TotalHours) - a.Hour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                case "millisecond": return (long)(b - a).TotalMilliseconds;
            }
            throw Err("'" + p + "' is not a recognized datediff option.");
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        // ---- LIKE

        static readonly ConcurrentDictionary<string, Regex> LikeCache = new ConcurrentDictionary<string, Regex>();

        static bool Like(string pattern, string value, string esc)
        {
            var key = (esc ?? "") + "\u0001" + pattern;
            var re = LikeCache.GetOrAdd(key, _ => new Regex(LikeRegex(pattern, esc), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant));
            if (LikeCache.Count > 5000) LikeCache.Clear();
            return re.IsMatch(value);
        }

        static string LikeRegex(string p, string esc)
        {
            var sb = new StringBuilder("^");
            char? e = string.IsNullOrEmpty(esc) ? (char?)null : esc[0];
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (e.HasValue && c == e.Value && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                if (c == '%') { sb.Append(".*"); continue; }
                if (c == '_') { sb.Append('.'); continue; }
                if (c == '[')
                {
                    int close = p.IndexOf(']', i + 1);
                    if (close > i + 1)
                    {
                        string set = p.Substring(i + 1, close - i - 1);
                        bool neg = set.StartsWith("^") && set.Length > 1;
                        if (neg) set = set.Substring(1);
                        var cls = new StringBuilder(neg ? "[^" : "[");
                        for (int j = 0; j < set.Length; j++)
                        {
                            if (set[j] == '-' && j > 0 && j < set.Length - 1) cls.Append('-');
                            else cls.Append(Regex.Escape(set[j].ToString()).Replace("]", "\\]").Replace("-", "\\-"));
                        }
                        sb.Append(cls).Append(']');
                        i = close; continue;
                    }
                }
                sb.Append(Regex.Escape(c.ToString()));
            }
            return sb.Append('$').ToString();
        }
    }
}
