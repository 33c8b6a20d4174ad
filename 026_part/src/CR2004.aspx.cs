/*
 * Lists samples filtered by three code-list dropdowns and exports the query result as a
 * downloadable text file. Each dropdown change stores its selected index in a three-day cookie,
 * and the first non-postback load restores the indexes from those cookies. The export panel
 * appears only when the grid is bound with rows. Export calls the same data source twice, first
 * for the file name and then for the data rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.IO;
using telririx;
using Sam3_Controls;


public partial class CR2004 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle query value throws, and the error label then shows
                // "MenuTitle".
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            //===========[ SET CONTROL FROM COOKIE ]========================
            try
            {
                if (Request.Cookies["SampleList_SampleType"].Value != null)
                {
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleList_SampleType"].Value);
                }
                if (Request.Cookies["SampleList_SampleLevel"].Value != null)
                {
                    cldd_SampleLevel.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleList_SampleLevel"].Value);
                }
                if (Request.Cookies["SampleList_Platform"].Value != null)
                {
                    cldd_Platform.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleList_Platform"].Value);
                }
            }
            catch
            {
                cldd_SampleType.Focus();
            }
        }

    }
    #region Grid Event
    protected void gvSampleList_OnDataBound(object sender, EventArgs e)
    {
        if (gv_SampleList.Rows.Count > 0)
        {
            pn_Export.Visible = true;
        }
        else
        {
            pn_Export.Visible = false;
        }
    }
    #endregion
    #region CodeListDropDown Event

    protected void cldd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CodeListDropDown Cld = (CodeListDropDown)sender;
        // The cookie name comes from the dropdown's category value, so each dropdown writes its
        // own cookie.
        string CldID = "SampleList_" + Cld.CategoryValue.ToString();

        HttpCookie cookie = new HttpCookie(CldID);
        cookie.Value = Cld.SelectedIndex.ToString();
        cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie);
    }
    #endregion
    #region EXPORT TO TEXT
    public void bt_OnCommand(object sender, CommandEventArgs e)
    {
        ExportToText();
    }

    private void ExportToText()
    {
        // GET FILE NAME = 'G'
        ((SqlDataSource)sql_FileExport).SelectParameters["Transaction"].DefaultValue = "G";
        DataView dv = (DataView)sql_FileExport.Select(DataSourceSelectArguments.Empty);
        string FileName = "";
        // The "G" call must return at least one row; its first row's FileName names the download.
        FileName = dv.Table.Rows[0]["FileName"].ToString();
        // GET QUERY DATA = 'F'
        ((SqlDataSource)sql_FileExport).SelectParameters["Transaction"].DefaultValue = "F";
        dv = (DataView)sql_FileExport.Select(DataSourceSelectArguments.Empty);

        StringBuilder sb = new StringBuilder();

        // Each row becomes one line with column values joined without separators, e.g. "AB" and
        // "12" give "AB12".
        for (int i = 0; i < dv.Table.Rows.Count; i++)
        {
            for (int j = 0; j < dv.Table.Columns.Count; j++)
            {
                sb.Append(dv.Table.Rows[i][j].ToString());
            }
            sb.AppendLine();
        }

        Response.Clear();
        Response.AddHeader("content-disposition", "attachment;filename=" + FileName);
        Response.Charset = "";
        Response.ContentType = "application/vnd.text";
        StringWriter stringWrite = new StringWriter();
        HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
        Response.Write(sb.ToString());

        // Ending the response stops the page from appending its HTML to the file.
        Response.End();
    }
    #endregion
}
