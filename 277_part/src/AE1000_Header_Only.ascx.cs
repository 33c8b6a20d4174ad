/*
 * Shows one claim's header: refresh stores the given claim number in a hidden field, rebinds the
 * single-claim form view, then keeps the number in session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class SAM3_Control_AE1000_Header_Only : System.Web.UI.UserControl
{
    public void refresh(string uniqueclaimno, string auditstageno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        fv_SingleClaim.DataBind();
        // Session keeps the claim number available to later requests.
        Session["UniqueClaimNo"] = uniqueclaimno;
    }
    protected void Page_Load(object sender, EventArgs e)
    {}
}
