/*
 * Code-behind for a page that lists account locations in a grid and reveals a panel for adding
 * one. Command buttons show or hide that panel, and after an insert the @ReturnMessage output
 * parameter decides between a duplicate-number alert and rebinding the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using telririx;

public partial class AccountLocation : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Command names other than the two handled are ignored; any exception message is shown in
    /// lbl_ErrorMessage.
    /// </summary>
    protected void bt_Command(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "NewAccount":
                    {
                        pn_NewAccount.Visible = true;
                        break;
                    };
                case "CancelInsert":
                    {
                        pn_NewAccount.Visible = false;
                        break;
                    }
            }

        }
        catch (Exception Ex) { lbl_ErrorMessage.Text = "bt_Command:" + Ex.Message; }
    }

    protected void sql_gv_AccountLocation_Inserted(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {

        // A duplicate account number comes back as the text "Existing" rather than as an
        // exception, so the grid is not rebound.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() == "Existing")
        { RegisterStartupScript("", "<script>" + "alert(' The account number already exists!')" + "</script>"); return; }
        else
        {
            gv_AccountLocation.DataBind();   // if insertion is sucess databind it
            return;
        }
    }

} // EOF
