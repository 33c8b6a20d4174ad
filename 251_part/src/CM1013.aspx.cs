/*
 * Shows a menu title from the query string and lets the user pick a row in a grid of unknown login
 * IDs, then assign a processor to it through a details view bound to a SQL data source. Selecting
 * a grid row shows the assignment panel, and changing the radio list hides it and clears the
 * selection. Each handler catches any exception and writes its message, prefixed by the handler
 * name, into the error label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CM1013 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw, which the catch reports; HtmlEncode
                // escapes the title before display.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch(Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle:" + ex.Message;
            }
        }
    }

    protected void dv_OnDataBound(object sender, EventArgs e)
    {
    }

    protected void rblAssigned_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        pn_AssignProcessor.Visible = false;
        gv_UnknownLoginID.SelectedIndex = -1;
    }

    protected void gvUnknownLoginID_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        try
        {
            if (gv_UnknownLoginID.SelectedIndex >= 0)
            {
                pn_AssignProcessor.Visible = true;
                // Edit mode is used only when the radio list value is "False"; any other value
                // shows the details view read-only.
                if (rbl_Assigned.SelectedValue.ToString() == "False")
                {
                    dv_AssignProcessor.ChangeMode(DetailsViewMode.Edit);
                }
                else
                {
                    dv_AssignProcessor.ChangeMode(DetailsViewMode.ReadOnly);
                }
            }
            else
            {
                pn_AssignProcessor.Visible = false;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvUnknownLoginID_OnSelectedIndexChanged:" + ex.Message;
        }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "AssignProcessor":
                    GridView gv = (GridView)FindControl("gv_UnknownLoginID");
                    // The selected grid key and the chosen list-box entry become the update
                    // parameter defaults before Update runs.
                    sql_dvAssignProcessor.UpdateParameters["UniqueNo"].DefaultValue = gv.SelectedValue.ToString();
                    sql_dvAssignProcessor.UpdateParameters["ProcessorNo"].DefaultValue = ((ListBox)dv_AssignProcessor.FindControl("lb_UserList")).SelectedValue;
                    sql_dvAssignProcessor.Update();
                    // Rebinding reloads the grid after the update, then the selection is cleared.
                    gv.DataBind();
                    gv.SelectedIndex = -1;
                    break;
                case "CancelAssign":
                    gv_UnknownLoginID.SelectedIndex = -1;
                    pn_AssignProcessor.Visible = false;
                    break;

            }
        }
        catch(Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_OnCommand:" + ex.Message;
        }
    }

}
