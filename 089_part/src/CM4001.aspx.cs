/*
 * Runs a routing setup screen: view 0 of the multiview lists routings in a grid, and view 1 shows
 * one routing in a details view in insert, read-only or edit mode. The handlers switch the view
 * index, show or hide the back link, and clear the grid selection so the list and detail stay in
 * step. A panel edits rule lines. A hidden field carries "LI" from the add action or "LU" from the
 * edit action to the save action, which copies the dropdown values into the data source's insert
 * parameters. Most handlers write any exception message to the error label.
 */
using System;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using telririx;

public partial class CM4001 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Runs on every load, postbacks included; encoding makes any markup in the query value
            // display as text.
            lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "Page_Load: " + ex.Message;
        }
    }
    #region gvRouting related

    protected void lbt_BackTotheList_OnCommand(Object sender, EventArgs e)
    {
        try
        {
            // View 0 is the list, where the back link has no use.
            mv_RoutingSetup.ActiveViewIndex = 0;
            lbt_BackTotheList.Visible = false;
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "mvUser_SearchedUser:" + er.Message;
        }
    }

    protected void ibtAddNewRouting_OnClick(Object sender, EventArgs e)
    {
        try
        {
            mv_RoutingSetup.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;
            dv_RoutingDetail.ChangeMode(DetailsViewMode.Insert);
            // Clearing the selection means no list row appears chosen while a new routing is
            // entered.
            gv_Routing.SelectedIndex = -1;
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "ibtAddNewStarata_OnClick: " + er.Message;
        }
    }
    protected void gvRouting_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_RoutingSetup.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;
            // A selected row opens read-only; only bt_Click moves the details view into edit mode.
            dv_RoutingDetail.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "gvStata_OnSelectedIndexChanged: " + er.Message;
        }
    }
    protected void gvRouting_OnSorted(object sender, EventArgs e)
    {
        try
        {
            // SelectedIndex is a row position, so after a sort it would point at a different
            // routing.
            gv_Routing.SelectedIndex = -1;
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "gvStata_OnSorted: " + er.Message;
        }
    }
    protected void sqldvRouting_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            // Rebinding loads the inserted routing into the list before returning to view 0.
            gv_Routing.DataBind();
            gv_Routing.SelectedIndex = -1;
            mv_RoutingSetup.ActiveViewIndex = 0;
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "sqldvStrataDetail_OnInserted:" + er.Message;
        }
    }

    #endregion

    #region dvRoutingDetail

    protected void bt_Click(object sender, EventArgs e)
    {
        try
        {
            // The edit ends in dvRoutingDetail_OnItemUpdated, which rebinds the list and returns
            // to it.
            dv_RoutingDetail.ChangeMode(DetailsViewMode.Edit);

        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "bt_Click: " + er.Message;
        }

    }
    protected void bt_Cancel1OnClick(Object sender, EventArgs e)
    {
        try
        {
            mv_RoutingSetup.ActiveViewIndex = 0;
            lbt_BackTotheList.Visible = false;

        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "mvUser_SearchedUser:" + er.Message;
        }
    }

    protected void dvRoutingDetail_OnItemUpdated(object sender, EventArgs e)
    {
        try
        {
            mv_RoutingSetup.ActiveViewIndex = 0;
            gv_Routing.DataBind();
            gv_Routing.SelectedIndex = -1;
            lbt_BackTotheList.Visible = false;
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "dvStrataDetail_OnItemUpdated: " + er.Message;
        }
    }
    #endregion

    #region gvRuleLineList related

    protected void lbt_AddNewLine_OnClick(Object sender, EventArgs e)
    {
        try
        {
            // "LI" travels to the save as the Transaction parameter; any exception here is
            // discarded without a message.
            hf_RuleLine_Transaction.Value = "LI";
            pn_RuleLine.Visible = true;
        }
        catch (Exception)
        {
        }
    }
    protected void gvRuleLineList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {

        switch (e.CommandName)
        {
            case "RuleEdit":
                hf_RuleLine_Transaction.Value = "LU";
                // The command argument is parsed as the row index and made the grid selection
                // before the line data is read.
                gv_RuleLineList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                DataView acdv_Line = (DataView)sql_mpe_RuleLine.Select(DataSourceSelectArguments.Empty);

                // Only the first returned row is used; an empty result makes this access throw,
                // and this handler has no catch.
                cldd_PreviousAuditStage.SelectedValue = acdv_Line[0]["PreviousAuditStageNo"].ToString();
                cldd_CurrentAuditStage.SelectedValue = acdv_Line[0]["CurrentAuditStageNo"].ToString();
                cldd_NextAuditStage.SelectedValue = acdv_Line[0]["NextAuditStageNo"].ToString();
                dd_Rule.SelectedValue = acdv_Line[0]["RuleNo"].ToString();

                pn_RuleLine.Visible = true;

                break;
        }
     }

    protected void bt_SaveRuleLine_OnClick(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "Close":
                   // Closing discards the panel values and clears the row selection.
                   pn_RuleLine.Visible = false;
                   gv_RuleLineList.SelectedIndex = -1;
                   break;

                case "SaveRuleLine":
                    // Both new and edited lines go through the insert command, and this
                    // Transaction value tells the command which case applies.
                    sql_gvRuleLineList.InsertParameters["Transaction"].DefaultValue = hf_RuleLine_Transaction.Value;
                    sql_gvRuleLineList.InsertParameters["PreviousAuditStageNo"].DefaultValue = cldd_PreviousAuditStage.SelectedValue;
                    sql_gvRuleLineList.InsertParameters["CurrentAuditStageNo"].DefaultValue = cldd_CurrentAuditStage.SelectedValue;
                    sql_gvRuleLineList.InsertParameters["NextAuditStageNo"].DefaultValue = cldd_NextAuditStage.SelectedValue;
                    sql_gvRuleLineList.InsertParameters["RuleNo"].DefaultValue = dd_Rule.SelectedValue;

                    // Any failure here is shown in the error label and the panel stays open.
                    sql_gvRuleLineList.Insert();

                    // This is reached only when Insert did not throw, so a failed save leaves the
                    // panel open.
                    pn_RuleLine.Visible = false;
                    gv_RuleLineList.DataBind();
                    break;

            }
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = "bt_SaveRuleLine_OnClick: " + er.Message;
        }
    }
    #endregion
}
