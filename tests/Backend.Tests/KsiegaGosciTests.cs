/*
 * Drives the 003_KsiegaGosci guest book by posting TextBox1 (name), TextBox2 (text) and Button1.
 * The tests check the entries' order, their HTML encoding and that every visitor sees them. They
 * also check the name cookie, validation of an empty name, and the log file written to the host's
 * working folder. Entries persist on the shared host, so checks count or match entries rather than
 * expect a fixed list.
 */
using System.Text.RegularExpressions;

namespace Backend.Tests;

[Collection("host")]
public class KsiegaGosciTests(Host host)
{
    const string Page = "/003_KsiegaGosci/Default.aspx";

    /// <summary>
    /// The GET comes first so the page's hidden fields are known to the Browser and posted back
    /// with the form.
    /// </summary>
    static async Task<Browser> Add(Browser browser, string name, string text)
    {
        await browser.Get(Page);
        await browser.Post(("TextBox1", name), ("TextBox2", text), ("Button1", "Dodaj wpis"));
        return browser;
    }

    [Fact]
    public async Task Entries_are_listed_newest_first_encoded_and_shared()
    {
        await Add(new Browser(host), "Ala", "Pierwszy\n<b>wpis</b>");
        var label = (await Add(new Browser(host), "Ola", "Drugi")).Inner("Label1");
        // A newline in the text must come out as <BR> and the <b> tags encoded; the client address
        // is the loopback one.
        var ala = Regex.Match(label, "<FONT COLOR='(\\w+)'><B> Dodano dnia [^<]+</B></FONT><BR>Pierwszy<BR>&lt;b&gt;wpis&lt;/b&gt;<BR><I>Ala</I> \\(127.0.0.1\\)");
        var ola = Regex.Match(label, "<FONT COLOR='(\\w+)'><B> Dodano dnia [^<]+</B></FONT><BR>Drugi<BR><I>Ola</I> \\(127.0.0.1\\)");
        Assert.True(ala.Success && ola.Success, label);
        // The later entry (Ola) must appear before the earlier one.
        Assert.True(ola.Index < ala.Index);
        // Two entries added one after the other get different colours.
        Assert.NotEqual(ala.Groups[1].Value, ola.Groups[1].Value);

        // A new Browser has no cookies or session, so finding both entries here shows they are
        // kept for all visitors.
        var other = new Browser(host);
        await other.Get(Page);
        Assert.Contains(ala.Value, other.Inner("Label1"));
        Assert.Contains(ola.Value, other.Inner("Label1"));
    }

    [Fact]
    public async Task The_name_is_remembered_in_a_cookie()
    {
        var browser = await Add(new Browser(host), "Ewa", "Wpis Ewy");
        Assert.Equal("Ewa", browser.Cookies.GetAllCookies()["imie"].Value);
        await browser.Get(Page);
        Assert.Equal("Ewa", browser.Value("TextBox1"));
    }

    [Fact]
    public async Task An_empty_name_adds_nothing_and_the_summary_says_why()
    {
        var browser = new Browser(host);
        await browser.Get(Page);
        // Counts entries before the post because other tests on the shared host may already have
        // added some.
        int before = Regex.Matches(browser.Html, "Dodano dnia").Count;
        await browser.Post(("TextBox1", ""), ("TextBox2", "Bez imienia"), ("Button1", "Dodaj wpis"));
        Assert.Equal(before, Regex.Matches(browser.Html, "Dodano dnia").Count);
        Assert.Contains("Podaj imię.", browser.Inner("ValidationSummary1"));
        // The response must also declare the utf-8 charset in its Content-Type.
        Assert.Equal("utf-8", browser.Charset);
    }

    [Fact]
    public async Task The_log_records_the_start_and_each_new_session()
    {
        await new Browser(host).Get(Page);
        // On Linux the backslash is no separator and "d:\KsiegaGosci.log" is not rooted, so this
        // is a file with that literal name inside WorkDir.
        string log = File.ReadAllText(Path.Combine(host.WorkDir, @"d:\KsiegaGosci.log"));
        Assert.Contains(": Aplikacja uruchomiona - ", log);
        Assert.Contains(": Utworzona nowa sesja - 127.0.0.1", log);
        Assert.True(File.Exists(Path.Combine(host.WorkDir, @"d:\KsiegaGosci.log.bak")));
    }
}
