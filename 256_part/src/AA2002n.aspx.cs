/*
 * Code-behind for a page that edits one error record, which is read through sql_Submit and written
 * back through it when Update is clicked. On the first request in mode "U", Page_Load fills the
 * form through one of two clone methods, chosen by the "OldorNew" session value. The "Old" path
 * uses the error-code search and list, while the "New" path hides them and shows the CP-owned
 * choice instead. Searching rebinds lb_ErrorCode, whose DataBound handler then rebinds
 * fv_ErrorDescription. A custom validator checks the over- and under-paid amounts against the
 * Internal checkbox.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class AA2002n : System.Web.UI.Page
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_Submit;
    protected Label lbl_ErrorStatus;
    protected RequiredFieldValidator rfv_ErrorStatus;
    protected Sam3_Controls.CodeListRadioButtonList clrbt_ErrorStatus;
    protected Label lbl_ErrorLevel;
    protected RequiredFieldValidator rfv_ErrorLevel;
    protected Sam3_Controls.CodeListRadioButtonList clrbt_ErrorLevel;
    protected Label lbl_ErrorFlag;
    protected RequiredFieldValidator rfv_clrbtErrorFlag;
    protected Sam3_Controls.CodeListRadioButtonList clrbt_ErrorFlag;
    protected Label lbl_cb_Internal;
    protected CheckBox cb_Internal;
    protected Label lbl_OverPaid;
    protected TextBox tb_OverPaid;
    protected CustomValidator cv_tb_CheckUnderOver;
    protected Label lbl_UnderPaid;
    protected TextBox tb_UnderPaid;
    protected Panel pn_Search;
    protected Label lbl_CPOwned;
    protected RequiredFieldValidator rfv_clrblCPOwned;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_CPOwned;
    protected Panel pn_CPOwned;
    protected Label lbl_ErrorCodeSearch;
    protected TextBox tb_ErrorCodeSearch;
    protected Button bt_ErrorCodeSearch;
    protected Label lbl_ErrorCodeFound;
    protected RequiredFieldValidator rfv_lbErrorCode;
    protected telririx.PhoenixSqlDataSource sql_ErrorCode;
    protected ListBox lb_ErrorCode;
    protected Panel pn_ErrorCode;
    protected Label lbl_Comment;
    protected RequiredFieldValidator cv_tbComment;
    protected TextBox tb_Comment;
    protected telririx.PhoenixSqlDataSource sql_fvErrorDescription;
    protected FormView fv_ErrorDescription;
    protected Button bt_Update;
    protected Button bt_Close;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request, so values the user changed are not
        // overwritten when the page posts back.
        if (Request.QueryString["Mode"].ToString() == "U" && !IsPostBack)
        {
            if (Session["OldorNew"].ToString() == "Old")
                CloneOldData();
            else
                CloneNewData();
        }
    }
    protected void lbErrorCode_OnDataBound(object sender, EventArgs e)
    {
        // The "found" label is shown only when the bound list has no items.
        if (lb_ErrorCode.Items.Count == 0)
            lbl_ErrorCodeFound.Visible = true;
        else
            lbl_ErrorCodeFound.Visible = false;

        // The description view is rebound after every list bind, so it follows the list's current
        // contents.
        fv_ErrorDescription.DataBind();
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "Update":
                    sql_Submit.Update();
                    break;
            }
            // This script runs for any command that does not throw, and it clicks a button in the
            // parent document. If Update fails, the catch runs instead and the script is not
            // written.
            Response.Write("<script> parent.document.getElementById('bt_SubmitNewError').click(); </script>");
        }
        catch (Exception)
        {
            lbl_ErrorMessage.Text = "The record could not be updated.";
            lbl_ErrorMessage.Visible = true;
            pn_ErrorMessage.Visible = true;
        }
    }
    protected void bt_OnSearch(object sender, CommandEventArgs e)
    {
        // The Transaction parameter is set to "T" before binding, so the list's query runs with
        // that value.
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "T";
        lb_ErrorCode.DataBind();
    }
    private void CloneOldData()
    {
        try
        {
            pn_CPOwned.Visible = false;
            // Only the first row of the result is read.
            DataView DV_Data = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

            tb_ErrorCodeSearch.Text = DV_Data[0]["ErrorCode"].ToString();
            lb_ErrorCode.DataBind();
            // This is set after DataBind so the stored value is matched against the items that
            // were just loaded.
            lb_ErrorCode.SelectedValue = DV_Data[0]["ErrorCodeNo"].ToString();
            clrbt_ErrorStatus.SelectedValue = DV_Data[0]["ErrorStatus"].ToString();
            clrbt_ErrorFlag.SelectedValue = DV_Data[0]["ErrorFlagNo"].ToString();
            bool internalFlag;
            // TryParse leaves the checkbox unchanged if the column does not hold "True" or
            // "False".
            if (bool.TryParse(DV_Data[0]["Internal"].ToString(), out internalFlag))
            {
                cb_Internal.Checked = internalFlag;
            }
            string OverUnder = DV_Data[0]["OverPaidAmount"].ToString();
            // The last two characters are dropped, so "12.5000" becomes "12.50". A string shorter
            // than two characters, such as "" or "0", is kept as it is.
            tb_OverPaid.Text = OverUnder.Length >= 2 ? OverUnder.Substring(0, OverUnder.Length - 2) : OverUnder;
            OverUnder = DV_Data[0]["UnderPaidAmount"].ToString();
            tb_UnderPaid.Text = OverUnder.Length >= 2 ? OverUnder.Substring(0, OverUnder.Length - 2) : OverUnder;

            // The error-level field, its validator and its choices are turned on only when
            // SampleTypeNo is "6". An empty ErrorLevelNo leaves the choice unselected.
            if (DV_Data[0]["SampleTypeNo"].ToString() == "6")
            {
                lbl_ErrorLevel.Visible = true;
                rfv_ErrorLevel.Enabled = true;
                clrbt_ErrorLevel.Visible = true;
                if (DV_Data[0]["ErrorLevelNo"].ToString() != "")
                    clrbt_ErrorLevel.SelectedValue = DV_Data[0]["ErrorLevelNo"].ToString();
            }
        }
        catch (Exception)
        {
        }
    }
    private void CloneNewData()
    {
        // Unlike the old path, this one always shows the error-level field and the CP-owned panel,
        // and it hides the error-code list and the description view.
        pn_CPOwned.Visible = true;
        pn_ErrorCode.Visible = false;
        fv_ErrorDescription.Visible = false;
        lbl_ErrorLevel.Visible = true;
        rfv_ErrorLevel.Enabled = true;
        clrbt_ErrorLevel.Visible = true;
        DataView DV_Data = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);

        clrbt_ErrorStatus.SelectedValue = DV_Data[0]["ErrorStatus"].ToString();
        clrbt_ErrorFlag.SelectedValue = DV_Data[0]["ErrorFlagNo"].ToString();
        cb_Internal.Checked = Convert.ToBoolean(DV_Data[0]["Internal"].ToString());

        if (DV_Data[0]["ErrorLevelNo"].ToString() != "")
        {
            clrbt_ErrorLevel.SelectedValue = DV_Data[0]["ErrorLevelNo"].ToString();
        }
        // "True" maps to "1" and any other non-empty value maps to "0". An empty value leaves the
        // choice unselected.
        if (DV_Data[0]["CPOwned"].ToString() != "")
        {
            if (DV_Data[0]["CPOwned"].ToString() == "True")
                clrbl_CPOwned.SelectedValue = "1";
            else
                clrbl_CPOwned.SelectedValue = "0";
        }
    }

    protected void cv_tb_CheckUnderOver_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            double OverAmount = 0;
            double UnderAmount = 0;
            if (tb_OverPaid.Text != "")
                OverAmount = Convert.ToDouble(tb_OverPaid.Text);
            if (tb_UnderPaid.Text != "")
                UnderAmount = Convert.ToDouble(tb_UnderPaid.Text);
            // Both amounts at zero are valid whatever the checkbox says. A positive amount is
            // valid only while Internal is unchecked. For example, Over=5 with Internal unchecked
            // is valid, and Over=5 with Internal checked is invalid. Over=-1 with Under=0 fails
            // both tests, so it is invalid.
            if ((OverAmount == 0 && UnderAmount == 0) || ((OverAmount > 0 || UnderAmount > 0) && !cb_Internal.Checked))
                args.IsValid = true;
            else
                args.IsValid = false;
        }
        catch
        {
            args.IsValid = false;
        } 
    }
}
