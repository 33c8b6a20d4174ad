/*
 * Adds or edits one field condition (field, operator, value) through the sql_Submit data source.
 * On first load, Mode "U" shows Save and fills the controls from the selected record, while any
 * other Mode shows Add. A submit first runs server validation, which briefly switches the select's
 * Transaction parameter to "LV". It then inserts or updates and closes the hosting panel in the
 * parent page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;


public partial class CM2001L : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Mode must be in the query string, since ToString is called on its value.
            if (Request.QueryString["Mode"].ToString() == "U") 
            {
                bt_Add.Visible = false;
                bt_Save.Visible = true;
                Clone();
            }
            else
            {
                bt_Add.Visible = true;
                bt_Save.Visible = false;
            }
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (cv_FieldNameValue.IsValid)
        {
            switch(e.CommandName)
            {
                case "Add":
                    sql_Submit.Insert();
                    break;
                case "Save":
                    sql_Submit.Update();
                    break;
            }
            // Clicking the parent page's bt_ClosePanel closes the panel that hosts this page.
            Response.Write("<script> parent.document.getElementById('bt_ClosePanel').click(); </script>");
        }
    }

    protected void Clone()
    {
        // Only the first row is read, so the select must return at least one row.
        DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

        dd_FieldName.SelectedValue = dv[0]["FieldNo"].ToString();
        cldd_Operator.SelectedValue = dv[0]["Operator"].ToString();
        tb_Value.Text = dv[0]["ValueToCompare"].ToString();
    }

    protected void cv_FieldNameValue_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        // With "LV" the select returns a Validation column, and only "Success" passes. Transaction
        // is set back to "LS" afterwards so later selects run as before.
        sql_Submit.SelectParameters["Transaction"].DefaultValue = "LV";
        DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

        if (dv[0]["Validation"].ToString() == "Success")
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
        }
        sql_Submit.SelectParameters["Transaction"].DefaultValue = "LS";
    }
}
