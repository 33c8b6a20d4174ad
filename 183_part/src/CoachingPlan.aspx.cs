/*
 * Runs a two-view coaching plan page: view 0 holds the filters and result grid, and view 1 shows
 * the detail for one selected row. On the first request it fills six drop-down lists through
 * PhoenixUtils and opens view 0. Choosing a grid row copies that row's key values into the detail
 * labels, switches to view 1 and binds the detail grid. Menu clicks and the back button move
 * between views through sub_Menu.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using telririx;

public class ojt_CoachingPlan : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected Menu MenuMain;
    protected Panel One;
    protected DropDownList ddl_OJT;
    protected DropDownList ddl_Manager;
    protected DropDownList ddl_Trainee;
    protected DropDownList ddl_Platform;
    protected DropDownList ddl_AuditStream;
    protected DropDownList ddl_Recommendation;
    protected Button btn_Go;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewExcel;
    protected Panel pnl_001;
    protected GridView dgv_Excel;
    protected GridView dgv_Primary;
    protected PhoenixSqlDataSource sql_Primary;
    protected View View0_Main;
    protected Label Label1;
    protected Label lbl_OjtTitle;
    protected Label Label3;
    protected Label lbl_Trainee;
    protected Label Label5;
    protected Label lbl_Manager;
    protected Label Label7;
    protected Label lbl_ClaimID;
    protected Label Label9;
    protected Label lbl_Sample;
    protected Table tbl_1;
    protected GridView dgv_Detail;
    protected Button btn_Main;
    protected View View1_Detail;
    protected MultiView MultiViewMain;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            // The query-string value is HTML-encoded before it becomes label text, so markup
            // passed in the URL is shown as text.
            this.lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);

            sub_Menu(0);

            string[] strOption1 = { "Option" };
            string[] strCommand1 = { "ojt_Trainee" };

            // All six lists use the same source name and the same "Option" parameter and differ
            // only in the command value, which picks which list comes back.
            PhoenixUtils.sub_DropDownWithCode(ddl_Trainee, "ojt_DropDownList", strOption1, strCommand1);

            string[] strCommand2 = { "ojt_Manager" };

            PhoenixUtils.sub_DropDownWithCode(ddl_Manager, "ojt_DropDownList", strOption1, strCommand2);

            string[] strCommand3 = { "ojt_Title" };

            PhoenixUtils.sub_DropDownWithCode(ddl_OJT, "ojt_DropDownList", strOption1, strCommand3);

            string[] strCommand4 = { "ojt_Platform" };

            PhoenixUtils.sub_DropDownWithCode(ddl_Platform, "ojt_DropDownList", strOption1, strCommand4);

            string[] strCommand5 = { "ojt_AuditStream" };

            PhoenixUtils.sub_DropDownWithCode(ddl_AuditStream, "ojt_DropDownList", strOption1, strCommand5);

            string[] strCommand6 = { "ojt_Recommendation" };

            PhoenixUtils.sub_DropDownWithCode(ddl_Recommendation, "ojt_DropDownList", strOption1, strCommand6);

        }
    }

    #region Event
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // The menu item's Value must be an integer string that is also a view index, for example
        // "1" for the detail view; any other text makes int.Parse throw.
        int Item_Number = int.Parse(e.Item.Value);

        sub_Menu(Item_Number);

    }

    // dgv_Primary 의 Row '이벤트' 시킬 때..
    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {

    }
    // dgv_Primary 의 Row '선택' 했을 때..
    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        // These keys must be data keys of dgv_Primary, and a null value for any of them would
        // throw on ToString.
        lbl_Trainee.Text = dgv_Primary.SelectedDataKey["Trainee"].ToString();
        lbl_ClaimID.Text = dgv_Primary.SelectedDataKey["ClaimID"].ToString();
        lbl_Manager.Text = dgv_Primary.SelectedDataKey["Manager"].ToString();
        lbl_OjtTitle.Text = dgv_Primary.SelectedDataKey["OjtTitle"].ToString();
        lbl_Sample.Text = dgv_Primary.SelectedDataKey["SampleTitle"].ToString();

        // The page switches to the detail view before the detail grid is bound.
        sub_Menu(1);

        string[] strFilter1 = { "Option" };
        string[] strCommand1 = { "Detail" };

        // Only the fixed "Detail" command is passed here, so nothing from the selected row goes
        // into this call.
        PhoenixUtils.sub_GridView(dgv_Detail, "ojt_CoachingActionPlan", strFilter1, strCommand1);
    }

    // Menu 를 구성하고 선택사항을 '이동'시키는 곳..
    protected void sub_Menu(int i)
    {
        // The same i indexes both the views and the menu items, so their order must match; an
        // out-of-range i throws.
        MultiViewMain.ActiveViewIndex = i;

        // Nothing here disables an item again, so a menu item stays enabled once its view has been
        // shown.
        MenuMain.Items[i].Enabled = true;
        MenuMain.Items[i].Selected = true;
    }

    protected void btn_Main_Click(object sender, EventArgs e)
    {
        sub_Menu(0);
    }
    #endregion
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow dgi in dgv_Primary.Rows)
        {
            try
            {
                // A row without this link button throws here, and the catch below skips to the
                // next row.
                LinkButton lkb = (LinkButton)dgi.FindControl("lbt_ClaimID");
                // The client script gets the row's first data key, so a key of 42 gives
                // "ShowEtoEDetail2('42'); return false;", and the return false stops the postback.
                lkb.OnClientClick = "ShowEtoEDetail2('" + dgv_Primary.DataKeys[dgi.RowIndex].Value.ToString() + "'); return false;";
            }
            catch (Exception)
            {
                continue;
            }
        }
    }
    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // The file name uses the selected OJT title; with no selected item, SelectedItem is
            // null, the exception is swallowed and nothing is exported.
            UtilsForGridview.ExportToExcel(dgv_Excel, "Coaching_Action_Plan_" + ddl_OJT.SelectedItem.ToString());
        }
        catch (Exception)
        {

        }
    }
    protected void btn_Go_Click(object sender, EventArgs e)
    {
        // This only makes the result panel visible and does no data binding itself.
        pnl_001.Visible = true;
    }
}
