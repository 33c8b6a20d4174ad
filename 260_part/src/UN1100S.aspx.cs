/*
 * Runs a record entry form meant to sit inside a parent page. On first load the query string sets
 * insert or edit mode. A server validator checks the vendor sample ID with a data source query.
 * The command handler saves the record and then clicks the parent page's close button.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class UN1100S : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Mode is set only on first load, so postbacks keep the current mode; other Mode values
        // leave the default.
        if (!IsPostBack)
        {
            if (Request.QueryString["Mode"] == "I")
                dv_ManualDataEntry.ChangeMode(DetailsViewMode.Insert);
            else if (Request.QueryString["Mode"] == "U")
                dv_ManualDataEntry.ChangeMode(DetailsViewMode.Edit);
        }
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        CustomValidator validatorControl = (CustomValidator)dv_ManualDataEntry.FindControl("cv_tbVendorSampleID");
        switch (e.CommandName)
        {
            case "InsertClaim" :
                // Saves only if the sample ID validator passed; otherwise the form stays open.
                if (validatorControl.IsValid)
                {
                    dv_ManualDataEntry.InsertItem(true);
                    Response.Write("<script> parent.document.getElementById('bt_CloseOutOfSampleDataEntry').click(); </script>");
                }
                break;
            case "UpdateClaim" :
                if (validatorControl.IsValid)
                {
                    dv_ManualDataEntry.UpdateItem(true);
                    Response.Write("<script> parent.document.getElementById('bt_CloseOutOfSampleDataEntry').click(); </script>");
                }
                break;
        }
    }

    protected void cvtbVendorSampleID_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            sql_CheckRule.SelectParameters["VendorSampleID"].DefaultValue = ((TextBox)dv_ManualDataEntry.FindControl("tb_VendorSampleID")).Text;
            DataView dv = (DataView)sql_CheckRule.Select(DataSourceSelectArguments.Empty);
            // Only the first row decides; any message but Success fails.
            if (dv[0]["ReturnMessage"].ToString() == "Success")
                args.IsValid = true;
            else
                args.IsValid = false;
                
        }
        catch (Exception ex)
        {
            // Any error, such as no row zero, fails validation.
            args.IsValid = false;
        }
    }
}
