/*
 * Code-behind for a page that shows a group-sample search control and switches a MultiView to the
 * accuracy view when a row is chosen there, then back to the list through the back link. On first
 * load it sets the title from the query string and gives the search control fixed filter values.
 * After binding, both report lists default to their first entry, and an image button exports the
 * form to Excel. Most handlers catch exceptions and put the message in the error label.
 */
using System;
using System.Web.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class CR2201 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is absent from the query string, the ToString call throws, and the
                // catch below reports it.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = ex.Message + "MenuTitle";
            }
            try
            {
                uc_SearchGroupSample.QualityAreaNo = "3";
                // Appended as raw SQL text to the control's sample-type lookup filter, so the
                // leading space and "and" are needed.
                uc_SearchGroupSample.cldd_SampleType_ExtraCondition = " and LookUpCode = 4";
            }
            catch
            {
            }
        }
    }

    protected void lbt_BackTotheList_OnClick(object sender, EventArgs e)
    {
        // Rebinds the search grid before showing it again, so the list is current on return.
        uc_SearchGroupSample.gvDataBind();
        mv_GroupSample_Accuracy.ActiveViewIndex = 0;
        uc_SearchGroupSample.gvSelectedIndex = -1;//set the grid back to nothing selected initially
        
    }
    protected void uc_SearchGroupSample_OngvSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_GroupSample_Accuracy.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;
            // Clears any earlier row selection in the accuracy grid each time a new sample is
            // chosen.
            gv_AccuracySummary.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged:" + ex.Message;
        }
    }
    protected void clrbl_ReportPeriod_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            clrbl_ReportPeriod.SelectedIndex = 0;
            clrbl_PAReportType.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clrbl_ReportPeriod_OnDataBound:" + ex.Message;
        }
    }



    protected void ibtExcel_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            // The file name ends with today's date in the server culture's short format.
            UtilsForPages.PageToExcel(form1, "PA_GroupSample_SOBI_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
