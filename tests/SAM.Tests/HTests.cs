/*
 * Checks the CR report pages by driving a logged-in Site session as a browser would. Each test
 * opens a report from the menu or by its address, posts back dropdowns, links and buttons, and
 * compares the page text, which T flattens to single spaces. RowLink finds a grid row by its
 * visible text and fires the __doPostBack link inside it, and ClickImage imitates an image button.
 * ChooseSampleInCR2006 picks a sample so that framed CR2006 pages fetched later in the same
 * session have one to report. Percentages are matched with [.,] and an optional space, so either
 * decimal mark passes.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area H: the CR1 and CR2 reports (menu folder "CR Reports"), the weekly popups of the
/// population summaries and the accuracy pages that CR2006 opens in its frame. Seed rows 8000-8999.</summary>
public class HTests
{
    /// <summary>The page's text with its white space run together.</summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>
    /// Turns alternating name and value arguments into form fields, so F("a", "1", "b", "2") gives
    /// a=1 and b=2. A repeated name keeps its last value, and an odd count throws
    /// IndexOutOfRangeException on the last name.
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
        // The page is HTML-decoded first, so postback calls written with entity-encoded quotes
        // match the plain quotes in the pattern below. The tempered (?:(?!</tr>).)* keeps each
        // match inside one row, and Singleline lets it cross line breaks.
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            // The row's text is flattened the same way T flattens the page, so rowText written
            // with single spaces matches however the cells are laid out.
            if (!Regex.Replace(Site.Text(row.Value), @"\s+", " ").Contains(rowText)) continue;
            // The event target must start with target and may go on into a nested control's name.
            // The second group is the event argument, such as Select$0, and it is posted back
            // unchanged.
            var m = Regex.Match(row.Value, @"__doPostBack\('(" + Regex.Escape(target) + @"[^']*)','([^']*)'\)");
            // Rows that hold the text but no such link are passed over; the first row that has
            // both is the one posted.
            if (m.Success) return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
        }
        // Assert.Fail throws, so the return below is never reached; it is there because every path
        // must return a value.
        Assert.Fail($"no {target} link in the row of {rowText}: {T(site)}");
        return null;
    }

    /// <summary>Clicks an ImageButton (browsers post its name.x and name.y).</summary>
    static string ClickImage(Site site, string name, Dictionary<string, string> fields = null)
    {
        // Copies fields so the caller's dictionary is left as it was, with a null one treated as
        // empty, and adds name.x and name.y. ASP.NET raises an ImageButton's click when it sees
        // those coordinates, so their values do not matter and no event target is posted.
        var all = new Dictionary<string, string>(fields ?? new()) { [name + ".x"] = "1", [name + ".y"] = "1" };
        return site.PostBack("", "", all);
    }

    /// <summary>Opens CR2006 (the sample report that frames the accuracy pages) and chooses a sample,
    /// which puts its number in the session for the framed pages.</summary>
    static Site ChooseSampleInCR2006(string sampleNo)
    {
        var site = Site.LoggedIn();
        site.Get("cr2006.aspx?MenuTitle=Sample Report");
        site.Click("bt_Search", F("tb_SearchBox", sampleNo));
        // The number is padded with spaces so that a row holding a longer number that contains it,
        // such as 18001 for 8001, is not picked.
        RowLink(site, "gv_SearchedSample", " " + sampleNo + " ");
        return site;
    }

    [Fact]
    public void SampleSummaryTotalsWeeklyPopulationsAndItsWeekPopupSplitsThemByPlatform()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Summary");
        site.PostBack("dd_Month", "", F("dd_Month", "2026-10-01"));
        // The row holds five weekly counts and their total: 58 + 98 + 102 + 178 + 218 = 654.
        Assert.Contains("H Medical Claims 58 98 102 178 218 654", T(site));
        // The browser opens the popup by script, so the test checks the call that the page writes
        // and then fetches the popup's address itself.
        Assert.Contains("ShowPopulationDetail('3', '8001', '2026-10-01')", WebUtility.HtmlDecode(site.Html));
        site.Get("CR2002a.aspx?UniqueWeekNo=1&SampleNo=8001&Month=2026-10-01");
        Assert.Contains("Week 1 Dates 10/01 - 10/07", T(site));
        // Each platform gets its own strata table with a total row. Here 13 + 14 = 27 claims and
        // 1300 + 1400 = 2700 paid; in the next table 15 + 16 = 31 claims.
        Assert.Contains("Strata Claims Paid Strata 1 13 1300.00 Strata 2 14 1400.00 Total 27 2700", T(site));
        Assert.Contains("Strata Claims Paid Strata 1 15 1500.00 Strata 2 16 1600.00 Total 31", T(site));
    }

    [Fact]
    public void PopulationSummaryMarksTheWeekThatMissesExpectedLines()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Population Summary");
        site.PostBack("dd_Month", "", F("dd_Month", "2026-10-01"));
        // The fourth count, 3, is the one that differs from the others, and the checks below
        // expect only it to be marked.
        Assert.Contains("H Medical Claims 4 4 4 3 4 4", T(site));
        var row = Regex.Match(site.Html, @"<tr\b(?:(?!</tr>).)*H Medical Claims(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Value;
        // Assert.Single proves there is exactly one red value in the row. The next line proves it
        // is the week 3 label showing 3.
        Assert.Single(Regex.Matches(row, @"color:Red", RegexOptions.IgnoreCase));
        Assert.Matches(@"lbl_Week3[^""]*""[^>]*color:Red[^>]*>3<", row);
        site.Get("CR2003a.aspx?WeekNo=3&SampleNo=8001&Month=2026-10-01");
        Assert.Contains("Week 3 Claims 102", T(site));
        // The three rows' claims add up to the week's 102 (33 + 34 + 35). The trailing $ makes
        // them the last text on the page, so no further row follows.
        Assert.Matches(@"Platform Strata Claims Paid \S+ 1 33 3300\.00 \S+ 2 34 3400\.00 \S+ 1 35 3500\.00 $", T(site));
    }

    [Fact]
    public void SampleListExportsOneFixedWidthLineASample()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample List Export");
        site.PostBack("cldd_SampleType", "", F("cldd_SampleType", "1"));
        site.PostBack("cldd_SampleLevel", "", F("cldd_SampleLevel", "2"));
        Assert.Matches(@"8002 H Dental Claims .*Dental.* 3\b", T(site));
        Assert.DoesNotContain("H Medical Claims", T(site));
        site.Click("bt_Export");
        // The export writes the sample number zero-padded to eight digits, with the name right
        // after it and no separator. The absence of <html shows that the response is the file
        // itself rather than a page.
        Assert.Contains("00008002H Dental Claims", site.Html);
        Assert.DoesNotContain("H Medical Claims", site.Html);
        Assert.DoesNotContain("<html", site.Html);
        // The filters chosen are kept in cookies and restored on the next visit.
        site.Get("CR2004.aspx");
        Assert.Contains("8002 H Dental Claims", T(site));
        Assert.DoesNotContain("H Medical Claims", T(site));
    }

    [Fact]
    public void AccountListAndMonthlyErrorDetailShowTheSeededRows()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Account ID List");
        Assert.Matches(@"H-ACCT-02 \S+ 8001 H Medical Claims", T(site));
        ATests.OpenFromMenu(site, "Monthly Error Detail");
        site.PostBack("ddd_Month", "", F("ddd_Month", "2026-09-01"));
        Assert.Contains("A-2002 H Medical Claims E20 Missing authorization Processing 400.00 0.00", T(site));
        Assert.DoesNotContain("A-2003", T(site));
    }

    [Fact]
    public void ErrorTrendingFindsErrorsByCodeAndMonthAndSampleTypeDecidesTheTabs()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Error Trending");
        // The SOP tab is there for the sample type the page opens with; choosing sample type 4
        // below removes it.
        Assert.Contains(">SOP<", site.Html);
        site.Click("bt_Search", F("dd_FromMonth", "2026-09-01", "dd_ToMonth", "2026-10-01", "tb_ErrorCode", "E10"));
        Assert.Contains("2 Record(s) Found.", T(site));
        Assert.Contains("A-2001", T(site));
        Assert.Contains("A-3005", T(site));
        Assert.Contains("Error trending Sep 2026 to Oct 2026", T(site));
        // The claim's link opens its detail (A1000a) with the error the report lists.
        var detail = Site.LoggedIn();
        detail.Get("A1000a.aspx?UniqueClaimNo=" + site.ClaimLinkNo("A-2001"));
        Assert.Contains("E10 Wrong fee schedule Error Primary 200.00", T(detail));
        site.PostBack("cldd_SampleType", "", F("cldd_SampleType", "4"));
        Assert.DoesNotContain(">SOP<", site.Html);
        site.Click("bt_Search", F("dd_FromMonth", "2026-10-01", "dd_ToMonth", "2026-10-01", "tb_ErrorCode", "E10"));
        Assert.Contains("1 Record(s) Found.", T(site));
        Assert.Contains("O-1", T(site));
    }

    [Fact]
    public void PGReportsFigureAccuracyFromTheAuditedClaims()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "PG All Accuracy");
        Assert.Matches(@"H Medical Claims Oct 2026 5 3 95[.,]00 ?% 40[.,]00 ?%", T(site));
        ATests.OpenFromMenu(site, "PG Overall");
        // dd_Year is posted along with the group so the chosen year stays in place across the
        // postback.
        site.PostBack("cldd_SampleGroup", "", F("dd_Year", "2026", "cldd_SampleGroup", "2"));
        Assert.Matches(@"Sep 2026 2 1 96[.,]00 ?% 50[.,]00 ?%", T(site));
        // Clicking the month's row drills down into the offices behind that month's figures.
        RowLink(site, "gv_OverallAccuracy", "Sep 2026");
        Assert.Matches(@"H South office 2 1 96[.,]00 ?%", T(site));
        // Mn_ReportType is a menu whose item value 2 switches the page to the error-code view that
        // the next postback fills.
        site.PostBack("Mn_ReportType", "2");
        site.PostBack("dd_ReportMonth2", "", F("dd_ReportMonth2", "2026-09-01", "cldd_SampleGroup3", "1"));
        Assert.Matches(@"E10 Wrong fee schedule 1 200\.00 50[.,]0 ?% E20 Missing authorization 1 0\.00 50[.,]0 ?%", T(site));
    }

    [Fact]
    public void CACReportingSumsAClientsPaymentErrorsAndListsThemByTab()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "CAC Reporting");
        Assert.Contains("Client Acme Health Claims audited 13 Total paid 10,100.00 Overpaid 300.00 Underpaid 150.00 Surcharge 50.00", T(site));
        Assert.Contains("A-2001 Sep 2026 E10", T(site));
        // Posting mn_MenuTab with 1 switches the claim list to the second tab, and its rows
        // replace the first tab's.
        site.PostBack("mn_MenuTab", "1");
        Assert.Contains("A-3001 Oct 2026 E30 Underpaid modifier", T(site));
        Assert.DoesNotContain("A-2001", T(site));
        site.PostBack("cldd_Client", "", F("cldd_Client", "C2"));
        Assert.Contains("Client Blue Valley Claims audited 3 Total paid 300.00 Overpaid 25.00", T(site));
        // The tabs start again at Overpayment, with its claims.
        Assert.Contains("R-1 Oct 2026 E60 Wrong payee", T(site));
    }

    [Fact]
    public void SampleAccuracyDrillsFromPeriodToOffices()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Accuracy");
        site.Click("bt_Search", F("tb_SearchBox", "H Medical"));
        RowLink(site, "gv_SearchedSample", "H Medical Claims");
        Assert.Matches(@"Oct 2026 Auto 1 1 92[.,]86 ?%", T(site));
        Assert.Matches(@"Oct 2026 Manual 4 2 95[.,]45 ?%", T(site));
        // Picking the manual row drills down to the offices that make up its counts, along with
        // the planned and completed audit totals.
        RowLink(site, "gv_Summary", "Oct 2026 Manual");
        Assert.Matches(@"H North office \S+ Manual 2 1 2,450\.00 150\.00", T(site));
        Assert.Contains("Audits planned 5, completed 5", T(site));
    }

    [Fact]
    public void FDSampleAccuracyBoundsFollowTheConfidenceLevel()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Accuracy FD");
        RowLink(site, "gv_SearchedSample", "H Medical Claims");
        // With accuracy at 50.00 %, the lower and upper bounds sit evenly around it: 0.99 + 99.01
        // = 100.
        Assert.Matches(@"Sep 2026 4 2 50[.,]00 ?% 0[.,]99 ?% 99[.,]01 ?%", T(site));
        site.Click("bt_Recalculate", F("tb_ConfidenceLevel", "1.5"));
        Assert.Contains("The confidence level should be less than 1.", T(site));
        site.Click("bt_Recalculate", F("tb_ConfidenceLevel", "0.80"));
        Assert.DoesNotContain("should be less than 1", T(site));
        // At 0.80 the bounds draw in to 17.96 and 82.04, still adding to 100, because a lower
        // confidence level gives a narrower interval.
        Assert.Matches(@"Sep 2026 4 2 50[.,]00 ?% 17[.,]96 ?% 82[.,]04 ?%", T(site));
        // A month before the conversion exports the old layout's root cause, owner, comments and SOP.
        site.PostBack("Mn_ReportView", "2");
        site.PostBack("dd_ToMonth", "", F("dd_ToMonth", "2026-08-01"));
        // The Excel detail comes back as table markup, so its cells are checked in the raw
        // response rather than through T.
        ClickImage(site, "ibt_ExcelDetail");
        Assert.Contains("<td>X10</td><td>A-1001</td>", site.Html);
        Assert.Contains("<td>Pricing table</td><td>Provider data</td>", site.Html);
        Assert.Contains("<td>Refund requested</td><td>OLD-SOP-7</td>", site.Html);
        Assert.DoesNotContain("Fee table not updated", site.Html);
    }

    [Fact]
    public void BusinessMonthDatesAreSaved()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Business Month");
        RowLink(site, "gv_BusinessMonth", "Nov 2026");
        // The text box sits inside the grid's edit row, so its full posted name, prefixed by the
        // grid and the row, is read from the page.
        var name = Regex.Match(site.Html, @"name=""([^""]*tb_OfficeLockDate)""").Groups[1].Value;
        // The Update link is found by its text because its event target is a generated name; it
        // posts with an empty argument.
        var update = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*)',''\)"">Update<");
        Assert.True(update.Success, T(site));
        // Only the lock date is posted, and the month's row then shows all four of its dates.
        site.PostBack(update.Groups[1].Value, "", F(name, "2026-12-07"));
        Assert.Contains("Nov 2026 2026-11-01 2026-11-30 2026-12-07 2026-12-10", T(site));
    }

    [Fact]
    public void CR2006FramedAccuracyPagesReportTheChosenSample()
    {
        // A medical sample (neither dental nor offshore): the frame opens on its Accuracy tab.
        var site = ChooseSampleInCR2006("8001");
        var frame = Regex.Match(site.Html, @"id=""iframe_Sample""[^>]*src=""([^""]*)""");
        Assert.Equal("CR2006d.aspx", frame.Groups[1].Value);
        // The framed page is fetched in the same session, which is where ChooseSampleInCR2006 left
        // the sample number.
        site.Get(frame.Groups[1].Value);
        Assert.Matches(@"Oct 2026 5 3 95[.,]00 ?% 60[.,]00 ?% 40[.,]00 ?% 80[.,]00 ?%", T(site));
        RowLink(site, "gv_Summary", "Sep 2026");
        Assert.Matches(@"H North office \S+ Manual 3 2 2,200\.00 200\.00 200\.00", T(site));
        // CR2006a is also fetched by its address, and it reads the same session sample.
        site.Get("CR2006a.aspx");
        site.PostBack("dd_Month", "", F("dd_Month", "2026-10-01"));
        Assert.Contains("Total Claim: 3", T(site));
        Assert.Contains("- - - - - - - - A-3003", T(site));
    }

    [Fact]
    public void TopErrorReasonsAreFiguredOnRecalculation()
    {
        var site = ChooseSampleInCR2006("8004");
        site.Get("CR2006f.aspx");
        site.PostBack("dd_Month", "", F("dd_Month", "2026-10-01"));
        // The image click is a separate post, so the month is sent again with it; the reasons are
        // figured only on this recalculation.
        ClickImage(site, "ibt_Recalculate", F("dd_Month", "2026-10-01"));
        Assert.Contains("1 E60 Wrong payee 2 0 0 2 E70 Late interest 1 0 0 ProClaim - October, 2026", T(site));
    }
}
