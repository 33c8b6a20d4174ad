/*
 * These are xUnit tests that drive the web pages through a Site object. Each test logs in, opens a
 * page from the menu, posts form fields and postback events, and then checks either the page text
 * with its white space collapsed or the raw HTML with regular expressions. Every step acts on the
 * page that the step before it left, so the steps inside a test must keep their order. Tests that
 * change data either rename with a time-based stamp or add something only when it is absent, so a
 * second run against the same data still passes.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area K: p10 setup screens (drivers and root causes, questions, SOPs, samples) and the p10 reports.</summary>
public class KTests
{
    /// <summary>
    /// Builds a field map from alternating name and value arguments, so F("a", "1", "b", "2") gives
    /// a=1 and b=2. An odd count throws at kv[i + 1], and a repeated name keeps its last value.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>The page's text with its white space collapsed.</summary>
    static string T(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>
    /// Each call starts a new logged-in session, so nothing posted on an earlier page carries over
    /// to the one it opens.
    /// </summary>
    static Site Open(string menuTitle)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menuTitle);
        return site;
    }

    /// <summary>
    /// The tick count is reduced modulo 100000000, so the suffix has at most eight digits, for
    /// example "K Test SOP 12345678". It differs between runs, so an edit always shows as a change
    /// of text.
    /// </summary>
    static string Stamp(string prefix) => prefix + " " + DateTime.Now.Ticks % 100000000;

    // ---------------------------------------------------------------- reports

    [Fact]
    public void FortyEightHourReportListsCasesWaitingTooLongAndOpensTheirDetails()
    {
        var site = Open("p10 48 Hour Report");
        // Stage "0" is the choice whose heading the test expects to read "Waiting for All Stages".
        site.Click("btn_Go", F("ddl_BusinessArea", "11001", "ddl_Stage", "0"));
        var text = T(site);
        Assert.Contains("Waiting for All Stages", text);
        Assert.Contains("K-AUD-1", text);
        Assert.Contains("K-AUD-2", text);
        Assert.DoesNotContain("K-AUD-4", text); // in its stage for two hours only
        // Select$0 picks the first grid row, and its detail view must show the case's business
        // area.
        site.PostBack("dgv_Primary", "Select$0");
        Assert.Contains("K Claims intake", T(site));
    }

    [Fact]
    public void FortyEightHourReminderIsOfferedOnlyOnceARowIsTicked()
    {
        var site = Open("p10 48 Hour Report");
        site.Click("btn_Go", F("ddl_BusinessArea", "11001", "ddl_Stage", "1"));
        // Match takes the first grid row's generated checkbox name. If the box is missing, the
        // result is an empty string and the later patterns test nothing useful.
        var box = Regex.Match(site.Html, @"name=""(dgv_Primary\$ctl\d+\$cb_Email)""").Groups[1].Value;
        var remind = Regex.Match(site.Html, @"name=""(dgv_Primary\$ctl\d+\$btn_Remind)""").Groups[1].Value;
        // [^>]* cannot cross a '>', so "disabled" must sit inside the same tag as the button's
        // name.
        Assert.Matches(@"name=""" + Regex.Escape(remind) + @"""[^>]*disabled", site.Html);
        // Posting the checkbox as the event target with the value "on" stands in for ticking it,
        // which is what enables the button.
        site.PostBack(box, "", F(box, "on"));
        Assert.DoesNotMatch(@"name=""" + Regex.Escape(remind) + @"""[^>]*disabled", site.Html);
        // The box must still be posted as "on", or the reminder would go out with nothing ticked.
        site.Click(remind, F(box, "on"));
        // Sent: the box is cleared and the button waits for a new tick.
        Assert.Matches(@"name=""" + Regex.Escape(remind) + @"""[^>]*disabled", site.Html);
        Assert.DoesNotMatch(@"name=""" + Regex.Escape(box) + @"""[^>]*checked", site.Html);
    }

    [Fact]
    public void FortyEightHourReportStageFilterSetsHeadingAndRows()
    {
        var site = Open("p10 48 Hour Report");
        site.Click("btn_Go", F("ddl_BusinessArea", "11001", "ddl_Stage", "3"));
        var text = T(site);
        Assert.Contains("Waiting for Processor Review", text);
        Assert.Contains("K-AUD-2", text);
        Assert.DoesNotContain("K-AUD-1", text);
    }

    [Fact]
    public void DateRangeReportsShowTheirRowsForTheRangeGiven()
    {
        // The range runs from seven days back through today, written as MM/dd/yyyy, which is the
        // only form the reports accept.
        string from = DateTime.Today.AddDays(-7).ToString("MM/dd/yyyy"), to = DateTime.Today.ToString("MM/dd/yyyy");
        var dates = F("txt_StartDate", from, "txt_EndDate", to);

        var site = Open("p10 Audit Information Change");
        // Copying the dates into a new dictionary keeps the business area and auditor out of the
        // shared map, which the calibration report later posts unchanged.
        site.Click("btn_Go", new Dictionary<string, string>(dates) { ["ddl_BusinessArea"] = "11001" });
        Assert.Contains("k99999 k11103", T(site));

        site = Open("p10 Daily Production");
        site.Click("btn_Go", new Dictionary<string, string>(dates) { ["ddl_BusinessArea"] = "11001", ["ddl_Auditor"] = "11102" });
        Assert.Contains("Kai Auditor K Claims K Targeted 1 1 0", T(site)); // its issue is no error

        site = Open("p10 Audit Calibration");
        site.Click("btn_Go", dates);
        Assert.Contains("K-AUD-2 Kai Auditor Error No Error No", T(site));
    }

    [Fact]
    public void ReportRefusesADateNotInMonthDayYearForm()
    {
        var site = Open("p10 Audit Calibration");
        // An ISO-style date must yield the validation message and no rows at all.
        site.Click("btn_Go", F("txt_StartDate", "2026-12-01", "txt_EndDate", DateTime.Today.ToString("MM/dd/yyyy")));
        var text = T(site);
        Assert.Contains("Start date must be MM/dd/yyyy", text);
        Assert.DoesNotContain("K-AUD-2", text);
    }

    [Fact]
    public void UnknownProcessorReportListsOnlyCasesWhoseProcessorIsNoUser()
    {
        // This report lists its rows as soon as it opens, with no Go click.
        var text = T(Open("p10 Unknown Processor"));
        Assert.Contains("K-AUD-3", text);
        Assert.Contains("NOBODY9", text);
        Assert.DoesNotContain("K-AUD-1", text);
    }

    [Fact]
    public void SmeQnaReportListsTheQuestionsAskedWithinTheChosenMonths()
    {
        var site = Open("p10 SME QnA");
        // The month list shows M/yyyy text, and its values are the first day of the month in
        // yyyy-MM-dd form.
        Assert.Contains(">11/2026</option>", site.Html);
        site.Click("btn_Go", F("ddl_StartMonth", "2026-11-01", "ddl_EndMonth", "2026-11-01"));
        Assert.Contains("K: Does intake need a second signature? Kim Owner K: Only above the limit", T(site));
        Assert.DoesNotContain("J-AUD-1", T(site));
    }

    // ---------------------------------------------------------------- setup screens

    [Fact]
    public void CodeListSetupListsTheTitlesOfAListAndTheSystemCodeListsApart()
    {
        var site = Open("p10 Code List Setup");
        // The category id is read from the option whose text is Point, so the test does not depend
        // on a fixed id.
        var point = Regex.Match(site.Html, @"<option value=""(\d+)"">Point</option>").Groups[1].Value;
        // System code lists stay hidden until the System Code box is ticked.
        Assert.DoesNotContain(">YesNo</option>", site.Html);
        site.PostBack("ddl_LookupCategory", "", F("ddl_LookupCategory", point));
        Assert.Contains("Select 1 1 Select 2 2 Select 5 3 3 Records", T(site));
        // Ticking the box swaps the category list to the system lists only, so YesNo appears and
        // Point leaves.
        site.PostBack("cbx_SystemCode", "", F("cbx_SystemCode", "on"));
        Assert.Contains(">YesNo</option>", site.Html);
        Assert.DoesNotContain(">Point</option>", site.Html);
    }

    [Fact]
    public void DriverRootCauseIsFoundAndEdited()
    {
        var site = Open("p10 Driver & Root Cause Setup");
        site.PostBack("ddl_Indicator", "", F("ddl_Indicator", "Root Cause"));
        site.Click("btn_Search", F("txt_Search", "K Test cause"));
        Assert.Contains("K Test cause", T(site)); // "to edit" until a run renames it
        // The ctl02 link is the first data row's select button.
        site.PostBack("dgv_Primary$ctl02$lbt_Select");
        site.PostBack("ddv_Primary", "Edit$0");
        var title = Stamp("K Test cause");
        var fields = Site.Fields(site.Html);
        // The edit box is found by its current value. Both "K Test cause to edit" and a stamped
        // name start with "K Test cause ", so this works on the first run and on every later one.
        // First throws if no field matches.
        var box = fields.First(f => f.Value.StartsWith("K Test cause ")).Key;
        site.PostBack("ddv_Primary", "Update$0", F(box, title));
        Assert.Contains(title, T(site));
    }

    [Fact]
    public void BusinessOwnerGetsADriverOnceAndARootCauseThatTheRespondPopupOffers()
    {
        var site = Open("p10 BO Driver & Root Cause Setup");
        site.Click("btn_Add");
        // The cause level and the indicator must be chosen in this order, because the owner
        // checkboxes are filled only after both are picked.
        site.PostBack("ddv_Primary$ddl_CauseLevelDV", "", F("ddv_Primary$ddl_CauseLevelDV", "0"));
        site.PostBack("ddv_Primary$ddl_IndicatorList", "", F("ddv_Primary$ddl_IndicatorList", "11072"));
        // The checkbox name is found by its value 11902. The text of T(site) becomes the failure
        // message when it is absent.
        var owner = Regex.Match(site.Html, @"name=""(ddv_Primary\$cbx_BusinessOwners\$\d+)""[^>]*value=""11902""");
        Assert.True(owner.Success, T(site));
        // The two alternatives allow the disabled and value attributes to appear in either order.
        const string offDisabled = @"<input[^>]*disabled=""disabled""[^>]*value=""11902""|<input[^>]*value=""11902""[^>]*disabled=""disabled""";
        if (!Regex.IsMatch(site.Html, offDisabled)) // the first run adds it; a second run against the same data finds it there
        {
            site.PostBack(owner.Groups[1].Value, "", F(owner.Groups[1].Value, "11902"));
            site.PostBack("ddv_Primary", "Insert$0");
            site.PostBack("ddl_BusinessOwner", "", F("ddl_BusinessOwner", "11902"));
            Assert.Contains("K System outage Driver K Test owner", T(site));
        }
        // The owner has the driver now: adding it again offers the owner disabled.
        site.Click("btn_Add");
        site.PostBack("ddv_Primary$ddl_CauseLevelDV", "", F("ddv_Primary$ddl_CauseLevelDV", "0"));
        site.PostBack("ddv_Primary$ddl_IndicatorList", "", F("ddv_Primary$ddl_IndicatorList", "11072"));
        Assert.Matches(offDisabled, site.Html);
        // J Finance gets the root cause "K Wrong rule"; the Respond popup of an error charged to J Finance offers it.
        site.PostBack("ddv_Primary", "Cancel$0");
        site.Click("btn_Add");
        site.PostBack("ddv_Primary$ddl_CauseLevelDV", "", F("ddv_Primary$ddl_CauseLevelDV", "1"));
        site.PostBack("ddv_Primary$ddl_IndicatorList", "", F("ddv_Primary$ddl_IndicatorList", "11082"));
        var finance = Regex.Match(site.Html, @"name=""(ddv_Primary\$cbx_BusinessOwners\$\d+)""[^>]*value=""10052""");
        Assert.True(finance.Success, T(site));
        site.PostBack(finance.Groups[1].Value, "", F(finance.Groups[1].Value, "10052"));
        site.PostBack("ddv_Primary", "Insert$0");
        ATests.OpenFromMenu(site, "Business Owner Review");
        JTests.Inventory(site, "K Owner QA", "2");
        site.Click(JTests.Name(site, "btn_Edit", "K Posted late"));
        // HtmlDecode turns &amp; in the frame's src back into &, so the popup URL can be loaded
        // directly with Get.
        var src = Regex.Match(System.Net.WebUtility.HtmlDecode(site.Html), @"src=""(p10_Audit_Respond_PopUp\.aspx[^""]*)""");
        Assert.True(src.Success, T(site));
        site.Get(src.Groups[1].Value);
        // Choosing response 1 posts back, and the root cause list is expected to appear on the
        // page that returns.
        site.PostBack("rbt_Respond", "", F("rbt_Respond", "1"));
        // The tempered pattern (?!</select>) keeps the match inside ddl_RootCause1's own select,
        // so an option from another list cannot satisfy it.
        Assert.Matches(new Regex(@"name=""ddl_RootCause1""(?:(?!</select>).)*>K Wrong rule</option>", RegexOptions.Singleline), site.Html);
    }

    [Fact]
    public void SopIsEditedAndTheDeletedCountShown()
    {
        var site = Open("p10 SOP Setup");
        Assert.Matches(@"Deleted \(\d+\)", T(site));
        // On this page the controls carry the ctl00$MainContent$ prefix, unlike the other setup
        // screens here.
        site.Click("ctl00$MainContent$btn_Search", F("ctl00$MainContent$txt_Search", "11901"));
        site.PostBack("ctl00$MainContent$dgv_Primary", "Select$0");
        site.Click("ctl00$MainContent$ddv_Primary$btn_Edit");
        var name = Stamp("K Test SOP");
        site.Click("ctl00$MainContent$ddv_Primary$btn_Update", F("ctl00$MainContent$ddv_Primary$txt_SOPName", name));
        Assert.Contains("11901 " + name, T(site));
    }

    [Fact]
    public void QuestionIsEditedAndOneInUseCannotBeDeleted()
    {
        var site = Open("p10 Question Setup");
        site.Click("btn_Search", F("txt_Search", "K Test question"));
        site.PostBack("dgv_Primary", "Select$0");
        site.PostBack("ddv_Primary", "Edit$0");
        var text = Stamp("K Test question");
        // Point 2 is posted along with the text and then read back as " 2 " in the search row.
        site.PostBack("ddv_Primary", "Update$0", F("ddv_Primary$txt_Question", text, "ddv_Primary$ddl_Point", "2"));
        site.Click("btn_Search", F("txt_Search", text));
        Assert.Contains(text + " 2 K Accuracy", T(site));
        // The save shows in the question's History tab.
        site.PostBack("dgv_Primary", "Select$0");
        // MenuMain "1" switches to the History tab, and "0" returns to the details before the next
        // search.
        site.PostBack("MenuMain", "1");
        Assert.Matches(@"Sam Placeholder Updated " + Regex.Escape(text) + " 1 Record", T(site));
        site.PostBack("MenuMain", "0");
        // A question that an evaluation holds opens for edit with its Deleted box locked.
        site.Click("btn_Search", F("txt_Search", "member verified"));
        site.PostBack("dgv_Primary", "Select$0");
        site.PostBack("ddv_Primary", "Edit$0");
        Assert.Contains("In use by an evaluation", T(site));
        // [^>]* keeps both the name and "disabled" inside the one input tag of the Deleted box.
        Assert.Matches(@"<input[^>]*name=""ddv_Primary\$cbx_Deleted""[^>]*disabled", site.Html);
        // Deleted ticked under a search that no deleted question matches drops back to the normal list.
        site.Click("btn_Search", F("txt_Search", "member verified"));
        site.PostBack("cbx_Deleted", "", F("cbx_Deleted", "on"));
        Assert.Contains("K: Was the member verified? 5 K Accuracy", T(site));
        // So does Active after an empty inactive list.
        site.PostBack("rbt_CurrentStatus$1", "", F("rbt_CurrentStatus", "0"));
        site.PostBack("rbt_CurrentStatus$0", "", F("rbt_CurrentStatus", "1"));
        Assert.Contains("K: Was the member verified? 5 K Accuracy", T(site));
    }

    [Fact]
    public void AQuestionStillOpensForEditOnceOneOfItsQualityAreasIsMadeInactive()
    {
        var site = Open("p10 Code List Setup");
        // The QualityArea category id is looked up by its option text, as the Point id is above.
        var area = Regex.Match(site.Html, @"<option value=""(\d+)"">QualityArea</option>").Groups[1].Value;
        site.PostBack("ddl_LookupCategory", "", F("ddl_LookupCategory", area));
        site.PostBack("dgv_Primary", "Select$1");   // K Timeliness
        site.PostBack("ddv_Primary", "Edit$0");
        // Posting to the details view's ctl02 control with status 0 saves the area as inactive,
        // after which the list no longer shows it.
        site.PostBack("ddv_Primary$ctl02", "", F("ddv_Primary$rbt_CurrentStatus", "0"));
        Assert.DoesNotContain("K Timeliness", T(site));
        site = Open("p10 Question Setup");
        site.Click("btn_Search", F("txt_Search", "keyed on time"));
        site.PostBack("dgv_Primary", "Select$0");
        site.PostBack("ddv_Primary", "Edit$0");
        // The question text box must be filled in, which proves the edit form loaded even though
        // one of its areas is now inactive.
        Assert.Equal("K: Was the claim keyed on time?", Site.Fields(site.Html)["ddv_Primary$txt_Question"].Trim());
    }

    [Fact]
    public void SampleIsFoundByItsAuditTypeAndEdited()
    {
        var site = Open("p10 Sample Setup");
        site.PostBack("ddl_AuditType", "", F("ddl_AuditType", "11901"));
        Assert.Contains("K Test sample to edit", T(site));
        site.PostBack("dgv_Primary", "Select$0");
        Assert.Contains("Sample 11901: K Test sample to edit", T(site));
        site.PostBack("ddv_Primary", "Edit$0");
        // The seconds give a size from 100 to 159, so a new run usually saves a value different
        // from the stored one.
        var size = (DateTime.Now.Second + 100).ToString();
        site.PostBack("ddv_Primary", "Update$0", F("ddv_Primary$txt_SampleSize", size));
        Assert.Contains("K Test sample to edit K Claims K Test audit type " + size, T(site));
        // The save shows in the sample's History tab.
        site.PostBack("dgv_Primary", "Select$0");
        site.PostBack("MenuMain", "1");
        Assert.Matches(@"Sam Placeholder Updated K Test sample to edit", T(site));
    }

    [Fact]
    public void RoutingShowsItsRulesAndIsSetForAnAreaAndAuditType()
    {
        var site = Open("p10 Routing Setup");
        // Select$1 picks the second routing, and MenuMain "1" opens its rules.
        site.PostBack("dgv_Primary", "Select$1");
        site.PostBack("MenuMain", "1");
        var text = T(site);
        Assert.Contains("Routing Name 11001: K Two owner reviews", text);
        Assert.Contains("K Owner disagrees Business Owner Business Owner 2nd Review", text);
        Assert.DoesNotContain("K Old rule", text); // deleted
        site.PostBack("MenuMain", "2");
        // The area, audit type and routing lists are set in this order because each postback fills
        // the choices of the next.
        site.PostBack("ddl_BusinessArea", "", F("ddl_BusinessArea", "11002"));
        site.PostBack("ddl_AuditType", "", F("ddl_AuditType", "11901"));
        site.PostBack("ddl_Routing", "", F("ddl_Routing", "11002"));
        Assert.Contains("K Payments K Test audit type K Direct to processor", T(site));
    }

    [Fact]
    public void EvaluationFormIsEditedAndGetsAQuestion()
    {
        var site = Open("p10 Evaluation Setup");
        // Decoding first turns the encoded quotes inside the __doPostBack call into plain ones, so
        // the pattern can capture the target of the question-count link in the K Test evaluation
        // row.
        var link = Regex.Match(System.Net.WebUtility.HtmlDecode(site.Html), @"K Test evaluation[^<]*</td><td>\s*<a[^>]*__doPostBack\('([^']*lbt_QuestionCount)'");
        Assert.True(link.Success, T(site));
        var row = Regex.Match(link.Groups[1].Value, @"ctl(\d+)").Groups[1].Value;
        // The row index is taken as the ctl number minus 2, so a target holding ctl05 selects
        // Select$3.
        site.PostBack("dgv_Primary", "Select$" + (int.Parse(row) - 2));
        site.PostBack("ddv_Primary", "Edit$0");
        var name = Stamp("K Test evaluation");
        site.PostBack("ddv_Primary", "Update$0", F("ddv_Primary$txt_EvaluationName", name));
        Assert.Contains(name, T(site));
        // Following the count link opens the form's question list, where the added question must
        // appear.
        site.PostBack(link.Groups[1].Value);
        Assert.Contains("Evaluation No 11901: " + name, T(site));
        // The question is added only when it is absent, so a rerun does not add it twice.
        if (!T(site).Contains("K: Was the letter sent?"))
        {
            site.Click("btn_Add_Question");
            site.Click("btn_Search", F("txt_Search", "letter"));
            site.PostBack("dgv_Tertiary", "AddQuestion$0");
        }
        Assert.Contains("K: Was the letter sent? 2 Active No", T(site));
        // The form's save shows in its History tab.
        site.PostBack("MenuMain", "2");
        Assert.Matches(@"Sam Placeholder Updated " + Regex.Escape(name), T(site));
    }

    [Fact]
    public void TeamGetsAMemberFromTheUserList()
    {
        var site = Open("p10 Team Setup");
        // Classification "1" is the filter under which K Test team is listed.
        site.PostBack("ddl_TeamClassification", "", F("ddl_TeamClassification", "1"));
        var link = Regex.Match(System.Net.WebUtility.HtmlDecode(site.Html), @"K Test team</td><td>\s*<a[^>]*__doPostBack\('([^']*lbt_Count)'");
        Assert.True(link.Success, T(site));
        site.PostBack(link.Groups[1].Value);
        Assert.Contains("Quality Team 11901: K Test team", T(site));
        if (!T(site).Contains("Kit Processor Auditor")) // a second run finds the member there already
        {
            // Searching for "Kit" and picking the first result loads that user as the member to
            // add.
            site.Click("btn_Member", F("txt_Member", "Kit"));
            site.PostBack("dgv_Tertiary", "Pick$0");
            Assert.Contains("Member 11103: Kit Processor", T(site));
            // Role type 1 is the choice that makes the member's row read "Auditor".
            site.Click("btn_AddMember", F("ddl_RoleType", "1"));
        }
        // The member row must carry a start date in dd/dd/dddd form, show No, and be Active.
        Assert.Matches(@"Kit Processor Auditor \d\d/\d\d/\d{4} No Active", T(site));
        // The workflow offers the new member among the team's auditors (Update Instance, a new case).
        ATests.OpenFromMenu(site, "Update Instance");
        // Case J-AUD-14 is opened so that choosing team 11901 fills the auditor list, which must
        // now include user 11103.
        site.Click("btn_AuditID", F("txt_AuditID", "J-AUD-14"));
        site.PostBack("dgv_Primary", "Select$0");
        site.PostBack("ddl_QualityTeam", "", F("ddl_QualityTeam", "11901"));
        Assert.Contains(@"<option value=""11103"">Kit Processor</option>", site.Html);
    }
}
