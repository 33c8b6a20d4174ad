/*
 * An ASP.NET Web Forms page for finding, viewing, adding and editing error code records. A grid
 * lists the codes, and selecting a row shows that record in a details view, which the command
 * handler switches between read-only, edit and insert modes while showing or hiding the detail
 * panel, its label and the change button. A server validator accepts a new code only if it is four
 * characters long and not already in smart.sam_ErrorCode, checked with a parameterised count
 * query. After an insert or update, the grid and details view are rebound.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Sam3_Controls;
using telririx;

/// <summary>
/// Implementing IRequiresSessionState gives the page read-write access to session state.
/// </summary>
public class CM2003 : System.Web.UI.Page, IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected ImageButton ibt_AddNewErrorCode;
    protected LinkButton lbl_ibtAddNewErrorCode;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected CodeListDropDown cldd_ErrorGroup;
    protected CodeListDropDown cldd_BusinessOwner;
    protected Label lbl_Status;
    protected CheckBox cb_Status;
    protected CodeListDropDown cldd_Category;
    protected Label lbl_ErrorCode;
    protected TextBox tb_ErrorCode;
    protected Button bt_Search;
    protected Panel pn_Searchbox;
    protected PhoenixSqlDataSource sql_ErrorCodeList;
    protected PhoenixSqlDataSource sql_ErrorCodeDetail;
    protected Label lbl_Entity;
    protected Label lbl_ErrorCodeDisplay;
    protected GridView gv_ErrorCode;
    protected Label lb_ErrorDetail;
    protected Button bt_ChangeDetails;
    protected DetailsView dv_ErrorCode;
    protected Panel pn_ErrorCodeDetail;
    protected Panel pn_ErrorCode;
    protected TextBox tb_idOfTextbox;
    protected HtmlIframe iframe_Calendar;
    protected Panel pn_Calendar;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    //Profile defining..
    protected DefaultProfile Profile
    {
        // Casts the context profile, so it throws if the configured profile is not a
        // DefaultProfile.
        get { return (DefaultProfile)Context.Profile; }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {

        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw on null, and the catch then puts a
                // marker in the error label. Encoding makes the title render as text rather than
                // markup.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }

            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        } //End of !IsPostBack...
    }// End of page load- CM2003..

    protected void cvtbErrorCode_OnServerValidate(Object source, ServerValidateEventArgs args)
    {
        try
        {
            // FindControl searches the details view's current template, so a missing textbox gives
            // null, and the resulting exception marks the input invalid.
            string checkingErrorCodeText = ((TextBox)dv_ErrorCode.FindControl("tb_ErrorCode")).Text.Trim();
            int checkingErrorCodeLength = checkingErrorCodeText.Length;

            // Only the trimmed length is checked, so any four characters pass this step. For
            // example, " AB12 " trims to "AB12", length 4, and goes on to the duplicate check.
            if (checkingErrorCodeLength == 4)
            {
                //Command
                string checkingIdenticalErrorCodeQuery = "Select Count(*) AS ErrorCodeCount " +
                                                         "From smart.sam_ErrorCode (nolock) " +
                                                         "Where ErrorCode = @ErrorCode ";

                //Connection and duplicate check
                string cnx_tempString = PhoenixUtils.MyConnectionString;
                using (SqlConnection cnx_cco = new SqlConnection(cnx_tempString))
                {
                SqlCommand cmd_cco = new SqlCommand(checkingIdenticalErrorCodeQuery, cnx_cco);
                // CloseConnection below closes the connection when the reader is disposed, and the
                // outer using closes it again if reading fails.
                cmd_cco.Connection.Open();
                //Make parameterised queries to counter Sqli
                cmd_cco.Parameters.AddWithValue("@ErrorCode", checkingErrorCodeText);
                //Execute statement and recording value
                using (SqlDataReader rdr_cco = cmd_cco.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    // Count(*) returns exactly one row, so a single Read positions the reader on
                    // it.
                    rdr_cco.Read();

                    // The count is compared as text, so only an exact "0" means the code is
                    // unused.
                    if (rdr_cco["ErrorCodeCount"].ToString() == "0")
                    {
                        args.IsValid = true;
                    }
                    else
                    {
                        ((CustomValidator)dv_ErrorCode.FindControl("cv_tbErrorCode")).Text = "* Existing Error Code";
                        args.IsValid = false;
                    }
                }
                }
            }
            else
            {
                ((CustomValidator)dv_ErrorCode.FindControl("cv_tbErrorCode")).Text = "* Error Code has to be 4 digits";
                args.IsValid = false;
            }
        }
        catch(Exception)
        {
            // Any failure, such as an unreachable database, rejects the input. The validator text
            // is not set here, so whatever text it already had is shown.
            args.IsValid = false;
        }
    }

    protected void bt_Command(Object sender, CommandEventArgs e)
    {
        try
        {
            // Command names not listed here fall through and change nothing.
            switch (e.CommandName)
            {
                //Default add button command
                case ("AddNewErrorCode"):
                    {
                        lb_ErrorDetail.Text = "Add New Error Code";
                        lb_ErrorDetail.Visible = true;
                        bt_ChangeDetails.Visible = false;
                        dv_ErrorCode.ChangeMode(DetailsViewMode.Insert);
                        pn_ErrorCodeDetail.Visible = true;
                        break;
                    }

                //For dv's only detail change function
                case ("ChangeDetails"):
                    {
                        dv_ErrorCode.ChangeMode(DetailsViewMode.Edit);
                        // The details view's last row is shown only while editing and hidden again
                        // on Cancel. With no rows, the index is -1, and the exception is reported
                        // in the status label.
                        dv_ErrorCode.Rows[(dv_ErrorCode.Rows.Count -1 )].Visible = true; ;
                        bt_ChangeDetails.Visible = false;
                        break;
                    }
                
                //Cancel detailsview
                case ("Cancel"):
                    {
                        //Make change deatail button available
                        bt_ChangeDetails.Visible = true;
                        dv_ErrorCode.ChangeMode(DetailsViewMode.ReadOnly);
                        dv_ErrorCode.Rows[(dv_ErrorCode.Rows.Count - 1)].Visible = false;
                        break;
                    }

                //cancel from inserting new group for dv's
                case ("CancelInsert"):
                    {
                        // This hides the panel without changing the view's mode, and
                        // AddNewErrorCode sets insert mode again when next used.
                        pn_ErrorCodeDetail.Visible = false; 
                        lb_ErrorDetail.Visible = false;
                        bt_ChangeDetails.Visible = false;
                        break;
                    }
            }
        }
        catch (Exception p)
        {
            lbl_Status.Text = "dv_OnCommand:" + p.Message;
        }
    }

    protected void sqldvErrorCode_OnUpdated(Object sender, EventArgs e)
    {
        lb_ErrorDetail.Visible = false;
        bt_ChangeDetails.Visible = false;
        // Returning to read-only before rebinding makes both views show the saved values in
        // display form.
        dv_ErrorCode.ChangeMode(DetailsViewMode.ReadOnly);
        gv_ErrorCode.DataBind();
        dv_ErrorCode.DataBind();
        pn_ErrorCodeDetail.Visible = false;
    }

    protected void sqldvErrorCode_OnInserted(Object sender, EventArgs e)
    {
        lb_ErrorDetail.Visible = false;
        // The inserted record's group, owner and status are copied into the search filters. This
        // must happen before ChangeMode, because these controls exist only in the insert template.
        cldd_ErrorGroup.SelectedValue = ((CodeListDropDown)dv_ErrorCode.FindControl("cldd_ErrorGroup")).SelectedValue;
        cldd_BusinessOwner.SelectedValue = ((CodeListDropDown)dv_ErrorCode.FindControl("cldd_BusinessOwner")).SelectedValue;
        cb_Status.Checked = ((CheckBox)dv_ErrorCode.FindControl("cb_Status")).Checked;
        dv_ErrorCode.ChangeMode(DetailsViewMode.ReadOnly);
        // The grid is rebound after the filters change, so the list reflects the new filter
        // values.
        gv_ErrorCode.DataBind();
        dv_ErrorCode.DataBind();
    }

    protected void gvErrorCode_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        try
        {
            lb_ErrorDetail.Text = "Error Code Information";
            lb_ErrorDetail.Visible = true;
            bt_ChangeDetails.Visible = true;

            // The detail data source is refreshed for the newly selected row before the view is
            // rebound in read-only mode.
            sql_ErrorCodeDetail.DataBind();
            dv_ErrorCode.ChangeMode(DetailsViewMode.ReadOnly);
            dv_ErrorCode.DataBind();
            pn_ErrorCodeDetail.Visible = true;
        }
        catch (Exception p)
        {
            lbl_ErrorMessage.Text = "gvUserList_OnSelectedIndexChanged:" + p.Message;
        }
    }

    protected void gv_ErrorCode_Reset(Object sender, EventArgs e)
    {
        try
        {
            //For dv's
            lb_ErrorDetail.Visible = false;
            bt_ChangeDetails.Visible = false;

            // Rebinding the list source and then the grid re-runs the search, and the detail panel
            // is closed because its record may no longer be listed.
            sql_ErrorCodeList.DataBind();
            gv_ErrorCode.DataBind();
            pn_ErrorCodeDetail.Visible = false; 
        }
        catch (Exception p)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_Reset" + p.Message;
        }
    }

    protected void tb_Reset(Object sender, EventArgs e)
    {
        try
        {
            // Clearing the search textbox and closing the detail panel leaves the page without a
            // selected record.
            tb_ErrorCode.Text = "";
            pn_ErrorCodeDetail.Visible = false;
        }
        catch (Exception) { }
    }

}
