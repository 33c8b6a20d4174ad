using System;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using telririx;
using System.Data.SqlClient;

public partial class RPA_Report_Inventory : System.Web.UI.Page
{
  protected new DefaultProfile Profile
  {
    get { return (DefaultProfile)Context.Profile; }
  }

  protected new HttpApplication ApplicationInstance
  {
    get { return Context.ApplicationInstance; }
  }

  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {
      // get Menu Title from querystring
      try
      {
        // A missing MenuTitle throws here, so the label instead carries the parameter name as the
        // error text.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
      }
      catch (Exception)
      {
        lbl_ErrorMessage.Text = "MenuTitle";
      }

      try
      {
        // Set the last selected sample type through cookies
        if (Request.Cookies["Inventory_SampleType"].Value != null)
          dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Inventory_SampleType"].Value);
      }
      catch
      {
        // no cookies to retrieve the dropdown index
      }
    }
  }

  /// <summary>
  /// Left empty so the grid can be rendered outside the page form during the Excel export; the base
  /// check would throw instead.
  /// </summary>
  public override void VerifyRenderingInServerForm(Control control)
  {
    // Confirms that an HtmlForm control is rendered for the specified ASP.NET
    //    server control at run time. 

  }
  protected void ibtExcel_OnClick(object sender, EventArgs e)
  {
    // export Placeholder to Excel
    try
    {
      UtilsForPages.PageToExcel(ph_ExportToExcel, "Inventory_Report_" + DateTime.Today.ToShortDateString());
    }
    catch (Exception ex)
    {
      lbl_ErrorMessage.Text = ex.Message;
    }
  }

  // GridView Data Bound event handling (footer totals)
  protected void gvfooter_OnDataBound(object sender, EventArgs e)
  {
    GridView grd = (GridView)sender;
    // Totals are counted from column 1 to the last column.
    UtilsForGridview.CountTotal(grd, 1, grd.Columns.Count - 1);
  }

  // button click event handling
  protected void bt_OnCommand(object sender, CommandEventArgs e)
  {
    switch (e.CommandName)
    {
      case "Refresh":
        Refresh();
        break;
    }
  }

  // update data displayed when new item selected from dropdown list
  protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    // save sample type selection to cookies
    HttpCookie cookie = new HttpCookie("Inventory_SampleType");
    cookie.Value = dd_SampleType.SelectedIndex.ToString();
    // The chosen sample type is remembered for three days only; after that the dropdown falls back
    // to its first item.
    cookie.Expires = DateTime.Now.AddDays(3);
    Response.Cookies.Add(cookie);

    Refresh();
  }

  // refresh grids (update front-end data to database values)
  private void Refresh()
  {
    gv_SampleList.DataBind();
  }

  protected void gv_SampleList_SelectedIndexChanged(object sender, EventArgs e)
  {
    string[] sp_name = { "SampleNo", "ReportMonth", "Transaction", "SampleTypeNo", "UserNo" };
    // Same call as the release-all button except SampleNo: here it is the selected row's key, so
    // this path releases one sample; Transaction "5" is shared by both.
    string[] sp_values = { gv_SampleList.SelectedValue.ToString(), ddd_Month.SelectedValue.ToString(), "5", dd_SampleType.SelectedValue.ToString(), Session["SAMUserNo"].ToString() };
    PhoenixUtils.sub_StoredProcedure_NonQuery("RPA_Report_Inventory", sp_name, sp_values);

    gv_SampleList.DataBind();
  }
  protected void bt_SaveHoldReason_Click(object sender, EventArgs e)
  {
    string[] sp_name = { "SampleNo", "ReportMonth", "Transaction", "SampleTypeNo", "UserNo" };
    // SampleNo "0" with Transaction "5" is what tells the stored procedure to release every sample
    // for the chosen month and type, not one row.
    string[] sp_values = { "0", ddd_Month.SelectedValue.ToString(), "5", dd_SampleType.SelectedValue.ToString(), Session["SAMUserNo"].ToString() };
    PhoenixUtils.sub_StoredProcedure_NonQuery("RPA_Report_Inventory", sp_name, sp_values);

    gv_SampleList.DataBind();
  }
}
