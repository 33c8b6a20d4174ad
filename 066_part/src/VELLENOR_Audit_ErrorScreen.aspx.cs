/*
 * Adds or edits a single audit error record in a page that runs inside a parent frame. On first
 * load, Mode "U" fills the form from the first row that sql_Submit selects and shows the Update
 * button, while Mode "I" shows the Save button and clears Session["UniqueErrorNo"]. Save and
 * Update both go through bt_OnCommand, which writes only when the root-cause validator passes and
 * then triggers the parent page's submit button. The business-org list filters the team list, and
 * the SOP search grid supplies the SOP number and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

public partial class VELLENOR_Audit_ErrorScreen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing Mode becomes an empty string, so neither the Save nor the Update button is
            // made visible.
            if ((Request.QueryString["Mode"] ?? "") == "U")
            {
                //Populate data fields based on unique errorno
                CloneData();

                bt_Update.Visible = true;
            }
            else if ((Request.QueryString["Mode"] ?? "") == "I")
            {
                bt_Save.Visible = true;

                Session["UniqueErrorNo"] = null;
            }
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case ("Save"):

                // The validator's result is set by cv_dd_RootCause2_ServerValidate, and when it
                // fails nothing is written and the parent is not notified.
                if (cv_dd_RootCause2.IsValid == true)
                {
                    sql_Submit.Insert();

                    // The script clicks the parent document's element whose id ends with
                    // bt_SubmitError, so the host page can react after the insert.
                    Response.Write("<script> parent.document.querySelector('[id$=bt_SubmitError]').click(); </script>");
                }

                break;

            case ("Update"):

                if (cv_dd_RootCause2.IsValid == true)
                {
                    sql_Submit.Update();

                    Response.Write("<script> parent.document.querySelector('[id$=bt_SubmitError]').click(); </script>");
                }

                break;
        }
    }

    private void CloneData()
    {
        // Only the first row is used, and an empty result makes dv[0] throw.
        DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

        cldd_BusinessOrg.SelectedValue = dv[0]["BusinessOrgNo"].ToString();
        cldd_BusinessOrg.DataBind();

        lb_TeamName.SelectedValue = dv[0]["BOTeamNo"].ToString();
        lb_TeamName.DataBind();

        clrbt_ErrorType.SelectedValue = dv[0]["NHErrorTypeNo"].ToString();
        clrbt_ErrorFlag.SelectedValue = dv[0]["ErrorFlagNo"].ToString();
        clrbt_ErrorLevel.SelectedValue = dv[0]["ErrorLevelNo"].ToString();

        hf_SOPUniqueNo.Value = dv[0]["SOPNo"].ToString();
        tb_SOPStep.Text = dv[0]["SOPStep"].ToString();
        tb_SOPName.Text = dv[0]["SOPName"].ToString();

        dd_Driver.SelectedValue = dv[0]["Driver"].ToString();
        dd_RootCause1.SelectedValue = dv[0]["RootCause1"].ToString();
        dd_RootCause2.SelectedValue = dv[0]["RootCause2"].ToString();
        dd_RootCause3.SelectedValue = dv[0]["RootCause3"].ToString();

        tb_ErrorComments.Text = dv[0]["Comments"].ToString();
    }

    protected void cv_dd_RootCause2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // For example, with RootCause2 at index 0 and RootCause3 at index 2 the check fails, but
        // with both at index 0 it passes, so a third cause needs a second.
        if (dd_RootCause2.SelectedIndex == 0 && dd_RootCause3.SelectedIndex > 0)
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }

    protected void cldd_BusinessOrg_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Sets the team query's org filter before rebinding, so the team list shows only the
        // chosen org's teams.
        sql_TeamSearch.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;
        lb_TeamName.DataBind();
    }

    protected void bt_SearchSOP_Click(object sender, EventArgs e)
    {
        dgv_SOPList.Visible = true;
        sql_SOPList.DataBind();
        dgv_SOPList.DataBind();

        //Show SOP List
        pn_SOPList.Visible = true;
    }

    protected void dgv_SOPList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This reads SOPNo and SOPName from the selected row's data keys, then clears the search
        // box and hides the grid.
        hf_SOPUniqueNo.Value = dgv_SOPList.SelectedDataKey["SOPNo"].ToString();
        tb_SearchSOP.Text = "";
        dgv_SOPList.Visible = false;
        tb_SOPName.Text = dgv_SOPList.SelectedDataKey["SOPName"].ToString();
    }
}
