/*
 * Code-behind for a page that declares a month drop-down, a form view and a grid backed by two
 * data sources, plus an error label. Its one working handler turns a failed SQL data source
 * operation into text on that label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class CR2005a : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected Sam3_Controls.DataDropDownList ddd_Month;
    protected System.Web.UI.WebControls.Panel pn_SearchMonth;
    protected telririx.PhoenixSqlDataSource sql_gvErrorDetail;
    protected telririx.PhoenixSqlDataSource sql_fvSampleHeader;
    protected System.Web.UI.WebControls.FormView fv_SampleHeader;
    protected System.Web.UI.WebControls.GridView gv_ErrorDetail;
    protected System.Web.UI.WebControls.Panel pn_ErrorDetail;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    // Properties from Profiles and Application
    protected new System.Web.Profile.DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the context profile is not a DefaultProfile.
        get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }

    protected void gvErrorDetail_OnDataBound(object sender, EventArgs e)
    {
    }

    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        // A null exception means the operation succeeded, so the label keeps its current text.
        if (e.Exception != null)
        {
            this.lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            // Marking the exception handled stops the data source from rethrowing it, so the page
            // still renders and shows the message.
            e.ExceptionHandled = true;
        }
    }

}
