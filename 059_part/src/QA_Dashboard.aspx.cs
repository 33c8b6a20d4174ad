/*
 * Serves a QA audit dashboard page where a user picks manager, auditor, month range, sample type,
 * platform and a strata option, then presses Go to fill one of two summary grids. Clicking a count
 * in a summary row fills a claim list grid chosen by the command name and sets a caption label,
 * and the second Excel button reads that caption back to pick which claim grid to export. Changing
 * any filter hides the summary grids and claim panel until Go is pressed again. A popup panel for
 * claim detail is opened from the QA list selection and closed through a command button; the file
 * list selection streams a stored file as a download.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using telririx;

public class Report_QADashboard : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected PhoenixSqlDataSource sql_ddMonth;
    protected PhoenixSqlDataSource sql_ddAuditorList;
    protected PhoenixSqlDataSource sql_ddManagerList;
    protected DropDownList dd_ManagerList;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected DropDownList dd_UserList;
    protected CustomValidator cv_Range;
    protected DropDownList dd_FromMonth;
    protected Label lbl_Between;
    protected DropDownList dd_ToMonth;
    protected Label lbl_ShowStrata;
    protected CheckBox cb_ShowStrata;
    protected Button btn_Go;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewExcel;
    protected UpdateProgress Ups_Wait;
    protected PhoenixSqlDataSource sql_gvAuditDashboard;
    protected Label test;
    protected GridView gv_AuditDashboard;
    protected PhoenixSqlDataSource sql_gvAuditDashboard_ByQM;
    protected GridView gv_AuditDashboard_ByQM;
    protected Label lbl_Error;
    protected Label lbl_ClaimList;
    protected ImageButton ibt_Excel2;
    protected Label Label1;
    protected PhoenixSqlDataSource sql_gvClaimList;
    protected GridView gv_ClaimList;
    protected GridView gv_ClaimList_rt;
    protected GridView gv_ClaimList_SME;
    protected Panel pn_ClaimList;
    protected Label lbl_Detail;
    protected PhoenixSqlDataSource sql_dvDetail;
    protected DetailsView dv_Detail;
    protected Label lbl_Comments;
    protected PhoenixSqlDataSource sql_gvComments;
    protected GridView gv_Comments;
    protected Panel pn_QADetail;
    protected Label lbl_Answer;
    protected TextBox tb_Comments;
    protected RequiredFieldValidator rfv_tbComments;
    protected Panel pn_Answer;
    protected Label lbl_attachedfilelist;
    protected PhoenixSqlDataSource sql_FileUpload;
    protected PhoenixSqlDataSource sql_gvFilelist;
    protected GridView gv_Filelist;
    protected Panel pn_AttachFile;
    protected Button bt_Close;
    protected Panel pn_DetailPop;
    protected Button bt_ClosePanel;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Casts the context profile to the default profile type, so a profile provider of another type
    /// would make this getter throw.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
      get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
      get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Only the first request sets the title; postbacks keep the label value from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes the indexer return null and ToString throw, which the
                // empty catch swallows, leaving the label text unchanged.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {

            }
        }

    }
    protected void ibtExcel_OnClick(Object sender, EventArgs e)
    {
        try
        {
            // A manager value of "0" is the case in which btn_Go_Click shows the ByQM grid, so the
            // export follows the grid that was made visible.
            if (dd_ManagerList.SelectedValue.ToString()=="0")
            { UtilsForGridview.ExportToExcel(gv_AuditDashboard_ByQM, "QA_Dashboard_" + DateTime.Today.ToShortDateString()); }
            else
            { UtilsForGridview.ExportToExcel(gv_AuditDashboard, "QA_Dashboard_" + DateTime.Today.ToShortDateString()); }
        }
        catch (Exception)
        {

        }    
    }

    protected void ibtExcel2_OnClick(Object sender, EventArgs e)
    {
        try
        {
            // These strings must match exactly the captions set in the two RowCommand handlers;
            // any other caption, including an empty one, exports gv_ClaimList.
            if (lbl_ClaimList.Text == "Claims with Customer Impacts")
               {UtilsForGridview.ExportToExcel(gv_ClaimList_rt, "QA_Dashboard_" + DateTime.Today.ToShortDateString()); }
            else if (lbl_ClaimList.Text == "Claims with SME Questions")
               {UtilsForGridview.ExportToExcel(gv_ClaimList_SME, "QA_Dashboard_" + DateTime.Today.ToShortDateString()); }
            else
                { UtilsForGridview.ExportToExcel(gv_ClaimList, "QA_Dashboard_" + DateTime.Today.ToShortDateString()); }
        }
        catch (Exception)
        {

        }
    }
    /// <summary>
    /// Valid only when both month values parse as dates, the start is not after the end, and both
    /// fall in the same calendar year; for example November to February of the next year fails even
    /// though the order is right.
    /// </summary>
    protected void cv_CheckRange_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            if (Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString()) <= Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()))
            {
                //Not allow Different Year
                DateTime d = Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString());
   
                if (d.Year == Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()).Year)
                { args.IsValid = true; }
                else { args.IsValid = false; }
                
            }
            else
            { args.IsValid = false; }
        }
        catch
        {
            args.IsValid = false;
        }
    }


    protected void dd_FromMonth_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Keeps the To list's selected index never greater than the From list's; with From at
        // index 3 and To at index 5, To moves to index 3.
        if (dd_ToMonth.SelectedIndex > dd_FromMonth.SelectedIndex)
        {
            dd_ToMonth.SelectedIndex = dd_FromMonth.SelectedIndex;
        }
        gv_AuditDashboard.Visible = false;
        gv_AuditDashboard_ByQM.Visible = false;
        pn_ClaimList.Visible = false;
    }


    protected void dd_ToMonth_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Mirrors the From handler, but here the From list follows: with To at index 5 and From at
        // index 3, From moves to index 5.
        if (dd_ToMonth.SelectedIndex > dd_FromMonth.SelectedIndex)
        {
            dd_FromMonth.SelectedIndex = dd_ToMonth.SelectedIndex;
        }        
        gv_AuditDashboard.Visible = false;
        gv_AuditDashboard_ByQM.Visible = false;
        pn_ClaimList.Visible = false;
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        try
        {
            // Validated by hand here so a bad range hides all results and stops before any select
            // parameter is changed.
            cv_Range.Validate();
            if (!cv_Range.IsValid)
            {
                gv_AuditDashboard.Visible = false;
                gv_AuditDashboard_ByQM.Visible = false;
                pn_ClaimList.Visible = false;
                return;
            }
            // Manager value "0" routes to the ByQM data source and grid; any other value uses the
            // per-manager ones, and only the chosen grid is made visible.
            if (dd_ManagerList.SelectedValue.ToString() == "0")
            {
                gv_AuditDashboard.Visible = false;
                gv_AuditDashboard_ByQM.Visible = true;
                // Parameters are written as DefaultValue and must all be set before DataBind,
                // which runs the select with whatever values are current.
                sql_gvAuditDashboard_ByQM.SelectParameters["ManagerNo"].DefaultValue = dd_ManagerList.SelectedValue.ToString();
                sql_gvAuditDashboard_ByQM.SelectParameters["AuditorNo"].DefaultValue = dd_UserList.SelectedValue.ToString();
                sql_gvAuditDashboard_ByQM.SelectParameters["FromMonth"].DefaultValue = dd_FromMonth.SelectedValue.ToString();
                sql_gvAuditDashboard_ByQM.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue.ToString();
                sql_gvAuditDashboard_ByQM.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue.ToString();
                sql_gvAuditDashboard_ByQM.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue.ToString();
                // Checked.ToString() sends "True" or "False" as the ByStrata value.
                sql_gvAuditDashboard_ByQM.SelectParameters["ByStrata"].DefaultValue = cb_ShowStrata.Checked.ToString();
                gv_AuditDashboard_ByQM.DataBind();
            }
            else
            {
                gv_AuditDashboard.Visible = true;
                gv_AuditDashboard_ByQM.Visible = false;
                sql_gvAuditDashboard.SelectParameters["ManagerNo"].DefaultValue = dd_ManagerList.SelectedValue.ToString();
                sql_gvAuditDashboard.SelectParameters["AuditorNo"].DefaultValue = dd_UserList.SelectedValue.ToString();
                sql_gvAuditDashboard.SelectParameters["FromMonth"].DefaultValue = dd_FromMonth.SelectedValue.ToString();
                sql_gvAuditDashboard.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue.ToString();
                sql_gvAuditDashboard.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue.ToString();
                sql_gvAuditDashboard.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue.ToString();
                sql_gvAuditDashboard.SelectParameters["ByStrata"].DefaultValue = cb_ShowStrata.Checked.ToString();
                gv_AuditDashboard.DataBind();
            }

        }
        catch (Exception)
        {
        }
    }

    protected void gv_AuditDashboard_ByQM_DataBound(object sender, EventArgs e)
    {
        // Passes column bounds 2 and 15, one higher at each end than the pair used for
        // gv_AuditDashboard, then turns the footer off.
        UtilsForGridview.CountTotal(gv_AuditDashboard_ByQM, 2, 15);
        gv_AuditDashboard_ByQM.ShowFooter = false;
    }

    protected void gv_AuditDashboard_DataBound(object sender, EventArgs e)
    {
        UtilsForGridview.CountTotal(gv_AuditDashboard, 1, 14);
        gv_AuditDashboard.ShowFooter = false;
    }

    /// <summary>
    /// CommandArgument carries the row index into DataKeys; that row's first key value becomes
    /// ManagerNo and its StrataNo key becomes StrataNo, while CommandName is passed on as Mode.
    /// </summary>
    protected void gv_AuditDashboard_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
           // These resets run before the row index is parsed, so if parsing throws the claim panel
           // is still shown with gv_ClaimList visible.
           pn_ClaimList.Visible = true;
           gv_ClaimList.Visible = true;
           gv_ClaimList_SME.Visible = false;
           gv_ClaimList_rt.Visible = false;
           gv_ClaimList.SelectedIndex = -1;
           sql_gvClaimList.SelectParameters["ManagerNo"].DefaultValue = gv_AuditDashboard.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString();
           sql_gvClaimList.SelectParameters["Mode"].DefaultValue = e.CommandName.ToString();
           sql_gvClaimList.SelectParameters["StrataNo"].DefaultValue = gv_AuditDashboard.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Values["StrataNo"].ToString();
           String Mode = "";

           // Modes "2" and "4" swap gv_ClaimList for the SME or customer impact grid; the other
           // modes reuse gv_ClaimList, and a name outside "0" to "4" leaves the caption empty and
           // binds nothing.
           switch (e.CommandName)
            {
                case "0":
                    Mode = "Claims with Error";
                    gv_ClaimList.DataBind();
                    break;
                case "1":
                    Mode = "Claims with Error Removed";
                    gv_ClaimList.DataBind();
                    break;
                case "2":
                    Mode = "Claims with SME Questions";
                    gv_ClaimList.Visible = false;
                    gv_ClaimList_SME.Visible = true;
                    gv_ClaimList_SME.DataBind();
                    break;
                case "3":
                    Mode = "Claims on Hold";
                    gv_ClaimList.DataBind();
                    break;
                case "4":
                    Mode = "Claims with Customer Impacts";
                    gv_ClaimList.Visible = false;
                    gv_ClaimList_rt.Visible = true;
                    gv_ClaimList_rt.DataBind();
                    break;
            }
            // ibtExcel2_OnClick relies on this caption text to choose the grid to export.
            lbl_ClaimList.Text = Mode;
        }
        catch (Exception)
        {
        }
    }
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        // Rewrites each claim link so its client click calls ShowClaimAuditInfo with the row's
        // first key value; "return false" stops the link from posting back.
        foreach (GridViewRow Row in gv_ClaimList.Rows)
        {
            ((LinkButton)Row.FindControl("ib_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[Row.RowIndex].Value.ToString() + "'); return false;";
        }
    }
    protected void gvClaimList_SME_OnDataBound(object sender, EventArgs e)
    {
        // Unlike the other two claim grids, this one reads the named UniqueClaimNo key instead of
        // the first key value.
        foreach (GridViewRow Row in gv_ClaimList_SME.Rows)
        {
            ((LinkButton)Row.FindControl("ib_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList_SME.DataKeys[Row.RowIndex].Values["UniqueClaimNo"].ToString() + "'); return false;";
        }
    }
    /// <summary>
    /// Opens the detail popup in its read-only form, with the answer panel hidden.
    /// </summary>
    protected void gvQAList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        PanelControl("ShowPanelReadOnly");
    }
    protected void gvClaimList_rt_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow Row in gv_ClaimList_rt.Rows)
        {
            ((LinkButton)Row.FindControl("ib_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList_rt.DataKeys[Row.RowIndex].Value.ToString() + "'); return false;";
        }
    }
    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the first row returned is used; an empty result makes dv[0] throw, and nothing here
        // catches it.
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        Byte[] bytes = (Byte[])dv[0]["FileContent"];
        Response.Clear();
        // The file name from the row is used as is, and the content type is always the Word
        // document type whatever the file actually holds.
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv[0]["FileName"].ToString());
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Context.Response.BinaryWrite((Byte[])bytes);
        // Ends the response after the bytes are written, so the normal page output is not appended
        // to the download.
        Response.End();
    }
    protected void dvDetail_OnDataBound(object sender, EventArgs e)
    {
        ((LinkButton)dv_Detail.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimDetail('" + dv_Detail.DataKey["UniqueClaimNo"] + "'); return false;";
    }

    /// <summary>
    /// Same flow as gv_AuditDashboard_RowCommand, but keys are read from the ByQM grid.
    /// </summary>
    protected void gv_AuditDashboard_ByQM_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            gv_ClaimList.Visible = true;
            gv_ClaimList_SME.Visible = false;
            gv_ClaimList_rt.Visible = false;
            gv_ClaimList.SelectedIndex = -1;
            sql_gvClaimList.SelectParameters["ManagerNo"].DefaultValue = gv_AuditDashboard_ByQM.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString();
            sql_gvClaimList.SelectParameters["Mode"].DefaultValue = e.CommandName.ToString();
            sql_gvClaimList.SelectParameters["StrataNo"].DefaultValue = gv_AuditDashboard_ByQM.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Values["StrataNo"].ToString();
            String Mode = "";

            switch (e.CommandName)
            {
                case "0":
                    Mode = "Claims with Error";
                    gv_ClaimList.DataBind();
                    break;
                case "1":
                    Mode = "Claims with Error Removed";
                    gv_ClaimList.DataBind();
                    break;
                case "2":
                    Mode = "Claims with SME Questions";
                    gv_ClaimList.Visible = false;
                    gv_ClaimList_SME.Visible = true;
                    gv_ClaimList_SME.DataBind();
                    break;
                case "3":
                    Mode = "Claims on Hold";
                    gv_ClaimList.DataBind();
                    break;
                case "4":
                    Mode = "Claims with Customer Impacts";
                    gv_ClaimList.Visible = false;
                    gv_ClaimList_rt.Visible = true;
                    gv_ClaimList_rt.DataBind();
                    break;
            }
            lbl_ClaimList.Text = Mode;
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Shared filter change handler; results return only through btn_Go_Click, and the claim panel
    /// only through a row command.
    /// </summary>
    protected void Search_SelectedIndexChanged(Object sender, EventArgs e)
    {
        gv_AuditDashboard.Visible = false;
        gv_AuditDashboard_ByQM.Visible = false;
        pn_ClaimList.Visible = false;
    }
    /// <summary>
    /// Recognises two modes; any other mode string does nothing.
    /// </summary>
    protected void PanelControl(string Mode)
    {
        switch (Mode)
        { 
            case "ShowPanelReadOnly":
                    pn_DetailPop.Visible = true;
                    pn_Answer.Visible = false;
                    break;
            case "ClosePanel":
                // Closing clears the comment box and resets the SME grid selection so that grid
                // shows no selected row when the popup is next opened.
                tb_Comments.Text = "";
                pn_DetailPop.Visible = false;            
                gv_ClaimList_SME.SelectedIndex = -1;
                break;            
        }
    }
    /// <summary>
    /// Routes only the ClosePanel command; other command names are ignored.
    /// </summary>
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {         
            case "ClosePanel":
                PanelControl("ClosePanel");
                break;
        }
    }

 }
