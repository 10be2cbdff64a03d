using System.Net;
using System.Text.RegularExpressions;

namespace Backend.Tests;

/// <summary>A browser's part in Web Forms: keeps cookies, follows redirects and posts a page's hidden fields back.</summary>
public class Browser
{
    readonly string baseUrl;
    readonly HttpClient http;
    public readonly CookieContainer Cookies = new();
    public Uri Address;
    public HttpStatusCode Status;
    public string Charset;
    public string Html = "";
    Dictionary<string, string> hidden = new();

    public Browser(Host host)
    {
        baseUrl = host.Url;
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
    }

    public Task<string> Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, baseUrl + path));

    /// <summary>Posts the current page back with its hidden fields and the given fields (a clicked button is one of them).</summary>
    public Task<string> Post(params (string Name, string Value)[] fields) => Send(Form(fields));

    /// <summary>An UpdatePanel's partial postback, as its script sends it: ScriptManager1 names the panel and the control.</summary>
    public Task<string> PartialPost(string panel, string control, params (string Name, string Value)[] fields)
    {
        var request = Form([.. fields, ("ScriptManager1", panel + "|" + control), ("__ASYNCPOST", "true")]);
        request.Headers.Add("X-MicrosoftAjax", "Delta=true");
        return Send(request);
    }

    /// <summary>Posts the current page back as multipart/form-data with a file in the given field.</summary>
    public Task<string> PostFile(string field, string fileName, byte[] bytes, params (string Name, string Value)[] fields)
    {
        var content = new MultipartFormDataContent();
        foreach (var f in With(fields)) content.Add(new StringContent(f.Value), f.Key);
        var file = new ByteArrayContent(bytes);
        file.Headers.ContentDisposition = new("form-data") { Name = $"\"{field}\"", FileName = $"\"{fileName}\"" };
        content.Add(file);
        return Send(new HttpRequestMessage(HttpMethod.Post, Address) { Content = content });
    }

    HttpRequestMessage Form((string Name, string Value)[] fields) => new(HttpMethod.Post, Address) { Content = new FormUrlEncodedContent(With(fields)) };

    IEnumerable<KeyValuePair<string, string>> With((string Name, string Value)[] fields) =>
        hidden.Where(f => !fields.Any(p => p.Name == f.Key)).Concat(fields.Select(f => KeyValuePair.Create(f.Name, f.Value)));

    async Task<string> Send(HttpRequestMessage request)
    {
        var response = await http.SendAsync(request);
        Status = response.StatusCode;
        Charset = response.Content.Headers.ContentType?.CharSet;
        Address = response.RequestMessage.RequestUri;
        Html = await response.Content.ReadAsStringAsync();
        if (!request.Headers.Contains("X-MicrosoftAjax")) hidden.Clear();
        foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            hidden[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        foreach (Match m in Regex.Matches(Html, @"\|hiddenField\|([^|]+)\|([^|]*)\|"))
            hidden[m.Groups[1].Value] = m.Groups[2].Value;
        return Html;
    }

    /// <summary>The inner HTML of the element with this id (or this id inside naming containers).</summary>
    public string Inner(string id) => Regex.Match(Html, $"<(\\w+)[^>]* id=\"([^\"]*_)?{id}\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline).Groups[3].Value;

    /// <summary>The full name of the current page's input whose name ends with $suffix (a control in naming containers).</summary>
    public string Field(string suffix) => Regex.Match(Html, $"name=\"([^\"]*\\${suffix})\"").Groups[1].Value;

    /// <summary>The value of the text box with this id.</summary>
    public string Value(string id) => WebUtility.HtmlDecode(Regex.Match(Html, $"<input[^>]* value=\"([^\"]*)\"[^>]* id=\"{id}\"").Groups[1].Value);
}
