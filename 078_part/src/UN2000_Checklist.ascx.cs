/*
 * Runs a per-claim checklist grid whose rows each hold a result dropdown and a nested error grid.
 * refresh saves the claim, audit stage and sample type in hidden fields so they last across
 * postbacks, loads the checklist with transaction LC, then loads each row's errors with LE.
 * Picking a result saves it at once with SR; the value 1 opens a modal whose iframe loads
 * UN2000E.aspx in insert mode. Adding, editing or deleting an error reloads the error grids and
 * closes the modal. checkResult lets the host compare results with error rows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class SAM3_Control_UN2000_Checklist : System.Web.UI.UserControl
{
    #region Public Event

    public void refreshChecklist()
    {
        // Reloads only the nested error grids, not the checklist rows, so the saved result
        // dropdown values are not re-queried here.
        sub_LoadError();
        hideErrorPanel();
    }

    public void hideErrorPanel()
    {
        // Clearing the selection before hiding the modal keeps no row highlighted once the popup
        // closes.
        dgv_Evaluatioin_Question.SelectedIndex = -1;
        mpe_pn_ErrorCharge.Hide();
    }

    public string checkResult()
    {
        // Returns the first failure found in row order, or Pass when every row agrees; an empty
        // grid also gives Pass.
        string result = "Pass";
        for (int i = 0; i < dgv_Evaluatioin_Question.Rows.Count; i++)
        {
            // -1 marks an unchosen result, so one row left unset (for example row 2 of 5) stops
            // the loop with this message.
            if (((DropDownList)dgv_Evaluatioin_Question.Rows[i].FindControl("dd_ChecklistResult")).SelectedValue == "-1")
            { result = "All results need to be selected."; break; }

            // Result 1 counts as an error result, so it needs at least one row in the nested error
            // grid.
            if (((DropDownList)dgv_Evaluatioin_Question.Rows[i].FindControl("dd_ChecklistResult")).SelectedValue == "1" && ((GridView)dgv_Evaluatioin_Question.Rows[i].FindControl("gv_ErrorAttributes")).Rows.Count == 0)
            { result = "The result cannot be error if there is no error on the topic."; break; }

            if (((DropDownList)dgv_Evaluatioin_Question.Rows[i].FindControl("dd_ChecklistResult")).SelectedValue != "1" && ((GridView)dgv_Evaluatioin_Question.Rows[i].FindControl("gv_ErrorAttributes")).Rows.Count > 0)
            { result = "The result has to be error if there is any error on the topic."; break; }

        }

        return result;
    }

    /// <summary>
    /// Expects hf_SelectedIndex to already hold a valid row index, because focus is restored to
    /// that row's dropdown after loading.
    /// </summary>
    public void refresh(string uniqueclaimno, Boolean Enabled, string auditstageno, string sampletypeno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_SampleTypeNo.Value = sampletypeno;
        sub_Load_Checklist();
        // Must follow sub_Load_Checklist, since the error load walks the rebuilt rows and reads
        // their DataKeys.
        sub_LoadError();

        DropDownList dd_ChecklistResult = (dgv_Evaluatioin_Question.Rows[Convert.ToInt32(hf_SelectedIndex.Value)].FindControl("dd_ChecklistResult") as DropDownList);
        dd_ChecklistResult.Focus();

        // Disabling is applied last, after binding, so the freshly bound grid takes the read-only
        // state.
        dgv_Evaluatioin_Question.Enabled = Enabled;
    }

    #endregion

    #region protected event

    protected void dgv_Evaluatioin_Question_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        if (e.CommandName == "New")
        {
            // The command argument is taken as a row index, which makes SelectedValue that row's
            // data key.
            int selectedindex = Convert.ToInt32(e.CommandArgument.ToString());
            dgv_Evaluatioin_Question.SelectedIndex = selectedindex;
            // The same checklist key is passed as both UACN and UQN, and UE=0 tells the page there
            // is no error yet.
            this.iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=I&Type=P&UC=" + hf_UniqueClaimNo.Value + "&UE=0&UACN=" + dgv_Evaluatioin_Question.SelectedValue + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&UQN=" + dgv_Evaluatioin_Question.SelectedValue);

            mpe_pn_ErrorCharge.Show();
        }

    }


    protected void gv_ErrorAttributes_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Modify")
        {
            // Edit mode passes the error's own key, taken from the command argument, as UE.
            this.iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=U&Type=P&UC=" + hf_UniqueClaimNo.Value + "&UE=" + e.CommandArgument.ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
            mpe_pn_ErrorCharge.Show();

        }


        if (e.CommandName == "DeleteError")
        {

            string[] alParamName = new string[] { "Transaction", "AuditorNo", "UniqueErrorNo", "UniqueClaimNo" };
            // Needs Session["SAMUserNo"] set, which is recorded as the auditor for the delete.
            string[] alParamValue = new string[] { "D", Session["SAMUserNo"].ToString(), e.CommandArgument.ToString(), hf_UniqueClaimNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("sam4_Audit_Error_UN_Transaction", alParamName, alParamValue);

            refreshChecklist();

        }



    }

    protected void sub_Load_Checklist()
    {
        string[] alColumns;
        string[] alValues;

        alColumns = new string[] { "UniqueClaimNo", "Transaction" };
        alValues = new string[] { hf_UniqueClaimNo.Value, "LC" };

        PhoenixUtils.sub_GridView(dgv_Evaluatioin_Question, "[sam4_Audit_Checklist_Transaction]", alColumns, alValues);
    }



    protected void sub_LoadError()
    {

        for (int i = 0; i < dgv_Evaluatioin_Question.Rows.Count; i++)
        {
            GridView gv_ErrorAttributes = (dgv_Evaluatioin_Question.Rows[i].FindControl("gv_ErrorAttributes") as GridView);


            string[] alColumns = new string[] { "UniqueClaimNo", "UniqueAuditChecklistNo", "Transaction" };
            // Each error query is scoped to both the claim and that row's UniqueAuditChecklistNo
            // data key.
            string[] alValues = new string[] { hf_UniqueClaimNo.Value, dgv_Evaluatioin_Question.DataKeys[i].Values["UniqueAuditChecklistNo"].ToString(), "LE" };

            PhoenixUtils.sub_GridView(gv_ErrorAttributes, "[sam4_Audit_Checklist_Transaction]", alColumns, alValues);
        }
    }



    protected void cldd_ChecklistResult_SelectedIndexChanged(object sender, EventArgs e)
    {

        DropDownList dd_ChecklistResult = sender as DropDownList;
        // The dropdown sits inside a grid row, so its naming container gives the row index of the
        // changed result.
        GridViewRow gr = (GridViewRow)dd_ChecklistResult.NamingContainer;
        int selectedindex = gr.RowIndex;
        int index = 0;
        index = Convert.ToInt32(selectedindex.ToString());
        dgv_Evaluatioin_Question.SelectedIndex = index;
        // Stored so later postbacks, such as SubmitError or refresh, can put focus back on this
        // row.
        hf_SelectedIndex.Value = Convert.ToString(index);

        string[] alParamName = new string[] { "Transaction", "UniqueAuditChecklistNo", "ResultNo", "UniqueClaimNo" };
        string[] alParamValue = new string[] { "SR", dgv_Evaluatioin_Question.SelectedValue.ToString(), dd_ChecklistResult.SelectedValue, hf_UniqueClaimNo.Value };
        // The result is saved before the popup opens, so choosing 1 is stored even if no error is
        // ever entered.
        PhoenixUtils.sub_StoredProcedure_NonQuery("sam4_Audit_Checklist_Transaction", alParamName, alParamValue);

        if (dd_ChecklistResult.SelectedValue == "1")
        {
            this.iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=I&Type=P&UC=" + hf_UniqueClaimNo.Value + "&UE=0&UACN=" + dgv_Evaluatioin_Question.SelectedValue + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&UQN=" + dgv_Evaluatioin_Question.SelectedValue);

            mpe_pn_ErrorCharge.Show();
        }


        DropDownList dd_ChecklistResult1 = (dgv_Evaluatioin_Question.Rows[Convert.ToInt32(hf_SelectedIndex.Value)].FindControl("dd_ChecklistResult") as DropDownList);
        dd_ChecklistResult1.Focus();


    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {

        switch (e.CommandName)
        {
            case "AddNewError":
                iFrameSrc(e.CommandName);
                break;

            case "SubmitError":
                // Reloading the errors also hides the modal, then focus goes back to the row last
                // changed.
                refreshChecklist();
                 
                DropDownList dd_ChecklistResult = (dgv_Evaluatioin_Question.Rows[Convert.ToInt32(hf_SelectedIndex.Value)].FindControl("dd_ChecklistResult") as DropDownList);
        dd_ChecklistResult.Focus();

                break;
        }
    }

    private void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "Modify":

                this.iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=U&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                mpe_pn_ErrorCharge.Show();

                break;

            case "AddNewError":

                // Without a checklist key, the error page opens in insert mode for the claim
                // alone.
                this.iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                mpe_pn_ErrorCharge.Show();

                break;
        }
    }

    #endregion

    protected void dgv_Evaluatioin_Question_DataBound(object sender, EventArgs e)
    {
        try
        {
            int total = dgv_Evaluatioin_Question.Rows.Count;

            for (int i = 0; i < total; i++)
            {
                Button button = (Button)dgv_Evaluatioin_Question.Rows[i].Cells[4].Controls[0];

                // Tab order starts at 2 and follows row order, for example row 0 gets 2 and row 3
                // gets 5; the cast assumes the fifth cell's first control is a Button.
                button.TabIndex = (short)(i + 2);
            }
        }
        catch
        {
            throw;
        }
    }
}
