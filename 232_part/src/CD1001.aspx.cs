/*
 * Page code-behind that shows a menu title taken from the query string and clears the search box
 * each time the error grid finishes binding.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

public class CD1001 : System.Web.UI.Page
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected TextBox tb_search;
    protected Button bt_Search;
    protected Panel pn_Searchbox;
    protected GridView gv_ErrorList;
    protected Panel pn_ErrorList;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected Panel pn_ErrorCategory;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // HtmlEncode makes any markup in MenuTitle appear as plain text in the label.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }

    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        // Wired as the grid's DataBound handler, so typed search text is wiped after each bind.
        tb_search.Text = "";
    }
}
