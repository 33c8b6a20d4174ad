/*
 * Lets a user change the error level of an issue chosen from a grid, from inside a frame of a
 * parent page. On first load the instance number comes from the query string and the user number
 * from session, and the user number is kept in view state. Selecting a row fills the question
 * details and preselects a level. Saving sends the hidden fields and inputs to a stored procedure,
 * then triggers a button in the parent page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class p10_UpdateErrorLevel : p10_BasePage
{
    #region "Properties"

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    #endregion


    #region "Page Load"

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the hidden field is reset from the value stored at first load, so Save uses
        // that user number rather than the posted field value.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["UniqueInstanceNo"] != null)
                hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();

            // A non-string session value still passes this check, because `as string` gives null,
            // which differs from "".
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            ViewState["SamUserNo"] = hf_SamUserNo.Value;

            if (dgv_Issue.Rows.Count > 0)
                dgv_Issue.FooterRow.Visible = false;
        }
    }
    #endregion
    #region "Click"

    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // Clicks the parent's element whose id ends with btn_CloseQuestion.
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
    }

    protected void btn_Save_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            // Names and values are paired by position, so both arrays must keep the same order.
            string[] names = { "UniqueInstanceNo", "UniqueIssueNo", "ErrorLevelNo", "Comments", "UserNo" };
            string[] values = { hf_UniqueInstanceNo.Value, hf_UniqueIssueNo.Value, ddl_ErrorLevel.SelectedValue, txt_Comments.Text, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Save_ErrorLevel", names, values);

            Response.Write("<script> parent.document.querySelector('[id$=btn_SaveQuestion]').click(); </script>");
        }
    }

    protected void dgv_Issue_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gvr = (GridView)dgv_Issue;
        string selectedValue = gvr.SelectedDataKey["ErrorLevelNo"].ToString();
        hf_UniqueIssueNo.Value = gvr.SelectedDataKey["UniqueIssueNo"].ToString();
        lbl_Question.Text = gvr.SelectedDataKey["QuestionNo"].ToString() + ": " + gvr.SelectedDataKey["Question"].ToString();
        pnl_ErrorLevel.Visible = true;


        // Preselects the other level: a stored "1" becomes "2", and any other value, such as "2"
        // or "3", becomes "1".
        if (selectedValue == "1")
            selectedValue = "2";
        else
            selectedValue = "1";
        btn_Save.Enabled = true;
        ddl_ErrorLevel.SelectedValue = selectedValue;
        txt_Comments.Focus();
    }
    #endregion 
   
}
