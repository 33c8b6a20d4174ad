/*
 * Runs the transfer-claim data source's update on a button command, then has the enclosing parent
 * page click its own transfer submit button.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class AE1000T : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void bt_Click(object sender, CommandEventArgs e)
    {
        sql_TransferClaim.Update();

        // The update runs first so the parent's submit sees the saved transfer.
        Response.Write("<script> parent.document.getElementById('bt_SubmitTransfer').click(); </script>");
    }
}
