/*
 * Collects a reason and a yes/no replacement choice, and when the answer is "1" shows a claim
 * search panel whose list box supplies a replacement number. A Submit command runs the sql_Submit
 * update. Its Updating handler copies the selected list item into @UniqueNo. The page then writes
 * a script that clicks a close button in the parent document.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public class UN1102D : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_DeleteReason;
    protected Sam3_Controls.CodeListRadioButtonList ccrbl_DeleteReason;
    protected RequiredFieldValidator rfv_ccrbl_DeleteReason;
    protected Label lbl_ReplacementRequired;
    protected RadioButtonList rbl_ReplacementRequired;
    protected RequiredFieldValidator rfv_rbl_ReplacementRequired;
    protected telririx.PhoenixSqlDataSource sql_Submit;
    protected telririx.PhoenixSqlDataSource sql_lbSearchClaim;
    protected Label lbl_SearchClaim;
    protected TextBox tb_SearchedClaim;
    protected Button bt_Search;
    protected ListBox lb_SearchedClaim;
    protected RequiredFieldValidator rfv_lbSearchedClaim;
    protected Panel pn_SearchClaim;
    protected Button bt_Submit;
    protected Button bt_Close;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Any answer other than "1" hides the panel and empties the search text and the list, so
    /// switching back to "1" starts with no old results.
    /// </summary>
    protected void rbl_ReplacementRequired_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbl_ReplacementRequired.SelectedValue == "1")
        {
            this.pn_SearchClaim.Visible = true;
        }
        else
        {
            this.pn_SearchClaim.Visible = false;
            this.tb_SearchedClaim.Text = "";
            this.lb_SearchedClaim.Items.Clear();
            this.lb_SearchedClaim.DataBind();
        }
    }

    protected void bt_Search_OnClick(object sender, EventArgs e)
    {
        // For a blank term the list is rebound while the text box briefly holds one space, then
        // the box is emptied again. A non-blank term is not rebound here.
        if (String.IsNullOrWhiteSpace(tb_SearchedClaim.Text))
        {
            this.tb_SearchedClaim.Text = " ";
            this.lb_SearchedClaim.DataBind();
            this.tb_SearchedClaim.Text = "";
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Submit":
                ((SqlDataSource)this.sql_Submit).Update();
                break;
        }
        // This runs after every command, not only Submit, so any command closes the parent's view.
        Response.Write("<script> parent.document.getElementById('bt_CloseDeleteClaim').click(); </script>");

    }


    protected void SqlSubmit_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        // When the answer is not "1", @UniqueNo keeps whatever value the data source already gave
        // it.
        if(this.rbl_ReplacementRequired.SelectedValue == "1")
        {
            e.Command.Parameters["@UniqueNo"].Value = this.lb_SearchedClaim.SelectedValue.ToString();
        }
    }
}
