/*
 * Drives the AE audit screens through a signed-in Site the way a browser would, by posting grid
 * commands and clicking buttons, and checks the page text that comes back. The helpers build on
 * each other: Open signs in and picks a menu item, ShowList posts the work-in-progress grid's
 * stage command for a month's row, and OpenClaim then selects the claim from the list that
 * appears. A popup is reached by reading its iframe's src with FrameSrc and getting that page in
 * the same Site, so it shares the screen's session. After a save in a popup, a test calls Open
 * again to get a fresh session and reads back what was stored.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area D: the AE audit screens (processor, supervisor, business owner and validation)
/// and the popups they open (error charge, response, transfer, change claim info).</summary>
public class DTests
{
    /// <summary>Signs in and opens the menu item's page.</summary>
    static Site Open(string menuTitle)
    {
        // Each call starts a new session, so state kept only in an earlier site's session is not
        // carried over.
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menuTitle);
        return site;
    }

    /// <summary>Clicks the stage's count in the month's row of the work-in-progress grid, then opens
    /// the claim from the list it shows.</summary>
    static void OpenClaim(Site site, string month, string stage, string claimNo)
    {
        ShowList(site, month, stage);
        // The pattern finds the Open link whose postback has the encoded apostrophes (&#39;) and
        // argument Select$N, followed by a cell holding exactly the claim number, and captures N
        // as the row index. The claim number goes into the pattern unescaped; the numbers used
        // here contain no characters that are special in a regex.
        var row = Regex.Match(site.Html, @"gv_ClaimList&#39;,&#39;Select\$(\d+)&#39;\)""[^>]*>Open</a></td><td>" + claimNo + "<");
        Assert.True(row.Success, claimNo + " not in " + T(site));
        // Posting Select$N to the claim list selects the captured row, and the claim's screen
        // replaces the list.
        site.PostBack("gv_ClaimList", "Select$" + row.Groups[1].Value);
        // The header line confirms that the selected row really was the claim asked for.
        Assert.Contains("Claim No: " + claimNo, T(site));
    }

    static void ShowList(Site site, string month, string stage)
    {
        // Month labels (three letters, a space, four digits) are collected in page order, and a
        // label's position in that list is used as the grid's row index. This relies on the grid's
        // month cells being the only cells of that shape and appearing in row order.
        var months = Regex.Matches(site.Html, @"<td>([A-Z][a-z]{2} \d{4})</td>").Select(m => m.Groups[1].Value).ToList();
        // Failing here stops the test before IndexOf returns -1, which would otherwise post an
        // argument such as "2$-1".
        Assert.Contains(month, months);
        // The stage string is the command name. For example, if the month is the third label
        // found, stage "9" posts "9$2".
        site.PostBack("gv_WorkInProgress", stage + "$" + months.IndexOf(month));
    }

    static string ListText(Site site, string month, string stage)
    {
        // Tests read this text to see which stage a claim is now in; for example, after a submit
        // the claim is expected in the list of stage 9.
        ShowList(site, month, stage);
        return T(site);
    }

    /// <summary>The src that the page's code gave the iframe.</summary>
    static string FrameSrc(string html, string id)
    {
        // Both alternatives match the whole iframe tag that carries the id, so src is then read
        // from the matched tag without depending on attribute order.
        var m = Regex.Match(html, @"<iframe[^>]*id=""" + id + @"""[^>]*>|<iframe[^>]*src=""[^""]*""[^>]*id=""" + id + @"""[^>]*>");
        Assert.True(m.Success, id + " not found");
        var src = Regex.Match(m.Value, @"src=""([^""]*)""");
        Assert.True(src.Success, id + " has no src");
        // Decoding turns &amp; back into &, and every "../" is dropped, so a src such as
        // "../UN2000K.aspx?UC=4018" becomes "UN2000K.aspx?UC=4018". That form can be compared to a
        // bare page path and passed to Site.Get.
        return WebUtility.HtmlDecode(src.Groups[1].Value).Replace("../", "");
    }

    /// <summary>The page's text with its white space made single spaces.</summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    static Dictionary<string, string> F(params string[] kv)
    {
        // Builds posted form fields from alternating names and values. For example, F("a", "1",
        // "b", "2") gives a=1 and b=2. A repeated name keeps its last value, and an odd number of
        // arguments throws when the last name has no value after it.
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    [Fact]
    public void ProcessorOpensAClaimWithItsErrorsCommentsAndQuestions()
    {
        // The processor's name is checked in the raw HTML before any claim is opened.
        var site = Open("AE Processor Audit");
        Assert.Contains("Sam Placeholder", site.Html);
        OpenClaim(site, "Mar 2026", "2", "AE-4002");
        var text = T(site);
        Assert.Contains("AEK01", text);
        Assert.Contains("AEB01", text);
        Assert.Contains("$100.00", text);
        Assert.Contains("$25.50", text);
        Assert.Contains("Member keyed from the wrong card", text);
        Assert.Contains("Q to SME (1)", text);
        // The SME question frame's src carries the claim's number (UC) and the stage the claim was
        // opened from (AS=2).
        Assert.Equal("UN1000Q.aspx?UC=4002&AS=2&JGN=1", FrameSrc(site.Html, "uc_Error_uc_SMEQA_iframe_AE1000Q"));
        Assert.Contains("UN2000K.aspx?UC=4002", site.Html);
        Assert.Contains("AE1000C.aspx?UC=4002", site.Html);
    }

    [Fact]
    public void GetNewClaimHandsOutThePoolsClaimUntilNoneIsLeftAndCancelGivesItBack()
    {
        var site = Open("AE Processor Audit");
        // Item 1 of the audit screen menu asks for a new claim from the pool.
        site.PostBack("mn_AuditScreen", "1");
        Assert.Contains("Claim No: AE-4001", T(site));
        // Cancel returns the claim to the pool, so the next request hands out the same claim
        // again.
        site.Click("bt_Cancel");
        Assert.Contains("Work In Progress", T(site));
        site.PostBack("mn_AuditScreen", "1");
        Assert.Contains("Claim No: AE-4001", T(site));
        // The second take emptied the pool, so this request gets the no-claim message instead of a
        // claim.
        site.PostBack("mn_AuditScreen", "1");
        Assert.Contains("There is no new claim for you. Last check up time:", T(site));
    }

    [Fact]
    public void SubmitOfAClaimWithoutErrorsClosesIt()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Mar 2026", "2", "AE-4003");
        site.Click("bt_Submit");
        // The claim showing in the list of stage 9 is what the test takes as closed.
        Assert.Contains("AE-4003", ListText(site, "Mar 2026", "9"));
    }

    [Fact]
    public void ClaimDetailKeyedInThroughItsPopupLetsTheClaimBeSubmitted()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4018");
        site.Click("bt_Submit");
        // The refusal leaves the claim open, and the page now carries the detail popup's iframe,
        // whose src is checked and then loaded.
        Assert.Contains("Please update the claim detail info first.", T(site));
        var src = FrameSrc(site.Html, "iframe_AE1000K");
        Assert.Equal("UN2000K.aspx?UC=4018", src);
        // Loading the popup in the same Site shares the claim's session, which is what lets the
        // save reach this claim.
        site.Get(src);
        site.Click("bt_SaveDetail");
        // Signing in afresh forces the screen to be rebuilt from what the save stored.
        site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4018");
        site.Click("bt_Submit");
        Assert.Contains("AE-4018", ListText(site, "Jan 2026", "9"));
    }

    [Fact]
    public void SubmitIsRefusedWithoutKeyInPrimaryErrorOrMatchingErrorType()
    {
        var site = Open("AE Processor Audit");
        // Three claims each break a different submit rule; the claim header still being shown
        // means the claim was not closed.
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
        // The posted name follows the control's containers (header, details view, list). Value 3
        // is the type that the supervisor test later uses to close a claim whose errors were all
        // removed, and it does not match this claim's charged errors.
        site.Click("bt_Submit", F("uc_Header$dv_ClaimType$clrbl_ClaimErrorType", "3"));
        Assert.Contains("The claim error type does not match the errors charged.", T(site));
        Assert.Contains("Claim No: AE-4002", T(site));
    }

    /// <summary>The postback target of the link (a row's link button) whose id ends with id, in row.</summary>
    static string Link(string html, string id, int row = 0)
    {
        // The markup is decoded so that &#39; becomes an apostrophe, and every __doPostBack target
        // ending in $id is collected in page order. Distinct keeps each target once, so the index
        // counts rows rather than repeated references to the same link.
        var all = Regex.Matches(WebUtility.HtmlDecode(html), @"__doPostBack\('([^']*\$" + id + @")'").Select(m => m.Groups[1].Value).Distinct().ToList();
        // Row is zero-based, so a row of 1 needs at least two targets.
        Assert.True(all.Count > row, id + " not found");
        return all[row];
    }

    [Fact]
    public void OnHoldKeepsTheClaimWithItsReason()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4015");
        site.Click("bt_OnHold");
        // Spaces are stripped from the panel's tag, so both "display: block" and "display:block"
        // match.
        Assert.Contains("display:block", Regex.Match(site.Html, @"<div[^>]*id=""pn_OnHold""[^>]*>").Value.Replace(" ", ""));
        // Saving the reason returns to the work-in-progress list, and reopening the claim shows
        // the reason's text together with the comment.
        site.Click("bt_SaveHoldReason", F("clrbl_OnHoldReason", "2", "tb_OnHoldComments", "asked the SME"));
        Assert.Contains("Work In Progress", T(site));
        OpenClaim(site, "Jan 2026", "2", "AE-4015");
        Assert.Contains("Waiting for SME: asked the SME", T(site));
    }

    [Fact]
    public void ErrorChargedInThePopupShowsInTheClaimsErrorList()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4014");
        site.Click("uc_Error$bt_AddNewError");
        var src = FrameSrc(site.Html, "uc_Error_iframe_AE1000E");
        Assert.StartsWith("AE1000E.aspx?Mode=I&UC=4014&UE=0&AS=2&PN=1", src);
        site.Get(src);
        // Posting the category, as its autopostback would, narrows the code list to that
        // category's codes, so one code appears and the other does not.
        site.PostBack("cllb_Category", "", F("cllb_Category", "1"));
        Assert.Contains("AEK01 - Wrong member keyed", T(site));
        Assert.DoesNotContain("AEK02", T(site));
        site.PostBack("cllb_SOPTopic", "", F("cllb_SOPTopic", "4001"));
        var error = F("clrbt_ErrorFlag", "1", "lb_ErrorCode", "4001", "tb_OverPaid", "40", "tb_UnderPaid", "5", "lb_TeamName", "4001",
            "cllb_SOPTopic", "4001", "lb_SOPName", "4002", "tb_SOPStep", "2", "tb_Comments", "Both ways on 4014");
        // Both an over paid and an under paid amount are given, so the save is refused and the
        // markup for the parent's SubmitError button is not emitted.
        site.Click("bt_Save", error);
        Assert.Contains("An error is either over paid or under paid, not both.", T(site));
        Assert.DoesNotContain("uc_Error_bt_SubmitError", site.Html);
        // The same field set is reposted, with only the under paid amount cleared and the comment
        // changed.
        error["tb_UnderPaid"] = "0";
        error["tb_Comments"] = "Provider keyed wrong on 4014";
        site.Click("bt_Save", error);
        // The SubmitError markup appearing is what the test takes as a successful save.
        Assert.Contains("uc_Error_bt_SubmitError", site.Html);

        site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4014");
        var text = T(site);
        Assert.Contains("Primary AEK01 40.00 0.00 AE Claims Team Keying the provider", text);
        Assert.Contains("Total $40.00 $0.00", text);
        // The refused save's comment must never have been stored.
        Assert.DoesNotContain("Both ways", text);
    }

    [Fact]
    public void ModifyOpensTheErrorWithItsValuesAndSavesTheChange()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4017");
        // Link with its default row takes the Modify link of the claim's first error row.
        site.PostBack(Link(site.Html, "lbt_Modify"));
        var src = FrameSrc(site.Html, "uc_Error_iframe_AE1000E");
        Assert.StartsWith("AE1000E.aspx?Mode=U2&UC=4017&UE=4010", src);
        site.Get(src);
        // The frame opens with the error's stored under paid amount already filled in.
        Assert.Contains(@"value=""25.50""", site.Html);
        Assert.Contains("AEB01 - Benefit limit not applied", T(site));
        site.Click("bt_Update", F("tb_UnderPaid", "30.25", "tb_Comments", "Benefit limit missed twice"));
        Assert.Contains("uc_Error_bt_SubmitError", site.Html);
        site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4017");
        Assert.Contains("Total $0.00 $30.25", T(site));
        Assert.Contains("Benefit limit missed twice", T(site));
    }

    [Fact]
    public void ProcessorAcceptingARebuttalRemovesTheError()
    {
        var site = Open("AE Processor Audit");
        // Stage 4 lists the claims whose errors are awaiting the processor's response.
        OpenClaim(site, "Mar 2026", "4", "AE-4005");
        Assert.Contains("Charged Awaiting response", T(site));
        site.PostBack(Link(site.Html, "lbt_Response"));
        var src = FrameSrc(site.Html, "uc_Error_iframe_AE1000R");
        Assert.Equal("AE1000R.aspx?UE=4003&UC=4005&AS=4", src);
        site.Get(src);
        Assert.Contains("AE Claims Team", T(site));
        Assert.DoesNotContain("Rebuttal accepted", T(site));
        // The choice is posted first, as its autopostback would be, and only then does the
        // accepted section show.
        site.PostBack("rbl_Response", "", F("rbl_Response", "A"));
        Assert.Contains("Rebuttal accepted", T(site));
        site.Click("bt_Response", F("rbl_Response", "A", "clrbl_RemovalReason", "1", "tb_Comment", "The fee schedule was right"));
        Assert.Contains("uc_Error_bt_RespondError", site.Html);

        site = Open("AE Processor Audit");
        OpenClaim(site, "Mar 2026", "4", "AE-4005");
        var text = T(site);
        // Accepting the rebuttal marks the error removed and drops the claim's totals to zero.
        Assert.Contains("Removed Accepted", text);
        Assert.Contains("Total $0.00 $0.00", text);
        Assert.Contains("The fee schedule was right", text);
    }

    [Fact]
    public void TransferHandsTheClaimToAnotherAuditor()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4013");
        // The transfer frame's src is loaded in the same session, so the save applies to this
        // claim.
        site.Get(FrameSrc(site.Html, "iframe_AE1000T"));
        Assert.Contains("Alice Auditor", T(site));
        site.Click("bt_Save", F("dd_Auditor", "2", "clrbl_TransferReason", "1", "tb_TransferComments", "Alice knows this provider"));
        Assert.Contains("bt_SubmitTransfer", site.Html);

        site = Open("AE Processor Audit");
        // After the transfer the claim has left this user's own list, and it shows again only once
        // the buddy-claim box is posted as checked, with the new auditor beside it.
        Assert.DoesNotContain("AE-4013", ListText(site, "Jan 2026", "2"));
        site.PostBack("cb_ShowBuddyClaim", "", F("cb_ShowBuddyClaim", "on"));
        Assert.Contains("AE-4013 Alice Auditor", ListText(site, "Jan 2026", "2"));

        site = Open("Auditor Transfer Report");
        // The report is posted with a month value and supervisor 0; the row then shows the claim,
        // the old auditor, the new auditor, and the reason with its comment.
        site.PostBack("dd_Month", "", F("ddl_Supervisor", "0", "dd_Month", "2026-01-01"));
        Assert.Contains("AE-4013 Sam Placeholder Alice Auditor", T(site));
        Assert.Contains("Workload: Alice knows this provider", T(site));
    }

    [Fact]
    public void BillCorrectionUnderTheStrataDiscardsTheClaimAndOtherwiseKeepsIt()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4011");
        site.Get(FrameSrc(site.Html, "iframe_AE1000C"));
        Assert.Contains("150.00", T(site));
        // A new paid amount of 50 on a claim shown at 150.00 leads to the discarded message.
        site.Click("bt_Replace", F("tb_NPaidAmount", "50", "clrbtl_ClaimActionReason", "1", "tb_Comment", "adjusted"));
        Assert.Contains("the claim has been discarded", site.Html);

        site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4012");
        site.Get(FrameSrc(site.Html, "iframe_AE1000C"));
        // A new paid amount of 120 keeps the claim, and the frame only offers its close button.
        site.Click("bt_Replace", F("tb_NPaidAmount", "120", "clrbtl_ClaimActionReason", "2", "tb_Comment", "keyed 150"));
        Assert.Contains("bt_CloseChangeClaimInfo", site.Html);
        Assert.DoesNotContain("discarded", site.Html);

        site = Open("AE Processor Audit");
        var list = ListText(site, "Jan 2026", "2");
        Assert.DoesNotContain("AE-4011", list);
        // The list shows the kept claim with its new paid amount of 120.00 and no longer shows the
        // discarded claim.
        Assert.Contains("AE-4012 Sam Placeholder Facets 120.00", list);
    }

    [Fact]
    public void ReplaceProcessorChecksTheLoginAndSavesTheNewProcessor()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4016");
        site.Get(FrameSrc(site.Html, "iframe_AE1000C"));
        // Item 1 of the action menu switches the frame to replacing the processor.
        site.PostBack("mn_AuditAction", "1");
        // Checking a login ID only reports the name it belongs to, or that it is not found,
        // without changing the claim.
        site.Click("bt_CheckLoginID", F("tb_NewLoginID", "x00001"));
        Assert.Contains("Login ID x00001 is Alice Auditor.", T(site));
        site.Click("bt_CheckLoginID", F("tb_NewLoginID", "nobody"));
        Assert.Contains("Login ID nobody is not found.", T(site));
        site.Click("bt_Replace", F("clrbt_AdjudicationType", "M", "tb_NewLoginID", "x00001", "tb_Comment", "processed by Alice"));
        Assert.Contains("bt_CloseChangeClaimInfo", site.Html);

        site = Open("AE Processor Audit");
        OpenClaim(site, "Jan 2026", "2", "AE-4016");
        // The claim header now shows the new processor and the adjudication type M that was
        // posted.
        Assert.Contains("Processor ID: x00001 Adjudication Type: M", T(site));
    }

    /// <summary>Answers the error in the claim's first response link in the AE1000R popup.</summary>
    static void Respond(Site site, Dictionary<string, string> answer)
    {
        // Only the claim's first response link is answered.
        site.PostBack(Link(site.Html, "lbt_Response"));
        site.Get(FrameSrc(site.Html, "uc_Error_iframe_AE1000R"));
        // An empty response skips the autopostback, but Click still posts every field in answer,
        // including the response itself.
        if (answer["rbl_Response"] != "") site.PostBack("rbl_Response", "", F("rbl_Response", answer["rbl_Response"]));
        site.Click("bt_Response", answer);
        // The RespondError markup is taken as the sign that the answer was saved.
        Assert.Contains("uc_Error_bt_RespondError", site.Html);
    }

    [Fact]
    public void SupervisorDecliningTheLastErrorLetsTheClaimCloseAsNoError()
    {
        var site = Open("AE Supervisor Review");
        // Stage 7 is where the supervisor sees this claim, with its one error still charged.
        OpenClaim(site, "Mar 2026", "7", "AE-4007");
        Assert.Contains("AEP01 60.00 0.00 AE Provider Team Fee schedule Charged Declined", T(site));
        Respond(site, F("rbl_Response", "D", "clrbl_RemovalReason", "2", "tb_Comment", "Appeal panel sides with the business owner"));
        site = Open("AE Supervisor Review");
        OpenClaim(site, "Mar 2026", "7", "AE-4007");
        Assert.Contains("Removed Declined", T(site));
        site.Click("bt_Submit");
        // With its only error removed, the claim's current type no longer matches, so the first
        // submit is refused until type 3 is posted.
        Assert.Contains("The claim error type does not match the errors charged.", T(site));
        site.Click("bt_Submit", F("uc_Header$dv_ClaimType$clrbl_ClaimErrorType", "3"));
        Assert.Contains("AE-4007", ListText(site, "Mar 2026", "9"));
    }

    [Fact]
    public void BusinessOwnerDecliningAnErrorSendsTheClaimBackRebutted()
    {
        var site = Open("AE Business Owner Review");
        OpenClaim(site, "Feb 2026", "3", "AE-4008");
        // The business owner's screen offers a submit button for this claim.
        Assert.Contains(@"name=""bt_Submit""", site.Html);
        Respond(site, F("rbl_Response", "D", "tb_Comment", "Not our error"));
        site = Open("AE Business Owner Review");
        OpenClaim(site, "Feb 2026", "3", "AE-4008");
        site.Click("bt_Submit");
        // Declining the error sends the claim to the list of stage 4.
        Assert.Contains("AE-4008", ListText(site, "Feb 2026", "4"));
    }

    [Fact]
    public void ValidatorAcceptsWithARootCauseAndClosesTheClaim()
    {
        var site = Open("AE Validation");
        // Only claims with an error to validate: the business owner's March claims are not listed.
        Assert.DoesNotContain("Mar 2026", T(site));
        OpenClaim(site, "Feb 2026", "8", "AE-4009");
        site.Click("bt_Analytics");
        // The analytics frame's src carries the claim's number and ASN=99.
        Assert.Equal("AZ1002.aspx?UC=4009&ASN=99", FrameSrc(site.Html, "iframe_AZ1002"));
        site.PostBack(Link(site.Html, "lbt_Response"));
        site.Get(FrameSrc(site.Html, "uc_Error_iframe_AE1000R"));
        site.PostBack("rbl_Response", "", F("rbl_Response", "A"));
        // Accepting shows the cause fields, which are filled and posted with the response.
        Assert.Contains("Special cause", T(site));
        site.Click("bt_Response", F("rbl_Response", "A", "clrbl_SpecialCommon", "2", "clrbl_ErrorTopic", "1",
            "tb_RootCauseBrief", "old schedule", "tb_RootCauseDetail", "The schedule table was not updated", "tb_Comment", "validated"));
        Assert.Contains("uc_Error_bt_RespondError", site.Html);

        site = Open("AE Validation");
        OpenClaim(site, "Feb 2026", "8", "AE-4009");
        site.PostBack(Link(site.Html, "lbt_Response"));
        site.Get(FrameSrc(site.Html, "uc_Error_iframe_AE1000R"));
        // Reopening the response frame shows the saved brief root cause, so it was stored.
        Assert.Contains(@"value=""old schedule""", site.Html);
        site = Open("AE Validation");
        OpenClaim(site, "Feb 2026", "8", "AE-4009");
        site.Click("bt_Submit");
        // The closed claim is read from a separate supervisor session's list of stage 9.
        Assert.Contains("AE-4009", ListText(Open("AE Supervisor Review"), "Feb 2026", "9"));
    }

    [Fact]
    public void SampleInfoShowsTheClaimLastOpenedAndAuditInfoItsTabs()
    {
        var site = Open("AE Processor Audit");
        OpenClaim(site, "Mar 2026", "2", "AE-4004");
        // The sample info screen is opened in the same session, and it shows the claim opened last
        // in that session.
        ATests.OpenFromMenu(site, "AE Sample Info");
        Assert.Contains("Claim No AE-4004 Sample AE Random March", T(site));

        site = Open("AE Audit Info");
        var text = T(site);
        Assert.Contains("Disposition Paid as billed", text);
        Assert.Contains(@"id=""lbl_Tab3""", site.Html);
        Assert.Contains("Team Responses", text);
        Assert.DoesNotContain("Business Owner Responses", text);
        Assert.Contains("Keyed in by Alice Auditor", text);
        // Getting the page with UniqueClaimNo switches the audit info to another claim, which
        // changes which response tab is shown and hides the second tab.
        site.Get("AE2000I.aspx?UniqueClaimNo=4002");
        Assert.Contains("Business Owner Responses", T(site));
        Assert.DoesNotContain(@"id=""lbl_Tab2""", site.Html);
    }
}
