/*
 * xUnit tests that drive the running site's OJT and rt pages through `Site` sessions, asserting on
 * the returned HTML. Most tests sign in with `Site.LoggedIn` and open a page from the menu with
 * `ATests.OpenFromMenu`. They then send Web Forms postbacks whose event argument is a grid command
 * such as "Claim$3", meaning command Claim on data row 3. Grid rows are found by regex over
 * decoded HTML, so a row's index can be located by its text rather than hard-coded. Several tests
 * save, submit, finalize or delete seed rows, so what later tests see depends on the database
 * state these leave behind.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area L, OJT review (trainee, trainer, QA manager, reports) and rt rebuttal screens; seed rows 63001-63012 of db/L4.sql.</summary>
public class L4Tests
{
    /// <summary>
    /// Pairs alternating key and value arguments into a dictionary: F("a", "1", "b", "2") gives a=1
    /// and b=2. A repeated key keeps its last value, and an odd number of arguments throws on the
    /// missing value.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Decodes entities so that patterns written with literal quotes, apostrophes or ampersands
    /// match text the page sends encoded.
    /// </summary>
    static string Decoded(string html) => System.Net.WebUtility.HtmlDecode(html);

    /// <summary>
    /// Takes the first table whose id attribute equals grid, up to the first closing table tag, and
    /// returns every tr in it, header row included. If no such table exists the match value is
    /// empty and the list is empty. The grid name goes into the pattern unescaped.
    /// </summary>
    static List<string> Rows(string html, string grid) =>
        Regex.Matches(Regex.Match(Decoded(html), @"<table[^>]*id=""" + grid + @""".*?</table>", RegexOptions.Singleline).Value, @"<tr[^>]*>.*?</tr>",
                      RegexOptions.Singleline).Select(m => m.Value).ToList();

    /// <summary>The row of a grid whose text holds the given value, and its index among the grid's data rows.</summary>
    static string Row(string html, string grid, string text) => Rows(html, grid).FirstOrDefault(r => r.Contains(text)) ?? "";
    /// <summary>
    /// The first tr is the grid's header, so subtracting 1 gives the data-row index that commands
    /// like "Select$n" expect: a match at tr 3 gives 2. If no row matches, FindIndex returns -1 and
    /// this returns -2.
    /// </summary>
    static int RowIndex(string html, string grid, string text) => Rows(html, grid).FindIndex(r => r.Contains(text)) - 1;

    /// <summary>
    /// The lookahead checks that this same input tag carries the id, and the rest of the match then
    /// looks for "disabled" anywhere in that tag, so attribute order does not matter. Only input
    /// tags are checked, on the raw HTML.
    /// </summary>
    static bool Disabled(string html, string id) => Regex.IsMatch(html, @"<input(?=[^>]*id=""" + id + @""")[^>]*disabled");

    /// <summary>A page of the area opened from its menu row, then session 63001 picked with the given command.</summary>
    static Site Session(string menu, string command, int row = 3)
    {
        // OpenFromMenu leaves the site on the menu's page, so the postback below targets that
        // page's session grid.
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menu);
        // The command and the row are joined as the grid's event argument, for example
        // "Trainee$3".
        site.PostBack("dgv_OJTSession", command + "$" + row);
        return site;
    }

    /// <summary>Back to the sessions, and the claims of session 63001 read again.</summary>
    static string Claims(Site site)
    {
        // Switching the menu back to its first tab puts the sessions grid on the page again, so
        // the next postback can target it.
        site.PostBack("MenuMain", "0");
        return site.PostBack("dgv_OJTSession", "Claim$3");
    }

    /// <summary>Posts back the link of the page whose text is given (a DetailsView's Update).</summary>
    static void Link(Site site, string text, Dictionary<string, string> fields)
    {
        // Finds an anchor whose href is a __doPostBack call followed directly by the given text,
        // and captures the call's target and argument. The text goes into the pattern unescaped.
        var m = Regex.Match(Decoded(site.Html), @"__doPostBack\('([^']*)','([^']*)'\)"">" + text + "</a>");
        Assert.True(m.Success, text);
        site.PostBack(m.Groups[1].Value, m.Groups[2].Value, fields);
    }

    // ---- error page ----

    [Fact]
    public void ErrorPageUpdatesACharge()
    {
        var site = Site.LoggedIn();
        // Opens an existing error (UniqueErrorNo 63007) with New=0, so the page loads it for
        // editing rather than as a blank error.
        const string page = "ojt_ErrorPage.aspx?ClaimNo=63005&UniqueErrorNo=63007&Option=Trainee&New=0&UserNo=63001&Submit=NewHolding";
        site.Get(page);
        site.Click("btn_Update", F("txt_Comments", "Trainee: copay, updated by L4Tests", "txt_UnderPaidAmount", "3.50"));
        Assert.Contains("btn_CloseQuestion", site.Html);
        // Reloads the page with a fresh GET so the values come from what was stored, not from the
        // postback's echo of the form.
        var f = Site.Fields(site.Get(page));
        Assert.Equal("Trainee: copay, updated by L4Tests", f["txt_Comments"]);
        // The amount is checked with Contains because the page may format it, as the overpaid
        // field shows "$0.00" in the next test.
        Assert.Contains("3.50", f["txt_UnderPaidAmount"]);
    }

    [Fact]
    public void ErrorPageListsTheSubTeamsOfTheChosenBusinessAndZeroesInternalErrors()
    {
        var site = Site.LoggedIn();
        // UniqueErrorNo=0 with New=1 opens a blank error form for claim 63005.
        site.Get("ojt_ErrorPage.aspx?ClaimNo=63005&UniqueErrorNo=0&Option=Trainee&New=1&UserNo=63001&Submit=NewHolding");
        // Posting the dropdown as the event target with its new value imitates an auto-postback
        // change of selection.
        site.PostBack("ddl_BusinessOrganization", "", F("ddl_BusinessOrganization", "2"));
        Assert.Contains("Provider Team", site.Html);
        Assert.DoesNotContain("Claims Team 1", site.Html);
        // The event target names the radio item that was clicked. The overpaid amount is sent as
        // 9.00 so the check below shows that the server reset it.
        site.PostBack("rbt_Internal$0", "", F("rbt_Internal", "1", "txt_OverPaidAmount", "9.00"));
        Assert.Equal("$0.00", Site.Fields(site.Html)["txt_OverPaidAmount"]);
    }

    // ---- trainee ----

    [Fact]
    public void TraineeSeesAClaimAndDeletesOneOfHisErrors()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Trainee");
        site.PostBack("dgv_OJTList", "Claim$3");
        Assert.Contains("OJT-63006", site.Html);
        // ShowClaim and ShowError act on the same claim-list row 0, showing its keyed data and
        // then its errors.
        site.PostBack("dgv_ClaimList", "ShowClaim$0");
        Assert.Contains("Hill Clinic", site.Html);
        site.PostBack("dgv_ClaimList", "ShowError$0");
        Assert.Contains("Trainee: duplicate line", site.Html);
        // The error's row is looked up by its text, so the delete targets it whatever the grid's
        // order.
        site.PostBack("dgv_ClaimError", "Delete$" + RowIndex(site.Html, "dgv_ClaimError", "Trainee: duplicate line"));
        Assert.DoesNotContain("Trainee: duplicate line", site.Html);
    }

    [Fact]
    public void ASubmittedClaimIsLockedForTheTrainee()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Trainee");
        site.PostBack("dgv_OJTList", "Claim$3");
        site.PostBack("dgv_ClaimList", "ShowError$1");   // OJT-63007, submitted
        // A submitted claim gets no submit button at all, while the add-error button is still
        // rendered but disabled.
        Assert.DoesNotContain("id=\"btn_Submit\"", site.Html);
        Assert.True(Disabled(site.Html, "btn_AddNewError"));
    }

    [Fact]
    public void OjtScreensLogInByNtidWithoutASession()
    {
        // Without a session the trainer's screen shows nobody's sessions until an NTID is given.
        Assert.DoesNotContain("OJT Class 63001", new Site().Get("ojt_TrainerPage.aspx"));
        var site = new Site();
        site.Get("ojt_TraineePage.aspx");
        site.Click("btn_UserNo", F("txt_NTID", "l63001"));
        Assert.Contains("Tina Trainee", site.Html);
        Assert.Contains("OJT Class 63001", site.Html);
        // The same Site is reused, yet each page still wants its own NTID entry before it lists
        // sessions.
        foreach (var page in new[] { "ojt_TrainerPage.aspx", "ojt_QMPage.aspx" })
        {
            site.Get(page);
            site.Click("btn_UserNo", F("txt_NTID", "x00000"));
            Assert.Contains("Sam Placeholder", site.Html);
            Assert.Contains("OJT Class 63001", site.Html);
        }
    }

    [Fact]
    public void TraineeKeysANewClaimButNotASubmittedOne()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Trainee");
        site.PostBack("dgv_OJTList", "Claim$3");
        site.PostBack("dgv_ClaimList", "ShowClaim$0");   // OJT-63006, new
        // The ctl field names are the DetailsView's generated input names for the claim's three
        // keyed values.
        Link(site, "Update", F("ddv_Claim$ctl01", "M63006B", "ddv_Claim$ctl02", "Hill Clinic Annex", "ddv_Claim$ctl03", "57.25"));
        // Re-showing the claim reloads it, so the check below reads the stored value.
        site.PostBack("dgv_ClaimList", "ShowClaim$0");
        Assert.Equal("Hill Clinic Annex", Site.Fields(site.Html)["ddv_Claim$ctl02"]);
        site.PostBack("dgv_ClaimList", "ShowClaim$1");   // OJT-63007, submitted
        Assert.Contains("Dale Clinic", site.Html);
        // For a submitted claim the DetailsView renders no editable fields, so its input name is
        // absent.
        Assert.DoesNotContain("ddv_Claim$ctl02", site.Html);
    }

    /// <summary>
    /// Returns the src of the iframe that loads the error page, decoded so its query string holds
    /// plain &amp; separators. Returns an empty string when there is no such iframe.
    /// </summary>
    static string Iframe(Site site) =>
        Regex.Match(Decoded(site.Html), @"<iframe[^>]*src=""(ojt_ErrorPage\.aspx\?[^""]*)""").Groups[1].Value;

    [Fact]
    public void TraineeChargesAnErrorAndTheClaimListCountsIt()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Trainee");
        site.PostBack("dgv_OJTList", "Claim$3");
        site.PostBack("dgv_ClaimList", "ShowError$0");   // OJT-63006
        site.Click("btn_AddNewError");
        // The error page is opened in a second Site without signing in; its query string names the
        // claim, the option and the user.
        var error = new Site();
        error.Get(Iframe(site));
        error.Click("btn_Save", F("rbt_ErrorLevel", "2", "rbt_Internal", "0", "txt_OverPaidAmount", "1.00", "txt_SOPStep", "Step 11 of L4Tests", "txt_Comments", "x"));
        // Closing the question on the parent page refreshes its error grid, which then lists the
        // new error.
        site.Click("btn_CloseQuestion");
        Assert.Contains("Step 11 of L4Tests", site.Html);
        Assert.Contains("id=\"btn_Submit\"", site.Html);
    }

    [Fact]
    public void ChargedErrorsOpenInTheErrorPageAsEachRoleMay()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Trainee");
        site.PostBack("dgv_OJTList", "Claim$3");
        site.PostBack("dgv_ClaimList", "ShowError$0");
        site.Click("btn_AddNewError");
        // The iframe for a new error carries UniqueErrorNo=0 and New=1, with Option naming the
        // role.
        Assert.Contains("ClaimNo=63006&UniqueErrorNo=0&Option=Trainee&New=1&UserNo=1", Iframe(site));
        site.PostBack("dgv_ClaimError", "Select$" + RowIndex(site.Html, "dgv_ClaimError", "Trainee: modifier"));
        // Selecting an error points the iframe at that error, and the GET loads it for reading.
        Assert.Contains("Step 9", site.Get(Iframe(site)));
        var trainer = Session("OJT Trainer", "Claim");
        trainer.PostBack("dgv_ClaimList", "ShowError$0");
        trainer.PostBack("dgv_ClaimError", "Select$0");
        // For the trainer the error page offers the update button.
        Assert.Contains("btn_Update", trainer.Get(Iframe(trainer)));
        Assert.Contains("Key: fee schedule", trainer.Html);
        var qm = Session("OJT QM", "Claim");
        qm.PostBack("dgv_ClaimList", "ShowError$0");
        qm.PostBack("dgv_ClaimError", "Select$1");
        qm.Get(Iframe(qm));
        Assert.Contains("Trainee: fee schedule", qm.Html);
        // For the QA manager the same error page is read-only, showing neither the update nor the
        // save button.
        Assert.DoesNotContain("btn_Update", qm.Html);
        Assert.DoesNotContain("btn_Save", qm.Html);
    }

    // ---- trainer ----

    [Fact]
    public void TrainerSeesASessionsTraineesTheirSubmittedClaimsAndAClaim()
    {
        var site = Session("OJT Trainer", "Trainee");
        Assert.Contains("Tina Trainee", site.Html);
        Assert.Contains("Rex Reviewer", site.Html);
        site.PostBack("dgv_Trainee", "Select$0");   // Rex Reviewer
        Assert.Contains("Trainee: Rex Reviewer", site.Html);
        Assert.Contains("OJT-63008", site.Html);
        site.PostBack("dgv_ClaimList", "ShowClaim$0");
        Assert.Contains("West Clinic", site.Html);
    }

    [Fact]
    public void TrainerCorrectsAClaimsKeyedData()
    {
        var site = Session("OJT Trainer", "Claim");
        site.PostBack("dgv_ClaimList", "ShowClaim$4");   // OJT-63005
        // Edit puts the DetailsView into edit mode; only then does it render the Update link that
        // Link posts.
        site.PostBack("ddv_Claim", "Edit$0");
        Link(site, "Update", F("ddv_Claim$ctl01", "M63005", "ddv_Claim$ctl02", "Bay Clinic", "ddv_Claim$ctl03", "80.00"));
        site.PostBack("dgv_ClaimList", "ShowClaim$4");
        Assert.Contains("$80.00", site.Html);
    }

    /// <summary>The trainer's review tab, with a claim picked from the submitted claims.</summary>
    static Site TrainerReview(string claimNo)
    {
        var site = Session("OJT Trainer", "Claim");
        // The menu's tab 3 holds the trainer's review, with its claim and trainee dropdowns.
        site.PostBack("MenuMain", "3");
        site.PostBack("ddl_ClaimList3", "", F("ddl_ClaimList3", claimNo));
        return site;
    }

    [Fact]
    public void TrainerSubmitsTheReviewOfATraineesMismatches()
    {
        var site = TrainerReview("63001");
        Assert.Contains(">Key<", site.Html);
        // Review on row 1 of the compare grid opens the review panel for that trainee's row.
        site.PostBack("dgv_Compare3", "Review$1");   // Tina's row
        Assert.Contains("Trainee: fee schedule", site.Html);
        // Each radio change is posted as its own auto-postback, the item as event target and the
        // list's value as the field.
        site.PostBack("rbt_Impact$0", "", F("rbt_Impact", "1"));
        site.PostBack("rbt_Recommendation$2", "", F("rbt_Recommendation", "2"));
        site.Click("btn_Submit", F("txt_CommentIssue", "Fee schedule missed", "txt_Recommendation", "Good catch on the SOP"));
        Assert.Contains("** Submitted **", site.Html);
        // Row returns an empty string when the claim is absent, so Contains also fails if the
        // claim dropped out of the list.
        Assert.Contains("Trainer Reviewed", Row(Claims(site), "dgv_ClaimList", "OJT-63001"));
    }

    [Fact]
    public void TrainerClosesAReviewWithoutImpactAndNeedsAnImpactToSubmit()
    {
        var site = Session("OJT Trainer", "Claim");
        site.PostBack("MenuMain", "3");
        // The review can also be reached by picking a trainee instead of a claim.
        site.PostBack("ddl_TraineeList3", "", F("ddl_TraineeList3", "63002"));
        site.PostBack("dgv_Compare3", "Review$0");   // OJT-63004
        // Submitting without an impact is refused with a message, and nothing is stored.
        site.Click("btn_Submit", F("txt_CommentIssue", "x"));
        Assert.Contains("Please Select Impact Option.", site.Html);
        site.PostBack("rbt_Impact$3", "", F("rbt_Impact", "4"));
        site.PostBack("rbt_Recommendation$0", "", F("rbt_Recommendation", "0"));
        // With an impact chosen, Finalize closes the claim instead of handing it on.
        site.Click("btn_Finalize");
        Assert.Contains("Closed", Row(Claims(site), "dgv_ClaimList", "OJT-63004"));
    }

    [Fact]
    public void AReviewTheTrainerHandedOnKeepsItsNotes()
    {
        var site = TrainerReview("63008");
        site.PostBack("dgv_Compare3", "Review$1");
        Assert.Equal("Paid the wrong line", Site.Fields(site.Html)["txt_CommentIssue"].Trim());
        site.PostBack("rbt_Impact$2", "", F("rbt_Impact", "3"));
        // Changed notes are posted with the submit, but the reopened review below still shows the
        // first notes.
        site.Click("btn_Submit", F("rbt_Recommendation", "1", "txt_CommentIssue", "Changed later", "txt_Recommendation", "Changed later"));
        site = TrainerReview("63008");
        site.PostBack("dgv_Compare3", "Review$1");
        Assert.Equal("Paid the wrong line", Site.Fields(site.Html)["txt_CommentIssue"].Trim());
        // Review on another claim of the claim list leaves this review's panel behind.
        site.PostBack("MenuMain", "2");
        site.PostBack("dgv_ClaimList", "Review$" + RowIndex(site.Html, "dgv_ClaimList", "OJT-63009"));
        // Fields lists only the inputs on the page, so a missing key means the panel is not
        // rendered.
        Assert.False(Site.Fields(site.Html).ContainsKey("txt_CommentIssue"));
    }

    [Fact]
    public void TrainerSavesReviewNotesWithoutHandingThemOn()
    {
        var site = TrainerReview("63009");
        site.PostBack("dgv_Compare3", "Review$1");
        site.PostBack("rbt_Impact$1", "", F("rbt_Impact", "2"));
        site.PostBack("rbt_Recommendation$3", "", F("rbt_Recommendation", "3"));
        // Save stores the notes but leaves the claim's status at Submitted, as the check below
        // shows.
        site.Click("btn_Save", F("txt_CommentIssue", "Eligibility checked late", "txt_Recommendation", "Check eligibility first"));
        Assert.Contains("** Saved **", site.Html);
        Assert.Contains("Submitted", Row(Claims(site), "dgv_ClaimList", "OJT-63009"));
        site = TrainerReview("63009");
        site.PostBack("dgv_Compare3", "Review$1");
        Assert.Equal("Check eligibility first", Site.Fields(site.Html)["txt_Recommendation"].Trim());
    }

    // ---- QA manager ----

    /// <summary>The QA manager's review of a claim of session 63001 (its row in the claim list).</summary>
    static Site QMReview(int claimRow)
    {
        var site = Session("OJT QM", "Claim");
        site.PostBack("dgv_ClaimList", "Review$" + claimRow);
        return site;
    }

    [Fact]
    public void QualityManagerFinalizesAReviewedClaim()
    {
        var site = QMReview(1);   // OJT-63002
        // Site.Text replaces tags with spaces, so the level cells match as whitespace-separated
        // words; each cell may read Match or No Match.
        Assert.Matches(@"Claim Level\s+(No )?Match\s+(No )?Match", Site.Text(site.Html));
        Assert.Contains("Trainee: member eligibility", site.Html);
        Assert.Contains("Overpaid the visit", site.Html);
        site.PostBack("rbt_FollowUp$1", "", F("rbt_FollowUp", "2"));
        site.Click("btn_Finalized", F("rbt_Responsibility", "2", "txt_CommentAction", "Coach on visits", "txt_CommentCompletion", "Coached by L4Tests"));
        // After finalizing, the claim list on the same page already shows the claim as closed.
        Assert.Contains("Closed", Row(site.Html, "dgv_ClaimList", "OJT-63002"));
    }

    [Fact]
    public void QualityManagerNeedsAResponsibilityForAFollowUpAndNotesToFinalize()
    {
        var site = QMReview(5);   // OJT-63008
        site.PostBack("rbt_FollowUp$1", "", F("rbt_FollowUp", "2"));
        // A follow-up that needs a responsibility is refused without one.
        site.Click("btn_Save", F("txt_CommentAction", "a"));
        Assert.Contains("Please select responsibility option!", site.Html);
        site.Click("btn_Finalized", F("rbt_Responsibility", "3", "txt_CommentAction", ""));
        // Finalizing with a responsibility but empty comments is refused too, and the claim stays
        // Trainer Reviewed.
        Assert.Contains("You must enter action and/or completion comments", site.Html);
        Assert.Contains("Trainer Reviewed", Row(Claims(site), "dgv_ClaimList", "OJT-63008"));
    }

    [Fact]
    public void QualityManagerSavesFollowUpNotes()
    {
        var site = QMReview(5);   // OJT-63008
        // This follow-up choice is saved without any responsibility.
        site.PostBack("rbt_FollowUp$0", "", F("rbt_FollowUp", "1"));
        site.Click("btn_Save", F("txt_CommentAction", "Review line pricing with Rex"));
        Assert.Contains("Trainer Reviewed", Row(site.Html, "dgv_ClaimList", "OJT-63008"));
        site = QMReview(5);
        Assert.Equal("Review line pricing with Rex", Site.Fields(site.Html)["txt_CommentAction"].Trim());
        // Radio items render as input tags with the item's id, so Disabled can check the first
        // responsibility option.
        Assert.True(Disabled(site.Html, "rbt_Responsibility_0"));
    }

    [Fact]
    public void QualityManagerComparesAClosedClaimAndReadsItsReview()
    {
        var site = Session("OJT QM", "Claim");
        // Tab 4 is the comparison view, where a claim is picked from ddl_Claim2.
        site.PostBack("MenuMain", "4");
        site.PostBack("ddl_Claim2", "", F("ddl_Claim2", "63003"));
        Assert.Contains("Tina Trainee", site.Html);
        // Final on row 1 shows that row's errors, its impact label and the QA manager's notes.
        site.PostBack("dgv_CompareAll2", "Final$1");
        Assert.Contains("Trainee: units", site.Html);
        Assert.Matches(@"id=""lbl_Impact""[^>]*>Processing<", site.Html);
        Assert.Contains("Coach on units", site.Html);
        // Filtering by trainee still lists the closed claim's row with its level.
        site.PostBack("ddl_TraineeList", "", F("ddl_TraineeList", "63001"));
        Assert.Contains("Match", Row(site.Html, "dgv_CompareAll2", "OJT-63003"));
    }

    [Fact]
    public void QualityManagerSeesEveryonesErrorsOnAClaim()
    {
        var site = Session("OJT QM", "Claim");
        // The QA manager's error grid shows the key's and the trainee's errors side by side.
        site.PostBack("dgv_ClaimList", "ShowError$0");
        Assert.Contains("Key: fee schedule", site.Html);
        Assert.Contains("Trainee: fee schedule", site.Html);
    }

    // ---- reports ----

    [Fact]
    public void OjtResultCountsClosedReviewsAndListsThemToTheirReviewPage()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Result Report");
        site.Click("btn_Go", F("ddl_OJTTitle", "63001"));
        Assert.Contains("OJT 250 Sample", site.Html);
        // PImpacts on row 0 lists that row's reviews with a processing impact, each linked to its
        // review page.
        site.PostBack("dgv_Primary", "PImpacts$0");
        Assert.Contains("# of Processing Impacts", site.Html);
        Assert.Contains("ShowAuditInfoOJT('63003')", Decoded(site.Html));
        // Changing a filter posts back and drops the list until the report is run again.
        site.PostBack("ddl_QM", "", F("ddl_QM", "1"));   // a new filter hides the list
        Assert.DoesNotContain("# of Processing Impacts", site.Html);
        // The review page opens directly by its review number, without the report.
        var review = site.Get("ojt_ClaimPage.aspx?ReviewNo=63003");
        Assert.Matches(@"Claim Level\s+Match\s+Match\s+Match", Site.Text(review));
        Assert.Contains("Trainee: units", review);
        Assert.Contains("Coached on 11/4", review);
    }

    [Fact]
    public void OjtResultAndItsAuditListExportToExcel()
    {
        // Each export replaces the Site's HTML with a bare table that has no form to post back
        // from, so every export starts from a fresh report.
        Site Report()
        {
            var site = Site.LoggedIn();
            ATests.OpenFromMenu(site, "OJT Result Report");
            site.Click("btn_Go", F("ddl_OJTTitle", "63001"));
            return site;
        }
        var report = Report();
        // An image button's click is sent only as its name with .x and .y coordinates, which
        // Fields leaves out for image inputs, so they are added here.
        report.PostBack("", "", F("ibt_Excel.x", "1", "ibt_Excel.y", "1"));
        Assert.StartsWith("<table", report.Html.TrimStart());
        Assert.Contains("<td>OJT Class 63001</td>", report.Html);
        var list = Report();
        // The count link is posted by its full control name rather than as a grid command.
        list.PostBack("dgv_Primary$ctl02$lbt_PImpacts", "");
        list.PostBack("", "", F("ImageButton2.x", "1", "ImageButton2.y", "1"));
        Assert.StartsWith("<table", list.Html.TrimStart());
        Assert.Contains("OJT-63003", list.Html);
    }

    [Fact]
    public void CoachingPlanListsReviewedClaimsByTraineeAndShowsAPlan()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Coaching Plan");
        // The plan lists only the trainee's reviewed claims for that OJT, each with a detail link.
        site.Click("btn_Go", F("ddl_Trainee", "63001", "ddl_OJT", "63001"));
        Assert.Contains("Coach on units", site.Html);
        Assert.DoesNotContain("OJT-63008", site.Html);
        Assert.Contains("ShowEtoEDetail2('63003')", Decoded(site.Html));
        // Select opens the detail of the row found by its claim id.
        site.PostBack("dgv_Primary", "Select$" + RowIndex(site.Html, "dgv_Primary", "OJT-63003"));
        Assert.Matches(@"id=""lbl_ClaimID""[^>]*>OJT-63003<", site.Html);
        Assert.Contains("Coached on 11/4", site.Html);
    }

    [Fact]
    public void CoachingPlanExportsToExcelAndGoesBackFromADetail()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "OJT Coaching Plan");
        site.Click("btn_Go", F("ddl_Trainee", "63001"));
        site.PostBack("dgv_Primary", "Select$0");
        // btn_Main returns from the detail to the filter form, which is what the export below
        // posts back from.
        site.Click("btn_Main");
        Assert.Contains("id=\"btn_Go\"", site.Html);
        site.PostBack("", "", F("ibt_Excel.x", "1", "ibt_Excel.y", "1"));
        Assert.StartsWith("<table", site.Html.TrimStart());
        Assert.Contains("Coached on 11/4", site.Html);
    }

    // ---- rt ----

    /// <summary>Opens an rt screen from the menu, the claim list of one count link of its first row,
    /// and the claim claimId in that list.</summary>
    static Site RtClaim(string menuTitle, string countCommand, string claimId)
    {
        // Opens an rt screen from the menu and posts the given count command on the primary grid
        // to list its claims.
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menuTitle);
        site.PostBack("dgv_Primary", countCommand);
        // The claim's row is found by its id, so the selection does not depend on the list's
        // order.
        site.PostBack("dgv_ClaimByAuditor", "Select$" + RowIndex(site.Html, "dgv_ClaimByAuditor", claimId));
        return site;
    }

    [Fact]
    public void AuditorSubmitsARebuttalThatThenWaitsForTheTrainer()
    {
        var site = RtClaim("RT Auditor Log In", "1$0", "RT-63006");
        Assert.Contains("Other insurance not applied", site.Html);
        Assert.Matches(@"id=""lbl_PaidAmount""[^>]*>\$220\.00<", site.Html);
        // Submitting without a root cause is refused.
        site.Click("btn_Submit", F("txt_AuditorComments", "x"));
        Assert.Contains("Please select a root cause.", site.Html);
        site.Click("btn_Submit", F("rbt_AuditorAgree", "2", "ddl_AuditorRootCause", "2", "txt_AuditorComments", "Other insurance was billed"));
        // Once submitted, the claim drops out of this auditor's list, so Row finds nothing.
        Assert.Equal("", Row(site.Html, "dgv_ClaimByAuditor", "RT-63006"));
        var trainer = Site.LoggedIn();
        ATests.OpenFromMenu(trainer, "RT Supervisor");
        // The rebuttal then appears in the primary grid's count link that this command posts on
        // the RT Supervisor screen.
        trainer.PostBack("dgv_Primary", "9$0");
        Assert.Contains("RT-63006", trainer.Html);
    }

    [Fact]
    public void AuditorFindsAuditorsByName()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "RT Auditor Log In");
        site.Click("btn_Name", F("txt_Name", "Placeholder"));
        // The name search reports how many auditors it matched.
        Assert.Contains("1 auditors", site.Html);
        site.Click("btn_Name", F("txt_Name", "nobody-63"));
        Assert.Contains("User not found!", site.Html);
    }

    [Fact]
    public void AuditorSavesAnAnswerToAReturnedClaim()
    {
        var site = RtClaim("RT Auditor Log In", "5$0", "RT-63007");
        // A saved answer reloads into the form when the claim is opened again.
        Assert.Equal("First answer", Site.Fields(site.Html)["txt_AuditorComments"].Trim());
        // A claim opened next starts with no answer, not this one's Disagree.
        site.Click("btn_Close");
        site.PostBack("dgv_ClaimByAuditor", "Select$" + RowIndex(site.Html, "dgv_ClaimByAuditor", "RT-63001"));
        // Fields skips unchecked radios, so a missing key means no agree option was carried over.
        Assert.False(Site.Fields(site.Html).ContainsKey("rbt_AuditorAgree"));
        site.Click("btn_Close");
        site.PostBack("dgv_ClaimByAuditor", "Select$" + RowIndex(site.Html, "dgv_ClaimByAuditor", "RT-63007"));
        site.Click("btn_Save", F("rbt_AuditorAgree", "1", "ddl_AuditorRootCause", "1", "txt_AuditorComments", "Second answer"));
        // Saving rather than submitting leaves the claim in the list, marked In Review.
        Assert.Contains("In Review", Row(site.Html, "dgv_ClaimByAuditor", "RT-63007"));
    }

    [Fact]
    public void SupervisorSubmitsANewRebuttalForItsAuditor()
    {
        var site = RtClaim("RT Supervisor", "1$0", "RT-63009");
        Assert.Contains("Paid twice", site.Html);
        site.Click("btn_Submit", F("rbt_AuditorAgree", "2", "ddl_AuditorRootCause", "3", "txt_AuditorComments", "Paid once only"));
        Assert.Equal("", Row(site.Html, "dgv_ClaimByAuditor", "RT-63009"));
    }

    [Fact]
    public void SupervisorReadsACompletedRebuttalWithTheTrainersAnswer()
    {
        var site = RtClaim("RT Supervisor", "20$0", "RT-63004");
        Assert.Contains("Error stands", site.Html);
        // A completed rebuttal is read-only, so its save button is disabled.
        Assert.True(Disabled(site.Html, "btn_Save"));
    }

    [Fact]
    public void TrainerDecidesARebuttal()
    {
        var site = RtClaim("RT Trainer", "9$0", "RT-63002");
        Assert.Contains("The SOP step reads both ways", site.Html);
        // The trainer's answer completes the rebuttal, and the claim stays in the list marked
        // Completed.
        site.Click("btn_Submit", F("rbt_TrainerAgree", "2", "ddl_TrainerRootCause", "2", "txt_TrainerComments", "The SOP is unclear: error removed"));
        Assert.Contains("Completed", Row(site.Html, "dgv_ClaimByAuditor", "RT-63002"));
    }

    [Fact]
    public void TrainerCountsOnlyThePickedPlatform()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "RT Trainer");
        site.PostBack("ddl_Platform", "", F("ddl_Platform", "UN2000"));
        // Tags become spaces and whitespace runs are collapsed, so the trainer's count cells match
        // as single-space-separated numbers.
        Assert.Matches(@"Sam Placeholder\s+1\s+1\s+0\s+0\s+0\s+0", Regex.Replace(Site.Text(Row(site.Html, "dgv_Primary", "Sam Placeholder")), @"\s+", " "));
    }

    [Fact]
    public void TrainerCannotTakeAClaimAnotherTrainerWorksOnAndReturnsOneToItsAuditor()
    {
        var site = RtClaim("RT Trainer", "9$0", "RT-63003");
        // The claim is locked because another trainer is already working on it, and the page says
        // who.
        Assert.Contains("Trainer Tina Trainee is already working on this claim!", site.Html);
        // Tab 1 is the claim list, reopened to pick a different claim.
        site.PostBack("MenuMain", "1");
        site.PostBack("dgv_ClaimByAuditor", "Select$" + RowIndex(site.Html, "dgv_ClaimByAuditor", "RT-63005"));
        // Returning the claim sends it back to its auditor with the reason and takes it off this
        // list.
        site.Click("btn_Return", F("txt_ReasonComments", "Send the benefit history"));
        Assert.Equal("", Row(site.Html, "dgv_ClaimByAuditor", "RT-63005"));
        var auditor = RtClaim("RT Supervisor", "5$0", "RT-63005");
        // The auditor's side shows the trainer's reason for the return.
        Assert.Contains("Send the benefit history", auditor.Html);
    }

    [Fact]
    public void TrainerMainSavesATrainerReviewAndKeepsCompletedOnesReadOnly()
    {
        var site = RtClaim("RT Trainer Main", "Review$0", "RT-63004");
        // The completed claim opened first is read-only.
        Assert.True(Disabled(site.Html, "btn_Save"));
        site.PostBack("MenuMain", "1");
        site.PostBack("dgv_ClaimByAuditor", "Select$" + RowIndex(site.Html, "dgv_ClaimByAuditor", "RT-63008"));
        Assert.Contains("The authorization was faxed", site.Html);
        // It starts with no answer, not the completed claim's.
        Assert.False(Site.Fields(site.Html).ContainsKey("rbt_TrainerAgree"));
        // Saving the trainer's answer keeps the claim in the list, marked Trainer Review.
        site.Click("btn_Save", F("rbt_TrainerAgree", "1", "ddl_TrainerRootCause", "4", "txt_TrainerComments", "Fax not in the file"));
        Assert.Contains("Trainer Review", Row(site.Html, "dgv_ClaimByAuditor", "RT-63008"));
    }
}
