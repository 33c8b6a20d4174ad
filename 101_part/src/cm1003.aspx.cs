/*
 * Runs a master-detail editor in which a GridView lists codes and a DetailsView edits the selected
 * row or inserts a new one. The event handlers switch the DetailsView's mode, and rebinding the
 * grid after an update returns the page to an unselected, read-only state.
 */
#region Using Directives
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
#endregion


public class CM1003 : System.Web.UI.Page
{
    #region [ Controls ]

    protected HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected CheckBox cb_Status;
    protected Image im_AddNewAttribute;
    protected LinkButton lbt_AddNewRule;
    protected telririx.PhoenixSqlDataSource sql_gvCodeList;
    protected GridView gv_CodeList;
    protected telririx.PhoenixSqlDataSource sql_dvCodeList;
    protected DetailsView dv_CodeList;
    protected HtmlForm form1;

    #endregion

    #region [ Page Events ]

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Resets the page after every grid binding, so no row stays selected and the detail leaves
    /// Edit or Insert mode.
    /// </summary>
    protected void gvCodeList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            gv_CodeList.SelectedIndex = -1;
            dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows the detail in Edit mode for the row just chosen.
    /// </summary>
    protected void gvCodeList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        dv_CodeList.ChangeMode(DetailsViewMode.Edit);
        dv_CodeList.Visible = true;
    }

    protected void lbtAddNewRule_OnClick(object sender, EventArgs e)
    {
        try
        {
            dv_CodeList.ChangeMode(DetailsViewMode.Insert);
            dv_CodeList.Visible = true;
            // Clearing the grid selection keeps an old row from looking chosen while a new record
            // is entered.
            gv_CodeList.SelectedIndex = -1;
        }
        catch (Exception)
        {
        }
    }

    protected void sql_dvCodeList_OnUpdated(object sender, EventArgs e)
    {
        try
        {
            // Rebinding reloads the list so saved changes appear, and the grid's data-bound
            // handler then clears the selection and mode.
            gv_CodeList.DataBind();
        }
        catch (Exception)
        {
        }
    }

   

    #endregion

}
