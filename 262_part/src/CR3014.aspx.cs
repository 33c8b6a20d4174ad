/*
 * Drives a sample search page: the search filters restore their choices from cookies and save them
 * again, a selected search row opens a trending detail view, and that view's month range search
 * fills a trending grid. Page_Load restores the four filter indexes that mvSample_SearchedSample
 * writes, so the cookie names in both places must match. Selecting a sample binds the month and
 * claim type dropdowns for that sample's group, and bt_subSearch_OnClick binds the trending grid
 * only when the month range check passes. Once the grid is bound, its column headers and visible
 * columns depend on the sample type and on a conversion date looked up in a code list table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using telririx;

public partial class CR3014 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The menu title comes from the query string and is HTML-encoded, so any markup in it
        // shows as plain text.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);

        this.tb_SearchBox.Focus();
        
        // Filters are restored only on the first request; on postbacks the dropdowns keep the
        // user's current choices from view state.
        if (!IsPostBack)
        {
            // Each restore has its own try block. A missing cookie makes the indexer return null
            // and .Value throw, and a non-numeric or out-of-range index also throws, so that
            // dropdown keeps its default and the other three are still restored.
            try
            {
                if (Request.Cookies["Sample_SampleType"].Value != null)
                {
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleType"].Value);
                }
            }
            catch
            { }

            try
            {
                if (Request.Cookies["Sample_SampleLevel"].Value != null)
                {
                    cldd_SampleLevel.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleLevel"].Value);
                }
            }
            catch
            { }

            try
            {
                if (Request.Cookies["Sample_SampleClass"].Value != null)
                {
                    cldd_SampleClass.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleClass"].Value);
                }
            }
            catch
            { }


            try
            {
                if (Request.Cookies["Sample_SampleGroup"].Value != null)
                {
                    cldd_SampleGroup.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleGroup"].Value);
                }
            }
            catch
            { }

        }
    }

    /// <summary>
    /// Verifies that the control is rendered.  Used to enable printing
    /// of GridViews, etc.
    /// </summary>
    /// <param name="control"></param>
    public override void VerifyRenderingInServerForm(Control control)
    {
        //Allows printing/rendering without the Form tags
    }

    /// <summary>
    /// Common SQL Exception handling
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Setting ExceptionHandled stops a data source error from becoming an unhandled page
        // error; the message shows in the error label instead.
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }

    /// <summary>
    /// Event call from main view
    /// </summary>
    protected void mvSample_SearchedSample(object sender, EventArgs e)
    {
        try
        {
            // Returns to the search list view (index 0), hides the back link and clears any grid
            // selection.
            this.mv_Sample.ActiveViewIndex = 0;
            lbt_BackTotheList.Visible = false;
            gv_SearchedSample.SelectedIndex = -1;

            // Each filter's selected index goes into its own cookie, which expires three days from
            // now.
            HttpCookie myCookie_SampleType = new HttpCookie("Sample_SampleType");
            myCookie_SampleType.Value = cldd_SampleType.SelectedIndex.ToString();
            myCookie_SampleType.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(myCookie_SampleType);

            HttpCookie myCookie_SampleLevel = new HttpCookie("Sample_SampleLevel");
            myCookie_SampleLevel.Value = cldd_SampleLevel.SelectedIndex.ToString();
            myCookie_SampleLevel.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(myCookie_SampleLevel);

            HttpCookie myCookie_SampleClass = new HttpCookie("Sample_SampleClass");
            myCookie_SampleClass.Value = cldd_SampleClass.SelectedIndex.ToString();
            myCookie_SampleClass.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(myCookie_SampleClass);

            HttpCookie myCookie_SampleGroup = new HttpCookie("Sample_SampleGroup");
            myCookie_SampleGroup.Value = cldd_SampleGroup.SelectedIndex.ToString();
            myCookie_SampleGroup.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(myCookie_SampleGroup);

            // Level and class only apply when the type value is "1". Otherwise both are disabled
            // and cleared. The cookies above are already written by then, so they keep the indexes
            // from before the clearing.
            if (cldd_SampleType.SelectedValue == "1")
            {
                cldd_SampleLevel.Enabled = true;
                cldd_SampleClass.Enabled = true;
            }
            else
            {
                cldd_SampleLevel.Enabled = false;
                cldd_SampleClass.Enabled = false;
                cldd_SampleLevel.SelectedIndex = -1;
                cldd_SampleClass.SelectedIndex = -1;
            }
        }
        catch(Exception ex)
        {
            lbl_ErrorMessage.Text = "mvSample_SearchedSample: " + ex.Message;
        }
    }
     
    /// <summary>
    /// Selected sample 
    /// </summary>
    protected void gvSearchedSample_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            GridView gv = (GridView)sender;
            // The group number is read from the selected row's data keys, so SampleGroupNo must be
            // one of the grid's key names.
            string sampleGroupNo = gv.DataKeys[gv.SelectedIndex].Values["SampleGroupNo"].ToString();
            this.dd_FromMonth.DataBind();
            this.dd_ToMonth.DataBind();

            // The condition is added to the claim type lookup, and single quotes are doubled to
            // keep the value inside the literal. For example, A'1 becomes " AND Option1 = 'A''1'
            // ORDER BY LookUpTitle".
            this.cldd_ClaimType.ExtraCondition = " AND Option1 = '" + sampleGroupNo.Replace("'", "''") + "' ORDER BY LookUpTitle";
            this.cldd_ClaimType.DataBind();

            // View 1 holds the trending detail; the back link and the header form view become
            // visible with it.
            this.mv_Sample.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;

            this.fv_SampleHeader.Visible = true;
        }
        catch(Exception ex)
        {
            lbl_ErrorMessage.Text = "gvSearchedSample_OnSelectedIndexChanged: " + ex.Message;
        }
    }

    protected void sql_gv_SampleTrending_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // The count comes back as an output parameter and is compared as text. Exactly "5000" is
        // taken as the cap and shows the refine message; any other value, such as "42", shows "42
        // Record(s) Found.".
        string lv_ReturnRowCount = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (lv_ReturnRowCount == "5000")
        {
            this.lbl_MoreThan5000_ETR.Text = "Refine the search criteria. Your search returned more than 5000 results.<br />";
        }
        else
        {
            this.lbl_MoreThan5000_ETR.Text = (lv_ReturnRowCount + " Record(s) Found.<br /><br />");
        }

        // A DBNull value passes this null check, and its ToString sets the title to an empty
        // string.
        if (e.Command.Parameters["@ReturnMessage"].Value != null)
            lbl_Title.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
    }

    protected void cv_CheckRange_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            // The range is valid only when the from month is not later than the to month and both
            // fall in the same calendar year. November to February of the next year fails on the
            // year test, and an unparsable value fails through the catch.
            if (Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString()) <= Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()))
            {
                DateTime fromMonth = Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString());
                DateTime toMonth = Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString());

                if (fromMonth.Year == toMonth.Year)
                {
                    args.IsValid = true;
                }
                else
                {
                    args.IsValid = false;
                }
            }
            else
            {
                args.IsValid = false;
            }
        }
        catch
        {
            args.IsValid = false;
        }
    }

    protected void gv_SampleTrending_OnDataBound(object sender, EventArgs e)
    {
        string claimID;
        // Each claim link opens the audit popup on the client with the row's key, and "return
        // false" stops the postback. Rows whose key or link is missing are skipped by the empty
        // catch.
        foreach(GridViewRow row in gv_SampleTrending.Rows)
        {
            try
            {
                claimID = gv_SampleTrending.DataKeys[row.RowIndex].Value.ToString();

                 LinkButton lbt_ClaimID = (LinkButton)row.FindControl("lbt_ClaimID");
                 lbt_ClaimID.OnClientClick = "ShowClaimAuditInfo('" + claimID + "'); return false;";
            }
            catch
            { }
        }

        // Columns are addressed by position, so reordering columns in the grid markup changes
        // which headers and columns these lines affect.
        if (cldd_SampleType.SelectedValue == "8")
        {
            gv_SampleTrending.Columns[6].HeaderText = "Vendor UP";
            gv_SampleTrending.Columns[7].HeaderText = "Vendor OP";
        }
        else
        {
            gv_SampleTrending.Columns[6].HeaderText = "UnderPaid";
            gv_SampleTrending.Columns[7].HeaderText = "OverPaid";
        }

        // Returns 'New' when the from month, converted to smalldatetime, is after the
        // ConversionDate entry's Option1, and 'Old' otherwise, including when the two are equal.
        string sql_checkOldorNew = "Select (CASE WHEN CONVERT(SMALLDATETIME,(@FromMonth))  > Option1 THEN 'New' ELSE 'Old' END) OldorNew " +
                                    " From smart.sam_system_CodeList SCL Where LookUpCategory = 'ConversionDate'";

        string oldorNew;
        string conString = PhoenixUtils.MyConnectionString;
        using (SqlConnection connection = new SqlConnection(conString))
        {
            SqlCommand command = new SqlCommand(sql_checkOldorNew, connection);
            command.Parameters.AddWithValue("@FromMonth", dd_FromMonth.SelectedValue);
            command.Connection.Open();
            // CloseConnection closes the connection when the reader closes; the using block also
            // disposes it.
            SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
            reader.Read();
            oldorNew = reader["OldorNew"].ToString();
            // "Old" periods show columns 12 and 13 and hide 14 to 16; "New" periods do the
            // reverse.
            if (oldorNew == "Old")
            {
                gv_SampleTrending.Columns[12].Visible = true;
                gv_SampleTrending.Columns[13].Visible = true;

                gv_SampleTrending.Columns[14].Visible = false;
                gv_SampleTrending.Columns[15].Visible = false;
                gv_SampleTrending.Columns[16].Visible = false;
            }
            else
            {
                gv_SampleTrending.Columns[12].Visible = false;
                gv_SampleTrending.Columns[13].Visible = false;

                gv_SampleTrending.Columns[14].Visible = true;
                gv_SampleTrending.Columns[15].Visible = true;
                gv_SampleTrending.Columns[16].Visible = true;
            }
        }

    }

    protected void bt_subSearch_OnClick(object sender, EventArgs e)
    {
        // The ToMonth parameter gets the selected month before the grid binds. When the range is
        // invalid, the parameter is emptied and the grid is not rebound.
        if (cv_Range.IsValid)
        {
            ((sql_gv_SampleTrending as SqlDataSource).SelectParameters["ToMonth"] as Parameter).DefaultValue = dd_ToMonth.SelectedValue;
            gv_SampleTrending.DataBind();
        }
        else
        {
            ((sql_gv_SampleTrending as SqlDataSource).SelectParameters["ToMonth"] as Parameter).DefaultValue = "";
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The export file name ends with the header form view's selected key. The empty
            // VerifyRenderingInServerForm override lets the grid render for export outside the
            // form.
            UtilsForGridview.ExportToExcel(this.gv_SampleTrending, "Sample_Trending_" + this.fv_SampleHeader.SelectedValue.ToString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
