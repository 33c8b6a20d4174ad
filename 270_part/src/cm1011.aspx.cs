/*
 * Runs a Web Forms page that lists teams in a grid and shows the selected team in two details
 * views, one for detail and one for status, each switching between read-only, edit and insert
 * modes. dv_OnCommand sets the view modes and panel visibility. The data-bound handlers then hide
 * each view's last row and show the change buttons. The hidden field UpdateTransaction records
 * which edit started ("UD" for detail, "US" for status), so the updating handler copies list-box
 * selections into SQL parameters only for detail edits. After an insert or update, the grid is
 * rebound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class CM1011 : System.Web.UI.Page
{

    /// <summary>
    /// On first load only, shows the MenuTitle query value HTML-encoded. If the key is missing,
    /// ToString on null throws and the message goes to the error label instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch(Exception error)
            {
                lbl_ErrorMessage.Text = "MenuTitle:" + error.Message;
            }
            

        }
    }

    /// <summary>
    /// Opens the detail panel in insert mode with no grid row selected. The status panel and change
    /// button are hidden because no record exists yet.
    /// </summary>
    protected void bt_NewTeam(object sender, CommandEventArgs e)
    {
        pn_TeamDetail.Visible = true;
        pn_TeamStatus.Visible = false;
        gv_TeamList.SelectedIndex = -1;
        dv_TeamDetail.ChangeMode(DetailsViewMode.Insert);
        bt_ChangeDetail.Visible = false;

    }
    /// <summary>
    /// Clears the grid selection and returns to the state where only the new-team panel is offered.
    /// </summary>
    protected void gvSearchedTeam_Reset(object sender, EventArgs e)
    {
        try
        {
            gv_TeamList.SelectedIndex = -1;

            pn_NewTeam.Visible = true;

            pn_TeamDetail.Visible = false;
            pn_TeamStatus.Visible = false;
        }
        catch(Exception error)
        {
            lbl_ErrorMessage.Text = "gvSearchedEntity_Reset:" + error.Message;
        }
    }
    /// <summary>
    /// If the detail view bound no rows, both panels are hidden. An unchecked cb_Status hides both
    /// change buttons whatever the branches above decided, so that checkbox gates editing.
    /// </summary>
    protected void dv_OnDataBound(object sender, EventArgs e)
    {

        if (dv_TeamDetail.Rows.Count == 0)
        {
            pn_TeamDetail.Visible = false;
            pn_TeamStatus.Visible = false;
        }
        else if (dv_TeamDetail.CurrentMode == DetailsViewMode.ReadOnly && dv_TeamDetail.Rows.Count > 0)
        {//For EditItemTemplate at multiselect listview
            // The last row holds the edit template. For example, with 6 rows, index 5 is hidden
            // here, and the ChangeDetail command shows the same row again.
            dv_TeamDetail.Rows[dv_TeamDetail.Rows.Count - 1].Visible = false;
            bt_ChangeDetail.Visible = true;
            
        }


        if (dv_TeamStatus.CurrentMode == DetailsViewMode.ReadOnly && dv_TeamStatus.Rows.Count > 0)
        {//For EditItemTemplate at multiselect listview
            dv_TeamStatus.Rows[dv_TeamStatus.Rows.Count- 1].Visible = false;
            bt_ChangeStatus.Visible = true;

        }

       // radio checkbox's status
        if (cb_Status.Checked == false)
        {
            bt_ChangeDetail.Visible = false;
            bt_ChangeStatus.Visible = false;
        }

    }
    /// <summary>
    /// Shared by both manager list boxes, which are told apart by control ID. Each preselects the
    /// manager number stored in a hidden text box of the detail view, then clears that text box so
    /// later bindings in the same request keep the user's choice.
    /// </summary>
    protected void lbManagerList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            ListBox thisLB = (ListBox)sender;
            //for ChangeDetail-Manager list
            if (thisLB.ID == "lb_ManagerList" && ((TextBox)dv_TeamDetail.FindControl("tb_OriginManagerNo")).Text.Trim().Length > 0)
            {
                // A value that is missing from the list makes SelectedValue throw, which the catch
                // reports.
                thisLB.SelectedValue = ((TextBox)dv_TeamDetail.FindControl("tb_OriginManagerNo")).Text;
                ((TextBox)dv_TeamDetail.FindControl("tb_OriginManagerNo")).Text = "";
            }
            //for ChangeDetail-BackupManager list
            if (thisLB.ID == "lb_BackupManagerList" && ((TextBox)dv_TeamDetail.FindControl("tb_OriginBackupManagerNo")).Text.Trim().Length > 0)
            {
                // Each check applies only to its own list box, so each list gets its own
                // preselected value.
                thisLB.SelectedValue = ((TextBox)dv_TeamDetail.FindControl("tb_OriginBackupManagerNo")).Text;
                ((TextBox)dv_TeamDetail.FindControl("tb_OriginBackupManagerNo")).Text = "";
            }

        }
        catch(Exception error)
        {
            lbl_ErrorMessage.Text = "lbManagerList_OnDataBound:" + error.Message;
        }
    }
    /// <summary>
    /// Only detail edits ("UD") take the managers from the list boxes, so status edits leave these
    /// parameters as bound.
    /// </summary>
    protected void sqldvTeamDetail_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        if (UpdateTransaction.Value == "UD")
        {
            //for listviews
            e.Command.Parameters["@ManagerNo"].Value = ((ListBox)dv_TeamDetail.FindControl("lb_ManagerList")).SelectedValue;
            e.Command.Parameters["@BackUpManagerNo"].Value = ((ListBox)dv_TeamDetail.FindControl("lb_BackupManagerList")).SelectedValue;
        }
    }
    /// <summary>
    /// On insert, both list-box selections are always copied, and an empty string is copied when
    /// nothing is selected.
    /// </summary>
    protected void sqldvTeamDetail_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {

        //for multiselect listviews
        e.Command.Parameters["@ManagerNo"].Value = ((ListBox)dv_TeamDetail.FindControl("lb_ManagerList")).SelectedValue;
        e.Command.Parameters["@BackUpManagerNo"].Value = ((ListBox)dv_TeamDetail.FindControl("lb_BackupManagerList")).SelectedValue;

    }
    /// <summary>
    /// A non-negative index shows both panels in read-only mode, while -1 means the selection was
    /// cleared.
    /// </summary>
    protected void gvTeamList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (gv_TeamList.SelectedIndex >= 0)
            {
                pn_TeamDetail.Visible = true;
                pn_TeamStatus.Visible = true;

                dv_TeamDetail.ChangeMode(DetailsViewMode.ReadOnly);
                dv_TeamStatus.ChangeMode(DetailsViewMode.ReadOnly);
            }
            else
            {
                pn_TeamList.Visible = false;
                pn_TeamStatus.Visible = false;
            }
        }
        catch(Exception error)
        {
            lbl_ErrorMessage.Text = "gvSearchedEntity_OnSelectedIndexChanged:" + error.Message;
        }
    }

    protected void dv_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "ChangeDetail":
                    // Records the detail edit so that sqldvTeamDetail_OnUpdating fills the manager
                    // parameters.
                    UpdateTransaction.Value = "UD";
                    dv_TeamDetail.ChangeMode(DetailsViewMode.Edit);
                    pn_TeamStatus.Visible = false;
                    bt_ChangeDetail.Visible = false;

                    dv_TeamDetail.Rows[dv_TeamDetail.Rows.Count - 1].Visible = true;
                    break;
                case "ChangeStatus":
                    UpdateTransaction.Value = "US";
                    dv_TeamStatus.ChangeMode(DetailsViewMode.Edit);
                    pn_TeamDetail.Visible = false;
                    bt_ChangeStatus.Visible = false;
                    dv_TeamStatus.Rows[dv_TeamStatus.Rows.Count - 1].Visible = true;
                    break;
                case "Cancel":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    dv_TeamDetail.ChangeMode(DetailsViewMode.ReadOnly);
                    dv_TeamStatus.ChangeMode(DetailsViewMode.ReadOnly);
                    break;
                case "Update":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;

                    // If the edit changed the functional alignment, the outer filter follows it
                    // and the selection is cleared, since the edited team's row may move in the
                    // refiltered list.
                    if (cldd_FuncAlign.SelectedValue != ((DropDownList)dv_TeamDetail.FindControl("cldd_FuncAlign")).SelectedValue)
                    {
                        cldd_FuncAlign.SelectedValue = ((DropDownList)dv_TeamDetail.FindControl("cldd_FuncAlign")).SelectedValue;
                        gv_TeamList.SelectedIndex = -1;
                    }
                    break;
                case "Insert":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    // Sets the filters to the new team's office and alignment, with status
                    // checked, so the new team falls inside the listed set.
                    cb_Status.Checked = true;
                    dd_OfficeList.SelectedValue = ((DropDownList)dv_TeamDetail.FindControl("dd_OfficeNo")).SelectedValue;
                    cldd_FuncAlign.SelectedValue = ((DropDownList)dv_TeamDetail.FindControl("cldd_FuncAlign")).SelectedValue;


                    break;
            }
        }
        catch (Exception error)
        {
            lbl_ErrorMessage.Text = "dv_OnCommand:" + error.Message;
        }

    }

    protected void dv_OnItemUpdated(object sender, EventArgs e)
    {
        gv_TeamList.DataBind();
    }
    /// <summary>
    /// After rebinding, the grid is sorted ascending by OMDTeamNo and its last row on the page is
    /// selected. If the grid is empty, Rows.Count - 1 is -1, which leaves nothing selected. Both
    /// details views are then rebound to the selected row.
    /// </summary>
    protected void dv_OnItemInserted(object sender, EventArgs e)
    {
        gv_TeamList.DataBind();
        //order by  
        gv_TeamList.Sort("OMDTeamNo", SortDirection.Ascending);
        gv_TeamList.SelectedIndex = gv_TeamList.Rows.Count - 1;

        dv_TeamDetail.DataBind();
        dv_TeamStatus.DataBind();
    }
}
