/*
 * Checks the 002_JezykCS examples page by clicking its numbered buttons and reading the HTML of
 * the label or panel where each example writes. Every check starts from a fresh Browser, so no
 * state carries over from an earlier click. Expected texts are matched literally, including the
 * markup the page writes.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Backend.Tests;

[Collection("host")]
public class JezykCSTests(Host host)
{
    /// <summary>
    /// Loads the page, then posts it back with the given fields plus the button: button 8, for
    /// example, is sent as field Button8 with value "Przykład 8".
    /// </summary>
    async Task<Browser> Click(int button, params (string, string)[] fields)
    {
        var browser = new Browser(host);
        await browser.Get("/002_JezykCS/Default.aspx");
        await browser.Post(fields.Append(("Button" + button, "Przykład " + button)).ToArray());
        return browser;
    }

    [Fact]
    public async Task Introduction_shows_bit_operations_runtime_types_and_lazy_values()
    {
        var browser = await Click(1);
        Assert.StartsWith("<b>Wyniki:</b><br />181<br />10<br />Obiekt jest przyciskiem<br />System.Web.UI.WebControls.Button<br />", browser.Inner("Label1"));
        browser = await Click(4);
        Assert.Equal("False<br />Odwołanie do zmiennej, li=1<br />True<p>False<br />Odwołanie do zmiennej, etykieta przycisku: \"Leniwy przycisk\"<br />True<br />", browser.Inner("Label1"));
        Assert.Contains("value=\"Leniwy przycisk\"", browser.Inner("Panel1"));
    }

    [Fact]
    public async Task Delegates_and_the_event_of_Klasa_report_its_finished_method()
    {
        var label = (await Click(8)).Inner("Label2");
        Assert.StartsWith("i=4, j=4, k=4<p>", label);
        // The finished method of Klasa has to be reported exactly twice in this label.
        Assert.Equal(2, Regex.Matches(label, @"Zakonczona metoda obiektu typu Klasa \(czas: ").Count);
    }

    [Fact]
    public async Task Dynamic_object_from_the_list_shows_its_type_or_the_error_line()
    {
        // With "int" chosen in DropDownList1 the label shows the object 5 of type System.Int32 and
        // then an error line; with "pole obiekt" it begins with the error line.
        var label = (await Click(14, ("DropDownList1", "int"))).Inner("Label4");
        Assert.StartsWith("<br />Obiekt: 5, typ: System.Int32<br /><font color=red>Błąd: ", label);
        label = (await Click(14, ("DropDownList1", "pole obiekt"))).Inner("Label4");
        Assert.StartsWith("<br /><font color=red>Błąd: ", label);
    }

    [Fact]
    public async Task Control_flow_computes_factorial_and_greatest_divisor()
    {
        Assert.StartsWith("5!=120<br />Największy dzielnik 10 to 5<br />", (await Click(18)).Inner("Label5"));
    }

    [Fact]
    public async Task Exceptions_are_caught_with_finally_or_end_on_the_error_page()
    {
        Assert.Equal("<br /><font color=red>Dzielenie przez zero (Attempted to divide by zero.)</font><br />Kod wykonywany w każdym przypadku",
            (await Click(19)).Inner("Label6"));
        var browser = await Click(20);
        // Button 20's exception is not caught, so the server answers 500 with the exception's type
        // in the error page.
        Assert.Equal(HttpStatusCode.InternalServerError, browser.Status);
        Assert.Contains("System.DivideByZeroException", browser.Html);
    }

    [Fact]
    public async Task Collections_sort_keys_and_buttons_cannot_be_sorted()
    {
        var keys = Regex.Matches((await Click(26)).Inner("Label7"), "<br />([^<]+?) - ").Select(m => m.Groups[1].Value).ToArray();
        Assert.Equal(11, keys.Length);
        // Compares with the keys sorted by the test process's current culture, so the eleven keys
        // must already come in that order.
        Assert.Equal(keys.Order(StringComparer.CurrentCulture), keys);
        Assert.Equal(HttpStatusCode.InternalServerError, (await Click(24)).Status);
    }

    [Fact]
    public async Task Iterator_initializers_and_linq_queries()
    {
        // Button 29 must leave exactly ten "<br />" in Label7.
        Assert.Equal(10, Regex.Matches((await Click(29)).Inner("Label7"), "<br />").Count);
        Assert.Contains("value=\"Przycisk\"", (await Click(30)).Inner("Panel2"));
        var label = (await Click(31)).Inner("Label8");
        Assert.StartsWith("<b>Lista osób pełnoletnich:</b><br />Marek Zalmetor<br />Marek Meldanix<br />Piotr Velrato<br />Tomasz Telvatix<br />", label);
        Assert.Contains("Najstarsza osoba: Tomasz Telvatix (39)", label);
        Assert.StartsWith("<b>Lista osób pełnoletnich:</b><br />Jan Kowalski<br />", (await Click(32)).Inner("Label8"));
    }
}
