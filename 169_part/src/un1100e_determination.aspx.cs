/*
 * Runs the determination form for one audit error. It loads the error in insert, update or
 * read-only mode from query string values and saves it through the sql_Submit data source.
 * Page_Load fixes the mode once, on the first request, and keeps it and the error number in hidden
 * fields that later postbacks read; mode Z is first resolved to U or R by a stored procedure
 * check. Button commands check the form, then insert (Save with transaction S, Submit with I) or
 * update through sql_Submit, and the inserted handler writes back the returned error number.
 * CloneData and RefreshDetermination copy the first row that sql_Submit selects into the controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Profile;

public partial class UN1100E_Determination : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup happens only on the first request; on postbacks the mode and error number come
        // back from the hidden fields instead of the query string.
        if (! IsPostBack)
        {
            // Mode and UE must be present in the query string; if either is missing, ToString
            // throws a NullReferenceException.
            hf_Mode.Value = Request.QueryString["Mode"].ToString();
            hf_UniqueErrorNo.Value = Request.QueryString["UE"].ToString();

            // Determine if record is in review     
            if (hf_Mode.Value == "Z")
            {
                // Transaction CI asks the stored procedure whether this auditor, taken from
                // Session SAMUserNo, can take the error. The exact text Available opens it for
                // update; any other returned text is shown as an alert and the page drops to
                // read-only.
                string[] paramName1 = { "UniqueErrorNo", "Transaction", "AuditorNo" };
                string[] paramValue1 = { hf_UniqueErrorNo.Value, "CI", Session["SAMUserNo"].ToString() };
                if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", paramName1, paramValue1) == "Available")
                {
                    hf_Mode.Value = "U";
                    Session["InReviewMode"] = "U";
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('" + PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", paramName1, paramValue1) + "')</script>");
                    hf_Mode.Value = "R";
                    Session["InReviewMode"] = "R";
                }
            } 
            
            // This test comes after the Z check on purpose, so a Z request that was resolved to U
            // or R falls into the matching branch below.
            if (hf_Mode.Value == "U")
            {
                // An IS value of False means the error is not yet submitted, so Save and Submit
                // are offered; any other value shows only Update.
                hf_isSubmit.Value = Request.QueryString["IS"].ToString();
                CloneData();
                
                // Toggle
                if (hf_isSubmit.Value == "False")
                {                    
                    bt_Submit.Visible = true;
                    bt_Save.Visible = true; 
                }
                else
                {                   
                    bt_Update.Visible = true;
                }
            }
            else if (hf_Mode.Value == "I")
            {
                // Show submit and save buttons
                bt_Submit.Visible = true;
                bt_Save.Visible = true;
                // A new entry starts with no error number in session.
                Session["UniqueErrorNo"] = null;
            }
            else if (hf_Mode.Value == "R")
            {
                // Read-only mode loads the same saved row as update mode, then locks every
                // editable control and hides the Clear Disposition link.
                CloneData();
                
                // Disable all controls
                cldd_Status.Enabled = false;
                tb_Overpaid.ReadOnly = true;
                tb_Underpaid.ReadOnly = true;
                tb_cOverpaid.ReadOnly = true;
                tb_cUnderpaid.ReadOnly = true;
                tb_fOverpaid.ReadOnly = true;
                tb_fUnderpaid.ReadOnly = true;
                cldd_OPRequired.Enabled = false;
                cldd_OPRequest.Enabled = false;
                tb_ErrorComments.ReadOnly = true;
                tb_CACComments.ReadOnly = true;
                tb_SolrarioComments.ReadOnly = true;
                lb_ClearDisposition.Visible = false;
                cldd_ErrorDisp.Enabled = false;
                tb_Vantive.ReadOnly = true;
                tb_AccentReasonCode.ReadOnly = true;
                cldd_ImpactRptRequired.Enabled = false;
                cldd_RMReview.Enabled = false;
                cldd_RMSampleTitle.Enabled = false;
                cb_Inquiry.Enabled = false;
            }
        }
    }
    
    
    //----------------------------------------------------------------------------
    protected void cldd_Status_OnDataBound(object sender, EventArgs e)
    {
        // Sets a default status only in insert mode; in U and R modes the status comes from the
        // saved row in CloneData.
        Sam3_Controls.CodeListDropDown cldd_temp = (Sam3_Controls.CodeListDropDown)sender;
        
        // Default Status
        if (hf_Mode.Value == "I")
        {
            string selectedQuery = "SELECT PreviousAuditStageNo FROM smart.sam_Audit_Open WHERE UniqueClaimNo = @UniqueClaimNo";

            string connectionstr = PhoenixUtils.MyConnectionString;
            SqlConnection con = new SqlConnection(connectionstr);
            SqlCommand cmd = new SqlCommand(selectedQuery, con);
            // A missing UC value is sent as DBNull, which matches no row, so the default below
            // applies.
            cmd.Parameters.AddWithValue("@UniqueClaimNo", (object)Request.QueryString["UC"] ?? DBNull.Value);
            cmd.Connection.Open();
            cmd.CommandType = CommandType.Text;

            SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            // An empty string stands for no matching row.
            string prevAuditStageNo = rdr.Read() ? rdr["PreviousAuditStageNo"].ToString() : "";

            // Maps the claim's previous audit stage to a default status value: for example, stage
            // 3 selects 9, and any stage outside 2 to 5, including no row, selects 13.
            if(prevAuditStageNo == "2"){ cldd_temp.SelectedValue = "8"; }
            else if(prevAuditStageNo == "3"){ cldd_temp.SelectedValue = "9"; }
            else if(prevAuditStageNo == "4"){ cldd_temp.SelectedValue = "10"; }
            else if(prevAuditStageNo == "5"){ cldd_temp.SelectedValue = "11"; }
            else{ cldd_temp.SelectedValue = "13"; }

             
            cmd.Connection.Close();
        }
    }
    
    //----------------------------------------------------------------------------
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (e.CommandName == "ClearDisposition")
        {
            // A SelectedIndex of -1 leaves the disposition list with nothing selected.
            cldd_ErrorDisp.SelectedIndex = -1;
        }
        else if (e.CommandName == "Save")
        {
            // Save runs its checks in order, and the first one that fails shows an alert and
            // returns without saving: vendor amounts first, then vendor comments, then the status
            // rules.
            if (tb_Overpaid.Text.Length > 0 && tb_Underpaid.Text.Length > 0)
            {
                if (tb_ErrorComments.Text.Length > 0)
                {
                    // Statuses 12 and 14 can't be saved here; they go through Submit or Update,
                    // where submitValidator requires one of them.
                    if(cldd_Status.SelectedValue == "12" || cldd_Status.SelectedValue == "14")
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('The error cannot be saved if the status is Disagreed or Closed.')</script>");
                        return; 
                    }
                    // if the status is OPEN
                    else if(cldd_Status.SelectedValue == "1")
                    {
                        // For status 1, the final vendor amounts, the c amounts and both comment
                        // boxes must all be filled before the dollar check runs.
                        if(tb_fOverpaid.Text.Length == 0 || tb_fUnderpaid.Text.Length == 0)
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('FINAL VENDOR $ must be populated.')</script>");
                            return; 
                        }
                        else if(tb_cOverpaid.Text.Length == 0 || tb_cUnderpaid.Text.Length == 0)
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Solrario Over/Underpaid cannot be blank.')</script>");
                            return; 
                        }
                        else if(tb_SolrarioComments.Text.Length == 0 || tb_CACComments.Text.Length == 0)
                        {
                            ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('CAC Comments / Solrario Response cannot be blank.')</script>");
                            return; 
                        }
                        // Determine if dollar amount is < $5000 or User has a response for the RM Review
                        else
                        {
                            string[] paramNameExist = { "UniqueClaimNo", "Transaction" };
                            string[] paramValueExist = { Request.QueryString["UC"].ToString(), "GP" };
                            // For example, a returned amount of 4000 passes whatever the RM review
                            // is; 6000 passes only when the RM review value is above 0; 6000 with
                            // 0 reaches the alert in the else branch.
                            if ((Convert.ToDouble(PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", paramNameExist, paramValueExist)) < 5000) || ((Convert.ToDouble(PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", paramNameExist, paramValueExist)) >= 5000) && (Convert.ToInt16(cldd_RMReview.SelectedValue) > 0)))
                            {
                                // Once an RM review is chosen, a sample title is also required; -1
                                // is the value the alerts treat as nothing selected.
                                if(Convert.ToInt16(cldd_RMReview.SelectedValue) > 0 && Convert.ToInt16(cldd_RMSampleTitle.SelectedValue) == -1)
                                {
                                    ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('RM Sample Title required.')</script>");
                                    return;
                                }
                                
                                else
                                {
                                    // Transaction S marks a save, while Submit uses I; Insert
                                    // raises sql_Submit_OnInserted, which stores the returned
                                    // error number.
                                    sql_Submit.InsertParameters["Transaction"].DefaultValue = "S";            
                                    sql_Submit.Insert();
                                    ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('The error has been saved.')</script>");
                                    // Re-reads the row so the Determination boxes show what is
                                    // stored after the insert.
                                    RefreshDetermination();
                                }                                
                            }
                            else
                            {
                                ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('RM Review required if the paid amount is $5000 or greater.')</script>");
                                return;
                            }
                        }
                    } //END the status is OPEN
                    
                    // if the status is NOT OPEN
                    else
                    {
                        // Check if FINAL VENDOR is Populated when it's not OPEN but a dollar amount exist
                        if (tb_fOverpaid.Text.Length > 0 || tb_fUnderpaid.Text.Length > 0)
                        {
                            if ((cldd_Status.SelectedValue != "1") || (cldd_Status.SelectedValue != "12"))
                            {
                                ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('FINAL VENDOR $ cannot be populated unless CLOSED or RECON status.')</script>");
                                return;
                            }
                        }
                        // Statuses other than 1, 12 and 14 reach this point without the amount,
                        // comment and RM checks that status 1 needs.
                        sql_Submit.InsertParameters["Transaction"].DefaultValue = "S";            
                        sql_Submit.Insert();
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('The error has been saved.')</script>");
                        RefreshDetermination();
                        
                    }
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Vendor Comments cannot be blank.')</script>");
                    return; 
                }
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Vendor Over/Underpaid cannot be blank.')</script>");
                return; 
            }
        }
        else if (e.CommandName == "Submit")
        {
            if (submitValidator())
            {
                sql_Submit.InsertParameters["Transaction"].DefaultValue = "I"; 
                sql_Submit.Insert();
                // The script clicks an element in the parent document, so this page expects to run
                // in a frame whose parent page has uc_Error_bt_SubmitError.
                Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
            }
        }
        else if (e.CommandName == "Update")
        {
            if(submitValidator())
            {
                // Update sends no Transaction value here; it relies on whatever update parameters
                // sql_Submit declares.
                sql_Submit.Update();
                Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
            }
        }
    }
    
    //----------------------------------------------------------------------------
    protected bool submitValidator()
    {
        // Status must be 12 or 14. A disposition of 4 then returns true with no further checks.
        if (cldd_Status.SelectedValue == "12" || cldd_Status.SelectedValue == "14")
        {
            if (cldd_ErrorDisp.SelectedValue != "4")
            {
                // Both c amounts must be filled before any other check runs.
                if (tb_cUnderpaid.Text != "" && tb_cOverpaid.Text != "")
                {
                    double overpaid, cOverpaid;
                    if(tb_fUnderpaid.Text == "" || tb_fOverpaid.Text == "")
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('FINAL VENDOR $ must be populated.')</script>");
                        return false;
                    }
                    else if (!double.TryParse(tb_Overpaid.Text, out overpaid) || !double.TryParse(tb_cOverpaid.Text, out cOverpaid))
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Vendor and Solrario Overpaid must be numeric.')</script>");
                        return false;
                    }
                    else if (overpaid + cOverpaid > 0)
                    {
                        if ((cldd_ErrorDisp.SelectedValue == "1") || (cldd_ErrorDisp.SelectedValue == "2"))
                        {
                            if ((cldd_OPRequest.SelectedValue == "-1") || (cldd_OPRequired.SelectedValue == "-1"))
                            {
                                ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('OP Require/Request have to be selected.')</script>");
                                return false;
                            }
                        }
                    }
                    
                    // The reason code is required whenever cOverpaid is above 0; a cOverpaid of 0
                    // lets it stay blank.
                    if (tb_AccentReasonCode.Text.Length == 0 && cldd_ErrorDisp.SelectedValue != "4" && Convert.ToDouble(tb_cOverpaid.Text) > 0)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Accent Reason Code cannot be blank.')</script>");
                        return false;
                    }
                    
                    if ((cldd_ImpactRptRequired.SelectedValue == "-1"))
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Impact Report Required has to be selected.')</script>");
                        return false;
                    }

                    return true;
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Solrario Over/Underpaid cannot be blank.')</script>");
                    return false;
                }
            }
            return true;
        }
        else
        {
            ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('Status must be Closed or Disagreed.')</script>");
            return false;
        }
    }

    #region SQL Events
    //----------------------------------------------------------------------------
    // FUNCTION: sql_Submit_OnInserted : Stored error number
    //----------------------------------------------------------------------------
    protected void sql_Submit_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // @ReturnErrorNo is the insert's output parameter. An empty value keeps the current hidden
        // error number, so it is overwritten only when a number comes back.
        if (e.Command.Parameters["@ReturnErrorNo"].Value.ToString() != "")
        {
            hf_UniqueErrorNo.Value = e.Command.Parameters["@ReturnErrorNo"].Value.ToString();
        }
    }
    #endregion   
    
    
    //----------------------------------------------------------------------------
    private void RefreshDetermination()
    {
        // The cast holds while sql_Submit returns a DataView, as SqlDataSource does in its DataSet
        // mode. An empty view leaves both boxes unchanged.
        DataView dv = (DataView) sql_Submit.Select(DataSourceSelectArguments.Empty);

        if (dv.Count > 0)
        {
            tb_Determination.Text = dv[0]["Determination"].ToString();
            tb_DeterminationComments.Text = dv[0]["DeterminationComments"].ToString();
        }
    }
    
    //----------------------------------------------------------------------------
    private void CloneData()
    {
        // Fills the controls from the first selected row. If the view is empty, dv[0] throws, the
        // catch swallows it, and nothing in the first block is filled.
        DataView dv = (DataView) sql_Submit.Select(DataSourceSelectArguments.Empty);

        // Any exception in this block stops every assignment after it in the block, so the order
        // of the fields decides which ones still get filled.
        try
        {
            tb_AccentReasonCode.Text = dv[0]["AccentReasonCode"].ToString();

            // A blank value leaves the list's current selection in place.
            if (dv[0]["ErrorDispNo"].ToString().Length > 0) { cldd_ErrorDisp.SelectedValue = dv[0]["ErrorDispNo"].ToString(); }
            
            if (dv[0]["OPRequired"].ToString().Length > 0)
            {
                // The column text True or False maps to list values 1 or 0; blank leaves the list
                // as it is.
                if (dv[0]["OPRequired"].ToString() == "True") { cldd_OPRequired.SelectedValue = "1"; }
                else { cldd_OPRequired.SelectedValue = "0"; }
            }
            if (dv[0]["OPRequest"].ToString().Length > 0)
            {
                if (dv[0]["OPRequest"].ToString() == "True") { cldd_OPRequest.SelectedValue = "1"; }
                else { cldd_OPRequest.SelectedValue = "0"; }
            }

            if (dv[0]["ImpactRptRequired"].ToString().Length > 0)
            {
                if (dv[0]["ImpactRptRequired"].ToString() == "True") { cldd_ImpactRptRequired.SelectedValue = "1"; }
                else { cldd_ImpactRptRequired.SelectedValue = "0"; }
            }
            
            if (dv[0]["CAStatus"].ToString().Length > 0) { cldd_Status.SelectedValue = dv[0]["CAStatus"].ToString(); }
            if (dv[0]["Inquiry"].ToString().Length > 0)
            {
                if (dv[0]["Inquiry"].ToString() == "True") { cb_Inquiry.Checked = true; }
                else { cb_Inquiry.Checked = false; }
            }
            
            // RM review and sample title are assigned without a blank check, unlike the lists
            // above.
            cldd_RMReview.SelectedValue = dv[0]["RMReviewNo"].ToString();
            cldd_RMSampleTitle.SelectedValue = dv[0]["RMSampleTitleNo"].ToString();

            tb_Vantive.Text = dv[0]["Vantive"].ToString();
            tb_ErrorComments.Text = dv[0]["Comments"].ToString();
            tb_SolrarioComments.Text = dv[0]["SolrarioComments"].ToString();
            tb_CACComments.Text = dv[0]["CACComments"].ToString();
            tb_Determination.Text = dv[0]["Determination"].ToString();
            tb_DeterminationComments.Text = dv[0]["DeterminationComments"].ToString();
            String myAmount = dv[0]["OverPaidAmount"].ToString();
            // Drops the last two characters of the amount text: for example, 12.3400 becomes
            // 12.34, while text shorter than two characters is kept whole.
            tb_Overpaid.Text = myAmount.Length >= 2 ? myAmount.Substring(0, myAmount.Length - 2) : myAmount;
            myAmount = dv[0]["UnderPaidAmount"].ToString();
            tb_Underpaid.Text = myAmount.Length >= 2 ? myAmount.Substring(0, myAmount.Length - 2) : myAmount;
            myAmount = dv[0]["cOverPaidAmount"].ToString();
            tb_cOverpaid.Text = myAmount.Length >= 2 ? myAmount.Substring(0, myAmount.Length - 2) : myAmount;
            myAmount = dv[0]["cUnderPaidAmount"].ToString();
            tb_cUnderpaid.Text = myAmount.Length >= 2 ? myAmount.Substring(0, myAmount.Length - 2) : myAmount;
        }
        catch
        {
            
        }
        
        try
        {
           // The final amounts sit in their own try blocks, so a failure here does not stop the
           // other fields. With no length guard, text shorter than two characters throws, and the
           // box keeps its prior text.
           String myAmount = dv[0]["fOverPaidAmount"].ToString();
           tb_fOverpaid.Text = myAmount.Substring(0, myAmount.Length - 2);
        }
        catch
        {
           
        }
        try
        {
           // Same trimming as the final overpaid amount; for example, 5.0000 becomes 5.00.
           String myAmount = dv[0]["fUnderPaidAmount"].ToString();
           tb_fUnderpaid.Text = myAmount.Substring(0, myAmount.Length - 2);
        }
        catch
        {
           
        }
    }
}
