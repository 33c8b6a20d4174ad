/*
 * Exercises the p14 New Hire and OJT reports, the sample adjustment, the assessment and question
 * setup screens and the trainee assessment through logged-in Site sessions. Text folds the page's
 * white space and Has asserts on it, putting the whole page in the failure message. RowPostBack
 * finds a table row by its text and fires the first postback in it whose target holds a given id,
 * so tests need not know grid row numbers. NoChoice adds empty values for list boxes so a search
 * is not narrowed by their first option. Counts are checked against seeded claims and forms, often
 * as a row's folded text.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area L, p14 part: assessment setup, trainee assessment and the New Hire / OJT reports.</summary>
public class L3Tests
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

    static string Text(Site site) => Regex.Replace(Site.Text(site.Html), @"\s+", " ");

    /// <summary>The page shows text (tags dropped, blanks folded).</summary>
    static void Has(Site site, string text) => Assert.True(Text(site).Contains(text), $"no \"{text}\" in: {Text(site)}");

    /// <summary>Posts back the link or button, in the table row that shows rowText, whose name holds id.</summary>
    static void RowPostBack(Site site, string rowText, string id)
    {
        // Decoding turns escaped quotes inside the postback calls back into plain quotes, so the
        // pattern can match them.
        var html = System.Net.WebUtility.HtmlDecode(site.Html);
        // The lazy .*? with Singleline takes each row up to its first </tr>, so a table nested in
        // a row would cut that row short.
        foreach (Match row in Regex.Matches(html, @"<tr\b.*?</tr>", RegexOptions.Singleline))
        {
            if (!row.Value.Contains(rowText)) continue;
            // Takes the first postback in the row whose target contains id and posts both its
            // target and its argument.
            var m = Regex.Match(row.Value, @"__doPostBack\('([^']*" + Regex.Escape(id) + @"[^']*)','([^']*)'\)");
            if (m.Success) { site.PostBack(m.Groups[1].Value, m.Groups[2].Value); return; }
        }
        // Throws when no row holds both rowText and such a postback, putting the page text in the
        // message.
        throw new Xunit.Sdk.XunitException($"no {id} in the row of {rowText}: {Text(site)}");
    }

    /// <summary>List boxes posted with nothing chosen (Site.Fields would send their first option).</summary>
    static Dictionary<string, string> NoChoice(Dictionary<string, string> f, params string[] listBoxes)
    {
        // TryAdd keeps any value already set, so only list boxes that have none are posted empty.
        foreach (var name in listBoxes) f.TryAdd(name, "");
        return f;
    }

    // ------------------------------------------------------------ NewHire OJT inventory (217)

    static Site Inventory(string samples)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "NewHire OJT Inventory");
        // The chosen samples are posted in the list box together with the refresh button.
        site.Click("btn_RefreshSamples", F("lb_SampleType", samples));
        return site;
    }

    [Fact]
    public void InventoryCountsClaimsBySampleAndStageAndListsAStagesClaims()
    {
        var site = Inventory("62001");
        // The row gives the sample's count for each stage and then the total, 1+1+1+0+1+2 = 6.
        Has(site, "NH OJT 1 1 1 0 1 2 6");
        RowPostBack(site, "NH OJT", "lbt_Complete");
        Has(site, "NH OJT: Complete");
        Assert.Contains("LB-62005", site.Html);
        Assert.Contains("LB-62006", site.Html);
        Assert.DoesNotContain("LB-62004", site.Html);
        site.PostBack("lbt_BackToSearch");
        Has(site, "NH OJT 1 1 1 0 1 2 6");
        RowPostBack(site, "NH OJT", "lbt_Complete");
        // An image button posts its click position as .x and .y with no event target; the export
        // comes back as an HTML table.
        site.PostBack("", "", F("ibt_Excel.x", "1", "ibt_Excel.y", "1"));   // the claim list goes to Excel
        Assert.StartsWith("<table", site.Html.TrimStart());
        Assert.Contains("<td>LB-62005</td>", site.Html);
    }

    [Theory]
    [InlineData("62001", "New", "1", "0", "LB-62001")]
    [InlineData("62001", "QRReview", "2", "0", "LB-62002")]
    [InlineData("62001", "TraineeReview", "3", "0", "LB-62003")]
    [InlineData("62002", "RebuttalReview", "8", "0", "LB-62007")]
    [InlineData("62001", "CPReview", "9", "0", "LB-62004")]   // stage 9 without CPC ...
    [InlineData("62001", "Complete", "9", "1", "LB-62005")]   // ... and with it
    public void InventoryStageCommandPicksStageCpcAndExportName(string sample, string link, string stage, string cpc, string claim)
    {
        var site = Inventory(sample);
        // Sample 62001 appears as "NH OJT" and any other sample here as "NH 250K".
        var title = sample == "62001" ? "NH OJT" : "NH 250K";
        RowPostBack(site, title, "lbt_" + link);
        // The hidden fields record the stage number, the CPC flag and the export name chosen by
        // the stage link.
        var f = Site.Fields(site.Html);
        Assert.Equal(stage, f["hf_AuditStageNo"]);
        Assert.Equal(cpc, f["hf_CPC"]);
        // The lazy match stops before " Claim ID", so the heading "NH OJT: Complete" gives the
        // command "Complete" and the export name "NH OJT_Complete".
        var command = Regex.Match(Text(site), title + ": ([A-Za-z ]+?) Claim ID").Groups[1].Value;
        Assert.Equal(title + "_" + command, f["hf_ExcelName"]);
        Assert.Contains(claim, site.Html);
    }

    // ------------------------------------------------------------ sample adjustment (185)

    [Fact]
    public void SampleAdjustmentRemovesNewClaimsOfAProcessedDateAndKeepsTheirHistory()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "P14 Sample Adjustment");
        var dates = F("lb_SampleType", "62004", "txt_StartDate", "11/01/2026", "txt_EndDate", "11/30/2026");
        site.Click("btn_RefreshSamples", dates);
        // Across the three rows the second figure falls 3, 1, 0 while the fifth rises 0, 2, 3;
        // asking for 5 removes only one claim, since only one new claim was left.
        Has(site, "11/10/2026 NH Removal 4 3 0 1 0 3");
        // The number box's name is read from the page, and each delete posts a count in that box
        // with the row's command.
        var box = Regex.Match(site.Html, @"name=""(gv_Report_Inventory\$ctl02\$txt_NumberToDelete)""").Groups[1].Value;
        site.PostBack("gv_Report_Inventory", "DeleteSelectedNumber$0", F(box, "2"));
        Has(site, "11/10/2026 NH Removal 2 1 0 1 2 1");
        site.PostBack("gv_Report_Inventory", "DeleteSelectedNumber$0", F(box, "5"));   // only new claims go
        Has(site, "11/10/2026 NH Removal 1 0 0 1 3 0");
        // Tab 1 is the removal history; a range from yesterday to tomorrow finds today's removals.
        site.PostBack("mn_SampleAdjustment", "1");
        site.Click("btn_Search", F("txt_StartDate", DateTime.Today.AddDays(-1).ToString("MM/dd/yyyy"), "txt_EndDate", DateTime.Today.AddDays(1).ToString("MM/dd/yyyy")));
        Has(site, "11/10/2026 NH Removal 2 Sam Placeholder");
        Has(site, "11/10/2026 NH Removal 1 Sam Placeholder");   // what was taken, not what was asked
    }

    // ------------------------------------------------------------ not audited (137)

    [Fact]
    public void NotAuditedListsTheOpenClaimsOfTheChosenSampleTypes()
    {
        var site = Site.LoggedIn();
        var html = ATests.OpenFromMenu(site, "P14 Not Audited Report");
        Assert.DoesNotContain("NH OJT 2025", html);
        site.Click("bt_Search", F("lb_SampleType", "62001"));
        Assert.Contains("LB-62003", site.Html);
        Assert.DoesNotContain("LB-62004", site.Html);   // audited (stage 9)
        Assert.DoesNotContain("LB-62007", site.Html);   // another sample type
        // Posting cb_Active empty unticks it, and the list then offers inactive sample types.
        site.PostBack("cb_Active", "", F("cb_Active", ""));   // inactive sample types
        Assert.Contains("NH OJT 2025", site.Html);
    }

    // ------------------------------------------------------------ processor checklist (058)

    [Fact]
    public void ProcessorChecklistNarrowsTitlesTopicsAndProcessorsAndFindsTheAnswers()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "P14 Processor Checklist Report");
        // Choosing the sample type posts back and leaves only the checklist titles of that type.
        site.PostBack("cldd_SampleType", "", F("cldd_SampleType", "62002"));
        Assert.Contains("250K Claim Checklist", site.Html);
        Assert.DoesNotContain(">OJT Claim Checklist</option>", site.Html);
        // Each refresh button narrows the next list: the title gives its topics, and the claim
        // manager gives the processors.
        site.Click("btn_Refresh_CLT", F("ddl_ChecklistTitle", "62002"));
        Assert.Contains("High dollar approval", site.Html);
        site.Click("btn_Refresh_CM", F("ddl_ClaimManager", "62003"));
        Assert.Contains("Peter Keyer", site.Html);
        Assert.DoesNotContain(">Olga Other</option>", site.Html);
        // NoChoice posts the other list boxes empty so the search is not narrowed to their first
        // options.
        site.Click("bt_Search", NoChoice(F("ddl_ChecklistTitle", "62002", "cldd_SampleType", "62002"), "cldd_Platform", "ddl_ClaimManager", "ddl_ProcessorName", "cldd_Location", "ddl_ChecklistTopics"));
        Has(site, "LB-62007 Olga Other Sam Placeholder Tampa 250K Claim Checklist High dollar approval No");
        Assert.DoesNotContain("LB-62004", site.Html);
    }

    // ------------------------------------------------------------ root cause (090)

    [Fact]
    public void RootCauseShowsTheErrorsOfABusinessOrgWithTheirCommentsAndSops()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "P14 Root Cause Report");
        site.Click("bt_Search", F("cldd_BusinessOrg", "2"));
        Has(site, "LB-62007 NH 250K NASCO Provider Services UN Claims Team Processing");
        Assert.DoesNotContain("LB-62004", site.Html);
        // Tab 1 of the root cause report shows the errors' comments, and tab 2 their SOPs and
        // steps.
        site.PostBack("Mn_ReportType", "1");
        Assert.Contains("Termed member paid", site.Html);
        site.PostBack("Mn_ReportType", "2");
        Has(site, "LB-62007 P14 Eligibility SOP Step 2");
    }

    // ------------------------------------------------------------ assessment trending (056)

    [Fact]
    public void AssessmentTrendingFindsTheAnswersOfTheChosenLocationAndResult()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Assessment Root Cause Report");
        // Only location 2 and result 2 filter the search; the other list boxes are posted empty
        // through NoChoice.
        site.Click("bt_Search", NoChoice(F("cldd_Location", "2", "clrbl_Result", "2"), "cldd_SampleType", "cldd_Platform", "ddl_Assessment", "ddl_Category", "ddl_Questions"));
        Has(site, "Tom Newhire New Hire Class 62001 Pricing Assessment Pricing Which fee schedule prices an in-network office visit? Medicare Incorrect Denver");
        Assert.DoesNotContain("Tina Trainee", site.Html);
        Assert.DoesNotContain("<td>Correct</td>", site.Html);
    }

    // ------------------------------------------------------------ assessment report (124)

    [Fact]
    public void AssessmentReportTotalsAClassAndOpensItsTraineesAndQuestions()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Assessment Report");
        site.Click("btn_RefreshClasses", F("lb_Class", "62001"));
        Has(site, "New Hire Class 62001 Pricing Assessment 3 2 4 2 66.67% Total 4 2 66.67%");
        // The class row's trainee-count link lists its trainees, and a trainee's link lists that
        // trainee's answers.
        RowPostBack(site, "New Hire Class 62001", "lbt_NumberOfTrainees");
        Has(site, "Tina Trainee 2 0 100.00% Tom Newhire 1 1 50.00%");
        RowPostBack(site, "Tom Newhire", "lbt_Trainee");
        Has(site, "Which fee schedule prices an in-network office visit? Medicare Contracted Incorrect");
        site.PostBack("lbt_BackFromTrainee");
        RowPostBack(site, "New Hire Class 62001", "lbt_NumberOfQuestions");
        Has(site, "Is a claim past timely filing paid? 2 1 66.67%");
    }

    // ------------------------------------------------------------ group sample (057)

    [Fact]
    public void GroupSampleAccuracyByMonthOrQuarter()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "P14 Group Sample Report");
        site.PostBack("uc_SearchGroupSample$cldd_SampleType", "", F("uc_SearchGroupSample$cldd_SampleType", "9"));
        // Here the row's postback target is the grid itself, so the grid's name serves as the id.
        RowPostBack(site, "NH OJT Group", "gv_GroupList");
        // Each month shows a count, a second figure and a percentage that fits (count −
        // second)/count, e.g. (2 − 1)/2 = 50.00.
        Has(site, "2026-11 2 1 50.00 2026-12 1 0 100.00");
        // Report type 2 groups by quarter: 2+1 = 3 and 1+0 = 1 give (3 − 1)/3 = 66.67.
        site.Click("bt_Search", F("clrbl_PAReportType", "2"));
        Has(site, "2026-Q4 3 1 66.67");
    }

    // ------------------------------------------------------------ assessment setup (054)

    static Site AssessmentSetup() { var s = Site.LoggedIn(); ATests.OpenFromMenu(s, "Assessment Setup"); return s; }

    [Fact]
    public void AssessmentSetupListsTheFormsOfAStatusAndPlatform()
    {
        var site = AssessmentSetup();
        // Platform 3 is refreshed into the list first, then the search runs on it.
        site.Click("btn_RefreshSamples", F("lb_Platform", "3"));
        Has(site, "WGS");
        site.Click("btn_Search");
        Has(site, "Pricing Assessment Facets, WGS 2");
        Assert.DoesNotContain("Coding Assessment", site.Html);
        // Status 0 posts back, and an empty platform list then searches all platforms.
        site.PostBack("rbt_SelectStatus", "", F("rbt_SelectStatus", "0"));
        site.Click("btn_RefreshSamples", F("lb_Platform", ""));   // no platform: all of them
        site.Click("btn_Search");
        Has(site, "Eligibility Assessment NASCO 1");
    }

    [Fact]
    public void AssessmentSetupAddsAFormWithItsPlatformsAndRefusesAnActiveNameTwice()
    {
        var site = AssessmentSetup();
        site.PostBack("lb_AddNewAssessmentForm");
        // Posts the name and ticks item 1 of the platform list with value 2; the grid then lists
        // the form with NASCO and a trailing 0.
        var insert = F("dv_AssessmentFormDetail$tb_AssessmentFormName", "Lb Form From Test", "dv_AssessmentFormDetail$clcbl_Platform$1", "2");
        site.PostBack("dv_AssessmentFormDetail$bt_Insert", "", insert);
        Has(site, "Lb Form From Test NASCO 0");
        site.PostBack("lb_AddNewAssessmentForm");
        // The same name inserted again while the first form is active is refused.
        site.PostBack("dv_AssessmentFormDetail$bt_Insert", "", insert);
        Assert.Contains("* An active form has this name", site.Html);
    }

    [Fact]
    public void AssessmentSetupChangesAFormsPlatforms()
    {
        var site = AssessmentSetup();
        RowPostBack(site, "Lb Platform Form", "lbt_Select");
        site.PostBack("dv_AssessmentFormDetail$bt_Edit");
        // Item 0 posted empty is unticked, and item 2 posted with value 3 is ticked.
        site.PostBack("dv_AssessmentFormDetail$bt_Update", "", F("dv_AssessmentFormDetail$clcbl_Platform$0", "", "dv_AssessmentFormDetail$clcbl_Platform$2", "3"));
        Has(site, "Lb Platform Form WGS 0");   // Facets dropped, WGS added
    }

    [Fact]
    public void AssessmentSetupPutsAQuestionOnAForm()
    {
        var site = AssessmentSetup();
        RowPostBack(site, "Lb Assign Form", "lbt_Select");
        Assert.Contains("No questions on the form.", site.Html);
        // Assign in the question's row moves it from the list of questions not on the form to the
        // list of those on it, as the order checked below shows.
        RowPostBack(site, "Lb question to assign", "lbt_Assign");
        Assert.Matches(@"Questions on the form.*Lb question to assign.*Question not on the form", Text(site));
    }

    // ------------------------------------------------------------ question setup (126)

    static Site QuestionSetup() { var s = Site.LoggedIn(); ATests.OpenFromMenu(s, "Question Setup"); return s; }

    /// <summary>
    /// Builds the insert fields: name, two response boxes, the radio button named as the answer,
    /// and category 2 fixed.
    /// </summary>
    static Dictionary<string, string> Question(string name, string first, string second, string answer) => F(
        "dv_QuestionDetail$tb_QuestionName", name, "dv_QuestionDetail$tb_TextBox1", first, "dv_QuestionDetail$tb_TextBox2", second,
        "dv_QuestionDetail$Answer", answer, "dv_QuestionDetail$cldd_Category", "2");

    [Fact]
    public void QuestionSetupAddsAQuestion()
    {
        var site = QuestionSetup();
        site.PostBack("lb_AddNewQuestion");
        site.PostBack("dv_QuestionDetail$bt_Insert", "", Question("Lb question from test", "Allowed", "Billed", "rb_Answer2"));
        Has(site, "Lb question from test Eligibility Billed 0");
    }

    [Theory]
    [InlineData("", "Two", "rb_Answer2", "* First TextBox cannot be empty")]
    [InlineData("One", "Two", "rb_Answer3", "* TextBox for selected Response cannot be empty")]
    [InlineData("One", "Two", "", "* Select a Response")]
    public void QuestionSetupRefusesResponsesOutOfOrderOrWithoutTheAnswer(string first, string second, string answer, string message)
    {
        var site = QuestionSetup();
        site.PostBack("lb_AddNewQuestion");
        var q = Question("Lb refused question", first, second, answer);
        // An empty answer drops the field altogether, so no radio button is posted.
        if (answer == "") q.Remove("dv_QuestionDetail$Answer");
        site.PostBack("dv_QuestionDetail$bt_Insert", "", q);
        Assert.Contains(message, site.Html);
        // The grid would show a saved question as a link with its name.
        Assert.DoesNotContain(">Lb refused question</a>", site.Html);
    }

    [Fact]
    public void QuestionSetupChangesAQuestionAndKeepsItsHistory()
    {
        var site = QuestionSetup();
        RowPostBack(site, "Lb question to edit", "lbt_Select");
        site.PostBack("dv_QuestionDetail$bt_Edit");
        // The update posts only the answer and the second box; the other fields keep their values.
        site.PostBack("dv_QuestionDetail$bt_Update", "", F("dv_QuestionDetail$Answer", "rb_Answer2", "dv_QuestionDetail$tb_TextBox2", "Second answer"));
        // The history keeps the question's earlier state, with its first answer.
        site.Click("btn_History");
        Has(site, "Sam Placeholder Lb question to edit First Active");
        site.Click("btn_Search");
        Has(site, "Lb question to edit Pricing Second answer");
    }

    // ------------------------------------------------------------ trainee assessment (109)

    static Site TraineeAssessment(string form)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Trainee Assessment");
        site.PostBack("ddl_UncompletedAssessmentForm", "", F("ddl_UncompletedAssessmentForm", form));   // class 62002 is the only open one
        site.Click("btn_UncompletedGo");
        return site;
    }

    [Fact]
    public void TraineeAnswersAndSubmitsAnAssessmentThenSeesItsResult()
    {
        var site = TraineeAssessment("62003");
        Has(site, "Which modifier marks a bilateral procedure?");
        site.PostBack("gv_UncompletedAssessment$ctl02$rb_Response", "", F("gv_UncompletedAssessment$ctl02$rb_Response", "50"));
        // Checks both attribute orders; an answered form leaves Submit enabled.
        Assert.DoesNotMatch(@"id=""btn_Submit""[^>]*disabled=""disabled""|disabled=""disabled""[^>]*id=""btn_Submit""", site.Html);
        site.Click("btn_Submit");
        // The submitted form leaves the uncompleted list.
        Assert.DoesNotContain("Coding Assessment", site.Html);
        // Tab 1 holds completed forms; the class and then the form each post back before Go.
        site.PostBack("mn_TraineeAssessment", "1");
        site.PostBack("ddl_CompletedAssessmentClass", "", F("ddl_CompletedAssessmentClass", "62002"));
        site.PostBack("ddl_CompletedAssessmentForm", "", F("ddl_CompletedAssessmentForm", "62003"));
        site.Click("btn_CompletedGo");
        Has(site, "Which modifier marks a bilateral procedure?");
        // The completed form shows the trainee's response 50 checked, with either attribute order.
        Assert.Matches(@"checked=""checked""[^>]*value=""50""|value=""50""[^>]*checked=""checked""", site.Html);
        Has(site, "50 Correct");
    }

    [Fact]
    public void SavedResponsesComeBackAndSubmitWaitsForEveryAnswer()
    {
        var site = TraineeAssessment("62001");
        // The saved response comes back checked, while Submit stays disabled until every question
        // has an answer.
        Assert.Matches(@"value=""Billed charges""[^>]*checked|checked=""checked""[^>]*value=""Billed charges""", site.Html);
        Assert.Matches(@"disabled=""disabled""[^>]*id=""btn_Submit""|id=""btn_Submit""[^>]*disabled=""disabled""", site.Html);
    }
}
