/// <summary>
/// An ASP.NET Web Forms page that shows one of two grid reports inside a MultiView and can export
/// the visible grid to Excel. A menu click picks the view from the clicked item's value and rebinds
/// only that view's grid. The Refresh command resets the page to the first view and rebinds both
/// grids. The Excel button reads the MultiView's active index, so the view chosen last decides
/// which grid is exported. Errors from switching views or exporting are written to the error label
/// instead of propagating.
/// </summary>
public class AR3001 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.ScriptManager SM_Anal_Inventory_Report;
    
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    
    protected global::Sam3_Controls.DataDropDownList ddd_Unit;
    
    protected global::telririx.PhoenixSqlDataSource sql_dd_UnitMember;
    
    protected global::System.Web.UI.WebControls.DropDownList dd_UnitMember;
    
    protected global::Sam3_Controls.DataDropDownList ddd_FromMonth;
    
    protected global::System.Web.UI.WebControls.Label lbl_Between;
    
    protected global::Sam3_Controls.DataDropDownList ddd_ToMonth;
    
    protected global::System.Web.UI.WebControls.Button bt_Refresh;
    
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    
    protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
    
    protected global::telririx.PhoenixSqlDataSource sql_dd_SampleTitle;
    
    protected global::System.Web.UI.WebControls.DropDownList dd_SampleTitle;
    
    protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;
    
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
    
    protected global::System.Web.UI.UpdateProgress Ups_Wait;
    
    protected global::System.Web.UI.WebControls.Panel pn_Search;
    
    protected global::System.Web.UI.WebControls.Menu Mn_InvReportType;
    
    protected global::telririx.PhoenixSqlDataSource sql_gv_ByGroup;
    
    protected global::System.Web.UI.WebControls.GridView gv_ByGroup;
    
    protected global::System.Web.UI.WebControls.View mvv_ByUnit;
    
    protected global::telririx.PhoenixSqlDataSource sql_gv_ByAnalyst;
    
    protected global::System.Web.UI.WebControls.GridView gv_ByAnalyst;
    
    protected global::System.Web.UI.WebControls.View mvv_ByAnalyst;
    
    protected global::System.Web.UI.WebControls.MultiView Mv_InvReportType;
    
    protected global::System.Web.UI.WebControls.PlaceHolder ph_ExcelPart;
    
    protected global::System.Web.UI.WebControls.Panel pn_InventoryReport;
    
    protected global::System.Web.UI.UpdatePanel Up_pn_Search;
    
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// The cast throws InvalidCastException if the request's profile is not a DefaultProfile.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Runs on the first request only and HTML-encodes the MenuTitle query value before showing
        // it in the title label. If the parameter is absent, calling ToString on null throws, the
        // empty catch swallows it, and the label keeps its markup text.
        if ((IsPostBack == false))
        {
            try
            {
                this.lbl_MenuTitle.Text = global::System.Web.HttpUtility.HtmlEncode(this.Request.QueryString["MenuTitle"].ToString());
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    protected void Mn_InvReportType_OnMenuItemClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
    {
        try
        {
            // A non-numeric item value makes int.Parse throw, and an index with no matching view
            // makes the setter throw. Both cases end in the catch below. Index 0 binds the group
            // grid and index 1 binds the analyst grid.
            this.Mv_InvReportType.ActiveViewIndex = int.Parse(e.Item.Value);
            if ((this.Mv_InvReportType.ActiveViewIndex == 0))
            {
                this.gv_ByGroup.DataBind();
            }
            if ((this.Mv_InvReportType.ActiveViewIndex == 1))
            {
                this.gv_ByAnalyst.DataBind();
            }
        }
        catch (System.Exception ex)
        {
            // The item value is appended so the shown message names the value that failed, for
            // example the exception text followed by "-abc".
            this.lbl_ErrorMessage.Text = (ex.Message + ("-" + e.Item.Value));
        }
    }
    
    protected void bt_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        string strCommandName;
        strCommandName = e.CommandName;
        // Only the "Refresh" command does anything. A null or any other command name returns
        // without effect.
        if ((strCommandName != null))
        {
            if ((strCommandName == "Refresh"))
            {
                this.Refresh();
                return;
            }
            return;
        }
    }
    
    protected void ibtExcel_OnClick(object sender, System.EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the current culture's short format. An
            // active index other than 0 or 1 exports nothing.
            if ((this.Mv_InvReportType.ActiveViewIndex == 0))
            {
                UtilsForGridview.ExportToExcel(this.gv_ByGroup, ("Inventory_Report_ByGroup_" + System.DateTime.Today.ToShortDateString()));
            }
            if ((this.Mv_InvReportType.ActiveViewIndex == 1))
            {
                UtilsForGridview.ExportToExcel(this.gv_ByAnalyst, ("Inventory_Report_ByAnaylst_" + System.DateTime.Today.ToShortDateString()));
            }
        }
        catch (System.Exception ex)
        {
            this.lbl_ErrorMessage.Text = ex.Message;
        }
    }
    
    private void Refresh()
    {
        // Sets the view back to index 0 and selects menu item 0 so the menu and the view agree. It
        // then rebinds both grids, not only the visible one.
        this.Mv_InvReportType.ActiveViewIndex = 0;
        this.Mn_InvReportType.Items[0].Selected = true;
        this.gv_ByGroup.DataBind();
        this.gv_ByAnalyst.DataBind();
    }
}
