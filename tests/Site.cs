/*
 * Drives the site over HTTP with a cookie container so the session holds across requests, keeping
 * the last page's text and the address it ended on; mails are read from the MAILDIR folder.
 */
using System.Net;
using System.Text.RegularExpressions;

// A browser's part against the running site: cookies, and postbacks that send the page's hidden fields back.
public class Site
{
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    public string Page = "";
    public Uri Address = new Uri("http://127.0.0.1:8080/");

    public static Site SignIn(string code)
    {
        var site = new Site();
        site.Get("Login.aspx");
        site.Post(new() { ["txt_EmployeeCode"] = code, ["btn_Login"] = "Sign in" });
        return site;
    }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    public string Post(Dictionary<string, string> fields)
    {
        // The pattern expects type, name, id and value attributes in that order; values are
        // HTML-decoded before they are posted back, and the given fields override them.
        var form = Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        foreach (var field in fields) form[field.Key] = field.Value;
        return Send(new HttpRequestMessage(HttpMethod.Post, Address) { Content = new FormUrlEncodedContent(form) });
    }

    string Send(HttpRequestMessage request)
    {
        var response = client.Send(request);
        // After redirects, the request message holds the final address, which the next Post is
        // sent to.
        Address = response.RequestMessage!.RequestUri!;
        return Page = response.Content.ReadAsStringAsync().Result;
    }

    // The one mail in the maildir whose text holds the marker.
    public static string Mail(string marker) =>
        Directory.GetFiles(Environment.GetEnvironmentVariable("MAILDIR")!).Select(File.ReadAllText).Single(m => m.Contains(marker));
}
