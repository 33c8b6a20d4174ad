/*
 * Edits one error record. In update mode, on first load it reads the stored row and fills the
 * search box, error code list, radio lists, internal checkbox and amounts. Searching rebinds the
 * error code list. Submitting runs the update only when the amount validator passes, then clicks
 * the 'bt_SubmitE2EError' button in the parent document.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class AA2002b : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["Mode"] == "U" && !IsPostBack)
        {
            CloneData();
        }
    }

    /// <summary>
    /// Shows the not-found label only when binding produced no items, then rebinds the description
    /// form view.
    /// </summary>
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

        fv_ErrorDescription.DataBind();
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (cv_tb_CheckUnderOver.IsValid)
        {
            switch (e.CommandName)
            {
                case "Update":
                    sql_Submit.Update();
                    break;
            }
            // This runs whenever validation passes, even for a command name other than "Update",
            // which performs no update.
            Response.Write("<script> parent.document.getElementById('bt_SubmitE2EError').click(); </script>");
        }
    }

    protected void bt_OnSearch(object sender, CommandEventArgs e)
    {
        // Sets the "T" default on the Transaction parameter before rebinding, so the list's next
        // select uses it.
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "T";
        lb_ErrorCode.DataBind();
    }

    private void CloneData()
    {
        try
        {
            // If the select returns no rows or any assignment throws, the empty catch ends loading
            // silently and keeps the controls filled so far.
            DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);
            tb_ErrorCodeSearch.Text = dv[0]["ErrorCode"].ToString();
            // Binding first gives the list items, so the stored ErrorCodeNo can be selected.
            lb_ErrorCode.DataBind();
            lb_ErrorCode.SelectedValue = dv[0]["ErrorCodeNo"].ToString();
            clrbt_ErrorStatus.SelectedValue = dv[0]["ErrorStatus"].ToString();
            clrbt_ErrorFlag.SelectedValue = dv[0]["ErrorFlagNo"].ToString();
            bool internalFlag;
            // Text that does not parse as a boolean leaves the checkbox unchanged.
            if (bool.TryParse(dv[0]["Internal"].ToString(), out internalFlag))
            {
                cb_Internal.Checked = internalFlag;
            }
            string tmp = dv[0]["OverPaidAmount"].ToString();
            // Drops the last two characters of the stored text. For example "12.50" becomes "12."
            // and "0.00" becomes "0.". A value shorter than two characters is shown as stored.
            tb_OverPaid.Text = tmp.Length >= 2 ? tmp.Substring(0, tmp.Length - 2) : tmp;
            tmp = dv[0]["UnderPaidAmount"].ToString();
            tb_UnderPaid.Text = tmp.Length >= 2 ? tmp.Substring(0, tmp.Length - 2) : tmp;

            // The error level controls are shown and required only for sample type "6". An empty
            // stored level leaves the selection unset.
            if (dv[0]["SampleTypeNo"].ToString() == "6")
            {
                lbl_ErrorLevel.Visible = true;
                rfv_ErrorLevel.Enabled = true;
                clrbt_ErrorLevel.Visible = true;
                if (dv[0]["ErrorLevelNo"].ToString() != "")
                {
                    clrbt_ErrorLevel.SelectedValue = dv[0]["ErrorLevelNo"].ToString();
                }
            }
        }
        catch (Exception)
        {
        }
    }

    protected void cv_tb_CheckUnderOver_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            double overPaid = 0;
            double underPaid = 0;

            if (tb_OverPaid.Text != "")
            {
                overPaid = Convert.ToDouble(tb_OverPaid.Text);
            }

            if (tb_UnderPaid.Text != "")
            {
                underPaid = Convert.ToDouble(tb_UnderPaid.Text);
            }

            // For example, over 5 and under 0 is valid when unchecked and invalid when Internal is
            // checked. Over -3 and under 0 fails both tests and is invalid.
            if ((overPaid == 0 && underPaid == 0) || ((overPaid > 0 || underPaid > 0) && cb_Internal.Checked == false))
            {
                args.IsValid = true;
            }
            else
            {
                args.IsValid = false;
            }
        }
        catch
        {
            args.IsValid = false;
        }

    }
}
