/*
 * Drives an ASP.NET page for entering, editing or reviewing one audit error record. Page_Load
 * reads the Mode query value: "Z" asks a stored procedure whether the record can be edited, then
 * becomes "U" or "R". "U" and "R" fill the controls from sql_Submit through CloneData, and "I"
 * starts a blank record. The button handler checks the fields before writing through sql_Submit:
 * Save checks inline and inserts with Transaction "S", while Submit and Update go through
 * submitValidator. After a successful Submit or Update, a script clicks a button on the parent
 * page, and the insert handler keeps the returned error number in hf_UniqueErrorNo.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using Sam3_Controls;

namespace telririx
{
    public partial class UN1100E : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, so on postbacks the mode, hidden fields and
            // control states carried in view state are kept, not read again from the query string.
            if (!IsPostBack)
            {
                // The Mode and UE query values must both be present; if either is missing,
                // ToString throws before any control is set.
                hf_Mode.Value = Request.QueryString["Mode"].ToString();

                // for failed editing due to other user has already started editing
                hf_UniqueErrorNo.Value = Request.QueryString["UE"].ToString();
                // Mode "Z" asks the stored procedure, with Transaction "CI" and the current user,
                // whether the record is free. "Available" turns the page into edit mode "U". Any
                // other reply is shown to the user as an alert and the page drops to read-only
                // mode "R". Session InReviewMode records which mode was chosen.
                if (hf_Mode.Value == "Z")
                {
                    string[] c = { "UniqueErrorNo", "Transaction", "AuditorNo" };
                    string[] v = { hf_UniqueErrorNo.Value, "CI", Session["SAMUserNo"].ToString() };
                    if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", c, v) == "Available")
                    {
                        hf_Mode.Value = "U";
                        Session["InReviewMode"] = "U";
                    }
                    else
                    {
                        RegisterStartupScript("", "<script>alert('" + PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", c, v) + "')</script>");
                        hf_Mode.Value = "R";
                        Session["InReviewMode"] = "R";
                    }
                }

                // common part of Mode "U" and "R" --- clone data into each components
                if (hf_Mode.Value == "U")
                {
                    // IS is read only in mode U. "False" shows Submit and Save, and any other
                    // value, including "True", shows only Update.
                    hf_isSubmit.Value = Request.QueryString["IS"].ToString();

                    CloneData();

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

                // mode = I --- start of new error
                else if (hf_Mode.Value == "I")
                {
                    bt_Submit.Visible = true;
                    bt_Save.Visible = true;
                    // A new error starts with no UniqueErrorNo in the session.
                    Session["UniqueErrorNo"] = null;
                }

                // Mode = "R" --- in review mode --- 
                // besides cloning data, disable visiblility and input of all components
                else if (hf_Mode.Value == "R")
                {
                    // Review mode loads the same data as edit mode, then locks every input and
                    // hides the search and clear buttons, so nothing can be changed or posted as
                    // an edit.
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

                    cldd_RMReview.Enabled = false;
                    cldd_RMSampleTitle.Enabled = false;


                    cb_Inquiry.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Sets a default status only for a new error (mode I). It runs when the status list is
        /// data bound, so the chosen value is one of the bound items.
        /// </summary>
        protected void cldd_Status_OnDataBound(object sender, EventArgs e)
        {
            CodeListDropDown c = (CodeListDropDown)sender;
            
            if (hf_Mode.Value == "I")
            {
                string cs_SQLCommand = "SELECT PreviousAuditStageNo FROM smart.sam_Audit_Open WHERE UniqueClaimNo = @UniqueClaimNo";
                string connectionString = PhoenixUtils.MyConnectionString;

                SqlConnection connection = new SqlConnection(connectionString);
                SqlCommand cm = new SqlCommand(cs_SQLCommand, connection);
                cm.Connection.Open();
                cm.CommandType = CommandType.Text;
                // UC is passed as DBNull when missing, so the query simply finds no row instead of
                // failing.
                cm.Parameters.AddWithValue("@UniqueClaimNo", (object)Request.QueryString["UC"] ?? DBNull.Value);
                SqlDataReader dr = cm.ExecuteReader(CommandBehavior.CloseConnection);
                // When there is no row, or no UC, stageNo is empty and falls to the default
                // status.
                string stageNo = dr.Read() ? dr["PreviousAuditStageNo"].ToString() : "";

                // Maps the previous audit stage to a starting status: for example stage "3"
                // selects status "9", stages 2 to 5 map to 8 to 11, and anything else, including
                // an empty stage, selects "13".
                if (stageNo == "2") { c.SelectedValue = "8"; }
                else if (stageNo == "3") { c.SelectedValue = "9"; }
                else if (stageNo == "4") { c.SelectedValue = "10"; }
                else if (stageNo == "5") { c.SelectedValue = "11"; }
                else { c.SelectedValue = "13"; }

                cm.Connection.Close();
            }
        }

        /// <summary>
        /// Handles the ClearDisposition, Save, Submit and Update commands. Each validation failure
        /// shows one alert and stops, so the user sees only the first problem found.
        /// </summary>
        protected void bt_OnCommand(object sender, CommandEventArgs e)
        {
            if (e.CommandName == "ClearDisposition")
            {
                // Index -1 leaves no disposition selected.
                cldd_ErrorDisp.SelectedIndex = -1;
            }

            if (e.CommandName == "Save")
            {
                // Save checks run in a fixed order: vendor amounts, then vendor comments, then
                // status. Only the first failing check is reported.
                if (tb_Overpaid.Text.Length > 0 && tb_Underpaid.Text.Length > 0)
                {
                    if (tb_ErrorComments.Text.Length > 0)
                    {
                        // The alert text calls status values 12 and 14 Disagreed or Closed. Save
                        // rejects them, and those records must go through Submit or Update
                        // instead.
                        if (cldd_Status.SelectedValue == "12" || cldd_Status.SelectedValue == "14")
                        {
                            RegisterStartupScript("", "<script>alert('The error cannot be saved if the status is Disagreed or Closed.')</script>");
                            return;
                        }

                        // if status = "audit" then
                        if (cldd_Status.SelectedValue == "1")
                        {

                            // begin of FINAL VENDOR $ check
                            // if any of FINAL VENDOR $ field populated and Staus != closed ||  --- break
                            if (tb_fOverpaid.Text.Length == 0 || tb_fUnderpaid.Text.Length == 0)
                            {
                                RegisterStartupScript("", "<script>alert('FINAL VENDOR $ must be populated.')</script>");
                                return;
                            }
                            // end of FINAL VENDOR $ check


                            // if Solrario overpaid or Solrario underpaid is empty then popup message --- break
                            if (tb_cOverpaid.Text.Length == 0 || tb_cUnderpaid.Text.Length == 0)
                            {
                                RegisterStartupScript("", "<script>alert('Solrario Over/Underpaid cannot be blank.')</script>");
                                return;
                            }

                            // begin of RMReview check
                            if (tb_SolrarioComments.Text.Length == 0 || tb_GARLARIAComments.Text.Length == 0)
                            {
                                RegisterStartupScript("", "<script>alert('GARLARIA Comments / Solrario Response cannot be blank.')</script>");
                                return;
                            }

                            string[] c1 = { "UniqueClaimNo", "Transaction" };
                            string[] v1 = { Request.QueryString["UC"].ToString(), "GP" };

                            // if  paid < 5k or paid >= 5k && RM Review has been populated with yes --- go
                            if (Convert.ToDouble(PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", c1, v1)) < 5000 ||
                                (Convert.ToDouble(PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", c1, v1)) >= 5000 &&
                                Convert.ToInt16(cldd_RMReview.SelectedValue) > 0))
                            {
                                // begin of RM Review Sample Title check --- if RM Review "Yes" and RM Sample title not yet populated --- break
                                if (Convert.ToInt16(cldd_RMReview.SelectedValue) > 0 && Convert.ToInt16(cldd_RMSampleTitle.SelectedValue) == -1)
                                {
                                    RegisterStartupScript("", "<script>alert('RM Sample Title required.')</script>");
                                    return;
                                }
                                // end of RM Review Sample Title check

                                // if all checking done then
                                sql_Submit.InsertParameters["Transaction"].DefaultValue = "S";
                                // The Transaction parameter is set before Insert, so the data
                                // source sends "S" for a save. Submit uses "I" in the same way.
                                sql_Submit.Insert();
                                RegisterStartupScript("", "<script>alert('The error has been saved.')</script>");
                                return;

                            }
                            else
                            {
                                RegisterStartupScript("", "<script>alert('RM Review required if the paid amount is $5000 or greater.')</script>");
                                return;
                            }

                            // end of RMReview check
                        }
                        else
                        {
                            // begin of FINAL VENDOR $ check
                            // if any of FINAL VENDOR $ field populated and Staus != closed ||  --- break
                            if ((tb_fOverpaid.Text.Length > 0 || tb_fUnderpaid.Text.Length > 0))
                            {
                                if (cldd_Status.SelectedValue != "1" || cldd_Status.SelectedValue != "12")
                                {
                                    RegisterStartupScript("", "<script>alert('FINAL VENDOR $ cannot be populated unless CLOSED or RECON status.')</script>");
                                    return;
                                }
                            }
                            // end of FINAL VENDOR $ check

                            // if all checking done then
                            sql_Submit.InsertParameters["Transaction"].DefaultValue = "S";
                            // Statuses other than 1, 12 and 14 are saved with Transaction "S" once
                            // the final vendor check passes.
                            sql_Submit.Insert();
                            RegisterStartupScript("", "<script>alert('The error has been saved.')</script>");
                            return;
                        }
                    }
                    else
                    {
                        RegisterStartupScript("", "<script>alert('Vendor Comments cannot be blank.')</script>");
                    }
                }
                else
                {
                    RegisterStartupScript("", "<script>alert('Vendor Over/Underpaid cannot be blank.')</script>");
                }

            }

            else if (e.CommandName == "Submit")
            {
                // Submit writes only when submitValidator passes. The written script then clicks
                // uc_Error_bt_SubmitError on the parent page, which this page relies on to go on
                // after the write.
                if (submitValidator())
                {
                    sql_Submit.InsertParameters["Transaction"].DefaultValue = "I";
                    sql_Submit.Insert();
                    Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
                }
            }

            else if (e.CommandName == "Update")
            {
                if (submitValidator())
                {
                    // Update goes through the same validator as Submit but calls the data source's
                    // update command instead of an insert.
                    sql_Submit.Update();
                    Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
                }
            }


        }

        /// <summary>
        /// Returns true only when the record can be submitted, and shows an alert for the first
        /// rule it breaks. The status must be 12 or 14. Disposition "4" only needs no error code
        /// selected. Every other disposition goes through the amount, error code, OP, Accent and
        /// Impact checks.
        /// </summary>
        protected bool submitValidator()
        {
           if (cldd_Status.SelectedValue == "12" || cldd_Status.SelectedValue == "14")
            {
                if (cldd_ErrorDisp.SelectedValue != "4")
                {
                    // An empty string on either Solrario amount sends control to the Solrario
                    // alert below.
                    if (tb_cUnderpaid.Text != "" && tb_cOverpaid.Text != "")
                    {
                        try
                        {
                            // Convert.ToInt16 is used only as a check: an empty or non-numeric
                            // SelectedValue throws, which is read as no error code being selected.
                            Convert.ToInt16(lb_ErrorCode.SelectedValue);
                        }
                        catch (Exception)
                        {
                            RegisterStartupScript("", "<script>alert('An Error Code has to be selected.')</script>");
                            return false;
                        }

                        // begin of FINAL VENDOR $ check
                        if (tb_fUnderpaid.Text == "" || tb_fOverpaid.Text == "")
                        {
                            RegisterStartupScript("", "<script>alert('FINAL VENDOR $ must be populated.')</script>");
                            return false;
                        }
                        // end of FINAL VENDOR $ check

                        double d_Overpaid;
                        // Only the vendor overpaid amount is checked as a number here. The
                        // Solrario overpaid amount is converted directly below.
                        if (!double.TryParse(tb_Overpaid.Text, out d_Overpaid))
                        {
                            RegisterStartupScript("", "<script>alert('Vendor Overpaid must be a number.')</script>");
                            return false;
                        }

                        // OP Require and OP Request check
                        if (Convert.ToDouble(tb_Overpaid.Text) + Convert.ToDouble(tb_cOverpaid.Text) > 0)
                        {
                            if (cldd_ErrorDisp.SelectedValue == ("1") || cldd_ErrorDisp.SelectedValue == ("2"))
                            {
                                if (cldd_OPRequest.SelectedValue == "-1" || cldd_OPRequired.SelectedValue == "-1")
                                {
                                    RegisterStartupScript("", "<script>alert('OP Require/Request have to be selected.')</script>");
                                    return false;
                                }
                            }
                        }

                        // The Accent Reason Code is required when Solrario overpaid is above 0.
                        // The disposition test always passes here, because this branch already
                        // excludes "4".
                        if (tb_AccentReasonCode.Text.Length == 0 && cldd_ErrorDisp.SelectedValue != ("4") && Convert.ToDouble(tb_cOverpaid.Text) > 0)
                        {
                            RegisterStartupScript("", "<script>alert('Accent Reason Code cannot be blank.')</script>");
                            return false;
                        }

                        if (cldd_ImpactRptRequired.SelectedValue == "-1")
                        {
                            RegisterStartupScript("", "<script>alert('Impact Report Required has to be selected.')</script>");
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        RegisterStartupScript("", "<script>alert('Solrario Over/Underpaid cannot be blank.')</script>");
                        return false;
                    }
                }
                else
                {
                    // Under disposition "4", which the alert calls a Disagree disposition, any
                    // selected error code makes validation fail.
                    if (lb_ErrorCode.SelectedIndex > -1)
                    {
                        RegisterStartupScript("", "<script>alert('Error Code cannot be listed with a Disagree disposition.')</script>");
                        return false;
                    }
                    return true;
                }
            }
            else
            {
                RegisterStartupScript("", "<script>alert('Status must be Closed or Disagreed.')</script>");
                return false;
            }

        }

        protected void sql_Submit_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
        {
            if (e.Command.Parameters["@ReturnErrorNo"].Value.ToString() != "")
            {
                hf_UniqueErrorNo.Value = e.Command.Parameters["@ReturnErrorNo"].Value.ToString();
            }
        }

        // for cloning data into each components
        private void CloneData()
        {
            cllb_Category.DataBind();
            cllb_ErrorType.DataBind();

            // Every value below comes from dv[0]. An empty result throws on the first read, which
            // ends the first block and leaves its controls at their defaults.
            DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

            try
            {
                tb_AccentReasonCode.Text = dv[0]["AccentReasonCode"].ToString();
                // A stored value that is not among a list's items can make the SelectedValue
                // setter throw. TryLoad ignores that, so one bad value does not stop the remaining
                // fields from loading.
                if (dv[0]["ErrorDispNo"].ToString().Length > 0) { TryLoad(() => cldd_ErrorDisp.SelectedValue = dv[0]["ErrorDispNo"].ToString()); }
                TryLoad(() => cllb_Category.SelectedValue = dv[0]["CategoryNo"].ToString());
                TryLoad(() => cllb_ErrorType.SelectedValue = dv[0]["ErrorTypeNo"].ToString());
                // These fields are bits: the text "True" selects "1", any other non-empty text
                // selects "0", and an empty (null) value keeps the list's current selection.
                if (dv[0]["OPRequired"].ToString().Length > 0) { if (dv[0]["OPRequired"].ToString() == "True") { cldd_OPRequired.SelectedValue = "1"; } else { cldd_OPRequired.SelectedValue = "0"; } }
                if (dv[0]["OPRequest"].ToString().Length > 0) { if (dv[0]["OPRequest"].ToString() == "True") { cldd_OPRequest.SelectedValue = "1"; } else { cldd_OPRequest.SelectedValue = "0"; } }
                if (dv[0]["ImpactRptRequired"].ToString().Length > 0) { if (dv[0]["ImpactRptRequired"].ToString() == "True") { cldd_ImpactRptRequired.SelectedValue = "1"; } else { cldd_ImpactRptRequired.SelectedValue = "0"; } }

                if (dv[0]["CAStatus"].ToString().Length > 0) { TryLoad(() => cldd_Status.SelectedValue = dv[0]["CAStatus"].ToString()); }
                if (dv[0]["Inquiry"].ToString().Length > 0) { if (dv[0]["Inquiry"].ToString() == "True") { cb_Inquiry.Checked = true; } else { cb_Inquiry.Checked = false; } }

                TryLoad(() => cldd_RMReview.SelectedValue = dv[0]["RMReviewNo"].ToString());
                TryLoad(() => cldd_RMSampleTitle.SelectedValue = dv[0]["RMSampleTitleNo"].ToString());

                // The error code list is bound only after Category and ErrorType are selected, the
                // same order the selection-changed handlers use when they rebind it.
                lb_ErrorCode.DataBind();
                TryLoad(() => lb_ErrorCode.SelectedValue = dv[0]["ErrorCodeNo"].ToString());
                tb_Vantive.Text = dv[0]["Vantive"].ToString();
                tb_ErrorComments.Text = dv[0]["Comments"].ToString();
                tb_SolrarioComments.Text = dv[0]["SolrarioComments"].ToString();
                tb_GARLARIAComments.Text = dv[0]["GARLARIAComments"].ToString();

                string tb_tempUnclean;
                tb_tempUnclean = dv[0]["OverPaidAmount"].ToString();
                // Amounts lose their last two characters before display, so "125.5000" is shown as
                // "125.50". A string shorter than two characters makes Substring throw, and
                // TryLoad leaves the box empty.
                TryLoad(() => tb_Overpaid.Text = tb_tempUnclean.Substring(0, tb_tempUnclean.Length - 2));
                tb_tempUnclean = dv[0]["UnderPaidAmount"].ToString();
                TryLoad(() => tb_Underpaid.Text = tb_tempUnclean.Substring(0, tb_tempUnclean.Length - 2));

                tb_tempUnclean = dv[0]["cOverPaidAmount"].ToString();
                TryLoad(() => tb_cOverpaid.Text = tb_tempUnclean.Substring(0, tb_tempUnclean.Length - 2));
                tb_tempUnclean = dv[0]["cUnderPaidAmount"].ToString();
                TryLoad(() => tb_cUnderpaid.Text = tb_tempUnclean.Substring(0, tb_tempUnclean.Length - 2));
            }
            catch { }

            // The final vendor amounts each sit in their own try block, so a failure in the first
            // block or in one of these does not stop the other from loading.
            try
            {
                string tb_tempUnclean;
                tb_tempUnclean = dv[0]["fOverPaidAmount"].ToString();
                tb_fOverpaid.Text = tb_tempUnclean.Substring(0, tb_tempUnclean.Length - 2);
            }
            catch { }
            try
            {
                string tb_tempUnclean;
                tb_tempUnclean = dv[0]["fUnderPaidAmount"].ToString();
                tb_fUnderpaid.Text = tb_tempUnclean.Substring(0, tb_tempUnclean.Length - 2);
                
            }
            catch { }
        }


        /// <summary>
        /// Runs one control assignment and discards any exception it throws. CloneData uses it to
        /// fill each field independently.
        /// </summary>
        private static void TryLoad(Action load)
        {
            try { load(); }
            catch { }
        }

        protected void lb_UnselectErrorCode_Click(object sender, EventArgs e)
        {
            // Index -1 clears the selected error code.
            lb_ErrorCode.SelectedIndex = -1;
        }

        protected void cllb_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected error code is cleared before the lists are rebound, so a code chosen
            // under the old category is not kept. Error Type and Error Code are then rebound for
            // the new category.
            lb_ErrorCode.SelectedIndex = -1;

            cllb_ErrorType.DataBind();
            lb_ErrorCode.DataBind();
        }

        protected void cllb_ErrorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the error type clears the selected code and rebinds only the error code
            // list.
            lb_ErrorCode.SelectedIndex = -1;
            lb_ErrorCode.DataBind();
        }
    }
}
