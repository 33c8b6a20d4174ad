/*
 * On the first request, reads one record through sql_Response and copies its codes, comment and
 * names into the dropdowns, radio list, text box and labels. On a command click, writes the edits
 * back through the same data source. Page_Load calls CloneData only when the request is not a
 * postback, so values the user posted are not replaced by stored ones. CloneData also passes the
 * record's BOTeamNo to the four dropdown data sources, so their lists are scoped to that record.
 * After each click, the response includes a script that clicks a button in the parent document.
 */
using System;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;//使用Profile
using telririx;

public class UN2000M : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Controls
    protected HtmlHead Head1;
    protected PhoenixSqlDataSource sql_rblResponse;
    protected PhoenixSqlDataSource sql_Response;
    protected Label lbl_BusinessOrgH;
    protected Label lbl_BusinessOrg;
    protected Label lbl_ERTeamH;
    protected Label lbl_ERTeam;
    protected Label lbl_Driver;
    protected PhoenixSqlDataSource sql_ddDriver;
    protected PhoenixSqlDataSource sql_ddRootCause1;
    protected PhoenixSqlDataSource sql_ddRootCause2;
    protected PhoenixSqlDataSource sql_ddRootCause3;
    protected DropDownList dd_Driver;
    protected CompareValidator cv_cldd_Driver;
    protected Label lbl_RootCause1;
    protected CompareValidator cv_cldd_RootCause1;
    protected DropDownList dd_RootCause1;
    protected Label lbl_RootCause2;
    protected DropDownList dd_RootCause2;
    protected Label lbl_RootCause3;
    protected DropDownList dd_RootCause3;
    protected Label lbl_CPOwned;
    protected RequiredFieldValidator rfv_clrblCPOwned;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_CPOwned;
    protected Panel pn_VRRootCauseInput;
    protected Label lbl_Comment;
    protected RequiredFieldValidator rfv_tb_Comment;
    protected TextBox tb_Comment;
    protected Button bt_Save;
    protected Button bt_Close;
    protected Panel pn_Response;
    protected Label lbl_ErrorMessage;
    protected Label lbl_ErrorMessage1;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;
    #endregion

    #region WebForm Create
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// Casts the context profile to DefaultProfile; if the configured profile is another type, the
    /// cast throws InvalidCastException.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    #endregion

    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback the controls already hold posted values and view state, so reloading here
        // would discard the user's edits.
        if (!IsPostBack)
        {
            CloneData();
        }
    }
    #endregion

    #region bt_Click
    /// <summary>
    /// Only the "Response" command saves through sql_Response.Update; any other command name skips
    /// the save.
    /// </summary>
    protected void bt_Click(Object sender, CommandEventArgs e)
    {
        String aCommandName = e.CommandName;
        switch (aCommandName)
        {
            case "Response":
                sql_Response.Update();
                break;
            default:
                break;
        }
        // Runs for every command, including ones that match no case, so the parent's button is
        // clicked even when nothing was saved.
        Response.Write("<script> parent.document.getElementById('uc_Error_bt_BOModifyError').click(); </script>");
    }
    #endregion

    #region CloneData
    protected void CloneData()
    {
        // Only row 0 is read, so the select must return at least one row; an empty view throws at
        // [0].
        DataView aDataView_CrewAccidentDetail = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);
        // A stored "-1" means no code is chosen; the dropdown then keeps its default item. For
        // example, with Driver = "-1", dd_Driver is left unset.
        if (aDataView_CrewAccidentDetail[0]["Driver"].ToString() != "-1")
        {
            dd_Driver.SelectedValue = aDataView_CrewAccidentDetail[0]["Driver"].ToString();
        }
        if (aDataView_CrewAccidentDetail[0]["RootCause1"].ToString() != "-1")
        {
            dd_RootCause1.SelectedValue = aDataView_CrewAccidentDetail[0]["RootCause1"].ToString();
        }
        if (aDataView_CrewAccidentDetail[0]["RootCause2"].ToString() != "-1")
        {
            dd_RootCause2.SelectedValue = aDataView_CrewAccidentDetail[0]["RootCause2"].ToString();
        }
        if (aDataView_CrewAccidentDetail[0]["RootCause3"].ToString() != "-1")
        {
            dd_RootCause3.SelectedValue = aDataView_CrewAccidentDetail[0]["RootCause3"].ToString();
        }
        // CPOwned marks an unset value with an empty string rather than "-1".
        if (aDataView_CrewAccidentDetail[0]["CPOwned"].ToString() != "")
        {
            clrbl_CPOwned.SelectedValue = aDataView_CrewAccidentDetail[0]["CPOwned"].ToString();
        }
        tb_Comment.Text = aDataView_CrewAccidentDetail[0]["Comments"].ToString();
        lbl_ERTeam.Text = aDataView_CrewAccidentDetail[0]["OMDTeamName"].ToString();
        lbl_BusinessOrg.Text = aDataView_CrewAccidentDetail[0]["BOName"].ToString();
        // The dropdowns bind later in the page lifecycle, so these parameters filter their items,
        // and the SelectedValue set above must exist in the filtered list.
        sql_ddDriver.SelectParameters["BOTeamNo"].DefaultValue = aDataView_CrewAccidentDetail[0]["BOTeamNo"].ToString();
        sql_ddRootCause1.SelectParameters["BOTeamNo"].DefaultValue = aDataView_CrewAccidentDetail[0]["BOTeamNo"].ToString();
        sql_ddRootCause2.SelectParameters["BOTeamNo"].DefaultValue = aDataView_CrewAccidentDetail[0]["BOTeamNo"].ToString();
        sql_ddRootCause3.SelectParameters["BOTeamNo"].DefaultValue = aDataView_CrewAccidentDetail[0]["BOTeamNo"].ToString();
    }
    #endregion
}
