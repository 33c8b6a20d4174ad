/*
 * Lets a user choose which buddy groups each route-by-location rule uses for a chosen sample type
 * and platform, and shows a history grid that can be exported. Go builds a table at run time with
 * one row per rule from the sam4_RouteByLocation procedure. Each row holds the rule's title, a
 * hidden label with its code, and a checkbox list of buddy groups that is pre-checked from saved
 * data. Because these controls are dynamic, ViewState markers make Page_Load rebuild them on every
 * postback so the posted checks survive. Save clears the saved links, then writes one row per rule
 * and group, with unchecked groups flagged as deleted.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using telririx;
using System.Data;
using Sam3_Controls;

public partial class sam4_RouteByLocationSetup : System.Web.UI.Page
{
    /// <summary>
    /// Never assigned in this class, so it stays false and the Label1 trace lines are skipped.
    /// </summary>
    private bool DEBUG;

    /// <summary>
    /// Footer suffix for the history count; it switches to the singular when the grid has exactly
    /// one row.
    /// </summary>
    private String Record = " Records";
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if(Request.QueryString["MenuTitle"] != null)
                lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"]);
            else
                lbl_MenuTitle.Text = "Setup Vendor Routing";
            // The user number is kept in a hidden field so the Clear and Update calls on later
            // postbacks can send it.
            if (Session["SAMUserNo"] != null)
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            tbl_Routing.Visible = false;
        }
        else
        {
            if (DEBUG)
                Label1.Text += "Postback <br />";

            // CreateTable writes the lbl_0 marker only when it built at least one rule row.
            // Rebuilding here, before click handlers run, lets the checkbox lists take their
            // posted values and lets Save find them by ID. Passing false keeps saved selections
            // from overwriting the user's checks.
            if(ViewState["lbl_" + 0] != null)
                CreateTable(false);
        }
        
    }
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        int i = int.Parse(e.Item.Value);
        
        // The menu item's Value must parse as an integer and is used as the view index; view 1
        // rebinds the history grid so it shows current data.
        MultiViewMain.ActiveViewIndex = i;
        //Update table if item is clicked.  
	    if(i==1)
	    {
		    dgv_History.DataBind();
	    }
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        lbl_Success.Visible = false;
        if (Page.IsValid)
        {
            tbl_Routing.Visible = true;
            btn_Save.Visible = true;
            // Page_Load has already rebuilt the rows on this postback, so they are removed before
            // building again; without this the rows would appear twice with clashing IDs.
            DestroyTable();
            CreateTable(true);
        }
        else
        {
            tbl_Routing.Visible = false;
            btn_Save.Visible = false;
        }
    }

    protected void btn_Save_Click(object sender, EventArgs e)
    {
        if (DEBUG)
            Label1.Text += "Saving... <br />";
		
		// split up ids into arrays
		String[] vendors = hf_VendorList.Value.Split(',');
        if (DEBUG)
            Label1.Text += hf_VendorList.Value + "<br />";
		
        if (Page.IsValid)
        {
            // delete all the old records
            String[] ParmsE = {"Option", "SampleTypeNo", "UserNo", "PlatformNo"};
            String[] ValuesE = {"Clear", ((ListControl)(((CodeListDropDown)cldd_SampleType))).SelectedValue, hf_SamUserNo.Value, ((ListControl)(((CodeListDropDown)cldd_Platform))).SelectedValue};
                
            // Clear runs first and removes every link for this sample type, user and platform;
            // DoUpdate then rewrites one row per rule and group.
            PhoenixUtils.sub_StoredProcedure_NonQuery("sam4_RouteByLocation", ParmsE, ValuesE);
			
			
            // The count is the number of comma-separated titles in hf_VendorList, one per rule
            // row. For example, "A,B,C" gives indexes 0 to 2, which match lblValue_0..2 and
            // cbx_0..2.
            for (int i = 0; i < vendors.Length; i++)
            {
                TableCell cell1 = (TableCell)tbl_Routing.FindControl("cell_" + i);
                TableCell cell2 = (TableCell)tbl_Routing.FindControl("cell_" + i + "_1");
                Label lbl = (Label)tbl_Routing.FindControl("lblValue_" + i);
                CheckBoxList cbx = (CheckBoxList)tbl_Routing.FindControl("cbx_" + i);

                // The cbx_0 marker shows that the table was built on this request.
                if (ViewState["cbx_" + 0] != null && lbl != null && cbx != null)
                {
                    if (DEBUG)
                        Label1.Text += "cbxID: " +  cbx.ID + ", lblID: " + lbl.ID + ", ";

                    DoUpdate(lbl, cbx);
                }
                
            }
            lbl_Success.Visible = true;
        }
    }
    protected void cv_DropDownList_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // The input is valid only when hf_SampleNo holds something other than "0".
        if (hf_SampleNo.Value != "0")
            args.IsValid = true;
        else
            args.IsValid = false;
    }
    protected void DoUpdate(Label lbl, CheckBoxList cbx)
    {
        // The hidden label holds the rule's LookUpCode, which is sent as RouteByLocationRuleNo.
        String routeByLoc = lbl.Text;

        foreach (ListItem item in cbx.Items)
        {
            // A checked item gives 0 and an unchecked item gives 1.
            int deleted = Convert.ToInt32(!item.Selected);
            String[] ParmsC = { "Option", "SampleTypeNo", "UserNo", "PlatformNo", "RouteByLocationRuleNo", "BuddyGroupNo", "Deleted" };
            String[] ValuesC = { "Update", ((ListControl)(((CodeListDropDown)cldd_SampleType))).SelectedValue, hf_SamUserNo.Value, ((ListControl)(((CodeListDropDown)cldd_Platform))).SelectedValue, routeByLoc, item.Value, deleted.ToString()};
                
            PhoenixUtils.sub_StoredProcedure_NonQuery("sam4_RouteByLocation", ParmsC, ValuesC);
		}
    }
    protected void SetSelected(String RouteByLocationRuleNo, CheckBoxList cbx)
    {
        String[] ParmsB = { "Option", "RouteByLocationRuleNo", "PlatformNo", "SampleTypeNo" };
        String[] ValuesB = { "GetSelected", RouteByLocationRuleNo, cldd_Platform.SelectedValue, cldd_SampleType.SelectedValue };

        DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("sam4_RouteByLocation", ParmsB, ValuesB);
        foreach (DataRow row in dt.Rows)
        {
            foreach (ListItem item in cbx.Items)
            {
                // Item values are compared as strings with BuddyGroupNo; items with no matching
                // row keep their current state.
                if (item.Value == row["BuddyGroupNo"].ToString())
                {
                    item.Selected = true;
                }
            }
        }
    }
    protected void CreateTable(Boolean setSelected)
    {
        if (DEBUG)
            Label1.Text += "Creating Table... <br />";

        String[] ParmsA = { "Option" };
        String[] ValuesA = { "GetRules" };

        DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("sam4_RouteByLocation", ParmsA, ValuesA);
        
        hf_VendorList.Value = "";
            
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            Label myLabel = new Label();
            myLabel.ID = "lbl_" + i;
            Label myLabel1 = new Label();
            myLabel1.ID = "lblValue_" + i;
            CheckBoxList cbx = new CheckBoxList();
            cbx.ID = "cbx_" + i;
            TableRow row = new TableRow();
            row.ID = "row_" + i;
            TableCell cell = new TableCell();
            cell.ID = "cell_" + i;
            TableCell cell1 = new TableCell();
            cell1.ID = "cell_" + i + "_1";

            // These markers make Page_Load rebuild the table on later postbacks.
            ViewState["lbl_" + i] = "true";
            ViewState["lblValue_" + i] = "false";
            ViewState["cbx_" + i] = "true";
            ViewState["row_" + i] = "true";
            ViewState["cell_" + i] = "true";
            ViewState["cell_" + i + 1] = "true";

            myLabel.Text = dt.Rows[i]["LookupTitle"].ToString();
            myLabel1.Text = dt.Rows[i]["LookUpCode"].ToString();
            cbx.RepeatDirection = RepeatDirection.Horizontal;

            String[] ParmsB = { "Option", "SampleTypeNo", "PlatformNo" };
            String[] ValuesB = { "GetBuddyGroup", ((ListControl)(((CodeListDropDown)cldd_SampleType))).SelectedValue , ((ListControl)(((CodeListDropDown)cldd_Platform))).SelectedValue };
            
            // Every rule's list is filled with the same buddy groups for the chosen sample type
            // and platform.
            PhoenixUtils.sub_List(cbx, "sam4_RouteByLocation", ParmsB, ValuesB);

            cell.Controls.Add(myLabel);
            cell.Controls.Add(myLabel1);
            cell1.Controls.Add(cbx);
            row.Cells.Add(cell);
            row.Cells.Add(cell1);
            tbl_Routing.Rows.Add(row);
			
            // The code label is hidden from view but stays in the control tree, where Save reads
            // it.
            myLabel1.Visible = false;
			
            hf_VendorList.Value += dt.Rows[i]["LookupTitle"] + ",";
			
            if (setSelected)
                SetSelected(dt.Rows[i]["LookUpCode"].ToString(), cbx);

            if (DEBUG)
                Label1.Text += "cbxID: " + cbx.ID + ", lblID: " + myLabel.ID + ", ";
        }

        // Trims the trailing comma, so "A,B," becomes "A,B".
        if (hf_VendorList.Value != "")
		    hf_VendorList.Value = hf_VendorList.Value.ToString().Substring(0, hf_VendorList.Value.ToString().Length - 1);
    }
    protected void DestroyTable()
    {
        if (DEBUG)
            Label1.Text += "Destroying Table... <br />";

        // The loop stops at index 1, so row 0 stays. Going backward keeps removals from shifting
        // the rows that are still to be removed.
        for (int i = tbl_Routing.Rows.Count - 1; i > 0; i--)
        {
            TableRow row = tbl_Routing.Rows[i];
            tbl_Routing.Rows.Remove(row);
        }
    }
    protected void dgv_History_DataBound(Object sender, EventArgs e)
    {
        if (dgv_History.Rows.Count > 0)
        {
            if (dgv_History.Rows.Count == 1)
                Record = " Record";
            // For example, 3 rows put "3 Records" into the footer's second cell.
            dgv_History.FooterRow.Cells[1].Text = dgv_History.Rows.Count.ToString() + Record;
        }
    }

    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        String name = "Route By Location History - ";
        sub_ExportToExcel(dgv_History, name);
    }
    protected void sub_ExportToExcel(GridView gv, String name)
    {
        try
        {
            int last = gv.Columns.Count - 1;
            // The last column is hidden so it is left out of the export.
            gv.Columns[last].Visible = false;
            PhoenixUtils.exportToExcel(gv, name);
        }
        catch (Exception Ex)
        {
        }
    }
}
