/*
 * Runs the audit screens end to end through a Site client that holds one current page at a time.
 * Each test signs in, opens a menu item through ATests.OpenFromMenu, then finds postback links in
 * the returned HTML by regex and posts them back. Popup frames are loaded as ordinary pages, so
 * every later click goes to the popup until the claim is opened again. Tests that save data put a
 * random suffix in a field, then reload or reopen and look for that exact text to prove it was
 * stored.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area C: the UN2000 audit screens (UN2001 for the auditor, UN2002 for the reviewers) and the
/// popups their controls open (UN2000E, UN2000R, UN2000M, UN2000TBO, UN2000K).</summary>
public class CTests
{
    /// <summary>The page's text with its white space run together.</summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>
    /// Builds form fields from alternating name and value arguments, so F("a", "1", "b", "2") gives
    /// a=1 and b=2. A repeated name keeps its last value, and an odd count throws on the unpaired
    /// last name.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Posts back the first link in the table row that holds rowText whose control name
    /// ends with name (and whose argument starts with arg).</summary>
    static string RowLink(Site site, string rowText, string name, string arg = "")
    {
        // Entities are decoded first so the quotes inside __doPostBack arguments match literally.
        // The tempered pattern never crosses a closing tr tag, so one match never spans two rows.
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            if (!row.Value.Contains(rowText)) continue;
            // The first group takes the whole control name ending in name, and the second takes
            // the argument starting with arg; with name gv_ClaimList and arg Select$, a link such
            // as __doPostBack('gv_ClaimList','Select$0') matches.
            var m = Regex.Match(row.Value, @"__doPostBack\('([^']*" + Regex.Escape(name) + @")','(" + Regex.Escape(arg) + @"[^']*)'\)");
            if (m.Success) return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
        }
        // Assert.Fail throws, so the return below only satisfies the method's return type.
        Assert.Fail($"no {name} link {arg} in the row of {rowText}: {T(site)}");
        return null;
    }

    /// <summary>Posts back the link whose text is text.</summary>
    static string Link(Site site, string text)
    {
        // The __doPostBack call must close the attribute and the anchor must hold only the given
        // text besides white space; the first such link on the page is used.
        var m = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*)','([^']*)'\)""[^>]*>\s*" + Regex.Escape(text) + @"\s*</a>");
        Assert.True(m.Success, $"no link {text} in {T(site)}");
        return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
    }

    /// <summary>Opens the page that the frame id shows.</summary>
    static string OpenFrame(Site site, string id)
    {
        // Accepts the id either before or after src; only one of the two groups succeeds.
        var m = Regex.Match(site.Html, @"<iframe[^>]*id=""" + id + @"""[^>]*src=""([^""]*)""|<iframe[^>]*src=""([^""]*)""[^>]*id=""" + id + @"""");
        Assert.True(m.Success, $"frame {id} has no page: {T(site)}");
        var src = WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
        // Every "../" is dropped, so a src of ../Pages/X.aspx?a=1 is fetched as Pages/X.aspx?a=1.
        return site.Get(src.Replace("../", ""));
    }

    /// <summary>Signs in, opens the menu item and the claim of the month row in the stage's column
    /// (the name of its link: lbt_New, lbt_ErrorReview, lbt_Complete).</summary>
    static Site OpenClaim(string menu, string month, string stage, string claimID, Site site = null)
    {
        // A session is passed in only when the claim must be opened as a different user, as in the
        // billing test.
        site ??= Site.LoggedIn();
        ATests.OpenFromMenu(site, menu);
        // The month row's stage link opens that month's claim list; the grid's Select$ link then
        // opens the claim.
        RowLink(site, month, stage);
        RowLink(site, claimID, "gv_ClaimList", "Select$");
        // Proves the claim page itself is showing before the caller goes on.
        Assert.Contains("Claim ID: " + claimID, T(site));
        return site;
    }

    [Fact]
    public void AuditorOpensAClaimOfTheWorkList()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "UN2000 Auditor");
        Assert.Contains("Nov 2026", site.Html);
        RowLink(site, "Nov 2026", "lbt_New");
        Assert.Contains("New - November 2026", T(site));
        Assert.Contains("UN3009", site.Html);
        RowLink(site, "UN3001", "gv_ClaimList", "Select$");
        var text = T(site);
        Assert.Contains("UN Claims Team", text);
        Assert.Contains("Wrong modifier keyed", text);
        Assert.Contains("Add New Error", site.Html);
    }

    [Fact]
    public void AuditorChargesANewErrorThatTheListThenShows()
    {
        // Both this claim and the error popup stay on the same Site, so after OpenFrame the clicks
        // go to the popup.
        var site = OpenClaim("UN2000 Auditor", "Nov 2026", "lbt_New", "UN3001");
        site.Click("uc_Error$bt_AddNewError");
        OpenFrame(site, "uc_Error_iframe_UN2000E");
        Assert.Contains("bt_Save", site.Html);
        // Changing the business org posts back and refills the lists that depend on it, which the
        // text check below confirms.
        site.PostBack("cldd_BusinessOrg", "", F("cldd_BusinessOrg", "3001"));
        Assert.Contains("Claims Adjustment", site.Html);
        // Eight hex characters of a new GUID make the comment unique per run, so finding it later
        // proves this save.
        var comment = "Charged " + Guid.NewGuid().ToString("N")[..8];
        site.Click("bt_Save", F("clrbt_ErrorLevel", "2", "clrbt_ErrorFlag", "2", "lb_TeamName", "3002", "tb_SOPStep", "7.7",
            "tb_ErrorComments", comment));
        // The popup's reply names the parent's uc_Error_bt_SubmitError; the tests take that as the
        // sign that the save went through.
        Assert.Contains("uc_Error_bt_SubmitError", site.Html);
        // The claim is reopened from the menu because the current page is still the popup.
        site = OpenClaim("UN2000 Auditor", "Nov 2026", "lbt_New", "UN3001");
        Assert.Contains(comment, site.Html);
    }

    [Fact]
    public void ModifyLoadsTheErrorAndSavesTheChange()
    {
        var site = OpenClaim("UN2000 Auditor", "Nov 2026", "lbt_New", "UN3009");
        Link(site, "Modify");
        OpenFrame(site, "uc_Error_iframe_UN2000E");
        Assert.Contains("Fee schedule", site.Html);
        Assert.Contains("UN Pricing SOP", site.Html);
        // Accepts the selected attribute on either side of the value.
        Assert.Matches(@"selected=""selected""[^>]*value=""3002""|value=""3002""[^>]*selected", site.Html);
        var comment = "Fee schedule " + Guid.NewGuid().ToString("N")[..8];
        site.Click("bt_Update", F("tb_ErrorComments", comment));
        Assert.Contains("uc_Error_bt_SubmitError", site.Html);
        // Fetches the current path again so the assertion reads stored data rather than the posted
        // form.
        site.Get(site.Path);
        Assert.Contains(comment, site.Html);
    }

    [Fact]
    public void FinancialTeamsErrorTakesOneAmountAndOneFinancialErrorAClaim()
    {
        var site = OpenClaim("UN2000 Auditor", "Jul 2026", "lbt_New", "UN3010");
        site.Click("uc_Error$bt_AddNewError");
        OpenFrame(site, "uc_Error_iframe_UN2000E");
        Assert.Contains("tb_Overpaid", site.Html);
        var error = F("clrbt_ErrorLevel", "1", "clrbt_ErrorFlag", "2", "tb_ErrorComments", "second error");
        // Copies the shared fields and adds both amounts, which the form rejects before anything
        // is saved.
        site.Click("bt_Save", new Dictionary<string, string>(error) { ["tb_Overpaid"] = "10", ["tb_Underpaid"] = "5" });
        Assert.Contains("Enter either an overpaid or an underpaid amount", T(site));
        Assert.DoesNotContain("uc_Error_bt_SubmitError", site.Html);
        // A single amount passes the first check and then meets the one-financial-error-per-claim
        // rule for this claim.
        site.Click("bt_Save", new Dictionary<string, string>(error) { ["tb_Overpaid"] = "10", ["tb_Underpaid"] = "" });
        Assert.Contains("This claim already has a financial error.", T(site));
        Assert.DoesNotContain("uc_Error_bt_SubmitError", site.Html);
    }

    [Fact]
    public void ClaimErrorTypeMustAgreeWithTheErrorsBeforeSubmit()
    {
        var site = OpenClaim("UN2000 Auditor", "Nov 2026", "lbt_New", "UN3001");
        // The radio list's full name carries a control prefix, so it is read from the page instead
        // of written out.
        var type = Regex.Match(site.Html, @"name=""([^""]*clrbl_ClaimErrorType)""").Groups[1].Value;
        // A type of 3 disagrees with this claim's errors, so the submit is refused and the claim
        // stays open.
        site.Click("bt_Submit", F(type, "3"));
        Assert.Contains("The claim error type does not agree with the errors.", T(site));
        Assert.Contains("Claim ID: UN3001", T(site));
    }

    [Fact]
    public void ClaimWithoutErrorsIsSubmittedAsNoErrorAndLeavesTheNewList()
    {
        var site = OpenClaim("UN2000 Auditor", "Nov 2026", "lbt_New", "UN3002");
        var type = Regex.Match(site.Html, @"name=""([^""]*clrbl_ClaimErrorType)""").Groups[1].Value;
        // The same type is accepted for a claim without errors; the claim page closes and the
        // claim leaves the New list.
        site.Click("bt_Submit", F(type, "3"));
        Assert.DoesNotContain("Claim ID:", T(site));
        RowLink(site, "Nov 2026", "lbt_New");
        Assert.Contains("UN3001", site.Html);
        Assert.DoesNotContain("UN3002", site.Html);
    }

    [Fact]
    public void TransferPopupHandsTheClaimToAnotherAuditorOfItsSampleType()
    {
        var site = OpenClaim("UN2000 Auditor", "May 2026", "lbt_New", "UN3013");
        site.Click("bt_Transfer");
        // The popup is shown and holds the transfer frame.
        Assert.Matches(@"<div id=""pn_Transfer"" style=""display:block[^>]*>\s*<iframe id=""iframe_UN1000T""", site.Html);
        OpenFrame(site, "iframe_UN1000T");
        Assert.Contains("Carl Clerk", T(site));
        site.Click("bt_Save", F("dd_Auditor", "6002", "clrbl_TransferReason", "1", "tb_TransferComments", "Carl keys these"));
        // A successful save answers with script that clicks the parent's transfer submit button.
        Assert.Contains("getElementById('bt_SubmitTransfer').click()", site.Html);
        // A new session shows the auditor's list without the transferred month.
        site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "UN2000 Auditor");
        Assert.DoesNotContain("May 2026", T(site));
        ATests.OpenFromMenu(site, "Auditor Transfer Report");
        // The report month is chosen through a postback with the supervisor list set to 0.
        site.PostBack("dd_Month", "", F("ddl_Supervisor", "0", "dd_Month", "2026-05-01"));
        Assert.Contains("UN3013 Sam Placeholder Carl Clerk", T(site));
    }

    [Fact]
    public void NewClaimIsTakenFromThePoolAndCancelPutsItBack()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "UN2000 Auditor");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "4"));
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "1"));
        // New Claim takes the next claim from the pool for the chosen sample type.
        Link(site, "New Claim");
        Assert.Contains("Claim ID: UN3006", T(site));
        site.Click("bt_Cancel");
        // Cancelling is two steps: bt_Cancel, then bt_CancelClaim with an end-session reason.
        site.Click("bt_CancelClaim", F("clrbl_EndSessionReason", "1"));
        Assert.DoesNotContain("Claim ID:", T(site));
        Link(site, "New Claim");
        // Getting the same claim again proves the cancel put it back into the pool.
        Assert.Contains("Claim ID: UN3006", T(site));
        // Cancels a second time so the pool is left as it was for later runs.
        site.Click("bt_Cancel");
        site.Click("bt_CancelClaim", F("clrbl_EndSessionReason", "1"));
    }

    [Fact]
    public void ClaimDetailsAreSavedFromTheActionPanel()
    {
        var site = OpenClaim("UN2000 Auditor", "Nov 2026", "lbt_New", "UN3001");
        OpenFrame(site, "uc_Action_iframe_UN2000K");
        // Finds the details view's text inputs in either attribute order; the test expects exactly
        // two, plan first.
        var boxes = Regex.Matches(site.Html, @"<input[^>]*name=""(dv_BenefitInfo[^""]*)""[^>]*type=""text""|<input[^>]*type=""text""[^>]*name=""(dv_BenefitInfo[^""]*)""")
            .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
        Assert.Equal(2, boxes.Count);
        var plan = "PLAN" + Guid.NewGuid().ToString("N")[..6];
        site.Click("bt_SaveDetail", F(boxes[0], plan, boxes[1], "B-17"));
        // The reply naming the parent's close button is the sign the details were saved.
        Assert.Contains("uc_Action_bt_CloseUpdateClaimDetailInfo", site.Html);
        site.Get(site.Path);
        Assert.Contains(plan, site.Html);
    }

    [Fact]
    public void CoderAgreesToAnErrorWithItsRootCause()
    {
        var site = OpenClaim("UN2000 Error Review (Coder)", "Oct 2026", "lbt_ErrorReview", "UN3003");
        Link(site, "Respond");
        OpenFrame(site, "uc_Error_iframe_UN2000R");
        Assert.Contains("Claims Intake", site.Html);
        // Choosing response A posts back and loads the agree fields, such as the root cause list
        // checked below.
        site.PostBack("rbl_Response$0", "", F("rbl_Response", "A"));
        Assert.Contains("Keying error", site.Html);
        var comment = "Agreed " + Guid.NewGuid().ToString("N")[..8];
        site.Click("bt_Save", F("clrbl_CPAgreeReason", "1", "dd_Driver", "3001", "dd_RootCause1", "3003", "clrbl_CPOwned", "Y",
            "tb_Comment", comment));
        Assert.Contains("uc_Error_bt_RespondError", site.Html);
        site.Get(site.Path);
        Assert.Contains(comment, site.Html);
        // After the reload, the response A and the chosen driver must both still be selected.
        Assert.Matches(@"value=""A""[^>]*checked|checked[^>]*value=""A""", site.Html);
        Assert.Matches(@"selected=""selected""[^>]*value=""3001""|value=""3001""[^>]*selected", site.Html);
    }

    [Fact]
    public void BusinessOwnerTransfersAnErrorToAnotherTeam()
    {
        var site = OpenClaim("UN2000 Business Owner Review (CPO)", "Oct 2026", "lbt_ErrorReview", "UN3004");
        // The change link is found by control name and an empty argument, since Link matches only
        // link text.
        var change = Regex.Match(WebUtility.HtmlDecode(site.Html), @"__doPostBack\('([^']*lbt_ChangeBO)',''\)");
        Assert.True(change.Success, T(site));
        site.PostBack(change.Groups[1].Value);
        OpenFrame(site, "uc_Error_iframe_UN2000TBO");
        // Choosing a business owner posts back to fill its team list.
        site.PostBack("lb_BO", "", F("lb_BO", "3002"));
        Assert.Contains("Provider Data", site.Html);
        site.Click("bt_Save", F("lb_TeamName", "3003", "clrbl_TransferReason", "1", "tb_TransferComments", "Provider data team"));
        Assert.Contains("bt_SubmitChangeBO", site.Html);
        site = OpenClaim("UN2000 Business Owner Review (CPO)", "Oct 2026", "lbt_ErrorReview", "UN3004");
        // Reopening the claim shows the error under the team it was moved to.
        Assert.Contains("Provider Services", site.Html);
    }

    [Fact]
    public void RootCauseOfACompleteClaimIsKept()
    {
        var site = OpenClaim("UN2000 Error Review (Coder)", "Sep 2026", "lbt_Complete", "UN3005");
        Link(site, "Root Cause");
        OpenFrame(site, "uc_Error_iframe_UN2000E");
        Assert.Contains("Workload", site.Html);
        site.Click("bt_Save", F("dd_Driver", "3002", "dd_RootCause1", "3004", "clrbl_CPOwned", "N", "tb_Comment", "Training gap"));
        // The popup of a complete claim answers with the parent's modify button instead of the
        // submit button.
        Assert.Contains("uc_Error_bt_BOModifyError", site.Html);
        site.Get(site.Path);
        Assert.Matches(@"selected=""selected""[^>]*value=""3002""|value=""3002""[^>]*selected", site.Html);
        Assert.Contains("Training gap", site.Html);
    }

    [Fact]
    public void ChecklistIsSubmittedOnlyWhenEveryResultIsSet()
    {
        var site = OpenClaim("UN2000 Auditor", "Aug 2026", "lbt_New", "UN3008");
        Link(site, "Checklist");
        Assert.Contains("Is the member eligible", site.Html);
        // One result dropdown per checklist row; their full names are read from the page.
        var boxes = Regex.Matches(site.Html, @"name=""([^""]*dd_ChecklistResult)""").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(2, boxes.Count);
        site.PostBack(boxes[0], "", F(boxes[0], "0"));
        // A value of -1 leaves the second result unset, so the submit below is refused.
        site.PostBack(boxes[1], "", F(boxes[1], "-1"));
        site.Click("bt_SubmitChecklist");
        Assert.Contains("All results need to be selected.", site.Html);
        // Setting the second result too lets the checklist go through and returns to the error
        // list.
        site.PostBack(boxes[1], "", F(boxes[1], "0"));
        site.Click("bt_SubmitChecklist");
        Assert.DoesNotContain("All results need to be selected.", site.Html);
        Assert.Contains("Add New Error", site.Html);
    }

    [Fact]
    public void QualityManagerSubmitsAClaimToCalculationReview()
    {
        // The reviewer sees the claims of the own team (UN claims); back-up shows the financial team's too.
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "UN2000 QM Review");
        Assert.DoesNotContain("Jun 2026", T(site));
        // Ticking back-up posts back and widens the list to the other team's claims.
        site.PostBack("cb_BackUp", "", F("cb_BackUp", "on"));
        Assert.Contains("Jun 2026", T(site));

        site = OpenClaim("UN2000 QM Review", "Oct 2026", "lbt_QMReview", "UN3011");
        var type = Regex.Match(site.Html, @"name=""([^""]*clrbl_ClaimErrorType)""").Groups[1].Value;
        // Submitting with type 2 closes the claim for this reviewer and moves it on.
        site.Click("bt_Submit", F(type, "2"));
        Assert.DoesNotContain("Claim ID:", T(site));
        // The billing reviewer must find the same claim at the next stage.
        site = OpenClaim("UN2000 Calculation Review (Billing)", "Oct 2026", "lbt_CalculationReview", "UN3011");
        Assert.Contains("Stage: Calculation Review", T(site));
    }

    [Fact]
    public void BillingChangesOnlyTheAmountOfAnErrorToValidate()
    {
        // UN3012 is the financial team's: its billing reviewer signs in by employee ID.
        var site = new Site();
        // The dev sign-in page takes a user name, here an employee ID.
        site.Get("CM1001_dev.aspx");
        site.Click("bt_Login", F("tb_UserName", "303001"));
        site = OpenClaim("UN2000 Calculation Review (Billing)", "Jun 2026", "lbt_CalculationReview", "UN3012", site);
        Link(site, "Modify Amount");
        OpenFrame(site, "uc_Error_iframe_UN2000E");
        // At this stage the error level is disabled and the overpaid box shows an amount with two
        // decimals.
        Assert.Matches(@"disabled=""disabled""[^>]*name=""clrbt_ErrorLevel""|name=""clrbt_ErrorLevel""[^>]*disabled", site.Html);
        Assert.Matches(@"value=""\d+\.\d\d""[^>]*name=""tb_Overpaid""|name=""tb_Overpaid""[^>]*value=""\d+\.\d\d""", site.Html);
        // Next(1, 99) gives 1 to 98, so the amount runs from 30.01 to 30.98; a draw of 47 gives
        // "30.47". The invariant culture keeps the decimal point as a dot.
        var amount = (30 + Random.Shared.Next(1, 99) / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        // Underpaid is sent empty so only one amount is given.
        site.Click("bt_Update", F("tb_Overpaid", amount, "tb_Underpaid", ""));
        Assert.Contains("uc_Error_bt_SubmitError", site.Html);
        site.Get(site.Path);
        Assert.Contains(amount, site.Html);
    }
}
