/*
 * Runs a page where a user logs new claims, reviews claims under audit and views released ones,
 * moving between them with a menu and nested multiviews. On first load it fills the menu from a
 * data source and picks the starting view from the JTN query value. Later postbacks go through
 * menu clicks, button commands and grid events. Hidden fields carry the selected claim's entry
 * number, claim number, audit stage and checklist flag between postbacks, where the checklist
 * control, the error list and the response frame read them. PageControl sets which views and
 * navigation links show for each mode, and the sql_gvClaimList insert reports back a new entry
 * number or a duplicate through its Inserted handler.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class p14_Trainee : System.Web.UI.Page
{
    #region Page Initial
    /// <summary>
    /// Setup runs only on the first request, so on postbacks the menu and views stay as the event
    /// handlers left them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing MenuTitle, SAMUserName or JTN value throws inside this block. The catch
            // passes the error on to the error page.
            try
            {
                // The title is HTML-encoded before display because it comes straight from the
                // query string.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";

                PopulateMenu();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
    /// <summary>
    /// Each menu item takes TabName as its text and TabValue as its value, and the click handler
    /// converts that value to a view index, so TabValue must be a numeric string that matches an
    /// mv_AuditScreen view.
    /// </summary>
    private void PopulateMenu()
    {
        DataView v = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);

        // Clearing first stops the items from doubling if the menu is rebuilt.
        mn_AuditScreen.Items.Clear();

        foreach (DataRow row in v.Table.Rows)
        {
            MenuItem menuItem = new MenuItem(row["TabName"].ToString(), row["TabValue"].ToString());
            mn_AuditScreen.Items.Add(menuItem);
        }

        // Indexing item 0 needs at least one row from the data source, or this line throws.
        mn_AuditScreen.Items[0].Selected = true;

        // JTN "18" keeps view 0 active, and any other value shows view 1 in Review mode.
        if (Request.QueryString["JTN"].ToString() == "18")
        {
            mv_AuditScreen.ActiveViewIndex = 0;
        }
        else
        {
            mv_AuditScreen.ActiveViewIndex = 1;
            PageControl("Review");
        }
    }
    #endregion

    #region GridView (Log New Claim)

    #region GridView Refresh
    /// <summary>
    /// Loads the session user's open transactions with Transaction "S1" and binds them to the claim
    /// grid, and it needs SAMUserNo in the session.
    /// </summary>
    protected void gv_ClaimList_Refresh()
    {
        DataTable dt = new DataTable();

        string[] n = { "UserNo", "Transaction" };
        string[] v = { Session["SAMUserNo"].ToString(), "S1" };

        dt = PhoenixUtils.sub_StoredProcedure_DataTable("p14_Audit_Open_Transaction", n, v);

        gv_ClaimList.DataSource = dt;
        gv_ClaimList.DataBind();
    }
    #endregion

    #region Menu Click
    /// <summary>
    /// Resetting the divider to index 0 first means a claim detail opened under one tab isn't left
    /// showing under another. A non-numeric item value makes the conversion throw.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 0;
        mv_AuditScreen.ActiveViewIndex = Convert.ToInt16(e.Item.Value);

        if (e.Item.Value == "0")
        {
            PageControl("LogNewClaim");
        }

        if (e.Item.Value == "1")
        {
            gv_ReviewList.DataBind();
            PageControl("Review");
        }

        if (e.Item.Value == "2")
        {
            gv_Released.DataBind();
        }
    }

    #endregion

    #region Button Command
    /// <summary>
    /// Buttons are told apart only by CommandName, and a name not listed here does nothing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "CancelClaim":
                mv_AuditDivider.ActiveViewIndex = 0;
                break;
            case "SubmitClaim":
                // The Updated handler shows any message the update returns, and the review list is
                // then rebound so the submitted claim shows its new state.
                sql_Submit.Update();
                mv_AuditDivider.ActiveViewIndex = 0;
                gv_ReviewList.DataBind();
                break;
            case "RespondError":
                // The response popup closes and the error, root cause and comment grids rebind, so
                // changes made inside the response frame appear.
                mpe_pn_Response.Hide();
                gv_ErrorList.DataBind();
                gv_RootCause.DataBind();
                gv_Comments.DataBind();
                break;
            case "BackTotheList":
                mv_AuditDivider.ActiveViewIndex = 0;
                gv_ReviewList.DataBind();
                break;
            case "ReturnToLogNewClaim":
                // checkResult gives "Pass" or a message. The message is JavaScript-encoded so
                // quotes in it cannot break the alert, and the page returns to LogNewClaim mode
                // either way.
                string ckecklistResult = uc_Checklist.checkResult();

                if (ckecklistResult != "Pass")
                {
                    this.RegisterStartupScript("", "<script>alert('" + HttpUtility.JavaScriptStringEncode(ckecklistResult) + "')</script>");
                }

                PageControl("LogNewClaim");
                break;
            case "ReturnToAudit":
                PageControl("Review");
                break;
        }
    }
    #endregion

    #region GridView Command
    /// <summary>
    /// The row index comes in CommandArgument, and selecting that row makes SelectedRow point at
    /// the row whose controls are read below.
    /// </summary>
    protected void gv_ClaimList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int RowIndex = Convert.ToInt16(e.CommandArgument.ToString());
        gv_ClaimList.SelectedIndex = RowIndex;

        // ShowChecklist saves the row as status "0" and then opens checklist entry for the new
        // entry number.
        if (e.CommandName == "ShowChecklist")
        {
            if (((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text.Length == 0)
            {
                RegisterStartupScript("", "<script>alert('Claim ID is required.')</script>");
                return;
            }

            // The insert takes its values from these parameter defaults, so each field of the
            // selected row is copied in before the insert runs.
            sql_gvClaimList.InsertParameters["ClaimID"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text;
            sql_gvClaimList.InsertParameters["LastDigitSSN"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_LastDigitSSN")).Text;
            sql_gvClaimList.InsertParameters["ABCIndicatorNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)gv_ClaimList.SelectedRow.FindControl("cldd_ABCIndicator")).Text;
            sql_gvClaimList.InsertParameters["PaidAmount"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_PaidAmount")).Text;
            sql_gvClaimList.InsertParameters["SMEIndicatorNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)gv_ClaimList.SelectedRow.FindControl("cldd_SMEIndicator")).Text;
            sql_gvClaimList.InsertParameters["Comments"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_Comments")).Text;
            sql_gvClaimList.InsertParameters["Status"].DefaultValue = "0";

            // Inserting fires sql_gvClaimList_Inserted, which writes the new entry number into
            // hf_UniqueEntryNo. Lines 170 and 184 read that hidden field, so the insert must run
            // before them. If the insert reports "Duplicate", the field stays empty and the
            // checklist is not opened.
            hf_UniqueEntryNo.Value = "";
            sql_gvClaimList.Insert();

            if (hf_UniqueEntryNo.Value.Length == 0)
            {
                return;
            }

            PageControl("ChecklistEntry");

            string[] detailNames = { "Transaction", "UniqueEntryNo" };
            string[] detailValues = { "A0", hf_UniqueEntryNo.Value};

            // The claim detail grid is filled with Transaction "A0" for the entry number the
            // insert just returned.
            PhoenixUtils.sub_GridView(gv_ClaimDetail, "p14_Audit_Open_Transaction", detailNames, detailValues);

            bool SecondaryChecklist;
           // JTN "18" opens the checklist with the secondary flag set, and any other value clears
           // it.
           if (Request.QueryString["JTN"].ToString() == "18")
            {
                SecondaryChecklist = true;
            }
            else
            {
                SecondaryChecklist = false;
            }

            uc_Checklist.refresh(hf_UniqueEntryNo.Value, SecondaryChecklist, hf_Program.Value);
            return;
        }

        if (e.CommandName == "SubmitClaim")
        {
            // When a field is missing, the alert names whichever fields are empty: a claim ID with
            // no paid amount gives "Paid Amount is required.", and neither gives the combined
            // message.
            if (((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text.Length == 0 || ((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_PaidAmount")).Text.Length == 0)
            {
                if (((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text.Length == 0 && ((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_PaidAmount")).Text.Length == 0)
                {
                    RegisterStartupScript("", "<script>alert('Claim ID and Paid Amount are required.')</script>");
                }
                else if (((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text.Length == 0)
                {
                    RegisterStartupScript("", "<script>alert('Claim ID is required.')</script>");
                }
                else if (((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_PaidAmount")).Text.Length == 0)
                {
                    RegisterStartupScript("", "<script>alert('Paid Amount is required.')</script>");
                }
                return;
            }
        }

        if (e.CommandName == "HoldClaim")
        {
            // HoldClaim needs only a claim ID, not a paid amount.
            if (((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text.Length == 0)
            {
                RegisterStartupScript("", "<script>alert('Claim ID need to be selected.')</script>");
                return;
            }
        }

        // Every command except ShowChecklist reaches this point. The procedure is called with
        // Transaction "CR" for the current entry number and selected sample, and any result except
        // the exact string "True" stops the save.
        string[] n = { "UniqueEntryNo", "Transaction", "ProgramNo", "SampleNo" };
        string[] v = { hf_UniqueEntryNo.Value, "CR", "1", ddl_Sample.SelectedValue };

        if (PhoenixUtils.sub_StoredProcedure_Scalar("sam4_Audit_Checklist_Transaction", n, v) != "True")
        {
            RegisterStartupScript("", "<script>alert('All results need to be selected before submitting an audit.')</script>");
            return;
        }

        sql_gvClaimList.InsertParameters["ClaimID"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_ClaimID")).Text;
        sql_gvClaimList.InsertParameters["LastDigitSSN"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("txt_LastDigitSSN")).Text;
        sql_gvClaimList.InsertParameters["ABCIndicatorNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)gv_ClaimList.SelectedRow.FindControl("cldd_ABCIndicator")).Text;
        sql_gvClaimList.InsertParameters["PaidAmount"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_PaidAmount")).Text;
        sql_gvClaimList.InsertParameters["SMEIndicatorNo"].DefaultValue = ((Sam3_Controls.CodeListDropDown)gv_ClaimList.SelectedRow.FindControl("cldd_SMEIndicator")).Text;
        sql_gvClaimList.InsertParameters["Comments"].DefaultValue = ((TextBox)gv_ClaimList.SelectedRow.FindControl("tb_Comments")).Text;

        // SubmitClaim saves with Status "1" and HoldClaim with "0".
        if (e.CommandName == "SubmitClaim")
        {
            sql_gvClaimList.InsertParameters["Status"].DefaultValue = "1";
        }

        if (e.CommandName == "HoldClaim")
        {
            sql_gvClaimList.InsertParameters["Status"].DefaultValue = "0";
        }

        // This insert also fires sql_gvClaimList_Inserted, which replaces hf_UniqueEntryNo with
        // the returned number unless the result is "Duplicate".
        sql_gvClaimList.Insert();

        // Clearing the selection leaves no row marked after the save.
        gv_ClaimList.SelectedIndex = -1;
    }

    #endregion
    #endregion

    #region GridView (Review List)

    /// <summary>
    /// SelectedValue is the grid's first data key and is taken as the unique claim number.
    /// UniqueEntryNo, AuditStageNo and ShowChecklist must also be data key fields, or these lookups
    /// fail.
    /// </summary>
    protected void gv_ReviewList_SelectedIndexChanged(object sender, EventArgs e)
    {
        hf_UniqueClaimNo.Value = gv_ReviewList.SelectedValue.ToString();
        hf_UniqueEntryNo.Value = gv_ReviewList.SelectedDataKey["UniqueEntryNo"].ToString();

        mv_AuditDivider.ActiveViewIndex = 1;

        // The stage and flag go into hidden fields before the grids bind, because
        // gvErrorList_OnDataBound and iFrameSrc read them, including on later postbacks.
        hf_AuditStageNo.Value = gv_ReviewList.SelectedDataKey.Values["AuditStageNo"].ToString();
        hf_ShowChecklist.Value = gv_ReviewList.SelectedDataKey.Values["ShowChecklist"].ToString();

        string[] n = { "Transaction", "UniqueClaimNo" };
        string[] v = { "A1", hf_UniqueClaimNo.Value };

        PhoenixUtils.sub_GridView(gv_ClaimDetail, "p14_Audit_Open_Transaction", n, v);

        dv_ClaimType.DataBind();
        gv_ErrorList.DataBind();

        gv_RootCause.DataBind();
        gv_Comments.DataBind();

        // The action panel shows only at audit stage "3" or "9".
        if (hf_AuditStageNo.Value == "3" || hf_AuditStageNo.Value == "9")
        {
            pn_Action.Visible = true;
        }
        else
        {
            pn_Action.Visible = false;
        }

        // The flag is compared with "True", the text a boolean key gives when converted to a
        // string.
        if (hf_ShowChecklist.Value == "True")
        {
            lb_Checklist.Visible = true;
        }
        else
        {
            lb_Checklist.Visible = false;
        }
    }
    
    #endregion

    #region GridView (Release List)

    /// <summary>
    /// Follows the review selection, but the action panel is always hidden here and the page enters
    /// Released mode.
    /// </summary>
    protected void gv_Released_SelectedIndexChanged(object sender, EventArgs e)
    {
        hf_UniqueClaimNo.Value = gv_Released.SelectedValue.ToString();
        hf_UniqueEntryNo.Value = gv_Released.SelectedDataKey["UniqueEntryNo"].ToString();
        mv_AuditDivider.ActiveViewIndex = 1;

        hf_AuditStageNo.Value = gv_Released.SelectedDataKey.Values["AuditStageNo"].ToString();
        hf_ShowChecklist.Value = gv_Released.SelectedDataKey.Values["ShowChecklist"].ToString();

        string[] n = { "Transaction", "UniqueClaimNo" };
        string[] v = { "A1", hf_UniqueClaimNo.Value };

        PhoenixUtils.sub_GridView(gv_ClaimDetail, "p14_Audit_Open_Transaction", n, v);
        
        dv_ClaimType.DataBind();
        gv_ErrorList.DataBind();

        gv_RootCause.DataBind();
        gv_Comments.DataBind();

        pn_Action.Visible = false;

        PageControl("Released");

        if (hf_ShowChecklist.Value == "True")
        {
            lb_Checklist.Visible = true;
        }
        else
        {
            lb_Checklist.Visible = false;
        }
    }

    #endregion

    #region Gridview (ErrorList)

    /// <summary>
    /// Only at audit stage "3" does each row's response panel become visible. Rows whose Response
    /// key is "N" or "V" get a disabled response link, and "R" rows keep it enabled and are
    /// counted. At other stages the rows keep their markup defaults.
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        int @rows = 0;

        if (hf_AuditStageNo.Value == "3")
        {

            foreach (GridViewRow gvRow in gv_ErrorList.Rows)
            {
                gvRow.FindControl("pn_Resposne").Visible = true;
                // DataKey.Values is cast to IDictionary so it can be read by key name, which needs
                // Response among the grid's data key fields.
                if (((IDictionary)(gv_ErrorList.DataKeys[gvRow.RowIndex].Values))["Response"].ToString() == "R")
                {
                    @rows += 1;
                }
                else if (((IDictionary)(gv_ErrorList.DataKeys[gvRow.RowIndex].Values))["Response"].ToString() == "N" || ((IDictionary)(gv_ErrorList.DataKeys[gvRow.RowIndex].Values))["Response"].ToString() == "V")
                {
                    ((LinkButton)gvRow.FindControl("lbt_Response")).Enabled = false;
                }
            }
        }
    }

    protected void gvErrorList_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "OpenResponse":
                // SelectedIndex is set before iFrameSrc because that method reads SelectedValue
                // and SelectedDataKey from the selected row.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
        }
    }

    private void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "OpenResponse":
                // The frame URL carries the selected error key as UE, its UniqueClaimNo as UC and
                // the current stage as AS, and the popup is shown once the source is set.
                iframe_UN2000R.Attributes.Add("src", "./VELLENOR_Audit_Response.aspx?JTN=18&UE=" + gv_ErrorList.SelectedValue.ToString() + "&UC=" + ((IDictionary)(gv_ErrorList.SelectedDataKey.Values))["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value);
                mpe_pn_Response.Show();
                break;
        }
    }

    #endregion

    #region SqlDataSource

    protected void sql_gvClaimList_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // @ReturnMessage is an output parameter of the insert. "Duplicate" raises an alert and
        // leaves hf_UniqueEntryNo as it was, and any other value is stored as the new entry
        // number.
        string result = e.Command.Parameters["@ReturnMessage"].Value.ToString();

        if (result == "Duplicate")
        {
            RegisterStartupScript("", "<script>alert('There is a duplicate entry entered.')</script>");
            return;
        }

        hf_UniqueEntryNo.Value = result;
    }
    protected void sql_Submit_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Any non-empty message is shown JavaScript-encoded, and an empty one shows nothing.
        string result = e.Command.Parameters["@ReturnMessage"].Value.ToString();

        if (result.Length > 0)
        {
            RegisterStartupScript("", "<script>alert('" + HttpUtility.JavaScriptStringEncode(result) + "') </script>");
        }
    }

    #endregion

    #region Link Button

    /// <summary>
    /// The checklist opens for the entry stored by the review or released selection, always with
    /// the secondary flag off.
    /// </summary>
    protected void lbt_Checklist_Click(object sender, EventArgs e)
    {
        PageControl("Checklist");

        bool secondaryChecklist = false;

        uc_Checklist.refresh(hf_UniqueEntryNo.Value, secondaryChecklist, hf_Program.Value);
    }

    #endregion

    #region PageControl
    /// <summary>
    /// mv_AuditDivider index 0 shows the lists and 1 the claim detail, and mv_Audit index 1 is used
    /// by both checklist modes. Each mode except LogNewClaim leaves exactly one of the three
    /// navigation links visible. LogNewClaim only resets the divider and rebinds the claim list,
    /// leaving mv_Audit and the links as they were. An unknown name changes nothing.
    /// </summary>
    protected void PageControl(string ControlName)
    {
        switch (ControlName)
        {
            case "LogNewClaim":

                mv_AuditDivider.ActiveViewIndex = 0;
                gv_ClaimList.DataBind();

                break;

            case "Review":

                mv_Audit.ActiveViewIndex = 0;
                lbt_BackToSearch.Visible = true;
                lbt_ReturnToAudit.Visible = false;
                lbt_ReturnToLogNewClaim.Visible = false;

                break;

            // Released sets the same view and links as Review.
            case "Released":
                mv_Audit.ActiveViewIndex = 0;
                lbt_BackToSearch.Visible = true;
                lbt_ReturnToAudit.Visible = false;
                lbt_ReturnToLogNewClaim.Visible = false;

                break;

            case "Checklist":
                mv_AuditDivider.ActiveViewIndex = 1;
                mv_Audit.ActiveViewIndex = 1;
                lbt_BackToSearch.Visible = false;
                lbt_ReturnToAudit.Visible = true;
                lbt_ReturnToLogNewClaim.Visible = false;

                break;

            case "ChecklistEntry":
                mv_AuditDivider.ActiveViewIndex = 1;
                mv_Audit.ActiveViewIndex = 1;
                lbt_BackToSearch.Visible = false;
                lbt_ReturnToAudit.Visible = false;
                lbt_ReturnToLogNewClaim.Visible = true;

                break;
        }
    }
    #endregion
}
