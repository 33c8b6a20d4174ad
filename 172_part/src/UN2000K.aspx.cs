/*
 * Edits one record through four DetailsView controls on a page shown inside a parent page.
 * Page_Load turns off response caching, the SaveDetail command saves each view in turn and then
 * clicks a close button on the parent, and a radio button list switches which comment validator is
 * active.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class UN2000K : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The expiry and no-cache headers together make the browser refetch the page instead of
        // showing stale data.
        Response.Expires = 0;
        Response.ExpiresAbsolute = DateTime.Now;
        Response.AddHeader("pragma", "no-cache");
        Response.AddHeader("cache-control", "private");
        Response.CacheControl = "no-cache";
    }

    protected void dv_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "SaveDetail":
                    // UpdateItem(true) validates before updating, and the views update in this
                    // order, so an exception in a later view leaves the earlier ones already
                    // saved.
                    dv_BenefitInfo.UpdateItem(true);
                    dv_ProviderInfo.UpdateItem(true);
                    dv_ClaimDocDetail.UpdateItem(true);
                    dv_ClaimDocDetail2.UpdateItem(true);
                    break;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dv_OnCommand:" + ex.Message;
            return;
        }

        // Runs only when the save succeeded, so after an error the dialog stays open and the
        // error label set above is seen. Relies on the parent page having a
        // control with this exact id.
        Response.Write("<script> parent.document.getElementById('uc_Action_bt_CloseUpdateClaimDetailInfo').click(); </script>");
    }

    protected void rbtl_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // When "True" is selected, a comment becomes required; otherwise the compare validator
        // takes over.
        if (((RadioButtonList)dv_ClaimDocDetail2.FindControl("rbtl_DCP_Roll")).SelectedValue.ToString() == "True")
        {
            ((RequiredFieldValidator)dv_ClaimDocDetail2.FindControl("rfv_tbComments")).Enabled = true;
            ((CompareValidator)dv_ClaimDocDetail2.FindControl("rfv_tbComments_Null")).Enabled = false;
        }
        else
        {
            ((RequiredFieldValidator)dv_ClaimDocDetail2.FindControl("rfv_tbComments")).Enabled = false;
            ((CompareValidator)dv_ClaimDocDetail2.FindControl("rfv_tbComments_Null")).Enabled = true;
        }
    }

}
