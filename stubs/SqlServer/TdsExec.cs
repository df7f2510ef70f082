// A stand-in for SQL Server for local runs and tests: catalogs (one SQLite file each) and statement execution.
using System.Globalization;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

// What one statement produced: a result set (Columns != null) and/or a row count, as a DONE token reports it.
sealed class StmtResult
{
    public List<OutColumn> Columns;
    public List<object[]> Rows;
    public ushort CurCmd;   // 0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE, 0 other
    public bool HasCount;
    public long Count;
}

// One catalog: one SQLite connection, used by one session at a time.
sealed partial class Catalog
{
    public static string DataDir, SchemaFile;
    static readonly Dictionary<string, Catalog> all = new Dictionary<string, Catalog>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Only these catalog names can be opened, and a missing file is created from the schema file.
    /// SQL Server opens any existing database and never creates one at login.
    /// </summary>
    static readonly string[] Known = { "VELVIVIO", "TEST" };

    public readonly string Name;
    public readonly SqliteConnection Conn;

    Catalog(string name, SqliteConnection conn) { Name = name; Conn = conn; }

    public static Catalog Get(string name)
    {
        // An empty name selects the first known catalog, whereas SQL Server falls back to the
        // login's default database.
        if (string.IsNullOrEmpty(name)) name = Known[0];
        name = Known.FirstOrDefault(k => k.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (name == null) return null;
        lock (all)
        {
            if (all.TryGetValue(name, out var c)) return c;
            string path = Path.Combine(DataDir, name + ".db");
            bool fresh = !File.Exists(path);
            var conn = new SqliteConnection("Data Source=" + path);
            conn.Open();
            TSql.Register(conn);
            c = new Catalog(name, conn);
            if (fresh && SchemaFile != null)
            {
                try
                {
                    Execute(c, TSql.Translate(File.ReadAllText(SchemaFile)), null, new List<StmtResult>());
                }
                catch (Exception e)
                {
                    conn.Dispose();
                    SqliteConnection.ClearAllPools();
                    File.Delete(path);
                    Console.Error.WriteLine("creating catalog " + name + " from " + SchemaFile + " failed: " + e.Message);
                    throw new TdsError(4060, "Cannot open database \"" + name + "\": creating it from the schema failed: " + e.Message, 11);
                }
            }
            Execute(c, "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=10000;", null, new List<StmtResult>());
            all[name] = c;
            return c;
        }
    }

    // Runs the (already translated) statements one by one; results go to `results` until an error stops the batch.
    public static void Execute(Catalog cat, string sql, Dictionary<string, object> pars, List<StmtResult> results)
    {
        lock (cat)
        {
            var db = cat.Conn.Handle;
            string rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                int rc = raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt stmt, out string tail);
                if (rc != raw.SQLITE_OK) throw Error(db, rc);
                rest = tail;
                if (stmt == null || stmt.IsInvalid) continue;
                using (stmt)
                    results.Add(Step(db, stmt, pars));
            }
        }
    }

    static StmtResult Step(sqlite3 db, sqlite3_stmt stmt, Dictionary<string, object> pars)
    {
        Bind(stmt, pars);
        int cols = raw.sqlite3_column_count(stmt);
        var res = new StmtResult();
        var rows = new List<object[]>();
        int rc;
        while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
        {
            if (cols == 0) continue;
            var row = new object[cols];
            for (int i = 0; i < cols; i++) row[i] = Value(stmt, i);
            rows.Add(row);
        }
        if (rc != raw.SQLITE_DONE) throw Error(db, rc);
        string verb = FirstWord(raw.sqlite3_sql(stmt).utf8_to_string());
        if (cols > 0)
        {
            res.Columns = new List<OutColumn>();
            for (int i = 0; i < cols; i++)
            {
                var c = OutColumn.FromDecl(raw.sqlite3_column_decltype(stmt, i).utf8_to_string()) ?? OutColumn.FromValues(rows, i);
                c.Name = ColumnName(stmt, i);
                c.Fit(rows, i);
                res.Columns.Add(c);
            }
            res.Rows = rows;
            res.CurCmd = 0xC1;
            res.HasCount = true;
            res.Count = rows.Count;
        }
        else if (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" || verb == "REPLACE")
        {
            res.CurCmd = verb == "UPDATE" ? (ushort)0xC5 : verb == "DELETE" ? (ushort)0xC4 : (ushort)0xC3;
            res.HasCount = true;
            res.Count = raw.sqlite3_changes(db);
        }
        return res;
    }

    static void Bind(sqlite3_stmt stmt, Dictionary<string, object> pars)
    {
        int n = raw.sqlite3_bind_parameter_count(stmt);
        for (int j = 1; j <= n; j++)
        {
            string name = raw.sqlite3_bind_parameter_name(stmt, j).utf8_to_string();
            if (name == null) continue;
            if (pars == null || !pars.TryGetValue(name, out var v))
                throw new TdsError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            BindValue(stmt, j, v);
        }
    }

    public static void BindValue(sqlite3_stmt stmt, int j, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(stmt, j); break;
            case string s: raw.sqlite3_bind_text(stmt, j, s); break;
            case long l: raw.sqlite3_bind_int64(stmt, j, l); break;
            case bool b: raw.sqlite3_bind_int64(stmt, j, b ? 1 : 0); break;
            case double d: raw.sqlite3_bind_double(stmt, j, d); break;
            case decimal m: raw.sqlite3_bind_text(stmt, j, m.ToString(CultureInfo.InvariantCulture)); break;
            case byte[] bytes: raw.sqlite3_bind_blob(stmt, j, bytes); break;
            case DateTime dt:
                raw.sqlite3_bind_text(stmt, j, dt.ToString(dt.Ticks % TimeSpan.TicksPerSecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
                break;
            default: raw.sqlite3_bind_text(stmt, j, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
        }
    }

    static object Value(sqlite3_stmt stmt, int i)
    {
        switch (raw.sqlite3_column_type(stmt, i))
        {
            case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, i);
            case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, i);
            case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, i).utf8_to_string();
            case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, i).ToArray();
            default: return null;
        }
    }

    // SQL Server names a column by its alias or column name, and leaves an unnamed expression without a name.
    static string ColumnName(sqlite3_stmt stmt, int i)
    {
        string name = raw.sqlite3_column_name(stmt, i).utf8_to_string() ?? "";
        string origin = null;
        try { origin = raw.sqlite3_column_origin_name(stmt, i).utf8_to_string(); } catch (Exception) { }
        // A name that has no origin column and contains an operator or punctuation is blanked. So
        // an alias such as [a+b] comes back empty here, while SQL Server returns it as written.
        if (origin == null && (name.IndexOfAny("()+-*/,'\" =<>|%.".ToCharArray()) >= 0 || name.All(char.IsDigit))) return "";
        return name;
    }

    static string FirstWord(string sql)
    {
        int i = 0;
        while (i < sql.Length)
        {
            if (char.IsWhiteSpace(sql[i]) || sql[i] == ';' || sql[i] == '(') i++;
            else if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-') { while (i < sql.Length && sql[i] != '\n') i++; }
            else if (sql[i] == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? sql.Length : e + 2; }
            else break;
        }
        int j = i;
        while (j < sql.Length && char.IsLetter(sql[j])) j++;
        return sql.Substring(i, j - i).ToUpperInvariant();
    }

    static TdsError Error(sqlite3 db, int rc)
    {
        string msg = raw.sqlite3_errmsg(db).utf8_to_string() ?? ("SQLite error " + rc);
        // Every failed constraint becomes 2627 and any unmatched SQLite error becomes 50000. SQL
        // Server uses distinct numbers, such as 515 for a NULL in a NOT NULL column and 547 for a
        // CHECK or foreign-key conflict.
        int number = msg.StartsWith("no such table") ? 208 : msg.StartsWith("no such column") ? 207
            : msg.Contains("syntax error") ? 102 : msg.Contains("constraint failed") ? 2627 : 50000;
        return new TdsError(number, msg);
    }

    // Column names and declared types of a table, for SqlBulkCopy's metadata query.
    public static List<OutColumn> TableColumns(Catalog cat, string table)
    {
        var res = new List<StmtResult>();
        Execute(cat, "SELECT name, type FROM pragma_table_info(@t)", new Dictionary<string, object> { ["@t"] = table }, res);
        var rows = res[0].Rows;
        if (rows.Count == 0) throw new TdsError(208, "Invalid object name '" + table + "'.");
        return rows.Select(r =>
        {
            var c = OutColumn.FromDecl((string)r[1]) ?? new OutColumn { Kind = Kind.NVarChar };
            c.Name = (string)r[0];
            return c;
        }).ToList();
    }
}
