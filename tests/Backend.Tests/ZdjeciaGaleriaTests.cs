/*
 * Exercises the photo gallery app end to end. Each test registers a fresh user through the account
 * tests' Register helper and uploads JPEG fixtures from the Dane folder beside the test binaries.
 * Results are then read back from the upload message, the linked thumbnail, the owner's edit grid
 * and the public browsing page. Because user names carry a random suffix, a grid shows only that
 * test's own photos.
 */
using System.Text.RegularExpressions;

namespace Backend.Tests;

[Collection("host")]
public class ZdjeciaGaleriaTests(Host host)
{
    const string App = "/005_Zdjecia/";
    static byte[] Jpeg(string name) => File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Dane", name));

    /// <summary>
    /// Each call makes a new account named foto plus eight hex digits of a GUID, so tests sharing
    /// the host do not see each other's photos.
    /// </summary>
    static async Task<Browser> User(Host host) => await ZdjeciaKontaTests.Register(host, "foto" + Guid.NewGuid().ToString("N")[..8]);

    /// <summary>
    /// Fills the upload form under the names browser.Field gives for each control, posts the file
    /// and returns the inner HTML of Label1. The checkbox is added only for public photos, because
    /// an unchecked box posts no value.
    /// </summary>
    static async Task<string> Upload(Browser browser, string fileName, byte[] bytes, string category = "Zwierzeta", bool isPublic = true, string description = "")
    {
        await browser.Get(App + "DodawanieZdjecia.aspx");
        var fields = new List<(string, string)> { (browser.Field("DropDownList1"), category), (browser.Field("TextBox1"), description), (browser.Field("Button1"), "Prześlij") };
        if (isPublic) fields.Add((browser.Field("CheckBox1"), "on"));
        await browser.PostFile(browser.Field("FileUpload1"), fileName, bytes, fields.ToArray());
        return browser.Inner("Label1");
    }

    // Width and height of the thumbnail the page shows, from its JPEG start-of-frame segment.
    async Task<(int, int)> ThumbnailSize(Browser browser)
    {
        // Takes the src of the element whose id ends in Image1 and fetches it under the app folder
        // with a separate HttpClient, outside the browser's session.
        string thumbnail = Regex.Match(browser.Html, "id=\"[^\"]*Image1\" src=\"([^\"]+)\"").Groups[1].Value;
        byte[] jpeg = await new HttpClient().GetByteArrayAsync(host.Url + App + thumbnail);
        // Starts past the two-byte start-of-image marker and hops from segment to segment. Each
        // marker is followed by a big-endian length that counts its own two bytes, so the next
        // marker lies 2 + length further on.
        int i = 2;
        while (jpeg[i + 1] != 0xC0) i += 2 + (jpeg[i + 2] << 8 | jpeg[i + 3]);
        // In the start-of-frame segment, the length and a one-byte precision come before the
        // height (offsets 5-6) and the width (offsets 7-8), so the tuple is returned as (width,
        // height).
        return (jpeg[i + 7] << 8 | jpeg[i + 8], jpeg[i + 5] << 8 | jpeg[i + 6]);
    }

    /// <summary>
    /// Opens the edit page and collects every GridView1 cell holding only digits, which are the
    /// logged-in user's photo ids. An empty array means there are no rows.
    /// </summary>
    static async Task<string[]> Grid(Browser browser)
    {
        await browser.Get(App + "Edycja.aspx");
        return Regex.Matches(browser.Inner("GridView1"), @"<td>(\d+)</td>").Select(m => m.Groups[1].Value).ToArray();
    }

    [Fact]
    public async Task Added_photos_get_consecutive_ids_and_thumbnails_200_px_on_the_longer_side()
    {
        var browser = await User(host);
        var id = Regex.Match(await Upload(browser, "poziome.jpg", Jpeg("poziome.jpg")), "Plik został pomyślnie przesłany.*Unikalny identyfikator zdjęcia: (\\d+)");
        Assert.True(id.Success, browser.Html);
        Assert.Equal((200, 100), await ThumbnailSize(browser));

        // The second message must carry the first id plus one: if the first upload reports 41, the
        // second must report 42. Private photos still count in the owner's grid.
        Assert.Contains($"Unikalny identyfikator zdjęcia: {int.Parse(id.Groups[1].Value) + 1}", await Upload(browser, "pionowe.jpg", Jpeg("pionowe.jpg"), isPublic: false));
        Assert.Equal((80, 200), await ThumbnailSize(browser));
        Assert.Equal(2, (await Grid(browser)).Length);
    }

    [Fact]
    public async Task No_file_a_text_file_a_file_over_2_MB_or_not_an_image_saves_nothing()
    {
        var browser = await User(host);
        // Each rejected upload is checked by its message: an empty file name, a .txt extension,
        // bytes that are not an image (with the name echoed HTML-encoded), and a file one byte
        // over 2 MB, which is 2 * 1024 * 1024 + 1 = 2097153.
        Assert.Contains("Musisz najpierw wybrać plik", await Upload(browser, "", []));
        Assert.Contains("Plik nie ma rozszerzenia wskazującego na plik graficzny", await Upload(browser, "opis.txt", "tekst"u8.ToArray()));
        Assert.Contains("] wykres x&lt;y.jpg", await Upload(browser, "wykres x<y.jpg", [1, 2, 3]));
        Assert.Contains("jest zbyt duży (2097153 bajtów)", await Upload(browser, "duze.jpg", new byte[2 * 1024 * 1024 + 1]));
        Assert.Empty(await Grid(browser));
    }

    [Fact]
    public async Task Browsing_a_category_lists_its_public_photos_and_opens_the_original()
    {
        // A random tag in every description lets the test pick out its own photos among those
        // other tests add to the same categories.
        string tag = Guid.NewGuid().ToString("N")[..8];
        var owner = await User(host);
        await Upload(owner, "poziome.jpg", Jpeg("poziome.jpg"), "Zwierzeta", true, "publiczne " + tag);
        await Upload(owner, "pionowe.jpg", Jpeg("pionowe.jpg"), "Zwierzeta", false, "prywatne " + tag);
        await Upload(owner, "pionowe.jpg", Jpeg("pionowe.jpg"), "Ludzie", true, "ludzie " + tag);

        var browser = new Browser(host);
        await browser.Get(App + "PrzegladanieZdjec.aspx");
        // Posting the dropdown's name as __EVENTTARGET triggers its change postback.
        await browser.Post((browser.Field("DropDownList1"), "Zwierzeta"), ("__EVENTTARGET", browser.Field("DropDownList1")));
        // Image buttons are keyed by their title, which holds the description. A duplicate title
        // would make ToDictionary throw.
        var buttons = Regex.Matches(browser.Html, "<input type=\"image\" name=\"([^\"]+)\"[^>]* title=\"([^\"]*)\"").ToDictionary(m => m.Groups[2].Value, m => m.Groups[1].Value);
        Assert.Contains("publiczne " + tag, buttons.Keys);
        Assert.DoesNotContain("prywatne " + tag, buttons.Keys);
        Assert.DoesNotContain("ludzie " + tag, buttons.Keys);

        string button = buttons["publiczne " + tag];
        // An image-button click is posted as name.x and name.y coordinates, with the category sent
        // again alongside them.
        await browser.Post((button + ".x", "5"), (button + ".y", "5"), (browser.Field("DropDownList1"), "Zwierzeta"));
        var first = browser.Address;
        Assert.Matches("^" + App + "zdjecie\\d+\\.jpg$", first.AbsolutePath);
        Assert.Equal(Jpeg("poziome.jpg"), await new HttpClient().GetByteArrayAsync(first));

        // Another photo with the same extension, opened meanwhile, leaves the first one's address alone.
        await browser.Get(App + "PrzegladanieZdjec.aspx");
        await browser.Post((browser.Field("DropDownList1"), "Ludzie"), ("__EVENTTARGET", browser.Field("DropDownList1")));
        button = Regex.Match(browser.Html, $"<input type=\"image\" name=\"([^\"]+)\"[^>]* title=\"ludzie {tag}\"").Groups[1].Value;
        await browser.Post((button + ".x", "5"), (button + ".y", "5"), (browser.Field("DropDownList1"), "Ludzie"));
        Assert.Equal(Jpeg("pionowe.jpg"), await new HttpClient().GetByteArrayAsync(browser.Address));
        Assert.Equal(Jpeg("poziome.jpg"), await new HttpClient().GetByteArrayAsync(first));
    }

    [Fact]
    public async Task The_owner_edits_and_deletes_a_photo_that_others_do_not_see()
    {
        var browser = await User(host);
        await Upload(browser, "poziome.jpg", Jpeg("poziome.jpg"), "Ludzie", false, "stary opis");
        var ids = await Grid(browser);
        Assert.Single(ids);
        Assert.Empty(await Grid(await User(host)));

        // Select$0 picks the grid's first row, which loads that photo into DetailsView1.
        await browser.Post(("__EVENTTARGET", "ctl00$ContentPlaceHolder1$GridView1"), ("__EVENTARGUMENT", "Select$0"));
        Assert.Contains("stary opis", browser.Inner("DetailsView1"));
        await browser.Post(("__EVENTTARGET", "ctl00$ContentPlaceHolder1$DetailsView1"), ("__EVENTARGUMENT", "Edit$0"));
        // The edit form's field names are read from the rendered HTML: the text box titled Opis,
        // the DetailsView checkbox, and the postback target of the update link.
        string opis = Regex.Match(browser.Html, "name=\"([^\"]+)\" title=\"Opis\"").Groups[1].Value;
        string publiczne = Regex.Match(browser.Html, "type=\"checkbox\" name=\"([^\"]*DetailsView1[^\"]*)\"").Groups[1].Value;
        string update = Regex.Match(browser.Html, @"__doPostBack\(&#39;([^&]*DetailsView1\$ctl\d+)&#39;").Groups[1].Value;
        await browser.Post((opis, "nowy opis"), (publiczne, "on"), ("__EVENTTARGET", update), ("__EVENTARGUMENT", ""));
        Assert.Matches($"<td>{ids[0]}</td><td>Ludzie</td><td>nowy opis</td><td><span[^>]*><input [^>]*checked=\"checked\"", browser.Inner("GridView1"));

        await browser.Post(("__EVENTTARGET", "ctl00$ContentPlaceHolder1$DetailsView1"), ("__EVENTARGUMENT", "Delete$0"));
        Assert.DoesNotContain($"<td>{ids[0]}</td>", browser.Inner("GridView1"));
        Assert.Empty(await Grid(browser));
    }
}
