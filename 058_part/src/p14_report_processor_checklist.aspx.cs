/*
 * Builds a filterable processor checklist report page. On first load it fills the claim manager
 * and checklist title list boxes, and cascading handlers refill the processor and topic lists when
 * their parent selections change. Multi-select list boxes are flattened into comma-separated
 * hidden field values, which then supply the grid's data source parameters on Search. The grid can
 * be exported to Excel, and an export exception is shown in an error label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;

public partial class p14_Report_Processor_Checklist : System.Web.UI.Page
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The query string title is HTML-encoded before it is placed in the label; when it is
            // absent, the fixed default title is shown.
            lbl_MenuTitle.Text = Request.QueryString["MenuTitle"] != null ? HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"])
                : "OJT/250K Processor Checklist Report";
            // The Option value picks which list the shared call returns: "2" for claim managers
            // here, "4" for checklist titles filtered by the current status and sample type, and
            // "3" and "5" below for processors and topics.
            PhoenixUtils.sub_ListBoxWithCode(ddl_ClaimManager, "p14_Report_ProcessorChecklist",
                new string[1] { "Option" }, new string[1] { "2" });
            PhoenixUtils.sub_ListBoxWithCode(ddl_ChecklistTitle, "p14_Report_ProcessorChecklist",
                new string[3] { "Option", "CurrentStatus", "SampleTypeNo" }, new string[3] { "4", rbt_SelectStatus.SelectedValue, cldd_SampleType.SelectedValue });
        }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (e.CommandName == "Search")
        {
            // Each multi-select box is flattened first, because the select parameters below read
            // the hidden field values rather than the list boxes.
            setHiddenFieldList(cldd_Platform, hf_PlatformList);
            setHiddenFieldList(ddl_ClaimManager, hf_ClaimManagerList);
            setHiddenFieldList(ddl_ProcessorName, hf_ProcessorNameList);
            setHiddenFieldList(cldd_Location, hf_LocationList);
            setHiddenFieldList(ddl_ChecklistTitle, hf_CheckListTitle);
            setHiddenFieldList(ddl_ChecklistTopics, hf_CheckListTopics);
            sql_gvProcessorChecklist.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
            sql_gvProcessorChecklist.SelectParameters["PlatformNo"].DefaultValue = hf_PlatformList.Value;
            sql_gvProcessorChecklist.SelectParameters["FromMonth"].DefaultValue = txt_StartDate.Text;
            sql_gvProcessorChecklist.SelectParameters["ToMonth"].DefaultValue = txt_EndDate.Text;
            sql_gvProcessorChecklist.SelectParameters["ClaimManager"].DefaultValue = hf_ClaimManagerList.Value;
            sql_gvProcessorChecklist.SelectParameters["ProcessorName"].DefaultValue = hf_ProcessorNameList.Value;
            sql_gvProcessorChecklist.SelectParameters["CheckListNo"].DefaultValue = hf_CheckListTitle.Value;
            sql_gvProcessorChecklist.SelectParameters["LocationNo"].DefaultValue = hf_LocationList.Value;
            sql_gvProcessorChecklist.SelectParameters["QuestionNo"].DefaultValue = hf_CheckListTopics.Value;
            // Binding after the DefaultValue assignments makes the grid run its select with the
            // new filters.
            gv_ProcessorChecklist.DataBind();

        }
    }
    /// <summary>
    /// Joins the values of every selected item in list order; for example, selected items with
    /// values 3 and 7 give "3,7", and no selection gives an empty string.
    /// </summary>
    protected void setHiddenFieldList(ListBox lb, HiddenField hf)
    {
        List<string> SelectedList = new List<string>();
        foreach (ListItem LItem in lb.Items)
        {
            if (LItem.Selected)
            {
                SelectedList.Add(LItem.Value);
            }
        }
        hf.Value = String.Join(",", SelectedList);
    }

    protected void ibtExcel_OnClick(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "onscreen":
                    // Only the "onscreen" command exports, and other command names do nothing; the
                    // file name ends with today's date in the current culture's short date format.
                    UtilsForGridview.ExportToExcel(gv_ProcessorChecklist, "ProcessorChecklist_" + DateTime.Today.ToShortDateString());
                    break;
            }
         }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    protected void cldd_Location_OnDataBound(object sender, EventArgs e)
    {
        // Added in the DataBound handler so the "No Location" entry with value -1 follows the
        // bound items.
        cldd_Location.Items.Add(new ListItem("No Location", "-1"));
    }
    protected void rbt_SelectStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        PhoenixUtils.sub_ListBoxWithCode(ddl_ChecklistTitle, "p14_Report_ProcessorChecklist",
            new string[3] { "Option", "CurrentStatus", "SampleTypeNo" }, new string[3] { "4", rbt_SelectStatus.SelectedValue, cldd_SampleType.SelectedValue });
        // Topics are refreshed after the title list is reloaded so that they follow the new
        // titles; the null arguments are passed because the handler does not read sender or args.
        btn_Refresh_Click_CLT(null, null);
    }
    protected void cldd_SampleType_SelectedIndexChanged(object sender, EventArgs e)
    {
        PhoenixUtils.sub_ListBoxWithCode(ddl_ChecklistTitle, "p14_Report_ProcessorChecklist",
            new string[3] { "Option", "CurrentStatus", "SampleTypeNo" }, new string[3] { "4", rbt_SelectStatus.SelectedValue, cldd_SampleType.SelectedValue });
        // Same reload as the status handler, so a sample type change also narrows the titles and
        // then the topics.
        btn_Refresh_Click_CLT(null, null);
    }
    protected void btn_Refresh_Click_CM(object sender, EventArgs e)
    {
        // Cleared first so the reload starts from an empty processor list.
        ddl_ProcessorName.Items.Clear();
        // The hidden field is rebuilt from the current manager selection because its value is the
        // ClaimManager argument for option 3.
        setHiddenFieldList(ddl_ClaimManager, hf_ClaimManagerList);
        PhoenixUtils.sub_ListBoxWithCode(ddl_ProcessorName, "p14_Report_ProcessorChecklist",
                new string[2] { "Option", "ClaimManager" }, new string[2] { "3", hf_ClaimManagerList.Value });
    }
    protected void btn_Refresh_Click_CLT(object sender, EventArgs e)
    {
        ddl_ChecklistTopics.Items.Clear();
        // The hidden field is rebuilt from the current title selection because its value supplies
        // CheckListNo for the option 5 topic query.
        setHiddenFieldList(ddl_ChecklistTitle, hf_CheckListTitle);
        PhoenixUtils.sub_ListBoxWithCode(ddl_ChecklistTopics, "p14_Report_ProcessorChecklist",
            new string[2] { "Option", "CheckListNo" }, new string[2] { "5", hf_CheckListTitle.Value });
    }
       
    
}
