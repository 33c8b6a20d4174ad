/*
 * Lets a user grant or revoke menu entries: checking or unchecking a grid row's checkbox sends
 * that row's menu number and a transaction code to the menu list data source's update, then
 * rebinds the grid. After the data source selects, its returned message is shown in a label, and
 * any exception text goes to the error label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public class CM1005c : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_cldd_Application;
    protected DropDownList cldd_Application;
    protected telririx.PhoenixSqlDataSource sql_clddMenuGroup;
    protected DropDownList cldd_MenuGroup;
    protected CheckBox cb_Granted;
    protected telririx.PhoenixSqlDataSource sql_MenuList;
    protected GridView gv_MenuList;
    protected Label lbl_Message;
    protected Panel pn_Menu;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void OnCheckedChangedGranted(object sender, EventArgs e)
    {
        try
        {
            CheckBox cbGranted = (CheckBox)sender;
            // The checkbox's naming container is its grid row, and selecting that row makes
            // SelectedValue yield that row's key, which becomes MenuNo.
            GridViewRow gr = (GridViewRow)cbGranted.NamingContainer;
            gv_MenuList.SelectedIndex = gr.RowIndex;
            sql_MenuList.UpdateParameters["MenuNo"].DefaultValue = gv_MenuList.SelectedValue.ToString();
            // Checked sends "I" and unchecked sends "D".
            if (cbGranted.Checked == true)
            {
                sql_MenuList.UpdateParameters["Transaction"].DefaultValue = "I";
            }
            if (cbGranted.Checked == false)
            {
                sql_MenuList.UpdateParameters["Transaction"].DefaultValue = "D";
            }
            sql_MenuList.Update();
            gv_MenuList.DataBind();
            // Clearing the selection after the rebind leaves no row selected.
            gv_MenuList.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "OnCheckedChangedGranted(): " + ex.Message;
        }
    }

    protected void sqlMenuList_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            // Reads the "@ReturnMessage" parameter from the command once the select has run.
            lbl_Message.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "OnCheckedChangedGranted(): " + ex.Message;
        }
    }
}
