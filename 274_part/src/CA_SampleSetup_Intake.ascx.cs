/*
 * Code-behind for a user control that shows one sample's intake record together with its strata
 * population and accuracy grids. Refresh stores the sample number in hf_SampleNo and binds the
 * year list, the intake DetailsView and the accuracy grid, with hf_IntakeNo holding the intake
 * currently chosen. Button commands all route through bt_OnCommand to switch between read, edit
 * and insert layouts of the strata panel, or to run inserts, updates and the Excel export.
 * DataBound and data source event handlers then adjust visibility from the intake's transaction
 * mode and from whether any strata rows exist. Page_Load resets the strata panel to read layout on
 * every request, and later event handlers in the same request may switch it again.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using telririx;
using Sam3_Controls;
using System.Data.SqlClient;

public class SAM3_Control_CA_SampleSetup_Intake : System.Web.UI.UserControl
{
    /// <summary>
    /// Holds the sample number passed to Refresh, so it survives postbacks in view state.
    /// </summary>
    protected HiddenField hf_SampleNo;
    /// <summary>
    /// Holds the intake number in use, taken from the year list's selection or from the output
    /// parameter of a new insert.
    /// </summary>
    protected HiddenField hf_IntakeNo;
    protected PhoenixSqlDataSource sql_dv_SampleIntake;
    protected PhoenixSqlDataSource sql_gv_SampleListSharingIntake;
    protected Label lbl_SampleListSharingIntake;
    protected GridView gv_SampleListSharingIntake;
    protected PhoenixSqlDataSource sql_dd_Year;
    protected Label lbl_TabHeader;
    protected LinkButton lbl_ibtAddNewIntake;
    protected DropDownList dd_Year;
    protected Button bt_ChangeIntakeInfo;
    protected DetailsView dv_SampleIntake;
    protected Label lbl_SamplePopulation;
    protected Label lbl_StrataSize;
    protected CompareValidator cv_cldd_StrataSize;
    protected PhoenixSqlDataSource sql_dd_Strata;
    protected DropDownList dd_StrataSize;
    protected LinkButton lb_AddPopulation;
    protected Panel pn_StrataSize;
    protected Button btn_ChangePop;
    protected PhoenixSqlDataSource sql_gvStrataDetails;
    protected GridView gv_StrataDetails;
    protected GridView gv_StrataDetaisEdit;
    protected Button btn_AddStrata;
    protected Button btn_SavePop;
    protected Button btn_Cancel;
    protected Panel pn_Population;
    protected Label lbl_Extrapolation;
    protected ImageButton ibt_Excel;
    protected PhoenixSqlDataSource sql_gv_AccuracyDetail;
    protected GridView gv_AccuracyDetail;
    protected Panel pn_Extrapolation;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;

    /// <summary>
    /// Typed access to the request's profile object.
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so the strata panel starts in read layout and a command or
        // DataBound handler later in the same request must switch it if another layout is needed.
        ReadMode();      
    }


    //Refresh the whole control
    public void Refresh(String SampleNo)
    {
        hf_SampleNo.Value = SampleNo;

        // Returning to ReadOnly drops any edit in progress when the control is refreshed for a
        // sample.
        dv_SampleIntake.ChangeMode(DetailsViewMode.ReadOnly);
        
        gv_SampleListSharingIntake.DataBind();
        
        bt_ChangeIntakeInfo.Visible = true;
        lbl_ibtAddNewIntake.Visible = true;

        dd_Year.DataBind();                        //select most recent intake - depending on selectCommand
        dv_SampleIntake.DataBind();                //shows selected intakeno, hideshow fields depends on intakeno & sampleno
        gv_AccuracyDetail.DataBind();             //depends on HF_SampleIntakeNo value
    }


    //trap the error message of SQLdataSoure
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Setting ExceptionHandled stops the data source from rethrowing, so the page keeps
        // rendering and the message appears in lbl_ErrorMessage instead.
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }


    protected void dv_SampleIntake_OnDataBound(object sender, EventArgs e)
    {
        if (dv_SampleIntake.Rows.Count > 0)
        {            
            //Find selected intake transaction mode
            //Disable the panels by intake transaction
            String[] parameterName = { "IntakeNo", "Transaction" };
            // SelectedValue is the DetailsView's data key for the bound record, used here as the
            // intake number.
            String[] parameterValue = { dv_SampleIntake.SelectedValue.ToString(), "EM" };

            // The scalar comes back as a string and is compared as text, so only an exact "4"
            // hides the panels.
            String TransactionMode = PhoenixUtils.sub_StoredProcedure_Scalar("sam3_CASample_Transaction", parameterName, parameterValue);


            if (TransactionMode == "4") //Early mediation
            {
                pn_Population.Visible = false;
                pn_Extrapolation.Visible = false;
               

            }
            else
            {
                pn_Population.Visible = true;
                // The strata grid is rebound only when its panel is shown, and its DataBound
                // handler then picks read or insert layout.
                gv_StrataDetails.DataBind();

                pn_Extrapolation.Visible = true;
                gv_AccuracyDetail.DataBind();
            }
           
            //Find edit mode in here
            DetailsViewMode pageMode = dv_SampleIntake.CurrentMode;
            if (pageMode == DetailsViewMode.Edit)
            {
                // The last DetailsView row is visible only in edit mode and hidden again in the
                // else branch below.
                dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = true;
                bt_ChangeIntakeInfo.Visible = false;
                lbl_ibtAddNewIntake.Visible = false;

                String[] parameterTransaction = { "IntakeNo", "Transaction" };
                String[] parameterTransactionValue = { dv_SampleIntake.SelectedValue.ToString(), "SG" };
                // A second stored procedure call is made with a different transaction code, and
                // only in edit mode.
                String TransactionSG = PhoenixUtils.sub_StoredProcedure_Scalar("sam3_CASample_Transaction", parameterTransaction, parameterTransactionValue);

                // Anything other than "5" disables the two edit fields together with their
                // validators, so disabled fields are not validated.
                if (TransactionSG == "5") //Stage - 2
                {                                    
                    (dv_SampleIntake.FindControl("cldd_SecondaryAuditBroker") as CodeListDropDown).Enabled = true;
                    (dv_SampleIntake.FindControl("cv_cldd_SecondaryAuditBroker") as CompareValidator).Enabled = true;

                    (dv_SampleIntake.FindControl("tb_ClinicalAccountManager") as TextBox).Enabled = true;
                    (dv_SampleIntake.FindControl("rfv_tb_ClinicalAccountManager") as RequiredFieldValidator).Enabled = true;
                }
                else
                {
                    (dv_SampleIntake.FindControl("cldd_SecondaryAuditBroker") as CodeListDropDown).Enabled = false;
                    (dv_SampleIntake.FindControl("cv_cldd_SecondaryAuditBroker") as CompareValidator).Enabled = false;

                    (dv_SampleIntake.FindControl("tb_ClinicalAccountManager") as TextBox).Enabled = false;
                    (dv_SampleIntake.FindControl("rfv_tb_ClinicalAccountManager") as RequiredFieldValidator).Enabled = false;

                }
            }
            else
            {
                dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = false;
                bt_ChangeIntakeInfo.Visible = true;
                lbl_ibtAddNewIntake.Visible = true;
            }

        }
    }

    protected void ReadMode()
    {                      
        // Read layout shows the strata grid with the Change and Add buttons and hides the save and
        // cancel buttons and the strata size picker.
        gv_StrataDetails.Visible = true;
        gv_StrataDetaisEdit.Visible = false;
        btn_ChangePop.Visible = true;
        btn_AddStrata.Visible = true;
        btn_SavePop.Visible = false;
        btn_Cancel.Visible = false;
        pn_StrataSize.Visible = false;
    }

    protected void EditMode()
    {
        // Edit layout swaps the read grid for the editable one, whose text boxes are read back by
        // SavePop.
        gv_StrataDetails.Visible = false;
        gv_StrataDetaisEdit.Visible = true;
        btn_ChangePop.Visible = false;
        btn_AddStrata.Visible = false;
        btn_SavePop.Visible = true;
        btn_Cancel.Visible = true;
        pn_StrataSize.Visible = false;
    }

    protected void InsertMode() //if Strata Records Not Exist
    {
        gv_StrataDetails.Visible = true;
        gv_StrataDetaisEdit.Visible = false;
        btn_ChangePop.Visible = false;
        btn_AddStrata.Visible = false;
        btn_SavePop.Visible = false;
        btn_Cancel.Visible = false;
        // Used when no strata rows exist, so only the strata size picker is offered, rebound to
        // fill its choices.
        pn_StrataSize.Visible = true;
        dd_StrataSize.DataBind();
    }


    //used one button for buncn of actions
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        String cmd_Name = e.CommandName;

        // Names not listed in the switch fall through without doing anything.
        switch (cmd_Name)
        {
            case "ChangeIntakeInfo":

                // ChangeMode alone does not redraw the rows, so the last row is unhidden here as
                // well as in the DataBound handler.
                dv_SampleIntake.ChangeMode(DetailsViewMode.Edit);

                if (dv_SampleIntake.Rows.Count > 0)
                {
                    dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = true;
                }

                bt_ChangeIntakeInfo.Visible = false;
                break;

            case "AddNew":
                // The new intake number is picked up in sql_dv_SampleIntake_OnInserted.
                sql_dv_SampleIntake.Insert();
                break;

            case "ReCalc":
                // Only writes an alert script into the response, with no data call in this branch.
                Response.Write("<script> alert(\"Recalculation completed.\"); </script>");
                break;

            case "ChangePop":

                EditMode();
                // The accuracy grid is rebound along with the editable grid.
                gv_StrataDetaisEdit.DataBind();
                gv_AccuracyDetail.DataBind();
                break;
            case "ChangePopCancel":

                ReadMode();
                gv_StrataDetails.DataBind();
                break;
            case "AddStrata":
                //set new strata value
                sql_gvStrataDetails.InsertParameters["StrataNo"].DefaultValue = "0";
                sql_gvStrataDetails.Insert();

                gv_StrataDetails.DataBind();
                gv_StrataDetaisEdit.DataBind();
                gv_AccuracyDetail.DataBind();
                break;
            case "SavePop":
                // One Update call per row of the editable grid. The unique number and strata
                // number come from the text of cells 0 and 2, and the amounts come from each row's
                // text boxes.
                foreach (GridViewRow row in gv_StrataDetaisEdit.Rows)
                {
                    sql_gvStrataDetails.UpdateParameters["IS_UniqueNo"].DefaultValue = row.Cells[0].Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["StrataNo"].DefaultValue = row.Cells[2].Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["StartAmount"].DefaultValue = (row.FindControl("tb_StartAmount") as TextBox).Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["EndAmount"].DefaultValue = (row.FindControl("tb_EndAmount") as TextBox).Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["TotalClaim"].DefaultValue = (row.FindControl("tb_TotalClaim") as TextBox).Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["TotalPaid"].DefaultValue = (row.FindControl("tb_TotalPaid") as TextBox).Text.ToString();
                    sql_gvStrataDetails.Update();
                }

                // All three grids are rebound after saving so read view, edit view and accuracy
                // totals agree.
                gv_StrataDetails.DataBind();
                gv_StrataDetaisEdit.DataBind();
                gv_AccuracyDetail.DataBind();
                break;

            case "AddTemplate":
                // The strata count chosen in dd_StrataSize goes to the insert as StrataNo.
                sql_gvStrataDetails.InsertParameters["StrataNo"].DefaultValue = dd_StrataSize.SelectedValue.ToString();
                sql_gvStrataDetails.Insert();
                break;

            //Export to Excel format for Sample Quote Summary.
            case "onscreen":
                // The file name is "RCS_" plus today's short date, whose format follows the
                // current culture.
                UtilsForGridview.ExportToExcel(gv_AccuracyDetail, "RCS_" + DateTime.Today.ToShortDateString());
                break;


        }

    }

    //bind year at first after port in sampleno value
    protected void dd_Year_OnDataBound(object sender, EventArgs e)
    {
        //Show highest year at first and get HF value, then bind dv_SampleIntake
        dv_SampleIntake.DataBind();//shows selected intakeno, hideshow fields depends on intakeno & sampleno
        gv_AccuracyDetail.DataBind();

        // The selection is copied into hf_IntakeNo only after the two binds above have run.
        hf_IntakeNo.Value = dd_Year.SelectedValue;
    }

    //bind when change YearPre
    protected void dd_Year_SelectedIndexChanged(object sender, EventArgs e)
    {
        //Show as selected Year
        hf_IntakeNo.Value = dd_Year.SelectedValue;
    }

    //bind when just inserted in SQLdataSource
    protected void sql_dv_SampleIntake_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // The list is rebound first so the new intake is in it. Setting SelectedValue to a value
        // missing from a DropDownList throws.
        dd_Year.DataBind();

        // Reads the @NewIntakeNo output parameter of the insert command.
        hf_IntakeNo.Value = e.Command.Parameters["@NewIntakeNo"].Value.ToString();
        dd_Year.SelectedValue = hf_IntakeNo.Value;

        dv_SampleIntake.DataBind();
        gv_AccuracyDetail.DataBind();

        //change to editmode after insert
        dv_SampleIntake.ChangeMode(DetailsViewMode.Edit);
        if (dv_SampleIntake.Rows.Count > 0)
        {
            dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = true;
        }
        bt_ChangeIntakeInfo.Visible = false;
        lbl_ibtAddNewIntake.Visible = false;
    }

    //If no population exist, then go to AddMode
    protected void gv_StrataDetails_OndataBound(object sender, EventArgs e)
    {
        // Chooses the layout from the row count, so an empty population always gets the strata
        // size picker.
        if (gv_StrataDetails.Rows.Count > 0)
        {
            ReadMode();
        }
        else
        {
            InsertMode();
        }

        //enable only last row deletion
        if (gv_StrataDetails.Rows.Count > 0)
        {
            foreach (GridViewRow row in gv_StrataDetails.Rows)
            {
                // Only the highest row index shows its delete button. With 3 rows, only row 2 can
                // be deleted.
                if (row.RowIndex == gv_StrataDetails.Rows.Count - 1) //only last row
                {
                    row.FindControl("btn_DeletePop").Visible = true;

                }
                else
                {
                    row.FindControl("btn_DeletePop").Visible = false;

                }
            }
        }
    }


    //delete one line from population data
    protected void gv_StrataDetail_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {

        switch (e.CommandName)
        {
            case "DeleteRow":
                // CommandArgument carries the row index, made the selected index for the Delete
                // call and reset to -1 after the rebind so no row stays selected.
                gv_StrataDetails.SelectedIndex = Convert.ToInt32(e.CommandArgument);

                sql_gvStrataDetails.Delete();

                gv_StrataDetails.DataBind();
                gv_StrataDetaisEdit.DataBind();
                gv_AccuracyDetail.DataBind();

                gv_StrataDetails.SelectedIndex = -1;
                break;
        }
    }


    //just modify test of last row - on pop, extra
    protected void gv_LastRowColor_OnDataBound(object sender, EventArgs e)
    {
        // Shared DataBound handler for any GridView wired to it. It shades that grid's last row.
        try
        {
            GridView gv = (GridView)sender;
            // With zero rows the index is -1 and throws, and the empty catch leaves the grid
            // unchanged.
            gv.Rows[gv.Rows.Count - 1].BackColor = Color.AntiqueWhite;
        }
        catch
        {

        }

    }

    protected void sql_dv_SampleIntake_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Rebinding dd_Year can change its selection, so the intake number is captured first and
        // restored afterward.
        String intakeNo = hf_IntakeNo.Value;
        dd_Year.DataBind();
        dd_Year.SelectedValue = intakeNo;
        hf_IntakeNo.Value = intakeNo;
        gv_AccuracyDetail.DataBind();

        //trap the error message of SQLdataSoure
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }
}
