/*
 * Shows a list in a grid under a menu title taken from the query string. Picking a row loads the
 * review form into an iframe inside a modal popup. A close command hides the popup, clears the
 * selection and rebinds the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class UN1104 : System.Web.UI.Page
{  
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle leaves the indexer null, so ToString throws; the catch puts
                // the parameter name in the error label and stops loading.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception) { lbl_ErrorMessage.Text = "MenuTitle"; return; }
        }       
    }
    protected void gvBOVList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Stage 1 opens the review form with the claim number; stage 2 opens it without, to show and
        // record the response. Any other stage leaves the frame source unchanged but still shows the popup.
        if (gv_BOVList.SelectedDataKey["BOStageNo"].ToString() == "1")
            iframe_BOV.Attributes.Add("src", "./UN1100V.aspx?UBOVNo=" + gv_BOVList.SelectedValue.ToString() + "&BOTNo=" + gv_BOVList.SelectedDataKey["BOTeamNo"].ToString() + "&UCN=" + gv_BOVList.SelectedDataKey["UniqueClaimNo"].ToString());
        else if (gv_BOVList.SelectedDataKey["BOStageNo"].ToString() == "2")
            iframe_BOV.Attributes.Add("src", "./UN1100V.aspx?UBOVNo=" + gv_BOVList.SelectedValue.ToString() + "&BOTNo=" + gv_BOVList.SelectedDataKey["BOTeamNo"].ToString());
        mpe_pn_Response.Show();
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "CloseResponse":
                mpe_pn_Response.Hide();
                // Clearing the selection with -1 lets the same row be picked again, which raises
                // the selection event anew.
                gv_BOVList.SelectedIndex = -1;
                // Rebinding reloads the rows from the grid's data source after the form closes.
                gv_BOVList.DataBind();
                break;
        }
    }  
}
