/*
 * End-to-end tests that log into the site, reach a page through its menu, post form fields and
 * postbacks, and assert on either the flattened page text or the raw HTML. Every step reads or
 * posts through the page the Site currently holds, so a test must follow the page's own order: a
 * search renders a grid before RowArg can find a link in it, and an edit button is clicked before
 * its fields can be posted. Small helpers handle logging in, text extraction, building form fields
 * and finding row links.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area M2: CA screens (external auditor, error trending, daily production), the sam4 setup
/// screens (vendor routing, topics, checklists), update audits, move a claim and the time stamp reports.</summary>
public class M2Tests
{
    /// <summary>
    /// Each call logs in a fresh Site and then navigates by menu title, so no test continues
    /// another test's page.
    /// </summary>
    static Site Open(string menuTitle)
    {
        var site = Site.LoggedIn();
        ATests.OpenFromMenu(site, menuTitle);
        return site;
    }

    static string T(Site site) => Site.Text(site.Html);

    /// <summary>
    /// Arguments are read as alternating name, value pairs: F("a", "1", "b", "2") gives {a: 1, b:
    /// 2}. A repeated name keeps its last value, and an odd count throws when kv[i + 1] runs past
    /// the end.
    /// </summary>
    static Dictionary<string, string> F(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>The __doPostBack argument of the grid's link whose row holds text.</summary>
    static string RowArg(Site site, string grid, string command, string rowText)
    {
        // Decoding first turns encoded quotes in onclick attributes into the literal quotes that
        // the __doPostBack pattern expects.
        var html = WebUtility.HtmlDecode(site.Html);
        // Singleline lets a row span several lines. The lazy group ends each match at the first
        // closing row tag.
        foreach (Match row in Regex.Matches(html, @"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline))
        {
            if (!row.Value.Contains(rowText)) continue;
            // The command is escaped so its text matches literally. The capture is the command
            // plus the row index, such as Select$3, which is the argument PostBack needs.
            var m = Regex.Match(row.Value, @"__doPostBack\('" + grid + @"','(" + Regex.Escape(command) + @"\$\d+)'\)");
            if (m.Success) return m.Groups[1].Value;
        }
        // Assert.Fail throws, so the return below it is never reached. The message includes the
        // page text to show what was rendered.
        Assert.Fail(rowText + " has no " + command + " link in " + T(site));
        return null;
    }

    [Fact]
    public void VendorRoutingSavesTheCheckedBuddyGroupsAndListsThemInHistory()
    {
        var s = Open("Setup Vendor Routing");
        // The buddy group grid appears only after Go is clicked with both a sample type and a
        // platform chosen.
        s.Click("btn_Go", F("cldd_SampleType", "2", "cldd_Platform", "2"));
        Assert.Contains("Dallas", T(s));
        Assert.Contains("Vendor B", T(s));
        s.Click("btn_Save", F("cbx_0$1", "2"));
        Assert.Contains("Saved.", T(s));
        s.PostBack("MenuMain", "1");
        // \s+ absorbs whatever whitespace the text flattening leaves between table cells.
        Assert.Matches(@"Dallas\s+Vendor B\s+0\s+Sam Placeholder", T(s));
    }

    [Fact]
    public void TopicSetupAddsATopicToTheChecklistTypesList()
    {
        var s = Open("Topic Setup");
        Assert.Contains("Claim header", T(s));
        Assert.DoesNotContain("Old topic", T(s));
        // The insert link exists only after the detail view has been switched into add-new mode.
        // "on" is the value a checked HTML checkbox posts.
        s.PostBack("lb_AddNewTopic");
        s.PostBack("dv_TopicDetail$lb_Insert", "", F("dv_TopicDetail$txt_Topic", "M2 added topic", "dv_TopicDetail$txt_OrderNo", "9", "dv_TopicDetail$cb_Status", "on"));
        Assert.Contains("M2 added topic", T(s));
    }

    [Fact]
    public void ChecklistSetupAssignsAnUnassignedTopicToTheSelectedChecklist()
    {
        var s = Open("Checklist Setup");
        s.Click("btn_Search", F("ddl_AuditType", "2"));
        // RowArg reads the current HTML, so it must run after the search has rendered the
        // checklist grid.
        s.PostBack("dgv_Checklist", RowArg(s, "dgv_Checklist", "Select", "Topic test checklist"));
        // Newlines are replaced because "." in Assert.Matches does not cross line breaks.
        Assert.Matches(@"Unassigned Topics.*Pricing", T(s).Replace("\n", " "));
        s.PostBack("gv_UnassignedTopics", RowArg(s, "gv_UnassignedTopics", "Select", "Pricing"));
        // Pricing must now fall between the Assigned and Unassigned headings, which shows it has
        // moved lists.
        Assert.Matches(@"Assigned Topics.*Pricing.*Unassigned Topics", T(s).Replace("\n", " "));
    }

    [Fact]
    public void ChecklistSetupRefusesASecondActiveChecklistWithTheSameTitle()
    {
        var s = Open("Checklist Setup");
        s.PostBack("lb_AddNewChecklist");
        // The posted title belongs to a checklist that is already active, so the insert must be
        // refused.
        s.PostBack("dv_ChecklistDetail$lb_Insert", "", F("dv_ChecklistDetail$txt_CheckListTitle", "Standard claim checklist", "dv_ChecklistDetail$cb_Status", "on"));
        Assert.Contains("An active checklist with this title exists", T(s));
    }

    [Fact]
    public void ExternalAuditorListsTheClaimsErrorsAndOpensAReturnedOneForUpdate()
    {
        var s = Open("CA External Auditor");
        s.PostBack("gv_ClaimListBySample", RowArg(s, "gv_ClaimListBySample", "Select", "CA-14001"));
        Assert.Contains("Paid twice", T(s));
        s.PostBack("gv_ErrorList", RowArg(s, "gv_ErrorList", "OpenError", "Returned"));
        // Raw HTML encodes the ampersands in the link, so this check uses &amp;, while the Get
        // below uses plain ones.
        Assert.Contains("Audit_CA_ExtAuditor_Error.aspx?Mode=U&amp;UC=14001&amp;UE=14001", s.Html);
        s.Get("Audit_CA_ExtAuditor_Error.aspx?Mode=U&UC=14001&UE=14001");
        Assert.Contains("value=\"12.34\"", s.Html);
    }

    [Fact]
    public void ExternalAuditorErrorAddsANewErrorToTheClaim()
    {
        var s = Site.LoggedIn();
        s.Get("Audit_CA_ExtAuditor_Error.aspx?Mode=I&UC=14003&UE=0");
        s.Click("bt_Submit", F("tb_Overpaid", "3.50", "tb_ErrorComments", "M2 new error"));
        Assert.Contains("bt_SubmitExtAError", s.Html);
        var a = Open("CA External Auditor");
        // Choosing the client triggers a postback, which is needed before CA-14003 appears in the
        // claim list.
        a.PostBack("cldd_Client", "", F("cldd_Client", "2"));
        a.PostBack("gv_ClaimListBySample", RowArg(a, "gv_ClaimListBySample", "Select", "CA-14003"));
        Assert.Contains("M2 new error", T(a));
    }

    [Fact]
    public void ErrorTrendingShowsErrorsFoundFromTheMonth()
    {
        var s = Open("CA Error Trending");
        // The button's own name and value are posted with the fields, as a browser would do for a
        // clicked submit button. Months are in yyyymm form.
        s.PostBack("bt_Search", "", F("bt_Search", "Search", "dd_FromMonth", "202604", "cb_OnsiteMonth", "on"));
        Assert.Contains("CA-14003", T(s));
        Assert.DoesNotContain("CA-14001", T(s));
        Assert.Contains("Error trending from 202604", T(s));
    }

    [Fact]
    public void DailyProductionCountsTheAuditorsClaimsADay()
    {
        var s = Open("CA Daily Production Log");
        s.PostBack("dd_Auditor", "", F("dd_Month", "202603", "cldd_Platform", "1", "dd_Auditor", "1"));
        // This expects one row for a single date and auditor, followed by the code and two counts.
        Assert.Matches(@"03/02/2026\s+Sam Placeholder\s+ATA\s+1\s+2", T(s));
    }

    [Fact]
    public void UpdateAuditsSavesAnEditedFieldAndRefusesABadDate()
    {
        var s = Open("Update Audits");
        s.Click("btn_Go", F("txt_UniqueClaimNo", "14004"));
        Assert.Contains("UA-14004", T(s));
        s.Click("ddv_SearchResults$btn_Edit");
        var f = Site.Fields(s.Html);
        // The edit inputs are found by their current values, not their names. First throws if no
        // field has that value.
        var member = f.Keys.First(k => f[k].Trim() == "M14004");
        var date = f.Keys.First(k => f[k].Trim() == "3/2/2026");
        // An impossible month and day must be rejected, and the rejected field must be named in
        // the message.
        s.Click("ddv_SearchResults$btn_Update", F(date, "13/45/2026"));
        Assert.Contains("Errors were found in the following fields: AuditDate", T(s));
        s.Click("ddv_SearchResults$btn_Update", F(date, "3/2/2026", member, "M2-CHANGED", "ddv_SearchResults$txt_DefectNumber", "fix"));
        // Searching again reloads the claim, so the assertion checks the saved value rather than
        // the edit form.
        s.Click("btn_Go", F("txt_UniqueClaimNo", "14004"));
        Assert.Contains("M2-CHANGED", T(s));
    }

    [Fact]
    public void MoveAClaimReopensANewClaimToTheChosenStage()
    {
        var s = Open("Move a Claim");
        s.Click("bt_Search", F("cldd_SampleType", "1", "dd_Month", "202603"));
        s.PostBack("gv_ClaimList", RowArg(s, "gv_ClaimList", "Select", "UA-14004"));
        Assert.Contains("bt_Reopen", s.Html);
        s.Click("bt_Reopen");
        s.Click("dv_Reopen$bt_Update", F("dv_Reopen$cldd_NewStage", "2"));
        Assert.Matches(@"Audit Stage\s+Audit", T(s));
        // The reopen button must be gone, because the claim has already moved to the chosen stage.
        Assert.DoesNotContain("bt_Reopen", s.Html);
    }

    [Fact]
    public void OverFortyEightHoursListsOnlyTheAuditorsClaimsOpenThatLong()
    {
        var s = Open("Over 48 Hours Tasks");
        // Targeting the To dropdown acts like its auto-postback. The range runs from 48 to 9999.
        s.PostBack("cldd_ToMinutes", "", F("dd_AuditorList", "1", "cldd_FromMinutes", "48", "cldd_ToMinutes", "9999"));
        Assert.Contains("CA-14001", T(s));
        Assert.DoesNotContain("CA-14002", T(s));
    }

    [Fact]
    public void TimeStampToHoursBelowFromHoursIsRaisedToThem()
    {
        var s = Open("Time Stamp Report");
        // To is posted below From (24 against 48). The page is expected to raise To to 48, and the
        // pattern accepts either attribute order on the selected option.
        s.PostBack("cldd_ToMinutes", "", F("dd_AuditorList", "1", "dd_Month", "202603", "cldd_FromMinutes", "48", "cldd_ToMinutes", "24"));
        Assert.Matches(@"<select[^>]*cldd_ToMinutes.*?selected=""selected"" value=""48""|<select[^>]*cldd_ToMinutes.*?value=""48"" selected", s.Html.Replace("\n", " "));
        // Only To is posted here, raised to 72.
        s.PostBack("cldd_ToMinutes", "", F("cldd_ToMinutes", "72"));
        Assert.Contains("CA-14001", T(s));
        Assert.DoesNotContain("CA-14003", T(s));
        // The months are those of every audited claim, as the UN2000 audits of October.
        Assert.Matches(@"<option[^>]*value=""202610""", s.Html);
    }

    [Fact]
    public void AgingWriteUpOpensANewClaimIntoAuditWithItsHeader()
    {
        var s = Open("CA Aging Write Up");
        // The claim shows New before it is opened and Audit after returning to the search, as
        // checked at the end.
        Assert.Matches(@"CA-14001\s+New", T(s));
        s.PostBack("gv_AgingWriteUp", RowArg(s, "gv_AgingWriteUp", "Select", "CA-14001"));
        Assert.Contains("( Sam Placeholder )", T(s));
        Assert.Contains("CA-14001", T(s));
        Assert.Contains("bt_Submit", s.Html);
        s.PostBack("lbt_BackToSearch");
        Assert.Matches(@"CA-14001\s+Audit", T(s));
    }

    [Fact]
    public void SampleSetupChangesTheSelectedSamplesInformation()
    {
        var s = Open("CA Sample Setup");
        s.PostBack("gv_SearchedSample", RowArg(s, "gv_SearchedSample", "Select", "CA Client Two 2026"));
        Assert.Contains("Facets", T(s));
        s.Click("bt_ChangeInfo");
        s.Click("bt_Update", F("dv_SampleInfo$tb_SampleTitle", "CA Client Two 2026 renamed", "dv_SampleInfo$tb_DateEffective", "2/15/2026"));
        Assert.Contains("CA Client Two 2026 renamed", T(s));
        Assert.Contains("2/15/2026", T(s));
    }

    [Fact]
    public void SampleSetupAddsANewSampleWithItsIntake()
    {
        var s = Open("CA Sample Setup");
        s.PostBack("lbl_ibtAddNewSample");
        var f = Site.Fields(s.Html);
        // The routing control's full name carries a generated container prefix. It is read from
        // the page, and the checkbox list name is derived from it so both fields share that
        // prefix.
        var routing = f.Keys.First(k => k.EndsWith("cldd_AuditRouting"));
        var check = routing.Replace("cldd_AuditRouting", "clcbl_TypeOfClientAudit");
        s.Click("bt_Insert", F("dv_SampleInfo$tb_SampleTitle", "M2 new CA sample", "dv_SampleInfo$tb_DateEffective", "5/1/2026",
            check, "on", routing, "1", "dv_SampleIntake$tb_OnSiteDate", "5/20/2026"));
        Assert.Contains("M2 new CA sample", T(s));
        // Menu tab 1 shows the intake of the sample that was just inserted.
        s.PostBack("mn_MenuTab", "1");
        Assert.Contains("2026 - Claims audit", T(s));
    }

    [Fact]
    public void SampleIntakeLaysOutStrataForAnIntakeWithoutAny()
    {
        var s = Open("CA Sample Setup");
        s.PostBack("gv_SearchedSample", RowArg(s, "gv_SearchedSample", "Select", "CA Client One 2026"));
        s.PostBack("mn_MenuTab", "1");
        Assert.Contains("400", T(s));
        s.PostBack("uc_Intake$dd_Year", "", F("uc_Intake$dd_Year", "14001"));
        // A strata size of 3 should lay out three strata numbered 1 to 3, each with zero amounts
        // and counts. The optional &nbsp; allows for an empty cell after the label.
        s.PostBack("uc_Intake$lb_AddPopulation", "", F("uc_Intake$dd_StrataSize", "3"));
        Assert.Matches(@"Total Paid\s+(&nbsp;\s+)?1\s+0\.00\s+0\.00\s+0\s+0\.00\s+2\s+0\.00\s+0\.00\s+0\s+0\.00\s+3\s+0\.00", T(s));
    }
}
