/*
 * Code-behind for a Web Forms page with list boxes, text fields, validators and Save/Close
 * buttons. A button command saves through sql_TransferClaim and then makes the parent window click
 * its own bt_SubmitChangeBO button. Page_Load does nothing, so all work happens in bt_Click.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class UN2000TBO : System.Web.UI.Page
{

    #region Controls

    protected System.Web.UI.WebControls.Label lbl_BusinessOrg;
    protected System.Web.UI.WebControls.Label lbl_BusinessOwner;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_lbTeamName;
    protected System.Web.UI.WebControls.ListBox lb_BO;
    protected System.Web.UI.WebControls.ListBox lb_TeamName;
    protected System.Web.UI.WebControls.Panel pn_BO;
    protected System.Web.UI.WebControls.Label lb_TrnasferReason;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_TransferReason;
    protected System.Web.UI.WebControls.Panel pn_TransferReason;
    protected System.Web.UI.WebControls.Label lbl_TransferComments;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_TransferComments;
    protected System.Web.UI.WebControls.TextBox tb_TransferComments;
    protected System.Web.UI.WebControls.Panel pn_TransferComments;
    protected System.Web.UI.WebControls.Button bt_Save;
    protected System.Web.UI.WebControls.Button bt_Close;
    protected System.Web.UI.WebControls.Panel pn_TransferReasonUpdate;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion

    #region Properties

    /// <summary>
    /// Casts the request's profile to DefaultProfile, so a profile of another type throws
    /// InvalidCastException.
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
            return this.Context.ApplicationInstance;
        }
    }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Uses the CommandEventArgs signature, so it must be wired to a button's Command event, not
    /// Click.
    /// </summary>
    protected void bt_Click(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        sql_TransferClaim.Update();

        // Runs only after Update returns without throwing. The script runs in this page and looks
        // up the element in the parent document, so it fails if no parent element has that id.
        Response.Write("<script> parent.document.getElementById('bt_SubmitChangeBO').click(); </script>");
    }

}
