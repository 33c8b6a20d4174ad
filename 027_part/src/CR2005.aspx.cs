/*
 * Shows the HTML-encoded MenuTitle query value on first load and exports the account grid to Excel
 * on request. Either failure is reported in the error label.
 */
using System;
using System.Web;
using System.Web.Management;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR2005 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (! IsPostBack)
        {
            try
            {
                // A missing MenuTitle parameter yields null, so ToString throws and the catch
                // below handles it.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                // Shows only the parameter name, not the exception text.
                lbl_ErrorMessage.Text = "MenuTitle";
            }

        }
    }
    protected void gvAccountList_OnDataBound(object sender, EventArgs e)
    {

    }
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name's date part follows the current culture's short date format.
            UtilsForGridview.ExportToExcel(gv_AccountList, "AdamIDList_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
