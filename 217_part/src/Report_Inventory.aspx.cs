/*
 * Drives an inventory report page with two views: a summary grid and a claim list for one selected
 * summary row. On the first load the sample-type list box is filled through PhoenixUtils using
 * paired section and value arrays, and the menu title is read from the query string. The selected
 * sample types are copied into hf_SampleList and a label before the summary grid is rebound. A row
 * command records the stage number and CPC flag in hidden fields, copies them into the claim list
 * data source's select parameters, and switches to the claim view. The Excel export and the back
 * command both depend on which view is active.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using AjaxControlToolkit;
using System.Data.Common;
using System.Collections.Generic;

public partial class Report_Inventory : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region "Page Property"

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }

    #endregion

    #region "Page Property"
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }
    #endregion

    #region "Events"

    #region 1. Page Event
    /// <summary>
    /// Page Load Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            try
            {
                // A missing MenuTitle key gives null, so ToString throws and the catch below shows
                // the fallback text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception excp)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
            
            //listbox加载sample type
            string[] uinfoSection, uinfoValue;

            uinfoSection = new string[] { "Option", "Status" };
            // On the first request the checkbox still holds its markup default, and bool.ToString
            // sends "True" or "False".
            uinfoValue = new string[] { "1", cb_Active.Checked.ToString() };
            PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "p14_Report_SampleTrending", uinfoSection, uinfoValue);
        }
    }

    #endregion

    #region Button

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // View 0 exports the summary grid named by date range; the claim view uses the name
            // stored by the last row command.
            if (mvv_Report_Inventory.ActiveViewIndex == 0)
            {
                UtilsForGridview.ExportToExcel(gv_Report_Inventory, "NewHire_OJT_" + txt_StartDate.Text + "_" + txt_EndDate.Text);
            }
            else
            {
                UtilsForGridview.ExportToExcel(gv_ClaimList, "NewHire_OJT_" + hf_ExcelName.Value);
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }


    #endregion Button

    #region GridView Event

    protected void gv_Report_Inventory_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        // Sort commands carry a sort expression rather than a row index, so they would make
        // Convert.ToInt32 fail.
        if (e.CommandName != "Sort")
        {
            // Selecting the row by its index makes SelectedValue return that row's data key, which
            // is used below.
            gv_Report_Inventory.SelectedIndex = System.Convert.ToInt32(e.CommandArgument);

            // Each status maps to a stage number and CPC flag, e.g. "Rebuttal Review" gives stage
            // 8 and CPC 0. "Complete" shares stage 9 with "CP Review" and differs only by CPC 1.
            // Any other command leaves the previous hidden values in place.
            switch (e.CommandName)
            {
                case "New":
                    hf_AuditStageNo.Value = "1";
                    hf_CPC.Value = "0";
                    break;
                case "QR Review":
                    hf_AuditStageNo.Value = "2";
                    hf_CPC.Value = "0";
                    break;
                case "Trainee Review":
                    hf_AuditStageNo.Value = "3";
                    hf_CPC.Value = "0";
                    break;
                case "Rebuttal Review":
                    hf_AuditStageNo.Value = "8";
                    hf_CPC.Value = "0";
                    break;
                case "CP Review":
                    hf_AuditStageNo.Value = "9";
                    hf_CPC.Value = "0";
                    break;
                case "Complete":
                    hf_AuditStageNo.Value = "9";
                    hf_CPC.Value = "1";
                    break;
            }
            // For key "A12" and command "QR Review" this stores "A12_QR Review" for the claim
            // export file name.
            hf_ExcelName.Value = gv_Report_Inventory.SelectedValue.ToString() + "_" + (e.CommandName);
            lbl_View2.Text = gv_Report_Inventory.SelectedValue.ToString() + ": " + (e.CommandName);    //在claims页面显示audit summary

            ((SqlDataSource)sql_gv_ClaimList).SelectParameters["StageNo"].DefaultValue = hf_AuditStageNo.Value;
            ((SqlDataSource)sql_gv_ClaimList).SelectParameters["CPC"].DefaultValue = hf_CPC.Value;

            // The parameters must be set before this bind so the claim query runs with the new
            // stage and CPC.
            gv_ClaimList.DataBind();
            mvv_Report_Inventory.ActiveViewIndex = 1;
            gv_ClaimList.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// "BackTotheList" clears the selection, returns to the summary view and rebinds it; other
    /// command names do nothing.
    /// </summary>
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "BackTotheList":
                gv_Report_Inventory.SelectedIndex = -1;
                mvv_Report_Inventory.ActiveViewIndex = 0;
                gv_Report_Inventory.DataBind();

                break;
        }
    }

    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            foreach (GridViewRow gr in gv_ClaimList.Rows)
            {
                LinkButton lb = ((LinkButton)gr.FindControl("lbl_ClaimID"));
                // Returning false after calling the script keeps the link from posting back, so
                // claim details open on the client with the row's data key.
                lb.OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";
            }
        }
        catch
        {
        }
    }

    //Active checkbox触发listbox数据选择
    protected void cb_Active_CheckedChanged(object sender, EventArgs e)
    {
        //listbox加载sample type
        string[] uinfoSection, uinfoValue;

        uinfoSection = new string[] { "Option", "Status" };
        uinfoValue = new string[] { "1", cb_Active.Checked.ToString() };
        PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "p14_Report_SampleTrending", uinfoSection, uinfoValue);

        // The list is reloaded first so the selection copied to hf_SampleList reflects the new
        // status filter.
        sub_ListBox_InspectionTypes(true);
    }

    protected void btn_RefreshSamples_Click(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(true);
    }

    //load list
    protected void sub_ListBox_InspectionTypes(bool refresh)
    {
        // Values and texts are collected in parallel so the hidden field and the label stay in the
        // same order.
        List<string> id = new List<string>();
        List<string> sampleName = new List<string>();

        //只选中的加进来
        foreach (ListItem li in lb_SampleType.Items)
        {
            if (li.Selected)
            {
                id.Add(li.Value);
                sampleName.Add(li.Text);
            }
        }

        // Selected values "3" and "7" with texts "A" and "B" give "3,7" here and "A, B" in the
        // label. With no selection both are empty.
        this.hf_SampleList.Value = string.Join(",", id);
        lbl_SampleTypeList.Text = string.Join(", ", sampleName);

        // Passing false only updates the hidden field and label without rebinding the grid.
        if (refresh)
        {
            gv_Report_Inventory.DataBind();
        }
    }

    #endregion

    #endregion
}
