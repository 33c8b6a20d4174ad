/*
 * A user control that shows, creates and edits one sample through three DetailsViews (sample info,
 * sample detail and sampling method) that share the data source sql_dvSample. Page_Mode switches
 * all three views and their panels between read-only, insert and single-section edit, and Refresh
 * picks insert or read-only from Session["SampleNo"]. Command handlers copy form values into that
 * data source's parameters before inserting or updating. Per-platform account IDs are edited in
 * nested grids and written to sql_gvPlatform by Updating_AccountID after a sample insert or
 * sampling-method update. Selection handlers and the data-bound handler show or hide rows of the
 * sampling-method view by index, depending on the sampling method and sample type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;

public partial class SAM3_Control_CM2001_Detail : System.Web.UI.UserControl
{
    #region"Event-Driven Subroutines"

    /// <summary>
    /// Kept in the hf_SampleTypeNo hidden field, so the value survives postbacks without session
    /// state; the Insert command sets it from the sample-type radio list.
    /// </summary>
    public string SampleTypeNo
    {
        get { return hf_SampleTypeNo.Value; }
        set { hf_SampleTypeNo.Value = value.ToString(); }
    }// <<>>

    /// <summary>
    /// Refresh runs only on the first request. On postbacks the modes and row visibility set
    /// earlier come back from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e){
        try{
            if (!IsPostBack){
                Refresh();
            }
        }
        catch(Exception exp){
            // Errors are shown in lbl_ErrorMessage, prefixed with the handler name, instead of
            // failing the page.
            lbl_ErrorMessage.Text = "Page_Load" + exp.Message;
        }
    }//<<>>

    protected void clrbl_SampleType_OnSelectedIndexChanged(object sender, EventArgs e){
        Sam3_Controls.CodeListRadioButtonList temp_ccListRBL = (Sam3_Controls.CodeListRadioButtonList)sender;
        // Values 9 and 10 switch the sampling-method view to its day layout, but only while the
        // sample-info view is in insert mode. In other modes the else branch always restores the
        // month layout.
        if ((temp_ccListRBL.SelectedValue == "9" || temp_ccListRBL.SelectedValue == "10") && dv_SampleInfo.CurrentMode == DetailsViewMode.Insert)
        { //9- 10 war tracker/tracer
            // Day layout: rows 0-4 and 7 are hidden, rows 5 and 6 are shown, and row 6's caption
            // changes. Rows 8-10 are left as they are.
            dv_SamplingMethod.Rows[0].Visible = false;
            dv_SamplingMethod.Rows[1].Visible = false;
            dv_SamplingMethod.Rows[2].Visible = false;
            dv_SamplingMethod.Rows[3].Visible = false;
            dv_SamplingMethod.Rows[4].Visible = false;
            dv_SamplingMethod.Rows[5].Visible = true;
            dv_SamplingMethod.Rows[6].Visible = true;
            dv_SamplingMethod.Rows[7].Visible = false;
            dv_SamplingMethod.Rows[6].Cells[0].Text = "Sample Size (Day)";
        }
        else {
            // Month layout, matching the defaults set in dv_SamplingMethod_OnDataBound for rows
            // 0-7.
            dv_SamplingMethod.Rows[0].Visible = true;
            dv_SamplingMethod.Rows[1].Visible = true;
            dv_SamplingMethod.Rows[2].Visible = true;
            dv_SamplingMethod.Rows[3].Visible = true;
            dv_SamplingMethod.Rows[4].Visible = true;
            dv_SamplingMethod.Rows[5].Visible = false;
            dv_SamplingMethod.Rows[6].Visible = true;
            dv_SamplingMethod.Rows[7].Visible = true;
            dv_SamplingMethod.Rows[6].Cells[0].Text = "Sample Size (Month)";
        }
    }//<<>>

    /// <summary>
    /// Shared status handler for SqlDataSource events. A failed query shows its message in
    /// lbl_ErrorMessage instead of reaching the page's error handling.
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e) {
        if (e.Exception != null) {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            // With ExceptionHandled set, the data source does not rethrow the error after this
            // event.
            e.ExceptionHandled = true;//Bypass the exception.
        }
    }//<<>>

    #endregion
    #region"Event-Driven Subroutines"

    /// <summary>
    /// Raised after an Insert command, whether or not the insert ran, so the host can rebind
    /// whatever lists samples.
    /// </summary>
    public event EventHandler gvSampleDataBound;
    /// <summary>
    /// Raised for the Insert_Cancel command. This control does no other work for that command.
    /// </summary>
    public event EventHandler InsertCanceled;

    /// <summary>
    /// Forwards a button's CommandName as the mode name for Page_Mode, e.g. "ChangeSamplingMethod"
    /// opens only the sampling-method view for editing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try{
            Page_Mode(e.CommandName);
        }
        catch (Exception exp){
            lbl_ErrorMessage.Text = "bt_OnCommand" + exp.Message;
        }
    }//<<>>

    /// <summary>
    /// Handles the save and cancel buttons of the three DetailsViews. An update saves whichever
    /// view is in edit mode, and an insert builds one combined insert from all three views.
    /// </summary>
    protected void bt_dvCommand(object sender, CommandEventArgs e) {
        switch (e.CommandName) {
            case "Update":
                // Page_Mode puts only one view in edit mode at a time, so at most one branch runs.
                // Each branch sets its own Transaction value on the shared sql_dvSample, so the
                // single update command carries which section is being saved.
                if (dv_SampleInfo.CurrentMode == DetailsViewMode.Edit)//Update SampleInfo
                {
                    ((SqlDataSource)sql_dvSample).UpdateParameters["Transaction"].DefaultValue = "U1";
                    dv_SampleInfo.UpdateItem(true);
                }
                else if (dv_SamplingMethod.CurrentMode == DetailsViewMode.Edit)//Update SamplingMethod
                {
                    // If the custom validator failed, the method returns before the update and
                    // before Page_Mode, so the edit form stays open with the validator message.
                    if(!cv_SamplingRuleAndAccount.IsValid){ return ; }
                    // The view's SelectedValue is its data key, the stored sampling method. For
                    // methods 1, 2 and 6 the account ID lists are synced to the database before
                    // the method row is updated.
                    if (dv_SamplingMethod.SelectedValue.ToString() == "1" || dv_SamplingMethod.SelectedValue.ToString() == "2" || dv_SamplingMethod.SelectedValue.ToString() == "6") {
                        Updating_AccountID();
                    }
                    ((SqlDataSource)sql_dvSample).UpdateParameters["Transaction"].DefaultValue = "U2";
                    dv_SamplingMethod.UpdateItem(true);
                }
                else if (dv_SampleDetail.CurrentMode == DetailsViewMode.Edit)//Update SampleDetail
                {
                    ((SqlDataSource)sql_dvSample).UpdateParameters["Transaction"].DefaultValue = "U3";
                    dv_SampleDetail.UpdateItem(true);
                }
                // Runs after any Update command, even if no view was in edit mode. It also rebinds
                // the host's search grid and menu.
                Page_Mode("ReadOnly");
                break;
            case "Insert":
                // Stored before validation, so the hidden field holds the chosen type even when
                // the insert is rejected.
                SampleTypeNo = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleInfo.FindControl("clrbl_SampleType")).SelectedValue;
                // When the validator fails, no parameters are set and nothing is inserted, but
                // gvSampleDataBound is still raised below.
                if (cv_SamplingRuleAndAccount.IsValid) {
                    //<Insert SampleInfo>
                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleInfo.FindControl("clrbl_SampleType")).SelectedValue;
                    //<Insert SampleDetail>
                    ((SqlDataSource)sql_dvSample).InsertParameters["RoutingTemplateNo"].DefaultValue =((DropDownList)dv_SampleDetail.FindControl("dd_Routing")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["ERTeamTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleDetail.FindControl("clrbl_ERTeamType")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["VRTeamTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleDetail.FindControl("clrbl_VRTeamType")).SelectedValue;

                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleGroupNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleDetail.FindControl("clrbl_SampleGroup")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleLevelNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleDetail.FindControl("clrbl_SampleLevel")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleClassNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)dv_SampleDetail.FindControl("cldd_SampleClass")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["DeleteButton"].DefaultValue = ((CheckBox)dv_SampleDetail.FindControl("cb_DeleteButton")).Checked.ToString();
                    ((SqlDataSource)sql_dvSample).InsertParameters["ReportPeriodNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SampleDetail.FindControl("clrbl_ReportPeriod")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["AuditsByLocationNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)dv_SampleDetail.FindControl("cldd_AuditLocationTemplate")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["AuditorChecklistNo"].DefaultValue = ((Sam3_Controls.DataDropDownList)dv_SampleDetail.FindControl("ddd_AuditorChecklist")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["ProcessorChecklistNo"].DefaultValue = ((Sam3_Controls.DataDropDownList)dv_SampleDetail.FindControl("ddd_ProcessorChecklist")).SelectedValue;
                
                    //<Insert SamplingMethod>
                    ((SqlDataSource)sql_dvSample).InsertParameters["FeedSourceNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_FeedSource")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["Frequency"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SamplingMethod.FindControl("clrbl_Frequency")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["SamplingMethodNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["ProjectionMethodNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_ProjectionMethod")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["StrataTemplateNo"].DefaultValue = ((DropDownList)dv_SamplingMethod.FindControl("dd_Strata")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleSizeType"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_SamplingMethod.FindControl("clrbl_SampleSizeType")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleSize"].DefaultValue = ((TextBox)dv_SamplingMethod.FindControl("tb_SampleSize")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["zeroStrataSize"].DefaultValue = ((TextBox)dv_SamplingMethod.FindControl("tb_zeroStrataSize")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["S_PlatformNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_Platform_Rule")).SelectedValue;

                    // The rule text is sent only for sampling methods 4 and 5. Any other method
                    // sends a null SampleRule, even if tb_Rule has text.
                    if (((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue == "4" || ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue == "5")
                    {
                        ((SqlDataSource)sql_dvSample).InsertParameters["SampleRule"].DefaultValue = ((TextBox)dv_SamplingMethod.FindControl("tb_Rule")).Text;                   
                    }
                    else
                    {
                        ((SqlDataSource)sql_dvSample).InsertParameters["SampleRule"].DefaultValue = null;   
                    }
                    //<Insert SampleInfo>
                    ((SqlDataSource)sql_dvSample).InsertParameters["SampleTitle"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_SampleTitle")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["LongID"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_LongID")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["Alias"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_Alias")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["Comments"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_Comments")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["OfficeNo"].DefaultValue = ((Sam3_Controls.DataDropDownList)dv_SampleInfo.FindControl("ddd_Office")).SelectedValue;
                    ((SqlDataSource)sql_dvSample).InsertParameters["DateEffective"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_DateEffective")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["DateExpired"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_DateExpired")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["SwitchDate"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_SwitchDate")).Text;
                    ((SqlDataSource)sql_dvSample).InsertParameters["Analytics"].DefaultValue = ((RadioButtonList)dv_SampleInfo.FindControl("rbl_Analytics")).SelectedValue;
                    // InsertItem(true) validates the page again before inserting.
                    // sqldvSample_OnInserted then reads the result.
                    dv_SampleInfo.InsertItem(true);
                    // Insert mode is left right away, even if the insert returns an error message.
                    Page_Mode("ReadOnly");
                }
                if (gvSampleDataBound != null)
                {
                    gvSampleDataBound(this, e);
                }
                break;
            case "Insert_Cancel":
                if (InsertCanceled != null)
                {
                    InsertCanceled(this, e);
                }
                break;
            case "Cancel_Update":
                Page_Mode("ReadOnly");
                break;
        }
    }//<<>>

    protected void sqldvSample_OnInserted(object sender, SqlDataSourceStatusEventArgs e) {
        // The parameter must exist on the insert command, or this handler throws before anything
        // is stored.
        string ErrorMessage = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        int result = 0;
        // A value that parses as an integer is taken as success. For example, "152" stores "152"
        // as the current sample; "Title exists" fails to parse and is shown instead.
        if (int.TryParse(ErrorMessage, out result))
        {
            // Later reads such as Refresh take this session value as the sample now in view.
            Session["SampleNo"] = result.ToString();
            // Account IDs can only be saved once the sample exists, so they are written here after
            // the insert rather than before it. Methods 1, 2 and 6 sync IDs here as in the update
            // path.
            if (((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue == "1" || ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue == "2" || ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue == "6") {
                Updating_AccountID();
            }
        }
        else {
            // The returned text is shown in lbl_Message, which is separate from the exception
            // label lbl_ErrorMessage.
            lbl_Message.Text = ErrorMessage;
        }
    }//<<>>

    /// <summary>
    /// Puts the sampling-method view's rows back to the default month layout on every bind, then
    /// opens the rows that the stored method or sample type needs. The fixed indices 0-10 assume
    /// the view has at least 11 rows.
    /// </summary>
    protected void dv_SamplingMethod_OnDataBound(object sender, EventArgs e) {
        try {
            dv_SamplingMethod.Rows[0].Visible = true;
            dv_SamplingMethod.Rows[1].Visible = true;
            dv_SamplingMethod.Rows[2].Visible = true;
            dv_SamplingMethod.Rows[3].Visible = true;
            dv_SamplingMethod.Rows[4].Visible = true;
            dv_SamplingMethod.Rows[5].Visible = false;
            dv_SamplingMethod.Rows[6].Visible = true;
            dv_SamplingMethod.Rows[7].Visible = true;
            dv_SamplingMethod.Rows[8].Visible = true;
            // Rows 9 and 10 start hidden and are opened only for specific sampling methods, here
            // and in cldd_SamplingMethod_OnSelectedIndexChanged.
            dv_SamplingMethod.Rows[9].Visible = false;
            dv_SamplingMethod.Rows[10].Visible = false;
            dv_SamplingMethod.Rows[6].Cells[0].Text = "Sample Size (Month)";

            // In insert mode there is no stored sampling method yet, so the layout stays at the
            // defaults until the user picks a method.
            if (dv_SamplingMethod.CurrentMode != DetailsViewMode.Insert){
                // Methods 1, 2 and 6 show row 10. Methods 4 and 5 show row 9.
                if (dv_SamplingMethod.SelectedValue.ToString() == "1" || dv_SamplingMethod.SelectedValue.ToString() == "2" || dv_SamplingMethod.SelectedValue.ToString() =="6") {
                    dv_SamplingMethod.Rows[10].Visible = true;
                }
                else if (dv_SamplingMethod.SelectedValue.ToString() == "4" || dv_SamplingMethod.SelectedValue.ToString() == "5") {
                    dv_SamplingMethod.Rows[9].Visible = true;
                }
                else if (Session["SampleTypeNo"].ToString() == "9" || Session["SampleTypeNo"].ToString() == "10")
                { //9- 10 war tracker/tracer
                    // Same day layout as in clrbl_SampleType_OnSelectedIndexChanged.
                    dv_SamplingMethod.Rows[0].Visible = false;
                    dv_SamplingMethod.Rows[1].Visible = false;
                    dv_SamplingMethod.Rows[2].Visible = false;
                    dv_SamplingMethod.Rows[3].Visible = false;
                    dv_SamplingMethod.Rows[4].Visible = false;
                    dv_SamplingMethod.Rows[5].Visible = true;
                    dv_SamplingMethod.Rows[6].Visible = true;
                    dv_SamplingMethod.Rows[7].Visible = false;
                    dv_SamplingMethod.Rows[6].Cells[0].Text = "Sample Size (Day)";
                }
            }
        }
        catch (Exception) {
        }
    }//<<>>

    /// <summary>
    /// Live counterpart of the data-bound check for a newly picked method. Both extra rows are
    /// hidden first, so switching from 1 to 4 hides row 10 and shows row 9.
    /// </summary>
    protected void cldd_SamplingMethod_OnSelectedIndexChanged(object sender, EventArgs e) {
        Sam3_Controls.CodeListDropDown temp_ccList = (Sam3_Controls.CodeListDropDown)sender;
        dv_SamplingMethod.Rows[9].Visible = false;
        dv_SamplingMethod.Rows[10].Visible = false;
        // Any other method value, or an empty selection, leaves rows 9 and 10 hidden.
        if(temp_ccList.SelectedValue == "1" || temp_ccList.SelectedValue == "2" || temp_ccList.SelectedValue == "6")
        {
            dv_SamplingMethod.Rows[10].Visible = true;
        }
        else if(temp_ccList.SelectedValue == "4" || temp_ccList.SelectedValue == "5")
        {
            dv_SamplingMethod.Rows[9].Visible = true;
        }
    }//<<>>

    //platform
    protected void gvPlatform_OnDataBound(object sender, EventArgs e) {
        // For each platform row, the row's own sql_rptAccount is filtered by that row's data key
        // and queried. This assumes the grid has DataKeyNames set and each row template contains
        // that data source.
        try{
            GridView temp_gv = (GridView)sender;
            SqlDataSource temp_sql = new SqlDataSource() ;
            foreach (GridViewRow temp_gvr in temp_gv.Rows) {
                temp_sql = (SqlDataSource)temp_gvr.FindControl("sql_rptAccount");
                // DataKeys is indexed by RowIndex, so the key always matches the row being filled.
                temp_sql.SelectParameters["PlatformNo"].DefaultValue = temp_gv.DataKeys[temp_gvr.RowIndex].Value.ToString();
                temp_sql.Select(DataSourceSelectArguments.Empty);
            }

            // With no saved platforms for this sample, the grid is rebound to the full platform
            // list so rows still appear to add IDs to. The rebind raises this handler again, and
            // if that list is also empty it is not rebound a second time.
            if (temp_gv.Rows.Count == 0 && temp_gv.DataSourceID != dv_SamplingMethod.FindControl("sql_Platform").ID){                                                 
                // The grid's DataSourceID is switched for good, so later binds of this grid use
                // sql_Platform until the control is rebuilt.
                temp_sql = (SqlDataSource)dv_SamplingMethod.FindControl("sql_Platform");
                temp_gv.DataSourceID = temp_sql.ID;
                temp_gv.DataBind();                           
            }
        }
        catch (Exception exp){
            lbl_ErrorMessage.Text = "gvPlatform_OnDataBound" + exp.Message;
        }
    }//<<>>

    /// <summary>
    /// Adds or removes account IDs in the on-page lists. Nothing reaches the database here, except
    /// a new ID for a platform that has no grid row yet.
    /// </summary>
    protected void btNewID_OnCommand(object sender, CommandEventArgs e) {
        switch (e.CommandName) {
            case "AddID":
                //remove the blank from the front or end of the string
                //<Add new ID to the List>
                try {
                    // New ID
                    string temp_str_newID = ((TextBox)dv_SamplingMethod.FindControl("tb_NewID")).Text.Trim();
                    // The ListItem keeps the ID as its text and the platform number as its value.
                    // Updating_AccountID later reads the value as the PlatformNo to insert.
                    string temp_str_account = ((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_Platform")).SelectedValue.ToString();
                    ListItem temp_li = new ListItem(temp_str_newID, temp_str_account );
                    //Update each cbl in the gridview
                    GridView temp_gv = ((GridView)dv_SamplingMethod.FindControl("gv_Platform"));
                    // Set to true once a grid row with the chosen platform key is found, despite
                    // its name. It stays false only when no row matches.
                    bool temp_bool_AccountNotFound = false;
                    foreach (GridViewRow temp_gvr in temp_gv.Rows){
                       // Only the first row whose key matches the platform is changed. Every path
                       // inside this branch breaks out of the row loop.
                       if(temp_gv.DataKeys[temp_gvr.RowIndex].Value.ToString() == temp_str_account){
                            temp_bool_AccountNotFound = true;
                            CheckBoxList temp_cbl = (CheckBoxList)temp_gvr.FindControl("cbl_Account");

                            bool temp_NewID = false;
                            foreach (ListItem temp_item in temp_cbl.Items)
                            {
                                // Duplicates are matched on the trimmed text within that
                                // platform's list only. Adding " A1 " when "A1" is already listed
                                // changes nothing, and no message is shown.
                                if (temp_item.Text == temp_str_newID)
                                {
                                    temp_NewID = true;
                                    break;
                                }
                            }

                            if (temp_NewID == true)
                            {
                                break;
                            }
                            else {
                                // The same ListItem instance is added both to the row's list and
                                // to the control-level cbl_Account list.
                                temp_cbl.Items.Add(temp_li);
                                cbl_Account.Items.Add(temp_li);
                           
                                break;
                            }
                        }
                    }
                    // A platform with no grid row yet gets the ID inserted straight into the
                    // database and the grid is rebound. Platforms that already have a row get the
                    // ID only in the on-page lists and are saved later by Updating_AccountID.
                    if (temp_bool_AccountNotFound == false) {
                        ((SqlDataSource)sql_gvPlatform).InsertParameters["PlatformNo"].DefaultValue = temp_str_account;
                        ((SqlDataSource)sql_gvPlatform).InsertParameters["ID"].DefaultValue = temp_li.Text.ToString();
                        ((SqlDataSource)sql_gvPlatform).Insert();
                        // The rebind refills the rows through gvPlatform_OnDataBound, so the newly
                        // inserted ID shows up under its platform.
                        temp_gv.DataBind();
                    }
                }
                catch (Exception exp) {
                    lbl_ErrorMessage.Text = "btNewID_OnCommand-AddID" + exp.Message;                    
                }
                break;
            case "RemoveID":
                // Removes the checked IDs from every platform row at once, and also drops each one
                // from the control-level cbl_Account list.
                try {
                    GridView temp_gv = ((GridView)dv_SamplingMethod.FindControl("gv_Platform"));
                    foreach (GridViewRow temp_gvr in temp_gv.Rows){
                        CheckBoxList temp_cbl = ((CheckBoxList)temp_gvr.FindControl("cbl_Account"));
                        // The loop runs from the end, so RemoveAt does not shift items not yet
                        // visited. With 3 items and indices 1 and 2 checked, it removes 2 and then
                        // 1, leaving index 0.
                        for (int i = temp_cbl.Items.Count - 1; i >= 0; i--)
                        {
                            if (temp_cbl.Items[i].Selected)
                            {
                                // Remove on the control-level list matches by item equality, so it
                                // drops the matching entry there before the row loses it by index.
                                cbl_Account.Items.Remove(temp_cbl.Items[i]);
                                temp_cbl.Items.RemoveAt(i);
                            }
                        }
                    }
                }
                catch (Exception exp) {
                    lbl_ErrorMessage.Text = "btNewID_OnCommand-RemoveID" + exp.Message;                    
                }
                break;
        }
    }//<<>>

    /// <summary>
    /// Writes each platform row's edited ID list to the database by comparing it, by text, with the
    /// row's cbl_OriginAccount list. Texts only in the edited list are inserted, and texts only in
    /// the origin list are deleted.
    /// </summary>
    private void Updating_AccountID()
    {
        GridView temp_gv = ((GridView)dv_SamplingMethod.FindControl("gv_Platform"));
        // For example, edited {A, B} against origin {B, C} inserts A and deletes C, and B is left
        // alone.
        foreach(GridViewRow rows in temp_gv.Rows)
        {
            CheckBoxList temp_cblNewAccount = (CheckBoxList)rows.FindControl("cbl_Account");
            CheckBoxList temp_cblOriginAccount = (CheckBoxList)rows.FindControl("cbl_OriginAccount");
            foreach (ListItem temp_NewItem in temp_cblNewAccount.Items)
            {
                bool tempNew = false;
                foreach (ListItem temp_OriginItem in temp_cblOriginAccount.Items)
                {
                    if (temp_NewItem.Text == temp_OriginItem.Text)
                    {
                        tempNew = true;
                        break;
                    }
                }
                // A new item's value is the platform number set in the AddID command, and it is
                // used as PlatformNo.
                if (tempNew == false)
                {
                    //Insert the new AccountID
                    ((SqlDataSource)sql_gvPlatform).InsertParameters["PlatformNo"].DefaultValue = temp_NewItem.Value.ToString();
                    ((SqlDataSource)sql_gvPlatform).InsertParameters["ID"].DefaultValue = temp_NewItem.Text.ToString();
                    ((SqlDataSource)sql_gvPlatform).Insert();
                }
            }
            // Delete the origin AccountID
            foreach (ListItem temp_OriginItem in temp_cblOriginAccount.Items)
            {
                bool tempOrigin = false;
                foreach (ListItem temp_NewItem in temp_cblNewAccount.Items)
                {
                    if (temp_OriginItem.Text == temp_NewItem.Text)
                    {
                        tempOrigin = true;
                        break;
                    }
                }
                // Origin items are deleted by their value, used as UniqueNo, so the origin list
                // must carry the stored row key as each item's value.
                if (tempOrigin == false)
                {
                    ((SqlDataSource)sql_gvPlatform).DeleteParameters["UniqueNo"].DefaultValue = temp_OriginItem.Value.ToString();
                    ((SqlDataSource)sql_gvPlatform).Delete();
                }
            }
        }
    }//<<>>
    #endregion
    #region"Page Defalut Setup"

    /// <summary>
    /// Public so the host can reset the control. Session["SampleNo"] must be set before this is
    /// called: "-1" opens an empty insert form, and any other value shows that sample read-only.
    /// </summary>
    public void Refresh()
    {
        if (Session["SampleNo"].ToString() == "-1"){
            Page_Mode("Insert");
        }else{
            Page_Mode("ReadOnly");
        }
    }

    #endregion
    #region"Page Mode"

    /// <summary>
    /// The single place that sets the views' modes and the visibility of the panels. Mode names not
    /// listed below change nothing.
    /// </summary>
    private void Page_Mode(string Mode)
    {
        try {
            switch (Mode) {
                case "ReadOnly":
                    dv_SampleInfo.ChangeMode(DetailsViewMode.ReadOnly);
                    dv_SampleDetail.ChangeMode(DetailsViewMode.ReadOnly);
                    dv_SamplingMethod.ChangeMode(DetailsViewMode.ReadOnly);
                    pn_Insert.Visible = false;
                    // Read-only mode also rebinds the host's gv_SearchedSample grid and mn_MenuTab
                    // menu, found through this.Parent. If either is missing, the error is caught
                    // below and shown in lbl_ErrorMessage.
                    GridView templ_dgv = this.Parent.FindControl("gv_SearchedSample") as GridView;
                    templ_dgv.DataBind();
                    Menu tempSampleMenu = this.Parent.FindControl("mn_MenuTab") as Menu;
                    tempSampleMenu.DataBind();
                   
                    break;
                case "Insert":
                    dv_SampleInfo.ChangeMode(DetailsViewMode.Insert);
                    dv_SampleDetail.ChangeMode(DetailsViewMode.Insert);
                    dv_SamplingMethod.ChangeMode(DetailsViewMode.Insert);
                    
                    // Binding after the mode change makes all three views render their insert
                    // templates. dv_SamplingMethod_OnDataBound then resets the sampling-method
                    // rows.
                    dv_SampleInfo.DataBind();
                    dv_SampleDetail.DataBind();
                    dv_SamplingMethod.DataBind();
                    
                    pn_Insert.Visible = true;
                    break;
                // Each edit mode puts only its own view into Edit and shows only its panel, so
                // bt_dvCommand can tell from CurrentMode which section to save.
                case "ChangInfo":
                    dv_SampleInfo.ChangeMode(DetailsViewMode.Edit);
                    pn_SampleInfo.Visible = true;
                    pn_SampleDetail.Visible = false;
                    pn_SamplingMethod.Visible = false;
                    break;
                case "ChangeSampleDetail":
                    dv_SampleDetail.ChangeMode(DetailsViewMode.Edit);
                    pn_SampleInfo.Visible = false;
                    pn_SampleDetail.Visible = true;
                    pn_SamplingMethod.Visible = false;
                    break;
                case "ChangeSamplingMethod":
                    dv_SamplingMethod.ChangeMode(DetailsViewMode.Edit);
                    pn_SampleInfo.Visible = false;
                    pn_SampleDetail.Visible = false;
                    pn_SamplingMethod.Visible = true;
                    break;
            }
            // Both read-only and insert show all three panels and hide the update buttons. The
            // edit modes leave the panels as the switch set them and show pn_Update.
            if (Mode == "ReadOnly" || Mode == "Insert") {
                 pn_SampleInfo.Visible = true;               
                 pn_SampleDetail.Visible = true;
                 pn_SamplingMethod.Visible = true;           
                 pn_Update.Visible = false;
            }
            else if (Mode == "ChangInfo" || Mode == "ChangeSampleDetail" || Mode == "ChangeSamplingMethod") {
                pn_Update.Visible = true;
            }
        }
        catch (Exception exp) {
            lbl_ErrorMessage.Text = "Page_Mode: " + exp.Message;
        }
    }
    #endregion
    /// <summary>
    /// Checks the sampling setup before a save. Methods 1 and 2 need at least one account ID, and
    /// methods 4 and 5 need a rule that sql_Check_SampleRule accepts. Every other method passes.
    /// </summary>
    protected void cv_SamplingRuleAndAccount_OnServerValidate(object sender, ServerValidateEventArgs e) {
        int SampleMethodNo = 0;
        try {
            // In edit mode the stored method from the view's data key is checked; in insert mode
            // the dropdown value is used. If either cannot be read as an integer, the method stays
            // 0 and the check passes.
            if (dv_SamplingMethod.CurrentMode == DetailsViewMode.Edit) {
                SampleMethodNo = Convert.ToInt32(dv_SamplingMethod.DataKey["SamplingMethodNo"]);
            }
            else {
                SampleMethodNo = Convert.ToInt32(((Sam3_Controls.CodeListDropDown)dv_SamplingMethod.FindControl("cldd_SamplingMethod")).SelectedValue);
            }
        }
        catch (Exception) {
        
        }
        CustomValidator temp_cv = (CustomValidator)sender;

        try {
            temp_cv.Text = "";
            // Only methods 1 and 2 need an ID here; method 6 passes this check. Any platform row
            // with one or more list items is enough.
            if (SampleMethodNo == 1 || SampleMethodNo == 2) {
                bool temp_bool_count = false;
                GridView temp_gv = (GridView)dv_SamplingMethod.FindControl("gv_Platform");
                foreach (GridViewRow temp_gvr in temp_gv.Rows){
                    CheckBoxList temp_cbl = (CheckBoxList)temp_gvr.FindControl("cbl_Account");
                    if (temp_cbl.Items.Count > 0) {
                        temp_bool_count = true;
                        break;
                    }
                }
                // The message is set on every pass, but the validator shows its text only when
                // IsValid is false.
                temp_cv.Text = "Must have at least one id";
                e.IsValid = temp_bool_count;
            }
            else if (SampleMethodNo == 4 || SampleMethodNo == 5) {//random fixed and subsample fixed
                ((SqlDataSource)sql_Check_SampleRule).SelectParameters["SampleRule"].DefaultValue = ((TextBox)dv_SamplingMethod.FindControl("tb_Rule")).Text;
                // Each row the rule check returns overwrites IsValid, so the last row decides. If
                // no rows come back, IsValid keeps its value from before this check.
                DataView dv = (DataView)((SqlDataSource)sql_Check_SampleRule).Select(DataSourceSelectArguments.Empty);
                foreach (DataRow dr in dv.Table.Rows) {
                    if (dr["ReturnMessage"].ToString() == "Success") {
                        e.IsValid = true;
                    }
                    else {
                        // The row's ReturnMessage becomes the validator text, so the user sees why
                        // the rule was rejected.
                        temp_cv.Text = dr["ReturnMessage"].ToString();
                        e.IsValid = false;
                    }
                }
            
            }
            else{
                e.IsValid = true;
            }
        }
        catch (Exception) {
            // Any error while checking, such as a missing control or a failed query, marks the
            // input as invalid, so the save does not go ahead.
            e.IsValid = false;        
        }
    }
}
