/*
 * Starts the whole set of apps once per test run and hands the tests its root folder, working
 * folder, web address and WCF port. The constructor runs start.sh under bash in a fresh temporary
 * folder, passing the chosen ports in the PORT and WCF_PORT environment variables. It then polls a
 * known page until it answers 200, and Dispose stops the script and removes the folder. Through
 * the "host" collection, every test class marked with it shares one instance.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace Backend.Tests;

/// <summary>Starts the apps with start.sh, as the README does, in a fresh working folder on free loopback ports.</summary>
public sealed class Host : IDisposable
{
    public readonly string Root, WorkDir, Url;
    /// <summary>
    /// Picked at construction and passed to start.sh as WCF_PORT, so the service tests can reach
    /// the hosted service on this port.
    /// </summary>
    public readonly int WcfPort = FreePort();
    readonly Process process;

    public Host()
    {
        // From the folder of the test binaries, Root then climbs parent by parent until one holds
        // start.sh.
        Root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "start.sh"))) Root = Path.GetDirectoryName(Root);
        WorkDir = Directory.CreateTempSubdirectory("backend-").FullName;
        int port = FreePort();
        Url = $"http://127.0.0.1:{port}";
        // The apps run with WorkDir as their current folder, so files they write by relative names
        // (the guest book log, the entries file) end up there, where the tests look for them.
        var start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { WorkingDirectory = WorkDir, RedirectStandardOutput = true };
        start.Environment["PORT"] = port.ToString();
        start.Environment["WCF_PORT"] = WcfPort.ToString();
        process = Process.Start(start);
        // Reads the redirected output asynchronously and discards it, since no handler is
        // attached.
        process.BeginOutputReadLine();
        using var http = new HttpClient();
        // Polls every half second for up to 60 seconds, starting from now.
        for (var until = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
        {
            // Failed requests are ignored only before the deadline; after it the
            // AggregateException escapes, and a non-200 answer past the deadline ends in the
            // TimeoutException below.
            try
            {
                if (http.GetAsync(Url + "/001_WebApplication1/CrossData2.aspx").Result.StatusCode == HttpStatusCode.OK) break;
            }
            catch (AggregateException) when (DateTime.Now < until) { }
            if (DateTime.Now > until) throw new TimeoutException("start.sh did not answer");
        }
    }

    public static int FreePort()
    {
        // Binding to port 0 lets the system choose a free port, which is read back and released
        // for the app to bind.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        // Sends kill's default signal to the bash process, waits up to ten seconds for it to end,
        // then deletes the working folder with its contents.
        Process.Start("kill", process.Id.ToString()).WaitForExit();
        process.WaitForExit(10000);
        Directory.Delete(WorkDir, true);
    }
}

/// <summary>
/// Classes marked [Collection("host")] share the one Host created for this fixture, and xUnit does
/// not run them in parallel with each other.
/// </summary>
[CollectionDefinition("host")]
public class HostCollection : ICollectionFixture<Host> { }
