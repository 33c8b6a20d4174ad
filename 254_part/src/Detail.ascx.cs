/*
 * A user control that shows, edits and creates one sample record through three DetailsViews and
 * their data sources, switching between read-only, insert and edit layouts. Session["SampleNo"]
 * holds the current sample, and "-1" marks a new one; Refresh reads it to choose Insert or
 * ReadOnly. Buttons go either to bt_OnCommand, which only changes layout, or to bt_dvCommand,
 * which updates or inserts through the data sources. The Inserted handler stores the returned
 * sample number in session. Read-only mode also rebinds the parent's gv_SearchedSample grid and
 * mn_MenuTab menu, and the two public events let the host react to inserts and cancels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.UI.WebControls.Expressions;
using Sam3_Controls;


public partial class SAM3_Control_CA_SampleSetup_Detail : System.Web.UI.UserControl
{
    /// <summary>
    /// The cast throws InvalidCastException if the configured profile object is not a
    /// DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
    protected HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            //required to get certain data for profile, also we need Session[] thus page load required
            if (!IsPostBack)
            {
                // Runs only on the first request; on postbacks the command handlers change the
                // mode. If Session["SampleNo"] is missing, Refresh throws, and the catch below
                // shows the message.
                Refresh();
            }
        }
        catch (Exception ex)
        {
            // The method name is joined to the message with no separator, e.g. "Page_LoadObject
            // reference not set...".
            this.lbl_ErrorMessage.Text = "Page_Load" + ex.Message;
        }
    }
    #region public interface

    /// <summary>
    /// Kept in a hidden field so the value travels with each postback; the value "8" hides the
    /// intake panel in read-only mode. The setter throws on a null value because it calls ToString.
    /// </summary>
    public string SampleTypeNo
    {
        get { return hf_SampleTypeNo.Value; }
        set { hf_SampleTypeNo.Value = value.ToString(); }
    }
    public event EventHandler gvSampleDataBound;
    public event EventHandler InsertCanceled;
    /// <summary>
    /// Compares the session value as a string, so "-1" gives Insert and any other number gives
    /// ReadOnly; a missing key throws NullReferenceException.
    /// </summary>
    public void Refresh()
    {
        //switch to Insert mode for a new sample, otherwise to ReadOnly mode
        if (Session["SampleNo"].ToString() == "-1")
            Page_Mode("Insert");
        else
            Page_Mode("ReadOnly");
    }
    #endregion

    #region Sample Intake
    /// <summary>
    /// The value "-1" stands for a client not in the list, so the free-text client name box is
    /// shown only then.
    /// </summary>
    protected void cldd_Client_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CodeListDropDown cldd = (CodeListDropDown)sender;
        if (cldd.SelectedValue == "-1")
            ((TextBox)dv_SampleIntake.FindControl("tb_ClientName")).Visible = true;
        else
            ((TextBox)dv_SampleIntake.FindControl("tb_ClientName")).Visible = false;
    }
    /// <summary>
    /// Setting ExceptionHandled stops the data source from rethrowing, so a database error appears
    /// in the label instead of failing the page.
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            this.lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }
    /// <summary>
    /// Passes the button's CommandName straight to Page_Mode, so names must match its cases
    /// exactly, e.g. "ChangInfo"; unknown names change nothing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            this.Page_Mode(e.CommandName);
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "bt_OnCommand" + ex.Message;
        }
    }
    protected void bt_dvCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Update":
                if (dv_SampleInfo.CurrentMode == DetailsViewMode.Edit)
                {
                    // The Transaction value is set before UpdateItem so the stored procedure knows
                    // which part is being saved; UpdateItem(true) runs validation first.
                    sql_dvSample.UpdateParameters["Transaction"].DefaultValue = "U1"; //Update Sample info
                    dv_SampleInfo.UpdateItem(true);
                }
                else if (dv_SamplingMethod.CurrentMode == DetailsViewMode.Edit)
                {
                    //allow to change sample group when Sample Type is Subsequent or Audit
                    if (dv_SamplingMethod.SelectedValue.ToString() == "1" || dv_SamplingMethod.SelectedValue.ToString() == "2")
                        sql_dvSample.UpdateParameters["Transaction"].DefaultValue = "U2"; //Update Sampling Method
                    dv_SamplingMethod.UpdateItem(true);
                }
                // Returning to read-only also rebinds the parent's grid and menu so they show the
                // saved values.
                this.Page_Mode("ReadOnly");
                break;
            case "Insert":
                //Insert Sample Intake info             
                CustomValidator cv1 = (CustomValidator)dv_SampleIntake.FindControl("cv_clcb_TypeOfClientAudit");
                // Continues only when the custom validator, whose server handler needs at least
                // one checked type, reports valid.
                if (cv1.IsValid)
                {
                    CodeListCheckBoxList one = (CodeListCheckBoxList)dv_SampleIntake.FindControl("clcb_TypeOfClientAudit");                   
                    // One insert is made per checked audit type: with two boxes checked, Insert
                    // runs twice with the same shared fields and a different TypeOfClientAudit
                    // each time.
                    foreach (ListItem item in one.Items)
                    {
                        if (item.Selected)
                        {                                                           
                            // These come from the other two DetailsViews, which Page_Mode put in
                            // Insert mode, so their insert-template controls exist.
                            sql_Sample_Intake.InsertParameters["SampleTitle"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_SampleTitle")).Text;
                            sql_Sample_Intake.InsertParameters["DateEffective"].DefaultValue = ((TextBox)dv_SampleInfo.FindControl("tb_DateEffective")).Text;
                            sql_Sample_Intake.InsertParameters["FeedSourceNo"].DefaultValue = ((CodeListDropDown)dv_SamplingMethod.FindControl("cldd_FeedSource")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["S_PlatformNo"].DefaultValue = ((CodeListDropDown)dv_SamplingMethod.FindControl("cldd_Platform_Rule")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["SampleGroupNo"].DefaultValue = ((CodeListRadioButtonList)dv_SamplingMethod.FindControl("clrbl_SampleGroup")).SelectedValue;
                            
                            sql_Sample_Intake.InsertParameters["OnSiteDate"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_OnSiteDate")).Text;
                            sql_Sample_Intake.InsertParameters["ClientAuditEndDate"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ClientAuditEndDate")).Text;
                            sql_Sample_Intake.InsertParameters["AuditBrokerNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_AuditBroker")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["TypeOfClientAudit"].DefaultValue = item.Value.ToString();
                            sql_Sample_Intake.InsertParameters["MarketNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_Market")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["ClientNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_Client")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["CAFundingNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_Funding")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["ClientName"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ClientName")).Text;
                            sql_Sample_Intake.InsertParameters["ScopeDates"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_ScopeDates")).Text;
                            sql_Sample_Intake.InsertParameters["AccountNo"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_AccountNo")).Text;
                            sql_Sample_Intake.InsertParameters["ClientPMNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_ClientPM")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["DirectorServiceNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_DirectorService")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["VPServiceNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_VPService")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["RVPRegionalNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_RVPRegional")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["GMRegionalNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_GMRegional")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["LeadOfficeNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_LeadOffice")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["CSEName"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_CSEName")).Text;
                            sql_Sample_Intake.InsertParameters["SalesLeadName"].DefaultValue = ((TextBox)dv_SampleIntake.FindControl("tb_SalesLeadName")).Text;

                            sql_Sample_Intake.InsertParameters["MarketNameNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_MarketName")).SelectedValue;
                            sql_Sample_Intake.InsertParameters["EXPMethodNo"].DefaultValue = ((CodeListDropDown)dv_SampleIntake.FindControl("cldd_EXPMethod")).SelectedValue;
                            
           
                            sql_Sample_Intake.Insert();
                            // This runs after each row that left a valid sample number, so the host
                            // grid and menu are rebound once per such inserted type.
                            if (Session["SampleNo"].ToString() != "-1")
                                this.Page_Mode("ReadOnly");
                        }
                    }
                }
                // Raised after the loop even when validation failed or nothing was inserted, so
                // the host is always told to rebind.
                if (this.gvSampleDataBound != null)
                {
                    this.gvSampleDataBound(this, e);
                }
                break;
            case "Cancel_Update":
                this.Page_Mode("ReadOnly");
                break;
            // Does not change the mode here; the host decides what to show after a cancel.
            case "Insert_Cancel":
                if (this.InsertCanceled != null)
                {
                    this.InsertCanceled(this, e);
                }
                break;
            default:
                break;
        }
         
     }

    /// <summary>
    /// When insert fails we need to get ReturnMessage from the Store Procedure
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void sqldvSample_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // The stored procedure returns either the new sample number or an error text in
        // @ReturnMessage. "1234" parses, is stored in session and switches to read-only;
        // non-numeric text, or a number outside the int range, is shown in lbl_Message instead.
        string ReturnMessage = e.Command.Parameters["@ReturnMessage"].Value.ToString();       
        int temp = 0;
        if (int.TryParse(ReturnMessage, out temp))
        {
            Session["SampleNo"] = temp.ToString();
            Page_Mode("ReadOnly"); 
        }
        else
            this.lbl_Message.Text =  ReturnMessage;                
    }
    /// <summary>
    /// Set up control's Mode between ReadOnly, Edit, Insert 
    /// </summary>
    /// <param name="Mode">it could be ReadOnly, Edit, Insert</param>
    private void Page_Mode(string Mode)
    {
        // Feeds the two change buttons in the shared block below: true in read-only, false in
        // insert.
        bool Visible = false;
        switch (Mode)
        {
            case "ReadOnly":
                dv_SampleInfo.ChangeMode(DetailsViewMode.ReadOnly);
                dv_SamplingMethod.ChangeMode(DetailsViewMode.ReadOnly);
                // Sample type "8" hides the intake panel; nothing in this class sets it back to
                // visible.
                if (this.SampleTypeNo == "8")
                    pn_Intake.Visible = false;
                Visible = true;
                pn_Insert.Visible = false;

                // The parent must contain these controls; "as" gives null when one is missing or
                // of another type, and the DataBind call then throws NullReferenceException.
                GridView gv = this.Parent.FindControl("gv_SearchedSample") as GridView;
                gv.DataBind();

                Menu mn = this.Parent.FindControl("mn_MenuTab") as Menu;
                mn.DataBind();
                break;
            case "Insert":
                // All three views are bound after the mode change so their empty insert templates
                // render with fresh lists.
                dv_SampleInfo.ChangeMode(DetailsViewMode.Insert);
                dv_SamplingMethod.ChangeMode(DetailsViewMode.Insert);
                dv_SampleInfo.DataBind();
                dv_SamplingMethod.DataBind();
                dv_SampleIntake.DataBind();
                Visible = false;
                pn_Insert.Visible = true;
                break;
            // The case label is spelled "ChangInfo", and the button's CommandName must use that
            // exact spelling.
            case "ChangInfo":
                dv_SampleInfo.ChangeMode(DetailsViewMode.Edit);
                pn_SampleInfo.Visible = true;
                pn_SamplingMethod.Visible = false;
                break;
            case "ChangeSamplingMethod":
                dv_SamplingMethod.ChangeMode(DetailsViewMode.Edit);
                pn_SampleInfo.Visible = false;
                pn_SamplingMethod.Visible = true;
                break;
            default:
                break;
        }

        // ReadOnly and Insert show both panels and hide the update buttons. For
        // "ChangeSampleDetail" the switch has no case, so only the edit branch below runs.
        if (Mode == "ReadOnly" || Mode == "Insert")
        {
            this.bt_ChangeInfo.Visible = Visible;
            this.bt_ChangeSamplingMethod.Visible = Visible;
            this.pn_SampleInfo.Visible = true;
            this.pn_SamplingMethod.Visible = true;
            this.pn_Update.Visible = false;
        }
        else if (Mode == "ChangInfo" || Mode == "ChangeSampleDetail" || Mode == "ChangeSamplingMethod")
        {
            this.bt_ChangeInfo.Visible = false;
            this.bt_ChangeSamplingMethod.Visible = false;
            this.pn_Update.Visible = true;
        }
    }
    /// <summary>
    /// Any checked item makes the result valid. Each unchecked item before the first checked one
    /// sets it to false, so [unchecked, checked] gives false and then true before the break. With
    /// an empty list, e.IsValid keeps its incoming value, and a missing control throws and is
    /// treated as invalid.
    /// </summary>
    protected void cv_clcb_TypeOfClientAudit_OnServerValidate(object sender, ServerValidateEventArgs e)
    {
        try
        {
            CheckBoxList cbl = (CheckBoxList)dv_SampleIntake.FindControl("clcb_TypeOfClientAudit");
            foreach (ListItem item in cbl.Items)
            {
                if (item.Selected)
                {
                    e.IsValid = true;
                    break;
                }
                else
                {
                    e.IsValid = false;
                }
            }
        }
        catch (Exception)
        {
            e.IsValid = false;
        }

    }
    #endregion


}
