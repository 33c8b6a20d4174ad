/*
 * An ASP.NET page for adding or editing one error record, steered by query string values: Mode
 * picks insert ("I") or update ("U"), and ST picks which extra panel and team filter apply. On
 * first load in update mode, CloneData reads the stored row through sql_Submit and copies it into
 * the controls. Searching and list selection switch the error code source between a text search
 * ("T") and a selection query ("S"). Saving runs only after the amount validator passes, then
 * signals the parent frame.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UN1000E : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Mode and ST must both be in the query string, since ToString is called on each value
            // directly.
            if (Request.QueryString["Mode"].ToString() == "U")
            {
                CloneData();
                bt_Update.Visible = true;                
            }
            else if (Request.QueryString["Mode"].ToString() == "I")
            {
                bt_Save.Visible = true;
                Session["UniqueErrorNo"] = null;
            }
            // View Team or SOP or Standard
            pn_BO.Visible = false;            
            if (Request.QueryString["ST"].ToString() == "4")
                pn_SOP.Visible = true;
            else if (Request.QueryString["ST"].ToString() == "6" ||
                     Request.QueryString["ST"].ToString() == "7")
            {
                pn_BO.Visible = true;
                // ST 6 or 7 is passed on as SampleTypeNo, so the team list holds only teams for
                // that sample type.
                sql_TeamSearch.SelectParameters["SampleTypeNo"].DefaultValue = Request.QueryString["ST"].ToString();
            }
             
        }
    }
    protected void lbErrorCode_OnDataBound(object sender, EventArgs e)
    {
        fv_ErrorDescription.DataBind();        
    }
    protected void clrbt_ErrorFlag_OnInit(object sender, EventArgs e)
    {
        // ST 4, 6 or 7 limits flags to rows with Option1 = 1; any other ST adds a blank clause
        // that filters nothing.
        if (Request.QueryString["ST"].ToString() == "4" || 
            Request.QueryString["ST"].ToString() == "6" || 
            Request.QueryString["ST"].ToString() == "7")
            clrbt_ErrorFlag.ExtraCondition = " AND Option1 = 1 ";
        else
            clrbt_ErrorFlag.ExtraCondition = " ";        
    }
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
            // Clicks the control with id uc_Error_bt_SubmitError in the parent document, so the
            // page expects to sit inside a frame.
            Response.Write("<script> parent.document.getElementById('uc_Error_bt_SubmitError').click(); </script>");                   
        }
    }

    protected void bt_OnSearch(object sender, CommandEventArgs e)
    {
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "T";
        // Category and type selections are cleared so the text search is not mixed with list
        // selections.
        cllb_Category.SelectedIndex = -1;
        cllb_ErrorType.SelectedIndex = -1;
        lb_ErrorCode.DataBind();        
    }
    protected void cllb_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        sql_ErrorCode.SelectParameters["Transaction"].DefaultValue = "S";
        tb_ErrorCodeSearch.Text = "";
        // A single space resets the ErrorCode parameter, dropping any earlier search text.
        sql_ErrorCode.SelectParameters["ErrorCode"].DefaultValue = " ";
    }
    protected void cv_tb_CheckUnderOver_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            double overpaid = 0, underpaid = 0;
            if (tb_Overpaid.Text != "") 
                overpaid = Convert.ToDouble(tb_Overpaid.Text);
            if (tb_Underpaid.Text != "")
                underpaid = Convert.ToDouble(tb_Underpaid.Text);
            // Examples: both empty or zero is valid; overpaid 5 with Internal unchecked is valid,
            // but checked is not; both positive or any negative is invalid; non-numeric text
            // throws and is caught as invalid.
            if ((overpaid == 0 && underpaid == 0) || 
                (overpaid > 0  && underpaid == 0 && (cb_Internal.Checked == false)) ||
                (overpaid == 0 && underpaid > 0 && (cb_Internal.Checked == false)))
                args.IsValid = true;            
            else            
                args.IsValid = false;                                        
        }
        catch
        {
            args.IsValid = false;            
            return;
        }      
    }
    private void CloneData()
    {
        cllb_Category.DataBind();
        cllb_ErrorType.DataBind();
        cllb_SOPTopic.DataBind();
                
        // Only row 0 is read, so the select must return at least one row.
        DataView dv_Clone = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);
                       
        clrbt_ErrorLevel.SelectedValue = dv_Clone[0]["ErrorLevelNo"].ToString();
        clrbt_ErrorFlag.SelectedValue = dv_Clone[0]["ErrorFlagNo"].ToString();        
        cllb_Category.SelectedValue = dv_Clone[0]["CategoryNo"].ToString();
        cllb_ErrorType.SelectedValue = dv_Clone[0]["ErrorTypeNo"].ToString();
        // Bound after category and type are selected, so ErrorCodeNo is chosen from the matching
        // codes; lb_SOPName follows the same order.
        lb_ErrorCode.DataBind();
        lb_ErrorCode.SelectedValue = dv_Clone[0]["ErrorCodeNo"].ToString();
        tb_Vantive.Text = dv_Clone[0]["Vantive"].ToString();
        cllb_SOPTopic.SelectedValue = dv_Clone[0]["SOPTopicNo"].ToString();
        lb_SOPName.DataBind();
        lb_SOPName.SelectedValue = dv_Clone[0]["SOPNo"].ToString();
        tb_SOPStep.Text = dv_Clone[0]["SOPStep"].ToString();
        tb_ErrorComments.Text = dv_Clone[0]["Comments"].ToString();
        try
        {            
            bool internalFlag;
            // An Internal value that does not parse leaves the checkbox as it was.
            if (bool.TryParse(dv_Clone[0]["Internal"].ToString(), out internalFlag))
            {
                cb_Internal.Checked = internalFlag;
            }
            string opaid = dv_Clone[0]["OverPaidAmount"].ToString();
            // Drops the last two characters of the stored amount text before showing it, so a
            // value rendered as "12.50" appears as "12."; an empty value is shown as stored.
            tb_Overpaid.Text = opaid.Length >= 2 ? opaid.Substring(0, opaid.Length - 2) : opaid;
            opaid = dv_Clone[0]["UnderPaidAmount"].ToString();
            tb_Underpaid.Text = opaid.Length >= 2 ? opaid.Substring(0, opaid.Length - 2) : opaid;
        }
        catch(Exception )
        {            
        }
        // Team list is bound and selected outside the try, so a failure here is not swallowed.
        lb_TeamName.DataBind();
        lb_TeamName.SelectedValue = dv_Clone[0]["ERTeamNo"].ToString();
    }
}
