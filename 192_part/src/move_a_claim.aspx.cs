/*
 * Lets a user look up claims by sample type and report month, pick one from a grid, and view its
 * header and reopen details. Page_Load restores the last filter choices from cookies, and
 * gvSearched_Reset saves them and rebinds the claim grid. The grid's data source reports whether
 * the search was capped and, together with the Mode query string, decides whether column 6 shows.
 * Selecting a row stores its keys in Session and switches to the detail views, where the Reopen
 * button is shown or hidden from the audit stage label.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;


public class Admin_Move_A_Claim : System.Web.UI.Page, IRequiresSessionState
{
    protected ScriptManager sm_AA2002;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected DropDownList dd_Month;
    protected Label lbl_ClaimID;
    protected TextBox tb_ClaimID;
    protected Button bt_Search;
    protected Panel pn_SearchBox;
    protected telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected Label lbl_MoreThan100;
    protected GridView gv_ClaimList;
    protected View mvv_ClaimList;
    protected SAM3_Control_AE1000_Header_Only uc_Header;
    protected View mvv_E2EHeader;
    protected SAM3_Control_UN1000_Header_Only uc_UNHeader;
    protected View mvv_UNHeader;
    protected MultiView mv_Header;
    protected telririx.PhoenixSqlDataSource sql_dvReopen;
    protected TextBox tb_Transaction;
    protected Label lbl_Reopen;
    protected Button bt_Reopen;
    protected DetailsView dv_Reopen;
    protected Panel pn_Reopen;
    protected View mvv_DetailClaim;
    protected MultiView mv_UpdateClaims;
    protected Panel pn_filter;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
    }
    protected new HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is absent, ToString throws and the error label shows "MenuTitle"
                // instead of a title.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception Ex)
            { lbl_ErrorMessage.Text = "MenuTitle"; }

            try
            {
                // A missing cookie, a non-numeric value or an index the list cannot take all end
                // in the empty catch, which keeps the default selection.
                if (Request.Cookies["FindAClaim_SampleType"].Value != null)
                {
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["FindAClaim_SampleType"].Value);
                }
            }
            catch { }
            try
            {
                if (Request.Cookies["FindAClaim_ReportMonth"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["FindAClaim_ReportMonth"].Value);
                }
            }
            catch { }

        }
    }

    protected void cldd_SampleType_OnInit(object sender, EventArgs e)
    {
        Sam3_Controls.CodeListDropDown cldd = (Sam3_Controls.CodeListDropDown)sender;
        // This runs at Init, before Page_Load restores the saved index, so in RW mode the list is
        // built with the added filter excluding LookUpCode 8.
        if (!String.IsNullOrEmpty(Request.QueryString["Mode"]) && Request.QueryString["Mode"].Equals("RW")) 
        {
            cldd.ExtraCondition = " AND LookUpCode != 8";
        }
    }

    protected void gvSearched_Reset(object sender, EventArgs e)
    {
        // Selected indexes, not values, are stored for three days so a later first visit reopens
        // with the same filter.
        HttpCookie cooki = new HttpCookie("FindAClaim_SampleType");
        cooki.Value = cldd_SampleType.SelectedIndex.ToString();
        cooki.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cooki);

        HttpCookie cooki2 = new HttpCookie("FindAClaim_ReportMonth");
        cooki2.Value = dd_Month.SelectedIndex.ToString();
        cooki2.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cooki2);

        try
        {
            // Switching back to the list view and rebinding also clears any earlier row selection
            // and returns to the first page.
            mv_UpdateClaims.ActiveViewIndex = 0;
            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex = -1;
            gv_ClaimList.PageIndex = 0;

        }
        catch (Exception Ex)
        { lbl_ErrorMessage.Text = "gvSearched_Reset:" + Ex.Message; }
    }

    protected void sqlgvClaimList_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {

        // The select command must carry an @ReturnMessage parameter; "100" means the results were
        // cut off at 100 rows. A blank label clears the warning from an earlier search.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() == "100")
        {
            lbl_MoreThan100.Text = "Refine the search criteria. Your search returned more than 100 results.";
        }
        else
        {
            lbl_MoreThan100.Text = " ";
        }

        // Mode R hides the seventh column (index 6) and RW shows it. Any other or missing Mode
        // leaves it as the markup set it.
        if (!String.IsNullOrEmpty(Request.QueryString["Mode"]) && Request.QueryString["Mode"].Equals("R"))
        {
            gv_ClaimList.Columns[6].Visible = false;
            return;
        }
        if (!String.IsNullOrEmpty(Request.QueryString["Mode"]) && Request.QueryString["Mode"].Equals("RW"))
        {
            gv_ClaimList.Columns[6].Visible = true;
        }
    }

    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow oRow in gv_ClaimList.Rows)
        {

            try
            {
                LinkButton lbt_ClaimIDcontrol = (LinkButton)oRow.FindControl("lbt_ClaimID");
                // Each claim link runs ShowClaimAuditInfo in the browser with that row's key, and
                // "return false" stops the postback. A failure on one row sets the error label,
                // and the loop still goes on to the remaining rows.
                lbt_ClaimIDcontrol.OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[oRow.RowIndex].Value.ToString() + "'); return false;";

            }
            catch (Exception Ex)
            { lbl_ErrorMessage.Text = "gvClaimList_OnDataBound:" + Ex.Message; }


        }
    }

    protected void gvClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // SelectedValue is the first data key, and OldorNew and ERTeamTypeNo must also be data
            // key names. Otherwise SelectedDataKey throws and the catch reports it.
            string strUniqueClaimNo = gv_ClaimList.SelectedValue.ToString();

            Session["OldorNew"] = gv_ClaimList.SelectedDataKey["OldorNew"].ToString();
            Session["ERTeamTypeNo"] = gv_ClaimList.SelectedDataKey["ERTeamTypeNo"].ToString();
            Session["UniqueClaimNo"] = strUniqueClaimNo;
            mv_UpdateClaims.ActiveViewIndex = 1;
            mv_Header.ActiveViewIndex = 1;
            uc_UNHeader.refresh(strUniqueClaimNo, "-1", cldd_SampleType.SelectedValue);

            // set detail and edit form mode
            Page_Mode("DefaultDetailView");
        }
        catch (Exception Ex)
        { lbl_ErrorMessage.Text = "gvClaimList_OnSelectedIndexChanged:" + Ex.Message; }

    }

    protected void dv_Reopen_OnDataBound(object sender, EventArgs e)
    {
        // Only a read-only bind recalculates the button, so in edit mode it stays hidden as
        // Page_Mode left it.
        if(dv_Reopen.CurrentMode == DetailsViewMode.ReadOnly)
        {
            Control_ChangeButton();
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Reopen":
                // Reopen switches the details view to edit, sets the transaction text to "U1" and
                // then hides the Reopen button. Cancel returns to the default read-only state.
                dv_Reopen.ChangeMode(DetailsViewMode.Edit);
                tb_Transaction.Text = "U1";
                Page_Mode(e.CommandName);
                break;
            case "Cancel":
                Page_Mode("DefaultDetailView"); 

                break;
        }
    }

    private void Page_Mode(string mode)
    {
        switch (mode)
        {
            case "DefaultDetailView":
                // Clearing the transaction text before returning to read-only means a cancelled
                // reopen leaves no "U1" behind.
                tb_Transaction.Text = "";
                dv_Reopen.ChangeMode(DetailsViewMode.ReadOnly);
                pn_Reopen.Visible = true;
                Control_ChangeButton();
                break;

            case "Reopen":
                bt_Reopen.Visible = false;
                break;
        }
    }

    private void Control_ChangeButton()
    {
        // This lookup sits outside the try, so a missing lbl_AuditStage is not reported by this
        // method's catch.
        string strAuditStageNo = ((Label)dv_Reopen.FindControl("lbl_AuditStage")).Text;
        try
        {
            // These are exact, case-sensitive matches on the displayed stage text. Any other
            // stage, for example "Closed", hides the button.
            if (strAuditStageNo == "New RPA" || strAuditStageNo == "RPA Hold" 
                || strAuditStageNo == "New")
            {
                bt_Reopen.Visible = true;
            }
            else
            {
                bt_Reopen.Visible = false;
            }
        }
        catch (Exception Ex)
        { lbl_ErrorMessage.Text = "Control_ChangeButton: AuditStageNo - Reopen Button:" + Ex.Message; }
    }
}
