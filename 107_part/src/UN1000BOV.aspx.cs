/*
 * Code-behind for an ASP.NET Web Forms page that lists validation records for the claim given by
 * the "UC" query value, shows a chosen record read-only, and lets the user enter a new record with
 * names checked from a list filtered by a team drop-down. Starting an entry calls a stored
 * procedure with transaction "C" for the claim and refreshes an attachment control. Submitting
 * inserts through a SqlDataSource, whose Inserted handler calls the same procedure with
 * transaction "A" and the new record's number. Panel visibility and the select-all button's text
 * carry the page state between postbacks.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UN1000BOV : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (dd_BOTeam.SelectedValue == "0")
        {
            bt_SelectAllBO.Text = "Select All";
            bt_SelectAllBO.Enabled = false;
        }

        // The add panel is hidden only when "AS" is "9"; the same value is also passed to the
        // read-only attachment control.
        if (Request.QueryString["AS"].ToString() == "9")
        {
            pn_AddNewBOValidation.Visible = false;
        }
        else
        {
            pn_AddNewBOValidation.Visible = true;
        }
    }

    protected void gv_BOValidationList_SelectedIndexChanged(object sender, EventArgs e)
    {
        pn_Detail.Visible = false;
        pn_DetailReadOnly.Visible = true;
        // The attachment control loads for the selected row's key before the read-only view is
        // rebound and set to ReadOnly mode.
        uc_BOVAttached1.refresh(gv_BOValidationList.SelectedValue.ToString(), Request.QueryString["AS"].ToString());
        dv_BOValidationReadOnly.DataBind();
        dv_BOValidationReadOnly.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "BOValidation_New": //Click 'Add' button
                bt_Send.Enabled = true;
                pn_DetailReadOnly.Visible = false;
                pn_Detail.Visible = true;
                bt_SelectAllBO.Text = "Select All";

                string[] parameterToSP1 = { "Transaction", "UniqueClaimNo" };
                string[] valueToSP1 = { "C", Request.QueryString["UC"].ToString() };
                // Transaction "C" runs before the attachment control refresh, so the refresh shows
                // what that call left for the claim.
                PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_BOV_AttachedFile_Transaction", parameterToSP1, valueToSP1);
                uc_BOVAttached.refresh(Request.QueryString["UC"].ToString());               
               

                // The list's visibility is decided from the team value as it stands, before that
                // value is reset to "0" below.
                if (dd_BOTeam.SelectedValue == "")
                {
                    clcbl_BOName.Visible = false;
                }
                else
                {
                    clcbl_BOName.Visible = true;
                }
                dd_BOTeam.SelectedValue = "0";
                tb_ErrorSubject.Text = "";
                tb_CACErrorComments.Text = "";
                tb_OverpaidAmount.Text = "";
                tb_UnderpaidAmount.Text = "";
                break;
            case "Submit_NewBOV":
                // Stops when any validator fails, including the check that at least one name is
                // ticked.
                if (!Page.IsValid) return;
                bt_Send.Enabled = false;

                string strBOName = "";

                foreach (ListItem li in clcbl_BOName.Items)
                {
                    // Values are joined with a trailing comma, e.g. ticking "7" and "12" gives
                    // "7,12,".
                    if (li.Selected) strBOName += li.Value + ",";
                }
                
                SqlDataSource sqlStoreBySql = (SqlDataSource)sql_SubmitBOValidationInfo;
                // The joined list goes in through the parameter's DefaultValue, and Insert then
                // raises sql_SubmitBOValidationInfo_Inserted.
                sqlStoreBySql.InsertParameters["ValidationBOs"].DefaultValue = strBOName;
                sqlStoreBySql.Insert();
                
                // Rebinding shows the new row; Panel_Control then hides the entry form and clears
                // the grid selection.
                gv_BOValidationList.DataBind();                
                Panel_Control("Cancel");
                break;

            case "Cancel":
                Panel_Control("Cancel");
                break;
            
            // close dynamic div
            case "Close":
                Panel_Control("Cancel");
                // The injected script clicks the parent document's bt_CloseBOValidation element,
                // so the page hosting this one does the closing.
                Response.Write("<script> parent.document.getElementById('bt_CloseBOValidation').click(); </script>");
                break;
        }
    }

    /// <summary>
    /// Only "Cancel" has an effect; any other mode leaves the panels unchanged.
    /// </summary>
    private void Panel_Control(string mode)
    {
        if (mode == "Cancel")
        {
            pn_Detail.Visible = false;
            gv_BOValidationList.SelectedIndex = -1;
        }
    }

    protected void dv_BOValidation_DataBound(object sender, EventArgs e)
    {
        LinkButton lbt_ClaimID = dv_BOValidation.FindControl("lbt_ClaimID") as LinkButton;
        if (lbt_ClaimID != null)
        {
            // The link runs ShowUNDetail with the bound UniqueClaimNo and returns false, so
            // clicking it does not post back.
            lbt_ClaimID.OnClientClick = "ShowUNDetail('" + dv_BOValidation.DataKey["UniqueClaimNo"].ToString() + "'); return false;";
        }
    }

    protected void dv_BOValidationReadOnly_DataBound(object sender, EventArgs e)
    {
        LinkButton lbt_ClaimID = dv_BOValidationReadOnly.FindControl("lbt_ClaimID") as LinkButton;
        if (lbt_ClaimID != null)
        {
            lbt_ClaimID.OnClientClick = "ShowUNDetail('" + dv_BOValidationReadOnly.DataKey["UniqueClaimNo"].ToString() + "'); return false;";
        }
    }

    protected void cv_clcbl_BOName_ServerValidate(object source, ServerValidateEventArgs e)
    {
        int i = 0;
        for (int j = 0; j < clcbl_BOName.Items.Count; j++)
        {
            if (clcbl_BOName.Items[j].Selected) i += 1;
        }
        // Zero ticked items fail validation; one or more pass.
        e.IsValid = (i == 0 ? false : true);
    }



    protected void dd_BOTeam_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Both an empty value and "0" count as no team chosen.
        if (dd_BOTeam.SelectedValue == "" || dd_BOTeam.SelectedValue == "0")
        {
            clcbl_BOName.Visible = false;
            bt_SelectAllBO.Enabled = false;
        }
        else
        {
            clcbl_BOName.Visible = true;
            bt_SelectAllBO.Enabled = true;
        }
    }
    
    protected void bt_SelectAllBO_Click(object sender, EventArgs e)
    {
        bool isSelected;
        // The button's text is the toggle state: "Select All" ticks every item, and any other text
        // unticks them all.
        if (bt_SelectAllBO.Text == "Select All")
        {
            isSelected = true;
            bt_SelectAllBO.Text = "Unselect All";
        }
        else
        {
            isSelected = false;
            bt_SelectAllBO.Text = "Select All";
        }

        foreach (ListItem li in clcbl_BOName.Items)
        {
            li.Selected = isSelected;
        }
    }
    protected void sql_SubmitBOValidationInfo_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {

        string[] parameterToSP = { "Transaction", "UniqueClaimNo", "UniqueBOVNo" };
        // The new record's number is read from the @ReturnUniqueBOVNo parameter of the command
        // that has just run, which links the claim's attachments to it under transaction "A".
        string[] valueToSP = { "A", Request.QueryString["UC"].ToString(), e.Command.Parameters["@ReturnUniqueBOVNo"].Value.ToString() };
        PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_BOV_AttachedFile_Transaction", parameterToSP, valueToSP);
        
    }
    protected void img_Control_Click(object sender, ImageClickEventArgs e)
    {
        // Each click flips the list panel between shown and hidden.
        if (pn_BOValidationList.Visible)
        {
            pn_BOValidationList.Visible = false;
        }
        else
        {
            pn_BOValidationList.Visible = true;
        }
    }
}
