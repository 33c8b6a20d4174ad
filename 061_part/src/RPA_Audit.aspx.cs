/*
 * An ASP.NET Web Forms page for auditing claims. A sample-type dropdown drives a menu built from a
 * data source, and the multiview switches between a claim list (view 0), a single-claim screen
 * (view 1) and a no-claim screen (view 2). A claim is opened either by selecting a grid row or by
 * asking sql_GetNewUniqueClaimNo for the next new claim. hf_Mode keeps "New" or "WIP" across
 * postbacks, and after a submit, hold or close it decides whether the page fetches another new
 * claim or returns to the list.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class RPA_Audit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            // A missing MenuTitle, a missing cookie, or a cookie index that is not a number or is
            // out of range all throw into the empty catch. Because the menu title comes first, a
            // missing MenuTitle also skips restoring the sample type.
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                if (Request.Cookies["Auditor_SampleType"].Value != null)
                {
                    dd_SampleType.SelectedIndex = System.Convert.ToInt32(Request.Cookies["Auditor_SampleType"].Value);
                }
            }
            catch (System.Exception)
            {
            }
            if (Request.QueryString["JTN"] != null)
            {
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }
            // This line sits outside the try, so a missing SAMUserName session value throws here.
            lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";
        }
    }
    protected void dd_SampleType_OnSelectedIndexChanged(object sender, System.EventArgs e)
    {
        HttpCookie SampleTypeIndex = new HttpCookie("Auditor_SampleType");
        // The cookie stores the position, not the value, so restoring it in Page_Load relies on
        // the dropdown keeping the same item order. The cookie lasts three days.
        SampleTypeIndex.Value = dd_SampleType.SelectedIndex.ToString();
        SampleTypeIndex.Expires = System.DateTime.Now.AddDays(3);
        Response.Cookies.Add(SampleTypeIndex);

        // The menu is rebuilt for the new sample type before the page returns to the list view.
        PopulateMenu();
        PanelControl("BackTotheList");
    }
    private void PopulateMenu()
    {
        try
        {
            DataView dv_mn_AuditScreen = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);
            mn_AuditScreen.Items.Clear();

            // Menu items are read from the underlying table's rows, taking text from TabName and
            // value from TabValue.
            foreach (DataRow dr in dv_mn_AuditScreen.Table.Rows)
            {
                MenuItem MenuItem = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
                mn_AuditScreen.Items.Add(MenuItem);
            }

            // With no rows the menu stays empty and the view is left unchanged. Any failure is
            // swallowed, leaving the menu cleared.
            if (mn_AuditScreen.Items.Count > 0)
            {
                mn_AuditScreen.Items[0].Selected = true;
                mv_AuditScreen.ActiveViewIndex = 0;
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
            }
        }
        catch (System.Exception)
        {

        }
    }
    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        pn_Action2.Visible = false;

        // A menu value of "-1" means the claim list. Any other value opens the claim view and
        // fetches a new claim, with no back-to-search link because there is no list row to return
        // to.
        if (e.Item.Value == "-1")
        {
            mv_AuditScreen.ActiveViewIndex = 0;
            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex = -1;
            return;
        }
        if (e.Item.Value != "-1")
        {
            mv_AuditScreen.ActiveViewIndex = 1;
            lbt_BackToSearch.Visible = false;

            Get_NewUniqueClaimNo();
            return;
        }
    }
    private string Get_AuditStageFullName(string AuditStage)
    {
        string AuditStageFullName = "";
        // Maps stage codes to labels; for example "7" gives "Appeal Panel". Any code not listed
        // returns an empty string.
        switch (AuditStage)
        {
            case "2":
                AuditStageFullName = "New";
                break;
            case "3":
                AuditStageFullName = "Error Review";
                break;
            case "4":
                AuditStageFullName = "Rebutted";
                break;
            case "7":
                AuditStageFullName = "Appeal Panel";
                break;
            case "8":
                AuditStageFullName = "Validation";
                break;
            case "9":
                AuditStageFullName = "Closed";
                break;
        }

        return AuditStageFullName;
    }
    protected void gv_ClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedValue is the grid's first data key. The other three values are looked up by
        // name, so they must be among the grid's DataKeyNames.
        string UniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
        string AuditStageNo = ((IDictionary)gv_ClaimList.SelectedDataKey.Values)["AuditStageNo"].ToString();
        string PlatformNo = ((IDictionary)gv_ClaimList.SelectedDataKey.Values)["PlatformNo"].ToString();
        string SampleTypeNo = ((IDictionary)gv_ClaimList.SelectedDataKey.Values)["SampleTypeNo"].ToString();

        // A claim picked from the list always opens in WIP mode.
        ShowSingleClaim(UniqueClaimNo, AuditStageNo, PlatformNo, SampleTypeNo, false);
    }
    private void Get_NewUniqueClaimNo()
    {
        // SampleNo is reset to "0" before every lookup.
        sql_GetNewUniqueClaimNo.SelectParameters["SampleNo"].DefaultValue = "0";
        DataView dv_ClaimNo = (DataView)sql_GetNewUniqueClaimNo.Select(DataSourceSelectArguments.Empty);

        if (dv_ClaimNo != null && dv_ClaimNo.Count > 0)
        {
            // An empty UniqueClaimNo in the first row is handled like having no rows at all: both
            // show the no-claim screen. A found claim always opens at stage "2", which is "New",
            // with the dropdown's sample type.
            if (dv_ClaimNo[0]["UniqueClaimNo"].ToString().Length > 0)
            {
                ShowSingleClaim(dv_ClaimNo[0]["UniqueClaimNo"].ToString(), "2", dv_ClaimNo[0]["PlatformNo"].ToString(), dd_SampleType.SelectedValue, true);
                return;
            }
            PanelControl("ShowNoClaimScreen");
            return;
        }
        PanelControl("ShowNoClaimScreen");
    }
    private void ShowSingleClaim(string uniqueclaimno, string auditstageno, string platformno, string sampletypeno, bool isNewClaim)
    {
        // The hidden field carries the open claim's number across postbacks.
        hf_UniqueClaimNo.Value = uniqueclaimno;
        mv_AuditScreen.ActiveViewIndex = 1;

        uc_Header.refresh(uniqueclaimno, auditstageno, sampletypeno);
        uc_Attached.refresh(uniqueclaimno, auditstageno);

        // Both hold-comment boxes are cleared so text from the previous claim is not carried over.
        tb_OnHoldComments.Text = "";
        tb_OnHoldComments2.Text = "";
        lbt_BackToSearch.Visible = (isNewClaim == true) ? false : true;

        // Only new claims get the Cancel button, and the mode recorded here steers what happens
        // after a later submit or close.
        if (isNewClaim == true)
        {
            bt_Cancel.Visible = true;
            hf_Mode.Value = "New";
        }
        if (isNewClaim == false)
        {
            bt_Cancel.Visible = false;
            hf_Mode.Value = "WIP";
        }
        pn_Action.Visible = true;
        pn_Action2.Visible = true;
    }
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "ShowNoClaimScreen":
                mv_AuditScreen.ActiveViewIndex = 2;

                // Only sample types 4, 6 and 7 show when the last check was made.
                if (dd_SampleType.SelectedValue == "4" || dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")
                {
                    lbl_LastCheckupTime.Text = "Last check up time: " + DateTime.Now.ToString();
                }
                break;
            case "BackTotheList":
                pn_Action2.Visible = false;
                mv_AuditScreen.ActiveViewIndex = 0;
                // Checking the count first avoids indexing an empty menu.
                if (mn_AuditScreen.Items.Count >= 1)
                {
                    mn_AuditScreen.Items[0].Selected = true;
                }
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;
        }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SubmitClaim":
                Submit_Claim(false);
                break;
            case "CheckNewClaim":
                Get_NewUniqueClaimNo();
                break;
            case "BackTotheList":
                PanelControl("BackTotheList");
                break;
            case "CancelClaim":
                // The end-session reason chosen in the popup is passed into the update before
                // returning to the list.
                sql_GetNewUniqueClaimNo.UpdateParameters["EndSessionReasonNo"].DefaultValue = clrbl_EndSessionReason.SelectedValue;
                sql_GetNewUniqueClaimNo.Update();
                PanelControl("BackTotheList");
                mpe_EndSession.Hide();
                break;
            case "Close_ClaimList":
                gv_ClaimList.SelectedIndex = -1;
                break;
            case "CloseChangeClaimInfo":
            case "SubmitChangeClaimInfo":
            case "CloseSMEQA":
            // These four commands share one path: in New mode they go on to the next claim,
            // otherwise they go back to the list.
            case "ClosePanel":
                if (hf_Mode.Value == "New")
                {
                    Get_NewUniqueClaimNo();
                }
                else {
                    PanelControl("BackTotheList");
                }
                break;
        }
    }
    protected void bt_SaveHoldReason_OnClick(object sender, CommandEventArgs e)
    {
        // Each of the two hold panels has its own reason list and comments box, and the command
        // name picks which pair feeds the update. Any other command name leaves the earlier
        // parameter defaults in place.
        switch (e.CommandName)
        {
            case "SaveHoldReason":
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason.SelectedValue;
                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments.Text;
                break;
            case "SaveHoldReason2":
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason2.SelectedValue;
                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments2.Text;
                break;
        }

        Submit_Claim(true);
    }
    private void Submit_Claim(bool onhold)
    {
        // bool.ToString makes this "True" or "False".
        sql_Submit.UpdateParameters["OnHold"].DefaultValue = onhold.ToString();
        sql_Submit.Update();

        // The update runs first. New mode then moves straight on to the next claim, while WIP mode
        // returns to the list.
        if (hf_Mode.Value == "New")
        {
            Get_NewUniqueClaimNo();
            return;
        }
        PanelControl("BackTotheList");
    }
    protected void bt_Search_Command(object sender, CommandEventArgs e)
    {
        // Rebinding makes the grid query again with the current filter values.
        gv_ClaimList.DataBind();
    }
}
