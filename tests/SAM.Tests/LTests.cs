/*
 * Drives the OJT trainer, trainee and quality-manager screens, the OJT error page, the assessment
 * report and the RT supervisor screen through a logged-in Site, and asserts on the HTML that comes
 * back. Each test starts its own session with Site.LoggedIn. It reaches a screen either from the
 * menu through ATests.OpenFromMenu or by fetching the page address directly. Grid actions are sent
 * as postbacks whose argument is a command name and a row index, such as Claim$0. Some tests
 * change stored data by saving an error or submitting a claim, and then read it back through a
 * fresh session or a later page.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area L: OJT, p14 assessment and rt (refresher training) screens.</summary>
public class LTests
{
    /// <summary>
    /// Turns entities such as &amp;amp; back into characters, so an iframe src can be matched by a
    /// plain regex and fetched as an ordinary query string.
    /// </summary>
    static string Decoded(string html) => System.Net.WebUtility.HtmlDecode(html);

    /// <summary>Opens the trainer page, a session's claims (row) and the first claim's errors.</summary>
    static Site TrainerClaimErrors(int sessionRow)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Trainer");
        // Order matters here: the claim grid only exists after the session postback has run, so
        // ShowError$0 must come after Claim$row, and it always opens the first claim in that list.
        site.PostBack("dgv_OJTSession", "Claim$" + sessionRow);
        site.PostBack("dgv_ClaimList", "ShowError$0");
        return site;
    }

    [Fact]
    public void TrainerSeesSessionsAndASessionsClaims()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "OJT Trainer");
        Assert.Contains("OJT Class 12001", html);
        // Claim$0 picks the first session row, and the page then shows that session's claim list
        // with its count.
        site.PostBack("dgv_OJTSession", "Claim$0");
        Assert.Contains("OJT-CLM-12001", site.Html);
        Assert.Contains("OJT-CLM-12002", site.Html);
        Assert.Contains("3 Claims", site.Html);
    }

    [Fact]
    public void TrainerChargesAnErrorOnAClaimThroughTheErrorPage()
    {
        var site = TrainerClaimErrors(1);
        // Adding an error does not move to a new page; it renders an iframe. The test takes the
        // error page address from that iframe's src and fetches it in the same session.
        site.Click("btn_AddNewError");
        var src = Regex.Match(Decoded(site.Html), @"<iframe[^>]*src=""(ojt_ErrorPage\.aspx\?[^""]*)""");
        // If no iframe is found, the page text becomes the assertion message, so the failing
        // screen can be read in the test output.
        Assert.True(src.Success, Site.Text(site.Html));
        site.Get(src.Groups[1].Value);
        Assert.Contains("Claims Operations", site.Html);
        // The listed fields override the form's own values. The close-question button that appears
        // afterwards is the only sign of success the test checks.
        site.Click("btn_Save", new Dictionary<string, string>
        {
            ["rbt_ErrorLevel"] = "1", ["rbt_Internal"] = "0", ["txt_OverPaidAmount"] = "40.00",
            ["txt_SOPStep"] = "Step 7 of L test", ["txt_Comments"] = "Charged by LTests",
        });
        Assert.Contains("btn_CloseQuestion", site.Html);
        // A new session reopens the same claim's errors, so the step text and amount are read from
        // what was stored and not from the form that was just posted.
        var again = TrainerClaimErrors(1);
        Assert.Contains("Step 7 of L test", again.Html);
        Assert.Contains("40.00", again.Html);
    }

    [Theory]
    [InlineData(12001, "1")]   // no primary error on the claim yet: the new error is the primary
    [InlineData(12002, "2")]   // the claim has its primary error: the new one is secondary
    public void NewErrorIsPrimaryOnlyWhileTheClaimHasNone(int claimNo, string flag)
    {
        var site = Site.LoggedIn();
        // UniqueErrorNo=0 together with New=1 asks the page for a blank error. Site.Fields reads
        // the form's current values, so the preselected flag radio is compared as the string 1 or
        // 2.
        site.Get($"ojt_ErrorPage.aspx?ClaimNo={claimNo}&UniqueErrorNo=0&Option=Trainer&New=1&UserNo=0&Submit=No");
        Assert.Equal(flag, Site.Fields(site.Html)["rbt_ErrorFlag"]);
    }

    [Fact]
    public void ErrorPageShowsAChargedErrorForUpdate()
    {
        var site = Site.LoggedIn();
        // New=0 with an existing UniqueErrorNo loads that stored error for editing. The page then
        // offers Update instead of Save, which the last two asserts check.
        site.Get("ojt_ErrorPage.aspx?ClaimNo=12001&UniqueErrorNo=12001&Option=Trainer&New=0&UserNo=0&Submit=No");
        var f = Site.Fields(site.Html);
        Assert.Equal("Step 4", f["txt_SOPStep"]);
        Assert.Equal("ST1", f["lbx_SubTeam"]);
        Assert.Contains("125.50", f["txt_OverPaidAmount"]);
        Assert.Contains("btn_Update", site.Html);
        Assert.DoesNotContain("btn_Save", site.Html);
    }

    [Fact]
    public void AssessmentReportListsActiveAssessmentsAndTakesTheChosenOnes()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "Assessment Report");
        Assert.Contains("Pricing Assessment", html);
        // Only active assessments are offered in the list, so the other title must not appear
        // anywhere on the opening page.
        Assert.DoesNotContain("Eligibility Assessment", html);
        // Selecting 62001 and refreshing shows the chosen title. The regex ties the title to the
        // label element itself, so it cannot match the same words in the list box.
        site.Click("btn_RefreshAssessments", new Dictionary<string, string> { ["lb_Assessment"] = "62001" });
        Assert.Matches(@"id=""lbl_AssessmenteList""[^>]*>Pricing Assessment<", site.Html);
    }

    [Fact]
    public void SupervisorSeesRefresherClaimsByAuditorAndStage()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "RT Supervisor");
        Assert.Contains("1 auditors", html);
        site.PostBack("dgv_Primary", "1$0");   // the auditor's count of new claims
        Assert.Contains("RT-CLM-12001", site.Html);
        // Only the claim counted in the chosen cell is listed, so the other refresher claim must
        // be left out.
        Assert.DoesNotContain("RT-CLM-12002", site.Html);
    }

    [Fact]
    public void TraineeSubmitsTheErrorsOfAClaim()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "OJT Trainee");
        Assert.Contains("OJT Class 12003", html);
        // Claim$2 opens the claims of the third row in the trainee's list.
        site.PostBack("dgv_OJTList", "Claim$2");
        Assert.Contains("OJT-CLM-12004", site.Html);
        Assert.Contains("New Holding", site.Html);
        site.PostBack("dgv_ClaimList", "ShowError$0");
        Assert.Contains("Keyed the wrong units", site.Html);
        // Submitting changes the claim's status cell. Matching the text between > and < checks the
        // whole cell, so a longer text that merely contains the word does not count.
        site.Click("btn_Submit");
        Assert.Contains("OJT-CLM-12004", site.Html);
        Assert.Contains(">Submitted<", site.Html);
        Assert.DoesNotContain(">New Holding<", site.Html);
    }

    [Fact]
    public void QualityManagerSeesOnlyTheClaimsATraineeSubmitted()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT QM");
        // The Trainee command lists the trainees of the first session. Select$0 then narrows the
        // claims to the first trainee's submitted ones, so a claim that was not submitted stays
        // out.
        site.PostBack("dgv_OJTSession", "Trainee$0");
        Assert.Contains("Sam Placeholder", site.Html);
        site.PostBack("dgv_Trainee", "Select$0");
        Assert.Contains("Trainee: Sam Placeholder", site.Html);
        Assert.Contains("OJT-CLM-12005", site.Html);
        Assert.DoesNotContain("OJT-CLM-12001", site.Html);
    }
}
