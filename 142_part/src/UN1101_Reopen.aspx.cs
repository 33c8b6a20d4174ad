/*
 * Code-behind for a claim reopen form: on the "SaveReopen" command, if the comments check passes,
 * it puts the UCN query-string value into the sql_ReopenClaim update parameter, runs the update,
 * then clicks a button in the parent document. Reopen reason "5" makes comments optional and shows
 * a required removal-reason list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using telririx;

using Sam3_Controls;

public partial class UN1101_Reopen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    #region bt_OnCommand
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SaveReopen":
                // IsValid holds the result of cv_tb_ReopenComments_ServerValidate below.
                if (cv_tb_ReopenComments.IsValid)
                {
                    sql_ReopenClaim.UpdateParameters["UniqueClaimNo"].DefaultValue = Request.QueryString["UCN"];
                    sql_ReopenClaim.Update();

                    // The script clicks bt_SaveReopen in the parent document, which only works
                    // when this page is loaded inside another page.
                    Response.Write("<script> parent.document.getElementById('bt_SaveReopen').click(); </script>");
                }

                break;
        }
    }
    #endregion bt_OnCommand

    #region cv_tb_ReopenComments_ServerValidate
    protected void cv_tb_ReopenComments_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Reason "3" with empty comments fails; reason "5" with empty comments passes.
        if (clrbl_ReopenReason.SelectedValue == "5" || tb_ReopenComments.Text.Length > 0)
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
        }
    }
    #endregion cv_tb_ReopenComments_ServerValidate

    #region clrbl_ReopenReason_SelectedIndexChanged
    protected void clrbl_ReopenReason_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // The removal list and its required validator are switched together, so a removal
            // reason is demanded only while the list is visible.
            if (clrbl_ReopenReason.SelectedValue == "5")
            {
                lbl_RemovalReason.Visible = true;
                rfv_clrbl_RemovalReason.Enabled = true;
                clrbl_RemovalReason.Visible = true;
            }
            else
            {
                lbl_RemovalReason.Visible = false;
                rfv_clrbl_RemovalReason.Enabled = false;
                clrbl_RemovalReason.Visible = false;
            }
        }
        catch (Exception)
        {
        }
    }
    #endregion clrbl_ReopenReason_SelectedIndexChanged
}
