/*
 * Runs the SqlServer program under stubs through dotnet on a free loopback port with the fixed sa
 * login. It waits for the process to report ready and kills it on Dispose. By default the process
 * also runs the copy-procedure script on its databases, and StandInWithoutScript skips that.
 * SaveSettings writes the same encoded settings the program's save button leaves, so tests can
 * start already connected.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using ReadData;

/// <summary>The SQL Server stand-in of stubs/SqlServer, started with fresh databases for one test class.</summary>
public class StandIn : IDisposable
{
    public const string User = "sa", Password = "Passw0rd";
    public readonly int Port;
    readonly Process server;

    public StandIn() : this(true) { }

    protected StandIn(bool withScript)
    {
        // Binding port 0 makes the OS pick a free port. The listener is stopped at once so the
        // child process can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string args = "\"" + UI.Root + "/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll\" " + Port + " " + User + " " + Password;
        if (withScript) args += " --script \"" + UI.Root + "/src/Resources/CreatePro-CopySaleBillM.sql\"";
        server = Process.Start(new ProcessStartInfo("dotnet", args) { UseShellExecute = false, RedirectStandardOutput = true });
        // Reading the first output line blocks until the child prints it. A null line means the
        // process exited before printing anything.
        string line = server.StandardOutput.ReadLine();
        if (line == null || !line.Contains("ready")) throw new InvalidOperationException("the stand-in did not start");
    }

    /// <summary>
    /// ServerTests compares this against the decoded ConnStr the program saves, so the format must
    /// match the program's.
    /// </summary>
    public string ConnStr => "server=127.0.0.1," + Port + ";user=" + User + ";pwd=" + Password;

    /// <summary>The settings as 测试并保存 leaves them, encrypted, in the exe's config.</summary>
    public void SaveSettings(string ztNumber = "")
    {
        var SSH = new SecStrHelper();
        Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        // Clearing first keeps any keys written by an earlier test from surviving.
        cfa.AppSettings.Settings.Clear();
        cfa.AppSettings.Settings.Add("Server", SSH.DESLite(true, "127.0.0.1"));
        cfa.AppSettings.Settings.Add("Portal", SSH.DESLite(true, Port.ToString()));
        cfa.AppSettings.Settings.Add("SQL_User", SSH.DESLite(true, User));
        cfa.AppSettings.Settings.Add("SQL_PWD", SSH.DESLite(true, Password));
        cfa.AppSettings.Settings.Add("ConnStr", SSH.DESLite(true, ConnStr));
        // ZTNumber is stored plain rather than through DESLite. The default "" leaves the
        // account-set choice to the program.
        cfa.AppSettings.Settings.Add("ZTNumber", ztNumber);
        cfa.Save();
        // RefreshSection drops ConfigurationManager's cached appSettings. ConfigHelper is then
        // told to reread so the program's helper sees the new values too.
        ConfigurationManager.RefreshSection("appSettings");
        ConfigHelper.RefreshAppSettings();
    }

    public void Dispose()
    {
        // Waiting after the kill ensures the process has ended before Dispose returns.
        if (!server.HasExited) server.Kill();
        server.WaitForExit();
    }
}

/// <summary>The stand-in started without the copy procedure in its account databases.</summary>
public class StandInWithoutScript : StandIn
{
    public StandInWithoutScript() : base(false) { }
}
