/*
 * Checks the sampling setup screens, their tabs and popups, the error code, SOP, retro and
 * schedule screens, and the sample report through logged-in `Site` sessions. `OpenSample` goes
 * through Sample Setup to select one sample by title, and `Tab` and `Arg` find menu postback
 * arguments by their visible text. Most assertions match against `T`, the page text with white
 * space collapsed, so that neighbouring cells read as single-spaced phrases. `Unique` and
 * tick-based numbers give values that differ from run to run, so that repeated inserts and edits
 * still have something new to look for.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area G: CM2 sampling setup (samples and their tabs, rule lines, error codes, retros,
/// reallocation schedule, SOPs) and the CR2006 sample report.</summary>
public class GTests
{
    /// <summary>
    /// Pairs consecutive strings into a dictionary: F("a", "1", "b", "2") gives {a=1, b=2}. An odd
    /// count sends kv[i + 1] out of range, and a repeated key keeps its last value.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>The __doPostBack argument of target's link whose text is text (menu tabs, grid commands).</summary>
    static string Arg(string html, string target, string text)
    {
        // The markup is HTML-decoded first, so encoded &#39; quotes become plain quotes that the
        // pattern can match. It requires the closing `')"` of the href, then the link's other
        // attributes, and then exactly the given text.
        var m = Regex.Match(WebUtility.HtmlDecode(html), @"__doPostBack\('" + Regex.Escape(target) + @"','([^']*)'\)""[^>]*>" + Regex.Escape(text) + "<");
        Assert.True(m.Success, target + " " + text + " not found in " + Site.Text(html));
        return m.Groups[1].Value;
    }

    /// <summary>The page's text with its white space collapsed.</summary>
    static string T(string html) => Regex.Replace(Site.Text(html), @"\s+", " ");

    /// <summary>
    /// Appends the clock ticks modulo 100000000, a number of at most eight digits, so "G New"
    /// becomes something like "G New 12345678". Calls in different runs almost never collide.
    /// </summary>
    static string Unique(string prefix) => prefix + " " + DateTime.Now.Ticks % 100000000;

    /// <summary>Sample Setup from the menu, searched by title, with the one sample found selected.</summary>
    static Site OpenSample(string title)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Setup");
        // Only tb_SearchBox narrows the search. The title must then appear on the page before the
        // first result row (Select$0) is chosen, so the title should match exactly one sample.
        site.Click("bt_Search", F("cldd_SampleType", "0", "cldd_SampleLevel", "0", "cldd_SampleGroup", "0", "tb_SearchBox", title));
        Assert.Contains(title, site.Html);
        site.PostBack("gv_SearchedSample", "Select$0");
        return site;
    }

    /// <summary>
    /// Switches mn_MenuTab to the tab whose visible text is given. Arg fails the test if there is
    /// no such tab.
    /// </summary>
    static void Tab(Site site, string tab) => site.PostBack("mn_MenuTab", Arg(site.Html, "mn_MenuTab", tab));

    [Fact]
    public void SelectedSampleShowsItsDetailsAndTheTabsOfItsType()
    {
        var site = OpenSample("G Medical Claims Neyman");
        var text = T(site.Html);
        Assert.Contains("GMED", text);
        Assert.Contains("Neyman", text);
        Assert.Contains("Five strata by paid amount", text);
        Assert.Contains("Monthly Population", text);
        // A daily (war tracker) sample has the daily projection instead of the monthly tabs.
        var daily = T(OpenSample("G War Tracker Daily").Html);
        Assert.Contains("Daily Projection", daily);
        Assert.DoesNotContain("Monthly Population", daily);
    }

    [Fact]
    public void NewSampleIsSavedOnceAndATakenTitleIsRefused()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Setup");
        var title = Unique("G New");
        // The same fields are posted for both inserts, so the second insert reuses the title the
        // first one just took.
        var fields = F("uc_SampleDetail$dv_SampleInfo$clrbl_SampleType", "1", "uc_SampleDetail$dv_SampleInfo$tb_SampleTitle", title,
            "uc_SampleDetail$dv_SampleInfo$tb_DateEffective", "12/01/2026", "uc_SampleDetail$dv_SampleDetail$clrbl_SampleGroup", "1",
            "uc_SampleDetail$dv_SamplingMethod$cldd_SamplingMethod", "3", "uc_SampleDetail$dv_SamplingMethod$tb_SampleSize", "25");
        site.PostBack("lbt_AddNew");
        site.Click("uc_SampleDetail$bt_Insert", fields);
        // The (?s) pattern checks that the saved title and the monthly sample size of 25 both
        // appear, in that order, in the shown details.
        Assert.Matches("(?s)Sample Title " + title + " .*Sample Size \\(Month\\) 25", T(site.Html));

        site.PostBack("lbt_AddNew");
        site.Click("uc_SampleDetail$bt_Insert", fields);
        Assert.Contains("A sample named " + title + " already exists.", site.Html);
    }

    [Fact]
    public void ChangedSampleInformationIsSavedAndABadSamplingRuleIsRefused()
    {
        var site = OpenSample("G Sample To Edit");
        var alias = Unique("A");
        site.PostBack("uc_SampleDetail$lbt_ChangInfo");
        site.Click("uc_SampleDetail$bt_Update", F("uc_SampleDetail$dv_SampleInfo$tb_Alias", alias));
        // Reopening the sample in a new session shows the alias was stored.
        Assert.Contains("Alias " + alias + " ", T(OpenSample("G Sample To Edit").Html));

        // Random fixed (method 4) takes a rule of whole numbers; the change is not saved.
        site = OpenSample("G War Tracker Daily");
        site.PostBack("uc_SampleDetail$lbt_ChangeSamplingMethod");
        site.Click("uc_SampleDetail$bt_Update", F("uc_SampleDetail$dv_SamplingMethod$tb_Rule", "5,x"));
        Assert.Contains("The sample rule must be whole numbers separated by commas.", site.Html);
        // The rule shown after reopening is still the old one, so the refused rule was not saved.
        Assert.Contains("Sample Rule 5,10 ", T(OpenSample("G War Tracker Daily").Html));
    }

    [Fact]
    public void AccountIdAddedToASampleOfIdsIsSavedWithTheOnesItHad()
    {
        var site = OpenSample("G Offshore Medical");
        site.PostBack("uc_SampleDetail$lbt_ChangeSamplingMethod");
        // The space from Unique is replaced with a dash, because the regex on the next lines
        // splits IDs at spaces and commas.
        var id = Unique("ACC").Replace(" ", "-");
        site.Click("uc_SampleDetail$dv_SamplingMethod$bt_AddID", F("uc_SampleDetail$dv_SamplingMethod$cldd_Platform", "2",
            "uc_SampleDetail$dv_SamplingMethod$tb_NewID", id));
        site.Click("uc_SampleDetail$bt_Update");
        // Captures the comma-and-space list after "Account IDs Platform B: ", where each ID has no
        // spaces or commas, and splits it into the stored IDs.
        var ids = Regex.Match(T(site.Html), @"Account IDs Platform B: ([^ ,]+(?:, [^ ,]+)*)").Groups[1].Value.Split(", ");
        Assert.Contains(id, ids);
        // Assert.Single with an expected value requires exactly one "ACC-7004", so the ID already
        // there was kept and not duplicated.
        Assert.Single(ids, "ACC-7004");
    }

    [Fact]
    public void NeymanAllocatesTheSampleSizeOverTheStrataOfEachPlatform()
    {
        var site = OpenSample("G Medical Claims Neyman");
        Tab(site, "Neyman");
        site.PostBack("uc_Neyman$lbt_CalculatingNeyman");
        // 120 a platform: platform 1 gives 30, 45, 45 and platform 2 gives 39, 39, 41 to strata 1-3.
        Assert.Matches(@"(?s)Allocation 1 700 .* 69 2 300 .* 84 3 75 .* 86 Total 1,075 .* 239", T(site.Html));
    }

    [Fact]
    public void MonthlyPopulationChangeIsSavedWithItsReason()
    {
        var site = OpenSample("G Sample To Edit");
        Tab(site, "Monthly Population");
        site.PostBack("uc_PopsMonthly$gv_MPopulation", "Edit$0");
        // A three-digit count between 100 and 999 that changes between runs, so the saved value
        // differs from the one already there.
        var claims = (DateTime.Now.Ticks % 900 + 100).ToString();
        // The first data row's edit controls post under ctl02 names. The reason is posted as
        // option 2, which the grid is expected to show as Correction.
        site.PostBack("uc_PopsMonthly$gv_MPopulation", "Update$0", F("uc_PopsMonthly$gv_MPopulation$ctl02$ctl03", claims,
            "uc_PopsMonthly$gv_MPopulation$ctl02$ctl04", "650.50", "uc_PopsMonthly$gv_MPopulation$ctl02$cldd_PopUpdateReasonNo", "2"));
        var text = T(site.Html);
        // The new count must appear both in the summary and in the change grid.
        Assert.Contains("Platform 1 Claims " + claims + " ", text);
        Assert.Contains("Platform A 1 " + claims + " 650.50 Correction", text);
    }

    [Fact]
    public void NewIntakeTakesTheNextYearAndAStrataTemplate()
    {
        var site = OpenSample("G Sample To Edit");
        Tab(site, "Intake");
        // Collects the four-digit years that the intake list already offers. The next intake year
        // is one past the largest, or the current year when the list is empty.
        var years = Regex.Matches(site.Html, @"<option[^>]*value=""\d+"">(\d{4})</option>").Select(m => int.Parse(m.Groups[1].Value)).ToList();
        int next = years.Count == 0 ? DateTime.Now.Year : years.Max() + 1;
        site.PostBack("uc_Intake$lbl_ibtAddNewIntake");
        Assert.Contains("Intake: " + next + " ", T(site.Html));
        // A new intake has no strata: the template size adds strata 1 to 3.
        site.Click("uc_Intake$btn_AddTemplate", F("uc_Intake$dd_StrataSize", "3"));
        Assert.Contains("Total Paid 1 0.00 0.00 0 0.00 2 0.00 0.00 0 0.00 3 0.00 0.00 0 0.00 Delete", T(site.Html));
    }

    [Fact]
    public void MonthWithoutAPlanIsProjectedWithTheDefaultSampleSizes()
    {
        var site = OpenSample("G Sample To Edit");
        Tab(site, "Monthly Projection");
        // Picks the month eleven months back and posts it as the first day in yyyy-MM-01 form, the
        // value format of dd_Month.
        var month = DateTime.Today.AddMonths(-11);
        site.PostBack("uc_ProjectionMonthly$dd_Month", "", F("uc_ProjectionMonthly$dd_Month", month.ToString("yyyy-MM-01")));
        // The projection is requested only when the page offers to project that month. Otherwise
        // the page is expected to show it already.
        if (site.Html.Contains("Project Sample Size for"))
            site.PostBack("uc_ProjectionMonthly$lbt_ProjectSampleSize");
        var code = month.ToString("yyyy-MM");
        // The plan rows are read as the month in yyyy-MM form, followed by each plan line and its
        // size.
        Assert.Contains("Sample Plan Size " + code + " PME 700 " + code + " POOH 200", T(site.Html));
    }

    [Fact]
    public void RuleLineOpensInItsPopupAndIsSavedOnlyWhenTheValueFitsTheField()
    {
        var site = OpenSample("G War Tracker Daily");
        Tab(site, "Rule");
        Assert.Contains("Provider State = TX", T(site.Html));
        site.PostBack("uc_Rule$gv_RuleLineList", "RuleEdit$1");
        // The iframe src is relative with ../ in front. HtmlDecode turns &amp; back into & before
        // the src is compared with the expected page and query.
        var src = Regex.Match(site.Html, @"id=""uc_Rule_iframe_CM2001L""[^>]*src=""\.\./([^""]*)""");
        Assert.True(src.Success, site.Html);
        Assert.Equal("CM2001L.aspx?Mode=U&UN=7003", WebUtility.HtmlDecode(src.Groups[1].Value));

        // The popup page is requested directly, because the test does not load iframes.
        site.Get("CM2001L.aspx?Mode=U&UN=7003");
        // "lots" is not a number, so the popup must refuse it for the chosen field.
        site.Click("bt_Save", F("dd_FieldName", "7001", "cldd_Operator", ">", "tb_Value", "lots"));
        Assert.Contains("The value does not fit the field.", site.Html);
        // A four-digit value between 1000 and 9999 that changes between runs, so the later check
        // sees this save and not an earlier one.
        var value = (DateTime.Now.Ticks % 9000 + 1000).ToString();
        site.Click("bt_Save", F("dd_FieldName", "7001", "cldd_Operator", ">", "tb_Value", value));
        // A successful save returns script that clicks bt_ClosePanel, and the test takes this as
        // the sign that the save went through.
        Assert.Contains("getElementById('bt_ClosePanel').click()", site.Html);

        // The rule tab is reopened in a new session to show the saved line with its new value.
        site = OpenSample("G War Tracker Daily");
        Tab(site, "Rule");
        Assert.Contains("Paid Amount > " + value, T(site.Html));
    }

    [Fact]
    public void ErrorCodeIsChangedAndANewOneMustBeFourDigitsAndNew()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Error Code Setup");
        site.Click("bt_Search", F("cldd_ErrorGroup", "0", "cldd_BusinessOwner", "0", "cldd_Category", "0", "tb_ErrorCode", "7002"));
        site.PostBack("gv_ErrorCode", "Select$0");
        Assert.Contains("Error Code 7002 Description G Wrong procedure", T(site.Html));
        var title = Unique("G Wrong procedure");
        site.Click("bt_ChangeDetails");
        site.Click("dv_ErrorCode$bt_Update", F("dv_ErrorCode$tb_ErrorTitle", title));
        // After the update, the code and its new title are shown next to each other.
        Assert.Contains("7002 " + title, T(site.Html));

        site.PostBack("lbl_ibtAddNewErrorCode");
        // A two-digit code must be refused by the four-digit rule, and the existing code 7001 by
        // the duplicate rule.
        site.Click("dv_ErrorCode$bt_Insert", F("dv_ErrorCode$tb_ErrorCode", "70", "dv_ErrorCode$tb_ErrorTitle", "G short"));
        Assert.Contains("* Error Code has to be 4 digits", site.Html);
        site.Click("dv_ErrorCode$bt_Insert", F("dv_ErrorCode$tb_ErrorCode", "7001", "dv_ErrorCode$tb_ErrorTitle", "G taken"));
        Assert.Contains("* Existing Error Code", site.Html);
        // A code between 8000 and 8999 that changes between runs, so it is four digits and differs
        // from the 7001 and 7002 used above. A repeat run can still draw a code already inserted.
        var code = (DateTime.Now.Ticks % 1000 + 8000).ToString();
        site.Click("dv_ErrorCode$bt_Insert", F("dv_ErrorCode$tb_ErrorCode", code, "dv_ErrorCode$tb_ErrorTitle", "G added " + code,
            "dv_ErrorCode$cb_Status", "on"));
        Assert.DoesNotContain("* Existing Error Code", site.Html);
        // Searching by the new code shows the inserted title, so the insert was stored.
        site.Click("bt_Search", F("cldd_ErrorGroup", "0", "cldd_BusinessOwner", "0", "cldd_Category", "0", "tb_ErrorCode", code));
        Assert.Contains("G added " + code, T(site.Html));
    }

    [Fact]
    public void NewSopIsListedSelectedAndChanged()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "SOP Setup");
        var title = Unique("G SOP");
        site.PostBack("lbt_AddNewSOP");
        site.Click("dv_SOPDetail$bt_Insert", F("dv_SOPDetail$cldd_SOPTopic", "1", "dv_SOPDetail$tb_SOPTitle", title,
            "dv_SOPDetail$tb_SOPLink", "http://sop.local/new", "dv_SOPDetail$cb_Status", "on"));
        // The new SOP is shown selected with its title and link.
        Assert.Contains("Title " + title + " Link http://sop.local/new", T(site.Html));
        site.Click("bt_ChangeDetails");
        site.Click("dv_SOPDetail$bt_Update", F("dv_SOPDetail$tb_SOPTitle", title + " v2"));
        Assert.Contains(title + " v2", T(site.Html));
    }

    [Fact]
    public void NewWeeklyRetroIsListedAndAnOpenRetroCanBeCanceled()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Retro Setup");
        site.PostBack("lbt_NewRetro");
        // Choosing the sample posts back from its own list, so that the week drop-down fills for
        // that sample.
        site.PostBack("dv_Retro$lb_SearchedSample", "", F("dv_Retro$lb_SearchedSample", "7004"));
        // The week that the drop-down offers after that postback is read before the insert,
        // because the retro is later listed under that week.
        var week = Site.Fields(site.Html)["dv_Retro$dd_Week"];
        site.Click("dv_Retro$bt_Insert", F("dv_Retro$lb_SearchedSample", "7004"));
        // The week value comes in yyyyMMdd form and is turned into the MM/dd/yyyy form the list
        // shows.
        var weekText = DateTime.ParseExact(week, "yyyyMMdd", null).ToString("MM/dd/yyyy");
        Assert.Contains("G Offshore Medical Week of " + weekText, T(site.Html));

        // The new retro, the last row, is still open and can be canceled.
        var last = Regex.Matches(site.Html, @"gv_Retro&#39;,&#39;Select\$\d+").Count - 1;
        site.PostBack("gv_Retro", "Select$" + last);
        Assert.Contains("Cancel Retro", site.Html);
        var canceled = "G Offshore Medical Week of " + weekText + " Canceled";
        // Counts the canceled entries for this week before the cancel, so an entry canceled in an
        // earlier run does not make the check pass. Exactly one more must appear afterwards.
        int before = Regex.Matches(T(site.Html), canceled).Count;
        site.Click("bt_RetroCancel");
        Assert.Equal(before + 1, Regex.Matches(T(site.Html), canceled).Count);
    }

    [Fact]
    public void ReallocationIsScheduledRemovedAndKeptInTheHistory()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Reallocation Schedule");
        site.Click("bt_New");
        site.PostBack("dv_NewSchedule$cldd_FeedSource", "", F("dv_NewSchedule$cldd_SampleType", "1", "dv_NewSchedule$cldd_FeedSource", "1"));
        site.Click("dv_NewSchedule$bt_Insert", F("dv_NewSchedule$dd_SampleList", "7004"));
        // The tempered group keeps each match inside one row that names G Offshore Medical.
        var rows = Regex.Matches(site.Html, @"<tr[^>]*>(?:(?!</tr>).)*G Offshore Medical(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
        Assert.NotEmpty(rows);
        // The schedule number is the first run of digits in the last such row's text.
        var no = Regex.Match(T(rows[^1].Value), @"\d+").Value;

        site.Click("bt_Remove");
        // The rows are found again after bt_Remove, because that click returns different markup,
        // and the delete link is taken from the last matching row.
        rows = Regex.Matches(site.Html, @"<tr[^>]*>(?:(?!</tr>).)*G Offshore Medical(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
        var remove = Regex.Match(rows[^1].Value, @"gv_ScheduleList\$ctl\d+\$lbt_Delete");
        Assert.True(remove.Success, rows[^1].Value);
        site.PostBack(remove.Value);
        // \b stops a longer number that ends in the same digits from matching.
        Assert.DoesNotMatch(@"\b" + no + " G Offshore Medical", T(site.Html));

        // The History view of mn_Schedule must still list the removed schedule, marked as removed.
        site.PostBack("mn_Schedule", Arg(site.Html, "mn_Schedule", "History"));
        Assert.Contains(no + " G Offshore Medical Reallocation Removed", T(site.Html));
    }

    [Fact]
    public void AdjustmentScheduleSavesASampleSizeForEachStratum()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Reallocation Schedule");
        site.Click("bt_AdjNew");
        site.PostBack("dv_NewAdjSchedule$dd_SampleList", "", F("dv_NewAdjSchedule$cldd_SampleType", "1", "dv_NewAdjSchedule$cldd_Platform", "1",
            "dv_NewAdjSchedule$dd_SampleList", "7001"));
        // The per-stratum size boxes are the posted fields ending in $tb_SampleSize. They are
        // sorted by name, so 11, 22 and 33 go to strata 1, 2 and 3 in the order the detail lists
        // them.
        var boxes = Site.Fields(site.Html).Keys.Where(k => k.EndsWith("$tb_SampleSize")).OrderBy(k => k).ToList();
        Assert.Equal(3, boxes.Count);
        var sizes = F(boxes[0], "11", boxes[1], "22", boxes[2], "33");
        site.Click("dv_NewAdjSchedule$bt_Insert", sizes);
        // The detail image button of the last schedule row is taken as the one just inserted.
        var detail = Regex.Matches(site.Html, @"name=""(gv_ScheduleList\$ctl\d+\$ibt_Detail)""").Last().Groups[1].Value;
        // An image button posts its name with .x and .y click coordinates instead of a value, so
        // both are sent and the event target is left empty.
        site.PostBack("", "", F(detail + ".x", "1", detail + ".y", "1"));
        Assert.Contains("Adjusted Sample Size 1 11 2 22 3 33", T(site.Html));
    }

    [Fact]
    public void SampleReportFramesTheReportOfTheSamplesGroup()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Report");
        // The search dictionary is reused, and only the search box changes between the two
        // samples.
        var search = F("cldd_SampleType", "0", "cldd_SampleLevel", "0", "cldd_SampleClass", "0", "cldd_SampleGroup", "0");
        search["tb_SearchBox"] = "G Offshore Medical";
        site.Click("bt_Search", search);
        site.PostBack("gv_SearchedSample", "Select$0");
        // The first sample's report frame loads CR2006c.aspx and the second's loads CR2006b.aspx.
        // The sample's group decides which report page is framed.
        Assert.Matches(@"id=""iframe_Sample""[^>]*src=""CR2006c\.aspx""", site.Html);
        site.PostBack("lbt_BackTotheList");
        search["tb_SearchBox"] = "G Dental Claims Random";
        site.Click("bt_Search", search);
        site.PostBack("gv_SearchedSample", "Select$0");
        Assert.Matches(@"id=""iframe_Sample""[^>]*src=""CR2006b\.aspx""", site.Html);
    }

    [Fact]
    public void SampleReportShowsTheSamplesRulesAndWeeklyPopulationAndItsAccuracyTheFormula()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Sample Report");
        site.Click("bt_Search", F("cldd_SampleType", "0", "cldd_SampleLevel", "0", "cldd_SampleClass", "0", "cldd_SampleGroup", "0",
            "tb_SearchBox", "G Medical Claims Neyman"));
        site.PostBack("gv_SearchedSample", "Select$0");
        var text = T(site.Html);
        Assert.Contains("Sample Rule", text);
        Assert.Contains("Paid Amount > 1000", text);
        Assert.Contains("No population for this week.", text);
        // The formula text is on the framed report page, which is requested directly.
        site.Get("CR2006b.aspx");
        Assert.Contains("Financial Accuracy = (Total Paid Amount - Total Error Amount) / Total Paid Amount x 100%", T(site.Html));
    }

    [Fact]
    public void GroupSampleSetupAddsAndTakesOutASampleOfTheGroup()
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, "Group Sample Setup");
        // Matches on decoded markup to get the Select$n argument of the row whose next cell is the
        // group title, because the row index is not known in advance.
        var row = Regex.Match(WebUtility.HtmlDecode(site.Html), @"'(Select\$\d+)'\)""[^>]*>Select</a></td><td>G Group To Change<");
        Assert.True(row.Success, T(site.Html));
        site.PostBack("uc_SearchGroupSample$gv_GroupList", row.Groups[1].Value);
        Assert.Contains("Group Sample Title G Group To Change", T(site.Html));
        Assert.Contains("Samples G Offshore Medical", T(site.Html));

        site.Click("bt_ChangeSampleList");
        // Samples are added to the list and the list is then saved with bt_UpdateSampleList. The
        // shown list is expected in name order.
        site.Click("dv_SampleList$bt_AddSample", F("dv_SampleList$lb_SearchedSample", "7001"));
        site.Click("dv_SampleList$bt_UpdateSampleList");
        Assert.Contains("Samples G Medical Claims Neyman, G Offshore Medical", T(site.Html));

        site.Click("bt_ChangeSampleList");
        // Reads the name and value of the check box labelled with the sample, both of which the
        // remove click must post.
        var box = Regex.Match(site.Html, @"name=""(dv_SampleList\$cbl_SampleNo\$\d+)"" value=""(\d+)"" /><label[^>]*>G Medical Claims Neyman<");
        Assert.True(box.Success, site.Html);
        site.Click("dv_SampleList$bt_RemoveSample", F(box.Groups[1].Value, box.Groups[2].Value));
        site.Click("dv_SampleList$bt_UpdateSampleList");
        Assert.Contains("Samples G Offshore Medical", T(site.Html));
        Assert.DoesNotContain("G Medical Claims Neyman", T(site.Html));
    }
}
