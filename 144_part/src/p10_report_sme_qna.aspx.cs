/*
 * Serves a report page with filter dropdowns for business area, audit type, start and end month,
 * and team classification, which are filled only on the first request. The Go button copies the
 * selected values into the grid's data source parameters and binds the grid. Binding then shows or
 * hides the Excel panel by row count, and the image button exports the grid's rows. Changing the
 * end month pulls the start month back when it would otherwise come after it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WC = System.Web.UI.WebControls;
using HtmlCtr = System.Web.UI.HtmlControls;
using telririx;

public partial class p10_Report_SME_QnA : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            if (Request.QueryString["MenuTitle"] != null)
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            else
                lbl_MenuTitle.Text = "SME QnA Report";

            // Each pair lists parameter names and their values for the lookup call below, and only
            // the category value differs between the pairs.
            String[] arrListCodeParam = { "Option", "LookupCategory" }, arrListCodeValue1 = { "LookupWithSelect", "BusinessArea" };
            
            String[] arrListCodeParam2 = { "Option", "LookupCategory" }, arrListCodeValue2 = { "LookupWithSelect", "AuditType" };
            
            String[] arrListCodeParam3 = { "Option", "LookupCategory" }, arrListCodeValue3 = { "LookupWithSelect", "ReportMonth" };
            
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessArea, "p10_List_LookupCode", arrListCodeParam, arrListCodeValue1);
            
            PhoenixUtils.sub_DropDownWithNumber(ddl_AuditType, "p10_List_LookupCode", arrListCodeParam2, arrListCodeValue2);
            
            PhoenixUtils.sub_DropDownWithNumber(ddl_StartMonth, "p10_List_LookupCode", arrListCodeParam3, arrListCodeValue3);
            
            PhoenixUtils.sub_DropDownWithNumber(ddl_EndMonth, "p10_List_LookupCode", arrListCodeParam3, arrListCodeValue3);
            
            foreach (WC.ListItem item in ddl_StartMonth.Items)
            {
                // Items whose text contains "ReportMonth" keep their text and value. Other items
                // keep their full date text as the value, so later comparisons can parse it, while
                // the visible text becomes MM/yyyy.
                if (!item.Text.Contains("ReportMonth"))
                {
                    item.Value = item.Text;
                    
                    item.Text = DateTime.Parse(item.Text).ToString("MM/yyyy");
                }
            }
            
            foreach (WC.ListItem item in ddl_EndMonth.Items)
            {
                if (!item.Text.Contains("ReportMonth"))
                {
                    item.Value = item.Text;
                    
                    item.Text = DateTime.Parse(item.Text).ToString("MM/yyyy");
                }
            }

            
            String[] arrListCodeParam4 = { "LookupWithSelect", "TeamClassification" };
            
            // Reuses arrListCodeParam for the names, with arrListCodeParam4 as the values.
            PhoenixUtils.sub_DropDownWithNumber(ddl_TeamClassification, "p10_List_LookupCode", arrListCodeParam, arrListCodeParam4);
            
            // Drops the fourth item, so this throws if the lookup returns fewer than four items.
            ddl_TeamClassification.Items.RemoveAt(3);
        }
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        // Parameters must be set before DataBind so the query runs with the current selections.
        sql_Primary.SelectParameters["BusinessAreaNo"].DefaultValue = ddl_BusinessArea.SelectedValue;
        
        sql_Primary.SelectParameters["AuditTypeNo"].DefaultValue = ddl_AuditType.SelectedValue;
        
        sql_Primary.SelectParameters["ReportMonthFrom"].DefaultValue = ddl_StartMonth.SelectedValue;
        
        sql_Primary.SelectParameters["ReportMonthTo"].DefaultValue = ddl_EndMonth.SelectedValue;
        
        sql_Primary.SelectParameters["TeamClassificationNo"].DefaultValue = ddl_TeamClassification.SelectedValue;
        
        dgv_Primary.DataBind();
        
        dgv_Primary.Visible = true;
    }

    protected void ibt_ExcelSMEQuestion_Click(object sender, ImageClickEventArgs e)
    {
        string filename = "Report_SME_QnA";

        WC.GridView dgv = dgv_Primary; 

        // An empty grid is not exported.
        if (dgv.Rows.Count > 0)
            PhoenixUtils.exportToExcel(dgv, filename);
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        WC.GridView dgv = dgv_Primary; 

        // Runs after each bind, including the one in btn_Go_Click, so the export panel appears
        // only when rows exist.
        if (dgv.Rows.Count <= 0)
            pnl_Excel_SMEQuestion.Visible = false;
        else
            pnl_Excel_SMEQuestion.Visible = true;
    }

    protected void ddl_EndMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A value of "0" on either list skips the check. Otherwise both stored date texts are
        // parsed, and an end month earlier than the start month moves the start to match it.
        if (ddl_EndMonth.SelectedValue != "0" && ddl_StartMonth.SelectedValue != "0")
            if ((Convert.ToDateTime(ddl_EndMonth.SelectedValue) < Convert.ToDateTime(ddl_StartMonth.SelectedValue)))
                ddl_StartMonth.SelectedValue = ddl_EndMonth.SelectedValue;
    }
}
