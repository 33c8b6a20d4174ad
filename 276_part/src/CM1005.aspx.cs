#pragma warning disable 1591

using System;
using System.Web.UI.WebControls;


/// <summary>
/// CM1005 class.
/// </summary>
public class CM1005 : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// lbl_MenuTitle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    
    /// <summary>
    /// pn_MenuTitle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    
    /// <summary>
    /// sql_ddUserTeam control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::telririx.PhoenixSqlDataSource sql_ddUserTeam;
    
    /// <summary>
    /// dd_UserTeam control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList dd_UserTeam;
    
    /// <summary>
    /// lbl_LastName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_LastName;
    
    /// <summary>
    /// tb_LastName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox tb_LastName;
    
    /// <summary>
    /// lbl_FirstName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_FirstName;
    
    /// <summary>
    /// tb_FirstName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox tb_FirstName;
    
    /// <summary>
    /// cb_Status control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.CheckBox cb_Status;
    
    /// <summary>
    /// bt_Search control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button bt_Search;
    
    /// <summary>
    /// ibt_AddNewSample control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton ibt_AddNewSample;
    
    /// <summary>
    /// lbl_ibtAddNewSample control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lbl_ibtAddNewSample;
    
    /// <summary>
    /// td_AddNew control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td_AddNew;
    
    /// <summary>
    /// lbt_BackTotheList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    
    /// <summary>
    /// lbl_Application control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_Application;
    
    /// <summary>
    /// cldd_Application control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Sam3_Controls.CodeListDropDown cldd_Application;
    
    /// <summary>
    /// lbl_JobType control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_JobType;
    
    /// <summary>
    /// sql_cldd_JobType control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::telririx.PhoenixSqlDataSource sql_cldd_JobType;
    
    /// <summary>
    /// cldd_JobType control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList cldd_JobType;
    
    /// <summary>
    /// lbl_Team control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_Team;
    
    /// <summary>
    /// ddd_TeamList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Sam3_Controls.DataDropDownList ddd_TeamList;
    
    /// <summary>
    /// lbl_Count control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_Count;
    
    /// <summary>
    /// pn_SearchBox control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel pn_SearchBox;
    
    /// <summary>
    /// sql_gvUserList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::telririx.PhoenixSqlDataSource sql_gvUserList;
    
    /// <summary>
    /// lbl_Message control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    
    /// <summary>
    /// gv_UserList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.GridView gv_UserList;
    
    /// <summary>
    /// mvv_SearchedUser control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.View mvv_SearchedUser;
    
    /// <summary>
    /// sql_fvUserHeader control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::telririx.PhoenixSqlDataSource sql_fvUserHeader;
    
    /// <summary>
    /// fv_UserHeader control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.FormView fv_UserHeader;
    
    /// <summary>
    /// lbl_Tab1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lbl_Tab1;
    
    /// <summary>
    /// td_Tab1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td_Tab1;
    
    /// <summary>
    /// lbl_Tab2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lbl_Tab2;
    
    /// <summary>
    /// td_Tab2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td_Tab2;
    
    /// <summary>
    /// lbl_Tab3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lbl_Tab3;
    
    /// <summary>
    /// td_Tab3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td_Tab3;
    
    /// <summary>
    /// iframe_User control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_User;
    
    /// <summary>
    /// mvv_SelectedUser control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.View mvv_SelectedUser;
    
    /// <summary>
    /// mv_User control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.MultiView mv_User;
    
    /// <summary>
    /// lbl_ErrorMessage control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    
    /// <summary>
    /// pn_ErrorMessage control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    protected void Page_Load(object sender, EventArgs e) {
        lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"]);
        if (!IsPostBack) {
            dd_UserTeam.DataBind();
        }
    }
    
    protected void gvUserList_OnSelectedIndexChanged(object sender, EventArgs e) {
        try {
            // The detail pages loaded in the iframe read the selection from session rather than
            // from the query string, so these keys must be set before the iframe source is
            // assigned.
            Session["SelectedUserNo"] = gv_UserList.SelectedValue.ToString();
            // Reading by SelectedIndex requires JobTypeNo and TeamNo to be listed among the grid's
            // DataKeyNames; a missing key throws and is reported through the catch below.
            Session["SelectedUserRoleNo"] = gv_UserList.DataKeys[gv_UserList.SelectedIndex].Values["JobTypeNo"];
            bool hasAccess = false;
            // The viewer is treated as having access to every team when dd_UserTeam holds exactly
            // one item fewer than ddd_TeamList, that one extra entry in ddd_TeamList being taken
            // as a non-team item such as a blank or "all" choice. If either list gains or loses
            // such an entry, this count test grants or denies full access wrongly.
            if (dd_UserTeam.Items.Count == ddd_TeamList.Items.Count - 1) {
                hasAccess = true;
            } else {
                // Otherwise access is granted only when the selected row's TeamNo matches one of
                // the viewer's own teams. An empty dd_UserTeam leaves hasAccess false, so only the
                // first tab is shown.
                foreach (ListItem item in dd_UserTeam.Items) {
                    // The string comparison is exact, so TeamNo must format the same way as the
                    // dropdown item values.
                    if (item.Value == gv_UserList.DataKeys[gv_UserList.SelectedIndex].Values["TeamNo"].ToString()) {
                        hasAccess = true;
                        break;
                    }
                }
            }
            // Attributes.Add is repeated on every selection, and the page is then rendered with
            // the detail view active.
            iframe_User.Attributes.Add("src", "CM1005a.aspx");
            mv_User.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;
            td_AddNew.Visible = false;
            // Tab visibility is applied after the view switch so that tabs 2 and 3 follow the
            // access result worked out above.
            Tab_Control(hasAccess);
        } catch (Exception ex) {
            lbl_ErrorMessage.Text = "gvUserList_OnSelectedIndexChanged:" + ex.Message;
        }
    }
    
    protected void sqlgvUserList_OnSelected(object sender, SqlDataSourceStatusEventArgs e) {
        // The data source reports "1000" through an output parameter when the result set was
        // capped. A null parameter value would throw here, so the query must always set it.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() == "1000") {
            lbl_Message.Text = "Refine the search criteria. Your search returned more than 1000 results.";
            return;
        }
        // A single space is written instead of an empty string, which clears any earlier warning
        // while still giving the label text.
        lbl_Message.Text = " ";
    }
    
    protected void ddUserTeam_OnDataBound(object sender, EventArgs e) {
        // The add-new cell is shown only when the viewer belongs to at least one team, so viewers
        // with no teams cannot start a new user.
        if (dd_UserTeam.Items.Count > 0) {
            td_AddNew.Visible = true;
        }
    }
    
    protected void mvUser_SearchedUser(object sender, EventArgs e) {
        try {
            mv_User.ActiveViewIndex = 0;
            gv_UserList.DataBind();
            // Clearing the selection after rebinding makes picking the same row again raise
            // SelectedIndexChanged once more.
            gv_UserList.SelectedIndex = -1;
            // This repeats the team check from ddUserTeam_OnDataBound because dd_UserTeam is bound
            // only on the first load, so that handler does not run on postbacks.
            if (dd_UserTeam.Items.Count > 0) {
                td_AddNew.Visible = true;
            }
            lbt_BackTotheList.Visible = false;
        } catch (Exception ex) {
            lbl_ErrorMessage.Text = "mvUser_SearchedUser:" + ex.Message;
        }
    }
    
    /// <summary>
    /// Marking the exception as handled keeps a SQL failure from ending the request; the message is
    /// shown on the page and the grid or form renders without data.
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e) {
        if (e.Exception != null) {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }
    
    protected void bt_Click(object sender, CommandEventArgs e) {
        try {
            // The value "-1" in session marks a new user for the header form and the detail page
            // loaded in the iframe.
            Session["SelectedUserNo"] = "-1";
            Session["SelectedUserRoleNo"] = "-1";
            // A new user gets full tab access because it has no team yet to check against.
            Tab_Control(true);
            fv_UserHeader.DataBind();
            mv_User.ActiveViewIndex = 1;
            td_AddNew.Visible = false;
            lbt_BackTotheList.Visible = true;
            iframe_User.Attributes.Add("src", "CM1005b.aspx");
            // This runs after Tab_Control, which always shows tab 1, so that the first tab is
            // hidden for new users; swapping the order would make it visible again.
            td_Tab1.Visible = false;
        } catch (Exception ex) {
            lbl_ErrorMessage.Text = "bt_Click:" + ex.Message;
        }
    }
    
    /// <summary>
    /// Tab 1 is always shown; tabs 2 and 3 follow Access. Callers that need different visibility
    /// must change it after calling this method.
    /// </summary>
    private void Tab_Control(bool Access) {
        td_Tab1.Visible = true;
        td_Tab2.Visible = Access;
        td_Tab3.Visible = Access;
    }
}
#pragma warning restore 1591
