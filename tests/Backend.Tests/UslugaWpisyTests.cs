/*
 * Calls the IUslugaWpisy service over HTTP with SOAP 1.1 envelopes built by hand, as a
 * BasicHttpBinding client would. Most calls go to the shared host's WCF port. Two tests start
 * another WpisyHost.exe under mono on a free port: one in the shared working folder, to read the
 * stored entries again, and one in a new folder where the entries file can't be written. Each
 * extra host is killed in a finally block.
 */
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Backend.Tests;

[Collection("host")]
public class UslugaWpisyTests(Host host)
{
    /// <summary>
    /// T is the namespace of the operations and their wrappers; D is the data contract namespace of
    /// the Wpis members.
    /// </summary>
    static readonly XNamespace T = "http://tempuri.org/", D = "http://schemas.datacontract.org/2004/07/Wpisy_BibliotekaUslug";

    /// <summary>Calls an operation of IUslugaWpisy with a SOAP 1.1 envelope, as a BasicHttpBinding client does.</summary>
    static async Task<XElement> Call(int port, string operation, params XElement[] arguments)
    {
        // Fails the test with the whole answer shown if the status is not a success, and otherwise
        // returns the single <operation>Response element, e.g. PobierzIloscWpisowResponse.
        var response = await Send(port, operation, arguments);
        var answer = XDocument.Parse(await response.Content.ReadAsStringAsync());
        Assert.True(response.IsSuccessStatusCode, answer.ToString());
        return answer.Descendants(T + operation + "Response").Single();
    }

    static Task<HttpResponseMessage> Send(int port, string operation, params XElement[] arguments)
    {
        // The arguments go inside an element named after the operation, in namespace T, inside the
        // SOAP Body.
        var envelope = new XElement(XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/"),
            new XElement(XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), new XElement(T + operation, arguments)));
        var request = new HttpRequestMessage(HttpMethod.Post, $"http://127.0.0.1:{port}/UslugaWpisy")
        {
            Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml")
        };
        // The quoted SOAPAction header names the interface and operation that the service
        // dispatches to.
        request.Headers.Add("SOAPAction", $"\"http://tempuri.org/IUslugaWpisy/{operation}\"");
        return new HttpClient().SendAsync(request);
    }

    /// <summary>A second host of the service, in the given working folder, until the test kills it.</summary>
    Process StartHost(string workDir, int port)
    {
        // Runs the built host with the port as its only argument.
        var process = Process.Start(new ProcessStartInfo("mono", [Path.Combine(host.Root, "004_WpisyBibliotekaUslug/host/bin/WpisyHost.exe"), port.ToString()])
        {
            WorkingDirectory = workDir, RedirectStandardOutput = true
        });
        // The host writes its address only after host.Open, so reading that first line waits until
        // the service listens.
        process.StandardOutput.ReadLine();
        return process;
    }

    /// <summary>
    /// The entry as the operation's nowyWpis argument: a fixed address and date, with the given
    /// name and text.
    /// </summary>
    static XElement Wpis(string name, string text) => new XElement(T + "nowyWpis",
        new XElement(D + "AdresIP", "10.0.0.7"), new XElement(D + "Data", "2026-12-13T10:15:30"),
        new XElement(D + "NazwaUżytkownika", name), new XElement(D + "Treść", text));

    /// <summary>
    /// The NazwaUżytkownika of each Wpis in an answer.
    /// </summary>
    static string[] Names(XElement answer) => answer.Descendants(D + "Wpis").Select(w => (string)w.Element(D + "NazwaUżytkownika")).ToArray();

    [Fact]
    public async Task Added_entries_are_counted_and_returned_intact()
    {
        // The count is read first because the shared host may already hold entries from other
        // tests.
        int before = int.Parse((await Call(host.WcfPort, "PobierzIloscWpisow")).Value);
        await Call(host.WcfPort, "DodajWpis", Wpis("Żaneta", "Zażółć <b>gęślą</b> jaźń"));
        await Call(host.WcfPort, "DodajWpis", Wpis("Olek", "Drugi wpis"));
        Assert.Equal(before + 2, int.Parse((await Call(host.WcfPort, "PobierzIloscWpisow")).Value));

        // Reversing and skipping one picks the second-to-last entry, which is Żaneta's when both
        // new entries come last in the list.
        var wpis = (await Call(host.WcfPort, "PobierzWszystkieWpisy")).Descendants(D + "Wpis").Reverse().Skip(1).First();
        // Every element's text must come back unchanged, including the markup and Polish letters.
        Assert.Equal(Wpis("Żaneta", "Zażółć <b>gęślą</b> jaźń").Elements().Select(e => e.Value), wpis.Elements().Select(e => e.Value));
    }

    [Fact]
    public async Task Entries_survive_a_restart_of_the_host()
    {
        await Call(host.WcfPort, "DodajWpis", Wpis("Trwały", "Zapisany w pliku"));
        int port = Host.FreePort();
        // The second host runs in the shared working folder, so it reads the entries the first
        // host stored there.
        var restarted = StartHost(host.WorkDir, port);
        try
        {
            Assert.Contains("Trwały", Names(await Call(port, "PobierzWszystkieWpisy")));
        }
        finally { restarted.Kill(); }
    }

    [Fact]
    public async Task An_entry_that_cannot_be_saved_is_answered_with_a_fault()
    {
        // A separate folder keeps the blocked file name away from the shared host.
        var workDir = Directory.CreateTempSubdirectory("wpisy-").FullName;
        Directory.CreateDirectory(Path.Combine(workDir, @"d:\wpisy.xml"));  // the file's name is taken, so saving fails
        int port = Host.FreePort();
        var service = StartHost(workDir, port);
        try
        {
            var response = await Send(port, "DodajWpis", Wpis("Ala", "Niezapisany"));
            // The service's fault comes back as HTTP 500, with a Fault element in the body.
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains("Fault", await response.Content.ReadAsStringAsync());
        }
        finally { service.Kill(); Directory.Delete(workDir, true); }
    }
}
