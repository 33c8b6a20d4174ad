/*
 * Shows an OJT result report: clicking Go fills the main grid, and a command link in one of its
 * rows opens a second grid listing the audits behind that figure. The drill-down query takes its
 * parameters from the clicked row's data keys and the command name, so the main grid must be bound
 * before any drill-down can run. A dropdown change hides the drill-down and clears both grids'
 * selections. Either grid can be exported to Excel, and each drill-down row's link opens audit
 * details in the browser without a postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public class Report_OJT_Result : System.Web.UI.Page
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected telririx.PhoenixSqlDataSource sql_ddl_Trainee;
    protected telririx.PhoenixSqlDataSource sql_ddl_QM;
    protected telririx.PhoenixSqlDataSource sql_ddl_Platform;
    protected telririx.PhoenixSqlDataSource sql_ddl_AuditStream;
    protected telririx.PhoenixSqlDataSource sql_ddl_AuditScope;
    protected telririx.PhoenixSqlDataSource sql_ddl_Title;
    protected DropDownList ddl_Trainee;
    protected DropDownList ddl_QM;
    protected DropDownList ddl_Platform;
    protected DropDownList ddl_AuditStream;
    protected DropDownList ddl_AuditScope;
    protected DropDownList ddl_OJTTitle;
    protected Button btn_Go;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewExcel;
    protected Panel pnl_001;
    protected telririx.PhoenixSqlDataSource sql_Primary;
    protected GridView dgv_Primary;
    protected Label lbl_AuditList;
    protected ImageButton ImageButton2;
    protected Label Label2;
    protected telririx.PhoenixSqlDataSource sql_Secondary;
    protected GridView gv_AuditList;
    protected Panel pn_AuditList;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on first load, so the title is not re-read on postbacks. A missing MenuTitle
        // query value makes ToString throw, and the catch writes "MenuTitle" into the error label.
        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

        }
    }
    protected void ibt_Excel_Click(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the current culture's short date format.
            UtilsForGridview.ExportToExcel(dgv_Primary, "OJT_Result_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception exc)
        {
            lbl_ErrorMessage.Text = exc.Message;
        }
    }
    protected void ddl_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Hides the drill-down and clears both selections so the drill-down stays in step with the
        // current filter choices.
        pn_AuditList.Visible = false;
        gv_AuditList.SelectedIndex = -1;
        dgv_Primary.SelectedIndex = -1;
    }

    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Sort commands carry a sort expression rather than a row index, so they are left to the
        // grid's own sorting and the index conversion is skipped.
        if (e.CommandName != "Sort")
        {
            // Selects the clicked row, whose index arrives as the command argument.
            dgv_Primary.SelectedIndex = Convert.ToInt32(e.CommandArgument);

            switch (e.CommandName)
            {
                case "AuditsCompleted":
                    lbl_AuditList.Text = "# of Audits Completed";
                    break;
                case "NoImpacts":
                    lbl_AuditList.Text = "# of No Impacts";
                    break;
                case "FImpacts":
                    lbl_AuditList.Text = "# of Financial Impacts";
                    break;
                case "PImpacts":
                    lbl_AuditList.Text = "# of Processing Impacts";
                    break;
                case "OImpacts":
                    lbl_AuditList.Text = "# of Other Impacts";
                    break;
                case "NoComments":
                    lbl_AuditList.Text = "# of No Comments";
                    break;
                case "Exceptional":
                    lbl_AuditList.Text = "# of Excellent Error Ratings";
                    break;
                case "Satisfactory":
                    lbl_AuditList.Text = "# of Satisfactory Error Ratings";
                    break;
                case "Opportunity":
                    lbl_AuditList.Text = "# of Opportunity Error Ratings";
                    break;
                // Any other command name still runs the drill-down query, just under the heading
                // "Default".
                default:
                    lbl_AuditList.Text = "Default";
                    break;
            }
            pn_AuditList.Visible = true;
            // The command name passes unchanged to the drill-down query, which picks the audit
            // category from it; for example, "FImpacts" lists financial impact audits.
            sql_Secondary.SelectParameters["Command"].DefaultValue = e.CommandName;
            // These lookups need QAManagerNo, PlatformNo, AuditStreamNo, SampleTypeNo and OJTNo
            // among the main grid's data key names.
            sql_Secondary.SelectParameters["ManagerNo"].DefaultValue = dgv_Primary.DataKeys[Convert.ToInt32(e.CommandArgument)].Values["QAManagerNo"].ToString();
            sql_Secondary.SelectParameters["PlatformNo"].DefaultValue = dgv_Primary.DataKeys[Convert.ToInt32(e.CommandArgument)].Values["PlatformNo"].ToString();
            sql_Secondary.SelectParameters["AuditStreamNo"].DefaultValue = dgv_Primary.DataKeys[Convert.ToInt32(e.CommandArgument)].Values["AuditStreamNo"].ToString();
            // The audit scope parameter is filled from the row's SampleTypeNo key.
            sql_Secondary.SelectParameters["AuditScopeNo"].DefaultValue = dgv_Primary.DataKeys[Convert.ToInt32(e.CommandArgument)].Values["SampleTypeNo"].ToString();
            sql_Secondary.SelectParameters["OJTNo"].DefaultValue = dgv_Primary.DataKeys[Convert.ToInt32(e.CommandArgument)].Values["OJTNo"].ToString();
            
            
            // Binds only after every parameter is set, so the query uses the clicked row's values.
            gv_AuditList.DataBind();
        }
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // Exports the drill-down grid in the same way as the main grid, with today's date in the
        // file name.
        UtilsForGridview.ExportToExcel(gv_AuditList, "OJT_Result" + DateTime.Today.ToShortDateString());
    }
    protected void gv_AuditList_DataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gv_AuditList.Rows)
        {
            LinkButton lnk = (LinkButton)row.FindControl("lbt_ClaimID");
            // Puts the row's data key into a quoted script argument. The trailing "return false"
            // stops the link from posting back.
            lnk.OnClientClick = "ShowAuditInfoOJT('" + gv_AuditList.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
        }
    }
    protected void btn_Go_Click(object sender, EventArgs e)
    {
        dgv_Primary.Visible = true;
        // Sets the Option parameter to "PrimaryGV" before binding so the primary query returns the
        // main grid's rows.
        sql_Primary.SelectParameters["Option"].DefaultValue = "PrimaryGV";
                
        dgv_Primary.DataBind();
    }
}
