/*
 * Drives a web form for entering, saving, submitting and reviewing one audit error record. On
 * first load, Page_Load copies the Mode, UE and IS query values into hidden fields. Mode Z calls a
 * stored procedure that either grants update mode U or falls back to read-only mode R. In modes U
 * and R, CloneData fills the controls from the sql_Submit data source, and mode R also locks them.
 * All command buttons go through bt_OnCommand, which checks the fields and then inserts or updates
 * through sql_Submit; sql_Submit_OnInserted stores the returned error number, and changing the
 * category or error type resets the error code list.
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

public class UN1100E_Rx : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HiddenField hf_Mode;
    /// <summary>
    /// Starts as the UE query value and is replaced by the number returned after an insert.
    /// </summary>
    protected HiddenField hf_UniqueErrorNo;
    /// <summary>
    /// Holds the IS query value; the exact string False shows Save and Submit, and any other value
    /// shows Update.
    /// </summary>
    protected HiddenField hf_isSubmit;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_Submit;
    protected Label lbl_Status;
    protected CompareValidator cv_cldd_Status;
    protected Sam3_Controls.CodeListDropDown cldd_Status;
    protected CheckBox cb_Inquiry;
    protected Label lbl_Inquiry;
    protected Label lbl_Overpaid;
    protected TextBox tb_Overpaid;
    protected RequiredFieldValidator rfv_tb_Overpaid;
    protected Label lbl_UnderPaid;
    protected TextBox tb_Underpaid;
    protected RequiredFieldValidator rfv_tb_Underpaid;
    protected Label lbl_cOverpaid;
    protected TextBox tb_cOverpaid;
    protected Label lbl_cUnderPaid;
    protected TextBox tb_cUnderpaid;
    protected Label lbl_FOverpaid;
    protected TextBox tb_fOverpaid;
    protected Label lbl_FUnderpaid;
    protected TextBox tb_fUnderpaid;
    protected RequiredFieldValidator rfv_tb_ErrorCommentsI;
    protected Label lbl_Comments;
    protected Label Label1;
    protected Label lbl_OPRequired;
    protected Sam3_Controls.CodeListDropDown cldd_OPRequired;
    protected Label lbl_OPRequest;
    protected Sam3_Controls.CodeListDropDown cldd_OPRequest;
    protected TextBox tb_ErrorComments;
    protected Label lbl_Category;
    protected Label lbl_ErrorType;
    protected Sam3_Controls.CodeListListBox cllb_Category;
    protected Sam3_Controls.CodeListListBox cllb_ErrorType;
    protected Label lbl_ErrorCode;
    protected LinkButton lb_UnselectErrorCode;
    protected TextBox tb_ErrorCodeSearch;
    protected Button bt_ErrorCodeSearch;
    protected telririx.PhoenixSqlDataSource sql_ErrorCode;
    protected ListBox lb_ErrorCode;
    protected Label lbl_GARLARIAComments;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox tb_GARLARIAComments;
    protected Label lbl_SolrarioResponse;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox tb_SolrarioComments;
    protected Label lbl_ErrorDescription;
    protected telririx.PhoenixSqlDataSource sql_fvErrorDescription;
    protected FormView fv_ErrorDescription;
    protected Label lbl_ErrorDisp;
    protected LinkButton lb_ClearDisposition;
    protected RequiredFieldValidator rfv_clddErrorDisp;
    protected Sam3_Controls.CodeListRadioButtonList cldd_ErrorDisp;
    protected Label lbl_Vantive;
    protected TextBox tb_Vantive;
    protected Label lbl_RxPayout;
    protected TextBox tb_PharmacyPayout;
    protected Label lbl_AccentReasonCode;
    protected TextBox tb_AccentReasonCode;
    protected Panel pn_BOT;
    protected Label lbl_ImpactRptRequired;
    protected Sam3_Controls.CodeListDropDown cldd_ImpactRptRequired;
    protected Button bt_Save;
    protected Button bt_Close;
    protected Button bt_Submit;
    protected Button bt_Update;
    protected Panel pn_ErrorCode;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; postbacks rely on the values kept in the hidden
        // fields.
        if (!IsPostBack)
        {
            // ToString on a missing query value throws, so Mode and UE must always be present in
            // the URL.
            hf_Mode.Value = Request.QueryString["Mode"].ToString();
            hf_UniqueErrorNo.Value = Request.QueryString["UE"].ToString();

            if (hf_Mode.Value == "Z")
            {
                // Names and values are paired by position; transaction CI is sent with the user
                // number from the SAMUserNo session value.
                string[] _parms1 = new string[] { "UniqueErrorNo", "Transaction", "AuditorNo" };
                string[] _parms2 = new string[] { hf_UniqueErrorNo.Value, "CI", Session["SAMUserNo"].ToString() };
                // Only the exact result Available grants update mode. Any other result is shown to
                // the user in an alert, and the page opens read-only.
                if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", _parms1, _parms2) == "Available")
                {
                    hf_Mode.Value = "U";
                    Session["InReviewMode"] = "U";
                }
                else
                {
                    RegisterStartupScript("", "<script>alert('" + PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", _parms1, _parms2)+"')</script>");
                    hf_Mode.Value = "R";
                    Session["InReviewMode"] = "R";
                }
            }

            if (hf_Mode.Value == "U")
            {
                // IS is read only when the mode is U, so the URL must carry it whenever U is
                // reached, including through Z.
                hf_isSubmit.Value = Request.QueryString["IS"].ToString();               
                
                // Loads the stored record before the buttons are chosen; both submitted and
                // unsubmitted records are filled the same way.
                CloneData();
                if (hf_isSubmit.Value == "False")
                {
                    bt_Submit.Visible = true;
                    bt_Save.Visible = true;
                }
                else
                    bt_Update.Visible = true;
            }
            else if (hf_Mode.Value == "I")
            {
                bt_Save.Visible = true;
                bt_Submit.Visible = true;
                // Clears the session UniqueErrorNo so a new entry starts without one.
                Session["UniqueErrorNo"] = null;                
            }
            else if (hf_Mode.Value == "R")
            {
                // Read-only mode still loads the record, then disables each selection control and
                // makes each text box read-only. It also hides the search and clear-disposition
                // actions.
                CloneData();                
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
                cllb_Category.Enabled = false;
                cllb_ErrorType.Enabled = false;
                tb_ErrorCodeSearch.ReadOnly = true;
                bt_ErrorCodeSearch.Visible = false;
                lb_ErrorCode.Enabled = false;
                tb_GARLARIAComments.ReadOnly = true;
                tb_SolrarioComments.ReadOnly = true;
                lb_ClearDisposition.Visible = false;
                cldd_ErrorDisp.Enabled = false;
                tb_Vantive.ReadOnly = true;
                tb_AccentReasonCode.ReadOnly = true;
                cldd_ImpactRptRequired.Enabled = false;
                cb_Inquiry.Enabled = false;
               
            }
   
        }
   }

   /// <summary>
   /// Handles the status dropdown's DataBound event. For new entries (mode I) only, it preselects a
   /// status from the claim's PreviousAuditStageNo, looked up by the UC query value.
   /// </summary>
   protected void cldd_Status_OnDataBound(object sender, EventArgs e)
   {
       Sam3_Controls.CodeListDropDown CLDD = (Sam3_Controls.CodeListDropDown)sender;

       if (hf_Mode.Value == "I")
       {
           string _sql = "SELECT PreviousAuditStageNo FROM smart.sam_Audit_Open WHERE UniqueClaimNo = @UniqueClaimNo";
           string _connString = PhoenixUtils.MyConnectionString;
           System.Data.SqlClient.SqlConnection _conn = new System.Data.SqlClient.SqlConnection(_connString);
           System.Data.SqlClient.SqlCommand _cmd = new System.Data.SqlClient.SqlCommand(_sql, _conn);
           // A missing UC value is sent as DBNull, which matches no row under standard null
           // comparison, so the default status applies.
           _cmd.Parameters.AddWithValue("@UniqueClaimNo", (object)Request.QueryString["UC"] ?? DBNull.Value);

           _cmd.Connection.Open();
           _cmd.CommandType = System.Data.CommandType.Text;
           SqlDataReader dr = _cmd.ExecuteReader(CommandBehavior.CloseConnection);
           // Only the first row is read; when there is no row, the stage is an empty string.
           string _PreviousAuditStageNo = dr.Read() ? dr["PreviousAuditStageNo"].ToString() : "";
           // Stages 2 to 5 map in order to statuses 8 to 11; for example, stage 3 selects 9. Any
           // other stage, including none, selects 13.
           if (_PreviousAuditStageNo == "2")
               CLDD.SelectedValue = "8";
           else if (_PreviousAuditStageNo == "3")
               CLDD.SelectedValue = "9";
           else if (_PreviousAuditStageNo == "4")
               CLDD.SelectedValue = "10";
           else if (_PreviousAuditStageNo == "5")
               CLDD.SelectedValue = "11";
           else
               CLDD.SelectedValue = "13";

           _cmd.Connection.Close();
       }
   }

   /// <summary>
   /// Single handler for the page's command buttons; CommandName selects the action.
   /// </summary>
   protected void bt_OnCommand(object sender, CommandEventArgs e)
   {
       // A SelectedIndex of -1 removes the disposition choice.
       if (e.CommandName == "ClearDisposition")
           cldd_ErrorDisp.SelectedIndex = -1;
      
       else if (e.CommandName == "Save")
       { 
            // Save checks, in order, the vendor amounts, the vendor comments and then the status
            // rules. It alerts only the first failure and writes nothing unless every check
            // passes.
            if (tb_Overpaid.Text.Length>0 && tb_Underpaid.Text.Length>0)
            {
                if (tb_ErrorComments.Text.Length > 0)
                {
                    
                    // Statuses 12 and 14 can never be saved, and submitValidator accepts only
                    // those two, so such errors can only be submitted or updated.
                    if (cldd_Status.SelectedValue == "12" || cldd_Status.SelectedValue == "14")
                    {
                        RegisterStartupScript("", "<script>alert('The error cannot be saved if the status is Disagreed or Closed.')</script>");
                        return;
                    }                        

                    else if (cldd_Status.SelectedValue == "1")
                    {
                        // Status 1 also requires both Solrario amounts and both the GARLARIA and
                        // Solrario comments before saving.
                        if (tb_cOverpaid.Text.Length == 0 || tb_cUnderpaid.Text.Length == 0)
                        {
                            RegisterStartupScript("", "<script>alert('Solrario Over/Underpaid cannot be blank.')</script>");
                            return;
                        }                       

                        else if(tb_SolrarioComments.Text.Length == 0 || tb_GARLARIAComments.Text.Length == 0)
                        {
                            RegisterStartupScript("", "<script>alert('GARLARIA Comments / Solrario Response cannot be blank.')</script>");
                            return;
                        }
                        else
                        {
                            sql_Submit.InsertParameters["Transaction"].DefaultValue = "S";
                            sql_Submit.Insert();
                            RegisterStartupScript("", "<script>alert('The error has been saved.')</script>");
                        }
                    }
                    else
                    {
                        sql_Submit.InsertParameters["Transaction"].DefaultValue = "S";
                        sql_Submit.Insert();
                        RegisterStartupScript("", "<script>alert('The error has been saved.')</script>");
                    }
                }
                else
                    RegisterStartupScript("", "<script>alert('Vendor Comments cannot be blank.')</script>");
            }
            else
                RegisterStartupScript("", "<script>alert('Vendor Over/Underpaid cannot be blank.')</script>");
        }
       else if (e.CommandName == "Submit")
       {
           // Submit and Update write only when submitValidator passes, and its alerts explain any
           // refusal.
           if (submitValidator())
           {
               sql_Submit.InsertParameters["Transaction"].DefaultValue = "I";
               sql_Submit.Insert();
               // After writing, clicks uc_Error_bt_SubmitError in the parent document, so the page
               // must be hosted inside a frame of a page that has that element.
               Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
           }
       }
       else if (e.CommandName == "Update")
       {
            if (submitValidator())
            {
                // Update uses the data source's update command instead of an insert with a
                // transaction code.
                sql_Submit.Update();
                Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
            } 
       }
   }

   /// <summary>
   /// Returns true only when the form is complete for submission, and alerts the first problem
   /// otherwise. Status must be 12 or 14. With disposition 4, no error code may be selected; with
   /// any other disposition, the Solrario amounts, error code, vendor overpaid, Reliability
   /// choices, Accent code, Impact choice and Pharmacy payout are checked in that order.
   /// </summary>
   protected bool submitValidator()
   {
       if (cldd_Status.SelectedValue == "12" || cldd_Status.SelectedValue == "14")

       {
           // Disposition 4 skips every amount check; all other dispositions, including no
           // selection, go through them.
           if (cldd_ErrorDisp.SelectedValue != "4")
           {
               if (tb_cUnderpaid.Text != "" && tb_cOverpaid.Text != "")
               {
                   // When nothing is selected, SelectedValue is empty, which Convert.ToInt16
                   // rejects. Non-numeric values and values outside the Int16 range fail here too,
                   // so all of these count as no error code.
                   try { Convert.ToInt16(lb_ErrorCode.SelectedValue); }
                   catch (Exception)
                   {
                       RegisterStartupScript("", "<script>alert('An Error Code has to be selected.')</script>");
                       return false;
                   }

                   double d_Overpaid;
                   if (!double.TryParse(tb_Overpaid.Text, out d_Overpaid))
                   {
                       RegisterStartupScript("", "<script>alert('Vendor Overpaid must be a number.')</script>");
                       return false;
                   }

                   // For example, vendor overpaid 0 plus Solrario overpaid 25.50 gives 25.50,
                   // which is above zero. With disposition 1 or 2, both Reliability dropdowns must
                   // then hold a value other than -1.
                   if (Convert.ToDouble(tb_Overpaid.Text) + Convert.ToDouble(tb_cOverpaid.Text) > 0)
                   {
                       if (cldd_ErrorDisp.SelectedValue == "1" || cldd_ErrorDisp.SelectedValue == "2")
                       {
                           if (cldd_OPRequest.SelectedValue == "-1" || cldd_OPRequired.SelectedValue == "-1")
                           {
                               RegisterStartupScript("", "<script>alert('Reliability Required/Open have to be selected.')</script>");
                               return false;
                           }
                       }
                   }

                   // The Accent reason code is needed only when the Solrario overpaid amount is
                   // above zero. Inside this branch the disposition is already known not to be 4.
                   if (((tb_AccentReasonCode.Text.Length == 0) && (cldd_ErrorDisp.SelectedValue != "4")) && (Convert.ToDouble(tb_cOverpaid.Text) > 0 ))
                   {
                       RegisterStartupScript("", "<script>alert('Accent Reason Code cannot be blank.')</script>");
                       return false;
                   }
                   else if (cldd_ImpactRptRequired.SelectedValue == "-1")
                   {
                       RegisterStartupScript("", "<script>alert('Impact Report Required has to be selected.')</script>");
                       return false;
                   }
                   else
                   {
                       // An empty payout shows an alert and falls through to the false return
                       // below. Any non-empty text, even a single space, passes.
                       if ((tb_PharmacyPayout.Text.Length < 1) && (tb_PharmacyPayout.Text != " "))
                       {
                           RegisterStartupScript("", "<script>alert('Pharmacy Payout / Impact required.')</script>");
                       }
                       else if ((tb_PharmacyPayout.Text.Length < 1) && (tb_PharmacyPayout.Text != " ") && (cldd_ErrorDisp.SelectedValue == "1" ))
                       {
                           RegisterStartupScript("", "<script>alert('Pharmacy Payout / Impact required.')</script>");
                       }
                       else
                           return true;
                   }                  
               }
               else RegisterStartupScript("", "<script>alert('Solrario Over/Underpaid cannot be blank.')</script>");
               // Every alert in the non-4 branch ends here, so within that branch only the final
               // else returns true.
               return false;
           }
           else if (lb_ErrorCode.SelectedIndex > -1)
           {
               // With disposition 4, a selected error code is refused; with no code selected, the
               // form passes.
               RegisterStartupScript("", "<script>alert('Error Code cannot be listed with a Disagree disposition.')</script>");
               return false;
           }

           else
           {
               return true;
           }
       }
       else
           RegisterStartupScript("", "<script>alert('Status must be Closed or Disagreed.')</script>");
       // Any status other than 12 or 14 always fails.
       return false;
   }
   
   protected void sql_Submit_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
   {
       // A DBNull output converts to an empty string, which leaves the existing number in place.
       if (e.Command.Parameters["@ReturnErrorNo"].Value.ToString() != "")
           hf_UniqueErrorNo.Value = e.Command.Parameters["@ReturnErrorNo"].Value.ToString();
   }

   /// <summary>
   /// Copies the first row of sql_Submit's select into the controls, turning stored True/False
   /// flags into dropdown values 1 and 0.
   /// </summary>
   private void CloneData()
   {
     
       // The lists are bound first so that the saved values exist as items when SelectedValue is
       // assigned.
       cllb_Category.DataBind();
       cllb_ErrorType.DataBind();
       
       DataView DV = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

       // Any exception, including an empty result with no row 0, silently stops filling the rest
       // of this block. The f amounts have their own blocks below, so they are still attempted.
       try
       {
           tb_AccentReasonCode.Text = DV[0]["AccentReasonCode"].ToString();
           // An empty disposition leaves the current selection alone instead of assigning an empty
           // value.
           if (DV[0]["ErrorDispNo"].ToString().Length > 0)
               cldd_ErrorDisp.SelectedValue = DV[0]["ErrorDispNo"].ToString();
           cllb_Category.SelectedValue = DV[0]["CategoryNo"].ToString();
           cllb_ErrorType.SelectedValue = DV[0]["ErrorTypeNo"].ToString();

           if (DV[0]["OPRequired"].ToString().Length > 0)
           {
               // Only the exact string True maps to 1; any other non-empty value maps to 0.
               if (DV[0]["OPRequired"].ToString() == "True")
                   cldd_OPRequired.SelectedValue = "1";
               else
                   cldd_OPRequired.SelectedValue = "0";
           }

           if (DV[0]["OPRequest"].ToString().Length > 0)
           {
               if (DV[0]["OPRequest"].ToString() == "True")
                   cldd_OPRequest.SelectedValue = "1";
               else
                   cldd_OPRequest.SelectedValue = "0";
           }
           if (DV[0]["ImpactRptRequired"].ToString().Length > 0)
           {
               if (DV[0]["ImpactRptRequired"].ToString() == "True")
                   cldd_ImpactRptRequired.SelectedValue = "1";
               else
                   cldd_ImpactRptRequired.SelectedValue = "0";
           }

           if (DV[0]["CAStatus"].ToString().Length > 0)
               cldd_Status.SelectedValue = DV[0]["CAStatus"].ToString();

           if (DV[0]["Inquiry"].ToString().Length > 0)
           {
               // Unlike the other flags, Inquiry is compared with 1, not True.
               if (DV[0]["Inquiry"].ToString() == "1")
                   cb_Inquiry.Checked = true;
               else
                   cb_Inquiry.Checked = false;
           }
            
           // When the payout is non-empty, this value is overwritten below with the trimmed value.
           tb_PharmacyPayout.Text = DV[0]["PharmacyPayout"].ToString();
           
           // The error code list is bound after the category and error type are selected, and
           // before the saved code is chosen.
           lb_ErrorCode.DataBind();
           lb_ErrorCode.SelectedValue = DV[0]["ErrorCodeNo"].ToString();
           tb_Vantive.Text = DV[0]["Vantive"].ToString();            
           tb_ErrorComments.Text = DV[0]["Comments"].ToString();
           tb_SolrarioComments.Text = DV[0]["SolrarioComments"].ToString();
           tb_GARLARIAComments.Text = DV[0]["GARLARIAComments"].ToString();

           // Each amount drops its last two characters when it has at least two; for example,
           // 125.5000 becomes 125.50. Shorter text is kept as it is.
           string x = DV[0]["OverPaidAmount"].ToString();
            tb_Overpaid.Text = x.Length >= 2 ? x.Substring(0, x.Length - 2) : x;
           x = DV[0]["UnderPaidAmount"].ToString();
            tb_Underpaid.Text = x.Length >= 2 ? x.Substring(0, x.Length - 2) : x;

            x = DV[0]["cOverPaidAmount"].ToString();
            tb_cOverpaid.Text = x.Length >= 2 ? x.Substring(0, x.Length - 2) : x;
            x = DV[0]["cUnderPaidAmount"].ToString();
            tb_cUnderpaid.Text = x.Length >= 2 ? x.Substring(0, x.Length - 2) : x;
            
            string y = DV[0]["PharmacyPayout"].ToString();
            // Unlike the amounts above, a one-character payout makes Substring throw, which ends
            // the block.
            if(y.Length>0)
                tb_PharmacyPayout.Text = y.Substring(0, y.Length - 2);
       }
       catch { }
       // Each f amount has its own block, so an empty or one-character value leaves only that text
       // box unchanged.
       try
       {
           string z = DV[0]["fOverPaidAmount"].ToString();
           tb_fOverpaid.Text = z.Substring(0, z.Length - 2);
       }
       catch { }
       try
       {
           string z = DV[0]["fUnderPaidAmount"].ToString();
           tb_fUnderpaid.Text = z.Substring(0, z.Length - 2);
       }
       catch { }
   }

   protected void lb_UnselectErrorCode_Click(object sender, EventArgs e)
   {
       lb_ErrorCode.SelectedIndex = -1;
   }
   /// <summary>
   /// A category change clears the chosen error code, then rebinds the error type list before the
   /// code list.
   /// </summary>
   protected void cllb_Category_SelectedIndexChanged(object sender, EventArgs e)
   {
       lb_ErrorCode.SelectedIndex = -1;
       cllb_ErrorType.DataBind();
       lb_ErrorCode.DataBind();      
   }
   /// <summary>
   /// A change of error type leaves the category and type lists alone and rebinds only the codes.
   /// </summary>
   protected void cllb_ErrorType_SelectedIndexChanged(object sender, EventArgs e)
   {
       lb_ErrorCode.SelectedIndex = -1;
       lb_ErrorCode.DataBind();
   }
}
