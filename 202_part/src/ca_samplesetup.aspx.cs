/*
 * Runs a sample setup page with a search list of samples and a detail area, switched through the
 * multiview mv_Sample, for viewing, editing or adding one sample. Picking a row or pressing AddNew
 * stores the sample number in hf_SampleNo, which is -1 for a new sample. The rest of the page
 * reads that value to choose between insert and read-only layouts. PopulateMenu builds tabs for
 * the sample's type, and every tab click or rebuild calls MenuTabReset, which refreshes the
 * matching view through Refresh or uc_Intake. Page_Mode flips the details views and panels between
 * read-only, insert and edit layouts, and the two filter dropdowns' indexes persist between visits
 * through cookies.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using telririx;
using Sam3_Controls;

public partial class CA_SampleSetup : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Focus goes to the search box on every request, postbacks included.
        tb_SearchBox.Focus();

        // Restoring the filters only on the first load keeps postbacks from overwriting a
        // selection the user has just changed.
        if (!IsPostBack)
        {
            try
            {
                // A missing cookie makes the indexer return null so the .Value access throws, and
                // a non-numeric value makes Convert throw; either lands in the empty catch and
                // leaves the dropdown's default index.
                if (Request.Cookies["Sample_SampleType"].Value != null)
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleType"].Value);

            }
            catch { }
            try
            {
                if (Request.Cookies["Sample_SampleGroup"].Value != null)
                    cldd_SampleGroup.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleGroup"].Value);
            }
            catch { }
            // The title comes from the query string and is HTML-encoded before display, so any
            // markup in it is shown as text.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
    }

    #region ExceptionHandle

    /// <summary>
    /// Status handler for data sources: a failed command puts its message in lbl_ErrorMessage
    /// instead of ending the request with an error.
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            // Marking the exception handled stops the data source from rethrowing it after this
            // event.
            e.ExceptionHandled = true;
        }
    }

    #endregion ExceptionHandle

    #region Postback
    #region SearchedSample

    /// <summary>
    /// Returns to the search list (view 0) and stores the two filter indexes in cookies that
    /// Page_Load reads back on a later first load; they expire three days after the click.
    /// </summary>
    protected void mvSample_SearchedSample(object sender, EventArgs e)
    {
        try
        {
            mv_Sample.ActiveViewIndex = 0;
            td_AddNew.Visible = true;
            lbt_BackTotheList.Visible = false;
            gv_SearchedSample.SelectedIndex = -1;

            HttpCookie SampleTypeCookie = new HttpCookie("Sample_SampleType");
            SampleTypeCookie.Value = cldd_SampleType.SelectedIndex.ToString();
            SampleTypeCookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(SampleTypeCookie);

            HttpCookie SampleGroupCookie = new HttpCookie("Sample_SampleGroup");
            SampleGroupCookie.Value = cldd_SampleGroup.SelectedIndex.ToString();
            SampleGroupCookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(SampleGroupCookie);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "mvSample_SearchedSample: " + ex.Message;
        }

    }

    protected void gvSearchedSample_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // SelectedValue is the row's first data key, taken as the sample number, and the
            // SampleTypeNo data key decides which tabs PopulateMenu builds. A failure on this
            // first line, such as no selected row, is swallowed and leaves the list in view.
            hf_SampleNo.Value = gv_SearchedSample.SelectedValue.ToString();

            mv_Sample.ActiveViewIndex = 1;
            PopulateMenu(gv_SearchedSample.SelectedDataKey["SampleTypeNo"].ToString());
            td_AddNew.Visible = false;
            lbt_BackTotheList.Visible = true;
            fv_SampleHeader.Visible = true;
        }
        catch (Exception)
        {
        }

    }

    #endregion SearchedSample

    #region Sample


    /// <summary>
    /// Dispatches the detail area's buttons by command name; an unknown name matches no case and
    /// does nothing, and any exception is shown in lbl_ErrorMessage.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "AddNew":
                    // -1 marks a new sample: PopulateMenu gets it as the type number, and Refresh,
                    // reached through MenuTabReset when tab 0 is active, reads it to put the page
                    // in insert mode.
                    hf_SampleNo.Value = "-1";
                    mv_Sample.ActiveViewIndex = 1;
                    PopulateMenu("-1");
                    td_AddNew.Visible = false;
                    lbt_BackTotheList.Visible = true;
                    fv_SampleHeader.Visible = false;

                    pn_Intake.Visible = true;
                    break;
              
                case "Update":
                   if (dv_SampleInfo.CurrentMode == DetailsViewMode.Edit)
                    {
                        // The Transaction parameter tells the update command which part is saved:
                        // U1 for the sample info view, U2 for the sampling method view. The info
                        // view is checked first, so if both were in edit mode only it would be
                        // saved.
                        sql_dvSample.UpdateParameters["Transaction"].DefaultValue = "U1";
                        dv_SampleInfo.UpdateItem(true);
                    }
                   else if (dv_SamplingMethod.CurrentMode == DetailsViewMode.Edit)
                   {
                       sql_dvSample.UpdateParameters["Transaction"].DefaultValue = "U2";
                       dv_SamplingMethod.UpdateItem(true);
                   }

                   // Rebinding the search grid makes the list show the saved values when the user
                   // goes back to it.
                   gv_SearchedSample.DataBind();

                   Page_Mode("ReadOnly");
                   break;
               
                case "Insert":
                   //Validate on Client Audit Routing

                    GridView gv_AuditRouting = (GridView)dv_SampleIntake.FindControl("gv_TypeOfClientAudit");
                    // Inserting is skipped when the CustomValidator in the first row has failed;
                    // if the grid has no rows, indexing row 0 throws and the outer catch reports
                    // it.
                    if (((CustomValidator)gv_AuditRouting.Rows[0].FindControl("cv_clcb_TypeOfClientAudit")).IsValid != false)
                    {
                        // Every checked row must have a routing before any row is inserted.
                        bool routingValid = true;
                        foreach (GridViewRow vr in gv_AuditRouting.Rows)
                        {
                            CheckBox vcb = vr.FindControl("clcbl_TypeOfClientAudit") as CheckBox;
                            if (vcb.Checked && ((CodeListDropDown)vr.FindControl("cldd_AuditRouting")).SelectedValue == "-1")
                                routingValid = false;
                        }

                        // One record is inserted per checked row. Example: rows A (checked,
                        // routing 3), B (unchecked) and C (checked, routing -1) make routingValid
                        // false, so nothing is inserted and only C's rfv_AuditRouting is flagged;
                        // with C's routing set to 4, A and C are inserted and B is skipped.
                        foreach (GridViewRow gr in gv_AuditRouting.Rows)
                        {
                            //CheckBox
                            CheckBox cb = gr.FindControl("clcbl_TypeOfClientAudit") as CheckBox;
                            TextBox tb = gr.FindControl("tb_cb_TypeOfClientAuditNo") as TextBox;

                            string AuditRoutingValue = ((CodeListDropDown)gr.FindControl("cldd_AuditRouting")).SelectedValue;

                            //Validate Audit Routing
                            if (cb.Checked && AuditRoutingValue == "-1")
                            {
                                ((CustomValidator)gr.FindControl("rfv_AuditRouting")).IsValid = false;

                            }
                            else if (cb.Checked && routingValid)
                            {
                                // The header values are read again for each row from the info,
                                // sampling method and intake views, so every record inserted in
                                // one click carries the same values.
                                sql_Sample_Intake.InsertParameters["SampleTitle"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_SampleTitle")).Text;
                                sql_Sample_Intake.InsertParameters["DateEffective"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_DateEffective")).Text;

                                sql_Sample_Intake.InsertParameters["FeedSourceNo"].DefaultValue = ((CodeListDropDown)dv_SamplingMethod.FindControl("cldd_FeedSource")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["S_PlatformNo"].DefaultValue = ((CodeListDropDown)dv_SamplingMethod.FindControl("cldd_Platform_Rule")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["SampleGroupNo"].DefaultValue = ((CodeListRadioButtonList)dv_SamplingMethod.FindControl("clrbl_SampleGroup")).SelectedValue;

                                sql_Sample_Intake.InsertParameters["Status1"].DefaultValue = ((RadioButtonList)dv_SampleIntake.FindControl("rbl_Status")).SelectedValue.ToString();
                                sql_Sample_Intake.InsertParameters["OnSiteDate"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_OnSiteDate")).Text;
                                sql_Sample_Intake.InsertParameters["ClientAuditEndDate"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ClientAuditEndDate")).Text;
                                sql_Sample_Intake.InsertParameters["AuditBrokerNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_AuditBroker")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["SecondaryAuditFirmNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_SecondaryAuditBroker")).SelectedValue;
                                // The audit type sent for this record is the text of the row's
                                // tb_cb_TypeOfClientAuditNo box, not anything read from the
                                // checkbox.
                                sql_Sample_Intake.InsertParameters["TypeOfClientAudit"].DefaultValue = tb.Text.ToString();
                                sql_Sample_Intake.InsertParameters["AuditRoutingNo"].DefaultValue = AuditRoutingValue;
                                sql_Sample_Intake.InsertParameters["MarketNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_Market")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["ClientNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_Client")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["CAFundingNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_Funding")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["ClientName"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ClientName")).Text;
                                sql_Sample_Intake.InsertParameters["ScopeDates"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ScopeDates")).Text;
                                sql_Sample_Intake.InsertParameters["ScopePeriodTypeNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_ScopeType")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["AccountNo"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_AccountNo")).Text;
                                sql_Sample_Intake.InsertParameters["ClientPMNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_ClientPM")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["DirectorServiceNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_DirectorService")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["VPServiceNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_VPService")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["RVPRegionalNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_RVPRegional")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["GMRegionalNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_GMRegional")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["LeadOfficeNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_LeadOffice")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["CSEName"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_CSEName")).Text;
                                sql_Sample_Intake.InsertParameters["SalesLeadName"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_SalesLeadName")).Text;
                                sql_Sample_Intake.InsertParameters["ClinicalAccountManager"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ClinicalAccountManager")).Text;
                                sql_Sample_Intake.InsertParameters["MarketNameNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_MarketName")).SelectedValue;
                                sql_Sample_Intake.InsertParameters["EXPMethodNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_EXPMethod")).SelectedValue;
                                sql_Sample_Intake.Insert();
                                // hf_SampleNo holds -1 for a new sample until something stores a
                                // real number; only then does the page switch to read-only here,
                                // and otherwise the insert form stays up.
                                if (hf_SampleNo.Value != "-1")
                                    Page_Mode("ReadOnly");
                            }

                        }
                    }
                   break;

                case "Cancel_Update":
                   Page_Mode("ReadOnly");
                   break;

                case "ChangInfo":
                   Page_Mode("ChangInfo");
                   break;

                case "ChangeSamplingMethod":
                   Page_Mode("ChangeSamplingMethod");
                   break;
                }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_Click: " + ex.Message;
        }


    }
     
    /// <summary>
    /// ReadOnly and Insert both show the info and sampling method panels with the update panel
    /// hidden. They differ in the details views' mode and in whether pn_Insert and the ChangeInfo
    /// button show. ChangInfo and ChangeSamplingMethod put one view in edit, show only its panel
    /// and show the update panel. A name matching neither the switch nor the later checks changes
    /// nothing.
    /// </summary>
    private void Page_Mode(string Mode)
    {
        bool change_Info=false;

        switch (Mode)
        {
            case "ReadOnly":
                dv_SampleInfo.ChangeMode(DetailsViewMode.ReadOnly);
                dv_SamplingMethod.ChangeMode(DetailsViewMode.ReadOnly);

                // The intake panel shown by AddNew is hidden again whenever the page returns to
                // read-only.
                pn_Intake.Visible = false;
                change_Info = true;

                pn_Insert.Visible = false;

                break;

            case "Insert":
                dv_SampleInfo.ChangeMode(DetailsViewMode.Insert);
                dv_SamplingMethod.ChangeMode(DetailsViewMode.Insert);

                // Rebinding after the mode change makes each view render for the mode it was just
                // given.
                dv_SampleInfo.DataBind();
                dv_SamplingMethod.DataBind();
                dv_SampleIntake.DataBind();
                
                change_Info = false;

                pn_Insert.Visible = true;

                break;

            case "ChangInfo":
                dv_SampleInfo.ChangeMode(DetailsViewMode.Edit);
                pn_SampleInfo.Visible = true;
                pn_SamplingMethod.Visible = false;
               
                break;

            case "ChangeSamplingMethod":
                dv_SamplingMethod.ChangeMode(DetailsViewMode.Edit);
                pn_SampleInfo.Visible = false;
                pn_SamplingMethod.Visible = true;

                break;
        }

        if (Mode == "ReadOnly" || Mode == "Insert")
        {

            bt_ChangeInfo.Visible = change_Info;

            pn_SampleInfo.Visible = true;
            pn_SamplingMethod.Visible = true;
            pn_Update.Visible = false;
        }
        else if (Mode == "ChangInfo" || Mode == "ChangeSampleDetail" || Mode == "ChangeSamplingMethod")
        {

            bt_ChangeInfo.Visible = false;
            pn_Update.Visible = true;
        }
    }


    #endregion Sample
    #region Menu Tab

    /// <summary>
    /// Each tab's value is the index of the view it shows; a non-numeric value throws, and the
    /// message with the value appended goes to lbl_ErrorMessage.
    /// </summary>
    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            
            mv_SelectedSample.ActiveViewIndex = int.Parse(e.Item.Value);

            MenuTabReset(mv_SelectedSample.ActiveViewIndex);
           
        }
        catch (System.Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }

    /// <summary>
    /// Rebuilds the tabs from the rows returned for SampleTypeNo, each row giving the TabName text
    /// and TabValue value, then selects the first tab and shows the view whose index is its value.
    /// With no rows the menu is left empty and the previous active view stays, but MenuTabReset
    /// still refreshes it. Any failure is swallowed, leaving the menu as far as it got.
    /// </summary>
    private void PopulateMenu(string SampleTypeNo)
    {
        try
        {
            sql_mn_MenuTab.SelectParameters["Condition1"].DefaultValue = SampleTypeNo;
            sql_mn_MenuTab.SelectParameters["Condition2"].DefaultValue = " ";
            sql_mn_MenuTab.SelectParameters["Condition2"].DefaultValue = "0";

            // The cast needs the data source to return a DataView, as it does in DataSet mode; in
            // DataReader mode the cast throws and the catch below swallows it.
            DataView dv = (DataView)sql_mn_MenuTab.Select(DataSourceSelectArguments.Empty);
            mn_MenuTab.Items.Clear();
            foreach (DataRow dr in dv.Table.Rows)
            {
                MenuItem mi = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
                mn_MenuTab.Items.Add(mi);
            }

            if (mn_MenuTab.Items.Count > 0)
            {
                mn_MenuTab.Items[0].Selected = true;
                mv_SelectedSample.ActiveViewIndex = Convert.ToInt32(mn_MenuTab.SelectedValue);
            }

            MenuTabReset(mv_SelectedSample.ActiveViewIndex);
            
        }
        catch (System.Exception)
        {
        }
    }
    /// <summary>
    /// Only indexes 0 and 1 have refresh work: 0 redraws the sample views through Refresh, and 1
    /// passes the current sample number to uc_Intake; any other index does nothing.
    /// </summary>
    private void MenuTabReset(int activeIndex)
    {
        switch (activeIndex)
        {
            case 0: Refresh();
                break;

            case 1: uc_Intake.Refresh(hf_SampleNo.Value);
                break;

        }
    }
    #endregion Menu Tab

    #endregion Postback

    /// <summary>
    /// Chooses insert mode while hf_SampleNo holds -1 and read-only mode for any other value, an
    /// empty one included.
    /// </summary>
    public void Refresh()
    {
        if (hf_SampleNo.Value == "-1")
        {
            Page_Mode("Insert");
        }
        else
        {
            Page_Mode("ReadOnly");
        }
    }

    protected void sqldvSample_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // @ReturnMessage carries either the new sample number or a text message. Example: "1234"
        // parses, becomes hf_SampleNo, switches the page to read-only and rebuilds the tabs for
        // the fixed type number 8. "Title exists" fails to parse and is shown in lbl_Message,
        // leaving the form as it was.
        string retValue = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        int returMessage = 0;
        if (int.TryParse(retValue, out returMessage))
        {
            hf_SampleNo.Value = returMessage.ToString();
            Page_Mode("ReadOnly");
            //Populate the Menu bar
            PopulateMenu("8");

        }
        else
        {
            lbl_Message.Text = retValue;
        }
    }

    #region uc_SampleDetail

    protected void uc_SampleDetail_OnInsertCanceled(object sender, EventArgs e)
    {
        // Cancelling the insert returns to the search list exactly as the list command does,
        // rewriting the filter cookies as well.
        mvSample_SearchedSample(sender, e);
    }

    #endregion uc_SampleDetail

    //Validation Type of Client Audit gridview
    protected void cv_clcb_TypeOfClientAudit_OnServerValidate(object sender, ServerValidateEventArgs e)
    {
        // The result is valid as soon as any row's checkbox is checked. An unchecked row, or one
        // without the checkbox, sets it invalid until a later checked row overrides that. With no
        // rows the loop never runs and IsValid keeps its incoming value, and a failure such as a
        // missing grid makes it invalid.
        try
        { 
            GridView gv = (GridView)dv_SampleIntake.FindControl("gv_TypeOfClientAudit");

            foreach (GridViewRow gr in gv.Rows)
            {
                CheckBox cb = gr.FindControl("clcbl_TypeOfClientAudit") as CheckBox;

                if (cb != null && cb.Checked)
                {
                    e.IsValid = true;
                    break;

                }
                else
                {
                    e.IsValid = false;
                }


            }
        }
        catch (Exception)
        {
            e.IsValid = false;
        }

        
    }

    //Selected Index Changed for Client on Sample Setup Insert page.

    protected void cldd_Client_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The -1 option shows the free-text client name box and any other option hides it; the
        // insert sends tb_ClientName's text either way.
        CodeListDropDown cldd = (CodeListDropDown)sender;
        
        //If selected other show the text box for the client name
        if (cldd.SelectedValue == "-1")
        {
            ((TextBox)dv_SampleIntake.FindControl("tb_ClientName")).Visible = true;

        }
        else
        {
            ((TextBox)dv_SampleIntake.FindControl("tb_ClientName")).Visible = false;
        }
    }

    //Secondary Audit firm and Clinical Account Manager are enabled only for Sampling Group 5
    protected void clrbl_SampleGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        CodeListRadioButtonList cldd = (CodeListRadioButtonList)sender;

        // Each validator is switched together with its field, so a disabled field cannot fail
        // validation and block the insert.
        if (cldd.SelectedValue == "5")
        {
            ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_SecondaryAuditBroker")).Enabled = true;
            ((CompareValidator)dv_SampleIntake.FindControl("cv_cldd_SecondaryAuditBroker")).Enabled = true;

            ((TextBox)dv_SampleIntake.FindControl("tb_ClinicalAccountManager")).Enabled = true;
            ((RequiredFieldValidator)dv_SampleIntake.FindControl("rfv_tb_ClinicalAccountManager")).Enabled = true;  
        }
        else
        {
            ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_SecondaryAuditBroker")).Enabled = false;
            ((CompareValidator)dv_SampleIntake.FindControl("cv_cldd_SecondaryAuditBroker")).Enabled = false;

            ((TextBox)dv_SampleIntake.FindControl("tb_ClinicalAccountManager")).Enabled = false;
            ((RequiredFieldValidator)dv_SampleIntake.FindControl("rfv_tb_ClinicalAccountManager")).Enabled = false;   
        }
    }
   
}
