// A stand-in for SQL Server for local runs and tests: speaks TDS on 127.0.0.1 and runs the statements on SQLite,
// one database file per catalog (VELVIVIO, TEST) in the data folder, created from the schema when new.
// Usage: dotnet SqlServer.dll --port 14331 --data DIR --schema FILE   (SQLSERVER_TRACE=1 logs the statements)
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    public static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";

    static int Main(string[] args)
    {
        int port = 0;
        string data = null, schema = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                default: return Usage();
            }
        }
        if (port <= 0 || data == null || args.Length % 2 != 0) return Usage();
        if (schema != null && !File.Exists(schema))
        {
            Console.Error.WriteLine("schema file not found: " + schema);
            return 2;
        }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Directory.CreateDirectory(data);
        Catalog.DataDir = Path.GetFullPath(data);
        Catalog.SchemaFile = schema == null ? null : Path.GetFullPath(schema);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start(512);
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new TdsSession(client).Run()) { IsBackground = true }.Start();
        }
    }

    static int Usage()
    {
        Console.Error.WriteLine("usage: SqlServer --port N --data DIR [--schema FILE]");
        return 2;
    }
}
