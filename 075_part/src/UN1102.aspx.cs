/*
 * Code-behind for a page that lists claims in a grid and lets the user open, reopen, unlock,
 * delete or mass-delete them. Row actions select the grid row first, so later steps can read the
 * selected row's data key, and dialogs show their content in iframes inside modal popups. Mass
 * delete runs in order: bt_MassDelete_Click shows the selection column and action panel,
 * MassDelete lists the checked rows for confirmation, and MassDeleteSubmit calls a stored
 * procedure once per checked row. Hidden fields carry the selected claim number and the intake
 * number across postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class UN1102 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
               try
                {
                    // A missing MenuTitle makes the indexer return null, so ToString throws and
                    // the catch writes "MenuTitle" to the error label instead.
                    lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                }
                catch (Exception ex)
                {
                    lbl_ErrorMessage.Text = "MenuTitle";
                }
            }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "ClaimInfo":
                // CommandArgument holds a row index; selecting that row makes SelectedValue return
                // its first data key, which iFrameSrc also reads.
                gv_ClaimListBySample.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                hf_UniqueClaimNo.Value = gv_ClaimListBySample.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                break;
            case "CloseClaimInfo":
                mpe_ClaimInfo.Hide();
                // Clearing the selection and rebinding refreshes the list once the popup closes.
                gv_ClaimListBySample.SelectedIndex = -1;
                gv_ClaimListBySample.DataBind();
                break;
            case "CloseDeleteClaim":
                mpe_pn_DeleteClaim.Hide();
                gv_ClaimListBySample.SelectedIndex = -1;
                gv_ClaimListBySample.DataBind();
                break;
            case "BackTotheList":
                // View 0 is the list; ShowSingleClaim switches to view 1.
                mv_FindAClaim.ActiveViewIndex = 0;
                gv_ClaimListBySample.DataBind();
                break;
            case "Reopen":
                sql_dvReopen.Update();
                break;
            case "Cancel":
                // Swaps columns 6 and 7 back, the reverse of bt_MassDelete_Click.
                gv_ClaimListBySample.Columns[6].Visible = true;
                gv_ClaimListBySample.Columns[7].Visible = false;
                pn_Action.Visible = false;
                break;
            case "MassDelete":
                // c counts checked rows; when it stays 0, an alert is shown instead of the
                // confirmation panel.
                int c = 0;
                tb_MassDeleteClaims.Text = "";
                foreach (GridViewRow gvr in gv_ClaimListBySample.Rows)
                {
                    CheckBox cb_SelectClaim = (CheckBox)gvr.FindControl("cb_SelectClaim");
                    if (cb_SelectClaim.Checked)
                    {
                        c = c + 1;
                        // Each checked row adds its VendorSampleID plus a newline, so rows A and B
                        // give "A\nB\n".
                        tb_MassDeleteClaims.Text = tb_MassDeleteClaims.Text + gv_ClaimListBySample.DataKeys[gvr.RowIndex].Values["VendorSampleID"].ToString() + "\n";
                    }
                }

                if (c > 0)
                {
                    pn_MassDelete.Visible = true;
                }
                else
                {
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('No claim selected!')", true);
                    
                }
                break;
            case "MassDeleteSubmit":

                    // Checkbox states come from the postback, so the rows checked at submit time
                    // are deleted, all with the one reason chosen in clrbl_DeleteReason.
                    foreach (GridViewRow gvr in gv_ClaimListBySample.Rows)
                    {
                        CheckBox cb_SelectClaim = (CheckBox)gvr.FindControl("cb_SelectClaim");
                        if (cb_SelectClaim.Checked)
                        {
                            string[] Keys = { "UniqueClaimNo", "Transaction", "DeleteClaimReasonNo", "AdminNo", "ReplacementRequired" };
                            // Values pair with Keys by position: claim number, transaction code
                            // "DC", reason, session user number and "0".
                            string[] Values = { gv_ClaimListBySample.DataKeys[gvr.RowIndex].Values["UniqueClaimNo"].ToString(), "DC", clrbl_DeleteReason.SelectedValue.ToString(), Session["SAMUserNo"].ToString(), "0" };
                            PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Reopen_UNe_Transaction", Keys, Values);
                        }
                    }

                    // The success alert is registered after the loop, whatever the number of
                    // checked rows.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Audits deleted successfully!')", true);
                    pn_MassDelete.Visible = false;
                    gv_ClaimListBySample.DataBind();
                
                    break;
            case "MassDeleteClose":
                pn_MassDelete.Visible = false;
                break;
            
        }
    }

    protected void sql_lbtRecalculate_OnUpdated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // An alert appears only when the procedure returns a non-empty @ReturnMessage, which is
        // escaped so quotes can't end the script string.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
        {
            this.RegisterStartupScript("", "<script>alert(' " + HttpUtility.JavaScriptStringEncode(e.Command.Parameters["@ReturnMessage"].Value.ToString()) + "')</script>");
        }
    }

    protected void gv_ClaimListBySample_OnDataBound(object sender, EventArgs e)
    {
        // Only rows whose cb_FinalError is checked get img_FinalError made visible; other rows
        // keep the markup default.
        foreach (GridViewRow gvr in gv_ClaimListBySample.Rows)
        {
            CheckBox cb_FinalError = (CheckBox)gvr.FindControl("cb_FinalError");
            if (cb_FinalError.Checked) {
                gvr.FindControl("img_FinalError").Visible = true;
            }
        }
    }

    protected void gv_ClaimListBySample_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Reopen":
                gv_ClaimListBySample.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                // Opens the single-claim view for the UniqueClaimNo key of the chosen row.
                ShowSingleClaim(gv_ClaimListBySample.SelectedDataKey["UniqueClaimNo"].ToString());
                break;
            case "DeleteClaim":
                gv_ClaimListBySample.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                hf_UniqueClaimNo.Value = gv_ClaimListBySample.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                break;
            case "Unlock":
                gv_ClaimListBySample.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                string[] Unlock_Keys = { "UniqueClaimNo", "Transaction"};
                string[] Unlock_Values = { gv_ClaimListBySample.SelectedValue.ToString(), "UC" };
                // Runs the procedure with transaction code "UC" for the selected claim, then
                // rebinds so the grid shows the new state.
                PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Open_UNe_GetList", Unlock_Keys, Unlock_Values);
                gv_ClaimListBySample.DataBind();
                break;
        }

    }

    /// <summary>
    /// Sets the iframe source for the given mode and shows its popup; any other mode does nothing.
    /// </summary>
    void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "ClaimInfo":
                iframe_A1000a.Attributes.Add("src", "A1000a.aspx?ShowAction=0&UniqueClaimNo=" + gv_ClaimListBySample.SelectedValue.ToString());
                mpe_ClaimInfo.Show();
                break;
            case "DeleteClaim":
                // hf_IntakeNo is filled by sql_ClaimListBySample_Selected when the list query
                // returns an intake number.
                iframe_UN1102D.Attributes.Add("src", "UN1102D.aspx?UniqueClaimNo=" + hf_UniqueClaimNo.Value.ToString() + "&IN=" + hf_IntakeNo.Value);              
                mpe_pn_DeleteClaim.Show();
                break;
        }
    }

    void ShowSingleClaim(string uniqueclaimno)
    {
        mv_FindAClaim.ActiveViewIndex = 1;
        // Both user controls reload for the claim; the error control also gets the selected sample
        // group.
        uc_Header.refresh(uniqueclaimno, "9", "8");
        uc_Error.refresh(uniqueclaimno, "11", "8", "0", "0", this.dd_SampleGroup.SelectedValue);
    }


    protected void cb_SelectAll_OnCheckedChanged(object sender, EventArgs e)
    {
        // GridView.Rows holds only the rows on the current page, so only those follow the header
        // checkbox.
        CheckBox check = (CheckBox)gv_ClaimListBySample.HeaderRow.FindControl("cb_SelectAll");

        if (check.Checked)
        {
            foreach (GridViewRow row in gv_ClaimListBySample.Rows)
            {
                CheckBox check1 = (CheckBox)row.FindControl("cb_SelectClaim");
                check1.Checked = true;
            }
        }
        else
        {
            foreach (GridViewRow row in gv_ClaimListBySample.Rows)
            {
                CheckBox check1 = (CheckBox)row.FindControl("cb_SelectClaim");
                check1.Checked = false;
            }
        }
    }
    protected void bt_MassDelete_Click(object sender, EventArgs e)
    {
        // Column visibility set here persists in view state until the Cancel command swaps it
        // back.
        gv_ClaimListBySample.Columns[6].Visible = false;
        gv_ClaimListBySample.Columns[7].Visible = true;
        pn_Action.Visible = true;

    }
    protected void sql_ClaimListBySample_Selected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // An empty @ReturnIntakeNo keeps the previous hidden-field value.
        if (e.Command.Parameters["@ReturnIntakeNo"].Value.ToString() != "")
        {
            hf_IntakeNo.Value = e.Command.Parameters["@ReturnIntakeNo"].Value.ToString();
        }
    }
}
