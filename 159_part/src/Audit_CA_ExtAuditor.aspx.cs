/*
 * An external-auditor ASP.NET page. On first load it restores the menu title, the client choice
 * saved in a cookie and the session values. Picking a claim in gv_ClaimListBySample switches the
 * multiview to the error list. Each error row, or the add button, loads
 * Audit_CA_ExtAuditor_Error.aspx into an iframe inside a modal popup. Every iframe URL carries the
 * selected claim as UC, so a claim must be selected first. Closing or submitting the popup hides
 * it, and submitting also rebinds the error list.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Audit_CA_ExtAuditor : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!IsPostBack)
        {
            // A missing query string value or cookie, or a stored index that is out of range,
            // throws here and is ignored, so the title and client selection keep their defaults.
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                cldd_Client.SelectedIndex = Convert.ToInt32(Request.Cookies["Auditor_SampleTitle"].Value);
               
            }
            catch (Exception) { }
            if (Request.QueryString["JTN"] != null)
            {
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }
            Session["SampleTypeNo"] = "8";
            // This line is outside the try, so Session must already hold SAMUserName.
            lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";
        }
    }
    protected void cldd_Client_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Keeps the chosen client index for three days so that Page_Load can restore it on a later
        // visit.
        HttpCookie cookie_SampleTitle = new HttpCookie("Auditor_SampleTitle");
        cookie_SampleTitle.Value = cldd_Client.SelectedIndex.ToString();
        cookie_SampleTitle.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie_SampleTitle);
    }
    protected void cldd_AuditType_OnSelectedIndexChanged(object sender, EventArgs e)
    { 
        
    }
    protected void dd_Year_OnSelectedIndexChanged(object sender, EventArgs e)
    {
    }
    protected void gv_ClaimListBySample_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        
        mv_ExtAuditor.ActiveViewIndex = 1;
        
        ErrorList_Refresh();
    }
    protected void gv_ClaimListBySample_OnDataBound(object sender, EventArgs e)
    {
    }
    protected void ErrorList_Refresh()
    {
        gv_ErrorList.DataBind();
    }
    protected void gvErrorList_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument carries the row index. Selecting that row makes SelectedRow and
        // SelectedValue refer to the clicked error.
        int index = Convert.ToInt32(e.CommandArgument);
        gv_ErrorList.SelectedIndex = index;
        // Rows whose first cell reads "Returned" open in mode U, and all other rows open in mode
        // R.
        if (gv_ErrorList.SelectedRow.Cells[0].Text == "Returned")
        {
            iframe_ExtAErrorCharge.Attributes.Add("src", "Audit_CA_ExtAuditor_Error.aspx?Mode=U&UC=" + gv_ClaimListBySample.SelectedValue.ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString());
        }
        else
        {
            iframe_ExtAErrorCharge.Attributes.Add("src", "Audit_CA_ExtAuditor_Error.aspx?Mode=R&UC=" + gv_ClaimListBySample.SelectedValue.ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString());
        }
                                                       
        mpe_ExtAErrorcharge.Show();
    }
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        // The stored procedure gets the selected claim and "CO". The add-new-error panel shows
        // only when it answers exactly "Yes".
        string[] gcolNames = new string[2] { "UniqueClaimNo", "Transaction" };
        string[] gcolValues = new string[2] { gv_ClaimListBySample.SelectedValue.ToString(), "CO" };

        //Open Transaction
        if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Open_UNe_Transaction", gcolNames, gcolValues) == "Yes")
        {
            pn_AddNewError.Visible = true;
        }
        else
        {
            pn_AddNewError.Visible = false;
        }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "CloseExtAError":
                mpe_ExtAErrorcharge.Hide();
                break;
            case "BackToClaimList":
                // Going back to view 0 rebinds the claim list so that it is current.
                mv_ExtAuditor.ActiveViewIndex = 0;
                gv_ClaimListBySample.DataBind();
                break;
            case "AddNewError":
                iframe_ExtAErrorCharge.Attributes.Add("src", "Audit_CA_ExtAuditor_Error.aspx?Mode=I&UC=" + gv_ClaimListBySample.SelectedValue.ToString() + "&UE=0");
                mpe_ExtAErrorcharge.Show();
                break;
            case "SubmitExtAError":
                mpe_ExtAErrorcharge.Hide();
                // Rebinding the error list fires gvErrorList_OnDataBound again, which rechecks
                // whether the add panel should show.
                ErrorList_Refresh();
                break;

        }
    }
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // For example, this gives client_audittype_shortdate. If no item is selected this
            // throws, the exception is swallowed, and no export happens.
            string c = cldd_Client.SelectedItem.Text + "_" + dd_AuditType.SelectedItem.Text +"_"+ DateTime.Today.ToShortDateString();
            UtilsForGridview.ExportToExcel(gv_Recon, c);
        }
        catch (Exception) { }
    }
}
