public class rt_Trainer : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;

    /// <summary>
    /// pn_MenuTitle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;

    /// <summary>
    /// sm_ServiceWorkOrder_Detail control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.ScriptManager sm_ServiceWorkOrder_Detail;

    /// <summary>
    /// hf_UniqueReviewNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.HiddenField hf_UniqueReviewNo;

    /// <summary>
    /// hf_AuditorNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.HiddenField hf_AuditorNo;

    /// <summary>
    /// hf_TrainerNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.HiddenField hf_TrainerNo;

    /// <summary>
    /// hf_ClaimID control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.HiddenField hf_ClaimID;

    /// <summary>
    /// hf_Trainer control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.HiddenField hf_Trainer;

    /// <summary>
    /// lbl_AuditorName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_AuditorName;

    /// <summary>
    /// MenuMain control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Menu MenuMain;

    /// <summary>
    /// pnl_Menu control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Panel pnl_Menu;

    /// <summary>
    /// ddl_Platform control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.DropDownList ddl_Platform;

    /// <summary>
    /// dgv_Primary control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.GridView dgv_Primary;

    /// <summary>
    /// sql_rt_Main control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected telririx.PhoenixSqlDataSource sql_rt_Main;

    /// <summary>
    /// View0_OJTList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.View View0_OJTList;

    /// <summary>
    /// dgv_ClaimByAuditor control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.GridView dgv_ClaimByAuditor;

    /// <summary>
    /// View1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.View View1;

    /// <summary>
    /// lbl_Auditor control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_Auditor;

    /// <summary>
    /// rbt_AuditorAgree control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.RadioButtonList rbt_AuditorAgree;

    /// <summary>
    /// ddl_AuditorRootCause control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.DropDownList ddl_AuditorRootCause;

    /// <summary>
    /// lbl_Warning control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_Warning;

    /// <summary>
    /// lbl_ClaimID control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_ClaimID;

    /// <summary>
    /// lbl_ReasonCode control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_ReasonCode;

    /// <summary>
    /// lbl_ReasonCategory control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_ReasonCategory;

    /// <summary>
    /// txt_ReasonDescription control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.TextBox txt_ReasonDescription;

    /// <summary>
    /// Label2 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label Label2;

    /// <summary>
    /// lbl_PaidAmount control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_PaidAmount;

    /// <summary>
    /// Label3 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label Label3;

    /// <summary>
    /// lbl_AdjustedPaidAmount control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_AdjustedPaidAmount;

    /// <summary>
    /// Label1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label Label1;

    /// <summary>
    /// txt_AuditorComments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.TextBox txt_AuditorComments;

    /// <summary>
    /// dgv_ReasonComment control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.GridView dgv_ReasonComment;

    /// <summary>
    /// btn_Close1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Button btn_Close1;

    /// <summary>
    /// lbl_Trainer control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_Trainer;

    /// <summary>
    /// rbt_TrainerAgree control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.RadioButtonList rbt_TrainerAgree;

    /// <summary>
    /// rfv_TrainerAgree control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_TrainerAgree;

    /// <summary>
    /// ddl_TrainerRootCause control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.DropDownList ddl_TrainerRootCause;

    /// <summary>
    /// rfv_AuditorRootCause control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_AuditorRootCause;

    /// <summary>
    /// Label4 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label Label4;

    /// <summary>
    /// txt_TrainerComments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.TextBox txt_TrainerComments;

    /// <summary>
    /// rfv_TrainerComments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.RequiredFieldValidator rfv_TrainerComments;

    /// <summary>
    /// btn_Save control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Button btn_Save;

    /// <summary>
    /// btn_Submit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Button btn_Submit;

    /// <summary>
    /// btn_Close control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Button btn_Close;

    /// <summary>
    /// lbl_Reason control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Label lbl_Reason;

    /// <summary>
    /// txt_ReasonComments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.TextBox txt_ReasonComments;

    /// <summary>
    /// btn_Return control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Button btn_Return;

    /// <summary>
    /// pnl_Return control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Panel pnl_Return;

    /// <summary>
    /// tbl_Review control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.Table tbl_Review;

    /// <summary>
    /// view2_Auditor control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.View view2_Auditor;

    /// <summary>
    /// MultiViewMain control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.WebControls.MultiView MultiViewMain;

    /// <summary>
    /// ReviewToolMainPage control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected System.Web.UI.HtmlControls.HtmlForm ReviewToolMainPage;

    /// <summary>
    /// Profile property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected new System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    private string gStageNo = "0";

    private string TrainerNo
    {
        get { return System.Convert.ToString(ViewState["TrainerNo"]); }
        set { ViewState["TrainerNo"] = value; hf_TrainerNo.Value = value; }
    }

    private string UniqueReviewNo
    {
        get { return System.Convert.ToString(ViewState["UniqueReviewNo"]); }
        set { ViewState["UniqueReviewNo"] = value; hf_UniqueReviewNo.Value = value; }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            lbl_MenuTitle.Text = System.Web.HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            TrainerNo = "";
            if (Session["SAMUserNo"] != null)
            {
                TrainerNo = Session["SAMUserNo"].ToString();
            }

            string[] validationNames = { "TrainerNo" };
            string[] validationValues = { TrainerNo };
            hf_Trainer.Value = TrainerNo == "" ? "NotFound" : PhoenixUtils.sub_StoredProcedure_Scalar("rt_Validation", validationNames, validationValues);

            if (hf_Trainer.Value != "NotFound")
            {
                string[] rootCauseNames = { "Option" };
                string[] rootCauseValues = { "RTAuditor" };
                PhoenixUtils.sub_DropDownWithCode(ddl_AuditorRootCause, "ojt_DropDownList", rootCauseNames, rootCauseValues);
                PhoenixUtils.sub_DropDownWithCode(ddl_TrainerRootCause, "ojt_DropDownList", rootCauseNames, rootCauseValues);
                lbl_AuditorName.Text = "Trainer: " + hf_Trainer.Value;

                string[] platformNames = { "Option" };
                string[] platformValues = { "RT_Platform" };
                PhoenixUtils.sub_DropDownWithCode(ddl_Platform, "ojt_DropDownList", platformNames, platformValues);
            }
            else
            {
                lbl_AuditorName.Text = "User not found!  - Sam3 Review Tool - Trainer Menu";
                pnl_Menu.Visible = false;
                ddl_Platform.Visible = false;
            }
        }
    }

    protected void dgv_Primary_DataBound(object sender, System.EventArgs e)
    {
        System.Web.UI.WebControls.GridView grid = dgv_Primary;
        int firstColumn = 2;
        int lastColumn = 7;
        if (grid.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(grid, firstColumn, lastColumn);
            grid.FooterRow.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            for (int column = 2; column <= 6; column++)
            {
                if (grid.FooterRow.Cells[column].Text == "0")
                {
                    grid.FooterRow.Cells[column].Text = "";
                }
            }
            grid.FooterRow.Cells[1].Text = grid.Rows.Count.ToString() + " auditors";
        }
    }

    protected void dgv_Primary_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
    {
        int rowIndex = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Primary.SelectedIndex = rowIndex;
        hf_AuditorNo.Value = dgv_Primary.SelectedDataKey["AuditorNo"].ToString();
        gStageNo = e.CommandName;
        lbl_AuditorName.Text = "Auditor: " + dgv_Primary.SelectedDataKey[1].ToString();

        string[] names = { "TrainerNo", "AuditorNo", "Option", "StageNo", "PlatformNo" };
        string[] values = { TrainerNo, hf_AuditorNo.Value, "Trainer", gStageNo, ddl_Platform.SelectedValue };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", names, values);

        int viewIndex = 1;
        MultiViewMain.ActiveViewIndex = viewIndex;
        MenuMain.Items[viewIndex].Enabled = true;
        MenuMain.Items[viewIndex].Selected = true;
    }

    protected void MenuMain_MenuItemClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
    {
        int viewIndex = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = viewIndex;
        MenuMain.Items[viewIndex].Selected = true;
        if (viewIndex == 0)
        {
            sub_load_Claim();
        }
        if (viewIndex == 1)
        {
            string[] names = { "AuditorNo", "Option", "StageNo" };
            string[] values = { hf_AuditorNo.Value, "Trainer", gStageNo };
            PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", names, values);
        }
    }

    protected void dgv_ClaimByAuditor_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
    {
        int rowIndex = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_ClaimByAuditor.SelectedIndex = rowIndex;
        if (e.CommandName == "Select")
        {
            string workingTrainer = "";
            hf_ClaimID.Value = dgv_ClaimByAuditor.SelectedDataKey["ClaimID"].ToString();
            UniqueReviewNo = dgv_ClaimByAuditor.SelectedDataKey["UniqueReviewNo"].ToString();
            gStageNo = dgv_ClaimByAuditor.SelectedDataKey["StageNo"].ToString();

            string[] availableNames = { "TrainerNo", "UniqueReviewNo" };
            string[] availableValues = { TrainerNo, UniqueReviewNo };
            workingTrainer = PhoenixUtils.sub_StoredProcedure_Scalar("rt_IsAvailable", availableNames, availableValues);

            if (workingTrainer != "-")
            {
                lbl_AuditorName.Text = "Trainer " + workingTrainer + " is already working on this claim!";
                string[] claimNames = { "AuditorNo", "Option", "UniqueReviewNo", "StageNo" };
                string[] claimValues = { hf_AuditorNo.Value, "Trainer", UniqueReviewNo, gStageNo };
                PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", claimNames, claimValues);
                int viewIndex = 1;
                MultiViewMain.ActiveViewIndex = viewIndex;
                MenuMain.Items[viewIndex].Enabled = true;
                MenuMain.Items[viewIndex].Selected = true;
            }
            else
            {
                bool editable = dgv_ClaimByAuditor.SelectedDataKey["StageNo"].ToString() != "20";
                rbt_TrainerAgree.Enabled = editable;
                ddl_TrainerRootCause.Enabled = editable;
                txt_TrainerComments.ReadOnly = !editable;
                btn_Save.Enabled = editable;
                btn_Submit.Enabled = editable;

                lbl_ClaimID.Text = dgv_ClaimByAuditor.SelectedDataKey["ClaimID"].ToString() + " // Status: " + dgv_ClaimByAuditor.SelectedDataKey["Stage"].ToString();
                UniqueReviewNo = dgv_ClaimByAuditor.SelectedDataKey["UniqueReviewNo"].ToString();
                sub_Menu(2);
                sub_Load_AuditorData();
                sub_Load_TrainerData();
            }

            string[] reasonNames = { "UniqueReviewNo", "Option" };
            string[] reasonValues = { UniqueReviewNo, "Read" };
            PhoenixUtils.sub_GridView(dgv_ReasonComment, "rt_ReturnToAuditor", reasonNames, reasonValues);
            if (workingTrainer == "-")
            {
                MultiViewMain.ActiveViewIndex = 2;
                MenuMain.Items[2].Enabled = true;
                MenuMain.Items[2].Selected = true;
            }

            if (gStageNo == "20")
            {
                pnl_Return.Visible = false;
            }
            else
            {
                pnl_Return.Visible = true;
                txt_ReasonComments.Text = "";
            }
            if (System.Convert.ToInt16(gStageNo) == 9)
            {
                rbt_TrainerAgree.SelectedIndex = -1;
            }
        }
    }

    protected void dgv_ClaimByAuditor_DataBound(object sender, System.EventArgs e)
    {
        foreach (System.Web.UI.WebControls.GridViewRow row in dgv_ClaimByAuditor.Rows)
        {
            try
            {
                System.Web.UI.WebControls.LinkButton claimLink = (System.Web.UI.WebControls.LinkButton)row.FindControl("lbt_ClaimID");
                claimLink.OnClientClick = "ShowEtoEDetail2('" + dgv_ClaimByAuditor.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }
        }
    }

    protected void sub_Menu(int i)
    {
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Enabled = true;
        MenuMain.Items[i].Selected = true;

        string[] names = { "AuditorNo", "Option", "StageNo" };
        string[] values = { hf_AuditorNo.Value, "Trainer", gStageNo };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", names, values);

        if (dgv_ClaimByAuditor.Rows.Count == 0)
        {
            MultiViewMain.ActiveViewIndex = 0;
            MenuMain.Items[0].Enabled = true;
            MenuMain.Items[0].Selected = true;
            MenuMain.Items[1].Enabled = false;
            MenuMain.Items[2].Enabled = false;
        }
        dgv_Primary.DataBind();
    }

    protected void btn_Save_Click(object sender, System.EventArgs e)
    {
        if (ddl_TrainerRootCause.SelectedValue != "0")
        {
            lbl_Warning.Visible = false;
            string[] names = { "UniqueReviewNo", "TrainerNo", "TrainerAgree", "TrainerRootCauseNo", "TrainerComments", "Option", "Transaction" };
            string[] values = { UniqueReviewNo, TrainerNo, rbt_TrainerAgree.SelectedValue, ddl_TrainerRootCause.SelectedValue, txt_TrainerComments.Text, "Trainer", "Save" };
            PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", names, values);
            lbl_ClaimID.Text = hf_ClaimID.Value + " // Status: Review";
            sub_Menu(1);
        }
        else
        {
            lbl_Warning.Visible = true;
        }
    }

    protected void btn_Submit_Click(object sender, System.EventArgs e)
    {
        string[] names = { "UniqueReviewNo", "TrainerNo", "TrainerAgree", "TrainerRootCauseNo", "TrainerComments", "Option", "Transaction" };
        string[] values = { UniqueReviewNo, TrainerNo, rbt_TrainerAgree.SelectedValue, ddl_TrainerRootCause.SelectedValue, txt_TrainerComments.Text, "Trainer", "Submit" };
        PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", names, values);
        sub_Menu(1);
    }

    protected void btn_Close_Click(object sender, System.EventArgs e)
    {
        sub_Menu(1);
    }

    protected void sub_load_Claim()
    {
        lbl_AuditorName.Text = "Trainer: " + hf_Trainer.Value;
        dgv_Primary.DataBind();
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
    }

    protected void sub_Load_AuditorData()
    {
        string[] names = { "Option", "Transaction", "UniqueReviewNo" };
        string[] values = { "Auditor", "Select", UniqueReviewNo };
        System.Data.DataTable table = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", names, values);
        if (table.Rows.Count == 1)
        {
            System.Data.DataRow row = table.Rows[0];
            if (row["AuditorAgree"].ToString() != "0")
            {
                rbt_AuditorAgree.SelectedValue = row["AuditorAgree"].ToString();
            }
            if (ddl_AuditorRootCause.Items.Count > 1)
            {
                ddl_AuditorRootCause.SelectedValue = row["AuditorRootCauseNo"].ToString();
            }
            txt_AuditorComments.Text = row["AuditorComments"].ToString();
            lbl_ReasonCode.Text = "Reason Code: " + row["ReasonCode"].ToString();
            lbl_ReasonCategory.Text = row["ReasonCategory"].ToString();
            txt_ReasonDescription.Text = row["ReasonDescription"].ToString();
            lbl_AdjustedPaidAmount.Text = string.Format("{0:C}", row["AdjustedPaidAmount"]);
            lbl_PaidAmount.Text = string.Format("{0:C}", row["PaidAmount"]);
        }
    }

    protected void sub_Load_TrainerData()
    {
        string[] names = { "Option", "Transaction", "UniqueReviewNo" };
        string[] values = { "Trainer", "Select", UniqueReviewNo };
        System.Data.DataTable table = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", names, values);
        if (table.Rows.Count == 1)
        {
            System.Data.DataRow row = table.Rows[0];
            if (row["TrainerAgree"].ToString() != "0")
            {
                rbt_TrainerAgree.SelectedValue = row["TrainerAgree"].ToString();
            }
            ddl_TrainerRootCause.SelectedValue = row["TrainerRootCauseNo"].ToString();
            txt_TrainerComments.Text = row["TrainerComments"].ToString();
        }
        else
        {
            rbt_TrainerAgree.SelectedIndex = -1;
            ddl_TrainerRootCause.SelectedIndex = 0;
            txt_TrainerComments.Text = "";
        }
    }

    protected void btn_Return_Click(object sender, System.EventArgs e)
    {
        string[] names = { "UniqueReviewNo", "ReasonComments", "TrainerNo", "Option" };
        string[] values = { UniqueReviewNo, txt_ReasonComments.Text, TrainerNo, "Save" };
        PhoenixUtils.sub_StoredProcedure_NonQuery("rt_ReturnToAuditor", names, values);
        MultiViewMain.ActiveViewIndex = 1;
        MenuMain.Items[1].Enabled = true;
        MenuMain.Items[1].Selected = true;
        MenuMain.Items[2].Enabled = false;
        sub_Menu(1);
    }
}
