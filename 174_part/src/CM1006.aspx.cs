/*
 * Switches a MultiView between a list of searched groups (view 0) and a detail view (view 1). The
 * chosen group number travels through the SelectedGroupNo session entry, and the back link and
 * add-new cell are shown or hidden to match the active view. Errors from the grid handlers and
 * from the SQL data sources go to an error label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class CM1006 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding makes the query-string text display as plain text rather than markup.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }




    protected void gvSearchedGroup_OnSelectedIndexChanged(object sender, EventArgs e)
    {

        try
        {
            // SelectedValue is null when no row is selected, so ToString throws and the catch
            // block reports it.
            Session["SelectedGroupNo"] = gv_SearchedGroup.SelectedValue.ToString();
            mv_Group.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;
            td_AddNew.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvUserList_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    protected void bt_Click(object sender, CommandEventArgs e)
    {
        // Takes the same path to view 1 as selecting a row, but stores "-1" instead of a grid key.
        Session["SelectedGroupNo"] = "-1";
        mv_Group.ActiveViewIndex = 1;
        lbt_BackTotheList.Visible = true;
        td_AddNew.Visible = false;
    }
    protected void mvGroup_SearchedGroup(object sender, EventArgs e)
    {
        try
        {
            mv_Group.ActiveViewIndex = 0;
            gv_SearchedGroup.DataBind();
            // Clearing the selection after rebinding leaves no row highlighted when the list is
            // shown again.
            gv_SearchedGroup.SelectedIndex = -1;
            td_AddNew.Visible = true;
            lbt_BackTotheList.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "mvUser_SearchedUser:" + ex.Message;
        }
    }
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + HttpUtility.HtmlEncode(e.Exception.Message);
            // Marking the exception handled stops the data source from rethrowing it, so the page
            // still renders with the message.
            e.ExceptionHandled = true;
        }
    }
}
