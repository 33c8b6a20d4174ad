using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>
/// A browser's session with the running site (SAM_URL, default http://127.0.0.1:8080/): cookies,
/// redirects, and Web Forms postbacks that send back the page's hidden and input fields.
/// </summary>
public class Site
{
    public static readonly string BaseUrl = Environment.GetEnvironmentVariable("SAM_URL") ?? "http://127.0.0.1:8080/";
    readonly HttpClient http;
    public string Html { get; private set; } = "";
    public string Path { get; private set; } = "";

    public Site()
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
        { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromSeconds(120) };
    }

    /// <summary>A session that has signed in as the placeholder account x00000.</summary>
    public static Site LoggedIn()
    {
        var site = new Site();
        site.Get("sam4_Login.aspx");
        Assert.Contains("iframe_Main", site.Html);
        return site;
    }

    public string Get(string path)
    {
        var response = http.GetAsync(path).Result;
        return Read(response);
    }

    /// <summary>Posts the current page back with its fields, the given event and changed fields.</summary>
    public string PostBack(string eventTarget, string eventArgument = "", IDictionary<string, string> fields = null)
    {
        var form = Fields(Html);
        form["__EVENTTARGET"] = eventTarget;
        form["__EVENTARGUMENT"] = eventArgument;
        if (fields != null) foreach (var f in fields) form[f.Key] = f.Value;
        var response = http.PostAsync(Path, new FormUrlEncodedContent(form)).Result;
        return Read(response);
    }

    /// <summary>Posts the current page back as a click of the button named name.</summary>
    public string Click(string name, IDictionary<string, string> fields = null)
    {
        var all = new Dictionary<string, string>(fields ?? new Dictionary<string, string>()) { [name] = "x" };
        return PostBack(name, "", all);
    }

    /// <summary>Posts the current page back as a click of the button named name, with a file in the upload field.</summary>
    public string Upload(string name, string uploadField, string fileName, byte[] content)
    {
        var form = new MultipartFormDataContent();
        foreach (var f in Fields(Html)) form.Add(new StringContent(f.Value), f.Key);
        form.Add(new StringContent("x"), name);
        form.Add(new ByteArrayContent(content), uploadField, fileName);
        return Read(http.PostAsync(Path, form).Result);
    }

    string Read(HttpResponseMessage response)
    {
        Html = response.Content.ReadAsStringAsync().Result;
        Path = response.RequestMessage.RequestUri.PathAndQuery.TrimStart('/');
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} at {Path}: {Text(Html)}");
        Assert.DoesNotContain("Server Error in", Html);
        return Html;
    }

    /// <summary>The input, select and textarea fields that a browser would send.</summary>
    public static Dictionary<string, string> Fields(string html)
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
        {
            string name = Attr(m.Value, "name"), type = (Attr(m.Value, "type") ?? "text").ToLowerInvariant();
            if (name == null || type == "submit" || type == "button" || type == "image") continue;
            if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, @"\bchecked\b", RegexOptions.IgnoreCase)) continue;
            form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match m in Regex.Matches(html, @"<select\b[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            string name = Attr(m.Value, "name");
            var selected = Regex.Match(m.Groups[1].Value, @"<option[^>]*selected[^>]*>", RegexOptions.IgnoreCase);
            var first = Regex.Match(m.Groups[1].Value, @"<option[^>]*>", RegexOptions.IgnoreCase);
            var option = selected.Success ? selected : first;
            if (name != null && option.Success) form[name] = WebUtility.HtmlDecode(Attr(option.Value, "value") ?? "");
        }
        foreach (Match m in Regex.Matches(html, @"<textarea\b[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
        {
            string name = Attr(m.Value, "name");
            if (name != null) form[name] = WebUtility.HtmlDecode(m.Groups[1].Value);
        }
        return form;
    }

    static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, @"\b" + name + @"\s*=\s*(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);
        return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
    }

    /// <summary>The claim number that the page's link of claimId (ShowClaimAuditInfo) opens.</summary>
    public string ClaimLinkNo(string claimId)
    {
        var link = Regex.Match(WebUtility.HtmlDecode(Html), @"onclick=""ShowClaimAuditInfo\('(\d+)'\);[^>]*>" + Regex.Escape(claimId) + "<");
        Assert.True(link.Success, Text(Html));
        return link.Groups[1].Value;
    }

    /// <summary>The page's text without tags, for error messages and assertions.</summary>
    public static string Text(string html) =>
        WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, @"<(script|style)\b.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]+>", " "));
}
