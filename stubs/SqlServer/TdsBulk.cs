// A stand-in for SQL Server for local runs and tests: what SqlBulkCopy sends (its metadata query, `insert bulk`, the BULK LOAD message).
using System.Text.RegularExpressions;
using SQLitePCL;

namespace SqlServerStandIn;

sealed partial class TdsSession
{
    string bulkTable;

    static readonly Regex MetaQuery = new Regex(
        @"^\s*select\s+@@trancount\s*;?\s*SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(?<t>.+?)\s+SET\s+FMTONLY\s+OFF\s*;?\s*(exec\s+\S*sp_tablecollations_\d+\s+N'(?<n>(?:[^']|'')*)')?\s*;?\s*$",
        RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex InsertBulk = new Regex(@"^\s*insert\s+bulk\s+(?<t>(\[[^\]]*(\]\][^\]]*)*\]|[^\s(\[])+(\.(\[[^\]]*(\]\][^\]]*)*\]|[^\s(\[.]+))*)\s*\(",
        RegexOptions.IgnoreCase | RegexOptions.Singleline);

    // "[dbo].[TB_WeightTemp]" -> "TB_WeightTemp"
    static string TableName(string multipart)
    {
        var parts = Regex.Matches(multipart, @"\[((?:[^\]]|\]\])*)\]|""([^""]*)""|([^.\[\]""\s]+)");
        if (parts.Count == 0) return multipart.Trim();
        var last = parts[parts.Count - 1];
        return last.Groups[1].Success ? last.Groups[1].Value.Replace("]]", "]") : last.Groups[2].Success ? last.Groups[2].Value : last.Groups[3].Value;
    }

    // The batches SqlBulkCopy itself sends; true when `text` was one of them and the reply is in `w`.
    bool BulkCopyBatch(string text, TdsWriter w)
    {
        var m = MetaQuery.Match(text);
        if (m.Success)
        {
            TdsError err = Run(() =>
            {
                var cols = Catalog.TableColumns(cat, TableName(m.Groups["t"].Value));
                var w1 = new TdsWriter();
                var one = new OutColumn { Kind = Kind.Int4 };
                // @@trancount is always answered with 0 here, whereas SQL Server reports the
                // connection's open transaction count.
                WriteResultSet(w1, new List<OutColumn> { one }, new List<object[]> { new object[] { 0L } });
                Done(w1, 0xFD, 0x11, 0xC1, 1);
                WriteResultSet(w1, cols, new List<object[]>());
                bool collations = m.Groups["n"].Success;
                Done(w1, 0xFD, collations ? 1 : 0, 0xC1, 0);
                if (collations)
                {
                    // sp_tablecollations_100: colid, name, tds_collation, collation_name; one row per column, in order.
                    var ccols = new List<OutColumn>
                    {
                        new OutColumn { Name = "colid", Kind = Kind.Int4 }, new OutColumn { Name = "name", Kind = Kind.NVarChar },
                        new OutColumn { Name = "tds_collation", Kind = Kind.VarBinaryMax }, new OutColumn { Name = "collation_name", Kind = Kind.NVarChar }
                    };
                    var rows = cols.Select((c, i) =>
                    {
                        bool str = c.Kind == Kind.NVarChar || c.Kind == Kind.NVarCharMax;
                        // Only nvarchar columns get a collation here, and always the same default
                        // one, whereas SQL Server reports each character column's own collation.
                        return new object[] { (long)(i + 1), c.Name, str ? TdsCollation.Default : null, str ? TdsCollation.Name : null };
                    }).ToList();
                    WriteResultSet(w1, ccols, rows);
                    Done(w1, 0xFD, 0x10, 0xC1, rows.Count);
                }
                w.Bytes(w1.Buffer.AsSpan(0, w1.Length));
            });
            if (err != null) { WriteError(w, err); Done(w, 0xFD, 0x02, 0, 0); }
            return true;
        }
        m = InsertBulk.Match(text);
        if (!m.Success) return false;
        // Only the table name is kept from `insert bulk`. Its column list and WITH options, such
        // as CHECK_CONSTRAINTS or FIRE_TRIGGERS, are ignored here, while SQL Server honours them.
        bulkTable = TableName(m.Groups["t"].Value);
        Done(w, 0xFD, 0, 0, 0);
        return true;
    }

    // BULK LOAD: COLMETADATA, ROW tokens, DONE; rows go into the table named by the last `insert bulk`.
    void BulkLoad(byte[] d)
    {
        var w = new TdsWriter();
        long count = 0;
        TdsError err = Run(() =>
        {
            if (bulkTable == null) throw new TdsError(4804, "BULK LOAD without a preceding insert bulk statement.");
            var r = new TdsReader(d);
            if (r.Byte() != 0x81) throw new TdsError(4804, "BULK LOAD data does not start with COLMETADATA.");
            int n = r.UShort();
            var names = new List<string>();
            var types = new List<TdsType>();
            for (int i = 0; i < n; i++)
            {
                r.UInt(); r.UShort();
                types.Add(TdsType.Read(r, true));
                names.Add(r.BVarchar());
            }
            var rows = new List<object[]>();
            while (r.More)
            {
                byte tok = r.Byte();
                if (tok == 0xFD) break;
                if (tok != 0xD1) throw new TdsError(4804, "Unexpected token 0x" + tok.ToString("X2") + " in BULK LOAD data.");
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = types[i].ReadValue(r);
                rows.Add(row);
            }
            Trace("bulk", bulkTable + ": " + rows.Count + " rows, columns " + string.Join(",", names));
            count = Catalog.BulkInsert(cat, bulkTable, names, rows);
        });
        bulkTable = null;
        if (err != null) { WriteError(w, err); Done(w, 0xFD, 0x02, 0, 0); }
        else Done(w, 0xFD, 0x10, 0, count);
        io.Write(Reply, w);
    }
}

sealed partial class Catalog
{
    public static long BulkInsert(Catalog cat, string table, List<string> cols, List<object[]> rows)
    {
        string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
        string sql = "INSERT INTO " + Q(table) + " (" + string.Join(", ", cols.Select(Q)) + ") VALUES ("
            + string.Join(", ", cols.Select((c, i) => "?" + (i + 1))) + ")";
        lock (cat)
        {
            var db = cat.Conn.Handle;
            Execute(cat, "BEGIN", null, new List<StmtResult>());
            try
            {
                int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt);
                if (rc != raw.SQLITE_OK) throw Error(db, rc);
                using (stmt)
                {
                    foreach (var row in rows)
                    {
                        raw.sqlite3_reset(stmt);
                        for (int i = 0; i < row.Length; i++) BindValue(stmt, i + 1, row[i]);
                        rc = raw.sqlite3_step(stmt);
                        if (rc != raw.SQLITE_DONE) throw Error(db, rc);
                    }
                }
                Execute(cat, "COMMIT", null, new List<StmtResult>());
            }
            catch
            {
                Execute(cat, "ROLLBACK", null, new List<StmtResult>());
                throw;
            }
        }
        return rows.Count;
    }
}
