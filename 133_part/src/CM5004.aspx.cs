/*
 * Lets a user list, add and edit attribute records filtered by business organisation and team.
 * Changing the organisation rebinds the team list and the grid. Selecting a grid row shows that
 * record read-only in the details view. An edit button switches the details view to edit mode, and
 * the add link switches it to insert mode and shows the insert panel. An insert writes one row per
 * checked team and then returns to read-only and rebinds the grid, whose data-bound handler clears
 * the selection and hides the insert panel again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Profile;
using Sam3_Controls;


public class CM5004 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected CodeListDropDown cldd_BusinessOrg;
    protected telririx.PhoenixSqlDataSource sql_TeamSearch;
    protected DropDownList dd_TeamName;
    protected CodeListDropDown cldd_Attributes;
    protected CheckBox cb_Status;
    protected Image im_AddNewAttribute;
    protected LinkButton lbt_AddNewAttribute;
    protected Panel pn_Searchbox;
    protected telririx.PhoenixSqlDataSource sql_gvCodeList;
    protected GridView gv_CodeList;
    protected Panel pn_AttributesList;
    protected telririx.PhoenixSqlDataSource sql_dvCodeList;
    protected FormView fv_CodeList;
    protected DetailsView dv_CodeList;
    protected Button bt_Insert;
    protected Button bt_CancelInsert;
    protected Panel pn_Insert;
    protected Panel pn_CodeListDetail;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    /// <summary>
    /// The cast throws if the request's profile is not a DefaultProfile.
    /// </summary>
    new protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    new protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding the query value keeps the title shown as text rather than rendered as markup.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }

    /// <summary>
    /// Passes when at least one team box is checked. Each unchecked item sets false until a checked
    /// one sets true and ends the loop, so checked and unchecked items give true. With no items the
    /// loop never runs and the validator's own default stands. A missing list makes the cast or
    /// loop throw, which counts as invalid.
    /// </summary>
    protected void cvcblTeamName_OnServerValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        try
        {
            CheckBoxList cbl = ((CheckBoxList)dv_CodeList.FindControl("cbl_TeamName"));
            foreach (ListItem item in cbl.Items)
            {
                if (item.Selected == true)
                {
                    e.IsValid = true;
                    break;
                }
                else
                {
                    e.IsValid = false;
                }
            }
        }
        catch (Exception)
        {
            e.IsValid = false;
        }
    }

    protected void cldd_BusinessOrg_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
           
            // Both controls rebind so that they reflect the newly chosen organisation.
            dd_TeamName.DataBind();
            gv_CodeList.DataBind();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "cldd_BusinessOrg_OnSelectedIndexChanged" + ex.Message;
        }
    }


    protected void dvCodeList_OnItemUpdated(object sender, EventArgs e)
    {
        try
        {
            gv_CodeList.DataBind();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dvCodeList_OnItemUpdated: " + ex.Message;
        }
    }

    protected void cldd_BusinessOrg_OnDataBound(object sender, EventArgs e)
    {
        // Rebinding here means the team list follows the organisation that is selected once the
        // organisation list first gets its items.
        dd_TeamName.DataBind();
    }

    protected void cldd_BusinessOrg2_OnDataBound(object sender, EventArgs e)
    {
        // Copies the organisation chosen inside the details view into the default of the
        // BusinessOrgNo parameter of that view's own team search source. This scopes the team
        // check boxes there to that organisation.
        try
        {
            ((SqlDataSource)dv_CodeList.FindControl("sql_TeamSearch")).SelectParameters["BusinessOrgNo"].DefaultValue = ((DropDownList)dv_CodeList.FindControl("cldd_BusinessOrg")).SelectedValue.ToString();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dvCodeList_OnItemUpdated: " + ex.Message;
        }

    }

    protected void bt_dvCommand(Object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Insert":
                // Nothing is inserted unless the team validator passed.
                if (((CustomValidator)dv_CodeList.FindControl("cv_cbl_TeamName")).IsValid)
                {
                    CheckBoxList cbl = ((CheckBoxList)dv_CodeList.FindControl("cbl_TeamName"));
                    foreach (ListItem item in cbl.Items)
                    {
                        if (item.Selected)
                        {
                            // All parameters except SubTeamNo are the same on each pass. For
                            // example, checking teams 3 and 7 gives two inserts with the same
                            // attribute type and title.
                            sql_dvCodeList.InsertParameters["SubTeamNo"].DefaultValue = item.Value.ToString();
                            sql_dvCodeList.InsertParameters["AttributeTypeNo"].DefaultValue = ((CodeListDropDown)dv_CodeList.FindControl("cldd_Attributes")).SelectedValue.ToString();
                            sql_dvCodeList.InsertParameters["AttributeTitle"].DefaultValue = ((TextBox)dv_CodeList.FindControl("tb_Title")).Text;
                            sql_dvCodeList.Insert();
                        }
                    }
                    // This runs after all inserts, so the view leaves insert mode only once every
                    // checked team has been written.
                    dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
                    pn_Insert.Visible = false;
                    gv_CodeList.DataBind();
                }
                break;

            case "Insert_Cancel":
                dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
                pn_Insert.Visible = false;
                gv_CodeList.DataBind();
                break;

            case "Update_Cancel":
                dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
                ((Button)fv_CodeList.FindControl("bt_CodeList")).Visible = true;
                break;
        }
    }

    protected void lbtAddNewAttribute_OnClick(object sender, EventArgs e)
    {
        try
        {
            dv_CodeList.ChangeMode(DetailsViewMode.Insert);
            pn_Insert.Visible = true;
            dv_CodeList.Visible = true;
            // Clears the grid selection so that no row looks selected while a new record is
            // entered.
            gv_CodeList.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "lbtAddNewCode_OnClick: " + ex.Message;
        }
    }

    protected void gvCodeList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Clears the selection on each grid bind, so a rebind after insert, update or filter
            // change leaves no stale row selected.
            gv_CodeList.SelectedIndex = -1;
            dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
            pn_Insert.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvCodeList_OnDataBound: " + ex.Message;
        }
    }

    protected void gvCodeList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
            // The view may have been hidden, so it is made visible again for the chosen row.
            dv_CodeList.Visible = true;
            pn_Insert.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvCodeList_OnSelectedIndexChanged" + ex.Message;
        }

    }

    protected void bt_Click(object sender, System.EventArgs e)
    {
        try
        {
            dv_CodeList.ChangeMode(DetailsViewMode.Edit);

            ((Button)fv_CodeList.FindControl("bt_CodeList")).Visible = false;
            

            pn_Insert.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_Click: " + ex.Message;
        }
    }


    protected void dvCodeList_OnDataBound(object sender, EventArgs e)
    {
        // The row count check keeps an empty view from indexing row -1. Only read-only mode hides
        // its last row.
        if (dv_CodeList.CurrentMode == DetailsViewMode.ReadOnly && dv_CodeList.Rows.Count > 0)
        {
            dv_CodeList.Rows[dv_CodeList.Rows.Count - 1].Visible = false;
        }
    }
}
