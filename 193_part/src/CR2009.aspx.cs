/*
 * ASP.NET page that drills from a group-sample search into accuracy summaries and then a detail
 * grid. The first load sets up the search control from the query string and a cookie. Two
 * multiviews track position: picking a sample in the search control switches the outer view to the
 * summary, and picking a summary row switches the inner view to the detail. The detail grid's
 * footer is then filled from both selections. Each handler reports failures through
 * lbl_ErrorMessage instead of throwing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class CR2009 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {   
            try
            {
                // If MenuTitle is absent the query string yields null, ToString throws, and the
                // catch shows the message followed by "MenuTitle". The title is HTML-encoded so
                // any markup in it is shown as text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = ex.Message + "MenuTitle";
            }
            try
            {
                uc_SearchGroupSample.QualityAreaNo = "0";
                // Passes an extra condition string to the search control's sample-type list,
                // unchanged.
                uc_SearchGroupSample.cldd_SampleType_ExtraCondition = " and LookUpCode in (1,6)";
            }
            catch
            {
            }
            try
            {
                // A missing cookie makes the indexer return null and a non-numeric value fails
                // conversion; both are swallowed, so the control keeps its default sample type.
                if (Request.Cookies["E2EGroupSample_SampleType"].Value != null)
                {
                    uc_SearchGroupSample.SampleTypeNo = Convert.ToInt32(Request.Cookies["E2EGroupSample_SampleType"].Value);
                }

            }
            catch
            {

            }
        }



    }
    protected void lbt_BackTotheList_OnClick(object sender, EventArgs e)
    {
       
        // Rebinds the sample list before showing it again and clears its selection, so no sample
        // stays highlighted.
        uc_SearchGroupSample.gvDataBind();
        mv_GroupSample_Accuracy.ActiveViewIndex = 0;
        uc_SearchGroupSample.gvSelectedIndex = -1;

       
       
    }
    protected void uc_SearchGroupSample_OngvSelectedIndexChanged(Object sender, EventArgs e)
    {
        try
        {
            mv_GroupSample_Accuracy.ActiveViewIndex = 1;
            mv_AccuracyList.ActiveViewIndex = 0;
            lbt_BackTotheList.Visible = true;
            // Clears any earlier summary selection so the summary view opens with no row chosen.
            gv_AccuracySummary.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    protected void lbt_BackToSummary_OnClick(object sender, EventArgs e)
    {
        try
        {
            mv_AccuracyList.ActiveViewIndex = 0;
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
            // Preselects the first period after binding; an empty list makes index 0 out of range,
            // which is caught and reported.
            clrbl_ReportPeriod.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clrbl_ReportPeriod_OnDataBound:" + ex.Message;
        }
    }
    
    protected void gv_AccuracySummary_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_AccuracyList.ActiveViewIndex = 1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_AccuracySummary_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    protected void gv_AccuracyDetail_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            
            // Needs a selected sample and a selected summary row: with SelectedIndex -1,
            // DataKeys[-1] throws and the footer is left partly filled. The fixed cell indexes
            // need at least 16 columns and a footer row.
            gv_AccuracyDetail.FooterRow.Cells[2].Text = (uc_SearchGroupSample.gvSelectedDataKey.Values["GroupSampleTitle"]).ToString();
            gv_AccuracyDetail.FooterRow.Cells[4].Text = (gv_AccuracySummary.DataKeys[gv_AccuracySummary.SelectedIndex].Values["ReportPeriod"]).ToString();
            gv_AccuracyDetail.FooterRow.Cells[5].Text = uc_SearchGroupSample.SelectedSampleGroup;
            gv_AccuracyDetail.FooterRow.Cells[9].Text = "From: "+(gv_AccuracySummary.SelectedRow.Cells[3].Text).ToString();
            gv_AccuracyDetail.FooterRow.Cells[10].Text = "To: "+(gv_AccuracySummary.SelectedRow.Cells[4].Text).ToString();
            gv_AccuracyDetail.FooterRow.Cells[12].Text = "Financial Accuracy";
            gv_AccuracyDetail.FooterRow.Cells[13].Text = "Processing Accuracy";
            gv_AccuracyDetail.FooterRow.Cells[14].Text = "Payment Accuracy";
            gv_AccuracyDetail.FooterRow.Cells[15].Text = "Coding Accuracy";
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_AccuracyDetail_OnDataBound:" + ex.Message;
        }
    }

    protected void ibtExcel_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {

            // The file name ends with today's short date, formatted by the current culture.
            UtilsForPages.PageToExcel(form1, "GroupSample_SOBI_" + DateTime.Today.ToShortDateString());

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
