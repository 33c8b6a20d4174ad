/*
 * Checks sign-in, the start page and its menu, and the shared pages by requesting pages and
 * posting back through Site, then matching the returned HTML with regular expressions. MenuNode
 * finds a tree node's postback argument by its visible text. OpenFromMenu posts that argument and
 * then follows the address that the response's script gives the main frame, so a test reaches a
 * page the way the menu opens it. Each test makes its own Site, mostly through Site.LoggedIn, so
 * no test depends on another's session.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area A: sign-in, the start page and its menu, and the shared pages.</summary>
public class ATests
{
    /// <summary>The __doPostBack argument of the menu node whose text is title.</summary>
    static string MenuNode(string html, string title)
    {
        // The page is HTML-decoded first so that an encoded quote in the postback call matches the
        // plain quote in the pattern. The title is escaped so that characters such as "/" in a
        // menu text match literally. Group 1 is the node's argument between the quotes.
        var m = Regex.Match(System.Net.WebUtility.HtmlDecode(html), @"__doPostBack\('tv_Menu','([^']*)'\)""[^>]*>" + Regex.Escape(title) + "<");
        Assert.True(m.Success, "menu item " + title + " not found in " + Site.Text(html));
        return m.Groups[1].Value;
    }

    /// <summary>Chooses a menu item and follows the frame to the page it opens.</summary>
    public static string OpenFromMenu(Site site, string title)
    {
        // The menu page is requested first so that the postback below goes to the menu's own form.
        site.Get("sam4_Menu.aspx");
        site.PostBack("tv_Menu", MenuNode(site.Html, title));
        // The match stops before "&dt=", so that parameter is left out of the address.
        // Regex.Unescape then undoes backslash escapes in the captured script string before the
        // address is requested.
        var src = Regex.Match(site.Html, @"getElementById\('iframe_Main'\)\.src='([^']*)&dt=");
        Assert.True(src.Success, Site.Text(site.Html));
        return site.Get(Regex.Unescape(src.Groups[1].Value));
    }

    [Fact]
    public void LoginLandsOnStartPageWhoseMenuOpensItsPages()
    {
        var site = Site.LoggedIn();
        Assert.Contains("sam4_Menu.aspx", site.Html);
        var menu = site.Get("sam4_Menu.aspx");
        Assert.Contains("Utilities", menu);
        Assert.Contains("Logout", menu);
        Assert.Contains("Employee ID", OpenFromMenu(site, "Change User"));
    }

    [Fact]
    public void WindowsSignInTakesTheAccountOfTheSetting()
    {
        // test.sh starts the site with SAM_LOGON_USER naming the placeholder's Windows account.
        var site = new Site();
        site.Get("CM1001.aspx");
        // A first request with no session ends on sam.aspx, which shows that the Windows account
        // from the setting was signed in without a form.
        Assert.StartsWith("sam.aspx", site.Path);
        Assert.Contains("iframe_Main", site.Get("sam4.aspx"));
        Assert.Contains("Utilities", site.Get("sam4_Menu.aspx"));
    }

    [Fact]
    public void MenuWithoutSessionSignsInFirst()
    {
        var site = new Site();
        site.Get("sam4_Menu.aspx");
        Assert.StartsWith("sam4.aspx", site.Path);
    }

    [Fact]
    public void ChangeUserSwitchesTheSessionOrSaysNoSuchUser()
    {
        var site = Site.LoggedIn();
        site.Get("UT0000.aspx");
        // This employee ID is not in the seed, so the page must answer with the no-user text
        // instead of a name.
        site.Click("bt_CheckEmployeeID", new Dictionary<string, string> { ["tb_EmployeeID"] = "999999" });
        Assert.Contains("No user has this employee ID.", site.Html);
        site.Click("bt_SearchAgain2");
        site.Click("bt_CheckEmployeeID", new Dictionary<string, string> { ["tb_EmployeeID"] = "000001" });
        Assert.Contains("Alice Auditor", site.Html);
        site.Click("bt_Go");
        Assert.StartsWith("sam.aspx", site.Path);
        // The auditor's job type has no menu rights in the seed: only the root is listed.
        Assert.DoesNotContain("Utilities", site.Get("sam4_Menu.aspx"));
    }

    [Fact]
    public void FavoriteShowsInTheMenusMyFavoriteFolder()
    {
        var site = Site.LoggedIn();
        OpenFromMenu(site, "My Favorite Setup");
        Assert.Contains("items are favorites.", site.Html);
        var box = Regex.Match(site.Html, @"name=""(gv_MenuList[^""]*cbx_Favorite)""[^>]*/>\s*</td><td>Utilities</td><td>Calendar</td>");
        Assert.True(box.Success, Site.Text(site.Html));
        site.PostBack(box.Groups[1].Value, "", new Dictionary<string, string> { [box.Groups[1].Value] = "on" });
        var menu = site.Get("sam4_Menu.aspx");
        // Newlines are replaced so that ".*" can span lines. The order of the match requires the
        // new favorite, Calendar, to be listed under My Favorite before Utilities appears.
        Assert.Matches("My Favorite.*Calendar.*Utilities", Site.Text(menu).Replace("\n", " "));
    }

    [Fact]
    public void CalendarOpensOnlyTheAskedWeekday()
    {
        var site = Site.LoggedIn();
        var html = System.Net.WebUtility.HtmlDecode(site.Get("CM0003.aspx?Days=2"));
        // The negative lookahead skips cells rendered as disabled, so only selectable days are
        // collected. Their dates are parsed with the en-US culture.
        var open = Regex.Matches(html, @"<td (?!class=""aspNetDisabled"")[^>]*cal_SelectDate\('([^']*)'\)")
            .Select(m => DateTime.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.GetCultureInfo("en-US"))).ToList();
        // The calendar grid shows six weeks, so six enabled cells means one open day per week.
        // Each of them must be the Monday that Days=2 asks for.
        Assert.Equal(6, open.Count);
        Assert.All(open, d => Assert.Equal(DayOfWeek.Monday, d.DayOfWeek));
    }

    [Fact]
    public void LogoutClosesTheWindow()
    {
        var site = Site.LoggedIn();
        Assert.Contains("window.parent.window.close()", OpenFromMenu(site, "Logout"));
    }

    [Fact]
    public void TimeoutPageStartsAgain()
    {
        var site = Site.LoggedIn();
        site.Get("p10_Timeout.aspx");
        site.Click("btn_Refresh");
        Assert.StartsWith("sam.aspx", site.Path);
        Assert.Contains("URL=sam4.aspx", site.Html);
    }

    [Fact]
    public void AnUnhandledErrorShowsTheLoggedErrorsNumber()
    {
        // Logout without a session throws; web.config sends unhandled errors to Error.aspx.
        var response = new HttpClient().GetAsync(Site.BaseUrl + "CM0002.aspx").Result;
        var text = Site.Text(response.Content.ReadAsStringAsync().Result);
        Assert.Matches(@"Error ID: \d+", text);
        // Opened on its own, with no error to log, the page still answers.
        new Site().Get("Error.aspx");
    }
}
