/*
 * Code-behind for an error-record entry page with three modes chosen by the "Mode" query string:
 * insert (I), update (U), and update with the team list locked (U2). In the update modes it reads
 * the stored record from sql_Submit and copies its fields into the controls. The error-code list
 * is filtered either by typed code or by category and type, switched through sql_ErrorCode's
 * Transaction parameter. Save and Update write through sql_Submit only when the over/under check
 * passes.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using telririx;

public partial class AE1000E : System.Web.UI.Page
{
    /// <summary>
    /// PageName_Load     use on every page_Load <para/>   
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Runs only on first load, so a postback never reloads the record over the user's edits.
        if (!IsPostBack)
        {
            if (Request.QueryString["Mode"].ToString() == "U")
            {
                CloneData();
                bt_Update.Visible = true;
            }
            else if (Request.QueryString["Mode"].ToString() == "I")
            {
                bt_Save.Visible = true;
            }
            else if (Request.QueryString["Mode"].ToString() == "U2")
            {
                CloneData();
                lb_TeamName.Enabled = false;//unable Team name
                bt_Update.Visible = true;
            }
        }
    }
    #region Event Control
    /// <summary>
    /// Rebinds the description form whenever the error code list binds, so the description shown
    /// matches the newly bound list.
    /// </summary>
    protected void lbErrorCode_OnDataBound(object sender, EventArgs e)
    {
        fv_ErrorDescription.DataBind();
    }

    /// <summary>
    /// Only the over/under validator is checked here; other validators on the page are not
    /// consulted by this handler.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (cv_tb_CheckUnderOver.IsValid)
        {
            switch (e.CommandName)
            {
                case "Save":
                    sql_Submit.Insert();
                    break;
                case "Update":
                    sql_Submit.Update();
                    break;
            }
            // After the insert or update, the emitted script clicks uc_Error_bt_SubmitError in the
            // parent document.
            Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");
        }       
    }

    /// <summary>
    /// "T" selects the typed-code search, and both list selections are cleared so they no longer
    /// narrow the rebound list.
    /// </summary>
    protected void bt_OnSearch(object sender, CommandEventArgs e)
    {
        //Search for ErrorCode with only Transaction and ErrorCode(user input text box)
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "T";
        cllb_Category.SelectedIndex = -1;
        cllb_ErrorType.SelectedIndex = -1;
        lb_ErrorCode.DataBind();
    }

    protected void cllb_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        //Search for ErrorCode with every condition (sel from elements)
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "S";
        // Clears the typed code and sets the ErrorCode parameter to a single space, so an earlier
        // typed search does not filter the selection-based one.
        tb_ErrorCodeSearch.Text = ""; //Clear text for every click for onllect from sqltable
        sql_ErrorCode.SelectParameters["ErrorCode"].DefaultValue = " ";
    }

    /// <summary>
    /// Uses only the first row of sql_Submit's result, so it needs at least one row. Category and
    /// error type are selected before lb_ErrorCode binds, and SOP topic before lb_SOPName binds, so
    /// each dependent list loads the items whose values are then selected.
    /// </summary>
    private void CloneData()
    {
        cllb_Category.DataBind();
        cllb_ErrorType.DataBind();
        cllb_SOPTopic.DataBind();
        DataView dv_Clone = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);
        cllb_Category.SelectedValue = dv_Clone[0]["CategoryNo"].ToString();
        cllb_ErrorType.SelectedValue = dv_Clone[0]["ErrorTypeNo"].ToString();
        lb_ErrorCode.DataBind(); //Have to dataBind for clone cause program trying to set selectedValue
        lb_ErrorCode.SelectedValue = dv_Clone[0]["ErrorCodeNo"].ToString();
        clrbt_ErrorFlag.SelectedValue = dv_Clone[0]["ErrorFlagNo"].ToString();
        // Strips the last two characters of the stored amount before showing it. A value shorter
        // than two characters is shown as stored.
        tb_OverPaid.Text = dv_Clone[0]["OverPaidAmount"].ToString().Length >= 2 ? dv_Clone[0]["OverPaidAmount"].ToString().Substring(0, dv_Clone[0]["OverPaidAmount"].ToString().Length - 2) : dv_Clone[0]["OverPaidAmount"].ToString();
        // Same rule as the over-paid amount: "1000" shows as "10".
        tb_UnderPaid.Text = dv_Clone[0]["UnderPaidAmount"].ToString().Length >= 2 ? dv_Clone[0]["UnderPaidAmount"].ToString().Substring(0, dv_Clone[0]["UnderPaidAmount"].ToString().Length - 2) : dv_Clone[0]["UnderPaidAmount"].ToString();
        tb_Comments.Text = dv_Clone[0]["Comments"].ToString();
        lb_TeamName.SelectedValue = dv_Clone[0]["ERTeamNo"].ToString();
        tb_Vantive.Text = dv_Clone[0]["Vantive"].ToString();
        cllb_SOPTopic.SelectedValue = dv_Clone[0]["SOPTopicNo"].ToString();
        lb_SOPName.DataBind(); // DataBind for set value of themselve
        lb_SOPName.SelectedValue = dv_Clone[0]["SOPNo"].ToString();
        tb_SOPStep.Text = dv_Clone[0]["SOPStep"].ToString();
    }
    protected void cv_tb_CheckUnderOver_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            if (Convert.ToDouble(tb_OverPaid.Text) > 0 && Convert.ToDouble(tb_UnderPaid.Text) > 0)
            {
                args.IsValid = false;
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch
        {
            args.IsValid = true;
        }
    }
    #endregion
}
