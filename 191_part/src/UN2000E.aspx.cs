/*
 * Edits one error record in a page shown inside a parent frame, in insert mode (Mode=I) or update
 * mode (Mode=U). On first load, update mode copies the row returned by sql_Submit into the
 * controls, and then ControlPanel shows or disables fields based on session values. On submit,
 * both server validators must pass before sql_Submit inserts or updates, after which a script
 * clicks a submit button in the parent page. The business-org list drives the team list through
 * sql_TeamSearch's BusinessOrgNo parameter, and the SOP search grid fills the hidden SOP number
 * and the SOP name.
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

public partial class UN2000E : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs only on first load, so a postback keeps the user's edits instead of reloading
        // them from the database.
        if (!IsPostBack)
        {
            if (Request.QueryString["Mode"].ToString()=="U")
            {
                CloneData();
                bt_Update.Visible = true;
            }

            else if (Request.QueryString["Mode"].ToString()=="I")
            {
                bt_Save.Visible = true;
                Session["UniqueErrorNo"] = null;
            }
            
            // This runs in both modes after CloneData, so the visibility and enabled settings
            // apply on top of any loaded values.
            ControlPanel();

        }

    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // If either validator fails, nothing is saved and no script is written to signal the
        // parent page.
        if (cv_tb_CheckUnderOver.IsValid && cv_FinancialError.IsValid)
        {

            switch (e.CommandName)
            {
                case ("Save"):
                    sql_Submit.Insert();
                    break;

                case ("Update"):
                    sql_Submit.Update();
                    break;

            }


            // The presence of the Type query value targets the checklist control's button;
            // otherwise the error control's button is clicked, so the parent page does its own
            // postback.
            if (Request.QueryString["Type"] != null)
            {
                Response.Write("<script> parent.document.getElementById('uc_Checklist_bt_SubmitError').click(); </script>");
            }
            else
            {
                Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
            }
        }
    }
    /// <summary>
    /// This passes when both amounts are zero, or when exactly one is positive and Internal is
    /// unchecked. For example, over 10 and under 0 with Internal unchecked passes, over 10 and
    /// under 5 fails, and any amount with Internal checked fails. Negative values fail because no
    /// branch allows them, and unparsable text fails through the catch.
    /// </summary>
    protected void cv_tb_CheckUnderOver_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            double over = 0;
            double under = 0;
            if (tb_Overpaid.Text != "")
            {
                over = Convert.ToDouble(tb_Overpaid.Text);
            }
            if (tb_Underpaid.Text != "")
            {
                under = Convert.ToDouble(tb_Underpaid.Text);
            }

            if ((over == 0 && under == 0) ||
                (over > 0 && under == 0 && cb_Internal.Checked ==false) ||
                (over == 0 && under > 0 && cb_Internal.Checked == false))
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

    private void ControlPanel()
    {

        // The overpaid and underpaid fields appear only for team type 3.
        if (Session["ERTeamTypeNo"].ToString() == "3")
        {
            tb_Overpaid.Visible = true;
            tb_Underpaid.Visible = true;
            lbl_Overpaid.Visible = true;
            lbl_Underpaid.Visible = true;
        }
        else
        {
            tb_Overpaid.Visible = false;
            tb_Underpaid.Visible = false;
            lbl_Overpaid.Visible = false;
            lbl_Underpaid.Visible = false;

        }

        // Job type 5 can still edit the SOP, comments and amounts, but not the level, flag,
        // Internal, business org or team.
        if (Session["SAMUserJobTypeNo"].ToString() =="5")
        {
            clrbt_ErrorLevel.Enabled = false;
            clrbt_ErrorFlag.Enabled = false;
            cb_Internal.Enabled = false;
            cldd_BusinessOrg.Enabled = false;
            lb_TeamName.Enabled = false;


        }
    }

    /// <summary>
    /// Only the first row of sql_Submit's select is read, so an empty result throws at the first
    /// index.
    /// </summary>
    private void CloneData()
    {
        DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);
        clrbt_ErrorLevel.SelectedValue = dv[0]["ErrorLevelNo"].ToString();
        clrbt_ErrorFlag.SelectedValue = dv[0]["ErrorFlagNo"].ToString();
        cldd_BusinessOrg.SelectedValue = dv[0]["BusinessOrgNo"].ToString();
        tb_Vantive.Text = dv[0]["Vantive"].ToString();

        // The team list is rebound for the stored business org before its SelectedValue is set
        // below, so the saved team is among the items.
        sql_TeamSearch.SelectParameters["BusinessOrgNo"].DefaultValue = dv[0]["BusinessOrgNo"].ToString();
        lb_TeamName.DataBind();

        hf_SOPUniqueNo.Value = dv[0]["SOPNo"].ToString();
        tb_SOPName.Text = dv[0]["SOPName"].ToString();
        lb_TeamName.SelectedValue = dv[0]["BOTeamNo"].ToString();
        tb_SOPStep.Text = dv[0]["SOPStep"].ToString();
        tb_ErrorComments.Text = dv[0]["Comments"].ToString();

        // Any failure from here on is swallowed. A bad Internal value leaves the box unchecked
        // and the amounts are still shown.
        try
        {
            bool internalFlag;
            if (bool.TryParse(dv[0]["Internal"].ToString(), out internalFlag))
            {
                cb_Internal.Checked = internalFlag;
            }
            string overpaidamt = dv[0]["OverPaidAmount"].ToString();
            // The stored amounts are trimmed by their last two characters before display. For
            // example, "12.5000" shows as "12.50". A value shorter than two characters is shown
            // as it is.
            tb_Overpaid.Text = overpaidamt.Length >= 2 ? overpaidamt.Substring(0, overpaidamt.Length - 2) : overpaidamt;
            string underpaidamt = dv[0]["UnderPaidAmount"].ToString();
            tb_Underpaid.Text = underpaidamt.Length >= 2 ? underpaidamt.Substring(0, underpaidamt.Length - 2) : underpaidamt;

        }
        catch
        {

        }

    }
    protected void cldd_BusinessOrg_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The team list is rebound for the newly chosen business org.
        sql_TeamSearch.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;
        lb_TeamName.DataBind();

    }
    protected void bt_SearchSOP_Click(object sender, EventArgs e)
    {

        // The SOP data source and grid are rebound on every search click.
        dgv_SOPList.Visible = true;
        sql_SOPList.DataBind();
        dgv_SOPList.DataBind();
        pn_SOPList.Visible = true;
    }
    protected void dgv_SOPList_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView g = dgv_SOPList;

        // Picking a row stores its SOP key in the hidden field and its name in the text box,
        // clears the search text and hides the grid, while the panel stays visible.
        hf_SOPUniqueNo.Value = g.SelectedDataKey["SOPNo"].ToString();
        tb_SearchSOP.Text = "";
        g.Visible = false;
        tb_SOPName.Text = g.SelectedDataKey["SOPName"].ToString();
    }
    /// <summary>
    /// This blocks an amount when the stored procedure reports a transaction for this claim and
    /// error (the UC and UE query values with transaction F) and ST is 1, 4 or 5. For example, with
    /// Yes and over 10, ST 4 fails, ST 2 passes, and zero amounts pass. Parse errors and missing
    /// query values fail through the catch.
    /// </summary>
    protected void cv_FinancialError_ServerValidate(object source, ServerValidateEventArgs args)
    {
        try
        {
            double over = 0;
            double under = 0;
            if (tb_Overpaid.Text != "")
            {
                over = Convert.ToDouble(tb_Overpaid.Text);
            }
            if (tb_Underpaid.Text != "")
            {
                under = Convert.ToDouble(tb_Underpaid.Text);
            }

            string[] p = { "UniqueClaimNo", "Transaction", "UniqueErrorNo" };
            string[] v = { Request.QueryString["UC"].ToString(), "F", Request.QueryString["UE"].ToString() }; ;

            // Only the exact result Yes leads to the amount check; any other result passes.
            if (PhoenixUtils.sub_StoredProcedure_Scalar("sam4_Audit_Error_UN_Transaction", p, v) == "Yes")
            {
                if ((over + under) > 0)
                {

                    if (Request.QueryString["ST"].ToString() == "1"
                        || Request.QueryString["ST"].ToString() == "5"
                        || Request.QueryString["ST"].ToString() == "4")
                    {

                        args.IsValid = false;
                    }

                    else
                    {
                        args.IsValid = true;
                    }
                }


                else
                {
                    args.IsValid = true;
                }
            }




            else
            {
                args.IsValid = true;
            }
        }
        catch
        {
            args.IsValid = false;
        }
    }
}
