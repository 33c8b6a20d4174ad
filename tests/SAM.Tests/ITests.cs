/*
 * Checks the CR3 and CR5 reports against the area's seed, each test opening a report from the menu
 * and filtering it, usually by the December month held in Month. Filters go out as posted form
 * fields built by F, and some tests reuse one dictionary and change single entries between
 * postbacks. RowLink fires a link in a row chosen by its markup, MenuItem switches a tab by its
 * visible text, and Has and T check the page's flattened text. Downloads and exports are checked
 * on the raw response, which then holds the file instead of the page.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area I: the CR3 and CR5 reports, opened from the menu folder "CR3 / CR5 Reports", on the
/// area's seed (claims I9001..I9006 of Dec 2026 and I9007 of Aug 2026, the CA results of I Client
/// North/South, the import jobs I Claims feed / I Provider feed).</summary>
public class ITests
{
    /// <summary>
    /// Dec 2026, a month after the conversion date, so reports for it use the new layout.
    /// </summary>
    const string Month = "2026-12-01";

    /// <summary>
    /// Strips the markup and folds white space runs into single spaces, so cell values read as one
    /// string.
    /// </summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>
    /// Fails with the flattened page in the message, which shows what the report listed when the
    /// text is missing.
    /// </summary>
    static void Has(Site site, string expected) => Assert.True(T(site).Contains(expected), $"no \"{expected}\" in: {T(site)}");

    /// <summary>
    /// Reads kv as alternating name and value pairs; an odd count throws on kv[i + 1], and a
    /// repeated name keeps its last value.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Checks that the menu title appears on the page, showing that the menu reached the report and
    /// not some other page.
    /// </summary>
    static Site Open(string menu)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menu);
        Assert.Contains(menu, T(site));
        return site;
    }

    /// <summary>Posts back the link whose id ends with id in the table row that holds rowText.</summary>
    static string RowLink(Site site, string id, string rowText)
    {
        // Entities are decoded so the quotes in __doPostBack are literal; each match runs from a
        // "<tr" to the nearest following "</tr>".
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            // Unlike the text-based check, rowText is searched in the row's markup, so it must
            // appear there unbroken by tags.
            if (!row.Value.Contains(rowText)) continue;
            // The id is matched at the end of the event target after any prefix, so "lbt_Strata"
            // also finds a target such as "gv_List$ctl02$lbt_Strata".
            var m = Regex.Match(row.Value, @"__doPostBack\('([^']*" + Regex.Escape(id) + @")','([^']*)'\)");
            // The first row holding both the text and the link wins.
            if (m.Success) return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
        }
        // Assert.Fail throws, so the null return is never reached.
        Assert.Fail($"no {id} link in the row of {rowText}: {T(site)}");
        return null;
    }

    /// <summary>Posts back the menu item whose text is text.</summary>
    static string MenuItem(Site site, string menu, string text)
    {
        // The menu id must be the whole event target, and the item is found by its link text with
        // any white space around it; group 1 is the item's value.
        var m = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('" + menu + @"','([^']*)'\)""[^>]*>\s*" + Regex.Escape(text) + @"\s*<");
        Assert.True(m.Success, $"no menu item {text}: {T(site)}");
        // The menu is posted back with that value, so tabs are chosen by their label and not by
        // their position.
        return site.PostBack(menu, m.Groups[1].Value);
    }

    [Fact]
    public void CorrectionJournalShowsTheCorrectedAmountsAsCurrency()
    {
        var site = Open("Correction Journal");
        // The sample type and platform are posted as "0" along with the month.
        site.PostBack("dd_Month", "", F("dd_Month", Month, "cldd_SampleType", "0", "cldd_Platform", "0"));
        // \S? allows an optional currency sign before each amount; the old paid amount comes
        // first, then the corrected one.
        Assert.Matches(@"I9001 .*Corrected paid amount \S?1,250.50 \S?1,150.50", T(site));
    }

    [Fact]
    public void ClaimLinkOfAReportOpensTheClaimsDetail()
    {
        var site = Open("Correction Journal");
        site.PostBack("dd_Month", "", F("dd_Month", Month, "cldd_SampleType", "0", "cldd_Platform", "0"));
        // Taken from the claim's link before the script is checked, so the number is the one the
        // report itself links to.
        var claimNo = site.ClaimLinkNo("I9001");
        // The check confirms the link opens A1000a with the claim number, so the test can fetch
        // that page directly.
        Assert.Contains("function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no,", site.Html);
        site.Get("A1000a.aspx?UniqueClaimNo=" + claimNo);
        Assert.Contains("Claim Detail", site.Html);
        Has(site, "Claim ID: I9001");
    }

    [Fact]
    public void ErrorRemovalReportShowsRemovedErrorsInTheNewLayoutAndTheirComments()
    {
        var site = Open("Error Removal Report");
        site.PostBack("ddd_Month", "", F("ddd_Month", Month, "cldd_SampleType", "0"));
        var text = T(site);
        // Dec 2026 is after the conversion date (Sep 2026): over/under paid replace the old columns.
        Has(site, "I9002 0.00 25.00 Sam Placeholder");
        // The old removal reason columns are gone in the new layout.
        Assert.DoesNotContain("Removal Reason", text);
        Assert.DoesNotContain("Duplicate error", text);
        // The Comments tab lists each removed error with its comment.
        MenuItem(site, "MnReportType", "Comments");
        Has(site, "I9002 Error removed after rebuttal");
    }

    [Fact]
    public void ReopenReportListsReopenedClaimsByReason()
    {
        var site = Open("Reopen Report");
        // The same dictionary is posted each time, so every filter stays set and only the changed
        // entry differs.
        var all = F("dd_SampleType", "0", "cldd_Platform", "0", "ddl_Supervisor", "0", "dd_Month", Month, "cldd_ReopenField", "0");
        site.PostBack("dd_Month", "", all);
        Has(site, "I9001");
        Has(site, "I9003");
        // Reason filter "2" keeps only the claims reopened for that reason.
        all["cldd_ReopenField"] = "2";
        site.PostBack("cldd_ReopenField", "", all);
        Assert.Contains("I9003 " , T(site));
        Has(site, "Wrong procedure code");
        Assert.DoesNotContain("Paid twice", T(site));
    }

    [Fact]
    public void HoldReportListsClaimsOnHold()
    {
        var site = Open("Hold Report");
        // Every filter is posted in one postback fired by the stage list, with sample type 1.
        site.PostBack("cldd_AuditStage", "", F("cldd_SampleType", "1", "cldd_Platform", "0", "ddl_Supervisor", "0", "dd_AuditorList", "0", "cldd_AuditStage", "0"));
        Has(site, "I9002");
        Has(site, "Waiting for provider");
        Assert.DoesNotContain("I9001", T(site));
    }

    [Fact]
    public void Over48HoursReportListsOpenErrorsAndSendsReminders()
    {
        var site = Open("Over 48 Hours Report");
        var filters = F("ddd_Month", Month, "dd_SampleType", "1", "cldd_SampleClass", "0", "cldd_AuditStage", "0", "cldd_BusinessOrg", "0", "dd_TeamName", "0", "cldd_Platform", "0", "cldd_QualityManager", "0");
        site.Click("btn_Search", filters);
        // Captures the count after "Left open" so it can be compared after the reminder is sent.
        var row = Regex.Match(T(site), @"I9003 .*? Left open (\d+)");
        Assert.True(row.Success, T(site));
        Assert.DoesNotContain("Overpaid the member", T(site)); // I9001's error is submitted
        // Finds the email checkbox of the row that holds I9003; the pattern keeps within one row
        // by stopping at "</tr>".
        var box = Regex.Match(site.Html, @"name=""(gv_Over48HourOverdue\$ctl\d+\$cb_EmailSelection)""(?:(?!</tr>).)*I9003", RegexOptions.Singleline).Groups[1].Value;
        // A copy of the filters gets the checkbox as "on", so the shared filters stay as they were
        // for the next search.
        site.Click("bt_SendEmail", new Dictionary<string, string>(filters) { [box] = "on" });
        Assert.Contains("Email sent successfully", site.Html);
        site.Click("btn_Search", filters);
        Has(site, "I9003 ");
        // The count has to rise by exactly one: if the first search showed 2, the page must now
        // show "Left open 3".
        Assert.Matches(@"Left open " + (int.Parse(row.Groups[1].Value) + 1), T(site));
        // The team is the auditor's team in the user list.
        site.Click("btn_Search", new Dictionary<string, string>(filters) { ["dd_TeamName"] = "9001" });
        Has(site, "I9006 Ian Auditor");
        Assert.DoesNotContain("I9003", T(site));
    }

    [Fact]
    public void Over48HoursReportAsksForASampleTypeOrStage()
    {
        var site = Open("Over 48 Hours Report");
        // Sample type and stage both "0" trigger the message and no rows are listed.
        site.Click("btn_Search", F("ddd_Month", Month, "dd_SampleType", "0", "cldd_AuditStage", "0"));
        Assert.Contains("Please select a sample type or a stage.", site.Html);
        Assert.DoesNotContain("I9003", T(site));
    }

    [Fact]
    public void SmeQaReportShowsQuestionsTheirDetailAndFiles()
    {
        var site = Open("SME QA Report");
        site.PostBack("ddd_Month", "", F("dd_UserSampleType", "0", "ddd_Month", Month));
        // \s+ allows the status and the claim ID to sit in separate cells.
        Assert.Matches(@"Closed\s+I9001 .*Is the modifier payable\?", T(site));
        Assert.Matches(@"On hold\s+I9002", T(site));
        RowLink(site, "gv_ReportAuditQA", "I9001"); // the View link
        Has(site, "Claim ID: I9001");
        MenuItem(site, "MnReportType", "Files");
        // The file link returns the file's content as the whole response.
        RowLink(site, "lbt_FileName", "answer9001.docx");
        Assert.Equal("SME answer 9001", site.Html);
    }

    [Fact]
    public void InventoryReportDrillsFromGroupToSampleToStrataToClaims()
    {
        var site = Open("Inventory Report");
        site.PostBack("ddd_Month", "", F("dd_SampleType", "1", "ddd_Month", Month));
        // Each link drills one level down, group to sample to strata, and the next check confirms
        // the level opened.
        RowLink(site, "lbt_SampleGroupLevel", "I Medical");
        Has(site, "I Sample Medical");
        RowLink(site, "lbt_SampleTitle", "I Sample Medical");
        Has(site, "Final");
        RowLink(site, "lbt_Strata", "Final");
        // The final stage lists its final errors only, with the filter checked.
        Has(site, "Final errors only Claim ID Auditor Stage SME I9001");
        Assert.DoesNotContain("I9003", T(site));
    }

    [Fact]
    public void InventoryErrorTabListsTheClaimsOfAnErrorCount()
    {
        var site = Open("Inventory Report");
        site.PostBack("ddd_Month", "", F("dd_SampleType", "1", "ddd_Month", Month));
        MenuItem(site, "MnReportType", "Error Inventory");
        // The link in the error removed column opens the claims counted there.
        RowLink(site, "lbt_ErrorRemoved", "Sam Placeholder");
        Has(site, "Error Removed");
        Has(site, "I9002");
        Assert.DoesNotContain("I9001", T(site));
    }

    [Fact]
    public void AuditorInventoryListsSamplesOfAGroupAndFinalErrorClaims()
    {
        var site = Open("Auditor Inventory");
        site.PostBack("ddd_Month", "", F("dd_UserSampleType", "1", "ddd_Month", Month));
        RowLink(site, "lbt_SampleGroupLevel", "I Medical");
        Has(site, "I Sample Medical");
        MenuItem(site, "MnReportType", "Error Inventory");
        // The final error count link lists only the claims with a final error.
        RowLink(site, "lbt_FinalError", "Sam Placeholder");
        Has(site, "Final Error Claim ID Auditor Paid I9001 ");
    }

    [Fact]
    public void BuddyInventoryDrillsFromGroupToAuditorToStageClaims()
    {
        var site = Open("Buddy Inventory");
        site.PostBack("ddd_Month", "", F("dd_SampleType", "1", "ddd_Month", Month));
        RowLink(site, "lbt_SampleGroup", "I Medical");
        // Matched by the id's end, so the stage link of this row is fired whatever prefix the grid
        // gives it.
        RowLink(site, "lbt_Stage9", "Sam Placeholder");
        // The page text is read once here; the later Has calls read it again from the same page.
        var text = T(site);
        Has(site, "I9001");
        Has(site, "Final error");
        Assert.DoesNotContain("I9002", text);
    }

    [Fact]
    public void EndSessionReportListsEndedSessions()
    {
        var site = Open("End Session Report");
        var f = F("cldd_SampleType", "0", "cldd_Platform", "0", "ddl_Supervisor", "0", "dd_Month", Month, "dd_AuditorList", "0");
        site.PostBack("dd_Month", "", f);
        Has(site, "I9003");
        Has(site, "Timed out");
        // A supervisor sees the sessions of the auditors of the teams they manage.
        f["ddl_Supervisor"] = "9002";
        site.PostBack("ddl_Supervisor", "", f);
        Has(site, "I9006 Ian Auditor Claim locked");
        Assert.DoesNotContain("I9003", T(site));
    }

    [Fact]
    public void DailyProductionCountsClaimsAndListsTheClaimsOfAnErrorCount()
    {
        var site = Open("Daily Production");
        site.PostBack("dd_Month", "", F("ddl_Supervisor", "0", "dd_Month", Month));
        // Dates in this report use the month/day/year form.
        Has(site, "12/05/2026");
        MenuItem(site, "Mn_ReportType", "Error Claims");
        // The financial error count of the row opens its claims, with the count repeated in the
        // caption.
        RowLink(site, "lbt_FinancialError", "I Medical");
        Has(site, "I Medical - Financial Error ( 1 claim(s) found. )");
        Has(site, "I9001");
    }

    [Fact]
    public void PopulationUpdatedShowsDailyLoadsByDayAndMonthlyLoadsByMonth()
    {
        var site = Open("Population Updated");
        site.PostBack("dd_Month", "", F("cldd_SampleType", "1", "dd_Month", Month));
        // A daily load is shown with its day and a monthly load with its month, as "Dec, 2026".
        Has(site, "I Sample Medical 5400 12/15/2026");
        Has(site, "I Sample Monthly 61000 Dec, 2026");
    }

    [Fact]
    public void DuplicateClaimsReportCountsClaimIDsAuditedTwice()
    {
        var site = Open("Duplicate Claims");
        // Sample type 6 with report method 1 is the combination under which the duplicate claim is
        // counted.
        site.PostBack("dd_Month", "", F("dd_Month", Month, "cldd_SampleType", "6", "cldd_DuplicateReportMethod", "1"));
        Has(site, "Duplicate Claim Count: 1");
        // The same claim ID appears with two unique numbers, 9004 and 9005, yet counts as one
        // duplicate.
        Has(site, "I9004 9004");
        Has(site, "I9004 9005");
    }

    [Fact]
    public void SampleTrendingFindsASampleAndListsItsClaimsInTheRange()
    {
        var site = Open("Sample Trending");
        // The class is the one the sample set-up gives the sample (2 Procedural).
        site.Click("bt_Search", F("tb_SearchBox", "I Sample", "cldd_SampleType", "1", "cldd_SampleLevel", "0", "cldd_SampleClass", "2", "cldd_SampleGroup", "0"));
        Has(site, "I Sample Facility");
        Assert.DoesNotContain("I Sample Medical", T(site));
        // Searching the full title with every filter at "0" narrows the list to the sample to
        // drill into.
        site.Click("bt_Search", F("tb_SearchBox", "I Sample Medical", "cldd_SampleType", "0", "cldd_SampleLevel", "0", "cldd_SampleClass", "0", "cldd_SampleGroup", "0"));
        RowLink(site, "lbt_SampleTitle", "I Sample Medical");
        // The sub-search runs inside the chosen sample: claim type "0" gives three claims, and
        // type "2" below leaves only I9003.
        site.Click("bt_subSearch", F("dd_FromMonth", Month, "dd_ToMonth", Month, "cldd_ClaimType", "0"));
        Has(site, "3 Record(s) Found.");
        Has(site, "I9003");
        site.Click("bt_subSearch", F("dd_FromMonth", Month, "dd_ToMonth", Month, "cldd_ClaimType", "2"));
        Has(site, "1 Record(s) Found.");
        Has(site, "I9003");
        // Before the conversion the old layout's error code and level are shown.
        site.Click("bt_subSearch", F("dd_FromMonth", "2026-08-01", "dd_ToMonth", "2026-08-01", "cldd_ClaimType", "0"));
        Has(site, "I-OLD10 Major");
        // A range from Dec back to Jan is refused with a message.
        site.Click("bt_subSearch", F("dd_FromMonth", Month, "dd_ToMonth", "2026-01-01", "cldd_ClaimType", "0"));
        Has(site, "The months must be in order and in one year.");
    }

    [Fact]
    public void ProductionTrendingShowsTheMonthsOfTheRange()
    {
        var site = Open("Production Trending");
        // The sample type is posted on its own before the search posts the sample title 9001.
        site.PostBack("cldd_SampleType", "", F("cldd_SampleType", "1"));
        site.Click("bt_Search", F("cldd_Platform", "0", "dd_SampleTitle", "9001", "dd_FromMonth", Month, "dd_ToMonth", Month));
        // Three claims in Dec 2026 with their paid total.
        Has(site, "Dec 2026 3 1630.50");
        MenuItem(site, "Mn_ReportType", "Volume");
        Has(site, "Dec 2026 3 3 1");
        MenuItem(site, "Mn_ReportType", "Business Owner");
        // The business owner counts 2 + 1 add up to the three claims of the month.
        Has(site, "Claims Operations 2 Provider Services 1");
    }

    [Fact]
    public void AuditorErrorDetailShowsErrorsOfTheSampleAndInternalOnesOnRequest()
    {
        var site = Open("Auditor Error Detail");
        var f = F("cldd_Client", "9001", "dd_SampleGroup", "0", "dd_AuditType", "0", "dd_Year", "2026");
        // The client is posted before Run, and Run posts the same fields again.
        site.PostBack("cldd_Client", "", f);
        site.Click("bt_Run", f);
        Has(site, "I9001");
        Assert.DoesNotContain("I9002", T(site));
        // A checked box posts "on", which adds the internal errors to the list.
        f["cb_Internal"] = "on";
        site.Click("bt_Run", f);
        Has(site, "I9002");
        // The audit type is the one of the client audit of the claims' client and sample group.
        f["dd_AuditType"] = "2";
        site.Click("bt_Run", f);
        Assert.DoesNotContain("I9002", T(site));
    }

    [Fact]
    public void AuditorTransferReportListsTransfers()
    {
        var site = Open("Auditor Transfer Report");
        site.PostBack("dd_Month", "", F("ddl_Supervisor", "0", "dd_Month", Month));
        Has(site, "I9002");
        Has(site, "Moved to the back-up auditor");
    }

    [Fact]
    public void CaReportsShowTheAuditsOfTheClients()
    {
        // Open returns the opened site, so each report's default view is read directly.
        Assert.Contains("I Client North 2026 Not ready", T(Open("CA Readiness")));
        Assert.Contains("I Client South 5 5", T(Open("CA Client Result")));
        var site = Open("CA CAM Inventory");
        // Year 2025 lists only the client whose inventory falls in that year.
        site.PostBack("dd_Year", "", F("dd_Year", "2025", "cldd_CAMInventoryType", "0", "cldd_Platform", "0", "cldd_AuditType", "0"));
        Has(site, "I Client North I Vendor One");
        Assert.DoesNotContain("I Client South", T(site));
        site = Open("CA Overall");
        // Client 9002 for 2025 to 2026 with VP service "2" shows its 2026 result of 5 of 5.
        site.PostBack("dd_ToYear", "", F("cldd_Client", "9002", "dd_FromYear", "2025", "dd_ToYear", "2026", "cldd_VPService", "2"));
        Has(site, "I Client South 2026 5 5 100.0%");
        // Only the service is posted here, as "1", and the 2026 row of that client is gone.
        site.PostBack("cldd_VPService", "", F("cldd_VPService", "1"));
        Assert.DoesNotContain("I Client South 2026", T(site));
        site = Open("Audit and Vendor Inspections");
        site.PostBack("dd_ToYear", "", F("dd_FromYear", "2025", "dd_ToYear", "2026"));
        Has(site, "I Vendor One 2");
    }

    [Fact]
    public void ReportGridExportsToExcel()
    {
        var site = Open("CA Readiness");
        // The image button is posted by its coordinates with no event target; the response is the
        // bare exported table.
        site.PostBack("", "", F("ibt_Excel.x", "1", "ibt_Excel.y", "1"));
        Assert.StartsWith("<table", site.Html.TrimStart());
        Assert.Contains("<td>I Client South</td><td>2026</td><td>Ready</td>", site.Html);
    }

    [Fact]
    public void ScheduledJobStatusShowsTheFilesOfAJobRun()
    {
        var site = Open("Scheduled Job Status");
        // Job group "1" lists its jobs, then the row's link opens the files of the job's run.
        site.PostBack("cldd_ScheduleJobGroup", "", F("cldd_ScheduleJobGroup", "1", "dd_SSISNo", "0"));
        Has(site, "I Claims feed");
        RowLink(site, "lbt_FileImportStatus", "I Claims feed");
        Has(site, "claims_20261020.txt 1200 Loaded");
        // Closing the file panel removes the file rows from the page.
        site.Click("bt_CloseFileImportStatus");
        Assert.DoesNotContain("claims_20261020.txt", T(site));
    }
}
