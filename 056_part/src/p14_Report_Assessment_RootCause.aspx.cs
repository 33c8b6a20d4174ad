/*
 * Drives a filtered assessment trending report. On first load it sets the title and default
 * choices and fills two list boxes. On the Search command it joins each list box's selected values
 * into a comma-separated string in a hidden field, copies those strings and the two date text
 * boxes into the data source's select parameters, and rebinds the grid. After the query runs, a
 * row-count output parameter may raise a warning, and after binding each row gets a client-side
 * click handler and an optional outlier image. The Excel button exports the currently bound grid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class p14_Report_Assessment_RootCause : System.Web.UI.Page, IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected HiddenField hf_SampleTypeList;
    protected HiddenField hf_PlatformList;
    protected HiddenField hf_AssessmentList;
    protected HiddenField hf_LocationList;
    protected HiddenField hf_CategoryList;
    protected HiddenField hf_QuestionList;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending;
    protected ScriptManager SM_Report;
    protected Label lbl_SampleType;
    protected Sam3_Controls.CodeListListBox cldd_SampleType;
    protected Label lbl_Platform;
    protected Sam3_Controls.CodeListListBox cldd_Platform;
    protected Label lbl_Assessment;
    protected ListBox ddl_Assessment;
    protected Label lbl_Location;
    protected Sam3_Controls.CodeListListBox cldd_Location;
    protected Label lbl_Category;
    protected Sam3_Controls.CodeListListBox ddl_Category;
    protected Label lbl_Questions;
    protected ListBox ddl_Questions;
    protected UpdateProgress Ups_Wait;
    protected Label Label1;
    protected ImageButton ibt_StartDate;
    protected AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected TextBox txt_StartDate;
    protected Label Label2;
    protected ImageButton ibt_EndDate;
    protected AjaxControlToolkit.CalendarExtender cal_EndDate;
    protected TextBox txt_EndDate;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_Result;
    protected Button bt_Search;
    protected Label lbl_Title;
    protected Panel pn_Search;
    protected Label lbl_ClaimCount_ErrorTrending;
    protected ImageButton ibt_Excel;
    protected HyperLink hl_ViewExcel;
    protected GridView gv_ErrorTrending;
    protected Panel pn_ErrorTrending;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;

    protected DefaultProfile Profile
    {
        get { return ((DefaultProfile)(this.Context.Profile)); }
    }
    
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;

        }
    }
    #region Page Load

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The query-string title is HTML-encoded before display; when it is absent, a fixed
            // default title is used.
            lbl_MenuTitle.Text = Request.QueryString["MenuTitle"] != null ? HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]) : "Assessment Trending Report";
            clrbl_Result.SelectedValue = "0";
            // Both list boxes load from the same code key and differ only by the Option value, "2"
            // for assessments and "3" for questions.
            PhoenixUtils.sub_ListBoxWithCode(ddl_Assessment, "p14_Report_AssessmentRootCause", new string[] { "Option" }, new string[] { "2" });
            PhoenixUtils.sub_ListBoxWithCode(ddl_Questions, "p14_Report_AssessmentRootCause", new string[] { "Option" }, new string[] { "3" });
        }
    }
    #endregion
    #region Overrides

    /// <summary>
    /// The empty body suppresses the framework check that a control renders inside a server form,
    /// so rendering the grid on its own does not throw.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }
    #endregion
    #region ButtonEvents

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        if (e.CommandName == "Search")
        {

            // These calls must run before the parameter assignments below, which read the hidden
            // fields rather than the list boxes.
            setHiddenFieldList(cldd_SampleType, hf_SampleTypeList);
            setHiddenFieldList(cldd_Platform, hf_PlatformList);
            setHiddenFieldList(ddl_Assessment, hf_AssessmentList);
            setHiddenFieldList(cldd_Location, hf_LocationList);
            setHiddenFieldList(ddl_Category, hf_CategoryList);
            setHiddenFieldList(ddl_Questions, hf_QuestionList);

            sql_gvErrorTrending.SelectParameters["SampleTypeNo"].DefaultValue = hf_SampleTypeList.Value;
            sql_gvErrorTrending.SelectParameters["PlatformNo"].DefaultValue = hf_PlatformList.Value;
            // The dates go to the query as raw text box content, with no parsing or validation
            // here.
            sql_gvErrorTrending.SelectParameters["FromMonth"].DefaultValue = txt_StartDate.Text;
            sql_gvErrorTrending.SelectParameters["ToMonth"].DefaultValue = txt_EndDate.Text;
            sql_gvErrorTrending.SelectParameters["AssessmentFormNo"].DefaultValue = hf_AssessmentList.Value;
            sql_gvErrorTrending.SelectParameters["LocationNo"].DefaultValue = hf_LocationList.Value;
            sql_gvErrorTrending.SelectParameters["CategoryNo"].DefaultValue = hf_CategoryList.Value;
            sql_gvErrorTrending.SelectParameters["QuestionNo"].DefaultValue = hf_QuestionList.Value;

            // Rebinding runs the select with the parameter values just set.
            gv_ErrorTrending.DataBind();
        }
    }
 
    /// <summary>
    /// Joins the values of the selected items in list order, e.g. selected values "4" and "9" give
    /// "4,9"; with nothing selected the field becomes an empty string.
    /// </summary>
    protected void setHiddenFieldList(ListBox lb, HiddenField hf)
    {
        List<string> list = new List<string>();
        foreach (ListItem item in lb.Items)
        {
            if(item.Selected)
                list.Add(item.Value);
        }
        hf.Value = string.Join(",", list);
    }
    #endregion

    #region Gridview Events
    protected void gvErrorTrending_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gv in gv_ErrorTrending.Rows)
        {
            // A failure in one row, such as a missing control, leaves that row as it is and the
            // loop continues with the next row.
            try
            {
                LinkButton lbt_ClaimID = (LinkButton)gv.FindControl("lbt_ClaimID");
                // The row's data key is passed to the client function, and "return false" stops
                // the link from posting back.
                lbt_ClaimID.OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrending.DataKeys[gv.RowIndex].Value.ToString() + "'); return false;";

                CheckBox cbOutlier = (CheckBox)gv.FindControl("cb_Outlier");
                // The image is made visible only for checked rows; other rows keep the visibility
                // set in markup.
                if (cbOutlier.Checked)
                {
                    Image imgOutlier = (Image)gv.FindControl("img_Outlier");
                    imgOutlier.Visible = true;
                }
            }
            catch { }
        }
    }
    #endregion

    #region Sql DataSource Events
    protected void sqlgvErrorTrending_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        String ReturnRowCount;
        // The output parameter is compared as text, so only an exact value of "5000" shows the
        // warning; 4999 or any other value leaves the label unchanged.
        ReturnRowCount = e.Command.Parameters["@ReturnRowCount"].Value.ToString();
        if (ReturnRowCount == "5000")
            lbl_ClaimCount_ErrorTrending.Text = "Refine the search criteria. Your search returned more than 5000 results.<br />";

    }
    #endregion
  
    protected void ibtExcel_OnClick(Object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "onscreen":
                    // The file name ends with today's date in the current culture's short format.
                    // Any command name other than "onscreen" does nothing.
                    UtilsForGridview.ExportToExcel(gv_ErrorTrending, "ErrorTrending_" + DateTime.Today.ToShortDateString());
                    break;

            }
        }
        catch (Exception s)
        {
            // Export errors are shown to the user instead of being thrown.
            lbl_ErrorMessage.Text = s.Message;
        }
    }
    protected void cldd_Location_OnDataBound(object sender, EventArgs e)
    {
        // The item is added after binding, so it appears last with value "-1". When selected, it
        // goes into the LocationNo list like any other location.
        cldd_Location.Items.Add(new ListItem("No Location", "-1"));
    }
}
