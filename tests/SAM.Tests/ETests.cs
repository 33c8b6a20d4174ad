/*
 * Tests the area E screens with the same Site-driven approach, but it resolves most posted names
 * from the page's markup, because controls inside views and templates are named after their
 * containers. Menu first checks that the user's menu lists the title, then gets the page with
 * MenuTitle appended. OpenClaim signs in, opens the screen, and selects the month's row in the
 * work-in-progress grid and then the claim's row in the claim list. RowArg and RowLink scan table
 * rows for a piece of text and return the postback argument or target found in that row. Frames
 * are got in the same Site so they share the session, and results are checked by reopening in a
 * new session.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SAM.Tests;

/// <summary>Area E: the claim audit screens and their frames, the SME journal, analytics, the code
/// screens and account locations. Each test works on claims of its own in the seed (db/E.sql).</summary>
public class ETests
{
    static Dictionary<string, string> F(params string[] kv)
    {
        // Fields come in name and value pairs; a repeated name keeps its last value.
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
        return d;
    }

    /// <summary>Opens the screen of a menu row (db/E.sql) as its menu link does, once the user's
    /// menu lists it.</summary>
    static string Menu(Site site, string title, string page)
    {
        // The menu page is decoded, so that "&amp;" matches titles containing "&", and white space
        // next to tags is trimmed, so that a link whose text sits on its own line still matches
        // ">title<".
        Assert.Contains(">" + title + "<", Regex.Replace(WebUtility.HtmlDecode(site.Get("sam4_Menu.aspx")), @">\s+|\s+<", m => m.Value.Trim()));
        // The title is appended with "&" when the page already has a query and with "?" otherwise,
        // escaped, so "Find a Claim" is sent as "Find%20a%20Claim".
        return site.Get(page + (page.Contains('?') ? "&" : "?") + "MenuTitle=" + Uri.EscapeDataString(title));
    }

    /// <summary>The posted name of the field whose name ends with id (controls inside views and
    /// templates are named after their containers).</summary>
    static string N(string html, string id)
    {
        // The first name attribute that ends with the escaped id wins, for example
        // "fv_AuditorAction$tb_Comments" for "tb_Comments".
        var m = Regex.Match(html, @"name=""([^""]*\$?" + Regex.Escape(id) + @")""");
        // The failure message carries the page's text so the screen the test was on can be seen.
        if (!m.Success) throw new Xunit.Sdk.XunitException($"no field {id} in {Site.Text(html)}");
        return m.Groups[1].Value;
    }

    /// <summary>The postback argument (cmd$N) of the grid's row that holds text.</summary>
    static string RowArg(string html, string grid, string text, string cmd)
    {
        // Singleline lets a row span lines, and the lazy match ends each row at its first "</tr>".
        // Rows are tried in page order, and the first one holding the text and a postback to the
        // grid with the command wins.
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(html), @"<tr\b.*?</tr>", RegexOptions.Singleline))
        {
            if (!row.Value.Contains(text)) continue;
            // A row holding __doPostBack('gv_WorkInProgress','2$0') and the month's label gives
            // "2$0" for cmd "2".
            var m = Regex.Match(row.Value, @"__doPostBack\('" + Regex.Escape(grid) + @"','(" + Regex.Escape(cmd) + @"\$\d+)'\)");
            if (m.Success) return m.Groups[1].Value;
        }
        throw new Xunit.Sdk.XunitException($"no {cmd} of {text} in {grid}: {Site.Text(html)}");
    }

    /// <summary>The postback target of the link whose ID ends with id in the grid's row that holds
    /// text.</summary>
    static string RowLink(string html, string text, string id)
    {
        foreach (Match row in Regex.Matches(WebUtility.HtmlDecode(html), @"<tr\b.*?</tr>", RegexOptions.Singleline))
        {
            // The target must end with id and be followed by a comma, that is, by the postback's
            // argument. The first row holding both the text and such a link wins.
            var m = Regex.Match(row.Value, @"__doPostBack\('([^']*" + Regex.Escape(id) + @")',");
            if (row.Value.Contains(text) && m.Success) return m.Groups[1].Value;
        }
        throw new Xunit.Sdk.XunitException($"no {id} of {text}: {Site.Text(html)}");
    }

    /// <summary>From the menu screen, the stage's claims of November 2026, then the claim.</summary>
    static Site OpenClaim(string menu, string page, string stage, string claimId)
    {
        // Every call signs in afresh, so tests that call it again after a save read what was
        // stored, not what the session kept.
        var site = Site.LoggedIn();
        Menu(site, menu, page);
        // The stage string is the grid's command for that column, and it is combined with the row
        // index of the month's row.
        site.PostBack("gv_WorkInProgress", RowArg(site.Html, "gv_WorkInProgress", "Nov 2026", stage));
        site.PostBack("gv_ClaimList", RowArg(site.Html, "gv_ClaimList", claimId, "Select"));
        // This only checks that the claim's ID appears somewhere on the page after selection.
        Assert.Contains(claimId, site.Html);
        return site;
    }

    static string ClaimList(Site site) =>
        Regex.Match(site.Html, @"id=""gv_ClaimList"".*?</table>", RegexOptions.Singleline).Value;

    /// <summary>Find a Claim: the claim of November 2026 of the sample type, then its selected error's Modify.</summary>
    static Site ModifyFoundError(string sampleType, string claimId)
    {
        var site = Site.LoggedIn();
        Menu(site, "Find a Claim", "AA2002.aspx");
        // The month's option value is read from the dropdown and decoded before it is posted, not
        // built by the test.
        var nov = Regex.Match(site.Html, @"<option[^>]*value=""([^""]*)""[^>]*>Nov 2026</option>");
        site.Click("bt_Search", F("dd_Month", WebUtility.HtmlDecode(nov.Groups[1].Value), "cldd_SampleType", sampleType, "tb_ClaimID", claimId));
        site.PostBack("gv_ClaimList", RowArg(site.Html, "gv_ClaimList", claimId, "Select"));
        var modify = N(site.Html, "ibt_Modify");
        // An image button is posted the way a browser posts an image input: its name with .x and
        // .y coordinates and an empty event target.
        site.PostBack("", "", F(modify + ".x", "1", modify + ".y", "1"));
        return site;
    }

    [Fact]
    public void AuditorClosesANewClaimWithoutErrors()
    {
        var site = OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5001");
        // Error type 3 and a comment close a claim that has no errors; the claim then leaves the
        // list.
        site.Click("bt_Submit", F(N(site.Html, "clrbl_ClaimErrorType"), "3", N(site.Html, "tb_Comments"), "Nothing wrong."));
        Assert.Contains("New Holding", site.Html);
        Assert.DoesNotContain("E-5001", ClaimList(site));
    }

    [Fact]
    public void AuditorCannotCallAClaimWithAnErrorErrorFree()
    {
        var site = OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5009");
        string type = N(site.Html, "clrbl_ClaimErrorType"), comments = N(site.Html, "tb_Comments");
        site.Click("bt_Submit", F(type, "3", comments, "No error."));
        Assert.Contains("The claim error type does not match the errors charged.", site.Html);
        // Type 1 with an empty should-have-paid amount is refused, and the claim stays on the
        // screen.
        site.Click("bt_Submit", F(type, "1", N(site.Html, "tb_SHPaidAmount"), "", comments, "x"));
        Assert.Contains("A financial error needs the should-have-paid amount", site.Html);
        Assert.Contains("E-5009", site.Html);
    }

    [Fact]
    public void AuditorChargesAnErrorInTheErrorFrame()
    {
        var site = OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5010");
        site.PostBack("fv_AuditorAction$lbt_AddNewError");
        // The frame's src is taken with either attribute order; whichever group matched holds it.
        var src = Regex.Match(site.Html, @"id=""iframe_CA1001Qa""[^>]*src=""([^""]*)""|src=""([^""]*)""[^>]*id=""iframe_CA1001Qa""");
        Assert.True(src.Success, Site.Text(site.Html));
        // The frame shares the session of the page that opened it.
        site.Get(WebUtility.HtmlDecode(src.Groups[1].Success ? src.Groups[1].Value : src.Groups[2].Value));
        site.PostBack("cllb_Category", "", F("cllb_Category", "1"));
        Assert.Contains("E100 - Wrong fee schedule applied", site.Html);
        site.Click("bt_Save", F("lb_ErrorCode", "5001", "clrbt_ErrorLevel", "1", "clrbt_ErrorFlag", "1"));
        // A successful save emits script that clicks the parent's bt_SubmitError, and the test
        // checks only for that text.
        Assert.Contains("getElementById('bt_SubmitError').click()", site.Html);
        // A new session reopening the claim shows the charged code.
        Assert.Contains("E100", OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5010").Html);
    }

    [Fact]
    public void ProcessorRebutsAChargedClaim()
    {
        var site = OpenClaim("Charged Claims", "APM1001.aspx", "3", "E-5003");
        Assert.Contains("E100", site.Html);
        Assert.Contains("Charged for the wrong fee schedule.", site.Html);
        // The yes/no list and comments are posted under their resolved names; after the submit the
        // claim has left the charged list.
        site.Click("bt_Submit", F(N(site.Html, "rbtl_YesNo"), "False", N(site.Html, "tb_Comments"), "The schedule was right."));
        Assert.DoesNotContain("E-5003", ClaimList(site));
    }

    [Fact]
    public void AppealPanelDecidesARebuttedClaimOnItsResponse()
    {
        var site = OpenClaim("Appeal Panel", "AA1001.aspx", "7", "E-5004");
        Assert.Contains("The fee schedule was loaded late.", site.Html);
        Assert.Contains("Rebutted: the schedule was correct at the time.", site.Html);
        site.Click("bt_Submit", F(N(site.Html, "tb_Comments"), "Upheld."));
        Assert.DoesNotContain("E-5004", ClaimList(site));
    }

    [Fact]
    public void ValidationClosesTheClaimOnlyWithAComment()
    {
        var site = OpenClaim("Validation", "AV1001.aspx", "8", "E-5005");
        var comments = N(site.Html, "tb_Comments");
        // A comment of white space only is refused like an empty one.
        site.Click("bt_Submit", F(comments, "  "));
        Assert.Contains("Enter the comments.", site.Html);
        site.Click("bt_Submit", F(comments, "Validated."));
        Assert.DoesNotContain("E-5005", ClaimList(site));
    }

    [Fact]
    public void GetANewClaimShowsTheAuditorsNextNewClaim()
    {
        var site = Site.LoggedIn();
        Menu(site, "Get a New Claim", "AQ1002.aspx");
        // Whose claim comes first depends on every area's seed: any New claim will do.
        Assert.Matches(@"Claim ID\s+\S+\s+Stage\s+New", Site.Text(site.Html));
        Assert.DoesNotContain("No new claim exists.", site.Html);
    }

    [Fact]
    public void AuditorChangesThePaidAmountInTheClaimInformationFrame()
    {
        var site = OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5011");
        site.PostBack("fv_AuditorAction$lbt_ChangeClaimInfo");
        // The frame's URL is taken from the first AQ1001b.aspx address in the decoded page, with
        // its query included.
        var src = Regex.Match(WebUtility.HtmlDecode(site.Html), @"(AQ1001b\.aspx\?[^""]*)""");
        Assert.True(src.Success, Site.Text(site.Html));
        site.Get(src.Groups[1].Value);
        // The frame shows the claim's current paid amount before the replacement.
        Assert.Contains("125.00", site.Html);
        site.Click("bt_Replace", F("tb_NPaidAmount", "99.50", "clrbtl_ClaimActionReason", "1", "tb_ReplaceComment", "Bill corrected."));
        Assert.Contains("getElementById('bt_SubmitChangInfo').click()", site.Html);
        Assert.Contains("99.50", OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5011").Html);
    }

    [Fact]
    public void AuditorAsksTheSmeAQuestionOnTheClaim()
    {
        var site = OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5012");
        // The question frame is got without arguments and works on the claim held in the session.
        site.Get("AQ1001c.aspx");
        Assert.Contains("No question on this claim.", site.Html);
        site.PostBack("lbt_AddQuestion");
        Assert.Contains("Pricing SME", site.Html);
        // The insert button sits inside a template, so its full posted name is read from the page
        // along with the question and team member fields.
        site.Click(Regex.Match(site.Html, @"name=""([^""]*bt_Insert)""").Groups[1].Value, F(N(site.Html, "tb_Question"), "Is E-5012 priced right?", N(site.Html, "dd_TeamMember"), "5001"));
        // The question list is read from a fresh get of the frame, so the new row comes from what
        // was stored.
        var list = Regex.Match(site.Get("AQ1001c.aspx"), @"id=""gv_QAList"".*?</table>", RegexOptions.Singleline).Value;
        Assert.Contains("Is E-5012 priced right?", list);
        Assert.Contains("Sue Expert", list);
    }

    [Fact]
    public void SmeAnswersAReceivedQuestionInTheJournal()
    {
        var site = Site.LoggedIn();
        Menu(site, "SME Q&A Journal", "AQ1003.aspx");
        // The seed's questions are of November 2026; questions that other tests ask are of today.
        var nov = Regex.Match(site.Html, @"<option[^>]*value=""([^""]*)""[^>]*>Nov 2026</option>");
        Assert.True(nov.Success, Site.Text(site.Html));
        // Posting the month's option value loads that month's questions.
        site.PostBack("dd_Month", "", F("dd_Month", WebUtility.HtmlDecode(nov.Groups[1].Value)));
        Assert.Contains("Which fee schedule applies to P100?", site.Html);
        // The type list's second item posts value 2, which switches the journal to the other kind
        // of question.
        site.PostBack("clrbl_QAType$1", "", F("clrbl_QAType", "2"));
        Assert.Contains("Is the tool showing the right paid amount?", site.Html);
        site.PostBack("gv_QAList", RowArg(site.Html, "gv_QAList", "E-5003", "Select"));
        site.Click("bt_Save", F("tb_Comments", "Yes, it is."));
        // Newlines are replaced so that the claim and its Closed status, which may be on different
        // lines of the text, match across them.
        Assert.Matches("E-5003.*Closed", Site.Text(site.Html).Replace("\n", " "));
    }

    [Fact]
    public void AnalystTakesANewClaimAndSubmitsIt()
    {
        var site = Site.LoggedIn();
        Menu(site, "Analytics", "AZ1001.aspx");
        // lbt_S6 in the month's row of the bucket grid opens that bucket's claim list.
        site.PostBack(RowLink(site.Html, "Nov 2026", "lbt_S6"));
        site.PostBack("gv_ClaimList", RowArg(site.Html, "gv_ClaimList", "Z-5101", "Select"));
        Assert.Contains("New Working", site.Html);
        // Submitting with an account number returns to the bucket grid, and the claim then shows
        // in the S9 bucket.
        site.Click("bt_Submit", F(N(site.Html, "tb_AccountNumber"), "AC-5001"));
        Assert.Contains("gv_ClaimBucket", site.Html);
        site.PostBack(RowLink(site.Html, "Nov 2026", "lbt_S9"));
        Assert.Contains("Z-5101", ClaimList(site));
    }

    [Fact]
    public void AnalystSubmitsAClaimOnlyOnceItsErrorIsSaved()
    {
        var site = Site.LoggedIn();
        Menu(site, "Analytics", "AZ1001.aspx");
        site.PostBack(RowLink(site.Html, "Nov 2026", "lbt_S7"));
        site.PostBack("gv_ClaimList", RowArg(site.Html, "gv_ClaimList", "Z-5102", "Select"));
        Assert.Contains("E200", site.Html);
        site.Click("bt_Submit");
        // Submitting before the error is saved is refused with this message.
        Assert.Contains("Save every error before submitting the claim.", site.Html);
        // The error's fields are saved through their own button before the claim is submitted
        // again.
        site.Click(N(site.Html, "bt_SaveErrorInput"), F(N(site.Html, "lb_SOPName"), "5001", N(site.Html, "tb_RootCause"), "Wrong schedule."));
        site.Click("bt_Submit");
        site.PostBack(RowLink(site.Html, "Nov 2026", "lbt_S9"));
        Assert.Contains("Z-5102", ClaimList(site));
    }

    [Fact]
    public void AnalyticsDataEntryRefusesAClaimNotInAnalytics()
    {
        var site = Site.LoggedIn();
        // A direct get with a claim that is not in analytics shows a refusal and no submit button.
        site.Get("AZ1002.aspx?UC=5001&ASN=7");
        Assert.Contains("The claim 5001 is not in analytics.", site.Html);
        Assert.DoesNotContain("bt_Submit", site.Html);
    }

    [Fact]
    public void InventoryReportCountsTheUnitsClaims()
    {
        var site = Site.LoggedIn();
        Menu(site, "Analytics Inventory Report", "AR3001.aspx");
        // The fourth count after the unit's name must be exactly 4; the \b keeps a larger number
        // such as 40 from matching.
        Assert.Matches(@"Analytics Unit E1\s+\d+\s+\d+\s+\d+\s+4\b", Site.Text(site.Html));
        // Item 1 of the report type menu switches the report to counts per analyst.
        site.PostBack("Mn_InvReportType", "1");
        Assert.Matches(@"Ana Lyst\s+\d+\s+\d+\s+\d+\s+\d+", Site.Text(site.Html));
    }

    [Fact]
    public void ErrorCodeScreensSearchAndFilterByPlatform()
    {
        var site = Site.LoggedIn();
        Menu(site, "Error Codes", "CD1001.aspx");
        // The search narrows the code list to matching codes, and the ATA screen then lists a
        // different set.
        site.Click("bt_Search", F("tb_search", "fee"));
        Assert.Contains("E100", site.Html);
        Assert.DoesNotContain("E300", site.Html);
        var ata = Menu(site, "Error Codes (ATA)", "CD1002.aspx");
        Assert.Contains("E300", ata);
        Assert.DoesNotContain("E200", ata);
    }

    [Fact]
    public void FeedSourcesHideTheHiddenOnes()
    {
        var site = Site.LoggedIn();
        Menu(site, "Feed Sources", "CD1003.aspx");
        site.PostBack("cldd_FeedSource", "", F("cldd_FeedSource", "0"));
        Assert.Contains("UB04", site.Html);
        // The Feed Sources page shows the word "blank" in a red cell.
        Assert.Matches(@"<td[^>]*color:Red[^>]*>blank</td>", site.Html);
        // Checking the hide box removes the hidden sources and leaves the others listed.
        site.PostBack("cb_Hide", "", F("cb_Hide", "on"));
        Assert.DoesNotContain("UB04", site.Html);
        Assert.Contains("837P", site.Html);
    }

    [Fact]
    public void AccountLocationAddsANewAccountButNotAnExistingOne()
    {
        var site = Site.LoggedIn();
        Menu(site, "Account Locations", "AccountLocation.aspx");
        site.PostBack("lbt_NewAccount");
        // The insert button's name is found by its dv_NewAccount prefix and Insert value, in
        // either attribute order.
        var insert = Regex.Match(site.Html, @"<input[^>]*name=""(dv_NewAccount[^""]*)""[^>]*value=""Insert""|<input[^>]*value=""Insert""[^>]*name=""(dv_NewAccount[^""]*)""");
        Assert.True(insert.Success, Site.Text(site.Html));
        string button = insert.Groups[1].Success ? insert.Groups[1].Value : insert.Groups[2].Value;
        var boxes = Regex.Matches(site.Html, @"<input[^>]*name=""(dv_NewAccount[^""]*)""[^>]*type=""text""|<input[^>]*type=""text""[^>]*name=""(dv_NewAccount[^""]*)""")
            .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
        // Exactly two text boxes are expected, and they are filled in page order with the account
        // number first.
        Assert.Equal(2, boxes.Count);
        site.Click(button, F(boxes[0], "AC-5901", boxes[1], "South Entity"));
        Assert.Contains("AC-5901", site.Html);
        // A second insert using an account number the seed already holds is refused with the
        // exists message.
        site.Click(button, F(boxes[0], "AC-5001", boxes[1], "Again"));
        Assert.Contains("The account number already exists!", site.Html);
    }

    [Fact]
    public void FindAClaimOpensTheClaimWithItsErrors()
    {
        var site = Site.LoggedIn();
        Menu(site, "Find a Claim", "AA2002.aspx");
        var nov = Regex.Match(site.Html, @"<option[^>]*value=""([^""]*)""[^>]*>Nov 2026</option>");
        Assert.True(nov.Success, Site.Text(site.Html));
        site.Click("bt_Search", F("dd_Month", WebUtility.HtmlDecode(nov.Groups[1].Value), "tb_ClaimID", "E-5004"));
        site.PostBack("gv_ClaimList", RowArg(site.Html, "gv_ClaimList", "E-5004", "Select"));
        Assert.Contains("Appeal Panel", site.Html);
        Assert.Contains("E100", site.Html);
    }

    [Fact]
    public void FindAClaimInRwModeLeavesOutSampleType8()
    {
        var site = Site.LoggedIn();
        // The normal mode lists the "Other" sample type; RW mode lists "End to end" but not
        // "Other".
        Assert.Contains(">Other</option>", Menu(site, "Find a Claim", "AA2002.aspx"));
        var html = site.Get("AA2002.aspx?Mode=RW");
        Assert.Contains(">End to end</option>", html);
        Assert.DoesNotContain(">Other</option>", html);
    }

    [Fact]
    public void FindAClaimModifiesAnEndToEndErrorButNoAmountOnAnInternalOne()
    {
        // Sample type 7 leads this error's Modify to the AA2002b frame.
        var site = ModifyFoundError("7", "E-5013");
        Assert.Contains("AA2002b.aspx?Mode=U", site.Html);
        site.Get("AA2002b.aspx?Mode=U");
        Assert.Contains("20.00", site.Html);
        // The update to 25 is saved and emits the click script for the parent's button, and
        // reloading shows 25.00.
        site.Click("bt_Update", F("tb_OverPaid", "25"));
        Assert.Contains("getElementById('bt_SubmitE2EError').click()", site.Html);
        Assert.Contains("25.00", site.Get("AA2002b.aspx?Mode=U"));
        // Marking the error internal while it has an amount is refused, and the stored amount
        // stays 25.00.
        site.Click("bt_Update", F("tb_OverPaid", "30", "cb_Internal", "on"));
        Assert.Contains("An internal error takes no over or under paid amount.", site.Html);
        Assert.Contains("25.00", site.Get("AA2002b.aspx?Mode=U"));
    }

    [Fact]
    public void FindAClaimUpdatesAnErrorOfAnOldRandomClaimInItsFrame()
    {
        var site = ModifyFoundError("1", "E-5015");
        var frame = Regex.Match(site.Html, @"<iframe[^>]*id=""iframe_AA2002u""[^>]*>");
        var src = WebUtility.HtmlDecode(Regex.Match(frame.Value, @"src=""([^""]*)""").Groups[1].Value);
        // Sample type 1 opens the AA2002u frame, whose src is checked after decoding.
        Assert.Equal("AA2002u.aspx?Mode=U&STN=1", src);
        site.Get(src);
        Assert.Contains("12.00", site.Html);
        // The update button's name is read from the input whose value is Update.
        var update = Regex.Match(Regex.Match(site.Html, @"<input[^>]*value=""Update""[^>]*>").Value, @"name=""([^""]*)""").Groups[1].Value;
        // The amount and the status radio are posted under their resolved names.
        site.Click(update, F(N(site.Html, "tb_OverPaid"), "18", N(site.Html, "clrbt_ErrorStatus"), "C"));
        site.Get(src);
        Assert.Contains("18.00", site.Html);
        // The C radio is checked, with the attributes in either order.
        Assert.Matches(@"value=""C""[^>]*checked|checked[^>]*value=""C""", site.Html);
    }

    [Fact]
    public void FindAClaimRecordsWhetherTheCpOwnsAnErrorOfANewClaim()
    {
        var site = ModifyFoundError("2", "E-5014");
        Assert.Contains("AA2002n.aspx?Mode=U", site.Html);
        site.Get("AA2002n.aspx?Mode=U");
        site.Click("bt_Update", F("clrbl_CPOwned", "1", "tb_Comment", "Owned by the CP."));
        Assert.Contains("getElementById('bt_SubmitNewError').click()", site.Html);
        // Only the CP owned list's table is searched, so the checked radio found is that list's
        // value 1.
        Assert.Matches(@"value=""1""[^>]*checked|checked[^>]*value=""1""", Regex.Match(site.Get("AA2002n.aspx?Mode=U"), @"<table[^>]*clrbl_CPOwned.*?</table>", RegexOptions.Singleline).Value);
    }

    [Fact]
    public void AuditorDeletesANewClaimThatHasNoErrors()
    {
        var site = OpenClaim("Auditor Work List", "AQ1001.aspx", "2", "E-5002");
        // Deleting returns to the screen, and the month's stage 2 list is then shown again without
        // the claim.
        site.Click("bt_Delete");
        site.PostBack("gv_WorkInProgress", RowArg(site.Html, "gv_WorkInProgress", "Nov 2026", "2"));
        Assert.DoesNotContain("E-5002", ClaimList(site));
    }
}
