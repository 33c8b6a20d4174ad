using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;


public partial class p14_Sample_Adjustment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            lbl_MenuTitle.Text = "New Hire / OJT - Sample Adjustment";

            // Load the Sample Types into the multi-select ListBox using the common function
            string[] selectParameters = { "Option", "Status" };
            string[] selectValues = { "1", cb_Active.Checked.ToString() };

            PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "p14_Report_SampleTrending", selectParameters, selectValues);
            // This throws if the session has no SAMUserNo, so the page relies on a signed-in
            // session.
            hf_UserNo.Value = Session["SAMUserNo"].ToString();

            // Initialize the calendar values
            txt_StartDate.Text = DateTime.Today.AddDays(-1).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();
        }
    }


    // === Multi-select ListBox ===
    //     Taken from Sample Removal (Phoenix/ajax/p14_sample_removal.aspx.cs)
    #region ListBox Header DDL's

    protected void sub_ListBox_InspectionTypes(bool refresh)
    {
        var selectedStringValues = new List<string>();
        var selectedStringText = new List<string>();

        // Get the selected values
        foreach (ListItem item in lb_SampleType.Items)
        {
            if (item.Selected)
            {
                selectedStringValues.Add(item.Value);
                selectedStringText.Add(item.Text);              // String.Join does not work w ListItems
            }
        }

        // Save all of the string values to a hidden field
        hf_SampleList.Value = String.Join(",", selectedStringValues);

        // Format the string for the dsiplay label lbl_SampleTypeList
        lbl_SampleTypeList.Text = String.Join(", ", selectedStringText);

        // Refresh the results for the selected value
        if (refresh) gv_Report_Inventory.DataBind();
    }

    #endregion ListBox Header DDL's

    /// <summary>
    /// With any other tab index neither grid is rebound.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // Refresh the selected tab
        if (hf_TabIndex.Value == "0")
        {
            gv_Report_Inventory.Visible = true;
            gv_History.Visible = false;
            gv_Report_Inventory.DataBind();
            // The selection is cleared because the rebound rows may no longer line up with the old
            // index.
            gv_Report_Inventory.SelectedIndex = -1;
        }
        else if (hf_TabIndex.Value == "1")
        {
            gv_History.Visible = true;
            gv_Report_Inventory.Visible = false;
            gv_History.DataBind();
        }
    }

    /// <summary>
    /// The menu item value doubles as the view index and as the tab index that btn_Search_Click
    /// reads, so values must stay "0" and "1" in view order.
    /// </summary>
    protected void mn_SampleAdjustment_OnMenuItemClick(object sender, MenuEventArgs e)          // Taken from Sample Removal
    {
        int index = int.Parse(e.Item.Value);
        mv_SampleAdjustment.ActiveViewIndex = index;
        hf_TabIndex.Value = index.ToString();
    }

    protected void cb_Active_CheckedChanged(object sender, EventArgs e)
    {
        // Modified as above at Page_Load
        string[] selectParameters = { "Option", "Status" };
        string[] selectValues = { "1", cb_Active.Checked.ToString() };
        PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "p14_Report_SampleTrending", selectParameters, selectValues);

        // Reloading the list can drop selected types, so the hidden list and label are rebuilt
        // from what is still selected.
        sub_ListBox_InspectionTypes(true);      // Refreshes the results and lbl_SampleTypeList
    }

    protected void btn_RefreshSamples_Click(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(true);      // Refreshes the results and lbl_SampleTypeList
    }

    protected void gv_Report_Inventory_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName != "Sort")
        {
            // Every command except Sort must carry the row index as its argument, or the parse
            // throws.
            int iIndex = Int32.Parse(e.CommandArgument.ToString());

            // Set the selected index
            gv_Report_Inventory.SelectedIndex = iIndex;

            // ProcessedDate must be listed in the grid's DataKeyNames, or this lookup has no value
            // to read for the row.
            string selectedDate = gv_Report_Inventory.DataKeys[iIndex]["ProcessedDate"].ToString();

            // Get the value of the "Sample Count" from the <asp:TextBox>
            var tb = (TextBox)gv_Report_Inventory.Rows[iIndex].Cells[8].Controls[1];        // Fragile code
            string numberToDeleteText = tb.Text;

            // p14_Report_Inventory
            switch (e.CommandName)
            {
                case "DeleteSelectedNumber":
                    string[] selectParameters = new string[] { "Transaction", "ProcessedDate", "SampleList", "NumberToDelete", "UserNo" };
                    // The removal is recorded against the session user number, not hf_UserNo, so a
                    // posted hidden field cannot change who is recorded.
                    string[] selectValues = { "3", selectedDate, hf_SampleList.Value, numberToDeleteText, Session["SAMUserNo"].ToString() };

                    // We are deleting data but we need to use a select stored procedure
                    PhoenixUtils.sub_StoredProcedure_NonQuery("p14_Report_Inventory", selectParameters, selectValues);
                    break;
            }

            // Rebinding after the removal shows the reduced stock for the same selection.
            gv_Report_Inventory.DataBind();     // Refresh the data
        }
    }
}
