/*
 * Code-behind for an assessment report page whose multiview switches between a main group list
 * (view 0), a trainee view (view 1) and a question view (view 2). On the first request it fills
 * two list boxes through PhoenixUtils from the same "p14_Report_Assessment" source: "AN" rows for
 * assessments and "CN" rows for classes, filtered by the active checkbox. Selected list items are
 * copied into hidden fields and summary labels. A command on a main grid row stores that row's
 * GroupNo in hf_ClassNo and opens the trainee or question view. Footer totals and percentage
 * ratios are filled in after binding, and the Excel button exports the panel of whichever view is
 * active.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Generic;


public partial class p14_Report_Inventory : System.Web.UI.Page
{
    protected DefaultProfile Profile
    {
        // Casts through object so the profile from the current HttpContext can be returned as
        // DefaultProfile.
        get { return (DefaultProfile)(object)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so postbacks keep the list items and selections held in
        // ViewState.
        if (!IsPostBack)
        {
            try
            {
                if (Request.QueryString["MenuTitle"] != null)
                {
                    // Encoded because the query string value is shown as label text.
                    lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
                }
                else
                {
                    lbl_MenuTitle.Text = "Assessment Report";
                }
            }
            catch (Exception)
            {

                lbl_ErrorMessage.Text = "MenuTitle";
            }

            string[] ColNames;
            string[] ColValues;

            ColNames = new string[] { "Transaction", "Status" };
            // bool.ToString gives "True" or "False" as the Status value.
            ColValues = new string[] { "AN", cb_Active.Checked.ToString() };
            PhoenixUtils.sub_ListBoxWithCode(lb_Assessment, "p14_Report_Assessment", ColNames, ColValues);

            ColNames = new string[] { "Transaction", "Status" };
            ColValues = new string[] { "CN", cb_Active.Checked.ToString() };
            PhoenixUtils.sub_ListBoxWithCode(lb_Class, "p14_Report_Assessment", ColNames, ColValues);
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // Views 0, 1 and 2 map to pn_Main, pn_Trainee and pn_Question; any other view index
            // exports nothing.
            if (mvv_Report_Inventory.ActiveViewIndex == 0)
            {
                // ToShortDateString follows the current culture, so the exported file name's date
                // format varies with it.
                UtilsForPages.PageToExcel(pn_Main, "Main_Assessment_Report_" + DateTime.Today.ToShortDateString());
            }
            else if (mvv_Report_Inventory.ActiveViewIndex == 1)
            {
                UtilsForPages.PageToExcel(pn_Trainee, "Trainee_Assessment_Report_" + DateTime.Today.ToShortDateString());
            }
            else if (mvv_Report_Inventory.ActiveViewIndex == 2)
            {
                UtilsForPages.PageToExcel(pn_Question, "Question_Assessment_Report_" + DateTime.Today.ToShortDateString());
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }


    protected void gv_Report_Inventory_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Sort commands carry a sort expression, not a row index, so they must skip the
        // Convert.ToInt32 below.
        if (e.CommandName != "Sort")
        {
            gv_Report_Inventory.SelectedIndex = Convert.ToInt32(e.CommandArgument);

            int I = gv_Report_Inventory.SelectedIndex;
            hf_ClassNo.Value = gv_Report_Inventory.DataKeys[I]["GroupNo"].ToString();

            switch (e.CommandName)
            {
                case "NumberOfTrainees":
                    mvv_Report_Inventory.ActiveViewIndex = 1;
                    // Clearing the selection keeps the nested grid hidden until a trainee row is
                    // picked again.
                    gv_Trainee.SelectedIndex = -1;
                    gv_Trainee_Question.Visible = false;
                    break;
                case "NumberOfQuestions":
                    mvv_Report_Inventory.ActiveViewIndex = 2;
                    gv_Question.SelectedIndex = -1;
                    gv_Question_Trainee.Visible = false;
                    break;
                default:
                    break;
            }
            // Combines the selected row's key with the command, for example "12_NumberOfTrainees".
            hf_ExcelName.Value = gv_Report_Inventory.SelectedValue.ToString() + "_" + e.CommandName;
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "BackTotheList":
                gv_Report_Inventory.SelectedIndex = -1;
                mvv_Report_Inventory.ActiveViewIndex = 0;
                // Rebinds the main grid so its rows and footer totals are rebuilt on return to the
                // list.
                gv_Report_Inventory.DataBind();
                break;
            default:
                break;
        }
    }

    protected void cb_Active_CheckedChanged(object sender, EventArgs e)
    {
        string[] ColNames = new string[] { "Transaction", "Status" };
        // Items are cleared before refilling so the new "AN"/"CN" rows replace the old ones rather
        // than adding to them.
        lb_Assessment.Items.Clear();
        PhoenixUtils.sub_ListBoxWithCode(lb_Assessment, "p14_Report_Assessment", ColNames, new string[] { "AN", cb_Active.Checked.ToString() });
        lb_Class.Items.Clear();
        PhoenixUtils.sub_ListBoxWithCode(lb_Class, "p14_Report_Assessment", ColNames, new string[] { "CN", cb_Active.Checked.ToString() });
        // Rebuilds the hidden fields and labels from whatever is selected after the lists were
        // refilled.
        sub_ListBox_Assessment(true);
        sub_ListBox_Class(true);
    }

    protected void btn_RefreshAssessments_Click(object sender, EventArgs e)
    {
        sub_ListBox_Assessment(true);
    }
    protected void btn_RefreshClasses_Click(object sender, EventArgs e)
    {
        sub_ListBox_Class(true);
    }

    /// <summary>
    /// Writes selected values into hf_AssessmentList joined by "," (values 3 and 7 give "3,7") and
    /// their texts into the label joined by ", "; with nothing selected both become empty strings.
    /// </summary>
    protected void sub_ListBox_Assessment(bool refresh)
    {
        {
            List<String> Items = new List<String>();
            List<String> Codes = new List<String>();

            foreach (ListItem item in lb_Assessment.Items)
            {
                if (item.Selected)
                {
                    Items.Add(item.Value);
                    Codes.Add(item.Text);
                }
            }
            hf_AssessmentList.Value = string.Join(",", Items);

            lbl_AssessmenteList.Text = HttpUtility.HtmlEncode(string.Join(", ", Codes));
        }
    }

    /// <summary>
    /// Same as the assessment version, but reads lb_Class and writes hf_ClassList and
    /// lbl_ClassList.
    /// </summary>
    protected void sub_ListBox_Class(bool refresh)
    {
        {
            List<String> Items = new List<String>();
            List<String> Codes = new List<String>();

            foreach (ListItem item in lb_Class.Items)
            {
                if (item.Selected)
                {
                    Items.Add(item.Value);
                    Codes.Add(item.Text);
                }
            }
            hf_ClassList.Value = string.Join(",", Items);

            lbl_ClassList.Text = HttpUtility.HtmlEncode(string.Join(", ", Codes));
        }
    }

    protected void gv_Question_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Shows the per-question trainee grid only once a question row is selected.
        gv_Question_Trainee.Visible = true;
    }

    protected void gv_Trainee_SelectedIndexChanged(object sender, EventArgs e)
    {
        gv_Trainee_Question.Visible = true;
    }

    /// <summary>
    /// Only when there are rows: footer cells 4 and 5 are read as decimals after CountTotal runs,
    /// and cell 6 gets cell 4 divided by their sum. For example, 30 and 10 give 0.75, shown as
    /// "75.00%". A zero sum leaves cell 6 blank rather than dividing by zero.
    /// </summary>
    protected void gv_Report_Inventory_DataBound(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;

        if (gv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(gv, 4, 5);

            if (Convert.ToDecimal(gv.FooterRow.Cells[4].Text)
               + Convert.ToDecimal(gv.FooterRow.Cells[5].Text) > 0)
            {
                decimal DE = Convert.ToDecimal(gv.FooterRow.Cells[4].Text)
                    / (Convert.ToDecimal(gv.FooterRow.Cells[4].Text)
                    + Convert.ToDecimal(gv.FooterRow.Cells[5].Text));
                gv.FooterRow.Cells[6].Text = DE.ToString("0.00%");
            }
            else
            {
                gv.FooterRow.Cells[6].Text = "";
            }
        }
    }
    /// <summary>
    /// Same footer logic as the main grid, shifted to columns 1 and 2, with the ratio placed in
    /// cell 3.
    /// </summary>
    protected void gv_Trainee_DataBound(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;

        if (gv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(gv, 1, 2);

            if (Convert.ToDecimal(gv.FooterRow.Cells[1].Text)
               + Convert.ToDecimal(gv.FooterRow.Cells[2].Text) > 0)
            {
                decimal DE = Convert.ToDecimal(gv.FooterRow.Cells[1].Text)
                    / (Convert.ToDecimal(gv.FooterRow.Cells[1].Text)
                    + Convert.ToDecimal(gv.FooterRow.Cells[2].Text));
                gv.FooterRow.Cells[3].Text = DE.ToString("0.00%");
            }
            else
            {
                gv.FooterRow.Cells[3].Text = "";
            }
        }
    }

    /// <summary>
    /// Left empty so that rendering the report panels for export does not throw the usual ASP.NET
    /// error for controls rendered outside a server form.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

}
