using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area D: the AE audit screens (processor, supervisor, business owner and validation)
/// and the popups they open (error charge, response, transfer, change claim info).</summary>
public class DTests
{
    /// <summary>Signs in, finds the item in the menu and opens its page (the menu's link, with the
    /// MenuTitle that sam4_Menu appends).</summary>
    static Site Open(string menuTitle, string link)
    {
        var site = Site.LoggedIn();
        Assert.Contains(">" + menuTitle + "<", site.Get("sam4_Menu.aspx"));
        site.Get(link + (link.Contains('?') ? "&" : "?") + "MenuTitle=" + Uri.EscapeDataString(menuTitle));
        return site;
    }

    /// <summary>Clicks the stage's count in the month's row of the work-in-progress grid, then opens
    /// the claim from the list it shows.</summary>
    static void OpenClaim(Site site, string month, string stage, string claimNo)
    {
        ShowList(site, month, stage);
        var row = Regex.Match(site.Html, @"gv_ClaimList&#39;,&#39;Select\$(\d+)&#39;\)""[^>]*>Open</a></td><td>" + claimNo + "<");
        Assert.True(row.Success, claimNo + " not in " + T(site));
        site.PostBack("gv_ClaimList", "Select$" + row.Groups[1].Value);
        Assert.Contains("Claim No: " + claimNo, T(site));
    }

    static void ShowList(Site site, string month, string stage)
    {
        var months = Regex.Matches(site.Html, @"<td>([A-Z][a-z]{2} \d{4})</td>").Select(m => m.Groups[1].Value).ToList();
        Assert.Contains(month, months);
        site.PostBack("gv_WorkInProgress", stage + "$" + months.IndexOf(month));
    }

    static string ListText(Site site, string month, string stage)
    {
        ShowList(site, month, stage);
        return T(site);
    }

    /// <summary>The src that the page's code gave the iframe.</summary>
    static string FrameSrc(string html, string id)
    {
        var m = Regex.Match(html, @"<iframe[^>]*id=""" + id + @"""[^>]*>|<iframe[^>]*src=""[^""]*""[^>]*id=""" + id + @"""[^>]*>");
        Assert.True(m.Success, id + " not found");
        var src = Regex.Match(m.Value, @"src=""([^""]*)""");
        Assert.True(src.Success, id + " has no src");
        return WebUtility.HtmlDecode(src.Groups[1].Value).Replace("../", "");
    }

    /// <summary>The page's text with its white space made single spaces.</summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    [Fact]
    public void ProcessorOpensAClaimWithItsErrorsCommentsAndQuestions()
    {
        var site = Open("AE Processor Audit", "AE1001.aspx");
        Assert.Contains("Sam Placeholder", site.Html);
        OpenClaim(site, "Mar 2026", "2", "AE-4002");
        var text = T(site);
        Assert.Contains("AEK01", text);
        Assert.Contains("AEB01", text);
        Assert.Contains("$100.00", text);
        Assert.Contains("$25.50", text);
        Assert.Contains("Member keyed from the wrong card", text);
        Assert.Contains("Q to SME (1)", text);
        Assert.Contains("UN2000K.aspx?UC=4002", site.Html);
        Assert.Contains("AE1000C.aspx?UC=4002", site.Html);
    }

    [Fact]
    public void GetNewClaimHandsOutThePoolsClaimAndCancelGivesItBack()
    {
        var site = Open("AE Processor Audit", "AE1001.aspx");
        site.PostBack("mn_AuditScreen", "1");
        Assert.Contains("Claim No: AE-4001", T(site));
        site.Click("bt_Cancel");
        Assert.Contains("Work In Progress", T(site));
        site.PostBack("mn_AuditScreen", "1");
        Assert.Contains("Claim No: AE-4001", T(site));
        site.Click("bt_Cancel");
    }

    [Fact]
    public void SubmitOfAClaimWithoutErrorsClosesIt()
    {
        var site = Open("AE Processor Audit", "AE1001.aspx");
        OpenClaim(site, "Mar 2026", "2", "AE-4003");
        site.Click("bt_Submit");
        Assert.Contains("AE-4003", ListText(site, "Mar 2026", "9"));
    }

    [Fact]
    public void SubmitIsRefusedWithoutKeyInPrimaryErrorOrMatchingErrorType()
    {
        var site = Open("AE Processor Audit", "AE1001.aspx");
        OpenClaim(site, "Mar 2026", "2", "AE-4004");
        site.Click("bt_Submit");
        Assert.Contains("Please update the claim detail info first.", T(site));
        Assert.Contains("Claim No: AE-4004", T(site));

        site.Click("lbt_BackToSearch");
        OpenClaim(site, "Jan 2026", "2", "AE-4016");
        site.Click("bt_Submit");
        Assert.Contains("One of the errors must be the primary error.", T(site));

        site.Click("lbt_BackToSearch");
        OpenClaim(site, "Mar 2026", "2", "AE-4002");
        site.Click("bt_Submit", F("uc_Header$dv_ClaimType$clrbl_ClaimErrorType", "3"));
        Assert.Contains("The claim error type does not match the errors charged.", T(site));
        Assert.Contains("Claim No: AE-4002", T(site));
    }
}
