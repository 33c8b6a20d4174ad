/*
 * Code-behind for a page whose DetailsView shows a user's details and job types. On data binding
 * it joins job type rows into a comma-separated label. When the application list binds or a menu
 * tab is clicked, the job type checkbox list is rebound. Each rebind ticks the items that the data
 * source marks as checked for the menu's selected value. Two handlers catch exceptions and show
 * them in an error label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CM1005a : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }


    #region DetailsView Events
    protected void dvUserDetail_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            if (dv_UserDetail.SelectedValue != null)
            {
                DataView dvJobType = ((DataView)sql_clrblJobType.Select(DataSourceSelectArguments.Empty));
                String sJobType = "";
                foreach (DataRow dr in dvJobType.Table.Rows)
                {
                    sJobType += dr["JobType"].ToString() + ", ";
                }
                // Drops the trailing ", ": rows "A" and "B" build "A, B, ", which becomes "A, B".
                // With no rows the string stays "".
                if (sJobType.Length >= 2)
                {
                    sJobType = sJobType.Substring(0, sJobType.Length - 2);
                }
                ((Label)dv_UserDetail.FindControl("lbl_JobType")).Text = sJobType;
            }
        }
        catch (Exception ex)
        {
            // Prefixed with the handler name so the error label shows where the failure came from.
            lbl_ErrorMessage.Text = "dvUserDetail_OnDataBound: " + ex.Message;
        }
    }





    #endregion

    #region CheckBoxList Events

    
    #endregion

    protected void clrbl_Application_DataBound(object sender, EventArgs e)
    {

        // Selects the first item and rebinds the job types only when the list has items.
        if (((Sam3_Controls.CodeListRadioButtonList)dv_UserDetail.FindControl("clrbl_Application")).Items.Count > 0)
        {

            ((Sam3_Controls.CodeListRadioButtonList)dv_UserDetail.FindControl("clrbl_Application")).SelectedIndex = 0;
            ((CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType")).DataBind();

        }
    }


    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            ((CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType")).DataBind();

            // The backup list is rebound only in edit mode.
            if (dv_UserDetail.CurrentMode == DetailsViewMode.Edit)
            {
                ((CheckBoxList)dv_UserDetail.FindControl("clcbl_JobTypeBackUp")).DataBind();
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }
    protected void clcblJobType_OnDataBound(object sender, EventArgs e)
    {
        CheckBoxList cbl = (CheckBoxList)sender;
        // Set before Select so the query uses the currently selected tab's value.
        sql_clcblJobType.SelectParameters["ApplicationNo"].DefaultValue = ((Menu)dv_UserDetail.FindControl("mn_MenuTab")).SelectedValue.ToString();
        DataView dvJobType = ((DataView)sql_clcblJobType.Select(DataSourceSelectArguments.Empty));

        foreach (DataRow dr in dvJobType.Table.Rows)
        {
            // Matches by item text, so every item with that text is selected. Items are only ever
            // set, never cleared.
            if (dr["Checked"].ToString() == "True")
            {
                foreach (ListItem li in cbl.Items)
                {
                    if (li.Text == dr["JobType"].ToString())
                    {
                        li.Selected = true;
                    }
                }
            }
        }
    }

}
