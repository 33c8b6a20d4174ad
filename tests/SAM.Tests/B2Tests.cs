/*
 * Checks the claim screens by running them through Site as a user would: opening them from the
 * menu, selecting grid rows and following the frames and popups that pages fill. F builds the
 * posted form fields. Row and Target locate a grid row by its visible text and give the select
 * index or the postback target inside that row. FrameSrc and Count read a frame address or a
 * link's number from the returned HTML. Several tests change shared seed data (unlocking,
 * deleting, reopening, transferring) and then check it on a second request, so each one uses the
 * specific seed claims it expects to find.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>
/// Area B2: the UN1001, UN1002 and UN1100-UN1104 claim screens. The work lists (UN1001, UN1002),
/// claims by sample (UN1102), CA/CAM (UN1103), back office validation (UN1104), out-of-sample entry
/// (UN1100S) and reopen (UN1101_Reopen) open from the menu; the BO review (UN1100V) and the delete
/// popup (UN1102D) from the frames those screens fill; the UNe error popups (UN1100E, UN1100E_Rx,
/// UN1100E_Determination) at the addresses the UNe error list builds.
/// </summary>
public class B2Tests
{
    /// <summary>
    /// Pairs consecutive arguments as name and value: F("a", "1", "b", "2") gives a = 1 and b = 2.
    /// A repeated name keeps its last value, and an odd count throws on the last name because kv[i
    /// + 1] is past the end.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Chooses a menu item and follows the main frame to the page it opens.</summary>
    static string Menu(Site site, string title)
    {
        // The menu is decoded before matching so that encoded quotes around the node argument
        // match the pattern.
        var menu = System.Net.WebUtility.HtmlDecode(site.Get("sam4_Menu.aspx"));
        var node = Regex.Match(menu, @"__doPostBack\('tv_Menu','([^']*)'\)""[^>]*>" + Regex.Escape(title) + "<");
        Assert.True(node.Success, "menu item " + title + " not found");
        site.PostBack("tv_Menu", node.Groups[1].Value);
        // The postback response is decoded too, because the frame-setting script may arrive with
        // encoded quotes.
        var src = Regex.Match(System.Net.WebUtility.HtmlDecode(site.Html), @"getElementById\('iframe_Main'\)\.src='([^']*)&dt=");
        Assert.True(src.Success, Site.Text(site.Html));
        return site.Get(Regex.Unescape(src.Groups[1].Value));
    }

    /// <summary>The address that the page put in the frame with this id.</summary>
    static string FrameSrc(string html, string id)
    {
        // The iframe tag is found first and src is read inside it, so attribute order does not
        // matter. The id is inserted into the pattern unescaped, so it must contain no regex
        // characters.
        var m = Regex.Match(html, "<iframe[^>]*id=\"" + id + "\"[^>]*>");
        Assert.True(m.Success, id + " not found");
        var src = Regex.Match(m.Value, "src=\"([^\"]*)\"");
        Assert.True(src.Success, id + " has no src");
        // Leading dots and slashes are trimmed so that the address becomes relative to the site
        // root for Site.Get: "../UN1102D.aspx?x=1" becomes "UN1102D.aspx?x=1".
        return System.Net.WebUtility.HtmlDecode(src.Groups[1].Value).TrimStart('.', '/');
    }

    /// <summary>The row index of the grid row that shows text.</summary>
    static int Row(string html, string grid, string text)
    {
        // The lazy match ends at the first "</table>", so the grid must hold no nested table
        // before the wanted row.
        var table = Regex.Match(html, "<table[^>]*id=\"" + grid + "\".*?</table>", RegexOptions.Singleline).Value;
        // Skip(1) drops the header row, so indexes count data rows from 0. If the text is in the
        // third data row, the caller posts "Select$2".
        var rows = Regex.Matches(table, "<tr.*?</tr>", RegexOptions.Singleline).Select(r => r.Value).Skip(1).ToList();
        // This returns the first row whose text contains the given text as a substring, so a
        // longer claim number that starts with it would match as well.
        int i = rows.FindIndex(r => Site.Text(r).Contains(text));
        Assert.True(i >= 0, text + " not in " + grid);
        return i;
    }

    [Fact]
    public void BackOfficeValidationIsReviewedAndAnswered()
    {
        var site = Site.LoggedIn();
        var list = Menu(site, "Back Office Validation");
        Assert.Contains("DCN2005", Site.Text(list));
        // Selecting the row makes the response point iframe_BOV at the review page, which is then
        // fetched on its own.
        site.PostBack("gv_BOVList", "Select$" + Row(list, "gv_BOVList", "DCN2005"));
        site.Get(FrameSrc(site.Html, "iframe_BOV"));
        Assert.Contains("Provider record check for DCN2005", Site.Text(site.Html));
        // Before any response is chosen, the correction fields are not shown.
        Assert.DoesNotContain("Corrected DCN", Site.Text(site.Html));
        site.Click("bt_ReviewInProgress");
        // The match reads at most 40 characters after the label, so the reviewer's name must
        // follow it closely.
        Assert.Contains("Sam Placeholder", Regex.Match(Site.Text(site.Html), "Review In Progress By.{0,40}").Value);
        // Response 1 (validated, corrected) opens the correction rows.
        site.PostBack("dv_BOValidation$clrbl_ValidationBOResponse", "", F("dv_BOValidation$clrbl_ValidationBOResponse", "1"));
        Assert.Contains("Corrected DCN", Site.Text(site.Html));
        site.Click("bt_Submit", F("dv_BOValidation$tb_CorrectedDCN", "DCN2005-C", "dv_BOValidation$tb_ResponseComments", "Fixed"));
        // The close button appears only once the submit has been saved.
        Assert.Contains("bt_CloseResponse", site.Html);
        var after = site.Get("UN1104.aspx?MenuTitle=x");
        // The tempered token (?:(?!</tr>).)* keeps the match inside one row up to the claim
        // number, and the lazy tail ends at that row's "</tr>". The check therefore sees only that
        // claim's row.
        Assert.Contains("Response", Site.Text(Regex.Match(after, "<tr[^>]*>(?:(?!</tr>).)*DCN2005.*?</tr>", RegexOptions.Singleline).Value));
    }

    [Fact]
    public void OutOfSampleClaimIsSavedOnceForAVendorSampleIdAndCountsInTheAuditorsWorkList()
    {
        var site = Site.LoggedIn();
        Menu(site, "Out of Sample Data Entry");
        // A fresh random ID on each run keeps the first insert from hitting the duplicate check
        // when the same database is used again.
        var id = "B2-OS-" + Guid.NewGuid().ToString("N")[..8];
        var fields = F("dv_ManualDataEntry$tb_VendorSampleID", id, "dv_ManualDataEntry$ctl01", "DCN-OS", "dv_ManualDataEntry$ctl03", "75.50");
        site.Click("bt_InsertClaim", fields);
        Assert.Contains("bt_CloseOutOfSampleDataEntry", site.Html);
        site.Get("UN1100S.aspx?Mode=I");
        // Sending the same Vendor Sample ID again must be refused, and the close button must not
        // appear.
        site.Click("bt_InsertClaim", F("dv_ManualDataEntry$tb_VendorSampleID", id));
        Assert.Contains("Vendor Sample ID is already in use or blank.", Site.Text(site.Html));
        Assert.DoesNotContain("bt_CloseOutOfSampleDataEntry", site.Html);
        // The auditor audits it as a new manual claim; closed, it counts in his work list under the month it was entered.
        Menu(site, "Claim Audit (Auditor)");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "4"));
        // Menu tab 1 of mn_AuditScreen lists the claim to audit. The new manual claim must be the
        // one shown there.
        Assert.Contains("DCN-OS", Site.Text(site.PostBack("mn_AuditScreen", "1", F("dd_SampleType", "4"))));
        site.Click("bt_Submit", F("dd_SampleType", "4", "uc_Header$fv_PAClaimType$clrbl_ClaimErrorType", "3", "uc_Header$fv_PAClaimType$tb_DCNNo", "7001"));
        site.PostBack("mn_AuditScreen", "0", F("dd_SampleType", "4"));
        // The work list names the entry month as the three-letter month and the year, formatted in
        // the invariant culture.
        Assert.Contains(DateTime.Today.ToString("MMM yyyy", System.Globalization.CultureInfo.InvariantCulture), Site.Text(site.Html));
    }

    [Fact]
    public void ReopenNeedsCommentsUnlessTheClaimIsRemoved()
    {
        var site = Site.LoggedIn();
        Menu(site, "Reopen Claim B2-VS-2003");
        // (A multi-line box posts back the line break that starts it: an empty box is sent as "".)
        site.Click("bt_Save", F("clrbl_ReopenReason", "1", "tb_ReopenComments", ""));
        Assert.Contains("Comments are required.", Site.Text(site.Html));
        // Without comments the reopen is not saved, so the confirming bt_SaveReopen step is never
        // rendered.
        Assert.DoesNotContain("bt_SaveReopen", site.Html);
        // Reason 5 asks for a removal reason instead of comments.
        site.PostBack("clrbl_ReopenReason", "", F("clrbl_ReopenReason", "5", "tb_ReopenComments", ""));
        Assert.Contains("Out of Scope", Site.Text(site.Html));
        site.Click("bt_Save", F("clrbl_ReopenReason", "1", "tb_ReopenComments", "New documents"));
        Assert.Contains("bt_SaveReopen", site.Html);
        // The list is fetched directly, and the group dropdown is posted so that the reopened
        // claim's row is listed.
        var list = ClaimsBySample(site, site.Get("UN1102.aspx?MenuTitle=x"));
        Assert.Contains("Error Review", Site.Text(Regex.Match(list, "<tr[^>]*>(?:(?!</tr>).)*B2-VS-2003.*?</tr>", RegexOptions.Singleline).Value));
    }

    [Fact]
    public void ClaimsBySampleDeleteWithReplacementMassDeleteAndUnlock()
    {
        var site = Site.LoggedIn();
        var list = ClaimsBySample(site, Menu(site, "Claims by Sample"));
        Assert.Contains("Sam Placeholder", Site.Text(list));
        // Unlock the claim that the placeholder user holds.
        site.PostBack(Target(list, "B2-VS-2005", "lbt_Unlock"));
        Assert.DoesNotContain("Sam Placeholder", Site.Text(site.Html));
        // Delete B2-VS-2009 with B2-VS-2006 as its replacement, in the delete popup.
        site.PostBack(Target(site.Html, "B2-VS-2009", "lbt_DeleteClaim"));
        var popup = FrameSrc(site.Html, "iframe_UN1102D");
        // The popup address must carry this exact claim number and IN query before it is opened.
        Assert.Contains("UniqueClaimNo=2009&IN=2001", popup);
        site.Get(popup);
        site.PostBack("rbl_ReplacementRequired", "", F("rbl_ReplacementRequired", "1", "ccrbl_DeleteReason", "1"));
        // The search runs with replacement required, so the replacement claim can be picked.
        site.Click("bt_Search", F("rbl_ReplacementRequired", "1", "ccrbl_DeleteReason", "1"));
        Assert.Contains("B2-VS-2006", Site.Text(site.Html));
        // lb_SearchedClaim posts the claim number of the replacement found by the search.
        site.Click("bt_Submit", F("rbl_ReplacementRequired", "1", "ccrbl_DeleteReason", "1", "lb_SearchedClaim", "2006"));
        Assert.Contains("bt_CloseDeleteClaim", site.Html);
        list = ClaimsBySample(site, site.Get("UN1102.aspx?MenuTitle=x"));
        Assert.DoesNotContain("B2-VS-2009", Site.Text(list));
        Assert.Contains("B2-VS-2006", Site.Text(list));
        // Mass delete of B2-VS-2010.
        site.Click("bt_MassDelete");
        // The checkbox can come before or after the claim text in its row, so the pattern has one
        // alternative for each order. The tempered tokens keep each alternative within a single
        // row.
        var box = Regex.Match(site.Html, @"name=""(gv_ClaimListBySample\$ctl\d+\$cb_SelectClaim)""[^>]*>(?:(?!</tr>).)*B2-VS-2010|B2-VS-2010(?:(?!</tr>).)*name=""(gv_ClaimListBySample\$ctl\d+\$cb_SelectClaim)""", RegexOptions.Singleline);
        Assert.True(box.Success, "no checkbox for B2-VS-2010");
        // Only one of the two groups matched, so its value is the checkbox's name.
        var cb = box.Groups[1].Success ? box.Groups[1].Value : box.Groups[2].Value;
        site.Click("bt_MassDeleteConfirm", F(cb, "on"));
        // The confirm step must list the selected claim before the delete reason is sent.
        Assert.Contains("B2-VS-2010", site.Html);
        site.Click("bt_MassDeleteSubmit", F("clrbl_DeleteReason", "2"));
        Assert.Contains("Audits deleted successfully!", site.Html);
        Assert.DoesNotContain("B2-VS-2010", Site.Text(site.Html));
    }

    /// <summary>The claims of sample group 1 (Medical) on the claims-by-sample screen.</summary>
    static string ClaimsBySample(Site site, string page) =>
        site.PostBack("dd_SampleGroup", "", F("dd_SampleGroup", "1"));

    /// <summary>Claim Audit (Auditor), post-pay: the claim of the November 2026 list behind the link.</summary>
    static Site AuditorOpens(string link, string claimText)
    {
        // Sample type 3 is chosen first. The link in the row of the month named above is then
        // followed, and finally the row holding the claim text is selected. Every postback resends
        // the sample type.
        var site = Site.LoggedIn();
        Menu(site, "Claim Audit (Auditor)");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "3"));
        site.PostBack(Target(site.Html, "Nov 2026", link), "", F("dd_SampleType", "3"));
        site.PostBack("gv_ClaimList", "Select$" + Row(site.Html, "gv_ClaimList", claimText), F("dd_SampleType", "3"));
        return site;
    }

    /// <summary>
    /// The row pattern uses the same tempered token as the checks above, so the button is searched
    /// only in the row that shows rowText.
    /// </summary>
    static string Target(string html, string rowText, string button)
    {
        var row = Regex.Match(html, "<tr[^>]*>(?:(?!</tr>).)*" + Regex.Escape(rowText) + ".*?</tr>", RegexOptions.Singleline).Value;
        // The postback call appears either with encoded quotes inside an attribute or with plain
        // quotes in script, so each form has its own group. The captured name ends with the button
        // name, with any naming-container prefix in front. The button name is inserted unescaped.
        var m = Regex.Match(row, @"__doPostBack\(&#39;([^&]*" + button + ")&#39;|__doPostBack\\('([^']*" + button + ")'");
        Assert.True(m.Success, button + " not found for " + rowText);
        return m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
    }

    [Fact]
    public void ClaimsBySampleReopenAndRecalculate()
    {
        var site = Site.LoggedIn();
        // The screen is opened by its address with a menu title instead of through the menu.
        var list = ClaimsBySample(site, site.Get("UN1102.aspx?MenuTitle=Claims by Sample"));
        site.PostBack(Target(list, "B2-VS-2004", "lbt_Reopen"));
        Assert.Contains("bt_Reopen", site.Html);
        site.Click("bt_Reopen");
        site.PostBack("lbt_BackTotheList");
        // After the reopen and the return to the list, the claim's row must show the Error Review
        // stage.
        Assert.Contains("Error Review", Site.Text(Regex.Match(site.Html, "<tr[^>]*>(?:(?!</tr>).)*B2-VS-2004.*?</tr>", RegexOptions.Singleline).Value));
        site.PostBack("fv_Recalculate$lbt_Recalculate");
        // The recalculate link answers with a count of claims that have a final error.
        Assert.Contains("claim(s) with a final error.", site.Html);
    }

    [Fact]
    public void CaCamSavesTheHeaderAndRecordsADeterminationOnce()
    {
        var site = Site.LoggedIn();
        var page = Menu(site, "CA / CAM");
        // Choosing the client posts back with the sample group and audit type, which fills the
        // header and the claim grid for that client.
        site.PostBack("cldd_Client", "", F("cldd_Client", "2001", "dd_SampleGroup", "1", "dd_AuditType", "1"));
        Assert.Contains("98.50", site.Html);
        Assert.Contains("B2-VS-2003", Site.Text(site.Html));
        // The changed financial value is saved and must be shown again in place of the old one.
        site.Click("bt_Save", F("cldd_Client", "2001", "dd_SampleGroup", "1", "dd_AuditType", "1", "fv_ClientHeader$tb_VFinancial", "97.25"));
        Assert.Contains("Your entry has been saved.", site.Html);
        Assert.Contains("97.25", site.Html);
        // A determination other than upheld (1) needs comments.
        var row = Row(site.Html, "gv_ReconRebuttalReview", "B2-VS-2004");
        // The determination dropdowns are taken in document order, and the one at the row index
        // from Row is used. This assumes one dropdown per data row in the same order. The captured
        // prefix is that row's naming container, used for both the dropdown and its save button.
        var prefix = Regex.Matches(site.Html, @"name=""(gv_ReconRebuttalReview\$ctl\d+\$)cldd_Determination""").Select(m => m.Groups[1].Value).ElementAt(row);
        // Any determination except 1 without comments is refused. Saving again with 1 succeeds and
        // adds the CAM Determination column.
        site.Click(prefix + "btn_Save", F("cldd_Client", "2001", "dd_SampleGroup", "1", prefix + "cldd_Determination", "2"));
        Assert.Contains("Comments are required unless upheld.", Site.Text(site.Html));
        site.Click(prefix + "btn_Save", F("cldd_Client", "2001", "dd_SampleGroup", "1", prefix + "cldd_Determination", "1"));
        Assert.Contains("CAM Determination", Site.Text(Regex.Match(site.Html, "<table[^>]*id=\"gv_ReconRebuttalReview\".*?</table>", RegexOptions.Singleline).Value));
    }

    [Fact]
    public void ErrorPopupSavesAnErrorAndChecksTheRulesFirst()
    {
        var site = Site.LoggedIn();
        site.Get("UN1100E.aspx?Mode=I&UC=2001&UE=0&AS=2&ST=8&PN=1&OL=0");
        // The new error's status follows the claim's previous stage (2: New, 8).
        Assert.Matches("<option selected=\"selected\" value=\"8\">", site.Html);
        // Blank overpaid and underpaid fields are refused before anything is saved.
        site.Click("bt_Save", F("tb_Overpaid", "", "tb_Underpaid", ""));
        Assert.Contains("Vendor Over/Underpaid cannot be blank.", site.Html);
        // Submitting needs a closing status, so status 8 is refused.
        site.Click("bt_Submit", F("cldd_Status", "8"));
        Assert.Contains("Status must be Closed or Disagreed.", site.Html);
        site.Click("bt_Save", F("cldd_Status", "8", "tb_Overpaid", "12.5", "tb_Underpaid", "0", "tb_ErrorComments", "B2 popup error"));
        Assert.Contains("The error has been saved.", site.Html);
        // The hidden field holds the number of the saved error. A value of 0 would mean no new
        // error was stored.
        var errorNo = Regex.Match(site.Html, "name=\"hf_UniqueErrorNo\"[^>]*value=\"(\\d+)\"").Groups[1].Value;
        Assert.NotEqual("0", errorNo);
        site.Get("UN1100E.aspx?Mode=U&UC=2001&UE=" + errorNo + "&IS=False");
        Assert.Contains("B2 popup error", site.Html);
        // The amount posted as 12.5 is shown again with two decimals.
        Assert.Contains("value=\"12.50\"", site.Html);
        // Every other field is valid here, so the only message left is the one for the non-numeric
        // overpaid value.
        site.Click("bt_Submit", F("cldd_Status", "14", "cldd_ErrorDisp", "1", "tb_cOverpaid", "1", "tb_cUnderpaid", "0",
            "tb_fOverpaid", "1", "tb_fUnderpaid", "0", "tb_Overpaid", "abc"));
        Assert.Contains("Vendor Overpaid must be a number.", site.Html);
    }

    [Fact]
    public void ErrorPopupOpensReadOnlyWhileAnotherUserEditsTheError()
    {
        var site = Site.LoggedIn();
        // Error 2007 is held by another user in the seed, so the popup must open read-only, with
        // no save button.
        site.Get("UN1100E.aspx?Mode=Z&UC=2001&UE=2007&IS=False");
        Assert.Contains("This error is being edited by Alice Auditor.", site.Html);
        Assert.Contains("Held by the auditor x00001", site.Html);
        // The readonly attribute is matched case-insensitively, however the input renders it.
        Assert.Contains("readonly", Regex.Match(site.Html, "<input[^>]*name=\"tb_Overpaid\"[^>]*>").Value, StringComparison.OrdinalIgnoreCase);
        Assert.DoesNotContain("name=\"bt_Save\"", site.Html);
    }

    [Fact]
    public void RxAndDeterminationPopupsLoadTheirErrors()
    {
        var site = Site.LoggedIn();
        site.Get("UN1100E_Rx.aspx?Mode=U&UC=2008&UE=2003&IS=False");
        Assert.Contains("value=\"12.50\"", site.Html);
        Assert.Contains("Pharmacy rate error", site.Html);
        // Mode R opens the determination popup for a claim whose review is already recorded.
        site.Get("UN1100E_Determination.aspx?Mode=R&UC=2002&UE=2002&IS=True");
        Assert.Contains("Upheld at review", site.Html);
        Assert.Contains("CAC reviewed", site.Html);
    }

    [Fact]
    public void AuditorTakesNewClaimsCancelsOneAndSubmitsOne()
    {
        var site = Site.LoggedIn();
        Menu(site, "Claim Audit (Auditor)");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "3"));
        // Tab 1 shows the next new claim for sample type 3.
        site.PostBack("mn_AuditScreen", "1", F("dd_SampleType", "3"));
        Assert.Contains("DCN2011", Site.Text(site.Html));
        // Cancel puts the claim back; the next new claim is the same one.
        site.Click("bt_Cancel", F("dd_SampleType", "3"));
        Assert.DoesNotContain("DCN2011", Site.Text(site.Html));
        site.PostBack("mn_AuditScreen", "1", F("dd_SampleType", "3"));
        Assert.Contains("DCN2011", Site.Text(site.Html));
        // Submitted without errors it closes, and no new claim is left.
        site.Click("bt_Submit", F("dd_SampleType", "3", "uc_Header$dv_ClaimType$clrbl_ClaimErrorType", "3", "uc_Header$dv_ClaimType$dd_ClaimType", "1"));
        Assert.Contains("There is no new claim to audit.", Site.Text(site.Html));
    }


    [Fact]
    public void AuditorSeesTheExpertsTechnicalNotesOfTheClaimHeOpens()
    {
        var site = AuditorOpens("lbt_ErrorReview", "B2-PP-2012");
        var text = Site.Text(site.Html);
        Assert.Contains("DCN2012", text);
        Assert.Contains("The modifier 25 visit is paid apart from the procedure.", text);
        // Only the notes that belong to the opened claim are shown, not those of other claims.
        Assert.DoesNotContain("Units above the daily limit", text);
    }

    [Fact]
    public void SupervisorOpensAnAppealPanelClaimFromTheWorkListAndSubmitsIt()
    {
        var site = Site.LoggedIn();
        Menu(site, "Claim Review (Supervisor)");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "3"));
        // Count reads the number shown as the text of the first appeal panel link in the work
        // list.
        Assert.Equal("1", Count(site.Html, "lbt_AppealPanel"));
        site.PostBack(Target(site.Html, "Nov 2026", "lbt_AppealPanel"), "", F("dd_SampleType", "3"));
        Assert.Contains("Appeal Panel - November 2026", Site.Text(site.Html));
        site.PostBack("gv_ClaimList", "Select$" + Row(site.Html, "gv_ClaimList", "B2-PP-2015"), F("dd_SampleType", "3"));
        Assert.Contains("DCN2015", Site.Text(site.Html));
        site.Click("bt_Submit", F("dd_SampleType", "3", "uc_Header$dv_ClaimType$clrbl_ClaimErrorType", "3", "uc_Header$dv_ClaimType$dd_ClaimType", "1"));
        // Back on the work list, the claim has moved on from the appeal panel to validation.
        Assert.Equal("0", Count(site.Html, "lbt_AppealPanel"));
        // After the submit, the appeal panel count falls to 0 and the validation count is 2.
        Assert.Equal("2", Count(site.Html, "lbt_Validation"));
    }

    [Fact]
    public void TransferHandsTheClaimToAnotherAuditorOfItsSampleTypeAndTheTransferReportShowsIt()
    {
        var site = AuditorOpens("lbt_New", "DCN2016");
        site.Click("bt_Transfer", F("dd_SampleType", "3"));
        // The transfer button fills iframe_UN1000T, and its address opens the transfer form.
        site.Get(FrameSrc(site.Html, "iframe_UN1000T"));
        Assert.Contains("Paula Postpay", Site.Text(site.Html));
        site.Click("bt_Save", F("dd_Auditor", "2001", "clrbl_TransferReason", "1", "tb_TransferComments", "Paula knows the provider"));
        // A successful save returns script that presses bt_SubmitTransfer, and the test checks
        // only for that script.
        Assert.Contains("getElementById('bt_SubmitTransfer').click()", site.Html);
        // The claim has left the auditor's new claims and the Auditor Transfer report lists the transfer.
        Menu(site, "Claim Audit (Auditor)");
        site.PostBack("dd_SampleType", "", F("dd_SampleType", "3"));
        // The transferred claim no longer counts among the auditor's new claims.
        Assert.Equal("0", Count(site.Html, "lbt_New"));
        Menu(site, "Auditor Transfer Report");
        site.PostBack("dd_Month", "", F("ddl_Supervisor", "0", "dd_Month", "2026-11-01"));
        // Whitespace is collapsed so that the cells of one report row read as one single-spaced
        // line.
        Assert.Contains("DCN2016 Sam Placeholder Paula Postpay", Regex.Replace(Site.Text(site.Html), @"\s+", " "));
        Assert.Contains("Workload: Paula knows the provider", Site.Text(site.Html));
    }

    [Fact]
    public void BackOfficeValidationAtTheResponseStageShowsAndRecordsTheResponse()
    {
        var site = Site.LoggedIn();
        var list = Menu(site, "Back Office Validation");
        // This claim is at the response stage, so the frame opens with the earlier request text.
        site.PostBack("gv_BOVList", "Select$" + Row(list, "gv_BOVList", "DCN2003"));
        var src = FrameSrc(site.Html, "iframe_BOV");
        site.Get(src);
        Assert.Contains("Already answered request", Site.Text(site.Html));
        site.PostBack("dv_BOValidation$clrbl_ValidationBOResponse", "", F("dv_BOValidation$clrbl_ValidationBOResponse", "2"));
        site.Click("bt_Submit", F("dv_BOValidation$tb_ResponseComments", "Not the provider's record"));
        Assert.Contains("bt_CloseResponse", site.Html);
        site.Get(src);
        Assert.Contains("Not the provider's record", Site.Text(site.Html));
        // Reloading the frame must show the saved comment and response 2 checked, with checked
        // written either before or after the value.
        Assert.Matches(@"value=""2""[^>]*checked|checked[^>]*value=""2""", site.Html);
    }

    /// <summary>The count that the work list's link of this name shows in its first row.</summary>
    static string Count(string html, string link)
    {
        // This takes the first anchor whose attributes contain the link name and whose whole text
        // is digits. The link name is inserted unescaped.
        var m = Regex.Match(html, @"<a[^>]*" + link + @"[^>]*>(\d+)</a>");
        Assert.True(m.Success, link + " not found");
        return m.Groups[1].Value;
    }

}
