/*
 * Drives the p14 audit screens for the auditor, error popup, trainee and rebuttal reviewer through
 * logged-in Site sessions. OpenClaim logs in, opens a menu screen, optionally switches its
 * mn_AuditScreen tab and follows the claim's link with Choose. Popups are reached with OpenFrame,
 * which reads an iframe's src and loads that page in the same session, so later clicks act on the
 * popup. Outcomes are read from the alert('...') script with Alert or from the page text. Each
 * test works on its own seeded claim because submitting, holding or releasing changes that claim's
 * stage.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area L, the p14 audit screens: auditor, error screen, trainee and rebuttal reviewer.</summary>
public class L2Tests
{
    /// <summary>
    /// Builds a field map from alternating name and value arguments; a repeated name keeps its last
    /// value and an odd count throws.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Follows the link (a postback) whose text is text.</summary>
    static string Choose(Site site, string text)
    {
        // Searches the decoded HTML for a postback link with an empty argument whose text is
        // exactly text; Regex.Escape makes text literal, and the first such link wins.
        var m = Regex.Match(System.Net.WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*)',''\)""[^>]*>" + Regex.Escape(text) + "<");
        Assert.True(m.Success, text + " not found in " + Site.Text(site.Html));
        return site.PostBack(m.Groups[1].Value);
    }

    /// <summary>Opens a screen from the menu (on one of its tabs) and the claim claimId on it.</summary>
    static Site OpenClaim(string menu, string claimId, string tab = null)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menu);
        // The tab is posted as the menu's argument, e.g. "2" for released claims, before the claim
        // is chosen on that tab.
        if (tab != null) site.PostBack("mn_AuditScreen", tab);
        Choose(site, claimId);
        return site;
    }

    /// <summary>The page a popup's iframe (iframe_UN2000E or iframe_UN2000R) loads, opened in the same session.</summary>
    static string OpenFrame(Site site, string iframe)
    {
        // Accepts id before or after src, and only a src starting "./"; whichever alternative
        // matched supplies its group, the other group then failing.
        var src = Regex.Match(System.Net.WebUtility.HtmlDecode(site.Html), "<iframe[^>]*id=\"" + iframe + "\"[^>]*src=\"\\./([^\"]*)\"|<iframe[^>]*src=\"\\./([^\"]*)\"[^>]*id=\"" + iframe + "\"");
        Assert.True(src.Success, Site.Text(site.Html));
        // Site.Get returns the popup's HTML and leaves the session on that page.
        return site.Get(src.Groups[1].Success ? src.Groups[1].Value : src.Groups[2].Value);
    }

    /// <summary>
    /// Returns the message of the first alert('...') in the page, or an empty string when there is
    /// none, which the tests use to assert that no alert came.
    /// </summary>
    static string Alert(string html) => Regex.Match(html, @"alert\('([^']*)'\)").Groups[1].Value;

    [Fact]
    public void AuditorOpensAReviewClaimWithItsErrorsRootCausesAndComments()
    {
        // &nbsp; is turned into a space before the text is taken so that phrases split by it still
        // match.
        var text = Site.Text(OpenClaim("P14 Auditor", "P14-61101").Html.Replace("&nbsp;", " "));
        Assert.Contains("Auditor review", text);
        Assert.Contains("P14 Pricing SOP", text);
        Assert.Contains("Training", text);
        Assert.Contains("Overpaid the line by 20.00", text);
    }

    [Fact]
    public void AuditorSubmitsAClaimWithoutErrorsAndItIsReleased()
    {
        var site = OpenClaim("P14 Auditor", "P14-61103");
        var html = site.Click("bt_Submit", F("dv_ClaimType$clrbl_ClaimErrorType", "1", "dv_ClaimType$tb_AllowedAmount", "45.00", "dv_ClaimType$clrbl_DisbursementType", "2"));
        Assert.Equal("The claim is released.", Alert(html));
        // A released claim leaves the auditor's list, and tab 2 lists it.
        Assert.DoesNotContain("P14-61103", html);
        Assert.Contains("P14-61103", site.PostBack("mn_AuditScreen", "2"));
    }

    [Fact]
    public void SecondaryErrorWithoutAPrimaryKeepsTheClaimFromBeingSubmitted()
    {
        var site = OpenClaim("P14 Auditor", "P14-61102");
        var html = site.Click("bt_Submit");
        Assert.Contains("A secondary error needs a primary error on the claim.", html);
        // This refusal is shown on the page, not by an alert.
        Assert.Equal("", Alert(html));
    }

    [Fact]
    public void NotAuditedClaimNeedsCommentsForReasonOtherAndIsReleasedWithThem()
    {
        var site = OpenClaim("P14 Auditor", "P14-61105");
        // Error type 3 makes Submit show the not-audited reason list instead of releasing the
        // claim.
        Assert.Contains("clrbl_NotAuditedReason", site.Click("bt_Submit", F("dv_ClaimType$clrbl_ClaimErrorType", "3")));
        // Reason 8 with empty comments is refused; the same reason with comments releases the
        // claim.
        Assert.Contains("Comments are required for this reason.", site.Click("bt_NotAuditedReason", F("clrbl_NotAuditedReason", "8", "tb_NotAuditedReasonComments", "")));
        Assert.Equal("The claim is released.", Alert(site.Click("bt_NotAuditedReason", F("clrbl_NotAuditedReason", "8", "tb_NotAuditedReasonComments", "Claim voided"))));
        // Reopening the claim from tab 2 shows the saved comments.
        Assert.Contains("Claim voided", OpenClaim("P14 Auditor", "P14-61105", "2").Html.Replace("&nbsp;", " "));
    }

    [Fact]
    public void AuditorPutsAClaimOnHold()
    {
        var site = OpenClaim("P14 Auditor", "P14-61104");
        var html = site.Click("bt_HoldClaim", F("clrbl_OnHoldReason", "1", "tb_OnHoldComments", "Waiting on the provider"));
        Assert.Equal("The claim is on hold.", Alert(html));
        // The tempered pattern stops at </tr>, so "On hold" must lie in the same table row as the
        // claim's link.
        Assert.Matches(new Regex(@"P14-61104</a>((?!</tr>).)*On hold", RegexOptions.Singleline), html);
    }

    [Fact]
    public void ClaimSubmittedInTheAuditorShowsInTheNewHireInventoryUnderItsNewStage()
    {
        var site = OpenClaim("P14 Auditor", "P14-61141");
        Assert.Equal("The claim is sent to the trainee for review.", Alert(site.Click("bt_Submit")));
        // A second session reads the inventory report so the auditor's session is left on its
        // page.
        var report = Site.LoggedIn();
        ATests.OpenFromMenu(report, "NewHire OJT Inventory");
        report.Click("btn_RefreshSamples", F("lb_SampleType", "61105"));
        // New, QR Review, Trainee Review, Rebuttal Review, CP Review, Complete, Total
        Assert.Contains("P14 Inventory Sample 0 0 1 0 0 0 1", Regex.Replace(Site.Text(report.Html), @"\s+", " "));
        // Follows the Trainee Review count link; its list must hold the submitted claim.
        var link = Regex.Match(System.Net.WebUtility.HtmlDecode(report.Html), @"__doPostBack\('([^']*lbt_TraineeReview)'");
        Assert.Contains("P14-61141", report.PostBack(link.Groups[1].Value));
    }

    [Fact]
    public void AuditorTakesANewClaimOfASampleAndEndsTheSession()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "P14 Auditor");
        // Tab 0 is where new claims are taken from a sample.
        site.PostBack("mn_AuditScreen", "0");
        // The first sample gives back only the check-up time, while the second hands out
        // P14-61110.
        Assert.Contains("Last check up time", site.Click("bt_CheckNewClaim", F("dd_SampleTitle", "61103")));
        Assert.Contains("P14-61110", site.Click("bt_CheckNewClaim", F("dd_SampleTitle", "61102")));
        // Ending the session with reason 1 drops the claim from the page, and the next check hands
        // out the same claim again, so it went back to its sample.
        var html = site.Click("bt_CancelClaim", F("clrbl_EndSessionReason", "1"));
        Assert.DoesNotContain("P14-61110", html);
        site.PostBack("mn_AuditScreen", "0");
        Assert.Contains("P14-61110", site.Click("bt_CheckNewClaim", F("dd_SampleTitle", "61102")));
        site.Click("bt_CancelClaim", F("clrbl_EndSessionReason", "2"));
    }

    [Fact]
    public void AuditorChargesAnErrorThroughTheErrorScreen()
    {
        // Production Trending's (CR3015) Business Owner tab: the errors of Dec 2026 under Provider Services.
        int providerServices()
        {
            // Each count opens its own session, so the auditor's session is left where it is.
            var report = Site.LoggedIn();
            ATests.OpenFromMenu(report, "Production Trending");
            report.Click("bt_Search", F("cldd_SampleType", "0", "cldd_Platform", "0", "dd_SampleTitle", "0", "dd_FromMonth", "2026-12-01", "dd_ToMonth", "2026-12-01"));
            // Tab 2 of the report is the Business Owner tab; after the white space is folded, the
            // count is the number that follows "Provider Services".
            var text = Regex.Replace(Site.Text(report.PostBack("Mn_ReportType", "2")), @"\s+", " ");
            var count = Regex.Match(text, @"Provider Services (\d+)");
            Assert.True(count.Success, text);
            return int.Parse(count.Groups[1].Value);
        }
        // The count is taken before the error is charged so that the rise can be checked as
        // exactly one.
        int before = providerServices();
        var site = OpenClaim("P14 Auditor", "P14-61106");
        site.PostBack("lbt_AddNewError");
        // Adding an error loads the error popup, whose page shows Error Level; the SOP search and
        // Save below run on that popup.
        Assert.Contains("Error Level", OpenFrame(site, "iframe_UN2000E"));
        site.Click("bt_SearchSOP", F("tb_SearchSOP", "elig"));
        Choose(site, "P14 Eligibility SOP");
        // Saves the error with its type, flag, level, SOP step, driver, root cause and comments,
        // all posted with the Save.
        var html = site.Click("bt_Save", F("clrbt_ErrorType", "2", "clrbt_ErrorFlag", "1", "clrbt_ErrorLevel", "2", "tb_SOPStep", "Step 9",
            "dd_Driver", "Process", "dd_RootCause1", "Policy", "tb_ErrorComments", "Charged by L2Tests"));
        // After the save the popup still offers the submit button.
        Assert.Contains("bt_SubmitError", html);
        var text = Site.Text(OpenClaim("P14 Auditor", "P14-61106").Html.Replace("&nbsp;", " "));
        Assert.Matches(@"P14 Eligibility SOP\s+Step 9", text);
        Assert.Contains("Charged by L2Tests", text);

        // The root cause report shows the error as the screen saved it: its SOP's business org, the team of the claim's auditor,
        // its type and SOP; Production Trending counts it under its SOP's business org.
        ATests.OpenFromMenu(site, "P14 Root Cause Report");
        // Business org 2 lists the claim with its sample, business org, team and type.
        site.Click("bt_Search", F("cldd_BusinessOrg", "2"));
        Assert.Contains("P14-61106 P14 Review Sample Provider Services UN Claims Team Processing", Regex.Replace(Site.Text(site.Html), @"\s+", " "));
        Assert.Equal(before + 1, providerServices());
        // Tab 2 of the root cause report lists each error's SOP and step.
        site.PostBack("Mn_ReportType", "2");
        Assert.Matches(@"P14-61106\s+P14 Eligibility SOP\s+Step 9", Site.Text(site.Html));
    }

    [Fact]
    public void AuditorChangesAnErrorAndDeletesIt()
    {
        var site = OpenClaim("P14 Auditor", "P14-61107");
        // ctl02 is the first data row's Modify link, which loads the error popup for that error.
        site.PostBack("gv_ErrorList$ctl02$lbt_Modify");
        Assert.Contains("Error the auditor changes", OpenFrame(site, "iframe_UN2000E"));
        // A third root cause without a second is refused; the error stays as it was.
        Assert.Contains("Choose the second root cause before the third.", site.Click("bt_Update", F("dd_RootCause2", "", "dd_RootCause3", "Keying")));
        // Clearing both later root causes passes the check, so the comments are saved.
        site.Click("bt_Update", F("dd_RootCause2", "", "dd_RootCause3", "", "tb_ErrorComments", "Changed by L2Tests"));
        site = OpenClaim("P14 Auditor", "P14-61107");
        Assert.Contains("Changed by L2Tests", site.Html);
        // Deleting the claim's only error leaves the "No error charged." text.
        Assert.Contains("No error charged.", site.PostBack("gv_ErrorList$ctl02$lbt_Delete"));
    }

    [Fact]
    public void ReleasedClaimOpensReadOnly()
    {
        // Opened from tab 2, a released claim shows its error but renders neither the submit
        // button nor the add-error link.
        var html = OpenClaim("P14 Auditor", "P14-61108", "2").Html;
        Assert.Contains("Released claim error", html);
        Assert.DoesNotContain("name=\"bt_Submit\"", html);
        Assert.DoesNotContain("lbt_AddNewError", html);
    }

    [Fact]
    public void TraineeDeclinesAnErrorAndTheClaimGoesToRebuttalReview()
    {
        // The trainee works claims from tab 1.
        var site = OpenClaim("P14 Trainee", "P14-61121", "1");
        site.PostBack("gv_ErrorList$ctl02$lbt_Response");
        Assert.Contains("Accept", OpenFrame(site, "iframe_UN2000R"));
        // After OpenFrame the session's path is the popup page, whose query holds JTN=18 here and
        // JTN=5 from the rebuttal reviewer's screen.
        Assert.Contains("JTN=18", site.Path);
        // Response D declines the error with a comment; the claim reopened then shows Declined,
        // and Submit sends it to rebuttal review.
        site.Click("bt_Save", F("rbl_Response", "D", "tb_Comment", "The allowed amount was right"));
        site = OpenClaim("P14 Trainee", "P14-61121", "1");
        Assert.Contains("Declined", site.Html);
        Assert.Equal("The claim is sent to rebuttal review.", Alert(site.Click("bt_Submit")));
        // A fresh session's rebuttal reviewer screen then lists the claim.
        Assert.Contains("P14-61121", ATests.OpenFromMenu(Site.LoggedIn(), "P14 Rebuttal Reviewer"));
    }

    [Fact]
    public void TraineeSubmitsAClaimWhoseErrorsAreAcceptedAndItIsReleased()
    {
        var site = OpenClaim("P14 Trainee", "P14-61122", "1");
        Assert.Equal("The claim is released.", Alert(site.Click("bt_Submit")));
        Assert.Contains("P14-61122", site.PostBack("mn_AuditScreen", "2"));
    }

    [Fact]
    public void TraineeLogsANewClaimOnlyOnceItsChecklistIsDone()
    {
        // Eight hex digits of a new GUID give a claim ID that a rerun will not repeat, so the
        // duplicate check does not fire.
        var claimId = "P14-LOG-" + Guid.NewGuid().ToString("N")[..8];
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "P14 Trainee");
        // The fields of the log grid's first row plus the sample, posted with each action on that
        // row.
        var row = F("gv_ClaimList$ctl02$txt_ClaimID", claimId, "gv_ClaimList$ctl02$tb_PaidAmount", "12.50", "ddl_Sample", "61104");
        // Submitting before the checklist is done is refused with an alert.
        Assert.Equal("All results need to be selected before submitting an audit.", Alert(site.PostBack("gv_ClaimList$ctl02$lbt_SubmitClaim", "", row)));
        site.PostBack("gv_ClaimList$ctl02$lbt_ShowChecklist", "", row);
        const string result = "uc_Checklist$dgv_Evaluatioin_Question$ctl02$cldd_ChecklistResult";
        // Choosing the first checklist result posts back, completing the checklist.
        site.PostBack(result, "", F(result, "1"));
        site.PostBack("lbt_ReturnToLogNewClaim");
        // An empty alert means the submit was accepted.
        Assert.Equal("", Alert(site.PostBack("gv_ClaimList$ctl02$lbt_SubmitClaim")));
        // Production Trending (CR3015) counts it in the month it was logged, under its sample.
        var month = DateTime.Today.ToString("yyyy-MM-01");
        var report = Site.LoggedIn();
        Assert.Contains(">P14 Logged Claims Sample<", ATests.OpenFromMenu(report, "Production Trending"));
        report.Click("bt_Search", F("cldd_SampleType", "0", "cldd_Platform", "0", "dd_SampleTitle", "61104", "dd_FromMonth", month, "dd_ToMonth", month));
        // InvariantCulture keeps the month's abbreviation in English whatever the machine's
        // culture; tab 1 shows the month followed by three counts.
        Assert.Matches(DateTime.Today.ToString("MMM yyyy", System.Globalization.CultureInfo.InvariantCulture) + @" \d+ \d+ \d+",
            Regex.Replace(Site.Text(report.PostBack("Mn_ReportType", "1")), @"\s+", " "));
        // The claim is now in its sample: the auditor gets it as a new claim.
        var auditor = Site.LoggedIn();
        ATests.OpenFromMenu(auditor, "P14 Auditor");
        auditor.PostBack("mn_AuditScreen", "0");
        Assert.Contains(claimId, auditor.Click("bt_CheckNewClaim", F("dd_SampleTitle", "61104")));
        // A claim that another entry holds opens no checklist, not that of the claim before it.
        var duplicate = F("gv_ClaimList$ctl02$txt_ClaimID", "P14-61121", "gv_ClaimList$ctl02$tb_PaidAmount", "12.50", "ddl_Sample", "61104");
        Assert.Equal("There is a duplicate entry entered.", Alert(site.PostBack("gv_ClaimList$ctl02$lbt_ShowChecklist", "", duplicate)));
        // No checklist result list renders for the duplicate, not even that of the claim logged
        // before it.
        Assert.DoesNotContain("cldd_ChecklistResult", site.Html);
    }

    [Fact]
    public void RebuttalReviewerAnswersARebuttalAndReleasesTheClaim()
    {
        var site = OpenClaim("P14 Rebuttal Reviewer", "P14-61131");
        // The claim's page shows the rebuttal comment before the reviewer answers it.
        Assert.Contains("The contract allows it", site.Html);
        site.PostBack("gv_ErrorList$ctl02$lbt_Response");
        OpenFrame(site, "iframe_UN2000R");
        Assert.Contains("JTN=5", site.Path);
        // Response A answers the rebuttal with a comment that the reopened claim then shows.
        site.Click("bt_Save", F("rbl_Response", "A", "tb_Comment", "Rebuttal upheld"));
        site = OpenClaim("P14 Rebuttal Reviewer", "P14-61131");
        Assert.Contains("Rebuttal upheld", site.Html);
        Assert.Equal("The claim is released.", Alert(site.Click("bt_Submit")));
        // Mono's menu posts a tab's index: the second tab is Released.
        Assert.Contains("P14-61131", site.PostBack("mn_AuditScreen", "1"));
    }
}
