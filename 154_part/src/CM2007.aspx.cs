/*
 * An ASP.NET Web Forms page that lists SOP records in a grid, filtered by topic, status and search
 * text, and shows the selected record in a details view that switches between read-only, edit and
 * insert modes. The event handlers keep the detail panel, its heading label and the change-details
 * button in step with the grid selection and the details view's mode. A filter change resets the
 * grid selection to -1 and hides the panel.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Sam3_Controls;

public class CM2007 : System.Web.UI.Page
{
    protected ScriptManager sm_Wait;
    protected Label lbl_MenuTitle;
    protected ImageButton ibt_AddNewErrorCode;
    protected LinkButton lbt_AddNewSOP;
    protected UpdateProgress Ups_Wait;
    protected CodeListDropDown cldd_SOPTopic;
    protected CheckBox cb_Status;
    protected Label lbl_SearchText;
    protected TextBox tb_SearchText;
    protected Button bt_Search;
    protected telririx.PhoenixSqlDataSource sql_gv_SOPList;
    protected telririx.PhoenixSqlDataSource sql_dv_SOPDetail;
    protected GridView gv_SOPList;
    protected Label lbl_SOPDetail;
    protected Button bt_ChangeDetails;
    protected DetailsView dv_SOPDetail;
    protected Panel pn_SOPDetail;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The title is set only on the first request, because the label keeps its text through
        // view state on postbacks.
        if (!IsPostBack)
        {
            lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
        }
    }

    protected void cb_Status_OnCheckedChanged(Object sender, EventArgs e)
    {
        pn_SOPDetail.Visible = false;
        // The selection is cleared so that no row from the old status filter stays selected.
        gv_SOPList.SelectedIndex = -1;
    }

    protected void gv_SOPList_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        lbl_SOPDetail.Text = "SOP Information";
        lbl_SOPDetail.Visible = true;
        bt_ChangeDetails.Visible = true;
        // The view is forced back to read-only after binding, so an edit or insert mode left from
        // earlier does not carry over to the newly selected row.
        sql_dv_SOPDetail.DataBind();
        dv_SOPDetail.ChangeMode(DetailsViewMode.ReadOnly);
        dv_SOPDetail.DataBind();
        pn_SOPDetail.Visible = true;
    }

    /// <summary>
    /// One shared handler serves several buttons, and CommandName picks the transition. Unknown
    /// command names fall through and change nothing.
    /// </summary>
    protected void bt_Command(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "ChangeDetails":
                dv_SOPDetail.ChangeMode(DetailsViewMode.Edit);
                bt_ChangeDetails.Visible = false;
                break;
            case "CancelEdit":
                bt_ChangeDetails.Visible = true;
                dv_SOPDetail.ChangeMode(DetailsViewMode.ReadOnly);
                break;
            case "CancelInsert":
                pn_SOPDetail.Visible = false;
                lbl_SOPDetail.Visible = false;
                bt_ChangeDetails.Visible = false;
                gv_SOPList.SelectedIndex = -1;
                break;
            case "AddNewSOP":
                lbl_SOPDetail.Text = "Add New SOP";
                lbl_SOPDetail.Visible = true;
                bt_ChangeDetails.Visible = false;
                dv_SOPDetail.ChangeMode(DetailsViewMode.Insert);
                pn_SOPDetail.Visible = true;
                break;
        }
    }

    protected void sql_dv_SOPDetail_OnUpdated(Object sender, EventArgs e)
    {
        lbl_SOPDetail.Visible = false;
        bt_ChangeDetails.Visible = false;
        dv_SOPDetail.ChangeMode(DetailsViewMode.ReadOnly);
        gv_SOPList.DataBind();
        gv_SOPList.SelectedIndex = -1;
        dv_SOPDetail.DataBind();
        pn_SOPDetail.Visible = false;
    }

    protected void sql_dv_SOPDetail_OnInserted(Object sender, EventArgs e)
    {
        lbl_SOPDetail.Text = "SOP Information";
        lbl_SOPDetail.Visible = true;

        // The topic chosen inside the insert form is copied to the page-level topic filter, so the
        // grid lists that topic.
        cldd_SOPTopic.SelectedValue = ((CodeListDropDown)dv_SOPDetail.FindControl("cldd_SOPTopic")).SelectedValue;

        dv_SOPDetail.ChangeMode(DetailsViewMode.ReadOnly);
        gv_SOPList.DataBind();
        dv_SOPDetail.DataBind();
        // After a descending sort by SOPNo, index 0 selects the row with the highest SOPNo.
        gv_SOPList.Sort("SOPNo", SortDirection.Descending);
        gv_SOPList.SelectedIndex = 0;
    }

    protected void bt_Search_OnClick(object sender, EventArgs e)
    {
        lbl_SOPDetail.Visible = false;
        bt_ChangeDetails.Visible = false;
        sql_gv_SOPList.DataBind();
        gv_SOPList.DataBind();
        pn_SOPDetail.Visible = false;
    }

    protected void cldd_SOPTopic_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // The search text is cleared so that it does not narrow the list for the newly chosen
        // topic.
        tb_SearchText.Text = "";
        gv_SOPList.SelectedIndex = -1;
        pn_SOPDetail.Visible = false;
    }

    protected void dv_SOPDetail_OnDataBound(Object sender, EventArgs e)
    {
        // The last detail row is hidden in read-only mode and shown in edit or insert mode. For
        // example, with 5 rows in read-only mode, Rows[4] is hidden and the change button is
        // shown. With zero rows, nothing changes.
        if (dv_SOPDetail.CurrentMode == DetailsViewMode.ReadOnly && dv_SOPDetail.Rows.Count > 0)
        {
            dv_SOPDetail.Rows[dv_SOPDetail.Rows.Count - 1].Visible = false;
            bt_ChangeDetails.Visible = true;
        }
        else
            if (dv_SOPDetail.Rows.Count > 0)
            {
                dv_SOPDetail.Rows[dv_SOPDetail.Rows.Count - 1].Visible = true;
                bt_ChangeDetails.Visible = false;
            }
    }
}
