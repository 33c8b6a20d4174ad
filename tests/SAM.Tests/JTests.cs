using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area J: the p10 audit workflow screens (Find Files and the popups it opens).</summary>
public class JTests
{
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Posts back the first link whose control name ends with name in the table row that holds rowText.</summary>
    static string RowLink(Site site, string rowText, string name)
    {
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            if (!row.Value.Contains(rowText)) continue;
            var m = Regex.Match(row.Value, @"__doPostBack\('([^']*" + Regex.Escape(name) + @")','([^']*)'\)");
            if (m.Success) return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
        }
        Assert.Fail($"no {name} link in the row of {rowText}: {T(site)}");
        return null;
    }

    /// <summary>Find Files, searched by audit ID, with the case it finds opened.</summary>
    static Site FindCase(string auditId)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Find Files");
        site.Click("btn_AduitID", F("txt_AuditID", auditId));
        return site;
    }

    [Fact]
    public void FindFilesFindsCaseByAuditIdAndShowsItsIssuesAndActivity()
    {
        var site = FindCase("J-AUD-3");
        Assert.Contains("J-AUD-3", site.Html);
        Assert.DoesNotContain("J-AUD-1", site.Html);
        RowLink(site, "J-AUD-3", "dgv_Primary");
        var text = T(site);
        Assert.Contains("Was the amount posted correctly?", text);
        Assert.Contains("Payment posting", text);
        Assert.Contains("Audited", text);
    }

    [Fact]
    public void ClosedCaseErrorLevelIsChangedThroughThePopup()
    {
        var site = FindCase("J-AUD-4");
        RowLink(site, "J-AUD-4", "dgv_Primary");
        site.Click(Regex.Match(site.Html, @"name=""([^""]*btn_Edit)""").Groups[1].Value);
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_UpdateErrorLevel\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        site.Get(src.Groups[1].Value);
        // The popup offers the other level of the issue chosen (Error <-> Non-Error).
        bool wasError = !T(site).Contains("Non-Error");
        RowLink(site, "Q2", "dgv_Issue");
        var offered = wasError ? "2" : "1";
        Assert.Matches(@"<option (selected=""selected"" value=""" + offered + @"""|value=""" + offered + @""" selected=""selected"")", site.Html);
        site.Click("btn_Save", F("txt_Comments", "Overturned"));
        Assert.Contains("btn_SaveQuestion", site.Html);
        site.Get(src.Groups[1].Value);
        Assert.Equal(wasError, T(site).Contains("Non-Error"));
    }

    [Fact]
    public void ErrorLevelIsNotSavedWithoutComments()
    {
        var site = Site.LoggedIn();
        site.Get("p10_UpdateErrorLevel.aspx?UniqueInstanceNo=10002&SamUserNo=1");
        RowLink(site, "Q1", "dgv_Issue");
        site.Click("btn_Save", F("txt_Comments", ""));
        Assert.Contains("Comments are required.", site.Html);
        site.Get("p10_UpdateErrorLevel.aspx?UniqueInstanceNo=10002&SamUserNo=1");
        Assert.DoesNotContain("Non-Error", site.Html);
    }
}
