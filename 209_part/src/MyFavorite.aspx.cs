/*
 * Adds or removes menu links for the user number held in session, from checkboxes in a grid.
 * Page_Load copies that number into a hidden field on every request. Each checkbox change uses
 * that number and its row's key to call a stored procedure with "I" when checked or "D" when
 * cleared, then rebinds the grid. The data source's selected handler shows the procedure's return
 * message. Refresh moves to sam.aspx.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public class MyFavorite : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HiddenField hf_UserNo;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected Sam3_Controls.CodeListDropDown cldd_MenuGroup;
    protected CheckBox cbx_Granted;
    protected telririx.PhoenixSqlDataSource sql_MenuList;
    protected GridView gv_MenuList;
    protected Button btn_Refresh;
    protected Label lbl_Message;
    protected Panel pn_Menu;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #region Default Profile
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    #endregion
    #region ApplicationInstance
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared first so that, with no session value, it stays empty and OnCheckedChangedGranted
        // returns at once.
        hf_UserNo.Value = "";
        if (Session["SAMUserNo"] != null) hf_UserNo.Value = Session["SAMUserNo"].ToString();
    }

    protected void sqlMenuList_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            // If the output parameter is missing or its value is null, this throws and the error
            // label shows the message instead.
            lbl_Message.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "sqlMenuList_OnSelected(): " + ex.Message;
        }
    }

    protected void OnCheckedChangedGranted(object sender, EventArgs e)
    {
        try
        {
            if (string.IsNullOrEmpty(hf_UserNo.Value)) return;
            CheckBox chk = (CheckBox)sender;
            // The checkbox's naming container is its grid row, so selecting that row makes
            // SelectedValue return the row's data key.
            GridViewRow gvr = (GridViewRow)chk.NamingContainer;
            gv_MenuList.SelectedIndex = gvr.RowIndex;

            string vs_MenuNo = gv_MenuList.SelectedValue.ToString();
            // A checked box maps to "I" and a cleared box to "D".
            string vs_Transaction = "";
            if (chk.Checked) vs_Transaction = "I";
            if (!chk.Checked) vs_Transaction = "D";

            // These names and the values below are paired by position, so both arrays must keep
            // the same order.
            string[] arr_ParameterName = { "Transaction",
                                           "UserNo",
                                           "MenuNo" };

            string[] arr_ParameterValue = { vs_Transaction,
                                            hf_UserNo.Value,
                                            vs_MenuNo };

            PhoenixUtils.sub_StoredProcedure_DataTable("sam4_User_Menu_Transaction", arr_ParameterName, arr_ParameterValue);

            // Rebinding shows the changed rows, and -1 clears the temporary selection.
            gv_MenuList.DataBind();
            gv_MenuList.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "OnCheckedChangedGranted(): " + ex.Message;
        }
    }

    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        Response.Redirect("sam.aspx");
    }
}
