/*
 * Lets a user change one thing about a claim: the amount paid, the office or the adjudication
 * type. The current values arrive in the query string and are shown in labels on the first load.
 * The selected index of clrbt_Replace chooses both the visible view of mv_Action and which old and
 * new values bt_Click copies into sql_ChangInfo's insert parameters. After the insert, the
 * @KeepAudit output decides which button in the parent document is clicked by script. The page
 * therefore expects to run inside a frame whose parent has buttons with the ids bt_SubmitChangInfo
 * and bt_GetNewClaim.
 */
using Microsoft.Win32;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class AQ1001b : System.Web.UI.Page
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_ChangInfo;
    protected Label lbl_ChangeOption;
    protected Sam3_Controls.CodeListRadioButtonList clrbt_Replace;
    protected Label lbl_CPaidAmountH;
    protected Label lbl_CpaidAmount;
    protected Label lbl_NPaidAmount;
    protected RequiredFieldValidator rfv_tbNPaidAmount;
    protected TextBox tb_NPaidAmount;
    protected Label lbl_ReasonCode;
    protected RequiredFieldValidator rfv_clrbtlClaimActionReason;
    protected Sam3_Controls.CodeListRadioButtonList clrbtl_ClaimActionReason;
    protected View mvv_BillCorrection;
    protected Label lbl_OldOfficeH;
    protected Label lbl_OldOffice;
    protected Label lbl_OldOfficeNo;
    protected Label lbl_NewOffice;
    protected RequiredFieldValidator rfv_NewOffice;
    protected Sam3_Controls.DataDropDownList ddd_NewOffice;
    protected View mvv_ChangeOffice;
    protected Label lbl_CurrentAdjTypeH;
    protected Label lbl_CurrentAdjType;
    protected Label lbl_CurrentAdjTypeNo;
    protected Label lbl_NewAdjType;
    protected RequiredFieldValidator rfv_AdjudicationType;
    protected Sam3_Controls.CodeListRadioButtonList clrbt_AdjudicationType;
    protected Label lbl_NewLoginID;
    protected RequiredFieldValidator rfv_tbNewLoginID;
    protected TextBox tb_NewLoginID;
    protected Button bt_CheckLoginID;
    protected telririx.PhoenixSqlDataSource sql_CheckLoginID;
    protected Label lbl_Message;
    protected HtmlTableRow tr_NewLoginID;
    protected View mvv_Replace;
    protected MultiView mv_Action;
    protected Label lbl_ReplaceComment;
    protected RequiredFieldValidator rfv_tbComment;
    protected TextBox tb_ReplaceComment;
    protected Button bt_Replace;
    protected Button bt_Close;
    protected Panel pn_Replace;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Gives the page a typed view of Context.Profile by casting it to DefaultProfile.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected new HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The labels are filled only on the first request and then kept by view state, so later
        // postbacks do not need the query string.
        if (!IsPostBack)
        {
            clrbt_Replace.SelectedIndex = 0;
            try
            {
                // The assignments run in order, so if a query key is missing the exception stops
                // them there and the later labels keep their markup text.
                lbl_OldOffice.Text = Server.HtmlEncode(Request.QueryString["Off"].ToString());
                lbl_OldOfficeNo.Text = Request.QueryString["OffNo"].ToString();
                lbl_CpaidAmount.Text = Server.HtmlEncode(Request.QueryString["PA"].ToString());
                lbl_CurrentAdjTypeNo.Text = Request.QueryString["AdjNo"].ToString();

                // Only "A" and "M" are mapped; any other value shows "Unknown".
                if (Request.QueryString["Adj"].ToString() == "A")
                {
                    lbl_CurrentAdjType.Text = "Auto";
                }
                else if (Request.QueryString["Adj"].ToString() == "M")
                {
                    lbl_CurrentAdjType.Text = "Manual";
                }
                else
                {
                    lbl_CurrentAdjType.Text = "Unknown";
                }
            }
            catch (Exception)
            {
            }
        }
    }

    protected void clrbtReplace_OnSelectedIndexChanged(object sender,EventArgs e)
    {
        // The radio list items and the views must be in the same order: index 0 is the paid
        // amount, 1 the office and 2 the adjudication type, matching the cases in bt_Click.
        mv_Action.ActiveViewIndex = clrbt_Replace.SelectedIndex;
    }

    protected void clrbtAdjudicationType_OnDataBound(object sender,EventArgs e)
    {
        try
        {
            // Preselects the current type after the list binds: "A" selects value "2" and "M"
            // selects "3". Any other code leaves the default selection.
            if (Request.QueryString["Adj"].ToString() == "A")
            {
                clrbt_AdjudicationType.SelectedValue = "2";
            }
            else if(Request.QueryString["Adj"].ToString() == "M")
            {
                clrbt_AdjudicationType.SelectedValue = "3";
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clrbtAdjudicationType_OnDataBound: " + ex.Message;
        }
    }

    protected void bt_OnCommand(object sender,EventArgs e)
    {
        // Runs the login check query on demand, and its result reaches the user through
        // sqlCheckLoginID_OnSelected.
        sql_CheckLoginID.Select(DataSourceSelectArguments.Empty);
    }

    protected void sqlCheckLoginID_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Reads the @ReturnMessage output parameter that the check query fills in.
        lbl_Message.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
    }

    protected void bt_Click(object sender,EventArgs e)
    {
        switch (clrbt_Replace.SelectedIndex)
        {
            case 0:
                // Drops the first character of the displayed amount, so "$12.50" is stored as
                // "12.50". An empty label makes Substring throw.
                sql_ChangInfo.InsertParameters["OldValue"].DefaultValue = lbl_CpaidAmount.Text.Substring(1);
                sql_ChangInfo.InsertParameters["NewValue"].DefaultValue = tb_NPaidAmount.Text;
                sql_ChangInfo.InsertParameters["ClaimActionReasonNo"].DefaultValue = clrbtl_ClaimActionReason.SelectedValue;
                break;
            case 1:
                sql_ChangInfo.InsertParameters["OldValue"].DefaultValue = lbl_OldOfficeNo.Text;
                sql_ChangInfo.InsertParameters["NewValue"].DefaultValue = ddd_NewOffice.SelectedValue;
                break;
            case 2:
                sql_ChangInfo.InsertParameters["OldValue"].DefaultValue = lbl_CurrentAdjTypeNo.Text;
                sql_ChangInfo.InsertParameters["NewValue"].DefaultValue = clrbt_AdjudicationType.SelectedValue;
                // Only this case sets ReplacedValue, so the other two cases insert whatever
                // default it holds.
                sql_ChangInfo.InsertParameters["ReplacedValue"].DefaultValue = tb_NewLoginID.Text;
                break;
        }
        sql_ChangInfo.Insert();
    }

    protected void sqlChangeInfo_OnInserted(object sender,SqlDataSourceStatusEventArgs e)
    {
        // Reads the @KeepAudit output parameter that the insert command returns.
        string keepAudit = e.Command.Parameters["@KeepAudit"].Value.ToString();
        // "1" hands control back to the parent's submit button. Any other value tells the user the
        // claim was discarded and asks the parent for a new claim.
        if (keepAudit == "1")
        {
            Response.Write("<script> parent.document.getElementById('bt_SubmitChangInfo').click(); </script>");
        }
        else
        {
            Response.Write("<script> alert(\"In changing the amount paid or office, this claim is no longer needed.  The strata or office count has been fulfilled. Claim has been discarded.\");"
                            + "  parent.document.getElementById('bt_GetNewClaim').click(); </script>");
        }
    }
}
