/*
 * Code-behind for a Web Forms page that lists mail boxes in a grid and shows the selected or new
 * mail box in tabbed detail, member and sample views. mv_MailBox switches between the list (view
 * 0) and the detail area (view 1). Selecting a row or adding a mail box rebuilds the tab menu from
 * sql_mnMenuTab for a team type, and each menu value is used as the active view index of
 * mv_SelectedMailBox. Editing works by switching DetailsView modes, while hf_UpdateTransaction
 * records which of the two views is being edited so the updating handler knows whether to copy
 * manager selections. The three filter drop-downs' selected indexes are written to cookies on
 * reset and read back on the first request.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class CM1012 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The query-string value comes from the client, so it is HTML-encoded before being shown
        // in the label.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);

        // Cookies are applied only on the first request; on postbacks the drop-downs keep the
        // selection posted back by the user.
        if (!IsPostBack)
        {           

            // 2013.09.07 set default cldd Index to MailBox drop down list            

            try
            {
                // A missing cookie makes the indexer return null, so .Value throws; a non-numeric
                // value or an index outside the list also throws. Each case lands in the empty
                // catch and leaves the drop-down at its default.
                if (Request.Cookies["MailBox_SampleType"].Value != null)
                {                    
                    // The cookie stores a position rather than a value, so "2" selects the third
                    // item in whatever order the list currently has.
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["MailBox_SampleType"].Value);                 
                }
            }            
            catch
            {                                          
            }

            try
            {
                if (Request.Cookies["MailBox_Platform"].Value != null)
                {
                    cldd_Platform.SelectedIndex = Convert.ToInt32(Request.Cookies["MailBox_Platform"].Value);
                }
            }            
            catch
            {                
                
            }

            try
            {
                if (Request.Cookies["MailBox_TeamType"].Value != null)
                {
                    cldd_TeamType.SelectedIndex = Convert.ToInt32(Request.Cookies["MailBox_TeamType"].Value);
                }
            }
            catch
            {                
                
            }           
            
        // End 2013.0907 ----------
        
        }
    }
    protected void gv_MailBoxList_Reset(object sender, EventArgs e)
    {
        // Returns to the list view, clears the row selection and rebinds the grid before saving
        // the current filter indexes.
        mv_MailBox.ActiveViewIndex = 0;
        this.gv_MailBoxList.SelectedIndex = -1;
        gv_MailBoxList.DataBind();

        // 2013.09.07 ADD Cookie SampleType / Platform / TeamType

        HttpCookie SampleType_Cookie = new HttpCookie("MailBox_SampleType");
        SampleType_Cookie.Value = cldd_SampleType.SelectedIndex.ToString();
        // Each filter cookie expires three days after this reset, measured in server local time.
        SampleType_Cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(SampleType_Cookie);

        HttpCookie Platform_Cookie = new HttpCookie("MailBox_Platform");
        Platform_Cookie.Value = cldd_Platform.SelectedIndex.ToString();
        Platform_Cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(Platform_Cookie);

        HttpCookie TeamType_Cookie = new HttpCookie("MailBox_TeamType");
        TeamType_Cookie.Value = cldd_TeamType.SelectedIndex.ToString();
        TeamType_Cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(TeamType_Cookie);

        // End 2013.09.07 ------------------
    }

    protected void gv_MailBoxList_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        mv_MailBox.ActiveViewIndex = 1;
        // TeamTypeNo must be one of the grid's data keys, because it chooses which tabs the menu
        // query returns.
        PopulateMenuTab(gv_MailBoxList.SelectedDataKey["TeamTypeNo"].ToString());
        
        // 선택된 Mail_BOX 가 없을 경우 상세정보를 Hide
        if (this.gv_MailBoxList.SelectedIndex >= 0)
        {
            pn_MailBox_Detail.Visible = true;
            pn_MailBox_Status.Visible = true;
            bt_ChangeDetail.Visible = true;
            bt_ChangeStatus.Visible = true;
            // Putting both views back into read-only stops an edit or insert left over from a
            // previous row from carrying over to the new selection.
            dv_MailBox_Detail.ChangeMode(DetailsViewMode.ReadOnly);
            dv_MailBox_Status.ChangeMode(DetailsViewMode.ReadOnly);
        }
        else
        {
            // A SelectedIndex of -1 means no mail box is selected, so the whole selected-mailbox
            // panel is hidden.
            this.pn_SelectedMailBox.Visible = false;
        }
        
    }

    protected void mv_MailBox_OnActiveViewIndexChanged(object sender, EventArgs e)
    {
        // Keeps the toolbar in step with the view: in the list, the add cell shows, the back link
        // hides and the selection is cleared.
        switch (mv_MailBox.ActiveViewIndex)
        {
            case 0:
                td_AddNewMailBox.Visible = true;
                lbt_BackToTheList.Visible = false;
                gv_MailBoxList.SelectedIndex = -1;
                break;
            case 1: td_AddNewMailBox.Visible = false;
                lbt_BackToTheList.Visible = true;
                break;
            default:
                break ;
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "AddNewMailBox":
                // A new mail box has no team type yet, so "-1" is passed as the menu query
                // condition.
                mv_MailBox.ActiveViewIndex = 1;
                
            // MailBox Detail defalt - InsertMode
                
            PopulateMenuTab("-1");

            bt_ChangeDetail.Visible = false;
            pn_MailBox_Detail.Visible = true;
            pn_MailBox_Status.Visible = false;
            // Insert mode shows an empty form, and the status panel is hidden because a record
            // that does not exist yet has no status.
            dv_MailBox_Detail.ChangeMode(DetailsViewMode.Insert);
            break;

        case "ChangeDetail":
            // "UD" tells sqldvMailBox_OnUpdating to copy the manager list selections into the
            // update parameters.
            hf_UpdateTransaction.Value = "UD";
            dv_MailBox_Detail.ChangeMode(DetailsViewMode.Edit);
            this.bt_ChangeDetail.Visible = false;
            this.pn_MailBox_Status.Visible = false;
            // In read-only mode dv_OnDataBound hides this last row; in edit mode it is shown
            // again.
            dv_MailBox_Detail.Rows[dv_MailBox_Detail.Rows.Count - 1].Visible = true;
            break;
        case "ChangeStatus":
            // "US" marks a status edit, so sqldvMailBox_OnUpdating leaves the manager parameters
            // as they are.
            hf_UpdateTransaction.Value = "US";
            dv_MailBox_Status.ChangeMode(DetailsViewMode.Edit);
            bt_ChangeStatus.Visible = false;
            pn_MailBox_Detail.Visible = false;
            dv_MailBox_Status.Rows[dv_MailBox_Status.Rows.Count - 1].Visible = true;
            break;

        case "Cancel" :
            // Cancel restores the same panel and button state that selecting a row sets up.
            pn_MailBox_Detail.Visible = true;
            pn_MailBox_Status.Visible = true;
            bt_ChangeDetail.Visible = true;
            bt_ChangeStatus.Visible = true;
            dv_MailBox_Detail.ChangeMode(DetailsViewMode.ReadOnly);
            dv_MailBox_Status.ChangeMode(DetailsViewMode.ReadOnly);
            break;

        case "AddNewMember":
            dv_Member.ChangeMode(DetailsViewMode.Insert);
            break;
        case "Close_Member":
            gv_Member.SelectedIndex = -1;
            dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
            break;
        case "AddNewSample" :
            dv_Sample.ChangeMode(DetailsViewMode.Insert);
            break;
        case "SearchSamples":
            // The search list lives inside dv_Sample's template, so it is found by ID and rebound
            // to run its query again.
            ListBox lb_SearchSample = (ListBox)dv_Sample.FindControl("lb_SearchedSample");
            lb_SearchSample.DataBind();
            break;
        case "Close_Sample":
            // Clearing the grid selection and returning to read-only closes the sample form.
            gv_Sample.SelectedIndex = -1;
            dv_Sample.ChangeMode(DetailsViewMode.ReadOnly);
            break;
        default :
            break;
        }
    }

    protected void mv_SelectedMailBox_OnActiveViewChanged(object sender, EventArgs e)
    {
        // Each tab switch rebinds the newly shown view.
        MenuTabReset(mv_SelectedMailBox.ActiveViewIndex);
    }

    private void MenuTabReset(int activeIndex)
    {
        // View 0 rebinds the detail view, 1 the member grids and 2 the sample grids; any other
        // index does nothing.
        switch (activeIndex) 
        {
            case 0:
                dv_MailBox_Detail.ChangeMode(DetailsViewMode.ReadOnly);
                dv_MailBox_Detail.DataBind();
                break;
            case 1 :
                gv_Member.DataBind();
                // The selection is cleared after binding, so no member row stays selected when the
                // tab is reopened.
                gv_Member.SelectedIndex = -1;
                gv_HistoryMember.DataBind();                
                break;
            case 2 :
                gv_Sample.DataBind();
                gv_Sample.SelectedIndex = -1;
                gv_HistorySample.DataBind();
                break;
            default :
                break ;
        }
    }

    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        // Menu values are view indexes filled in from the TabValue column; a value that is not
        // numeric would throw here.
        mv_SelectedMailBox.ActiveViewIndex = Convert.ToInt32(e.Item.Value);
    }

    private void PopulateMenuTab(string TeamTypeNo)
    {
        // The team type is passed as the default of the Condition1 parameter, and the data source
        // is then run directly.
        sql_mnMenuTab.SelectParameters["Condition1"].DefaultValue = TeamTypeNo;
        // The cast needs the data source to return a DataView, which SqlDataSource does in DataSet
        // mode.
        DataView dv_Menu = (DataView)sql_mnMenuTab.Select(DataSourceSelectArguments.Empty);
        mn_MenuTab.Items.Clear();
        MenuItem mi_Menu;
        // Rows are read from the underlying table, so each row becomes one item with TabName as
        // its text and TabValue as its value.
        foreach (DataRow dr in dv_Menu.Table.Rows)
        {
            mi_Menu = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            mn_MenuTab.Items.Add(mi_Menu);
        }
        // 첫번째 메뉴를 선택 해 놓음 ( Detail )
        if (mn_MenuTab.Items.Count > 0)
        {
            // Selecting the first item and switching to its view can raise
            // mv_SelectedMailBox_OnActiveViewChanged, which rebinds that tab; with no rows, the
            // view stays unchanged.
            mn_MenuTab.Items[0].Selected = true;
            mv_SelectedMailBox.ActiveViewIndex = Convert.ToInt32(mn_MenuTab.SelectedValue);
        }
    }

    //-- Disable 250선용
    protected void dv_OnItemUpdated(object sender, EventArgs e)
    {
        // Shows the panels and edit buttons again that ChangeDetail or ChangeStatus hid.
        pn_MailBox_Detail.Visible = true;
        pn_MailBox_Status.Visible = true;
        bt_ChangeDetail.Visible = true;
        bt_ChangeStatus.Visible = true;
    }

    //-- 매니저 리스트에 현 Mail_Box 의 매니저 선택
    protected void lbManagerList_OnDataBound(object sender, EventArgs e)
    {
        // One handler serves both manager list boxes and tells them apart by ID.
        ListBox box = (ListBox)sender;

        // 현재 변경 중인 Mailbox 의 원본 담당자
        if (box.ID == "lb_ManagerList" && ((TextBox)dv_MailBox_Detail.FindControl("tb_OriginManagerNo")).Text.Trim().Length > 0)
        {
            // The original manager number is preselected, then cleared so a later rebind does not
            // overwrite the user's new choice.
            box.SelectedValue = ((TextBox)dv_MailBox_Detail.FindControl("tb_OriginManagerNo")).Text;
            ((TextBox)dv_MailBox_Detail.FindControl("tb_OriginManagerNo")).Text = "";
        }

        // 현재 변경 중인 Mailbox 원본 담당자의 백업 담당자
        if (box.ID == "lb_BackupManagerList" && ((TextBox)dv_MailBox_Detail.FindControl("tb_OriginBackupManagerNo")).Text.Trim().Length > 0)
        {
            // Same pattern for the backup manager: preselect once, then clear the source text box.
            box.SelectedValue = ((TextBox)dv_MailBox_Detail.FindControl("tb_OriginBackupManagerNo")).Text;
            ((TextBox)dv_MailBox_Detail.FindControl("tb_OriginBackupManagerNo")).Text = "";
        }
    }

    //--250선용 수정 이벤트 넘기기
    protected void sqldvMailBox_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Only detail edits take the managers from the list boxes; status edits skip this.
        if (this.hf_UpdateTransaction.Value == "UD")
        {
            e.Command.Parameters["@ManagerNo"].Value = ((ListBox)dv_MailBox_Detail.FindControl("lb_ManagerList")).SelectedValue;
            e.Command.Parameters["@BackUpManagerNo"].Value = ((ListBox)dv_MailBox_Detail.FindControl("lb_BackupManagerList")).SelectedValue;
        }
    }

    //-- 등록 시, 파라미터 넘기기 ( 필수 아님 )
    protected void sqldvMailBox_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // An empty string is passed when no manager is selected.
        e.Command.Parameters["@ManagerNo"].Value = ((ListBox)dv_MailBox_Detail.FindControl("lb_ManagerList")).SelectedValue;
        e.Command.Parameters["@BackUpManagerNo"].Value = ((ListBox)dv_MailBox_Detail.FindControl("lb_BackupManagerList")).SelectedValue;

        // 추가 하면서 해당 검체분류의 cldd 로 이동.
        this.cldd_SampleType.SelectedValue = ((ListControl)(Sam3_Controls.CodeListRadioButtonList)dv_MailBox_Detail.FindControl("clrbl_SampleType")).SelectedValue.ToString();
        // The filter drop-downs are moved to the new mail box's sample type, platform and team
        // type so it appears in the list after OnInserted rebinds it. A value missing from a
        // drop-down would throw.
        this.cldd_Platform.SelectedValue = ((ListControl)(Sam3_Controls.CodeListRadioButtonList)dv_MailBox_Detail.FindControl("clrbl_Platform")).SelectedValue.ToString();
        this.cldd_TeamType.SelectedValue = ((ListControl)(Sam3_Controls.CodeListRadioButtonList)dv_MailBox_Detail.FindControl("clrbl_TeamType")).SelectedValue.ToString();                
    }

    //-- 등록 완료 시, 조회된 배치 리스트에서 선택
    protected void sqldvMailBox_OnInserted(object sender, EventArgs e)
    {
        mv_MailBox.ActiveViewIndex = 0;
        this.gv_MailBoxList.DataBind();
        // After a descending sort on OMDTeamNo, index 0 selects the row with the highest number,
        // which is taken to be the new mail box.
        this.gv_MailBoxList.Sort("OMDTeamNo", SortDirection.Descending);
        gv_MailBoxList.SelectedIndex = 0; 

        // Rebinds the detail view so it shows the newly selected row.
        this.dv_MailBox_Detail.DataBind();
    }

    protected void dv_OnDataBound(object sender, EventArgs e)
    {
        // With no record, both the detail and status panels are hidden.
        if (this.dv_MailBox_Detail.Rows.Count == 0 ) 
        {
            this.pn_MailBox_Detail.Visible = false;
            this.pn_MailBox_Status.Visible = false;
        }
        else if (this.dv_MailBox_Detail.CurrentMode == DetailsViewMode.ReadOnly && this.dv_MailBox_Detail.Rows.Count > 0 ) 
        {
            // In read-only mode the last row of each view is hidden and its change button is
            // shown; ChangeDetail and ChangeStatus show that row again.
            this.dv_MailBox_Detail.Rows[this.dv_MailBox_Detail.Rows.Count - 1].Visible = false;
            this.bt_ChangeDetail.Visible = true;
        }
        if (this.dv_MailBox_Status.CurrentMode == DetailsViewMode.ReadOnly && this.dv_MailBox_Status.Rows.Count > 0)
        {
            this.dv_MailBox_Status.Rows[this.dv_MailBox_Status.Rows.Count - 1].Visible = false;
            this.bt_ChangeStatus.Visible = true;
        }

        // This check runs after the branches above, so an unchecked cb_Status hides the detail
        // change button even if it was just shown.
        if (this.cb_Status.Checked == false )
        {
            bt_ChangeDetail.Visible = false;
        }
    }

    protected void dv_Member_OnDataBound(object sender, EventArgs e)
    {
        // Only insert mode relabels the header; other modes keep the label text from the template.
        if (dv_Member.CurrentMode == DetailsViewMode.Insert)
        {
            ((Label)dv_Member.FindControl("lbl_dvHeader")).Text = "New Processor";
        }
    }
    protected void sql_dv_Member_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // The new member's ProcessorNo comes from the searched-member list, or an empty string if
        // nothing is selected.
        e.Command.Parameters["@ProcessorNo"].Value = ((ListBox)(dv_Member.FindControl("lb_SearchedMember"))).SelectedValue.ToString();
    }
    protected void gv_Member_Reset(object sender, EventArgs e)
    {
        // Rebinds the member tab and clears its selection, the same as switching to tab 1.
        MenuTabReset(1);
    }

    protected void dv_Sample_OnDataBound(object sender, EventArgs e)
    {
        if (dv_Sample.CurrentMode == DetailsViewMode.Insert)
        {
            ((Label)dv_Sample.FindControl("lbl_dvHeader")).Text = "New Sample"; 
        }
    }
    protected void sql_dv_Sample_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // The new sample's SampleNo comes from the searched-sample list, filled by the
        // SearchSamples command.
        e.Command.Parameters["@SampleNo"].Value = ((ListBox)(dv_Sample.FindControl("lb_SearchedSample"))).SelectedValue.ToString();
    }
    protected void gv_Sample_Reset(object sender, EventArgs e)
    {
        // Rebinds the sample tab and clears its selection, the same as switching to tab 2.
        MenuTabReset(2);
    }

}
