using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class sam4_TopicSetup : System.Web.UI.Page
{
    /// <summary>
    /// Page On Load Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The title comes from the query string and is encoded before display; without the
                // parameter the fixed title is used.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Topic Setup";
            }

            if (Session["SAMUserName"] != null)
            {
                lbl_UserName.Text = Session["SAMUserName"].ToString();
            }
            // A missing or empty user number falls back to "2", as the
            // comment beside it notes.
            if (Session["SAMUserNo"] == null || Session["SAMUserNo"].ToString() == "")
            {
                hf_UserNo.Value = "2";  //default user no
            }
            else
            {
                hf_UserNo.Value = Session["SAMUserNo"].ToString();
            }
            //default checklist type radio button
            clrbt_ChecklistType.SelectedIndex = 0;

            dgv_TopicList.DataBind();
        }
    }
    protected void ddl_OrderNo_DataBound(object sender, EventArgs e)
    {
        DetailsView dv = dv_TopicDetail;
        if (dv.Rows.Count > 0)
        {
            DropDownList ddl = (DropDownList)(dv.FindControl("ddl_OrderNo")) as DropDownList;
            Label lbl_OrderNo = (Label)(dv.FindControl("lbl_OrderNo")) as Label;
            // The order number is only selectable once the list is bound, so the saved value held
            // in the label is copied into it here; the lookup only runs when the view has rows,
            // since an empty view has neither control.
            ddl.SelectedValue = lbl_OrderNo.Text;
        }
    }
    protected void ddl_OrderNo_SelectedIndexChanged(object sender, EventArgs e)
    {
        //for updating new order no to database
        DetailsView dv = dv_TopicDetail;
        DropDownList ddl = (DropDownList)(dv.FindControl("ddl_OrderNo")) as DropDownList;
        Label lbl_OrderNo = (Label)(dv.FindControl("lbl_OrderNo")) as Label;
        // The label, not the dropdown, carries the order number the update writes, so the choice
        // is copied back into it.
        lbl_OrderNo.Text = ddl.SelectedValue;
    }
    /// <summary>
    /// Search Button Click Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        dgv_TopicList.DataBind();
        // Clearing the selection and hiding the details keeps a stale topic from showing against a
        // new result set.
        dgv_TopicList.SelectedIndex = -1;
        dv_TopicDetail.Visible = false;
    }
    /// <summary>
    /// AddNewItem click event, show corresponding detailsview page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lb_AddNewTopic_Click(object sender, EventArgs e)
    {
        lb_AddNewTopic.Visible = false;
        dv_TopicDetail.Visible = true;

        if (dv_TopicDetail.CurrentMode != DetailsViewMode.Insert)
        {
            dv_TopicDetail.ChangeMode(DetailsViewMode.Insert);
        }
        dv_TopicDetail.DataBind();
    }

    /// <summary>
    /// Back to normal when cancel insert new item
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bt_CancelInsert_Click(object sender, EventArgs e)
    {
        dv_TopicDetail.Visible = false;
        lb_AddNewTopic.Visible = true;
    }

    /// <summary>
    /// Back to normal when cancel edit item
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bt_CancelUpdate_Click(object sender, EventArgs e)
    {
        dv_TopicDetail.Visible = false;
        lb_AddNewTopic.Visible = true;
    }

    /// <summary>
    /// Sqldatasource event: trigger the gridview bind after insert is completed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void sql_dv_Topic_Inserted(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {
        // Rebinding the list after the insert makes the new topic appear without another search.
        dgv_TopicList.DataBind();

        dv_TopicDetail.Visible = false;
        lb_AddNewTopic.Visible = true;
    }
    /// <summary>
    /// GridView event: read data from database and show in details view
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void dgv_TopicList_SelectedIndexChanged(object sender, EventArgs e)
    {
        //change mode to view after row selected, and pass the right data to details view
        dv_TopicDetail.Visible = true;

        // Selecting a row always shows the topic read-only, even if the view was left in insert or
        // edit mode.
        if (dv_TopicDetail.CurrentMode != DetailsViewMode.ReadOnly)
        {
            dv_TopicDetail.ChangeMode(DetailsViewMode.ReadOnly);
        }

        dv_TopicDetail.DataBind();
    }
    /// <summary>
    /// DetailsView Event: set the control status in details view mode
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void dv_TopicDetail_DataBound(object sender, EventArgs e)
    {
        DetailsView view = sender as DetailsView;
        string mode = view.CurrentMode.ToString();
        if (dv_TopicDetail.CurrentMode == DetailsViewMode.Insert)
        {
            // New topics start out active, so the status box is ticked whenever the view binds in
            // insert mode.
            CheckBox cb = (CheckBox)dv_TopicDetail.FindControl("cb_Status");
            cb.Checked = true;
        }
        else if (mode == "Edit")
        {
            TextBox txt_Topic = (TextBox)dv_TopicDetail.FindControl("txt_Topic");
            // In edit mode the topic text is only editable while the active filter is checked.
            txt_Topic.Enabled = cb_Active.Checked;
        }
    }
    protected void cb_Active_OnCheckedChanged(object sender, EventArgs e)
    {
        // Changing the filter hides the open details so they don't outlive the list they came
        // from.
        dv_TopicDetail.Visible = false;
        lb_AddNewTopic.Visible = true;
    }
}
