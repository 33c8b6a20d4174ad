using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>
/// Area M1: the VELLENOR, RPA and QA dashboard screens. Reports open from the menu folder
/// "VELLENOR, RPA and QA"; the error response page opens in the frame that the VELLENOR
/// processor and auditor fill, at the address they build.
/// </summary>
public class M1Tests
{
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    static string T(string html) => System.Text.RegularExpressions.Regex.Replace(Site.Text(html), @"\s+", " ");

    [Fact]
    public void TimeToProcessListsTheChosenSampleTypesClaimsWithTheirDays()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "VELLENOR Time to Process");
        Assert.Contains("VELLENOR Panel", html);
        Assert.DoesNotContain("VELLENOR Retired", html);
        var text = T(site.Click("btn_RefreshSamples", F("lb_SampleType", "13001")));
        Assert.Contains("VL-13001", text);
        Assert.Contains("7", text);
        Assert.DoesNotContain("VL-13002", text);
    }

    [Fact]
    public void ErrorResponseSavesADeclineWithItsRemovalReasonAndComments()
    {
        var site = Site.LoggedIn();
        var url = "VELLENOR_Audit_Response.aspx?JTN=20&UE=13002&UC=13002&AS=1";
        var html = site.Get(url);
        Assert.DoesNotContain("clrbl_RemovalReason", html);
        html = site.PostBack("rbl_Response$1", "", F("rbl_Response", "D"));
        Assert.Contains("clrbl_RemovalReason", html);
        site.Click("bt_Save", F("clrbl_RemovalReason", "1", "tb_Comment", "Not an error after all"));
        html = site.Get(url);
        Assert.Matches("value=\"D\" checked", html);
        Assert.Contains("Not an error after all", html);
    }

    [Fact]
    public void ErrorResponseAsksForARemovalReasonOnlyOfJobType20()
    {
        var site = Site.LoggedIn();
        site.Get("VELLENOR_Audit_Response.aspx?JTN=19&UE=13003&UC=13003&AS=1");
        Assert.DoesNotContain("clrbl_RemovalReason", site.PostBack("rbl_Response$1", "", F("rbl_Response", "D")));
    }

    [Fact]
    public void RpaInventoryReleasesTheHeldClaimsOfOneSample()
    {
        var site = Site.LoggedIn();
        var text = T(ATests.OpenFromMenu(site, "RPA Inventory"));
        Assert.Contains("RPA Facets 1 Release 40 30 10", text);
        Assert.Contains("Total 60 45 15", text);
        text = T(site.PostBack("gv_SampleList", "Select$0"));
        Assert.Contains("RPA Facets 1 40 30 0", text);
        Assert.Contains("RPA NASCO 1 Release 20 15 5", text);
    }

    [Fact]
    public void RpaInventoryReleaseAllClearsEverySampleOfTheTypeAndMonthOnly()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "RPA Inventory");
        var text = T(site.PostBack("dd_SampleType", "", F("dd_SampleType", "13002")));
        Assert.Contains("Total 17 3 14", text);
        text = T(site.Click("bt_SaveHoldReason", F("tb_ReleaseAll", "2")));
        Assert.Contains("Total 17 3 0", text);
        text = T(site.PostBack("dd_SampleType", "", F("dd_SampleType", "13001")));
        Assert.Contains("RPA NASCO 1", text);
    }

    static Site QaDashboard(string manager, string strata = null)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Dashboard");
        site.PostBack("dd_ManagerList", "", F("dd_ManagerList", manager));
        var f = F("dd_FromMonth", "2026-10-01", "dd_ToMonth", "2026-11-01");
        if (strata != null) f["cb_ShowStrata"] = "on";
        site.Click("btn_Go", f);
        return site;
    }

    [Fact]
    public void QaDashboardCountsAManagersAuditsAndListsTheClaimsBehindACount()
    {
        var site = QaDashboard("13001");
        Assert.Contains("All 4 1 1 1 1 1", T(site.Html));
        var link = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*lbt_Error)'").Groups[1].Value;
        var text = T(site.PostBack(link));
        Assert.Contains("Claims with Error", text);
        Assert.Contains("QA-13001", text);
        Assert.DoesNotContain("QA-13002", text);
    }

    [Fact]
    public void QaDashboardByQmKeepsToTheChosenMonthsAndSplitsByStrata()
    {
        var text = T(QaDashboard("0", "strata").Html);
        Assert.Contains("Quinn Manager High dollar 1 1 0 0 0 1", text);
        Assert.Contains("Quinn Manager Random 3 0 1 1 1 0", text);
        Assert.Contains("Riley Manager High dollar 1 1 0 0 0 1", text);
    }

    [Fact]
    public void QaDashboardShowsTheAnswerToAnSmeQuestion()
    {
        var site = QaDashboard("13001");
        var link = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*lbt_SME)'").Groups[1].Value;
        Assert.Contains("Is the rider covered?", T(site.PostBack(link)));
        Assert.Contains("Yes, under plan B.", T(site.PostBack("gv_ClaimList_SME", "Select$0")));
    }

    [Fact]
    public void RootCauseListsTheErrorsOfTheChosenDatesAndUnitWithTheirSops()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR Root Cause");
        var text = T(site.Click("bt_Search", F("txt_StartDate", "11/01/2026", "txt_EndDate", "11/30/2026", "cldd_BusinessOrg", "1")));
        Assert.Contains("VL-13001 11/10/2026 Pat Processor Financial Keying", text);
        Assert.DoesNotContain("VL-13002", text);
        Assert.DoesNotContain("VL-13003", text);
        Assert.Contains("VL-13001 Panel pricing SOP 4.2", T(site.PostBack("Mn_ReportType", "2")));
    }

    [Fact]
    public void TrendsByCmListsAProcessorsErrorsOfTheChosenMonths()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Trends by CM");
        var text = T(site.Click("bt_Search", F("dd_Processor", "13021", "dd_FromMonth", "2026-10-01", "dd_ToMonth", "2026-11-01")));
        Assert.Contains("VL-13003 10/15/2026 Pat Processor Financial Edit missing", text);
        Assert.Contains("VL-13001 11/10/2026 Pat Processor Financial Keying", text);
        Assert.DoesNotContain("VL-13002", text);
    }

    [Fact]
    public void TrendsByCmShowsNothingForMonthsOutOfOrder()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Trends by CM");
        var text = T(site.Click("bt_Search", F("dd_FromMonth", "2026-11-01", "dd_ToMonth", "2026-10-01")));
        Assert.Contains("The months must be in order and in one year.", text);
        Assert.DoesNotContain("VL-1300", text);
    }

    static Site QmInventory()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR QM Inventory");
        site.Click("btn_Search", F("lb_SampleType", "13001", "txt_StartDate", "11/01/2026", "txt_EndDate", "11/30/2026"));
        return site;
    }

    [Fact]
    public void QmInventoryCountsClaimsByDateAndStageAndAssignsAnAuditor()
    {
        var site = QmInventory();
        Assert.Contains("11/16/2026 2 0 1 0 0 3", T(site.Html));
        var text = T(site.PostBack("gv_ReportInventory", "1$1"));
        Assert.Contains("11/16/2026: New", text);
        Assert.Contains("VL-13004", text);
        Assert.DoesNotContain("VL-13013", text);
        site.Click("gv_ClaimList$ctl02$ctl00", F("gv_ClaimList$ctl02$ddl_AuditorName", "2"));
        site.PostBack("lbt_BackToSearch");
        var html = site.PostBack("gv_ReportInventory", "1$1");
        Assert.Contains("Alice Auditor", Regex.Match(html, "VL-13004.*?</tr>", RegexOptions.Singleline).Value);
        Assert.DoesNotContain("ddl_AuditorName", Regex.Match(html, "VL-13004.*?</tr>", RegexOptions.Singleline).Value);
    }

    [Fact]
    public void QmInventoryFooterListsTheStageOverTheWholeRange()
    {
        var site = QmInventory();
        // footer totals: New 2, Processor Review 1, Panel Review 1, Complete 1
        var links = Regex.Matches(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('(gv_ReportInventory\$[^']*)',''\)");
        Assert.Equal(4, links.Count);
        var text = T(site.PostBack(links[1].Groups[1].Value));
        Assert.Contains("11/01/2026 - 11/30/2026: Processor Review", text);
        Assert.Contains("VL-13006", text);
    }

    [Fact]
    public void ErrorScreenChargesANewErrorWithTheSopFoundBySearch()
    {
        var site = Site.LoggedIn();
        site.Get("VELLENOR_Audit_ErrorScreen.aspx?Mode=I&UC=13005&JTN=20&UE=0&AS=3");
        site.Click("bt_SearchSOP", F("tb_SearchSOP", "stop"));
        Assert.Contains("Stop loss notification SOP", site.PostBack("dgv_SOPList", "Select$0"));
        var html = site.Click("bt_Save", F("cldd_BusinessOrg", "1", "clrbt_ErrorType", "2", "clrbt_ErrorFlag", "1", "clrbt_ErrorLevel", "2",
            "tb_SOPStep", "3.1", "dd_Driver", "Process", "dd_RootCause1", "Policy", "tb_ErrorComments", "Notice not sent"));
        Assert.Contains("bt_SubmitError", html);
        html = site.Get("VELLENOR_Audit_ErrorScreen.aspx?Mode=U&UC=13005&JTN=20&UE=13101&AS=3");
        Assert.Contains("Notice not sent", html);
        Assert.Contains("Stop loss notification SOP", html);
        Assert.Contains("value=\"3.1\"", html);
    }

    [Fact]
    public void ErrorScreenRefusesAThirdRootCauseWithoutASecond()
    {
        var site = Site.LoggedIn();
        site.Get("VELLENOR_Audit_ErrorScreen.aspx?Mode=U&UC=13003&JTN=20&UE=13003&AS=3");
        var html = site.Click("bt_Update", F("dd_RootCause3", "Training", "tb_ErrorComments", "Changed"));
        Assert.Contains("Choose the second root cause before the third.", html);
        Assert.DoesNotContain("Changed", site.Get("VELLENOR_Audit_ErrorScreen.aspx?Mode=U&UC=13003&JTN=20&UE=13003&AS=3"));
    }

    /// <summary>Opens a work list from the menu and views the claim with this claim ID.</summary>
    static Site OpenClaim(string menu, string claimId)
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, menu);
        var row = Regex.Match(html, claimId + @"</td>.*?name=""(uc_InventoryList_Review\$gv_InventoryList\$ctl\d+\$bt_Select)""", RegexOptions.Singleline);
        Assert.True(row.Success, claimId + " not in the work list");
        site.Click(row.Groups[1].Value);
        return site;
    }

    static Site AuditorClaim(string claimId) => OpenClaim("VELLENOR Auditor", claimId);

    [Fact]
    public void AuditorOpensAClaimFromTheWorkListAndSubmitsItsDetails()
    {
        var site = AuditorClaim("VL-13009");
        var text = T(site.Html);
        Assert.Contains("VL-13009 VELLENOR Panel Facets 12/01/2026 Pat Processor 1,000.00 900.00 False", text);
        Assert.Contains("Financial Pricing Team Panel pricing SOP", text);
        var f = F("uc_ClaimDetails_Review$dv_ClaimDetailsCol1$dd_NHAuditResult", "2", "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$tb_SHPaidAmount", "800",
            "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$dd_StoplossNotification", "N", "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$dd_PanelLOC", "Y");
        // Under Mono the first submit validates before the page hands the claim's error type to
        // the details control (Mono's DetailsView.UpdateItem does not validate again), so it stops
        // at the SH paid amount; the second one saves.
        Assert.Contains("SH paid amount must be entered", T(site.Click("bt_Submit", f)));
        text = T(site.Click("bt_Submit"));
        Assert.Contains("Work in progress", text);
        Assert.Contains("VL-13011", text);
        Assert.DoesNotContain("VL-13009", text);
    }

    [Fact]
    public void AuditorAddsAnErrorInTheErrorScreenFrame()
    {
        var site = AuditorClaim("VL-13011");
        Assert.Contains("VL-13011", T(site.Html));
        var html = WebUtility.HtmlDecode(site.Click("lbt_AddNewError"));
        Assert.Contains("VELLENOR_Audit_ErrorScreen.aspx?Mode=I&UC=13011&JTN=20&UE=0&AS=2", html);
    }

    [Fact]
    public void ProcessorAnswersTheAuditorsErrorAndSubmitsTheClaim()
    {
        var site = OpenClaim("VELLENOR Processor", "VL-13013");
        var text = T(site.Html);
        Assert.Contains("VL-13013", text);
        Assert.Contains("Procedural Panel Team Stop loss notification SOP Stop loss notice missing Awaiting response", text);
        var html = WebUtility.HtmlDecode(site.PostBack("gv_ErrorList$ctl02$lbt_Response"));
        var src = Regex.Match(html, @"src=""\./(VELLENOR_Audit_Response\.aspx\?[^""]*)""").Groups[1].Value;
        Assert.Equal("VELLENOR_Audit_Response.aspx?JTN=21&UE=13005&UC=13013&AS=3", src);
        var frame = Site.LoggedIn();
        frame.Get(src);
        frame.Click("bt_Save", F("rbl_Response", "A", "tb_Comment", "Notice resent"));
        Assert.Contains("Stop loss notice missing Accepted", T(site.Click("bt_RespondError")));
        Assert.Contains("value=\"Submit\"", site.Html);
        text = T(site.Click("bt_Submit"));
        Assert.Contains("Review", text);
        Assert.DoesNotContain("VL-13013", text);
    }

    [Fact]
    public void ProcessorCannotSubmitWhileAnErrorAwaitsItsAnswer()
    {
        var site = OpenClaim("VELLENOR Processor", "VL-13012");
        Assert.Contains("Panel letter late Awaiting response", T(site.Html));
        Assert.Contains("Respond to every error before submitting.", site.Click("bt_Submit"));
        Assert.Contains("VL-13012", T(site.Html));
    }

    [Fact]
    public void RpaAuditListsTheAuditorsClaimsInProgressAndOpensOne()
    {
        var site = Site.LoggedIn();
        var text = T(ATests.OpenFromMenu(site, "RPA Audit"));
        Assert.Contains("RPA-13001 RPA Facets 1 410.00 False", text);
        Assert.DoesNotContain("RPA-13002", text);
        text = T(site.PostBack("gv_ClaimList", "Select$0"));
        Assert.Contains("RPA-13001", text);
        Assert.Contains("Rita Robot", text);
    }

    [Fact]
    public void RpaAuditHandsOutNewClaimsOneAfterAnotherUntilNoneIsLeft()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "RPA Audit");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "13002"));
        Assert.Contains("Otto Mate", T(site.PostBack("mn_AuditScreen", "1")));
        Assert.Contains("Bo Tull", T(site.Click("bt_Submit")));
        Assert.Contains("There is no new claim to audit.", T(site.Click("bt_Submit")));
    }

    [Fact]
    public void ProcessorLogsAClaimAsADraftAndRefusesABadDate()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR Processor (Log Claims)");
        var html = site.Click("gv_ClaimList$ctl02$bt_Hold", F("gv_ClaimList$ctl02$txt_ClaimID", "VL-NEW-2", "gv_ClaimList$ctl02$tb_DateEffective", "2026-12-07"));
        Assert.Contains("Enter the date as MM/DD/YYYY.", html);
        site.Click("gv_ClaimList$ctl02$bt_Hold", F("gv_ClaimList$ctl02$txt_ClaimID", "VL-NEW-1", "gv_ClaimList$ctl02$tb_DateEffective", "12/07/2026",
            "gv_ClaimList$ctl02$txt_AccountName", "Beta LLC"));
        html = ATests.OpenFromMenu(site, "VELLENOR Processor (Log Claims)");
        Assert.Contains("value=\"VL-NEW-1\"", html);
        Assert.Contains("value=\"Beta LLC\"", html);
    }

    [Fact]
    public void GroupSampleReportShowsTheChosenGroupsAccuracyByMonthWithinTheDates()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR Group Sample");
        Assert.Single(Regex.Matches(Regex.Match(site.Html, @"cldd_SampleType"".*?</select>", RegexOptions.Singleline).Value, "<option"));
        var html = site.PostBack("uc_SearchGroupSample$cldd_SampleType", "", F("uc_SearchGroupSample$cldd_SampleType", "10"));
        Assert.Contains("VELLENOR 250K Medical", html);
        var text = T(site.PostBack("uc_SearchGroupSample$gv_GroupList", "Select$1"));
        Assert.Contains("2026-01 4 1 75.00", text);
        Assert.Contains("2026-02 1 0 100.00", text);
        text = T(site.Click("bt_Search", F("txt_StartDate", "2026-01-15", "txt_EndDate", "2026-01-31")));
        Assert.Contains("2026-01 3 1 66.67", text);
        Assert.DoesNotContain("2026-02", text);
    }
}
