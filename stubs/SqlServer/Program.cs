// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 for TDS clients and hands their SQL to SQLite.
// Usage: SqlServer PORT USER PASSWORD [--script FILE]
//   seed.sql builds master and the account databases (each account database first runs account.sql);
//   --script runs FILE (a CREATE PROCEDURE) in every account database, as an administrator would.
using System.Net;
using System.Net.Sockets;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: SqlServer PORT USER PASSWORD [--script FILE]");
    return 2;
}
int port = int.Parse(args[0]);
var host = new SqlHost(Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + port), args[1], args[2]);
host.Seed(Path.Combine(AppContext.BaseDirectory, "seed.sql"), Path.Combine(AppContext.BaseDirectory, "account.sql"));
if (args.Length > 4 && args[3] == "--script")
{
    string script = File.ReadAllText(args[4]);
    foreach (string db in host.Databases.Where(d => d != "master"))
    {
        var executor = new SqlExecutor(host);
        executor.Use(db);
        var result = new TokenWriter();
        executor.Execute(script, result);
        if (result.Failed) Console.Error.WriteLine("script failed in " + db + ": " + result.LastError);
        executor.Dispose();
    }
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in ready on 127.0.0.1," + port);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, host).Run()) { IsBackground = true }.Start();
}
