/*
 * Code-behind for a page that lists group samples through a search user control and, once one is
 * picked or added, shows its details and its associated samples in a second view of a MultiView. A
 * menu switches between the details tab and a recalculation history grid. Buttons put either
 * DetailsView into edit or insert mode; DetailsTabView puts both back into read-only mode and
 * shows their panels again. Editing the sample list moves items between a search ListBox and a
 * CheckBoxList, and saving compares that list with the original to decide which data source calls
 * to make.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;

public partial class CM2005 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If the MenuTitle key is absent, QueryString returns null and ToString throws;
                // the catch shows the message followed by "MenuTitle" instead of failing the page.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = ex.Message + "MenuTitle";
            }
            uc_SearchGroupSample.QualityAreaNo = "0";
            uc_SearchGroupSample.clddQualityArea = "true";
        } 
    }

    protected void uc_SearchGroupSample_OngvSelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;

        mv_GroupSample.ActiveViewIndex = 1;
        mv_SelectedGroupSample.ActiveViewIndex = 0;
        // Selects the first menu tab so that it matches the details view chosen on the line above.
        Mn_ReportType.Items[0].Selected = true;

        lbl_GroupSampleTitle.Text = uc_SearchGroupSample.gvSelectedDataKey.Values["GroupSampleTitle"].ToString();

        DetailsTabView("ReadOnly");

    }

    protected void lbt_BackTotheList_OnClick(object sender, EventArgs e)
    {
        uc_SearchGroupSample.gvDataBind();
        mv_GroupSample.ActiveViewIndex = 0;
        // Runs after the rebind so the list starts with no selected row.
        uc_SearchGroupSample.gvSelectedIndex = -1;
    }

    protected void Mn_ReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try {
            // A menu value such as "1" shows the second view and rebinds the history grid; a value
            // that is not a number, or has no matching view, throws, and the catch shows the
            // message with the value.
            mv_SelectedGroupSample.ActiveViewIndex = Int32.Parse(e.Item.Value);
            if (mv_SelectedGroupSample.ActiveViewIndex == 0)
            {
                DetailsTabView("ReadOnly");
            }
            else
            {
                gv_RecalculateHistory.DataBind();
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            // Several buttons share this handler and are told apart by CommandName; a name not
            // listed here does nothing.
            switch(e.CommandName)
            {
                case "AddNewGroupSample":
                    mv_GroupSample.ActiveViewIndex = 1;
                    mv_SelectedGroupSample.ActiveViewIndex = 0;
                    Mn_ReportType.Items[0].Selected = true;
                    dv_GroupDetail.ChangeMode(DetailsViewMode.Insert);
                    // The change-detail button and the sample panel stay hidden while a new group
                    // is being inserted.
                    bt_ChangeDetail.Visible = false;

                    pn_AssociatedSample.Visible = false;
                    break;
    
                 case "ChangeDetail":
                    dv_GroupDetail.ChangeMode(DetailsViewMode.Edit);
                    bt_ChangeDetail.Visible = false;
                    // Each edit command hides the other panel, so only one DetailsView is shown
                    // for editing at a time.
                    pn_AssociatedSample.Visible = false;
                    break;

                case "ChangeSampleList":
                    dv_SampleList.ChangeMode(DetailsViewMode.Edit);
                    bt_ChangeSampleList.Visible = false;
                    pn_GroupDetail.Visible = false;
                    break;

                 case "RefreshHistory":
                    gv_RecalculateHistory.DataBind();
                    break;

                case "ReCalculate":
                    // The data source's Insert runs first so the rebind that follows includes the
                    // row it adds.
                    sql_gvRecalculateHistory.Insert();
                    gv_RecalculateHistory.DataBind();
                    break;
            } 

                        
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_OnCommand:" + ex.Message;
        }
    }

    protected void dv_OnDataBound(object sender, EventArgs e)
    {
        // Both DetailsViews share this handler, so the sender decides which view is adjusted.
        DetailsView dv = (DetailsView)sender;

        try
        {
            if (dv.CurrentMode == DetailsViewMode.ReadOnly)
            {
                // In read-only mode the last row is hidden. If the view has no rows, the index is
                // -1, which throws and is reported by the catch.
                dv.Rows[dv.Rows.Count - 1].Visible = false;
                DetailsTabView("ReadOnly");
            }
            else
            {
                dv.Rows[dv.Rows.Count - 1].Visible = true;
            }
            
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dv_OnDataBound:" + ex.Message;
        }

        try
        {
            // Rows 3 and 4 of the group detail are shown only when the bound QualityAreaNo is "2".
            // Any failure, such as a missing data key or fewer rows, is ignored, and the rows stay
            // as they were.
            if (dv.ID == "dv_GroupDetail")
            {
                if (dv.DataKey["QualityAreaNo"].ToString() == "2")
                {
                    dv.Rows[3].Visible = true;
                    dv.Rows[4].Visible = true;

                }
                else
                {
                    dv.Rows[3].Visible = false;
                    dv.Rows[4].Visible = false;
                }
            }
        }
        catch (Exception)
        {

        }
    }

    protected void clrbl_QualityAreaNo_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            Sam3_Controls.CodeListRadioButtonList clrbl = (Sam3_Controls.CodeListRadioButtonList)sender;
            // Applies the same QualityAreaNo "2" rule as dv_OnDataBound while the user changes the
            // radio list, without a rebind.
            if (clrbl.SelectedValue == "2")
            {
                dv_GroupDetail.Rows[3].Visible = true;
                dv_GroupDetail.Rows[4].Visible = true;
            }
            else {
                dv_GroupDetail.Rows[3].Visible = false;
                dv_GroupDetail.Rows[4].Visible = false;
            }
        }
        catch (Exception)
        {

        }
    }

    protected void dv_GroupDetail_OnItemInserted(object sender, EventArgs e)
    {
        uc_SearchGroupSample.gvDataBind();
        // Selects the last row, which relies on the filters and ascending GroupSampleNo sort set
        // in dv_GroupDetail_OnItemInserting to place the new group there. An empty list gives -1.
        uc_SearchGroupSample.gvSelectedIndex = uc_SearchGroupSample.gv_GroupSampleList.Rows.Count - 1;
        dv_GroupDetail.DataBind();
        dv_SampleList.DataBind();
    }

    protected void dv_GroupDetail_OnItemInserting(object sender, DetailsViewInsertEventArgs e)
    {
        bool EfectiveNow;

        // A date of today or earlier sets the search status to true, and a later date sets it to
        // false. Text that is not a date throws here, outside any try block.
        if (Convert.ToDateTime(((TextBox)dv_GroupDetail.FindControl("tb_DateEffective")).Text) <= DateTime.Today.Date)
        {
            EfectiveNow = true;
        }
        else 
        { 
            EfectiveNow= false; 
        }

        // set up sereching for group sample after insert
        uc_SearchGroupSample.SelectedStatus = EfectiveNow;
        uc_SearchGroupSample.SelectedSampleTypeNo = ((RadioButtonList)dv_GroupDetail.FindControl("clrbl_SampleTypeNo")).SelectedValue;
        uc_SearchGroupSample.SelectedSampleGroupNo = ((RadioButtonList)dv_GroupDetail.FindControl("clrbl_SampleGroupNo")).SelectedValue;
        uc_SearchGroupSample.gv_GroupSampleList.Sort("GroupSampleNo",SortDirection.Ascending);
    }

    protected void btSampleList_OnCommand(object sender, CommandEventArgs e)
    {
        // AddSample moves one ListItem object from the search ListBox into the CheckBoxList, and
        // RemoveSample moves checked items back.
        CheckBoxList cbl_SampleList = (CheckBoxList)dv_SampleList.FindControl("cbl_SampleNo");
               
        switch(e.CommandName)
        {
            case "AddSample":
                ListItem liAdd = ((ListBox)dv_SampleList.FindControl("lb_SearchedSample")).SelectedItem;
                if (liAdd == null)
                {
                    break;
                }
                // The same ListItem object is moved, so it is unselected first to keep it from
                // arriving checked in the CheckBoxList.
                liAdd.Selected = false;
                bool FindBool = false;
                foreach (ListItem li in cbl_SampleList.Items)
                {
                    // Duplicates are found by Text; a duplicate is not added and stays in the
                    // search list.
                    if (li.Text == liAdd.Text)
                    {
                        FindBool = true;
                        break;
                    }                    
                }

                if (!FindBool)
                {                
                    cbl_SampleList.Items.Add(liAdd);
                    ((ListBox)dv_SampleList.FindControl("lb_SearchedSample")).Items.Remove(liAdd);
                }
                break;
  
            case "RemoveSample":
                // Walks backwards so that RemoveAt does not shift items that have not been visited
                // yet.
                for (int a = cbl_SampleList.Items.Count-1; a >= 0; a--)
                    {
                        if (cbl_SampleList.Items[a].Selected == true)
                        {
                            ((ListBox)dv_SampleList.FindControl("lb_SearchedSample")).SelectedIndex = -1;
                            ((ListBox)dv_SampleList.FindControl("lb_SearchedSample")).Items.Add(cbl_SampleList.Items[a]);
                            cbl_SampleList.Items.RemoveAt(a);
                       }
                    }
                break;
        }

        

    }

    protected void dv_SampleList_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            string sCommandName = e.CommandName;
            
            switch (sCommandName)
            {
                case "UpdateSampleList":
                    // Both views are put back into read-only mode before the changes are saved.
                    DetailsTabView("ReadOnly");

                    CheckBoxList cbl_SampleList = (CheckBoxList)dv_SampleList.FindControl("cbl_SampleNo");
                    CheckBoxList cbl_OriginSampleList = (CheckBoxList)dv_SampleList.FindControl("cbl_OriginSampleNo");

                    // Items are matched by Text, while SampleNo is taken from Value. With an
                    // original list {A,B} and a current list {B,C}, this loop inserts C, and the
                    // next loop calls Update with A.
                    foreach (ListItem li in cbl_SampleList.Items)
                    {
                        bool FindBool = false;
                        foreach (ListItem liOrigin in cbl_OriginSampleList.Items)
                        {
                            if (li.Text == liOrigin.Text)
                            {
                                FindBool = true;
                                break;
                            }
                        }
                        if (!FindBool)
                        {
                            // Sets the parameter before each Insert so that every call uses that
                            // item's SampleNo.
                            sql_dvSampleList.InsertParameters["SampleNo"].DefaultValue = li.Value.ToString();
                            sql_dvSampleList.Insert();
                        }                    
                    }

                    foreach (ListItem liOrigin in cbl_OriginSampleList.Items)
                    {
                        bool FindBool = false;
                        foreach(ListItem li in cbl_SampleList.Items)
                        {
                            if (liOrigin.Text == li.Text)
                            {
                                FindBool = true;
                                break;
                            }
                        }
                        
                        if (!FindBool)
                        {
                            // Calls Update once for each original item no longer in the current
                            // list, using that item's SampleNo.
                            sql_dvSampleList.UpdateParameters["SampleNo"].DefaultValue = liOrigin.Value.ToString();            
                            sql_dvSampleList.Update();
                        }
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_OnCommand:" + ex.Message;
        }
    }

    private void DetailsTabView(string Mode)
    {
        try
        {
            // Only "ReadOnly" changes anything; any other mode is ignored.
            switch (Mode)
            {
                case "ReadOnly":
                    pn_GroupDetail.Visible = true;
                    bt_ChangeDetail.Visible = true;
                    dv_GroupDetail.ChangeMode(DetailsViewMode.ReadOnly);

                    pn_AssociatedSample.Visible = true;
                    bt_ChangeSampleList.Visible = true;
                    dv_SampleList.ChangeMode(DetailsViewMode.ReadOnly);
                    break;

                default:
                    break;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "DetailsTabView:" + ex.Message;
        }
    }
}
