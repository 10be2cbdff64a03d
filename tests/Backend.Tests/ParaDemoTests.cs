/*
 * Posts Button1 of 006_ParaDemo once and cuts Label1 into the lists under each heading. Each "po
 * sortowaniu" list must equal the test's own ordering of the list above it: by the first number,
 * then by the second. The string pairs are checked only for their count and for the first and last
 * author.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace Backend.Tests;

[Collection("host")]
public class ParaDemoTests(Host host)
{
    /// <summary>
    /// The text between the heading plus "&lt;/B&gt;&lt;BR&gt;" and the next &lt;P&gt;, &lt;B&gt;
    /// or end of the label, split on &lt;BR&gt; with empty items dropped; "Para&amp;lt;int&amp;gt;"
    /// does not match the sorted list's heading because " po" follows it there.
    /// </summary>
    static string[] List(string label, string heading) =>
        Regex.Match(label, Regex.Escape(heading) + "</B><BR>(.*?)(<P>|<B>|$)").Groups[1].Value.Split("<BR>", StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Each pair is two tab-separated numbers parsed in invariant culture, so "3.5\t2" sorts by 3.5
    /// and then by 2.
    /// </summary>
    static IEnumerable<string> Sorted(string[] pairs) => pairs
        .OrderBy(p => double.Parse(p.Split('\t')[0], CultureInfo.InvariantCulture))
        .ThenBy(p => double.Parse(p.Split('\t')[1], CultureInfo.InvariantCulture));

    [Fact]
    public async Task One_click_shows_six_lists_each_pair_list_then_sorted()
    {
        var browser = new Browser(host);
        await browser.Get("/006_ParaDemo/Default.aspx");
        await browser.Post(("Button1", "Pokaż pary"));
        string label = browser.Inner("Label1");

        var ints = List(label, "Para&lt;int&gt;");
        var sortedInts = List(label, "Para&lt;int&gt; po sortowaniu");
        Assert.Equal(10, ints.Length);
        Assert.Equal(Sorted(ints), sortedInts);

        var doubles = List(label, "Para&lt;double&gt;");
        Assert.Equal(10, doubles.Length);
        Assert.Equal(Sorted(doubles), List(label, "Para&lt;double&gt; po sortowaniu"));

        Assert.Equal(12, List(label, "Para&lt;string&gt;").Length);
        var authors = List(label, "Para&lt;string&gt; po sortowaniu");
        // Sorted author pairs start with "Anderson\tPoul" and end with "Tolkien\tJohn".
        Assert.Equal("Anderson\tPoul", authors[0]);
        Assert.Equal("Tolkien\tJohn", authors[^1]);
    }
}
