using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using telririx;
using System.Data.SqlClient;
/// <summary>
/// CodeBehind for training lesson CM1006A.
/// 
/// Coding for Audit Facility Lesson
/// Module CM, Lesson 1006A
/// for AY2018-2019
/// </summary>
public partial class CM1006a : System.Web.UI.Page
{
    /// <summary>
    /// Page_Load section
    /// at startup, will check if the session's SelectedGroupNo is for a new group ('-1') and prompt for an insert if needed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If SelectedGroupNo is missing from the session, ToString throws; the catch below
                // shows the error in the label instead of failing the page.
                if (Session["SelectedGroupNo"].ToString() == "-1")
                {
                    // Page_Mode's default branch never changes the DetailsView mode, so the Insert
                    // mode has to be set here first.
                    dv_GroupDetail.ChangeMode(DetailsViewMode.Insert);
                    Page_Mode("Insert");
                }
                else
                {
                    Page_Mode("ReadOnly");
                }
            }
            catch(Exception ex)
            {
                lbl_ErrorMessage.Text = "Page_Load:" + ex.Message;
            }
        }
    }

    #region SQL Data/Code for Inserting new Group in dvGroupDetail

    /// <summary>
    /// Extra code on Insert. So, query SelectedGroupNo and use it to make a ReadOnly DetailsView
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void sqldvGroupDetail_OnInserted(Object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            string rtrnMsg = e.Command.Parameters["@ReturnMessage"].Value.ToString();
            int rtrnInt = 0;
            // Only a numeric return message is taken as the new group number; any other text
            // leaves the session and the insert form unchanged.
            if (int.TryParse(rtrnMsg, out rtrnInt))
            {
                Session["SelectedGroupNo"] = rtrnInt;
                Page_Mode("ReadOnly");
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "sqldvGroupDetail_OnInserted:" + ex.Message;
        }
    }

    /// <summary>
    /// After the group is updated, changes the Page_Mode back to ReadOnly
    /// and rebinds the auditors grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void dvGroupDetail_OnItemUpdated(Object sender, EventArgs e)
    {
        Page_Mode("ReadOnly");
        // The auditors grid is rebound so it shows the updated group's data.
        gv_Auditors.DataBind();
    }

    /// <summary>
    /// Cancels Edit or Insert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void dvGroupDetail_OnItemCommand(Object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Cancel")
        {
            Page_Mode("ReadOnly");
        }
    }

    /// <summary>
    /// Catches the Update Group button. Changes the Page_Mode to "Edit"
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bt_OnCommand(System.Object sender, CommandEventArgs e)
    {
        // Same as on load: Page_Mode("Edit") only toggles visibility, so the Edit mode is set
        // here.
        dv_GroupDetail.ChangeMode(DetailsViewMode.Edit);
        Page_Mode("Edit");
    }

    /// <summary>
    /// Delete group and all auditors involoved in the group
    /// Refreshes Search parent page by a click on the button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bt_Delete(System.Object sender, CommandEventArgs e)
    {
        sql_dvGroupDetail.Delete();
        // The script only works when this page sits inside a parent document whose form1 has a
        // bt_Search button.
        Response.Write("<script> parent.document.form1.bt_Search.click(); </script>");
    }
    #endregion

    #region Methods
    /// <summary>
    /// Controls View of the Lesson Page.
    /// </summary>
    /// <param name="mode">The mode to view:
    /// ReadOnly = group details read-only, Update Group button and auditors shown
    /// Any other value (Insert, Edit) = form with its last row shown, no Update Group button or auditors
    /// </param>
    private void Page_Mode(string mode)
    {
        switch (mode)
        {
            case "ReadOnly": ////show all controls
                dv_GroupDetail.ChangeMode(DetailsViewMode.ReadOnly);
                // Read-only mode hides the DetailsView's last row, and the other modes show it
                // again; it must run after ChangeMode because the rows are rebuilt for the new
                // mode.
                dv_GroupDetail.Rows[dv_GroupDetail.Rows.Count - 1].Visible = false;
                bt_GroupInfo.Visible = true;
                pn_Auditors.Visible = true;
                break;

            default: //// Edit and Insert modes hide the Update Group button and the auditors panel
                bt_GroupInfo.Visible = false;
                dv_GroupDetail.Rows[dv_GroupDetail.Rows.Count - 1].Visible = true;
                pn_Auditors.Visible = false;
                break;
        }
    }

    #endregion
}
