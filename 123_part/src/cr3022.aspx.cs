/*
 * A report page that shows a CAM inventory grid filtered by year, platform, inventory type and
 * audit type. The drop-downs and grid are wired to their data sources outside this code. Here, the
 * first request sets a menu title from the query string, and an image button exports the grid to
 * Excel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using telririx;



/// <summary>
/// Implementing IRequiresSessionState gives the page read-write session access.
/// </summary>
public class CR3022 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState

{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_cldd_Platform;
    protected telririx.PhoenixSqlDataSource sql_dd_Year;
    protected System.Web.UI.WebControls.DropDownList dd_Year;
    protected Sam3_Controls.CodeListDropDown cldd_CAMInventoryType;
    protected System.Web.UI.WebControls.DropDownList cldd_Platform;
    protected Sam3_Controls.CodeListDropDown cldd_AuditType;
    protected System.Web.UI.WebControls.Label lbl_ViewExcel;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected telririx.PhoenixSqlDataSource sql_gvCAMInventory;
    protected System.Web.UI.WebControls.GridView gv_CAMInventory;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #region Session
    /// <summary>
    /// Hides the base member with a typed view, so the cast throws if the context profile is not a
    /// DefaultProfile.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected new System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return (System.Web.HttpApplication)(this.Context.ApplicationInstance);
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // The title is set only on the initial request, not on postbacks.
        if (!IsPostBack)
        {
            try
            {
                // Encoding keeps query text from rendering as markup; a missing MenuTitle makes
                // ToString throw on null, and the catch leaves the label unchanged.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(this.Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex) { }
        }
    }
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the current culture's short format.
            UtilsForGridview.ExportToExcel(gv_CAMInventory, "CA_CAM_Inventory_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex) { }
    }


}
