/*
 * Checks the clock app's AJAX pages. Each test opens a page in a fresh Browser, sends partial
 * postbacks naming the update panel and the triggering control, and reads labels from the
 * response. One test calls a page method directly with JSON.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace Backend.Tests;

[Collection("host")]
public class ZegarTests(Host host)
{
    async Task<Browser> Open(string page)
    {
        var browser = new Browser(host);
        await browser.Get("/007_Zegar/" + page);
        return browser;
    }

    [Fact]
    public async Task Default_button_refreshes_the_time_in_a_partial_postback()
    {
        var browser = await Open("Default.aspx");
        var time = TimeSpan.Parse(browser.Inner("Label1"));
        // The pause of just over a second lets Label1, parsed as a time of day, be strictly later
        // after the refresh.
        Thread.Sleep(1100);
        await browser.PartialPost("UpdatePanel1", "Button1", ("Button1", "Odśwież"));
        // The reply is an update-panel delta rather than a full page.
        Assert.Contains("|updatePanel|UpdatePanel1|", browser.Html);
        Assert.True(TimeSpan.Parse(browser.Inner("Label1")) > time);
    }

    [Fact]
    public async Task CzasNaStronie_counts_seconds_from_the_first_load_on_each_tick()
    {
        var browser = await Open("CzasNaStronie.aspx");
        Assert.Equal("Jesteś na stronie 0 sekund", browser.Inner("Label1"));
        // About 2.1 s pass between the first load and the tick, so the pattern accepts either 2 or
        // 3 seconds.
        Thread.Sleep(2100);
        await browser.PartialPost("UpdatePanel1", "Timer1", ("__EVENTTARGET", "Timer1"));
        Assert.Matches("^Jesteś na stronie [23] sekund$", browser.Inner("Label1"));
    }

    [Fact]
    public async Task Kolory_colours_the_boxes_or_says_the_value_is_wrong()
    {
        var browser = await Open("Kolory.aspx");
        await browser.PartialPost("UpdatePanel1", "btnHex", ("txtKoloryHex", "#FF0000"), ("btnHex", "Zmień"));
        // The colour may render either as the name Red or as the hex value.
        Assert.Matches("id=\"txtKoloryHex\" style=\"background-color:(Red|#FF0000);\"", browser.Html);
        Assert.StartsWith("Czas zmiany ", browser.Inner("lblHexWynik"));
        await browser.PartialPost("UpdatePanel1", "btnHex", ("txtKoloryHex", "zzz"), ("btnHex", "Zmień"));
        Assert.Equal("Nieprawidłowa wartość", browser.Inner("lblHexWynik"));
        await browser.PartialPost("UpdatePanel2", "btnNazwa", ("txtKoloryNazwa", "Blue"), ("btnNazwa", "Zmień"));
        Assert.Contains("id=\"txtKoloryNazwa\" style=\"background-color:Blue;\"", browser.Html);
    }

    [Fact]
    public async Task MetodyStrony_page_method_answers_the_server_time_as_json()
    {
        var browser = await Open("MetodyStrony.aspx");
        Assert.Contains("PageMethods.PobierzCzasSerwera(function (czas)", browser.Html);
        // A page method takes a JSON POST to page/method, and the reply wraps the result in a d
        // property, here a time such as 9:05:03.
        var answer = await new HttpClient().PostAsync(host.Url + "/007_Zegar/MetodyStrony.aspx/PobierzCzasSerwera",
            new StringContent("{}", Encoding.UTF8, "application/json"));
        Assert.Matches("^\\{\"d\":\"\\d{1,2}:\\d\\d:\\d\\d\"\\}$", await answer.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task SortowanieBabelkowe_sorts_the_shuffled_numbers_fifty_to_a_line()
    {
        var browser = await Open("SortowanieBabelkowe.aspx");
        await browser.PartialPost("UpdatePanel1", "btnSortuj", ("txtLiczby", "120"), ("btnSortuj", "Sortuj"));
        // Every number in the original list is followed by a comma. The list must be a permutation
        // of 0..119 but not already in order.
        var shuffled = Regex.Matches(browser.Inner("lblOriginalneLiczby"), @"(\d+),").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        Assert.Equal(Enumerable.Range(0, 120), shuffled.Order());
        Assert.NotEqual(Enumerable.Range(0, 120), shuffled);
        static string Line(int start, int count) => string.Concat(Enumerable.Range(start, count).Select(n => n + ","));
        // The sorted output is a heading followed by lines of at most 50 numbers joined by <br />,
        // so 120 numbers give lines of 50, 50 and 20.
        Assert.Equal(["<b>Posortowane liczby:</b>", Line(0, 50), Line(50, 50), Line(100, 20)], browser.Inner("lblWynik").Split("<br />"));

        // An empty count is rejected and also clears the original list.
        await browser.PartialPost("UpdatePanel1", "btnSortuj", ("txtLiczby", ""), ("btnSortuj", "Sortuj"));
        Assert.Equal("Nieprawidłowa wartość", browser.Inner("lblWynik"));
        Assert.Equal("", browser.Inner("lblOriginalneLiczby"));
    }
}
