// A stand-in for SQL Server for local runs and tests: one client connection (PRELOGIN, LOGIN7, SQL batch, RPC, bulk load, attention).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed partial class TdsSession
{
    const byte Reply = 0x04;
    readonly TcpClient client;
    readonly TdsStream io;
    Catalog cat;

    public TdsSession(TcpClient client)
    {
        this.client = client;
        io = new TdsStream(client.GetStream());
    }

    public void Run()
    {
        try
        {
            TdsMessage m;
            while ((m = io.Read()) != null)
            {
                switch (m.Type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(m.Data)) return; break;
                    case 0x01: Batch(m.Data); break;
                    case 0x03: Rpc(m.Data); break;
                    case 0x07: BulkLoad(m.Data); break;
                    // Attention is acknowledged with a DONE carrying the attention bit, but
                    // nothing is cancelled, whereas SQL Server stops the running request.
                    case 0x06: { var w = new TdsWriter(); Done(w, 0xFD, 0x20, 0, 0); io.Write(Reply, w); break; }
                    default: Fail(new TdsError(50000, "Unsupported TDS message type 0x" + m.Type.ToString("X2") + ".")); break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("session: " + e); }
        finally { client.Close(); }
    }

    void PreLogin()
    {
        // VERSION 12.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, THREADID (empty), MARS = 0.
        var opts = new (byte token, byte[] data)[]
        {
            (0, new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 })
        };
        // The client's PRELOGIN options are never read, so these fixed answers are sent whatever
        // it asks. No TLS handshake follows, unlike SQL Server, which negotiates encryption.
        var w = new TdsWriter();
        int off = opts.Length * 5 + 1;
        foreach (var o in opts)
        {
            w.Byte(o.token); w.Byte(off >> 8); w.Byte(off); w.Byte(o.data.Length >> 8); w.Byte(o.data.Length);
            off += o.data.Length;
        }
        w.Byte(0xFF);
        foreach (var o in opts) w.Bytes(o.data);
        io.Write(Reply, w);
    }

    bool Login(byte[] d)
    {
        uint version = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(4));
        int packetSize = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string Str(int at)
        {
            int off = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), n = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2));
            return off + n * 2 <= d.Length ? Encoding.Unicode.GetString(d, off, n * 2) : "";
        }
        // The user name is used only in the failure message and the password is never checked, so
        // any login to a known catalog succeeds, unlike SQL Server, which authenticates it.
        string user = Str(40), database = Str(68);
        var w = new TdsWriter();
        try
        {
            cat = Catalog.Get(database);
            if (cat == null) throw new TdsError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
        }
        catch (Exception ex)
        {
            var e = ex as TdsError ?? new TdsError(4060, "Cannot open database \"" + database + "\": " + ex.Message, 11);
            WriteError(w, e);
            WriteError(w, new TdsError(18456, "Login failed for user '" + user + "'.", 14));
            Done(w, 0xFD, 0x02, 0, 0);
            io.Write(Reply, w);
            return false;
        }
        if (packetSize == 0) packetSize = 4096;
        packetSize = Math.Clamp(packetSize, 512, 32767);
        EnvChange(w, 1, cat.Name, "master");
        w.Byte(0xE3); int m = w.Mark(); w.Byte(7); w.Byte(5); w.Bytes(TdsCollation.Default); w.Byte(0); w.Patch(m);
        EnvChange(w, 2, "us_english", "");
        // LOGINACK: SQL_TSQL interface, the TDS version the client asked for (7.2-7.4), program name and version.
        if (version != 0x72090002 && version != 0x730B0003 && version != 0x74000004) version = 0x74000004;
        w.Byte(0xAD); m = w.Mark();
        w.Byte(1); w.Byte((int)(version >> 24)); w.Byte((int)(version >> 16)); w.Byte((int)(version >> 8)); w.Byte((int)version);
        w.BVarchar("SQL Server stand-in"); w.Byte(12); w.Byte(0); w.Byte(0x07); w.Byte(0xD0);
        w.Patch(m);
        EnvChange(w, 4, packetSize.ToString(), "4096");
        Done(w, 0xFD, 0, 0, 0);
        io.Write(Reply, w);
        io.PacketSize = packetSize;
        return true;
    }

    void Batch(byte[] d)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        string text = r.Rest();
        Trace("batch", text);
        var w = new TdsWriter();
        if (!BulkCopyBatch(text, w))
        {
            var results = new List<StmtResult>();
            TdsError err = Run(() => Catalog.Execute(cat, TSql.Translate(text), null, results));
            WriteResults(w, results, false, err != null);
            if (err != null) { WriteError(w, err); Done(w, 0xFD, 0x02, 0, 0); }
            else if (results.Count == 0) Done(w, 0xFD, 0, 0, 0);
        }
        io.Write(Reply, w);
    }

    void Rpc(byte[] d)
    {
        var r = new TdsReader(d);
        var w = new TdsWriter();
        try
        {
            r.SkipAllHeaders();
            while (r.More)
            {
                string proc = null;
                int nameLen = r.UShort(), procId = 0;
                if (nameLen == 0xFFFF) procId = r.UShort(); else proc = r.Ucs(nameLen);
                r.UShort();
                var pars = new List<KeyValuePair<string, object>>();
                while (r.More && r.Peek() != 0xFF && r.Peek() != 0x80 && r.Peek() != 0xFE)
                {
                    string name = r.BVarchar();
                    r.Byte();
                    var ti = TdsType.Read(r, false);
                    pars.Add(new KeyValuePair<string, object>(name, ti.ReadValue(r)));
                }
                bool more = false;
                if (r.More) { r.Byte(); more = r.More; }
                ExecRpc(w, proc, procId, pars, more);
            }
        }
        catch (Exception e) when (e is TdsError || e is ArgumentException || e is IndexOutOfRangeException)
        {
            WriteError(w, e as TdsError ?? new TdsError(8009, "The incoming RPC request is malformed: " + e.Message));
            Done(w, 0xFE, 0x02, 0, 0);
        }
        io.Write(Reply, w);
    }

    void ExecRpc(TdsWriter w, string proc, int procId, List<KeyValuePair<string, object>> pars, bool more)
    {
        var results = new List<StmtResult>();
        TdsError err = Run(() =>
        {
            string name = proc?.Split('.').Last().Trim('[', ']');
            // Only sp_executesql, by name or by id 10, runs here, whereas SQL Server executes any
            // stored procedure that exists.
            if (procId != 10 && !string.Equals(name, "sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new TdsError(2812, "Could not find stored procedure '" + (proc ?? procId.ToString()) + "'.");
            if (pars.Count == 0 || !(pars[0].Value is string stmt))
                throw new TdsError(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // The second parameter, the parameter definition list, is skipped unchecked, and each
            // parameter's status byte is dropped. So OUTPUT parameters never return values, unlike
            // SQL Server.
            foreach (var p in pars.Skip(2)) values[p.Key.StartsWith("@") ? p.Key : "@" + p.Key] = p.Value;
            Trace("rpc", stmt + (values.Count > 0 ? "  -- " + string.Join(", ", values.Select(v => v.Key + "=" + Show(v.Value))) : ""));
            Catalog.Execute(cat, TSql.Translate(stmt), values, results);
        });
        WriteResults(w, results, true, true);
        if (err != null) { WriteError(w, err); Done(w, 0xFE, 0x02 | (more ? 1 : 0), 0, 0); return; }
        w.Byte(0x79); w.Int(0);
        Done(w, 0xFE, more ? 1 : 0, 0, 0);
    }

    static TdsError Run(Action a)
    {
        try { a(); return null; }
        catch (TdsError e) { Console.Error.WriteLine("error " + e.Number + ": " + e.Message); return e; }
        catch (Exception e) { Console.Error.WriteLine("error: " + e.Message); return new TdsError(50000, e.Message); }
    }

    void Fail(TdsError e)
    {
        var w = new TdsWriter();
        WriteError(w, e);
        Done(w, 0xFD, 0x02, 0, 0);
        io.Write(Reply, w);
    }

    static void WriteResults(TdsWriter w, List<StmtResult> results, bool inProc, bool more)
    {
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            if (r.Columns != null) WriteResultSet(w, r.Columns, r.Rows);
            bool last = i == results.Count - 1 && !more;
            Done(w, inProc ? 0xFF : 0xFD, (r.HasCount ? 0x10 : 0) | (last ? 0 : 1), r.CurCmd, r.Count);
        }
    }

    static void WriteResultSet(TdsWriter w, List<OutColumn> cols, List<object[]> rows)
    {
        w.Byte(0x81); w.UShort(cols.Count);
        foreach (var c in cols) c.WriteMeta(w);
        foreach (var row in rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < cols.Count; i++) cols[i].WriteValue(w, row[i]);
        }
    }

    static void Done(TdsWriter w, int token, int status, int curCmd, long count)
    {
        w.Byte(token); w.UShort(status); w.UShort(curCmd); w.Long(count);
    }

    static void EnvChange(TdsWriter w, int type, string now, string old)
    {
        w.Byte(0xE3); int m = w.Mark(); w.Byte(type); w.BVarchar(now); w.BVarchar(old); w.Patch(m);
    }

    static void WriteError(TdsWriter w, TdsError e)
    {
        string msg = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message;
        w.Byte(0xAA); int m = w.Mark();
        // Server name, procedure name and line number are fixed here, with the line always 1,
        // whereas SQL Server reports where the error occurred.
        w.Int(e.Number); w.Byte(1); w.Byte(e.Class); w.UsVarchar(msg); w.BVarchar("127.0.0.1"); w.BVarchar(""); w.Int(1);
        w.Patch(m);
    }

    static void Trace(string what, string text)
    {
        if (Program.Trace) Console.Error.WriteLine(what + ": " + text);
    }

    static string Show(object v) => v switch
    {
        null => "NULL",
        byte[] b => "<" + b.Length + " bytes>",
        string s => "'" + (s.Length > 60 ? s.Substring(0, 60) + "..." : s) + "'",
        _ => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)
    };
}
