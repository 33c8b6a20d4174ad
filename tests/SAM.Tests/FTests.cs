/*
 * Drives the area F setup screens through a `Site` session as a browser would, with small regex
 * helpers that pull posted field names, check-box values, button names and `__doPostBack`
 * arguments out of the current markup. A typical test logs in and opens a screen through the start
 * menu with `Open`. It then selects a grid row or tab with `PostBack` and the argument
 * `RowCommand` or `Tab` returns, and clicks a button with a dictionary built by `F`. Each helper
 * fails the test with the page's text when it finds nothing. Several tests reopen the screen
 * afterwards to check that the change was stored, not just echoed back.
 */
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area F: setup and administration (CM0-CM1, CM3-CM5).</summary>
public class FTests
{
    /// <summary>
    /// Flattens its arguments into one key/value list, so a pair returned by `Tick` (a string
    /// array) can be spliced in among plain strings. For example, F("a", "1", new[] { "b", "2" })
    /// gives kv = a,1,b,2 and the dictionary {a=1, b=2}. Items must come in pairs: an odd count
    /// makes kv[i + 1] go out of range. An item that is neither a string nor a string array fails
    /// the cast. A repeated key keeps its last value.
    /// </summary>
    static Dictionary<string, string> F(params object[] items)
    {
        var kv = items.SelectMany(i => i as string[] ?? new[] { (string)i }).ToList();
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Count; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Maps each menu title the tests use to the page that `Open` requests. A title missing here
    /// makes the indexer in `Open` throw KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, string> Links = new()
    {
        ["User Setup"] = "CM1005.aspx", ["Groups"] = "CM1006.aspx", ["Audit Teams"] = "CM1009.aspx",
        ["Claim Managers and Processors"] = "CM1010.aspx", ["Office Teams"] = "CM1011.aspx", ["Mailboxes"] = "CM1012.aspx",
        ["Login IDs"] = "CM1013.aspx", ["Validation Review Teams"] = "CM1014.aspx", ["Month-End Clean-Up"] = "CM1016.aspx",
        ["QA Teams"] = "CM1017.aspx", ["Units"] = "CM3001.aspx", ["Routing"] = "CM4001.aspx", ["Menu Setup"] = "CM5001.aspx",
        ["Code List by Category"] = "CM5003.aspx", ["Team Attributes"] = "CM5004.aspx",
    };

    /// <summary>Opens the screen that the start page's menu lists under title, with the MenuTitle that the menu gives it.</summary>
    static string Open(Site site, string title)
    {
        // Checks that the start menu has an element whose whole text is the title before going to
        // the page, so a screen the menu no longer offers fails here.
        Assert.Contains(">" + title + "<", site.Get("sam4_Menu.aspx"));
        // The title is escaped for the query string, so "User Setup" is sent as
        // MenuTitle=User%20Setup.
        return site.Get(Links[title] + "?MenuTitle=" + Uri.EscapeDataString(title));
    }

    /// <summary>The name of the first input, select or textarea after the cell whose text is header.</summary>
    static string Field(string html, string header)
    {
        // Singleline lets .*? cross line breaks. The lazy match takes the first input, select or
        // textarea after the td or th cell whose trimmed text equals the header, and captures its
        // name attribute. Because the header is escaped, labels such as "Folder No (0 = folder)"
        // match literally.
        var m = Regex.Match(html, @">\s*" + Regex.Escape(header) + @"\s*</t[dh]>.*?<(?:input|select|textarea)\b[^>]*?name=""([^""]+)""", RegexOptions.Singleline);
        Assert.True(m.Success, "field " + header + " not found in " + Site.Text(html));
        return m.Groups[1].Value;
    }

    /// <summary>The fields that tick the check box labelled text: its name and the value it posts.</summary>
    static string[] Tick(string html, string text)
    {
        // Requires the label to follow the input directly, with only white space between, and to
        // carry exactly the given text. The captured name is the input's own name.
        var m = Regex.Match(html, @"<input\b[^>]*name=""([^""]+)""[^>]*>\s*<label[^>]*>" + Regex.Escape(text) + "</label>");
        Assert.True(m.Success, "box " + text + " not found in " + Site.Text(html));
        // A check box with no value attribute posts "on", which is the HTML default, so that value
        // stands in when the attribute is absent.
        var v = Regex.Match(m.Value, @"value=""([^""]*)""");
        return new[] { m.Groups[1].Value, v.Success ? v.Groups[1].Value : "on" };
    }

    /// <summary>The name of the submit button whose text is value, inside the control named prefix.</summary>
    static string Button(string html, string prefix, string value)
    {
        // Scans every input tag and returns the first one whose value is exactly the given text
        // and whose name attribute begins with the prefix. This picks the right Update or Insert
        // when several controls on the page carry the same text.
        foreach (Match m in Regex.Matches(html, @"<input\b[^>]*>"))
            if (m.Value.Contains(@"value=""" + value + @"""") && Regex.IsMatch(m.Value, @"name=""" + Regex.Escape(prefix)))
                return Regex.Match(m.Value, @"name=""([^""]+)""").Groups[1].Value;
        // Assert.Fail throws, so the return below is never reached.
        Assert.Fail("button " + value + " not found in " + Site.Text(html));
        return null;
    }

    /// <summary>The __doPostBack argument of the grid row link (Select$n, Member$n, ...) in the row that holds text.</summary>
    static string RowCommand(string html, string grid, string command, string text)
    {
        // Walks the table rows in order and stops at the first row that contains the text as a
        // whole element text and also has a matching postback link. A row with the text but no
        // such link is skipped.
        foreach (Match row in Regex.Matches(html, @"<tr\b.*?</tr>", RegexOptions.Singleline))
            if (row.Value.Contains(">" + text + "<"))
            {
                // Accepts both the HTML-encoded quote form (&#39;) and plain quotes. The grid and
                // command are not escaped, so they must hold no regex metacharacters. A match
                // returns something like Select$3, meaning the row's index within the grid.
                var m = Regex.Match(row.Value, @"__doPostBack\(&#39;" + grid + @"&#39;,&#39;(" + command + @"\$\d+)&#39;\)|__doPostBack\('" + grid + @"','(" + command + @"\$\d+)'\)");
                // Only one of the two alternatives can match, so the argument comes from whichever
                // group succeeded.
                if (m.Success) return m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
            }
        Assert.Fail(command + " of " + text + " not found in " + Site.Text(html));
        return null;
    }

    /// <summary>The __doPostBack argument of the tab of mn_MenuTab whose text is text.</summary>
    static string Tab(string html, string text)
    {
        // The argument is taken as the run of characters up to the closing quote, in either quote
        // form. It must be followed, after the link's other attributes, by the tab text.
        var m = Regex.Match(html, @"__doPostBack\((?:'|&#39;)mn_MenuTab(?:'|&#39;),(?:'|&#39;)([^'&]*)(?:'|&#39;)\)[^>]*>\s*" + Regex.Escape(text) + "<");
        Assert.True(m.Success, "tab " + text + " not found in " + Site.Text(html));
        return m.Groups[1].Value;
    }

    [Fact]
    public void MenuSetupAddsAMenuThatTheStartMenuShows()
    {
        var site = Site.LoggedIn();
        Open(site, "Menu Setup");
        // Opens the empty insert form. Its field names are then read from site.Html, because they
        // are not fixed strings.
        site.PostBack("ibt_AddNewMenu");
        var h = site.Html;
        // Each field is found by its header label. The Administrator check box pair is spliced in
        // through F, so the new menu item is granted to that job type.
        site.Click("dv_MasterMenuRecord$bt_Insert", F(Field(h, "Folder No (0 = folder)"), "600", Field(h, "Title"), "F New Menu Item",
            Field(h, "Order"), "90", Field(h, "Link"), "CM1003.aspx", Field(h, "Status (1 = active)"), "1", Tick(h, "Administrator")));
        Assert.Contains("F New Menu Item", site.Html);
        // The start menu is fetched again to show that the inserted item reaches the menu, not
        // only the setup grid.
        Assert.Contains("F New Menu Item", site.Get("sam4_Menu.aspx"));
    }

    [Fact]
    public void MenuSetupGivesAJobTypeAMenu()
    {
        var site = Site.LoggedIn();
        Open(site, "Menu Setup");
        site.PostBack("gv_MasterMenu", RowCommand(site.Html, "gv_MasterMenu", "Select", "Sign In (Windows)"));
        // Establishes the starting state: the Supervisor box of the selected menu is not checked.
        // Without this, the final Assert.Matches would prove nothing.
        Assert.DoesNotMatch(@"checked=""checked""[^>]*>\s*<label[^>]*>Supervisor", site.Html);
        site.Click("dv_MasterMenuRecord$bt_Edit");
        site.Click("dv_MasterMenuRecord$bt_Update", F(Tick(site.Html, "Supervisor")));
        Assert.Matches(@"checked=""checked""[^>]*>\s*<label[^>]*>Supervisor", site.Html);
    }

    [Fact]
    public void CodeListByCategoryChangesACode()
    {
        var site = Site.LoggedIn();
        Open(site, "Code List by Category");
        // Choosing the category posts back from the drop-down itself, with an empty argument and
        // the chosen value, so that the code grid fills.
        site.PostBack("dd_CodeList", "", F("dd_CodeList", "F_TestCategory"));
        Assert.Contains("Test code one", site.Html);
        site.PostBack("gv_CodeList", RowCommand(site.Html, "gv_CodeList", "Select", "Test code two"));
        site.Click("fv_CodeList$bt_CodeList");
        // The Update button is looked up by its text inside dv_CodeList, because its posted name
        // is not written out here.
        site.Click(Button(site.Html, "dv_CodeList", "Update"), F(Field(site.Html, "Name"), "Test code 2 renamed"));
        // Reopening the screen and reselecting the category shows the rename was saved, not just
        // kept in the form.
        Open(site, "Code List by Category");
        site.PostBack("dd_CodeList", "", F("dd_CodeList", "F_TestCategory"));
        Assert.Contains("Test code 2 renamed", site.Html);
    }

    [Fact]
    public void UserSetupFindsAUserAndEditShowsAndSavesIt()
    {
        var site = Site.LoggedIn();
        Open(site, "User Setup");
        // Searches by last name. The expected login ID must then appear in the result grid before
        // its row can be selected.
        site.Click("bt_Search", F("tb_LastName", "Editable"));
        Assert.Contains("f06006", site.Html);
        site.PostBack("gv_UserList", RowCommand(site.Html, "gv_UserList", "Select", "f06006"));
        // Selecting a user returns a page that refers to CM1005a.aspx. The test then requests that
        // page itself and expects the user's first name on it.
        Assert.Contains("CM1005a.aspx", site.Html);
        Assert.Contains("Eddie", site.Get("CM1005a.aspx"));
        // CM1005b.aspx is loaded before bt_UserInfo is clicked, because that button is on this
        // page.
        site.Get("CM1005b.aspx");
        site.Click("bt_UserInfo");
        site.Click("bt_Update", F("dv_UserDetail$tb_FirstName", "Edwina"));
        Assert.Contains("Edwina", site.Html);
        // Saving records a change entry that CM1005b.aspx lists afterwards.
        Assert.Contains("User information changed", site.Get("CM1005b.aspx"));
    }

    [Fact]
    public void UserSetupAddsAUserWithAJobType()
    {
        var site = Site.LoggedIn();
        Open(site, "User Setup");
        site.PostBack("lbl_ibtAddNewSample");
        var h = site.Get("CM1005b.aspx");
        // Tick reads the Supervisor box from the CM1005b.aspx markup fetched just before, and its
        // name/value pair goes into the insert.
        site.Click("bt_Insert", F("dv_UserDetail$tb_NTID", "fnew01", "dv_UserDetail$tb_EmployeeID", "609999", "dv_UserDetail$tb_FirstName", "Nina",
            "dv_UserDetail$tb_LastName", "Newcomer", "dv_UserDetail$dd_TeamList", "6005", Tick(h, "Supervisor"), "dv_UserStatus$tb_DateStarted", "12/01/2026"));
        Assert.Contains("User created", site.Html);
        Open(site, "User Setup");
        site.Click("bt_Search", F("tb_LastName", "Newcomer"));
        // Site.Text flattens the grid, so the new row's cells are matched in column order with any
        // white space between them.
        Assert.Matches(@"fnew01\s+609999\s+Newcomer\s+Nina\s+Supervisor\s+Service Desk Team", Site.Text(site.Html));
    }

    [Fact]
    public void AuditTeamKeepsAMemberWhoseOnlyTeamItIs()
    {
        var site = Site.LoggedIn();
        Open(site, "Audit Teams");
        site.PostBack("gv_TeamList", RowCommand(site.Html, "gv_TeamList", "Select", "Claims Team East"));
        site.Click("bt_ChangeMemberList");
        // The member is ticked for removal and the list is then submitted. The expected refusal
        // shows that a user's only team cannot drop them.
        site.Click("dv_MemberList$bt_RemoveMember", F(Tick(site.Html, "Pat Processor")));
        site.Click("dv_MemberList$bt_UpdateMemberList");
        Assert.Contains("Pat Processor cannot be removed. Each user needs to be assigned to at least one team.", site.Html);
        // The member list still names both users after the refused removal.
        Assert.Contains("Carl Clerk, Pat Processor", site.Html);
    }

    [Fact]
    public void UserEditRefusesAnEmployeeIdThatAnotherUserHas()
    {
        var site = Site.LoggedIn();
        Open(site, "User Setup");
        site.Click("bt_Search", F("tb_LastName", "Clerk"));
        site.PostBack("gv_UserList", RowCommand(site.Html, "gv_UserList", "Select", "f06002"));
        site.Get("CM1005b.aspx");
        site.Click("bt_UserInfo");
        // Posts another user's employee ID. The save must be refused with the duplicate message.
        site.Click("bt_Update", F("dv_UserDetail$tb_EmployeeID", "606001"));
        Assert.Contains("Employee ID or LAN ID already exists!", site.Html);
        // The user's own employee ID is still shown on CM1005a.aspx, so the refused edit changed
        // nothing.
        Assert.Contains("606002", site.Get("CM1005a.aspx"));
    }

    [Fact]
    public void MenuAccessGrantsAMenuToTheUsersJobType()
    {
        var site = Site.LoggedIn();
        Open(site, "User Setup");
        site.Click("bt_Search", F("tb_LastName", "Quality"));
        site.PostBack("gv_UserList", RowCommand(site.Html, "gv_UserList", "Select", "f06005"));
        site.Get("CM1005c.aspx");
        // The tempered group (?:(?!</tr>).)* keeps the match inside one row, so the captured
        // cb_Granted check box belongs to the Routing row and not to a later row.
        var box = Regex.Match(site.Html, @"name=""(gv_MenuList\$[^""]*cb_Granted)""[^>]*>(?:(?!</tr>).)*>Routing<", RegexOptions.Singleline);
        Assert.True(box.Success, Site.Text(site.Html));
        // The check box is itself the postback target, and it posts "on" as its ticked value.
        site.PostBack(box.Groups[1].Value, "", F(box.Groups[1].Value, "on"));
        Assert.Contains("items granted to QA Manager.", site.Html);
        // (?s) lets the pattern span line breaks within the row. Again it stays within one row
        // through the tempered group.
        Assert.Matches(@"(?s)checked=""checked""[^>]*>(?:(?!</tr>).)*>Routing<", site.Html);
    }

    [Fact]
    public void GroupIsAddedAndGetsAMember()
    {
        var site = Site.LoggedIn();
        Open(site, "Groups");
        Assert.Contains("New Hire Group", site.Html);
        site.PostBack("lbt_AddNew");
        Assert.Contains("CM1006a.aspx", site.Html);
        var h = site.Get("CM1006a.aspx");
        // The Insert button and both field names come from the CM1006a.aspx markup fetched on the
        // line above.
        site.Click(Button(h, "dv_GroupDetail", "Insert"), F(Field(h, "Group"), "F Test Group", Field(h, "Description"), "made by a test"));
        Assert.Contains("F Test Group", site.Html);
        Assert.Contains("No auditors in this group.", site.Html);
        site.Get("CM1006b.aspx");
        site.Click("bt_AddNewMember");
        // Choosing the team posts back first, so that the user list holds that team's users before
        // the insert picks one.
        site.PostBack("dv_Member$dd_UserTeam", "", F("dv_Member$dd_UserTeam", "6001"));
        site.Click("dv_Member$bt_Insert", F("dv_Member$dd_UserList", "6003"));
        Assert.Contains("Mary Manager", site.Html);
    }

    [Fact]
    public void GroupIsOfferedAFormMadeInAssessmentSetup()
    {
        var site = Site.LoggedIn();
        // The form is made on another area's screen, through the helper from ATests, so that the
        // Groups screen can be checked for it afterwards.
        ATests.OpenFromMenu(site, "Assessment Setup");
        site.PostBack("lb_AddNewAssessmentForm");
        site.PostBack("dv_AssessmentFormDetail$bt_Insert", "", F("dv_AssessmentFormDetail$tb_AssessmentFormName", "F Group Form", "dv_AssessmentFormDetail$clcbl_Platform$1", "2"));
        Open(site, "Groups");
        site.PostBack("gv_SearchedGroup", RowCommand(site.Html, "gv_SearchedGroup", "Select", "Senior Group"));
        site.Get("CM1006_Assessment.aspx");
        site.Click("bt_AddNewAssessment");
        // The form's option value is not known in advance, so it is read from the list by the
        // form's name.
        var form = Regex.Match(site.Html, @"<option value=""(\d+)"">F Group Form</option>");
        Assert.True(form.Success, Site.Text(site.Html));
        site.Click("dv_assignment$bt_Insert", F("dv_assignment$lb_SearchedAssessment", form.Groups[1].Value));
        Assert.Contains("F Group Form", site.Get("CM1006_Assessment.aspx"));
    }

    [Fact]
    public void NewClaimProcessorNeedsALoginIdAndGetsIt()
    {
        var site = Site.LoggedIn();
        Open(site, "Claim Managers and Processors");
        site.PostBack("gv_TeamList", RowCommand(site.Html, "gv_TeamList", "Select", "Service Desk Team"));
        site.Click("bt_AssignProcessor");
        site.Click("bt_AddNewProcessor");
        // One dictionary is built and posted twice. The first post has no login ID and must be
        // refused, and the second repeats it after a login ID has been added.
        var user = F("dv_UserInfo$tb_NTID", "fcp01", "dv_UserInfo$tb_EmployeeID", "608888", Field(site.Html, "First Name"), "Cora",
            Field(site.Html, "Last Name"), "Processorson", "dv_CPdetail$lb_JobDescription", "1", "dv_CPdetail$lb_TeamDescription", "1");
        site.Click("bt_InsertUser", user);
        Assert.Contains("Add at least one login ID.", site.Html);
        site.Click("dv_CPdetail$bt_AddLoginID", F("dv_CPdetail$tb_LoginID", "CPNEW1"));
        site.Click("bt_InsertUser", user);
        Assert.Matches(@"Cora Processorson\s+608888", Site.Text(site.Html));
        Assert.Contains("CPNEW1", site.Html);
        Open(site, "User Setup");
        site.Click("bt_Search", F("tb_LastName", "Processorson"));
        // The user search shows the new processor with the job type it was given on the processor
        // screen.
        Assert.Matches(@"fcp01\s+608888\s+Processorson\s+Cora\s+Claim Processor\s", Site.Text(site.Html));
    }

    [Fact]
    public void LoginIdIsAssignedToAProcessor()
    {
        var site = Site.LoggedIn();
        Open(site, "Login IDs");
        Assert.Contains("CPX003", site.Html);
        site.PostBack("gv_UnknownLoginID", RowCommand(site.Html, "gv_UnknownLoginID", "Select", "CPX003"));
        site.Click("dv_AssignProcessor$bt_Assign", F("dv_AssignProcessor$lb_UserList", "6001"));
        // Once assigned, the login ID leaves the list of unassigned IDs.
        Assert.DoesNotContain("CPX003", site.Html);
        // Choosing True on rbl_Assigned posts back to list the assigned IDs, where CPX003 must now
        // sit next to its processor.
        site.PostBack("rbl_Assigned", "", F("rbl_Assigned", "True"));
        Assert.Matches(@"CPX003</td>\s*<td>Pat Processor", site.Html);
    }

    [Fact]
    public void CleanUpCountsTheClaimsLeftOpenLastMonth()
    {
        var site = Site.LoggedIn();
        Open(site, "Month-End Clean-Up");
        Assert.Contains("Already moved", site.Html);
        // Reads the open-claim count from the page text. A row reads as a year-month, then "Open",
        // then the count.
        var open = Regex.Match(Site.Text(site.Html), @"\d{4}-\d{2}\s+Open\s+(\d+)");
        Assert.True(open.Success, Site.Text(site.Html));
        site.Click("btnCheck");
        // The check must report the same count the page showed before it.
        Assert.Contains(open.Groups[1].Value + " claims are still open.", site.Html);
        // While claims remain open, no move button is rendered.
        Assert.DoesNotContain("btnMove", site.Html);
    }

    [Fact]
    public void QaTeamGetsAndLosesAnAuditor()
    {
        var site = Site.LoggedIn();
        Open(site, "QA Teams");
        // Uses the Member command rather than Select to open the team's membership view.
        site.PostBack("dgv_Team", RowCommand(site.Html, "dgv_Team", "Member", "QA Team Beta"));
        site.Click("btn_Search", F("txt_SearchString", "Clerk"));
        site.PostBack("dgv_Auditor", RowCommand(site.Html, "dgv_Auditor", "Add", "Carl Clerk"));
        Assert.Contains("1 Auditor", site.Html);
        // Takes the first remove button in the member grid. After the single add this is the only
        // member.
        var remove = Regex.Match(site.Html, @"name=""(dgv_BuddyGroupMember\$[^""]*bt_Remove)""").Groups[1].Value;
        site.Click(remove);
        Assert.DoesNotContain("1 Auditor", site.Html);
    }

    [Fact]
    public void RoutingGetsANewRuleLine()
    {
        var site = Site.LoggedIn();
        Open(site, "Routing");
        site.PostBack("gv_Routing", RowCommand(site.Html, "gv_Routing", "Select", "Standard Routing"));
        // The selected routing must show an Always line and no On Pass line yet, so the final
        // assertion proves that the new line was added.
        Assert.Contains("<td>Always</td>", site.Html);
        Assert.DoesNotContain("<td>On Pass</td>", site.Html);
        site.PostBack("lbt_AddNewLine");
        site.Click("bt_SaveRuleLine", F("cldd_PreviousAuditStage", "2", "cldd_CurrentAuditStage", "3", "cldd_NextAuditStage", "4", "dd_Rule", "3"));
        Assert.Contains("<td>On Pass</td>", site.Html);
    }

    [Fact]
    public void TeamAttributeIsAddedOnlyWithATeamTicked()
    {
        var site = Site.LoggedIn();
        Open(site, "Team Attributes");
        Assert.Contains("Commercial PPO", site.Html);
        site.PostBack("lbt_AddNewAttribute");
        // An insert with only a title must be refused, and that refused title must never appear in
        // the list.
        site.Click("bt_Insert", F("dv_CodeList$tb_Title", "F Attribute None"));
        Assert.Contains("Select at least one team.", site.Html);
        site.Click("bt_Insert", F("dv_CodeList$tb_Title", "F Attribute East", Tick(site.Html, "Claims Team East")));
        // Open returns the reopened page, so the assertion checks the stored list and not the
        // insert response.
        Assert.Contains("F Attribute East", Open(site, "Team Attributes"));
        Assert.DoesNotContain("F Attribute None", site.Html);
    }

    [Fact]
    public void EmployeeIdSignInFindsTheUserOrSaysNot()
    {
        // A fresh `Site` that has not logged in, used on the sign-in page that takes an employee
        // ID.
        var site = new Site();
        site.Get("CM1001_dev.aspx");
        site.Click("bt_Login", F("tb_UserName", "999999"));
        Assert.Contains("Employee ID Not Found!", site.Html);
        site.Click("bt_Login", F("tb_UserName", "606001"));
        // A known employee ID leads to a page that refers to sam4.aspx. An unknown ID gets the
        // not-found message instead.
        Assert.Contains("sam4.aspx", site.Html);
    }

    [Fact]
    public void TabbedScreensOpenARecordInItsTabs()
    {
        var site = Site.LoggedIn();
        Open(site, "Mailboxes");
        site.PostBack("gv_MailBoxList", RowCommand(site.Html, "gv_MailBoxList", "Select", "Facets Mailbox"));
        Assert.Contains("facets.box@localhost", site.Html);
        // Tab finds the tab's postback argument by its visible text, and posting it to mn_MenuTab
        // switches the shown tab.
        site.PostBack("mn_MenuTab", Tab(site.Html, "Samples"));
        Assert.Contains("Facets Claims 2026", site.Html);
        Open(site, "Units");
        site.PostBack("gv_UnitList", RowCommand(site.Html, "gv_UnitList", "Select", "Analytics Unit A"));
        site.PostBack("mn_MenuTab", Tab(site.Html, "Error Codes"));
        Assert.Contains("E01 Wrong amount", site.Html);
    }

    [Fact]
    public void MailboxOfAKindThatIsThereIsAddedAndShown()
    {
        var site = Site.LoggedIn();
        Open(site, "Mailboxes");
        site.PostBack("lbt_AddNewMailBox");
        // The mailbox name and e-mail fields are found by header. The three radio lists are posted
        // by name with their option values.
        site.Click("dv_MailBox_Detail$bt_Insert", F(Field(site.Html, "Mailbox"), "F Second Facets Box", Field(site.Html, "E-mail"), "facets2.box@localhost",
            "dv_MailBox_Detail$clrbl_SampleType", "1", "dv_MailBox_Detail$clrbl_Platform", "1", "dv_MailBox_Detail$clrbl_TeamType", "2"));
        Assert.Contains("facets2.box@localhost", site.Html);
        Assert.Contains("F Second Facets Box", Open(site, "Mailboxes"));
    }

    [Fact]
    public void ValidationReviewTeamOpensWithItsReviewers()
    {
        var site = Site.LoggedIn();
        Open(site, "Validation Review Teams");
        site.PostBack("gv_VRTeam", RowCommand(site.Html, "gv_VRTeam", "Select", "VR Team One"));
        Assert.Contains("vr1@localhost", site.Html);
        // The reviewers appear only after switching to the Reviewers tab of the selected team.
        site.PostBack("mn_MenuTab", Tab(site.Html, "Reviewers"));
        Assert.Contains("Quinn Quality", site.Html);
    }

    [Fact]
    public void ValidationReviewTeamIsAdded()
    {
        var site = Site.LoggedIn();
        Open(site, "Validation Review Teams");
        site.PostBack("lbt_AddNewVRTeam");
        // The team name and e-mail fields are found by header. The three radio lists are posted
        // with their option values.
        site.Click("dv_VRTeamDetail$bt_Insert", F(Field(site.Html, "VR Team"), "F New VR Team", Field(site.Html, "E-mail"), "vrnew@localhost",
            "dv_VRTeamDetail$clrbl_VRTeamType", "1", "dv_VRTeamDetail$clrbl_SampleType", "1", "dv_VRTeamDetail$clrbl_Platform", "2"));
        // Reopening the screen shows the new team in its list.
        Assert.Contains("F New VR Team", Open(site, "Validation Review Teams"));
    }

    [Fact]
    public void TeamScreensListTheirTeamsMembers()
    {
        var site = Site.LoggedIn();
        Open(site, "Audit Teams");
        site.PostBack("gv_TeamList", RowCommand(site.Html, "gv_TeamList", "Select", "Claims Team East"));
        Assert.Contains("Carl Clerk, Pat Processor", site.Html);
        Open(site, "Claim Managers and Processors");
        site.PostBack("gv_TeamList", RowCommand(site.Html, "gv_TeamList", "Select", "Claims Team East"));
        Assert.Contains("CPX001", site.Html);
        Assert.Contains("2 user(s) are found.", site.Html);
        Open(site, "Office Teams");
        site.PostBack("gv_TeamList", RowCommand(site.Html, "gv_TeamList", "Select", "Claims Team East"));
        Assert.Contains("Sue Supervisor", site.Html);
        // Change Detail preselects the team's manager and its backup, each in its own list.
        site.Click("bt_ChangeDetail");
        // Cuts out the select named dv_TeamDetail$ followed by the list name. It then returns the
        // value of its first option marked selected, or an empty string when none is, which fails
        // the Assert.Equal below.
        string Chosen(string list) => Regex.Match(Regex.Match(site.Html, "name=\"dv_TeamDetail\\$" + list + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value,
            "<option selected=\"selected\" value=\"(\\d+)\"").Groups[1].Value;
        Assert.Equal("6003", Chosen("lb_ManagerList"));
        Assert.Equal("6004", Chosen("lb_BackupManagerList"));
    }
}
