/*
 * Lets a user create or edit a record holding error type, flag and level, comments, an SOP
 * reference, a driver and three root causes, with the mode taken from the "Mode" query string. In
 * mode "U" the form is filled from the first row returned by sql_Submit and the update button is
 * shown. In mode "I" the save button is shown and Session["UniqueErrorNo"] is cleared. Save and
 * update run only when the root-cause check passes, then tell the parent page to submit. An SOP
 * search fills the SOP number and name from a chosen grid row.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System;

public partial class p14_Audit_ErrorScreen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["Mode"].ToString() == "U")
            {
                CloneData();
                bt_Update.Visible = true;
                // Returning here skips the insert-mode check, so in mode "U" only the update
                // button is shown.
                return;
            }

            if (Request.QueryString["Mode"].ToString() == "I")
            {
                bt_Save.Visible = true;
                Session["UniqueErrorNo"] = null;
            }

        }
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Save":
                if (cv_dd_RootCause2.IsValid)
                {
                    sql_Submit.Insert();
                    // The emitted script clicks the element in the parent window whose id ends in
                    // bt_SubmitError, so the hosting page reacts once the insert has run.
                    Response.Write("<script> parent.document.querySelector('[id$=bt_SubmitError]').click(); </script>");
                }
                break;
            case "Update":
                if (cv_dd_RootCause2.IsValid)
                {
                    sql_Submit.Update();
                    Response.Write("<script> parent.document.querySelector('[id$=bt_SubmitError]').click(); </script>");
                }
                break;
        }
    }

    private void CloneData()
  {
    // Every field below is copied from row 0 of this result only.
    DataView data = (DataView) this.sql_Submit.Select(DataSourceSelectArguments.Empty);
    this.clrbt_ErrorType.SelectedValue = ((DataRowView) data[0])["NHErrorTypeNo"].ToString();
    this.clrbt_ErrorFlag.SelectedValue = ((DataRowView) data[0])["ErrorFlagNo"].ToString();
    this.clrbt_ErrorLevel.SelectedValue = ((DataRowView) data[0])["ErrorLevelNo"].ToString();
    this.tb_ErrorComments.Text = ((DataRowView) data[0])["Comments"].ToString();
    this.hf_SOPUniqueNo.Value = ((DataRowView) data[0])["SOPNo"].ToString();
    this.tb_SOPStep.Text = ((DataRowView) data[0])["SOPStep"].ToString();
    this.tb_SOPName.Text = ((DataRowView) data[0])["SOPName"].ToString();
    this.dd_Driver.SelectedValue = ((DataRowView) data[0])["Driver"].ToString();
    this.dd_RootCause1.SelectedValue = ((DataRowView) data[0])["RootCause1"].ToString();
    this.dd_RootCause2.SelectedValue = ((DataRowView) data[0])["RootCause2"].ToString();
    this.dd_RootCause3.SelectedValue = ((DataRowView) data[0])["RootCause3"].ToString();
  }

    protected void cv_dd_RootCause2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Index 0 stands for no choice. For example, RootCause2 at 0 with RootCause3 at 2 fails,
        // while both at 0 passes.
        if (dd_RootCause2.SelectedIndex == 0 && dd_RootCause3.SelectedIndex > 0)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }

    protected void bt_SearchSOP_Click(object sender, EventArgs e)
    {
        dgv_SOPList.Visible = true;
        sql_SOPList.DataBind();
        dgv_SOPList.DataBind();
        pn_SOPList.Visible = true;
    }

    protected void dgv_SOPList_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView grid = dgv_SOPList;
        // The grid's data keys must include SOPNo and SOPName for these lookups.
        hf_SOPUniqueNo.Value = grid.SelectedDataKey["SOPNo"].ToString();
        tb_SearchSOP.Text = "";
        // Only the grid is hidden; pn_SOPList stays visible.
        grid.Visible = false;
        tb_SOPName.Text = grid.SelectedDataKey["SOPName"].ToString();
    }
}
