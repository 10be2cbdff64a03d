/*
 * Drives two pages of the first sample app through the shared Browser helper. One page must keep
 * an output-cached date while its live date changes between requests. The other must carry posted
 * text to a second page with its HTML characters encoded.
 */
namespace Backend.Tests;

[Collection("host")]
public class WebApplication1Tests(Host host)
{
    [Fact]
    public async Task Buforowanie_keeps_the_cached_date_while_the_current_date_moves_on()
    {
        var browser = new Browser(host);
        await browser.Get("/001_WebApplication1/Buforowanie.aspx");
        string current = browser.Value("tbxCurrentDate"), cached = browser.Value("tbxCachedDate");
        Assert.NotEqual("", cached);
        // The pause lets a timestamp with one-second resolution change between the two requests.
        Thread.Sleep(1100);
        await browser.Get("/001_WebApplication1/Buforowanie.aspx");
        Assert.NotEqual(current, browser.Value("tbxCurrentDate"));
        Assert.Equal(cached, browser.Value("tbxCachedDate"));
    }

    [Fact]
    public async Task CrossData_carries_typed_text_to_the_second_page_encoded()
    {
        var browser = new Browser(host);
        await browser.Get("/001_WebApplication1/CrossData1.aspx");
        await browser.Post(("tbxData", "a&b <i>x</i>"), ("btnRedirect", "Przekaż"));
        Assert.EndsWith("/CrossData2.aspx", browser.Address.AbsolutePath);
        Assert.Equal("a&amp;b &lt;i&gt;x&lt;/i&gt;", browser.Inner("Label1"));
    }
}
