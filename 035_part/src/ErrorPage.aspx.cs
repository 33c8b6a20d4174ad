/*
 * Shows a form, inside a parent page, for recording an error against a claim, either as a new
 * entry or as an edit of an existing one. On first load it copies the query string into hidden
 * fields, and later handlers and the page's data source read those fields. It fills the business
 * and SOP lists, then loads any existing error's values into them from ojt_Update_Errors. Saving
 * runs an Insert or Update on sql_ojt_Submit, then clicks a close button in the parent document.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Web.Configuration;
using System.Data.SqlClient;

using PhoenixOJT;

public partial class ojt_ErrorPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            MyBody.Attributes.Add("bgcolor", "LightBlue");

            // Calling ToString on a missing query key throws a NullReferenceException, so ClaimNo,
            // UniqueErrorNo, Option, New, UserNo and Submit must all be present.
            hf_ClaimNo.Value = Request.QueryString["ClaimNo"].ToString();
            hf_UniqueErrorNo.Value = Request.QueryString["UniqueErrorNo"].ToString();
            hf_UserType.Value = Request.QueryString["Option"].ToString();
            hf_New.Value = Request.QueryString["New"].ToString();
            hf_UserNo.Value = Request.QueryString["UserNo"].ToString();
            hf_StageNote.Value = Request.QueryString["Submit"].ToString();

            if (hf_New.Value == "1") //Adding Error
            {
                string[] sArrColumnNames = { "Option", "ClaimNo", "UserNo", "UserType" };
                string[] sArrColumnValues = { "P", hf_ClaimNo.Value, hf_UserNo.Value, hf_UserType.Value };
                string sGetPrimaryValue = "";
                btn_Update.Enabled = false;
                btn_Update.Visible = false;
                btn_Save.Visible = true;
                // For a new error, the "P" option returns a single value that preselects
                // rbt_ErrorFlag.
                sGetPrimaryValue = PhoenixOJT.PhoenixUtils.sub_StoredProcedure_Scalar("ojt_Update_Errors", sArrColumnNames, sArrColumnValues);
                rbt_ErrorFlag.SelectedValue = sGetPrimaryValue;
            }
            if (hf_New.Value == "0")       //Opening Error for Update
            {
                btn_Save.Enabled = false;
                btn_Save.Visible = false;
                btn_Update.Visible = true;
            }
            // This runs after the New checks, so a Submitted or Closed stage replaces the
            // edit-mode Update button with the Save button.
            if (hf_StageNote.Value == "Submitted" || hf_StageNote.Value == "Closed")
            {
                btn_Update.Enabled = false;
                btn_Update.Visible = false;
                btn_Save.Visible = true;
            }
            // The lists are filled before sub_Load_ErrorDetail so that its SelectedValue
            // assignments find matching items.
            sub_Reload_BusinessList();
            sub_Reload_SOPList();
            sub_Load_ErrorDetail();

            // This check comes last, so a QAManager sees neither button whatever the earlier
            // checks chose.
            if (hf_UserType.Value == "QAManager")
            {
                btn_Save.Visible = false;
                btn_Update.Visible = false;
            }
        }
    }

    protected void sub_Load_ErrorDetail()
    {
        // A UniqueErrorNo of "0" means there is no stored error, so the controls keep their
        // defaults.
        if (hf_UniqueErrorNo.Value != "0")
        {
            string[] sArrColumnNames = { "Option", "UniqueErrorNo", "UserType" };
            string[] sArrColumnValues = { "UE", hf_UniqueErrorNo.Value, hf_UserType.Value };
            DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("ojt_Update_Errors", sArrColumnNames, sArrColumnValues);
            if (dt.Rows.Count > 0)
            {
                // "C" formats with the current culture's currency, e.g. 12.5 shows as "$12.50"
                // under en-US.
                txt_OverPaidAmount.Text = Convert.ToDecimal(dt.Rows[0]["OverPaidAmount"]).ToString("C");
                txt_UnderPaidAmount.Text = Convert.ToDouble(dt.Rows[0]["UnderPaidAmount"]).ToString("C");
                rbt_ErrorLevel.SelectedValue = dt.Rows[0]["ErrorLevelNo"].ToString();
                rbt_ErrorFlag.SelectedValue = dt.Rows[0]["ErrorFlagNo"].ToString();
                rbt_Internal.SelectedValue = dt.Rows[0]["InternalError"].ToString();
                ddl_BusinessOrganization.SelectedValue = dt.Rows[0]["BONO"].ToString();
                lbx_SOP.SelectedValue = dt.Rows[0]["SOPNo"].ToString();
                txt_SOPStep.Text = dt.Rows[0]["SOPStep"].ToString();
                txt_Comments.Text = dt.Rows[0]["Comments"].ToString();
                // The sub-team list depends on the business organization, so it is refilled for
                // the loaded BONO before SubTeamNo is selected.
                sArrColumnNames = new string[] { "Option", "BoNo" };
                sArrColumnValues = new string[] { "LB", ddl_BusinessOrganization.SelectedValue.ToString() };
                PhoenixOJT.PhoenixUtils.sub_ListBoxWithCode(lbx_SubTeam, "ojt_Update_Errors", sArrColumnNames, sArrColumnValues);
                lbx_SubTeam.SelectedValue = dt.Rows[0]["SubTeamNo"].ToString();
            }
        }
    }
    protected void sub_Reload_SOPList()         //Get SOP List
    {
        string[] sArrColumnNames = { "Option" };
        string[] sArrColumnValues = { "SP" };
        PhoenixOJT.PhoenixUtils.sub_ListBoxWithCode(lbx_SOP, "ojt_Update_Errors", sArrColumnNames, sArrColumnValues);
        // The first SOP is the default, and sub_Load_ErrorDetail replaces it when an existing
        // error is loaded.
        lbx_SOP.SelectedIndex = 0;
    }
    protected void sub_Reload_BusinessList()    //Get Business List
    {
        string[] sArrColumnNames = { "Option" };
        string[] sArrColumnValues = { "BL" };
        PhoenixUtils.sub_DropDownWithCode(ddl_BusinessOrganization, "ojt_Update_Errors", sArrColumnNames, sArrColumnValues);
    }
    protected void btn_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Insert":
                sql_ojt_Submit.Insert();
                break;
            case "Update":
                sql_ojt_Submit.Update();
                break;
        }
        // The script runs after the insert or update and clicks btn_CloseQuestion in the parent
        // page.
        Response.Write("<script> parent.document.getElementById('btn_CloseQuestion').click(); </script>");
    }
    protected void ddl_BusinessOrganization_SelectedIndexChanged(object sender, EventArgs e)
    {
        string[] sArrColumnNames = { "Option", "BoNo" };
        string[] sArrColumnValues = { "LB", ddl_BusinessOrganization.SelectedValue.ToString() };
        PhoenixUtils.sub_ListBoxWithCode(lbx_SubTeam, "ojt_Update_Errors", sArrColumnNames, sArrColumnValues);
        // Only a new error gets the first sub-team as a default, and in edit mode no item is
        // picked here.
        if (hf_New.Value == "1")
        { lbx_SubTeam.SelectedIndex = 0; }
    }
    protected void lbx_SOP_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_SOPStep.Focus();
    }
    protected void rbt_Internal_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A value of "1" zeroes and locks both amounts, and any other value only unlocks them, so
        // the "$0.00" values stay until edited.
        if (rbt_Internal.SelectedValue == "1")
        {
            txt_OverPaidAmount.Text = "$0.00";
            txt_UnderPaidAmount.Text = "$0.00";
            txt_OverPaidAmount.ReadOnly = true;
            txt_UnderPaidAmount.ReadOnly = true;
        }
        else
        {
            txt_OverPaidAmount.ReadOnly = false;
            txt_UnderPaidAmount.ReadOnly = false;
        }
    }
}
