using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>
/// Area B1: the UN1000 claim screens. The claim detail (A1000a) and claim information (UN1000I) open
/// from the menu; the questions to SMEs (UN1000Q) and BO validations (UN1000BOV) from the claim
/// detail's action bar; the error entry (UN1000E), error response (UN1000R, A1000r) and claim change
/// (UN1000C) pages from the frames that the error list and action controls fill, at the addresses
/// those controls build.
/// </summary>
public class B1Tests
{
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>The address that the claim detail puts in the frame with this id.</summary>
    static string FrameSrc(string html, string id)
    {
        var m = Regex.Match(html, "id=\"[^\"]*" + id + "\"[^>]*src=\"\\.\\./([^\"]*)\"|src=\"\\.\\./([^\"]*)\"[^>]*id=\"[^\"]*" + id + "\"");
        Assert.True(m.Success, id + " has no src");
        return System.Net.WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
    }

    [Fact]
    public void ClaimDetailFromMenuShowsHeaderErrorsFilesCommentsAndCounts()
    {
        var site = Site.LoggedIn();
        var text = Site.Text(ATests.OpenFromMenu(site, "Claim Detail (UN-1001)"));
        Assert.Contains("UN-1001", text);
        Assert.Contains("Mary Member", text);
        Assert.Contains("Paid over the contracted rate", text);
        Assert.Contains("Wrong member keyed", text);
        Assert.Contains("fee_schedule.docx", text);
        Assert.Contains("Audit finished; one financial error.", text);
        Assert.Contains("Q to SME (1)", text);
        Assert.Contains("BO Validation (1)", text);
        // A file in the list downloads with its content.
        site.PostBack("uc_Attached$gv_Filelist", "Select$0");
        Assert.Equal("fee schedule", site.Html);
    }

    [Fact]
    public void ClaimInformationFromMenuShowsTheClaimAndItsErrors()
    {
        var site = Site.LoggedIn();
        var text = Site.Text(ATests.OpenFromMenu(site, "Claim Information (UN-1001)"));
        Assert.Contains("UN Dental 2026-11", text);
        Assert.Contains("x00001", text);
        Assert.Contains("Paid 50.00 over the fee schedule", text);
    }

    [Fact]
    public void QuestionsToSmeListRepliesAndTakeNewQuestions()
    {
        var site = Site.LoggedIn();
        var detail = site.Get("A1000a.aspx?UniqueClaimNo=1001");
        site.Get(FrameSrc(detail, "iframe_UN1000Q"));
        Assert.Contains("Which fee schedule applies?", site.Html);
        // At a finished stage (9) nobody may ask.
        Assert.DoesNotContain("lbt_AddQuestion", site.Html);
        site.PostBack("gv_QAList", "Select$0");
        Assert.Contains("Use the 2026 schedule.", site.Html);

        // An auditor (job type 1) at the dental audit stage (2) asks on claim 1002, as UN1001's
        // action bar opens the page.
        site.Get("UN1000Q.aspx?UC=1002&STN=1&AS=2&JGN=1");
        site.PostBack("lbt_AddQuestion");
        site.PostBack("lb_Team", "", F("lb_Team", "1001"));
        Assert.Contains("Sara Smeby", site.Html);
        site.Click("bt_Send", F("lb_UserName", "1001", "tb_Title", "Is D2740 covered?", "tb_Comments", "Crown on a molar."));
        Assert.Contains("Is D2740 covered?", Site.Text(site.Html));
        Assert.Matches(@"Q to SME \([1-9]", Site.Text(site.Get("A1000a.aspx?UniqueClaimNo=1002")));
    }

    [Fact]
    public void BoValidationShowsSentOnesAndSendsANewOneWithItsBos()
    {
        var site = Site.LoggedIn();
        var detail = site.Get("A1000a.aspx?UniqueClaimNo=1001");
        site.Get(FrameSrc(detail, "iframe_UN1000BOV"));
        Assert.DoesNotContain("lbt_AddBOValidation", site.Html);
        site.PostBack("gv_BOValidationList", "Select$0");
        var text = Site.Text(site.Html);
        Assert.Contains("Bob Boland, Beth Bowers", text);
        Assert.Contains("remittance.docx", text);

        site.Get("UN1000BOV.aspx?UC=1003&STN=1&BOVS=&AS=2");
        site.PostBack("lbt_AddBOValidation");
        // Starting a new one drops files left on the claim by one never sent.
        Assert.DoesNotContain("left_over.docx", site.Html);
        site.PostBack("dd_BOTeam", "", F("dd_BOTeam", "1002"));
        // No BO ticked: the validator stops the send.
        site.Click("bt_Send", F("tb_ErrorSubject", "Check the duplicate"));
        Assert.Contains("Choose at least one BO.", site.Html);
        site.Click("bt_Send", F("tb_ErrorSubject", "Check the duplicate", "clcbl_BOName$0", "1003", "tb_OverpaidAmount", "10"));
        Assert.Contains("Check the duplicate", Site.Text(site.Html));
        site.PostBack("gv_BOValidationList", "Select$0");
        Assert.Contains("Beth Bowers", Site.Text(site.Html));
        Assert.Matches(@"BO Validation \([1-9]", Site.Text(site.Get("A1000a.aspx?UniqueClaimNo=1003")));
    }

    [Fact]
    public void ErrorEntrySavesANewErrorAndUpdatesOne()
    {
        var site = Site.LoggedIn();
        site.Get("UN1000E.aspx?Mode=I&UC=1006&UE=0&AS=2&ST=1&PN=0");
        // A list box with nothing chosen sends nothing, as a browser's does.
        site.PostBack("cllb_Category", "", F("cllb_Category", "1", "cllb_ErrorType", "", "lb_ErrorCode", ""));
        Assert.Contains("PAY-02", site.Html);
        Assert.DoesNotContain("PRO-01", site.Html);
        var comment = "Duplicate paid " + Guid.NewGuid().ToString("N").Substring(0, 6);
        var entry = F("cllb_ErrorType", "", "lb_ErrorCode", "1002", "clrbt_ErrorLevel", "1", "clrbt_ErrorFlag", "1", "tb_ErrorComments", comment);
        // Over and under paid together: not saved.
        site.Click("bt_Save", new Dictionary<string, string>(entry) { ["tb_Overpaid"] = "5", ["tb_Underpaid"] = "5" });
        Assert.DoesNotContain(comment, Site.Text(site.Get("UN1000I.aspx?UniqueClaimNo=1006")));
        site.Get("UN1000E.aspx?Mode=I&UC=1006&UE=0&AS=2&ST=1&PN=0");
        site.PostBack("cllb_Category", "", F("cllb_Category", "1", "cllb_ErrorType", "", "lb_ErrorCode", ""));
        site.Click("bt_Save", new Dictionary<string, string>(entry) { ["tb_Overpaid"] = "5" });
        Assert.Contains("uc_Error_bt_SubmitError", site.Html);
        Assert.Contains(comment, Site.Text(site.Get("UN1000I.aspx?UniqueClaimNo=1006")));

        // Edit mode loads the error (the amount without its last two decimals) and saves changes.
        site.Get("UN1000E.aspx?Mode=U&UC=1006&UE=1004&AS=2&PN=0&ST=1");
        Assert.Contains("value=\"12.50\"", site.Html);
        site.Click("bt_Update", F("tb_ErrorComments", "Updated comment"));
        Assert.Contains("Updated comment", Site.Text(site.Get("UN1000I.aspx?UniqueClaimNo=1006")));
    }

    [Fact]
    public void ErrorResponseLoadsTheErrorAndSavesTheAnswer()
    {
        var site = Site.LoggedIn();
        site.Get("UN1000R.aspx?UE=1003&UC=1003&AS=2&ST=1");
        Assert.Contains("Dental SME Team", Site.Text(site.Html));
        // An auditor agreeing must give a removal reason.
        site.PostBack("rbl_Response", "", F("rbl_Response", "A"));
        Assert.Contains("Processed correctly", site.Html);
        site.Click("bt_Save", F("clrbl_RemovalReason", "4", "tb_Comment", "Removed after review"));
        Assert.Contains("uc_Error_bt_RespondError", site.Html);
        site.Get("UN1000R.aspx?UE=1003&UC=1003&AS=2&ST=1");
        Assert.Contains("Removed after review", site.Html);
        Assert.Matches("value=\"4\"[^>]*checked|checked[^>]*value=\"4\"", site.Html);
    }

    [Fact]
    public void AeErrorResponsePreloadsAndSavesTheAnswer()
    {
        var site = Site.LoggedIn();
        site.Get("A1000r.aspx?UE=1005");
        Assert.Matches("value=\"A\"[^>]*checked|checked[^>]*value=\"A\"", site.Html);
        site.Click("bt_Save", F("rbl_Response", "D"));
        Assert.Contains("bt_SubmitResponse", site.Html);
        Assert.Matches("value=\"D\"[^>]*checked|checked[^>]*value=\"D\"", site.Get("A1000r.aspx?UE=1005"));
    }

    [Fact]
    public void ChangeClaimInfoKeepsOrDiscardsTheClaimAndChecksLoginIds()
    {
        var site = Site.LoggedIn();
        site.Get("UN1000C.aspx?UC=1004&AS=2&JGN=1&ST=1");
        Assert.Contains("Processor ID", site.Html);
        site.Click("bt_SavePaidAmount", F("tb_PaidAmount", "410"));
        Assert.Contains("bt_CloseChangeClaimInfo", site.Html);
        Assert.Contains("410", Site.Text(site.Get("A1000a.aspx?UniqueClaimNo=1004")));

        // Below the sample's least paid amount (100) the claim is discarded.
        site.Get("UN1000C.aspx?UC=1005&AS=2&JGN=1&ST=1");
        site.Click("bt_SavePaidAmount", F("tb_PaidAmount", "50"));
        Assert.Contains("this claim is no longer needed", site.Html);

        site.Get("UN1000C.aspx?UC=1004&AS=2&JGN=1&ST=98");
        site.Click("bt_CheckLoginID", F("tb_LoginID", "b1sme1"));
        Assert.Contains("Valid: Sara Smeby", site.Html);
        site.Click("bt_CheckLoginID", F("tb_LoginID", "nobody"));
        Assert.Contains("The login ID nobody is not found.", site.Html);
    }
}
