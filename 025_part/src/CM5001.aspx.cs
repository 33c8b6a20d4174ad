/*
 * Runs a page for keeping menu records and the job types allowed to use each menu. A grid lists
 * the menus, and a details view shows, edits or inserts the selected one. A job-type checkbox list
 * inside the details view is kept in step with the menu-roles data source by inserting or deleting
 * one role row per job type. Handlers catch their own exceptions and write the message into the
 * error label, and data-source failures are reported the same way.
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

using System.Security.Cryptography;
using System.Runtime;

using ExpWebControls = Sam3_Controls;

public partial class CM5001 : System.Web.UI.Page
{
    /// <summary>
    /// Reassigned in the update handler to the backup checkbox list, which holds the job-type
    /// selection as it was before editing.
    /// </summary>
    private ExpWebControls.CodeListCheckBoxList newCbl = new ExpWebControls.CodeListCheckBoxList();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["MenuTitle"] != null)
        {
            // Encoding makes the query-string title show as literal text instead of markup.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
    }

    protected void ibtAddNewMenu_Click(object sender, CommandEventArgs e)
    {
        try
        {
            dv_MasterMenuRecord.ChangeMode(DetailsViewMode.Insert);
            // Clearing the grid selection means no existing menu appears chosen while a new one is
            // being entered.
            gv_MasterMenu.SelectedIndex = -1;
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "ibtAddNewMenu_Click: " + exp1.Message;
        }
    }

    protected void dvMasterMenuRecord_OnItemUpdating(object sender, EventArgs e)
    {
        try
        {
            ExpWebControls.CodeListCheckBoxList cbl_JobType = (ExpWebControls.CodeListCheckBoxList)dv_MasterMenuRecord.FindControl("clcbl_JobType");
            newCbl = (ExpWebControls.CodeListCheckBoxList)dv_MasterMenuRecord.FindControl("clcbl_JobTypeBackUp");

            // Items are paired by index, so both lists must hold the same job types in the same
            // order. A job type checked now but not in the backup gets a role row inserted, and
            // one unchecked now but checked in the backup has its row deleted. Unchanged items
            // cause no database call.
            for (int i = 0; i < newCbl.Items.Count; i++)
            {
                if (cbl_JobType.Items[i].Selected != newCbl.Items[i].Selected)
                {
                    if (cbl_JobType.Items[i].Selected)
                    {
                        // The details view's selected value is the key of the menu being edited.
                        sql_MenuRoles.InsertParameters["MenuNo"].DefaultValue = dv_MasterMenuRecord.SelectedValue.ToString();
                        sql_MenuRoles.InsertParameters["JobTypeNo"].DefaultValue = cbl_JobType.Items[i].Value;
                        sql_MenuRoles.Insert();
                    }
                    else
                    {
                        sql_MenuRoles.DeleteParameters["MenuNo"].DefaultValue = dv_MasterMenuRecord.SelectedValue.ToString();
                        sql_MenuRoles.DeleteParameters["JobTypeNo"].DefaultValue = cbl_JobType.Items[i].Value;
                        sql_MenuRoles.Delete();
                    }
                }
            }    
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "dvMasterMenuRecord_OnItemUpdating: " + exp1.Message;
        }
    }

    protected void sqlMasterMenuDetailView_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            ExpWebControls.CodeListCheckBoxList cbl_JobType = (ExpWebControls.CodeListCheckBoxList)dv_MasterMenuRecord.FindControl("clcbl_JobType");
            foreach (ListItem li in cbl_JobType.Items)
            {
                if (li.Selected)
                {
                    // The insert command's output parameter @newMenuNo carries the key of the
                    // just-inserted menu. Each checked job type gets one role row under it.
                    sql_MenuRoles.InsertParameters["MenuNo"].DefaultValue = e.Command.Parameters["@newMenuNo"].Value.ToString();
                    sql_MenuRoles.InsertParameters["JobTypeNo"].DefaultValue = li.Value;
                    sql_MenuRoles.Insert();
                }
            }
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "sqlMasterMenuDetailView_OnInserted: " + exp1.Message;
        }
    }

    protected void dvMasterMenuRecord_DataBound(object sender, EventArgs e)
    {
        try
        {
            DateTime today = System.DateTime.Now;

            // This is a plain string comparison with today's date in MM/dd/yyyy form, so the
            // delete button appears only if the label text has exactly that format and date.
            if (((Label)dv_MasterMenuRecord.FindControl("lbl_DateEntered")).Text == today.ToString("MM/dd/yyyy"))
                ((Button)dv_MasterMenuRecord.FindControl("bt_Delete")).Visible = true;
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "dvMasterMenuRecord_DataBound: " + exp1.Message;
        }
    }

    protected void clcblJobType_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            ExpWebControls.CodeListCheckBoxList cbl_JobType = (ExpWebControls.CodeListCheckBoxList)sender;
            // Rows whose Checked column reads "True" select the list item whose display text
            // equals the row's JobType. The match uses text, not value.
            DataView dv_MenuRoles = (DataView)((SqlDataSource)sql_MenuRoles).Select(DataSourceSelectArguments.Empty);
            
            foreach (DataRow dr in dv_MenuRoles.Table.Rows)
            {
                if (dr["Checked"].ToString() == "True")
                {
                    foreach (ListItem myListItem in cbl_JobType.Items)
                    {
                        if (myListItem.Text == dr["JobType"].ToString())
                        {
                            myListItem.Selected = true;
                        }
                    }
                }
            }
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "clcblJobType_OnDataBound: " + exp1.Message;
        }
    }

    protected void Reset_gvMasterMenu(object sender, EventArgs e)
    {
        try
        {
            gv_MasterMenu.DataBind();
            // The selection is reset after rebinding so the details view no longer points at a
            // row.
            gv_MasterMenu.SelectedIndex = -1;
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "Reset_gvMasterMenu: " + exp1.Message;
        }
    }

    protected void dvMasterMenuRecord_OnItemUpdated(object sender, EventArgs e)
    {
        try
        {
            gv_MasterMenu.DataBind();
            dv_MasterMenuRecord.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "DataBind_gvMasterMenu: " + exp1.Message;
        }
    }

    protected void dvMasterMenuRecord_OnItemInserted(object sender, EventArgs e)
    {
        try
        {
            gv_MasterMenu.DataBind();
            // The grid is sorted by MenuNo ascending and its last row is selected. This picks the
            // newly inserted menu only when its key is the highest and the row falls on the
            // current page.
            gv_MasterMenu.Sort("MenuNo", SortDirection.Ascending);
            gv_MasterMenu.SelectedIndex = gv_MasterMenu.Rows.Count - 1;
            dv_MasterMenuRecord.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "DataBind_gvMasterMenu: " + exp1.Message;
        }
    }

    protected void gvMasterMenu_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Any new grid selection returns the details view to read-only display, leaving insert
            // or edit mode.
            dv_MasterMenuRecord.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (System.Exception exp1)
        {
            lbl_ErrorMessage.Text = "gvMasterMenu_OnSelectedIndexChanged" + exp1.Message;
        }
    }

    protected void SQL_ExceptionHandle(Object sender, SqlDataSourceStatusEventArgs e)
    {
        SqlDataSourceView sourceView = (SqlDataSourceView)sender;
        if (e.Exception != null)
        {
            // The message always shows the view's select command text, even when an insert, update
            // or delete failed.
            lbl_ErrorMessage.Text = "SQL Exception: " + sourceView.SelectCommand.ToString() + e.Exception.Message;
            // Marking the exception handled stops the data source from rethrowing it, so the page
            // still renders with the message.
            e.ExceptionHandled = true;

        }
    }

    protected void bt_Click(object sender, EventArgs e)
    {
        // Puts the details view into edit mode, where the update handler later compares the two
        // checkbox lists.
        dv_MasterMenuRecord.ChangeMode(DetailsViewMode.Edit);                   
    }
}
