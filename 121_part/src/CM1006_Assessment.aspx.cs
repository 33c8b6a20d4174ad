/*
 * Code-behind for an assessment page. It switches a details view between insert and read-only
 * modes in response to button commands and grid selection, and it fills the insert's form-number
 * parameter from a list box inside that view.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class CM1006_Assessment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
    }
    /// <summary>
    /// Commands are routed by CommandName, and any other name is ignored.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "AddNewAssessment":
                dv_assignment.ChangeMode(DetailsViewMode.Insert);
                break;
            case "Close_Assessment":
                gv_Assessment.SelectedIndex = -1;
                dv_assignment.ChangeMode(DetailsViewMode.ReadOnly);
                break;
        }
    }
    /// <summary>
    /// Rebinds both the assessment and history grids, then clears the assessment selection.
    /// </summary>
    protected void gvAssessment_Reset(object sender, EventArgs e)
    {
        gv_Assessment.DataBind();
        gv_Assessment.SelectedIndex = -1;
        gv_History.DataBind();

    }
    protected void gvAssessment_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        dv_assignment.ChangeMode(DetailsViewMode.ReadOnly);
    }
    protected void sqldvassignment_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // The form number comes from the list box's selected value inside the details view, not
        // from a bound field.
        e.Command.Parameters["@AssessmentFormNo"].Value = ((ListBox)dv_assignment.FindControl("lb_SearchedAssessment")).SelectedValue.ToString();
    }
    protected void dvassignment_OnDataBound(object sender, EventArgs e)
    {
        // Only insert mode sets the header text.
        if (dv_assignment.CurrentMode == DetailsViewMode.Insert)
        {
            ((Label)dv_assignment.FindControl("lbl_dvHeader")).Text = "New Assessment";
        }
    }
}
