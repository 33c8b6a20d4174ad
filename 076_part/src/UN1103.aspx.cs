/*
 * Code-behind for a review page built from a header form (fv_ClientHeader), two grids
 * (gv_CA_Overall and gv_ReconRebuttalReview) and a MultiView whose second view shows one claim
 * through the uc_* user controls. The grids' ShowClaimDetails commands read keys from the clicked
 * row's DataKeys, switch mv_Main to view 1 and refresh those controls, and BackToMain returns to
 * view 0. Save and SaveRow push edited values into SqlDataSource update parameters and call
 * Update, while root-cause changes are written at once through a stored procedure. The DataBound
 * handlers set which fields are enabled or visible from cb_Active, dd_AuditType and dd_SampleGroup
 * each time data is bound.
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
using System.Data.OleDb;


public partial class UN1103 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(Context.Profile)); }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// The title is set only on the first request. If MenuTitle is missing, QueryString returns
    /// null, ToString throws, and the catch leaves the label unchanged.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                this.lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                // no Query String
            }
        }
    }
    /// <summary>
    /// The file name is built from today's date through ToShortDateString, so its format follows
    /// the server's current culture.
    /// </summary>
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        UtilsForPages.PageToExcel(this.ph_CACAM, "CA_CAM_" + DateTime.Today.ToShortDateString());
    }
    protected void ibtExcel2_OnClick(object sender, EventArgs e)
    {
        UtilsForPages.PageToExcel(this.ph_ReconRebuttalReivew, "CA_CAM_ReconRebuttal_" + DateTime.Today.ToShortDateString());
    }
    protected void ibtExcel3_OnClick(object sender, EventArgs e)
    {
        UtilsForPages.PageToExcel(this.ph_ClaimDetails, "CA_CAM_ClaimDetails_" + DateTime.Today.ToShortDateString());
    }
    /// <summary>
    /// An empty override stops the framework from throwing when controls are rendered outside the
    /// page's server form.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }
    /// <summary>
    /// The cookie stores the selected index, not the value, so it is -1 when nothing is selected.
    /// It refers to a position in the list and lasts three days.
    /// </summary>
    protected void cldd_Client_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        HttpCookie Auditor_SampleTitle = new HttpCookie("Auditor_SampleTitle");

        Auditor_SampleTitle.Value = cldd_Client.SelectedIndex.ToString();

        Auditor_SampleTitle.Expires = DateTime.Now.AddDays(3);

        Response.Cookies.Add(Auditor_SampleTitle);
    }
    /// <summary>
    /// CAStatus matters only to Save. It stays true unless a visible root-cause dropdown is left
    /// unselected.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        Boolean CAStatus = true;

        if (e.CommandName == "BackToMain")
        {
            mv_Main.ActiveViewIndex = 0;
        }

        if (e.CommandName == "SaveRow")
        {
            // CommandArgument is taken as a row index into gv_ReconRebuttalReview.Rows, which
            // holds only the rows of the current grid page.
            int index = Convert.ToInt32(e.CommandArgument);
            Sam3_Controls.CodeListDropDown CLDD = (Sam3_Controls.CodeListDropDown)gv_ReconRebuttalReview.Rows[index].FindControl("cldd_Determination");
            // IsValid reflects the server-side validators, such as the two custom validators
            // handled at the end of this class, so nothing is written when the determination or
            // its comments fail them.
            if (Page.IsValid)
            {
                TextBox DeterminationComments = (TextBox)gv_ReconRebuttalReview.Rows[index].FindControl("tb_DeterminationComments");
                sql_ReconRebuttalReview.UpdateParameters["UniqueErrorNo"].DefaultValue = gv_ReconRebuttalReview.DataKeys[index]["UniqueErrorNo"].ToString();
                sql_ReconRebuttalReview.UpdateParameters["DeterminationNo"].DefaultValue = CLDD.SelectedValue.ToString();
                sql_ReconRebuttalReview.UpdateParameters["DeterminationComments"].DefaultValue = DeterminationComments.Text;
                sql_ReconRebuttalReview.Update();
                // Both grids are rebound so that they show the row just saved.
                gv_CA_Overall.DataBind();
                gv_ReconRebuttalReview.DataBind();
            }
        }
        // Every row of gv_CA_Overall is written whatever CAStatus becomes; only the header update
        // depends on it. For example, with three rows where row 2 shows a root cause of "-1" and a
        // report date is entered, all three rows get their comments and VendorRCS saved, the
        // header is not updated, and the "missing" alert is shown.
        if (e.CommandName == "Save")
        {
            foreach (GridViewRow gvr in gv_CA_Overall.Rows)
            {
                // A root cause is required only when tb_ReportRecieved has text and the row's
                // dropdown is visible. "-1" stands for no selection.
                if (((TextBox)fv_ClientHeader.FindControl("tb_ReportRecieved")).Text.Length > 0)
                {
                    if (((Sam3_Controls.CodeListDropDown)gvr.FindControl("cldd_A2DRootCause")).Visible && (((Sam3_Controls.CodeListDropDown)(gvr.FindControl("cldd_A2DRootCause"))).SelectedValue == "-1"))
                    {
                        CAStatus = false;
                    }
                }
                // DataKeys are indexed by RowIndex, so the key list must include UniqueErrorNo.
                // The parameters are overwritten for each row before that row's Update call.
                sql_gv_CA_Overall.UpdateParameters["UniqueErrorNo"].DefaultValue = gv_CA_Overall.DataKeys[gvr.RowIndex]["UniqueErrorNo"].ToString();
                sql_gv_CA_Overall.UpdateParameters["Comment"].DefaultValue = ((TextBox)(gvr.FindControl("tb_Comments"))).Text;
                sql_gv_CA_Overall.UpdateParameters["VendorRCS"].DefaultValue = ((TextBox)gvr.FindControl("tb_VendorRCS")).Text;
                sql_gv_CA_Overall.Update();
            }
            if (CAStatus)
            {
                // Passing true makes the FormView run validation before it updates.
                this.fv_ClientHeader.UpdateItem(true);
                // Both alerts use the same empty key, and only one of them is registered per
                // request.
                this.RegisterStartupScript("", "<script>alert('Your entry has been saved.')</script>");
            }
            else
            {
                this.RegisterStartupScript("", "<script>alert('Missing Agree to Disagree Root Cause Entry')</script>");
            }
        }
        if (e.CommandName == "CloseBOValidation")
        {
            uc_Action.hideBOValidation();
        }
        if (e.CommandName == "CloseSMEQA")
        {
            uc_Action.hideSMEQA();
        }
    }
    /// <summary>
    /// The whole body is in a try with an empty catch. If FindControl returns null because the
    /// current template lacks a control, the resulting exception ends the remaining steps without
    /// any message.
    /// </summary>
    protected void fv_ClientHeader_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            if (cb_Active.Checked)
            {
                this.fv_ClientHeader.Enabled = true;
                // The audit-type fields are looked up only in Edit mode. Type "1" enables the
                // three text boxes and the scorecard and shows the accuracy panel; any other type
                // disables and hides them.
                if (fv_ClientHeader.CurrentMode == FormViewMode.Edit)
                {
                    if (dd_AuditType.SelectedValue.ToString() == "1")
                    {
                        ((TextBox)fv_ClientHeader.FindControl("tb_VFinancial")).Enabled = true;
                        ((TextBox)fv_ClientHeader.FindControl("tb_VProcessing")).Enabled = true;
                        ((TextBox)fv_ClientHeader.FindControl("tb_vPayment")).Enabled = true;
                        ((Sam3_Controls.CodeListDropDown)fv_ClientHeader.FindControl("cldd_Scorecard")).Enabled = true;
                        ((Panel)fv_ClientHeader.FindControl("pn_ActualAccuracy")).Visible = true;
                    }
                    else
                    {
                        ((TextBox)fv_ClientHeader.FindControl("tb_VFinancial")).Enabled = false;
                        ((TextBox)fv_ClientHeader.FindControl("tb_VProcessing")).Enabled = false;
                        ((TextBox)fv_ClientHeader.FindControl("tb_vPayment")).Enabled = false;
                        ((Sam3_Controls.CodeListDropDown)fv_ClientHeader.FindControl("cldd_Scorecard")).Enabled = false;
                        ((Panel)fv_ClientHeader.FindControl("pn_ActualAccuracy")).Visible = false;
                    }
                }

                // Unlike the fields above, tb_RxTotal is looked up in every mode. It is editable
                // only for sample group "5".
                if (dd_SampleGroup.SelectedValue.ToString() == "5")
                {
                    ((TextBox)fv_ClientHeader.FindControl("tb_RxTotal")).Enabled = true;
                }
                else
                {
                    ((TextBox)fv_ClientHeader.FindControl("tb_RxTotal")).Enabled = false;
                }
            }
            else
            {
                this.fv_ClientHeader.Enabled = false;
            }
        }
        catch (Exception) { }
    }
    /// <summary>
    /// Columns are addressed by position, so inserting or removing a column before index 21 changes
    /// which two columns sample group "5" hides.
    /// </summary>
    protected void gv_CA_Overall_OnDataBound(object sender, EventArgs e)
    {
        this.gv_CA_Overall.Enabled = cb_Active.Checked;
        if (this.dd_SampleGroup.SelectedValue.ToString() == "5")
        {
            this.gv_CA_Overall.Columns[20].Visible = false;
            this.gv_CA_Overall.Columns[21].Visible = false;
        }
        else
        {
            this.gv_CA_Overall.Columns[20].Visible = true;
            this.gv_CA_Overall.Columns[21].Visible = true;
        }
    }
    /// <summary>
    /// The operation-assessment panel is shown only when the OAIncluded value is "1".
    /// </summary>
    protected void cldd_OAIncluded_Action(Object sender, EventArgs e)
    {
        if (((Sam3_Controls.CodeListDropDown)fv_ClientHeader.FindControl("cldd_OAIncluded")).SelectedValue == "1")
        {
            ((Panel)fv_ClientHeader.FindControl("pn_OperationAssessment")).Visible = true;
        }
        else
        {
            ((Panel)fv_ClientHeader.FindControl("pn_OperationAssessment")).Visible = false;
        }
    }
    /// <summary>
    /// The new root cause is saved as soon as it changes, with transaction "AG", separately from
    /// the Save command. Save later only checks that a root cause is selected.
    /// </summary>
    protected void cldd_A2DRootCause_SelectedIndexChanged(object sender, EventArgs e)
    {
        // get the handle of the sender , which is a Dropdown list
        DropDownList DDL = (DropDownList)sender;

        // get the GridViewRow from the parent of the dropdown's cell:
        GridViewRow gvr = (GridViewRow)DDL.Parent.Parent;
        // The dropdown's parent is its cell and the cell's parent is the GridViewRow, which gives
        // the row index.
        int gvrIndex = gvr.RowIndex;

        gv_CA_Overall.SelectedIndex = gvrIndex;

        string[] Parm = { "Transaction", "UniqueErrorNo", "A2DRootCauseNo" };
        string[] Values = { "AG", gv_CA_Overall.SelectedDataKey["UniqueErrorNo"].ToString(), DDL.SelectedValue.ToString() };

        PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Open_UNe_Transaction", Parm, Values);
        gv_CA_Overall.SelectedIndex = -1;
    }
    /// <summary>
    /// Rows whose ErrorStatus key is "CAM Determination" are locked against edits. All other rows
    /// are unlocked, so the state is recomputed on every bind. ErrorStatus must be among the grid's
    /// DataKeyNames.
    /// </summary>
    protected void gv_ReconRebuttalReview_DataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gvr in gv_ReconRebuttalReview.Rows)
        {
            if (gvr.RowType == DataControlRowType.DataRow)
            {
                Sam3_Controls.CodeListDropDown CLDD_Determination = gvr.FindControl("cldd_Determination") as Sam3_Controls.CodeListDropDown;
                Sam3_Controls.CodeListDropDown CLDD_A2DRootCause = gvr.FindControl("cldd_A2DRootCause") as Sam3_Controls.CodeListDropDown;
                Button btn_Save = gvr.FindControl("btn_Save") as Button;
                TextBox DeterminationComments = gvr.FindControl("tb_DeterminationComments") as TextBox;
                string ErrorStatus = gv_ReconRebuttalReview.DataKeys[gvr.RowIndex]["ErrorStatus"].ToString();
                if (ErrorStatus == "CAM Determination")
                {
                    CLDD_Determination.Enabled = false;
                    CLDD_A2DRootCause.Enabled = false;
                    DeterminationComments.Enabled = false;
                    btn_Save.Enabled = false;
                }
                else
                {
                    CLDD_Determination.Enabled = true;
                    CLDD_A2DRootCause.Enabled = true;
                    DeterminationComments.Enabled = true;
                    btn_Save.Enabled = true;
                }
            }
        }
    }
    protected void gv_ReconRebuttalReview_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName.Equals("Sort"))
        {
            if (e.CommandArgument.ToString() == "DeterminationNo" || e.CommandArgument.ToString() == "DeterminationComments")
            {
                LinkButton LBT = (LinkButton)e.CommandSource;
                GridViewRow gvr = (GridViewRow)LBT.NamingContainer;
            }
            // A Sort command rebinds the grid.
            gv_ReconRebuttalReview.DataBind();
        }
        if (e.CommandName.Equals("ShowClaimDetails"))
        {
            LinkButton LBT = (LinkButton)e.CommandSource;
            // NamingContainer of the clicked link is the GridViewRow that holds it.
            GridViewRow gvr = (GridViewRow)LBT.NamingContainer;
            int index = gvr.RowIndex;

            string UniqueClaimNo = gv_ReconRebuttalReview.DataKeys[index]["UniqueClaimNo"].ToString();
            string AuditStageNo = gv_ReconRebuttalReview.DataKeys[index]["AuditStageNo"].ToString();
            string SampleTypeNo = gv_ReconRebuttalReview.DataKeys[index]["SampleTypeNo"].ToString();
            string PlatformNo = gv_ReconRebuttalReview.DataKeys[index]["PlatformNo"].ToString();

            // The details view always receives the literal stage "9" and the error filter
            // arguments "0" and "". Session["SAMUserJobTypeNo"] must be set, or ToString throws.
            mv_Main.ActiveViewIndex = 1;
            uc_Header.refresh(UniqueClaimNo, "9", SampleTypeNo);
            this.uc_Action.refresh(UniqueClaimNo, SampleTypeNo, "9", Session["SAMUserJobTypeNo"].ToString());
            uc_Comments.refresh(UniqueClaimNo);
            uc_Error.refresh(UniqueClaimNo, "9", SampleTypeNo, PlatformNo, "0", "");

            uc_Header.DataBind();
            uc_Error.DataBind();
            uc_Comments.DataBind();
        }
    }
    /// <summary>
    /// Same flow as the ShowClaimDetails branch of the recon grid, except that the keys come from
    /// gv_CA_Overall.
    /// </summary>
    protected void gv_CA_Overall_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName.Equals("ShowClaimDetails"))
        {
            LinkButton LBT = (LinkButton)e.CommandSource;
            GridViewRow gvr = (GridViewRow)LBT.NamingContainer;
            int index = gvr.RowIndex;

            string UniqueClaimNo = gv_CA_Overall.DataKeys[index]["UniqueClaimNo"].ToString();
            string AuditStageNo = gv_CA_Overall.DataKeys[index]["AuditStageNo"].ToString();
            string SampleTypeNo = gv_CA_Overall.DataKeys[index]["SampleTypeNo"].ToString();
            string PlatformNo = gv_CA_Overall.DataKeys[index]["PlatformNo"].ToString();

            mv_Main.ActiveViewIndex = 1;
            uc_Header.refresh(UniqueClaimNo, "9", SampleTypeNo);
            this.uc_Action.refresh(UniqueClaimNo, SampleTypeNo, "9", Session["SAMUserJobTypeNo"].ToString());
            uc_Comments.refresh(UniqueClaimNo);
            uc_Error.refresh(UniqueClaimNo, "9", SampleTypeNo, PlatformNo, "0", "");

            uc_Header.DataBind();
            uc_Error.DataBind();
            uc_Comments.DataBind();
        }

    }
    /// <summary>
    /// Parent.FindControl finds the validated dropdown within the validator's own naming container,
    /// such as its grid row. Index 0 counts as no choice, so SelectedIndex 0 is invalid and 1 or
    /// higher is valid.
    /// </summary>
    protected void cv_Determination_ServerValidate(object sender, ServerValidateEventArgs args)
    {
        string ControlToValidate = ((CustomValidator)sender).ControlToValidate;
        DropDownList CCC = (DropDownList)((CustomValidator)sender).Parent.FindControl(ControlToValidate) as DropDownList;
        args.IsValid = CCC.SelectedIndex > 0;
    }
    /// <summary>
    /// Comments are required unless the determination value is "1". For example, value "2" with
    /// empty text is invalid, while value "1" with empty text is valid. The determination is also
    /// copied into hf_Determination, which keeps the value from the last row validated.
    /// </summary>
    protected void cv_DeterminationComments_ServerValidate(object sender, ServerValidateEventArgs args)
    {
        Sam3_Controls.CodeListDropDown CLDD = ((CustomValidator)sender).Parent.FindControl("cldd_Determination") as Sam3_Controls.CodeListDropDown;

        hf_Determination.Value = CLDD.SelectedValue;

        string ControlToValidate = ((CustomValidator)sender).ControlToValidate;
        TextBox CCC = (TextBox)((CustomValidator)sender).Parent.FindControl(ControlToValidate) as TextBox;
        args.IsValid = ((CCC.Text.Length > 0 && hf_Determination.Value != "1") || (hf_Determination.Value == "1"));
    }
}
