/*
 * Adds or edits one error record, chosen by the Mode query value: "U" loads the stored record into
 * the inputs and shows the update button, while "I" shows the save button. Error codes are listed
 * either from typed search text (Transaction "T") or from the category and type selections
 * (Transaction "S"). Saving or updating runs sql_Submit, then clicks bt_SubmitError in the parent
 * document.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Configuration;


public partial class AQ1001a : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["Mode"].ToString() == "U" && !IsPostBack)
        {
            // Runs only on first load, so later postbacks keep the user's edits.
            CloneData();
            bt_Update.Visible = true;
        }
        else if (Request.QueryString["Mode"].ToString() == "I" && !IsPostBack)
        {
            bt_Save.Visible = true;
            Session["UniqueErrorNo"] = null; //try to set session to null because sometimes user goes to another screen,but session earlier assigned
        }
    }

    protected void lbErrorCode_OnDataBound(object sender, EventArgs e)
    {
        if (lb_ErrorCode.Items.Count == 0)
        {
            lbl_ErrorCodeFound.Visible = true;
        }
        else
        {
            lbl_ErrorCodeFound.Visible = false;
        }

        // Rebinding here keeps the description in step with the freshly bound code list.
        fv_ErrorDescription.DataBind();
    }


    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Save":
                sql_Submit.Insert();
                break;

            case "Update":
                sql_Submit.Update();
                break;
        }
        // Written after either command, so the parent page is signalled even when CommandName
        // matches neither case.
        Response.Write("<script> parent.document.getElementById('bt_SubmitError').click(); </script>");
    }

    protected void bt_OnSearch(object sender, CommandEventArgs e)
    {
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "T";

        // Clearing both selections leaves the typed text as the only filter.
        cllb_Category.SelectedIndex = -1;
        cllb_ErrorType.SelectedIndex = -1;

        lb_ErrorCode.DataBind();
    }

    protected void cllb_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "S";
        tb_ErrorCodeSearch.Text = "";
        sql_ErrorCode.SelectParameters["ErrorCode"].DefaultValue = " ";
    }
    private void CloneData()
    {
        // Both lists are bound before their SelectedValue is set so the stored values exist among
        // the items; only row 0 of the result is read.
        cllb_Category.DataBind();
        cllb_ErrorType.DataBind();
        DataView viw_UpdateError = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

        cllb_Category.SelectedValue = viw_UpdateError[0]["CategoryNo"].ToString();
        cllb_ErrorType.SelectedValue = viw_UpdateError[0]["ErrorTypeNo"].ToString();
        // Bound after category and type are selected so its items match them before the stored
        // code is picked.
        lb_ErrorCode.DataBind();
        lb_ErrorCode.SelectedValue = viw_UpdateError[0]["ErrorCodeNo"].ToString();

        clrbt_ErrorLevel.SelectedValue = viw_UpdateError[0]["ErrorLevelNo"].ToString();
        clrbt_ErrorFlag.SelectedValue = viw_UpdateError[0]["ErrorFlagNo"].ToString();
    }
}
