// Drives the running site (./start.sh) as a browser would: cookies, links, post-backs with the page's hidden fields.
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each instance is one browser session: the cookie container keeps the session cookie, and Html
/// and Path hold the last page, which Post and Name read. A page must therefore be fetched before
/// it is posted.
/// </summary>
public class Site
{
    /// <summary>
    /// The site is expected on this fixed local address and port.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    /// <summary>The last page, HTML entities decoded.</summary>
    public string Html = "";
    /// <summary>
    /// Path and query of the final URI after any redirects, without the leading slash, as the tests
    /// compare it.
    /// </summary>
    public string Path = "";

    public static async Task<Site> SignedIn(string user, string password = null)
    {
        var site = new Site();
        await site.Get("LoginPage.aspx");
        await site.Post("LoginButton", ("UserName", user), ("Password", password ?? user));
        return site;
    }

    public async Task<string> Get(string url) => await Read(await http.GetAsync(url));

    /// <summary>Posts the page back, as a click on the button (or __doPostBack with target and argument, for "target$argument").</summary>
    public async Task<string> Post(string button, params (string field, string value)[] fields) => await Post(button, null, null, fields);

    public async Task<string> Post(string button, string fileName, byte[] file, params (string field, string value)[] fields)
    {
        // Copies every hidden field, view state included; the pattern requires the attributes in
        // the order type, name, id, value.
        var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        // Each select posts the value of an option marked selected; Singleline lets the lazy match
        // cross lines.
        foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?selected=\"selected\" value=\"([^\"]*)\"", RegexOptions.Singleline))
            form[select.Groups[1].Value] = select.Groups[2].Value;
        // Given fields override the copied ones, keyed by their full names.
        foreach (var (field, value) in fields)
            form[Name(field)] = value;
        // A short name containing $ means target$argument for __doPostBack, while full control
        // names starting with ctl00 are posted as the clicked button.
        if (button.Contains('$') && !button.StartsWith("ctl00"))
        {
            form["__EVENTTARGET"] = Name(button.Split('$')[0]);
            // Everything after the first $ is the argument, so GridView1$Select$1 yields Select$1.
            form["__EVENTARGUMENT"] = button.Substring(button.IndexOf('$') + 1);
        }
        else
            form[Name(button)] = "x";
        // Multipart form data lets a file part travel with the fields.
        var content = new MultipartFormDataContent();
        foreach (var pair in form)
            content.Add(new StringContent(pair.Value), pair.Key);
        // The file goes under the control whose name ends with FileUpload1, using the given file
        // name.
        if (file != null)
            content.Add(new ByteArrayContent(file), Name("FileUpload1"), fileName);
        // The action is taken from the page and its leading slash trimmed so it resolves against
        // BaseAddress.
        var action = Regex.Match(Html, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value;
        return await Read(await http.PostAsync(action.TrimStart('/'), content));
    }

    /// <summary>The full name of the field or control whose name or id ends with the given one.</summary>
    public string Name(string ending) =>
        Regex.Matches(Html, "name=\"([^\"]*)\"").Select(m => m.Groups[1].Value)
            .Concat(Regex.Matches(Html, "id=\"([^\"]*)\"").Select(m => m.Groups[1].Value.Replace('_', '$')))
            .First(n => n == ending || n.EndsWith("$" + ending));

    async Task<string> Read(HttpResponseMessage response)
    {
        Path = response.RequestMessage.RequestUri.PathAndQuery.TrimStart('/');
        Html = WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
        // The status is asserted only after storing Html, so a failure message shows the returned
        // page.
        Assert.True(response.IsSuccessStatusCode, Html);
        return Html;
    }
}
