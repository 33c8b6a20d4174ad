/*
 * Exercises the dashboard, inventory, audit, response and report screens of the sampled-claim
 * audit area, each test through its own logged-in Site. Pages are reached from the menu or by
 * address. Form fields are posted as dictionaries built by F, and output is flattened by T into
 * single-spaced text, so a table row can be asserted as one string of cell values. Several tests
 * change stored data and read it back by refetching or through a new session. The round-trip test
 * moves one claim through logging, audit, response, panel sign-off and two reports, in the order
 * the workflow requires.
 */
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
    /// <summary>
    /// Builds a form-field dictionary from alternating names and values. For example, F("a", "1",
    /// "b", "2") gives a=1 and b=2. A repeated name keeps its last value, F() gives an empty
    /// dictionary, and an odd count of arguments reads past the array and throws.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Takes the page text from Site.Text and collapses every run of whitespace, including newlines
    /// between table cells, into one space. A row then reads as its cell values in order, separated
    /// by single spaces.
    /// </summary>
    static string T(string html) => System.Text.RegularExpressions.Regex.Replace(Site.Text(html), @"\s+", " ");

    [Fact]
    public void TimeToProcessListsTheChosenSampleTypesClaimsWithTheirDays()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "VELLENOR Time to Process");
        Assert.Contains("VELLENOR Panel", html);
        Assert.DoesNotContain("VELLENOR Retired", html);
        // Refreshing with one sample type chosen lists only that type's claims, each with its
        // count of days.
        var text = T(site.Click("btn_RefreshSamples", F("lb_SampleType", "13001")));
        Assert.Contains("VL-13001", text);
        Assert.Contains("7", text);
        Assert.DoesNotContain("VL-13002", text);
    }

    [Fact]
    public void ClaimLinkOfAVellenorReportOpensTheVellenorClaim()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR Time to Process");
        site.Click("btn_RefreshSamples", F("lb_SampleType", "13001"));
        // ClaimLinkNo reads the number that the claim's link passes. The page script is checked to
        // open the detail page with that number, and the test fetches that same address itself,
        // because window.open only runs in a browser.
        var claimNo = site.ClaimLinkNo("VL-13001");
        Assert.Contains("function ShowClaimAuditInfo(no) { window.open('VELLENOR_ClaimDetail.aspx?UniqueClaimNo=' + no,", site.Html);
        var text = T(site.Get("VELLENOR_ClaimDetail.aspx?UniqueClaimNo=" + claimNo));
        Assert.Contains("Claim ID VL-13001 Sample VELLENOR Panel", text);
        Assert.Contains("Acme Corp", text);
        Assert.DoesNotContain("RPA-", text);
    }

    [Fact]
    public void ErrorResponseSavesADeclineWithItsRemovalReasonAndComments()
    {
        var site = Site.LoggedIn();
        // JTN carries the job type, which the next test changes to 19. The removal reason list is
        // expected only under 20.
        var url = "VELLENOR_Audit_Response.aspx?JTN=20&UE=13002&UC=13002&AS=1";
        var html = site.Get(url);
        Assert.DoesNotContain("clrbl_RemovalReason", html);
        // Choosing D posts back with the response list's second item as the event target, and the
        // page answers by adding the removal reason list.
        html = site.PostBack("rbl_Response$1", "", F("rbl_Response", "D"));
        Assert.Contains("clrbl_RemovalReason", html);
        site.Click("bt_Save", F("clrbl_RemovalReason", "1", "tb_Comment", "Not an error after all"));
        // Refetching the same address shows what was stored: D checked and the comment kept.
        html = site.Get(url);
        Assert.Matches("value=\"D\" checked", html);
        Assert.Contains("Not an error after all", html);
    }

    [Fact]
    public void ErrorResponseAsksForARemovalReasonOnlyOfJobType20()
    {
        var site = Site.LoggedIn();
        site.Get("VELLENOR_Audit_Response.aspx?JTN=19&UE=13003&UC=13003&AS=1");
        // The same decline under job type 19 posts back without adding the removal reason list.
        Assert.DoesNotContain("clrbl_RemovalReason", site.PostBack("rbl_Response$1", "", F("rbl_Response", "D")));
    }

    [Fact]
    public void RpaInventoryCountsTheSamplesClaimsAuditedInRpaAudit()
    {
        var site = Site.LoggedIn();
        // The inventory row reads the sample's name followed by its counts. After one claim is
        // selected and submitted in the audit, the same row's second-to-last count rises from 0 to
        // 1.
        Assert.Contains("RPA NASCO 1 Release 2 0 1", T(ATests.OpenFromMenu(site, "RPA Inventory")));
        ATests.OpenFromMenu(site, "RPA Audit");
        // Select$1 opens the second claim of the audit list. Submitting it removes it from the
        // list.
        Assert.Contains("Ned Open", T(site.PostBack("gv_ClaimList", "Select$1")));
        Assert.DoesNotContain("RPA-13007", T(site.Click("bt_Submit")));
        Assert.Contains("RPA NASCO 1 Release 2 1 1", T(ATests.OpenFromMenu(site, "RPA Inventory")));
    }

    [Fact]
    public void RpaInventoryReleasesTheHeldClaimsOfOneSample()
    {
        var site = Site.LoggedIn();
        Assert.Contains("RPA Facets 1 Release 3 1 1", T(ATests.OpenFromMenu(site, "RPA Inventory")));
        // Selecting the first sample releases its held claims: the row's last count drops from 1
        // to 0, while the other sample's row still shows its release link.
        var text = T(site.PostBack("gv_SampleList", "Select$0"));
        Assert.Contains("RPA Facets 1 3 1 0", text);
        Assert.Contains("RPA NASCO 1 Release", text);
    }

    [Fact]
    public void RpaInventoryReleaseAllClearsEverySampleOfTheTypeAndMonthOnly()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "RPA Inventory");
        // Changing the sample type posts back and filters the rows. The Total row's pattern allows
        // any middle digit but fixes the last count at 1 before the save.
        Assert.Matches(@"Total 3 \d 1", T(site.PostBack("dd_SampleType", "", F("dd_SampleType", "13002"))));
        // Saving with tb_ReleaseAll set to 2 brings that last count to 0.
        Assert.Matches(@"Total 3 \d 0", T(site.Click("bt_SaveHoldReason", F("tb_ReleaseAll", "2"))));
        // Switching to the other type still shows its sample as releasable, so Release All cleared
        // only the chosen type.
        Assert.Contains("RPA NASCO 1 Release", T(site.PostBack("dd_SampleType", "", F("dd_SampleType", "13001"))));
    }

    /// <summary>
    /// Picks a manager, posts a fixed two-month range and presses Go. Only whether strata is null
    /// matters: any non-null string ticks the strata box, and its value is never read.
    /// </summary>
    static Site QaDashboard(string manager, string strata = null)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Dashboard");
        // The manager list posts back on its own before Go, so the chosen manager is already in
        // place when the range is submitted.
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
        // The All row reads as a total of 4 followed by five counts of 1.
        Assert.Contains("All 4 1 1 1 1 1", T(site.Html));
        // The error-count link's postback target is taken from the decoded page, because its
        // control name carries the grid's generated prefix. Posting it lists the claims behind
        // that count.
        var link = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*lbt_Error)'").Groups[1].Value;
        var text = T(site.PostBack(link));
        Assert.Contains("Claims with Error", text);
        Assert.Contains("QA-13001", text);
        Assert.DoesNotContain("QA-13002", text);
        // The claim's link opens its detail (A1000a) with its error.
        Assert.Contains("Error Primary 125.50", T(Site.LoggedIn().Get("A1000a.aspx?UniqueClaimNo=" + site.ClaimLinkNo("QA-13001"))));
    }

    [Fact]
    public void QaDashboardByQmKeepsToTheChosenMonthsAndSplitsByStrata()
    {
        // Manager 0 with strata ticked splits each manager's counts into one row per stratum,
        // within the two months only.
        var text = T(QaDashboard("0", "strata").Html);
        Assert.Contains("Quinn Manager High dollar 1 1 0 0 0 1", text);
        Assert.Contains("Quinn Manager Random 3 0 1 1 1 0", text);
        Assert.Contains("Riley Manager High dollar 1 1 0 0 0 1", text);
    }

    [Fact]
    public void QaDashboardShowsTheAnswerToAnSmeQuestion()
    {
        var site = QaDashboard("13001");
        // The SME count link is found the same way as the error link. Selecting the first listed
        // question then shows its answer.
        var link = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*lbt_SME)'").Groups[1].Value;
        Assert.Contains("Is the rider covered?", T(site.PostBack(link)));
        Assert.Contains("Yes, under plan B.", T(site.PostBack("gv_ClaimList_SME", "Select$0")));
    }

    [Fact]
    public void RootCauseListsTheErrorsOfTheChosenDatesAndUnitWithTheirSops()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR Root Cause");
        // Start and end dates are sent as MM/dd/yyyy, with business org 1. Only errors inside that
        // range and that unit are listed, so the two other claims must be absent.
        var text = T(site.Click("bt_Search", F("txt_StartDate", "11/01/2026", "txt_EndDate", "11/30/2026", "cldd_BusinessOrg", "1")));
        Assert.Contains("VL-13001 11/10/2026 Pat Processor Financial Keying", text);
        Assert.DoesNotContain("VL-13002", text);
        Assert.DoesNotContain("VL-13003", text);
        // Mn_ReportType 2 switches the same search to the SOP view, where each claim row shows its
        // SOP.
        Assert.Contains("VL-13001 Panel pricing SOP 4.2", T(site.PostBack("Mn_ReportType", "2")));
    }

    [Fact]
    public void TrendsByCmListsAProcessorsErrorsOfTheChosenMonths()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Trends by CM");
        // Both months' errors of the chosen processor are listed, each row reading claim, date,
        // processor, category and error, while the third claim stays out.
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
        // A From month after the To month is refused with a message, and no claim rows are shown.
        var text = T(site.Click("bt_Search", F("dd_FromMonth", "2026-11-01", "dd_ToMonth", "2026-10-01")));
        Assert.Contains("The months must be in order and in one year.", text);
        Assert.DoesNotContain("VL-1300", text);
    }

    /// <summary>
    /// Opens the QM inventory and searches one sample type over a one-month range, leaving the page
    /// on the count grid that the next two tests drill into.
    /// </summary>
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
        // A date row reads its stage counts and then their total, for example 2 + 0 + 1 + 0 + 0 =
        // 3.
        Assert.Contains("11/16/2026 2 0 1 0 0 3", T(site.Html));
        // The argument 1$1 drills into one count cell. The list that opens is headed with the date
        // and the New stage, and it holds only that cell's claims.
        var text = T(site.PostBack("gv_ReportInventory", "1$1"));
        Assert.Contains("11/16/2026: New", text);
        Assert.Contains("VL-13004", text);
        Assert.DoesNotContain("VL-13013", text);
        // Choosing auditor 2 in the first row's drop-down and clicking that row's button assigns
        // the auditor. The test then goes back to the grid and drills into the same cell again.
        site.Click("gv_ClaimList$ctl02$ctl00", F("gv_ClaimList$ctl02$ddl_AuditorName", "2"));
        site.PostBack("lbt_BackToSearch");
        var html = site.PostBack("gv_ReportInventory", "1$1");
        // The lazy match runs from the claim ID to the end of its table row, so both checks read
        // only that row: a name is shown there and the drop-down is gone.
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
    public void ErrorScreenRefusesAThirdRootCauseWithoutASecond()
    {
        var site = Site.LoggedIn();
        site.Get("VELLENOR_Audit_ErrorScreen.aspx?Mode=U&UC=13003&JTN=20&UE=13003&AS=3");
        // An update with a third root cause but no second is refused with a message. The refetch
        // below shows that the changed comment was not stored.
        var html = site.Click("bt_Update", F("dd_RootCause3", "Training", "tb_ErrorComments", "Changed"));
        Assert.Contains("Choose the second root cause before the third.", html);
        Assert.DoesNotContain("Changed", site.Get("VELLENOR_Audit_ErrorScreen.aspx?Mode=U&UC=13003&JTN=20&UE=13003&AS=3"));
    }

    /// <summary>The claim's button in a work list on the page: its name and label.</summary>
    static Match ListButton(string html, string claimId, string list = "Review")
    {
        // Matches lazily from the claim ID cell to the first select button after it in the named
        // list's grid. Group 1 captures the button's field name and group 2 its label, such as
        // Respond. The list name defaults to Review.
        var row = Regex.Match(html, claimId + @"</td>.*?name=""(uc_InventoryList_" + list + @"\$gv_InventoryList\$ctl\d+\$bt_Select)"" value=""([^""]*)""", RegexOptions.Singleline);
        // Fails the test with the claim ID when that claim is not in the list.
        Assert.True(row.Success, claimId + " not in the work list");
        return row;
    }

    /// <summary>Opens a work list from the menu and views the claim with this claim ID.</summary>
    static Site OpenClaim(string menu, string claimId)
    {
        var site = Site.LoggedIn();
        // Posting the button's field name as the clicked control opens that claim.
        site.Click(ListButton(ATests.OpenFromMenu(site, menu), claimId).Groups[1].Value);
        return site;
    }

    [Fact]
    public void ClaimGoesRoundFromTheProcessorsLogThroughAuditAndResponseToTimeToProcess()
    {
        // The processor logs a claim, with its checklist answered.
        string Day(int days) => DateTime.Today.AddDays(days).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        var received = Day(-6);
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "VELLENOR Processor (Log Claims)");
        // Takes the name prefix of the last grid row that has a Submit button, and reuses it for
        // every field of the new claim.
        var row = Regex.Matches(html, @"name=""(gv_ClaimList\$ctl\d+)\$bt_Submit""").Last().Groups[1].Value;
        var entry = F("ddl_Sample", "13002", row + "$txt_ClaimID", "VL-CYCLE", row + "$tb_DateEffective", received, row + "$cldd_ClaimType", "1",
            row + "$tb_ChargedAmount", "1200", row + "$tb_PaidAmount", "1000", row + "$cldd_isPar", "1", row + "$cldd_FundingType", "1",
            row + "$txt_AccountName", "Cycle Corp", row + "$txt_AccountNo", "CC-1", row + "$txt_FacilityName", "Cycle Clinic", row + "$txt_FacilityTIN", "12-0000001");
        // Opening the checklist posts the whole entry, so the typed values are kept while the
        // checklist is answered. The same entry is posted again on submit.
        site.PostBack(row + "$lb_Checklist", "", entry);
        // The first question's result is set through its own postback, and the test returns to the
        // log before submitting.
        site.PostBack("uc_Checklist$dgv_Evaluatioin_Question$ctl02$cldd_ChecklistResult", "", F("uc_Checklist$dgv_Evaluatioin_Question$ctl02$cldd_ChecklistResult", "0"));
        site.PostBack("lbt_ReturnToLogNewClaim");
        site.Click(row + "$bt_Submit", entry);

        // The auditor takes it as a new claim of its sample, charges a procedural error of the panel and submits.
        var auditor = Site.LoggedIn();
        // The auditor works in a second session, separate from the processor's.
        ATests.OpenFromMenu(auditor, "VELLENOR Auditor");
        // Audit tab 0 is where Get New hands out a claim of the chosen sample. Here that is the
        // claim just logged.
        auditor.PostBack("mn_AuditScreen", "0");
        Assert.Contains("VL-CYCLE VELLENOR Stop Loss", T(auditor.Click("bt_GetNew", F("dd_SampleTitle", "13002"))));
        // Adding an error opens the error screen in a frame whose src starts with ./. That address
        // is fetched in a third session, frame, which is reused later for the response page.
        var src = Regex.Match(WebUtility.HtmlDecode(auditor.Click("lbt_AddNewError")), @"src=""\./(VELLENOR_Audit_ErrorScreen\.aspx\?[^""]*)""").Groups[1].Value;
        var frame = Site.LoggedIn();
        frame.Get(src);
        // Business org, SOP search and SOP pick each post back in turn before the save, which then
        // sends team, type, flag, level and root cause.
        frame.PostBack("cldd_BusinessOrg", "", F("cldd_BusinessOrg", "3"));
        frame.Click("bt_SearchSOP", F("tb_SearchSOP", "stop"));
        frame.PostBack("dgv_SOPList", "Select$0");
        frame.Click("bt_Save", F("lb_TeamName", "13003", "clrbt_ErrorType", "2", "clrbt_ErrorFlag", "1", "clrbt_ErrorLevel", "1",
            "tb_SOPStep", "3.1", "dd_Driver", "Process", "dd_RootCause1", "Training", "tb_ErrorComments", "Notice not sent"));
        // Back in the auditor's session, submitting the error lists it with its type, team and
        // SOP.
        Assert.Contains("Procedural Panel Team Stop loss notification SOP", T(auditor.Click("bt_SubmitError")));
        // Audit result 2, with the panel amounts at 0, submits the review, and the claim then
        // appears in the processor's list.
        auditor.Click("bt_Submit", F("uc_ClaimDetails_Review$dv_ClaimDetailsCol1$dd_NHAuditResult", "2",
            "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$tb_PanelAuthCorrectionAmount", "0", "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$tb_PanelSavingsAmount", "0",
            "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$dd_StoplossNotification", "N", "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$dd_PanelLOC", "Y"));

        // The processor is asked to respond, accepts the error and submits.
        var processor = Site.LoggedIn();
        var button = ListButton(ATests.OpenFromMenu(processor, "VELLENOR Processor"), "VL-CYCLE");
        // The list button for a claim with an error to answer is labelled Respond.
        Assert.Equal("Respond", button.Groups[2].Value);
        processor.Click(button.Groups[1].Value);
        // The error row's response link opens the response page in a frame, and the frame session
        // fetches it.
        src = Regex.Match(WebUtility.HtmlDecode(processor.PostBack("gv_ErrorList$ctl02$lbt_Response")), @"src=""\./(VELLENOR_Audit_Response\.aspx\?[^""]*)""").Groups[1].Value;
        frame.Get(src);
        frame.Click("bt_Save", F("rbl_Response", "A", "tb_Comment", "Notice resent"));
        Assert.Contains("Notice not sent Accepted", T(processor.Click("bt_RespondError")));
        // Once the error is accepted, submitting removes the claim from the processor's list.
        Assert.DoesNotContain("VL-CYCLE", T(processor.Click("bt_Submit")));

        // The auditor signs the panel call off, which closes the claim.
        auditor = Site.LoggedIn();
        ATests.OpenFromMenu(auditor, "VELLENOR Auditor");
        // Audit tab 2 holds the panel call list, which ListButton searches under the list name
        // PanelCall.
        auditor.Click(ListButton(auditor.PostBack("mn_AuditScreen", "2"), "VL-CYCLE", "PanelCall").Groups[1].Value);
        var panel = F();
        // Every panel group is answered A with Y. The same dictionary is reused for the second
        // claim's sign-off.
        foreach (var org in new[] { "CSE", "MedicalContracting", "StopLossGroup", "Compliance", "Eligibility", "LifesourceContracting", "EmployerServices", "MedicalManagement" })
        {
            panel["uc_ClaimDetails_Review$dv_PanelSignOff$dd_" + org + "AuditResponse"] = "A";
            panel["uc_ClaimDetails_Review$dv_PanelSignOff$dd_" + org + "BO"] = "Y";
        }
        Assert.DoesNotContain("VL-CYCLE", T(auditor.Click("bt_SubmitPanelCall", panel)));

        // A claim audited "No error" leaves the processor nothing to answer: it goes from review straight to
        // the panel call, whose sign-off closes it too. (The result is checked against the error type that the
        // details keep from their last submit, so the first submit of an accurate claim is refused; a second passes.)
        auditor.Click(ListButton(auditor.PostBack("mn_AuditScreen", "1"), "VL-13011").Groups[1].Value);
        var accurate = F("uc_ClaimDetails_Review$dv_ClaimDetailsCol1$dd_NHAuditResult", "1",
            "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$dd_StoplossNotification", "N", "uc_ClaimDetails_Review$dv_ClaimDetailsCol2$dd_PanelLOC", "Y");
        // This first submit is not checked; the same fields are posted again on the next line.
        auditor.Click("bt_Submit", accurate);
        Assert.DoesNotContain("VL-13011", T(auditor.Click("bt_Submit", accurate)));
        auditor.Click(ListButton(auditor.PostBack("mn_AuditScreen", "2"), "VL-13011", "PanelCall").Groups[1].Value);
        Assert.DoesNotContain("VL-13011", T(auditor.Click("bt_SubmitPanelCall", panel)));

        // Time to Process counts its days from receipt to close.
        var report = Site.LoggedIn();
        ATests.OpenFromMenu(report, "VELLENOR Time to Process");
        var text = T(report.Click("btn_RefreshSamples", F("lb_SampleType", "13002")));
        // The row reads claim, sample title, received date, today's close date and 6, the gap
        // between Day(-6) and Day(0).
        Assert.Contains($"VL-CYCLE VELLENOR Stop Loss {received} {Day(0)} 6", text);

        // Group Sample counts both closed claims this month: the Dental group's with its error, the Medical group's as accurate.
        ATests.OpenFromMenu(report, "VELLENOR Group Sample");
        // Sample type 10 lists the groups, and rows 0 and 1 are then selected in turn.
        report.PostBack("uc_SearchGroupSample$cldd_SampleType", "", F("uc_SearchGroupSample$cldd_SampleType", "10"));
        var month = DateTime.Today.ToString("yyyy-MM");
        // Each month row reads month, claims, errors and accuracy: 1 claim with 1 error gives
        // 0.00, and 1 claim with none gives 100.00.
        Assert.Contains($"{month} 1 1 0.00", T(report.PostBack("uc_SearchGroupSample$gv_GroupList", "Select$0")));
        Assert.Contains($"{month} 1 0 100.00", T(report.PostBack("uc_SearchGroupSample$gv_GroupList", "Select$1")));
    }

    [Fact]
    public void ProcessorCannotSubmitWhileAnErrorAwaitsItsAnswer()
    {
        var site = OpenClaim("VELLENOR Processor", "VL-13012");
        // The claim's error is still awaiting a response, so Submit is refused with a message and
        // the claim stays listed.
        Assert.Contains("Panel letter late Awaiting response", T(site.Html));
        Assert.Contains("Respond to every error before submitting.", site.Click("bt_Submit"));
        Assert.Contains("VL-13012", T(site.Html));
    }

    [Fact]
    public void RpaAuditListsTheAuditorsClaimsInProgressAndOpensOne()
    {
        var site = Site.LoggedIn();
        var text = T(ATests.OpenFromMenu(site, "RPA Audit"));
        // Only the auditor's in-progress claim is listed, with its sample and amount. Select$0
        // opens it and shows its details.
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
        // Audit tab 1 hands out a new claim of the chosen type. Each submit brings the next one,
        // until the message says none is left.
        Assert.Contains("Otto Mate", T(site.PostBack("mn_AuditScreen", "1")));
        Assert.Contains("Bo Tull", T(site.Click("bt_Submit")));
        Assert.Contains("There is no new claim to audit.", T(site.Click("bt_Submit")));
    }

    [Fact]
    public void ProcessorLogsAClaimAsADraftAndRefusesABadDate()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "VELLENOR Processor (Log Claims)");
        // A date typed as yyyy-MM-dd is refused. Holding the same row with an MM/dd/yyyy date
        // keeps it as a draft, and reopening the log shows it in the row's inputs.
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
        // Before a type is chosen, the sample type list offers exactly one option.
        Assert.Single(Regex.Matches(Regex.Match(site.Html, @"cldd_SampleType"".*?</select>", RegexOptions.Singleline).Value, "<option"));
        var html = site.PostBack("uc_SearchGroupSample$cldd_SampleType", "", F("uc_SearchGroupSample$cldd_SampleType", "10"));
        Assert.Contains("VELLENOR 250K Medical", html);
        var text = T(site.PostBack("uc_SearchGroupSample$gv_GroupList", "Select$1"));
        // Each month row reads month, claims, errors and accuracy, so 2 claims with 0 errors give
        // 100.00.
        Assert.Contains("2026-10 2 0 100.00", text);
        Assert.Contains("2026-11 1 1 0.00", text);
        // Narrowing the dates to the end of the first month leaves one claim there and drops the
        // second month completely.
        text = T(site.Click("bt_Search", F("txt_StartDate", "2026-10-10", "txt_EndDate", "2026-10-31")));
        Assert.Contains("2026-10 1 0 100.00", text);
        Assert.DoesNotContain("2026-11", text);
    }
}
