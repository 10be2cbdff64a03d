/*
 * Tests the gallery app's account pages and supplies the Register and LogIn helpers that the
 * gallery tests reuse. Register fills the create-user wizard with a fixed password, a name-based
 * e-mail address, and a fixed question and answer. LogIn posts the login form on Default.aspx.
 * Each test uses a name with a random suffix and checks the outcome through the returned page's
 * text and labels.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Backend.Tests;

[Collection("host")]
public class ZdjeciaKontaTests(Host host)
{
    const string App = "/005_Zdjecia/";
    /// <summary>
    /// Appends the first eight hex digits of a new GUID, keeping names distinct between tests and
    /// runs.
    /// </summary>
    static string Unique(string name) => name + Guid.NewGuid().ToString("N")[..8];

    internal static async Task<Browser> Register(Host host, string name, string email = null)
    {
        var browser = new Browser(host);
        await browser.Get(App + "Rejestracja.aspx");
        await browser.Post((browser.Field("UserName"), name), (browser.Field("Password"), "Haslo#123"), (browser.Field("ConfirmPassword"), "Haslo#123"),
            (browser.Field("Email"), email ?? name + "@example.com"), (browser.Field("Question"), "Ulubiony kolor?"), (browser.Field("Answer"), "zielony"),
            (browser.Field("StepNextButtonButton"), "Create User"));
        return browser;
    }

    internal static async Task<Browser> LogIn(Host host, string name, string password = "Haslo#123")
    {
        var browser = new Browser(host);
        await browser.Get(App + "Default.aspx");
        await browser.Post((browser.Field("UserName"), name), (browser.Field("Password"), password), (browser.Field("LoginButton"), "Log In"));
        return browser;
    }

    [Fact]
    public async Task Two_users_register_and_a_taken_name_is_refused()
    {
        string ala = Unique("ala"), ola = Unique("ola");
        Assert.Contains("Your account has been successfully created.", (await Register(host, ala)).Html);
        Assert.Contains("Your account has been successfully created.", (await Register(host, ola)).Html);
        // The same name is sent with a fresh e-mail address, so only the name clash can cause the
        // refusal.
        var again = await Register(host, ala, Unique("inna") + "@example.com");
        Assert.Contains("Please enter a different user name.", again.Html);
        Assert.DoesNotContain("successfully created", again.Html);
    }

    [Fact]
    public async Task Logging_in_shows_the_account_and_Button1_logs_out()
    {
        string name = Unique("ewa");
        await Register(host, name);
        Assert.Contains("Your login attempt was not successful.", (await LogIn(host, name, "Zle#haslo1")).Html);

        var browser = await LogIn(host, name);
        Assert.Equal(name, browser.Inner("Label1"));
        Assert.Equal(name + "@example.com", browser.Inner("Label2"));
        // Label3 holds a date and time in the form dd.MM.yyyy HH:mm:ss.
        Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d$", browser.Inner("Label3"));

        await browser.Post((browser.Field("Button1"), "Wyloguj"));
        // After logout the login form is back, and a page that needs sign-in redirects to
        // Default.aspx.
        Assert.NotEqual("", browser.Field("LoginButton"));
        await browser.Get(App + "ZmianaHasla.aspx");
        Assert.EndsWith("/Default.aspx", browser.Address.AbsolutePath);
    }

    [Fact]
    public async Task A_changed_password_replaces_the_old_one()
    {
        string name = Unique("jan");
        var browser = await Register(host, name);
        await browser.Get(App + "ZmianaHasla.aspx");
        await browser.Post((browser.Field("CurrentPassword"), "Haslo#123"), (browser.Field("NewPassword"), "Nowe#4567"),
            (browser.Field("ConfirmNewPassword"), "Nowe#4567"), (browser.Field("ChangePasswordPushButton"), "Change Password"));
        Assert.Contains("Your password has been changed!", browser.Html);
        // The old password no longer works: Label1 stays empty when nobody is logged in.
        Assert.Equal("", (await LogIn(host, name)).Inner("Label1"));
        Assert.Equal(name, (await LogIn(host, name, "Nowe#4567")).Inner("Label1"));
    }

    [Fact]
    public async Task A_recovered_password_comes_by_mail_after_the_right_answer()
    {
        string name = Unique("ida");
        await Register(host, name);
        // Each attempt starts a fresh session. The first post names the user, and the second
        // answers the security question.
        async Task<Browser> Answer(string answer)
        {
            var browser = new Browser(host);
            await browser.Get(App + "OdzyskiwanieHasla.aspx");
            await browser.Post((browser.Field("UserName"), name), (browser.Field("SubmitButton"), "Submit"));
            await browser.Post((browser.Field("Answer"), answer), (browser.Field("SubmitButton"), "Submit"));
            return browser;
        }
        // Sent mail is read as files under Poczta in the host's work folder and filtered to this
        // user's To header. A missing folder counts as no mail.
        string[] Mail() => Directory.Exists(Path.Combine(host.WorkDir, "Poczta"))
            ? Directory.GetFiles(Path.Combine(host.WorkDir, "Poczta")).Select(File.ReadAllText).Where(m => m.Contains($"To: {name}@example.com")).ToArray() : [];

        // A wrong answer sends nothing and leaves the original password working.
        Assert.DoesNotContain("Your password has been sent to you.", (await Answer("czerwony")).Html);
        Assert.Empty(Mail());
        Assert.Equal(name, (await LogIn(host, name)).Inner("Label1"));

        Assert.Contains("Your password has been sent to you.", (await Answer("zielony")).Html);
        // Exactly one mail must arrive, and the new password is the first run of non-space
        // characters after "Password: ".
        string password = Regex.Match(Assert.Single(Mail()), @"Password: (\S+)").Groups[1].Value;
        Assert.Equal(name, (await LogIn(host, name, password)).Inner("Label1"));
    }

    [Fact]
    public async Task An_anonymous_user_is_sent_to_the_login_instead_of_adding_photos()
    {
        var browser = new Browser(host);
        await browser.Get(App + "DodawanieZdjecia.aspx");
        // Anonymous access ends on Default.aspx with a ReturnUrl query and the login form shown.
        Assert.Equal(App + "Default.aspx", browser.Address.AbsolutePath);
        Assert.Contains("ReturnUrl=", browser.Address.Query);
        Assert.NotEqual("", browser.Field("LoginButton"));
    }
}
