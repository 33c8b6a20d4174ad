/*
 * Checks the group sample accuracy reports end to end through a logged-in Site. Each test opens a
 * report from the menu, picks a group sample in the search control, then posts back radio lists,
 * menu tabs, buttons or image buttons and checks the page text. T flattens the page into
 * single-spaced text, F builds the posted form fields, and RowLink finds a row by its text and
 * fires the first matching postback link in it. Calls on one Site run in order, each one acting on
 * the page the previous call left.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area H, group sample reports (menu folder "CR Reports"): CR2201 (PA), CR2102 (E2E) and CR2009
/// (claims) choose a group sample in the search control and report its audited claims. Seed rows 64000-64999.</summary>
public class H2Tests
{
    /// <summary>
    /// Strips the markup and folds every run of white space into one space, so cell values from
    /// separate tags can be asserted as one string such as "Oct 2026 3 1".
    /// </summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>
    /// Reads kv as alternating name and value, so F("a", "1", "b", "2") gives two fields; an odd
    /// count throws on kv[i + 1], and a repeated name keeps its last value.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Posts back the first link of target in the table row that holds rowText.</summary>
    static string RowLink(Site site, string target, string rowText)
    {
        // Decodes entities first so the quotes inside __doPostBack calls are literal; each match
        // runs from a "<tr" to the nearest following "</tr>".
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            // The row's text is flattened the same way as T, so rowText can be copied from the
            // visible page text.
            if (!Regex.Replace(Site.Text(row.Value), @"\s+", " ").Contains(rowText)) continue;
            // target is escaped and followed by [^']*, so it matches the start of the control id;
            // group 1 is the event target and group 2 the event argument.
            var m = Regex.Match(row.Value, @"__doPostBack\('(" + Regex.Escape(target) + @"[^']*)','([^']*)'\)");
            // The first row that holds both the text and a matching link wins; rows with the text
            // but no such link are skipped.
            if (m.Success) return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
        }
        // Assert.Fail throws, so the return below is never reached; the message carries the
        // flattened page to show what was there.
        Assert.Fail($"no {target} link in the row of {rowText}: {T(site)}");
        return null;
    }

    /// <summary>Opens the report from the menu and chooses the group sample in the search control's list.</summary>
    static Site OpenGroup(string menuTitle, string group)
    {
        // Each call logs in anew, so a test that calls OpenGroup twice starts the second report
        // from a fresh session.
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menuTitle);
        RowLink(site, "uc_SearchGroupSample$gv_GroupList", group);
        return site;
    }

    [Fact]
    public void PAGroupSampleReportShowsTheGroupsAccuracyByPeriodAndBySample()
    {
        var site = OpenGroup("PA Group Sample Accuracy", "H2 PA Encounter Group");
        Assert.Contains("H2 PA Encounter North", T(site));
        // Each percentage allows a comma or period as decimal mark and an optional space before %,
        // so the pattern holds under either number format.
        Assert.Matches(@"Aug 2026 All samples 3 1 96[.,]00 ?% 66[.,]67 ?% 66[.,]67 ?% 100[.,]00 ?%", T(site));
        // Posting "2" for the radio list with its second item as the event target switches the
        // report from the all-samples row to one row per sample and period.
        site.PostBack("clrbl_PAReportType$1", "", F("clrbl_PAReportType", "2"));
        Assert.Matches(@"Aug 2026 H2 PA Encounter North 2 1 95[.,]00 ?%", T(site));
        Assert.Contains("Sep 2026 H2 PA Encounter South 1 1", T(site));
    }

    [Fact]
    public void E2EGroupSampleReportShowsAccuracyWithBoundsAtTheConfidenceLevel()
    {
        var site = OpenGroup("E2E Group Sample Accuracy", "H2 E2E Group");
        // At the default confidence level the bounds for 66.67% are 13.31% to 100.00%.
        Assert.Matches(@"Oct 2026 3 1 66[.,]67 ?% 13[.,]31 ?% 100[.,]00 ?%", T(site));
        // At 0.80 the lower bound rises from 13.31% to 31.78% while the accuracy and the 100.00%
        // upper bound stay the same, because a lower confidence gives a narrower interval.
        site.Click("bt_Recalculate", F("tb_ConfidenceLevel", "0.80"));
        Assert.Matches(@"Oct 2026 3 1 66[.,]67 ?% 31[.,]78 ?% 100[.,]00 ?%", T(site));
        // A level of 1 or more is rejected with a message instead of being used for the bounds.
        site.Click("bt_Recalculate", F("tb_ConfidenceLevel", "1.5"));
        Assert.Contains("The confidence level should be less than 1.", T(site));
    }

    [Fact]
    public void E2EErrorDetailsShowNewCodesAfterTheConversionDateAndOldCodesBefore()
    {
        var site = OpenGroup("E2E Group Sample Accuracy", "H2 E2E Group");
        Assert.DoesNotContain("OnDataBound:", T(site));
        // Menu item "2" opens the Error Details view.
        site.PostBack("Mn_ReportView", "2");
        Assert.Contains("E-1001", T(site));
        Assert.Contains("N22", T(site));
        Assert.DoesNotContain("O22", T(site));
        // Moving the end month back to Aug 2026 puts the range before the conversion date, so the
        // old code O11 is shown and the new N11 is not.
        site.PostBack("dd_ToMonth", "", F("dd_ToMonth", "2026-08-01"));
        Assert.Contains("O11", T(site));
        Assert.DoesNotContain("N11", T(site));
        // An image button posts its name with .x and .y coordinates and no event target; the
        // response is the exported table itself, not the page.
        site.PostBack("", "", F("ibt_ExcelDetail.x", "1", "ibt_ExcelDetail.y", "1"));
        Assert.StartsWith("<table", site.Html.TrimStart());
        Assert.Contains("<td>O11</td><td>E-801</td>", site.Html);
    }

    [Fact]
    public void E2EClaimAndErrorTabsShowOnlyForGroupsWhoseViewsAreActive()
    {
        // This group has only its summary view active, so its claim and error tabs are not
        // rendered at all.
        var site = OpenGroup("E2E Group Sample Accuracy", "H2 E2E Group Summary Only");
        Assert.Contains("Accuracy Summary", T(site));
        Assert.DoesNotContain("Claim Summary", T(site));
        Assert.DoesNotContain("Error Details", T(site));
        site = OpenGroup("E2E Group Sample Accuracy", "H2 E2E Group");
        site.PostBack("Mn_ReportView", "1");
        // Menu item "1" is the Claim Summary tab, whose row for Oct 2026 carries the paid amount
        // with a thousands separator.
        Assert.Matches(@"Oct 2026 3 1 1,400[.,]00 80[.,]00", T(site));
    }

    [Fact]
    public void ClaimsGroupSampleReportShowsAPeriodsAccuracyBySample()
    {
        var site = OpenGroup("Claims Group Sample Accuracy", "H2 Claims Group");
        // Value "2" with the list's second item as event target switches the report to quarterly
        // periods, whose row shows the quarter's first and last months.
        site.PostBack("clrbl_ReportPeriod$1", "", F("clrbl_ReportPeriod", "2"));
        Assert.Matches(@"2026 Q3 Quarterly 2026-07-01 2026-09-01 4 2 98[.,]33 ?% 50[.,]00 ?% 75[.,]00 ?% 75[.,]00 ?%", T(site));
        // Drilling into the quarter lists its samples, with the group, period and date range
        // repeated in the header.
        RowLink(site, "gv_AccuracySummary", "2026 Q3");
        Assert.Matches(@"64004 H2 Claims Medical .* 2 1 2,000[.,]00 50[.,]00 .*97[.,]50 ?%", T(site));
        Assert.Matches(@"H2 Claims Group .*2026 Q3 .*From: 2026-07-01 To: 2026-09-01 .*Financial Accuracy", T(site));
        site.PostBack("", "", F("ibt_Excel.x", "1", "ibt_Excel.y", "1"));
        Assert.Contains("H2 Claims Medical", site.Html);
        Assert.DoesNotContain("</html>", site.Html); // the file alone, not the page after it
    }
}
