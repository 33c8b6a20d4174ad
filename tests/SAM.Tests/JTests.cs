/*
 * Drives the p10 audit workflow through logged-in Site sessions. Cases are found in Find Files,
 * opened from a stage's inventory, answered in popups and moved on by submit, and the reports that
 * record those moves are checked at the end. Popups are frames of the same session, so a test
 * saves the parent's Html and Path, fetches the popup's src and submits it. It then calls Restore,
 * so the parent's next Click posts the parent's form to the parent's address. Control names nested
 * in grids are mostly read from the page. The tests change the seeded cases they use, so their
 * state carries over between runs.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area J: the p10 audit workflow screens (Find Files and the popups it opens).</summary>
public class JTests
{
    /// <summary>
    /// Runs of white space become single spaces, so expected text can be written on one line
    /// whatever the page's layout.
    /// </summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>
    /// Pairs alternating names and values into form fields. A later duplicate name wins, and an odd
    /// count throws on the last name.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Posts back the first link whose control name ends with name in the table row that holds rowText.</summary>
    static string RowLink(Site site, string rowText, string name)
    {
        // Each match is one table row of the decoded page. Unlike the RowLink in HTests, rowText
        // is sought in the row's markup rather than its flattened text, and the row text comes
        // before the control name.
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            if (!row.Value.Contains(rowText)) continue;
            // The event target must end with name, so "dgv_Primary" matches the grid's own
            // prefixed name but not a control nested below it. The argument, such as Select$0, is
            // posted back unchanged.
            var m = Regex.Match(row.Value, @"__doPostBack\('([^']*" + Regex.Escape(name) + @")','([^']*)'\)");
            if (m.Success) return site.PostBack(m.Groups[1].Value, m.Groups[2].Value);
        }
        // Assert.Fail throws, so the return below is never reached.
        Assert.Fail($"no {name} link in the row of {rowText}: {T(site)}");
        return null;
    }

    /// <summary>A p10 report from the menu, run for the last seven days (and the fields given).</summary>
    static string Report(Site site, string menuTitle, params string[] kv)
    {
        ATests.OpenFromMenu(site, menuTitle);
        // The given fields are copied first and the two dates are set after them, so any dates
        // passed in kv are replaced by the last seven days.
        site.Click("btn_Go", new Dictionary<string, string>(F(kv))
            { ["txt_StartDate"] = DateTime.Today.AddDays(-7).ToString("MM/dd/yyyy"), ["txt_EndDate"] = DateTime.Today.ToString("MM/dd/yyyy") });
        return T(site);
    }

    /// <summary>Find Files, searched by audit ID, with the case it finds opened.</summary>
    static Site FindCase(string auditId)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Find Files");
        site.Click("btn_AduitID", F("txt_AuditID", auditId));
        return site;
    }

    [Fact]
    public void FindFilesFindsCaseByAuditIdAndShowsItsIssuesAndActivity()
    {
        var site = FindCase("J-AUD-3");
        Assert.Contains("J-AUD-3", site.Html);
        Assert.DoesNotContain("J-AUD-1", site.Html);
        // Selecting the case's row shows its issues and activity on the same page.
        RowLink(site, "J-AUD-3", "dgv_Primary");
        var text = T(site);
        Assert.Contains("Was the amount posted correctly?", text);
        Assert.Contains("Payment posting", text);
        Assert.Contains("Audited", text);
    }

    [Fact]
    public void ClosedCaseErrorLevelIsChangedThroughThePopup()
    {
        var site = FindCase("J-AUD-4");
        RowLink(site, "J-AUD-4", "dgv_Primary");
        // The Edit button is nested in the case's grid, so its full name is read from the page.
        site.Click(Regex.Match(site.Html, @"name=""([^""]*btn_Edit)""").Groups[1].Value);
        // The decoded page gives the popup's address with plain & between its query arguments,
        // ready to fetch.
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_UpdateErrorLevel\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        site.Get(src.Groups[1].Value);
        // The popup offers the other level of the issue chosen (Error <-> Non-Error).
        bool wasError = !T(site).Contains("Non-Error");
        RowLink(site, "Q2", "dgv_Issue");
        // The popup should preselect the other level: 2 when the issue is an error, 1 otherwise.
        // The pattern accepts either attribute order.
        var offered = wasError ? "2" : "1";
        Assert.Matches(@"<option (selected=""selected"" value=""" + offered + @"""|value=""" + offered + @""" selected=""selected"")", site.Html);
        site.Click("btn_Save", F("txt_Comments", "Overturned"));
        Assert.Contains("btn_SaveQuestion", site.Html);
        // The popup is opened again to see that the level is now the opposite one.
        site.Get(src.Groups[1].Value);
        Assert.Equal(wasError, T(site).Contains("Non-Error"));
        // An error made Non-Error is an overturn: the Error Overturn report lists it with who did it and why.
        Assert.Equal(wasError, Regex.IsMatch(Report(site, "p10 Error Overturn"),
            @"J-AUD-4 Sam Placeholder Was the amount posted correctly\? [0-9/]+ Sam Placeholder Overturned"));
    }

    [Fact]
    public void ErrorLevelIsNotSavedWithoutComments()
    {
        var site = Site.LoggedIn();
        // The popup is opened by its address with the instance and user numbers, without going
        // through Find Files.
        site.Get("p10_UpdateErrorLevel.aspx?UniqueInstanceNo=10002&SamUserNo=1");
        RowLink(site, "Q1", "dgv_Issue");
        // An empty comment is refused with the message below.
        site.Click("btn_Save", F("txt_Comments", ""));
        Assert.Contains("Comments are required.", site.Html);
        // Reopened, the issue still shows no Non-Error, so the refused save changed nothing.
        site.Get("p10_UpdateErrorLevel.aspx?UniqueInstanceNo=10002&SamUserNo=1");
        Assert.DoesNotContain("Non-Error", site.Html);
    }

    [Fact]
    public void UpdateInstanceAssignsNewCaseToAuditorOfChosenQualityTeam()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Update Instance");
        site.Click("btn_AuditID", F("txt_AuditID", "J-AUD-5"));
        RowLink(site, "J-AUD-5", "dgv_Primary");
        Assert.Contains("J Quality Team B", site.Html);
        // Choosing the quality team posts back and fills the auditor list with that team's
        // members; option 1 is no longer among them.
        site.PostBack("ddl_QualityTeam", "", F("ddl_QualityTeam", "10022"));
        Assert.Contains("Jane Auditor", site.Html);
        Assert.DoesNotContain(@"<option value=""1"">Sam Placeholder</option>", site.Html);
        // Escalating to auditor 10001 assigns the case, and the list row then shows the new
        // auditor.
        site.Click("btn_EscalateAuditor", F("ddl_Auditor", "10001"));
        Assert.Matches(@"J-AUD-5.*Jane Auditor", T(site));
    }

    [Fact]
    public void UpdateInstanceChangesTheAuditorOfANewCase()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Update Instance");
        site.Click("btn_AuditID", F("txt_AuditID", "J-AUD-14"));
        RowLink(site, "J-AUD-14", "dgv_Primary");
        site.PostBack("ddl_QualityTeam", "", F("ddl_QualityTeam", "10022"));
        // The same team change as in the test above, but the new auditor is set with
        // btn_ConfirmAuditor.
        site.Click("btn_ConfirmAuditor", F("ddl_Auditor", "10001"));
        Assert.Matches(@"J-AUD-14 .*Jane Auditor", T(site));
        // Find Files, in a new session, shows the same auditor, so the change was saved and not
        // only shown.
        Assert.Matches(@"J-AUD-14 .*Jane Auditor", T(FindCase("J-AUD-14")));
        // The change shows in the Audit Information Change report.
        var report = Report(site, "p10 Audit Information Change");
        // Each field changed, the auditor and the quality team, gets its own row in the report.
        Assert.Matches(@"J-AUD-14 [0-9/]+ Auditor Sam Placeholder Jane Auditor Sam Placeholder", report);
        Assert.Matches(@"J-AUD-14 [0-9/]+ Quality Team J Quality Team A J Quality Team B Sam Placeholder", report);
    }

    [Fact]
    public void FindFilesRollsClosedCaseBackToAnEarlierStage()
    {
        // J-AUD-6 was closed four days ago: reopened for the QA manager, it waits from now on, not from then.
        var site = FindCase("J-AUD-6");
        RowLink(site, "J-AUD-6", "dgv_Primary");
        site.Click(Regex.Match(site.Html, @"name=""([^""]*btn_RollBack)""").Groups[1].Value);
        // Every option value on the rollback page is collected in page order.
        var stages = Regex.Matches(site.Html, @"<option[^>]*value=""(\d+)""").Select(m => m.Groups[1].Value).ToList();
        // Range(0, 12) yields 0 through 11, so the stage list must hold exactly those twelve
        // numbers, in that order.
        Assert.Equal(Enumerable.Range(0, 12).Select(n => n.ToString()), stages);
        // The confirm button, stage dropdown and comment box are all nested, so each posted name
        // is read from the page. Stage 10 is the one chosen.
        site.Click(Regex.Match(site.Html, @"name=""([^""]*btn_ConfirmRollBackCase)""").Groups[1].Value,
            F(Regex.Match(site.Html, @"name=""([^""]*ddl_StageNo)""").Groups[1].Value, "10",
              Regex.Match(site.Html, @"name=""([^""]*txt_CommentsRollback)""").Groups[1].Value, "Reopened"));
        Assert.Matches(@"J-AUD-6 .*QA Manager", T(site));
        ATests.OpenFromMenu(site, "p10 48 Hour Report");
        // The report is run for stage 3 only, and the case rolled back just now must not appear in
        // it.
        site.Click("btn_Go", F("ddl_Stage", "3"));
        Assert.Contains("K-AUD-2", T(site)); // in the stage for 60 hours
        Assert.DoesNotContain("J-AUD-6", T(site));
    }

    [Fact]
    public void SmeAnswersOpenQuestionFromTheJournal()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "SME QA Journal");
        Assert.Contains("Which posting rule applies to J2?", site.Html);
        // The row is found by its question text in the decoded page, and its Edit button is read
        // from that row alone so that no other row's button is clicked.
        var row = Regex.Match(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*intake J1\?(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
        Assert.True(row.Success, T(site));
        site.Click(Regex.Match(row.Value, @"name=""([^""]*btn_Edit)""").Groups[1].Value);
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_SME_Answer\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        site.Get(src.Groups[1].Value);
        Assert.Contains("Is a signature needed for intake J1?", site.Html);
        // An empty answer is refused with the message below.
        site.Click("btn_Submit", F("txt_Question", ""));
        Assert.Contains("Please enter the answer.", site.Html);
        site.Click("btn_Submit", F("txt_Question", "Yes, J1 needs it"));
        // Once the answer is saved, the page that comes back holds btn_CloseQuestion.
        Assert.Contains("btn_CloseQuestion", site.Html);
        ATests.OpenFromMenu(site, "SME QA Journal");
        // The journal shows the answer right after the question, whatever white space lies between
        // them.
        Assert.Matches(@"intake J1\?\s*Yes, J1 needs it", T(site));
    }

    /// <summary>Posts back the inventory link of the stage (command) in the row that holds rowText.</summary>
    internal static void Inventory(Site site, string rowText, string stage)
    {
        // The link's target must start with dgv_Primary and end with lnk_S plus the stage, with an
        // empty argument. So stage 1 would match lnk_S1 but never lnk_S10.
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(site.Html), @"<tr\b(?:(?!</tr>).)*</tr>", RegexOptions.Singleline))
        {
            var m = Regex.Match(row.Value, @"__doPostBack\('(dgv_Primary[^']*lnk_S" + stage + @")',''\)");
            // Both the row text and the link must be in the same row; the first such row is
            // posted, and the method returns.
            if (row.Value.Contains(rowText) && m.Success) { site.PostBack(m.Groups[1].Value); return; }
        }
        Assert.Fail($"no stage {stage} link in the row of {rowText}: {T(site)}");
    }

    [Fact]
    public void AuditorClosesNewCasesWithoutErrorUntilNoneAreLeft()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Review (Auditor)");
        Inventory(site, "J Claims QA", "0");
        Assert.Contains("J Claims Evaluation", site.Html);
        Assert.Contains("Was the member verified?", site.Html);
        Assert.Contains("J-AUD-7", site.Html);
        // The auditor ends the session (end of day), and takes the case up again.
        site.PostBack("ddl_EndSession", "", F("ddl_EndSession", "10001"));
        Inventory(site, "J Claims QA", "0");
        Assert.Contains("J-AUD-7", site.Html);
        // No Error followed by Save closes the case and loads the next new case in the same
        // inventory.
        site.Click("btn_NoError");
        site.Click("btn_Save", F("txt_CaseNotes", "All good J7"));
        Assert.Contains("J-AUD-8", site.Html);
        // Ended again, the session counts the case closed without error since the last end.
        site.PostBack("ddl_EndSession", "", F("ddl_EndSession", "10001"));
        Inventory(site, "J Claims QA", "0");
        site.Click("btn_NoError");
        site.Click("btn_Save", F("txt_CaseNotes", "All good J8"));
        // With both cases closed, the inventory has no new case left.
        Assert.Contains("No more sample!", site.Html);
        site = FindCase("J-AUD-7");
        Assert.Matches(@"J-AUD-7 .*Closed", T(site));
        // Report reopens the menu itself, so the business area and auditor filters are passed as
        // its extra fields.
        Assert.Contains("Sam Placeholder K Claims End of day 1", Report(site, "p10 End Session", "ddl_BusinessArea", "11001", "ddl_Auditor", "0"));
        // The auditor's ends of session are not the business owner's.
        ATests.OpenFromMenu(site, "p10 End Session Business Owner");
        // The business owner and team dropdowns post back in turn, and each one fills the next.
        site.PostBack("ddl_BusinessOwner", "", F("ddl_BusinessOwner", "10052"));
        site.PostBack("ddl_Team", "", F("ddl_Team", "10062"));
        // Go is clicked here directly, not through Report, because Report reopens the menu and
        // would lose the owner and team just chosen.
        site.Click("btn_Go", F("ddl_BO", "1", "txt_StartDate", DateTime.Today.AddDays(-7).ToString("MM/dd/yyyy"), "txt_EndDate", DateTime.Today.ToString("MM/dd/yyyy")));
        Assert.DoesNotContain("End of day", T(site));
    }

    /// <summary>The name of the control whose name ends with id (inside a grid row when rowText is given).</summary>
    internal static string Name(Site site, string id, string rowText = null)
    {
        var html = site.Html;
        // With rowText, the search is narrowed to the first row of the decoded page that holds it.
        // When no row does, Value is empty and the assert below fails.
        if (rowText != null)
            html = Regex.Match(WebUtility.HtmlDecode(html), @"<tr\b(?:(?!</tr>).)*" + Regex.Escape(rowText) + @"(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Value;
        // The name must end with id just before its closing quote, so a longer name that only
        // starts with id is not taken.
        var m = Regex.Match(html, @"name=""([^""]*" + Regex.Escape(id) + @")""");
        Assert.True(m.Success, $"no {id} in {T(site)}");
        return m.Groups[1].Value;
    }

    /// <summary>Puts the page that a frame was opened from back as the current page (its form, its address).</summary>
    static void Restore(Site site, string html, string path)
    {
        // Html and Path are set through reflection, so the next Click or PostBack posts the saved
        // form to the saved address. A missing property makes the ! dereference throw a
        // NullReferenceException.
        typeof(Site).GetProperty(nameof(Site.Html))!.SetValue(site, html);
        typeof(Site).GetProperty(nameof(Site.Path))!.SetValue(site, path);
    }

    [Fact]
    public void AuditorChargesAnErrorAndSubmitsTheCaseToTheBusinessOwner()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Review (Auditor)");
        Inventory(site, "J Posting QA", "0");
        Assert.Contains("J-AUD-9", site.Html);
        site.Click(Name(site, "btn_Edit", "Was the amount posted correctly?"));
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_Audit_Auditor_PopUp\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        // The popup runs in a frame of the same session: open it, then come back to the page's own form.
        var (auditorForm, auditorPath) = (site.Html, site.Path);
        // popup is the same object as site, so the frame's requests share the session and
        // overwrite site.Html and site.Path.
        var popup = site;
        popup.Get(src.Groups[1].Value);
        // Saving before a business owner is chosen is refused.
        popup.Click("btn_Save");
        Assert.Contains("Please choose the business owner.", popup.Html);
        // Choosing the business owner fills its list of teams.
        popup.PostBack("ddl_BusinessOwner", "", F("ddl_BusinessOwner", "10052"));
        Assert.Contains("J Posting Team", popup.Html);
        // Searching within the chosen team finds the SOP that the charge is made against.
        popup.Click("btn_Search", F("ddl_Team", "10062", "txt_Search", "posting"));
        Assert.Contains("J Payment posting rules", popup.Html);
        popup.Click("btn_Save", F("ddl_ErrorLevel", "1", "txt_SOPStep", "3", "txt_Comments", "Posted twice"));
        Assert.Contains("btn_SaveQuestion", popup.Html);
        Restore(site, auditorForm, auditorPath);
        // Back on the auditor's own form, the issue is saved and then the case is submitted.
        site.Click(Name(site, "btn_SaveQuestion"));
        site.Click(Name(site, "btn_Submit"));
        Assert.Contains("No more sample!", site.Html);
        site = FindCase("J-AUD-9");
        Assert.Matches(@"J-AUD-9 .*Business Owner", T(site));
        RowLink(site, "J-AUD-9", "dgv_Primary");
        Assert.Matches(@"Q2 Was the amount posted correctly\? Error Posted twice", T(site));
        // The business owner hands the issue on to another business owner's team.
        site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Business Owner Review");
        // Stage 2 of that row opens the case for the business owner.
        Inventory(site, "J Posting QA", "2");
        site.Click(Name(site, "btn_Edit", "Posted twice"));
        var (boForm, boPath) = (site.Html, site.Path);
        site.Get(Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_Audit_Respond_PopUp\.aspx[^""]*)""").Groups[1].Value);
        // Response 2, with another business owner and team chosen, is what the transfer is made
        // with.
        site.PostBack("rbt_Respond", "", F("rbt_Respond", "2"));
        site.PostBack("ddl_BusinessOwner", "", F("ddl_BusinessOwner", "10051"));
        site.PostBack("ddl_Team", "", F("ddl_Team", "10061"));
        // The popup's transfer is saved first; the parent's own Transfer button then moves the
        // case.
        site.Click("btn_Transfer");
        Restore(site, boForm, boPath);
        site.Click(Name(site, "btn_Transfer"));
        site = FindCase("J-AUD-9");
        RowLink(site, "J-AUD-9", "dgv_Primary");
        Assert.Contains("Transferred Incorrect Business Owner & SubTeam", T(site));
    }

    [Fact]
    public void BusinessOwnerOpensNewCaseChargedToTheirBusinessOwner()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Business Owner Review");
        Inventory(site, "J Claims QA", "2");
        var text = T(site);
        Assert.Contains("J-AUD-10", text);
        Assert.Contains("Posted to the wrong account", text);
        Assert.Contains("J Payment posting rules", text);
        Assert.Contains("Business Owner 1st Review:", text);
        // The business owner ends the session (a break), and takes the case up again.
        site.PostBack("ddl_EndSession", "", F("ddl_EndSession", "10002"));
        Inventory(site, "J Claims QA", "2");
        Assert.Contains("J-AUD-10", site.Html);
        // A driver set up in Driver & Root Cause Setup (active) is offered in the business owner's popup.
        var driver = "J Driver " + DateTime.Now.Ticks % 100000000;
        // A separate session sets up the driver, so site keeps the business owner's page for the
        // popup that follows.
        var setup = Site.LoggedIn();
        ATests.OpenFromMenu(setup, "p10 Driver & Root Cause Setup");
        setup.Click("btn_Add");
        // Insert$0 on the detail view posts the driver's name in ctl01 and "on" for the checkbox
        // in ctl03.
        setup.PostBack("ddv_Primary", "Insert$0", F("ddv_Primary$ctl01", driver, "ddv_Primary$ctl03", "on"));
        // The business owner agrees with the error, gives its driver and root cause, and holds the case.
        site.Click(Name(site, "btn_Edit", "Posted to the wrong account"));
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_Audit_Respond_PopUp\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        var (form, path) = (site.Html, site.Path);
        site.Get(src.Groups[1].Value);
        Assert.Contains("J Finance", site.Html);
        // Agreeing fills the driver list; the new driver's option is then found by its exact text
        // to get its number.
        site.PostBack("rbt_Respond", "", F("rbt_Respond", "1"));
        var driverNo = Regex.Match(site.Html, @"<option value=""(\d+)"">" + driver + "</option>");
        Assert.True(driverNo.Success, T(site));
        // The driver postback fills the root causes, one of which is posted with the save.
        site.PostBack("ddl_Driver", "", F("ddl_Driver", driverNo.Groups[1].Value));
        site.Click("btn_Save", F("ddl_RootCause1", "10092", "txt_Comments", "Agreed, a new hire"));
        Assert.Contains("btn_SaveQuestion", site.Html);
        Restore(site, form, path);
        site.Click(Name(site, "btn_SaveQuestion"));
        // Hold keeps the case at its stage, so the inventory can open it again with the answer
        // saved.
        site.Click(Name(site, "btn_Hold"));
        // Opened again, the case shows the answer as saved; submitted, it goes back to the auditor's second review.
        Inventory(site, "J Claims QA", "2");
        Assert.Matches(@"Agree J Finance J Posting Team " + driver + @" J New hire 1 Sam Placeholder [0-9/]+", T(site));
        Assert.Contains("Agreed, a new hire", T(site));
        // Submitting sends the case on to the auditor's second review.
        site.Click(Name(site, "btn_Submit"));
        site = FindCase("J-AUD-10");
        Assert.Matches(@"J-AUD-10 .*QA 2nd Review", T(site));
        RowLink(site, "J-AUD-10", "dgv_Primary");
        RowLink(site, "Posted to the wrong account", "dgv_Issue");
        // The issue's detail lists the driver and root cause that the business owner gave as the
        // error reason.
        Assert.Matches(@"Error Reasons Reason " + driver + " J New hire", T(site));
        Assert.Contains("Agreed, a new hire", T(site));
        // The end of session shows in the business owners' End Session report.
        ATests.OpenFromMenu(site, "p10 End Session Business Owner");
        site.PostBack("ddl_BusinessOwner", "", F("ddl_BusinessOwner", "10052"));
        site.PostBack("ddl_Team", "", F("ddl_Team", "10062"));
        site.Click("btn_Go", F("ddl_BO", "1", "txt_StartDate", DateTime.Today.AddDays(-7).ToString("MM/dd/yyyy"), "txt_EndDate", DateTime.Today.ToString("MM/dd/yyyy")));
        Assert.Contains("Sam Placeholder J Posting Team Break", T(site));
        // The auditors' End Session report over the same days shows no Break.
        Assert.DoesNotContain("Break", Report(site, "p10 End Session", "ddl_BusinessArea", "11001", "ddl_Auditor", "0"));
    }

    [Fact]
    public void SupervisorListsCasesOfAStageAndOpensOneForAcknowledgement()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Supervisor Review");
        Inventory(site, "J Review QA", "8");
        Assert.Contains("J-AUD-11", site.Html);
        // The case is opened from the third grid that the stage's inventory fills.
        RowLink(site, "J-AUD-11", "dgv_Tertiary");
        var text = T(site);
        Assert.Contains("J Claims Evaluation", text);
        Assert.Contains("Member not called back", text);
    }

    [Fact]
    public void QaManagerOpensACaseOfAStageFromTheInventory()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Manager Review");
        Inventory(site, "J Review QA", "8");
        Assert.Contains("J-AUD-11", site.Html);
        RowLink(site, "J-AUD-11", "dgv_Tertiary");
        var text = T(site);
        Assert.Contains("Was the member verified?", text);
        Assert.Contains("Member not called back", text);
    }

    [Fact]
    public void QuestionAskedOfAnSmeFromAReviewAppearsInTheJournal()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Manager Review");
        Inventory(site, "J Review QA", "8");
        RowLink(site, "J-AUD-11", "dgv_Tertiary");
        // The SME question button puts the question popup in a frame on the page.
        site.Click(Name(site, "btn_SMEQuestion"));
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_SME_Question\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        site.Get(src.Groups[1].Value);
        site.Click("btn_Submit", F("txt_Question", "Is a call-back required for J11?"));
        // A question without an SME team is refused.
        Assert.Contains("Please choose the SME team.", site.Html);
        // Choosing the team fills its SMEs; SME 1 is then posted with the question.
        site.PostBack("ddl_Team", "", F("ddl_Team", "10081"));
        site.Click("btn_Submit", F("ddl_SME", "1", "txt_Question", "Is a call-back required for J11?"));
        Assert.Contains("btn_CloseQuestion", site.Html);
        ATests.OpenFromMenu(site, "SME QA Journal");
        Assert.Matches(@"J-AUD-11 Sam Placeholder [0-9/]+ Is a call-back required for J11\?", T(site));
    }

    [Fact]
    public void SupervisorAcknowledgesTheIssueAndClosesTheCase()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Supervisor Review");
        Inventory(site, "J Ack QA", "8");
        RowLink(site, "J-AUD-12", "dgv_Tertiary");
        site.Click(Name(site, "btn_Edit", "No ID check"));
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_Audit_Supervisor_PopUp\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        // The popup's address carries CorrectionOnly=No for this case.
        Assert.Contains("CorrectionOnly=No", src.Groups[1].Value);
        var (form, path) = (site.Html, site.Path);
        site.Get(src.Groups[1].Value);
        // Comments are still required when a response has been chosen.
        site.Click("btn_Save", F("rbt_Respond", "7", "txt_Comments", ""));
        Assert.Contains("Please enter the comments.", site.Html);
        site.Click("btn_Save", F("rbt_Respond", "7", "txt_Comments", "Coached on ID checks"));
        Assert.Contains("btn_SaveQuestion", site.Html);
        Restore(site, form, path);
        site.Click(Name(site, "btn_SaveQuestion"));
        // After the save, the parent page shows Knowledge Gap for the acknowledged issue.
        Assert.Contains("Knowledge Gap", site.Html);
        site.Click(Name(site, "btn_Submit"));
        site = FindCase("J-AUD-12");
        Assert.Matches(@"J-AUD-12 .*Closed", T(site));
        RowLink(site, "J-AUD-12", "dgv_Primary");
        Assert.Contains("Coached on ID checks", T(site));
    }

    [Fact]
    public void AuditorUpholdsTheErrorInTheSecondReviewAndSendsItBackToTheBusinessOwner()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "QA Review (Auditor)");
        Inventory(site, "J Second QA", "4");
        RowLink(site, "J-AUD-13", "dgv_Tertiary");
        Assert.Contains("Disagree", T(site));
        site.Click(Name(site, "btn_Edit", "Amount keyed twice"));
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"src=""(p10_Audit_Review_PopUp\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        var (form, path) = (site.Html, site.Path);
        site.Get(src.Groups[1].Value);
        // A file attached here can be removed again.
        site.Upload("btn_Load", "ful_FileUpload", "J-AUD-13 log.txt", new byte[200]);
        Assert.Contains("J-AUD-13 log.txt", site.Html);
        site.Click(Name(site, "btn_Delete"));
        Assert.DoesNotContain("J-AUD-13 log.txt", site.Html);
        // Response 1 is chosen, and the popup is then saved with its comment.
        site.PostBack("rbt_Respond", "", F("rbt_Respond", "1"));
        site.Click("btn_Save", F("txt_Comments", "Keyed twice per the log"));
        Assert.Contains("btn_SaveQuestion", site.Html);
        Restore(site, form, path);
        site.Click(Name(site, "btn_SaveQuestion"));
        // Submitting moves the case to the business owner's second review.
        site.Click(Name(site, "btn_Submit"));
        site = FindCase("J-AUD-13");
        Assert.Matches(@"J-AUD-13 .*Business Owner 2nd Review", T(site));
        RowLink(site, "J-AUD-13", "dgv_Primary");
        Assert.Contains("Keyed twice per the log", T(site));
    }
}
