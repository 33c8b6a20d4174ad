/*
 * Backs a page for maintaining a list of codes: a grid lists the codes, one details view shows,
 * edits or inserts a single code, and a second details view adds a new category. The handlers
 * switch the two details views between modes and visibility so that at most one of them is shown
 * after each action. After an insert or update, the grid or the dropdown is rebound. Any exception
 * is caught in its handler and shown in lbl_ErrorMessage with the handler's name as a prefix.
 */
using System;
using System.Web.UI.WebControls;
using Sam3_Controls;

public class CM5003 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected DataDropDownList dd_CodeList;
    protected CheckBox cb_Status;
    protected Image im_AddNewCode;
    protected LinkButton lbt_AddNewCode;
    protected Image im_AddNewCategory;
    protected LinkButton lbt_AddNewCategory;
    protected Panel pn_Searchbox;
    protected telririx.PhoenixSqlDataSource sql_gvCodeList;
    protected GridView gv_CodeList;
    protected Panel pn_CodeList;
    protected telririx.PhoenixSqlDataSource sql_dvCodeList;
    protected FormView fv_CodeList;
    protected DetailsView dv_CodeList;
    protected Panel pn_CodeListDetail;
    protected telririx.PhoenixSqlDataSource sql_dvNewCategory;
    protected DetailsView dv_NewCategory;
    protected Panel pn_NewCategory;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(Object sender, System.EventArgs e)
    {
        // The query-string title is HTML-encoded before display, so any markup in it appears as
        // plain text.
        lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"]);
    }
    
    protected void dvCodeList_OnItemUpdated(object sender, EventArgs e)
    {
        try
        {
            // Rebinding raises gvCodeList_OnDataBound, which clears the grid selection and puts
            // the details view back in read-only mode.
            this.gv_CodeList.DataBind();
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "dvCodeList_OnItemUpdated: " + ex.Message;
        }

    }

    protected void dvCodeList_OnItemInserted(object sender, EventArgs e)
    {

        try
        {
            // Leaving insert mode first means the details view does not keep showing an empty
            // insert form after the save.
            this.dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
            this.gv_CodeList.DataBind();
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "dvCodeList_OnItemInserted: " + ex.Message;
        }
    }

    protected void lbtAddNewCode_OnClick(object sender, EventArgs e)
    {
        try
        {
            this.dv_CodeList.ChangeMode(DetailsViewMode.Insert);
            this.dv_CodeList.Visible = true;
            // Setting the index to -1 clears the grid selection, so no row stays highlighted while
            // the insert form is open.
            this.gv_CodeList.SelectedIndex = -1;
            this.dv_NewCategory.Visible = false;
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "lbtAddNewCode_OnClick: " + ex.Message;
        }
    }

    protected void gvCodeList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // This runs after every rebind, so a row selected before an update or insert is not
            // kept.
            this.gv_CodeList.SelectedIndex = -1;
            this.dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch(Exception ex)
        {
            this.lbl_ErrorMessage.Text = "gvCodeList_OnDataBound: " + ex.Message;
        }
    }


    protected void gvCodeList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            this.dv_CodeList.ChangeMode(DetailsViewMode.ReadOnly);
            this.dv_NewCategory.Visible = false;
            this.dv_CodeList.Visible = true;
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "gvCodeList_OnSelectedIndexChanged" + ex.Message;
        }

    }

    protected void bt_Click(object sender, EventArgs e)
    {
        try
        {
            // If fv_CodeList has no control named bt_CodeList, the cast below yields null and
            // setting Visible throws. That exception is caught and shown in the label.
            this.dv_CodeList.ChangeMode(DetailsViewMode.Edit);

            //hide edit code button
            (this.fv_CodeList.FindControl("bt_CodeList") as Button).Visible = false;

        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "bt_Click: " + ex.Message;
        }
    }

    protected void lbtAddNewCategory_OnClick(object sender, EventArgs e)
    {
        try
        {
            this.dv_NewCategory.ChangeMode(DetailsViewMode.Insert);
            this.dv_NewCategory.Visible = true;
            this.dv_CodeList.Visible = false;
            this.gv_CodeList.SelectedIndex = -1;
        }
        catch(Exception ex)
        {
            this.lbl_ErrorMessage.Text = "lbtAddNewCategory_OnClick" + ex.Message;
        }
    }

    protected void dvNewCategory_OnItemInserted(object sender, EventArgs e)
    {
        try
        {
            // The dropdown is rebound first so its items include the new category. If the typed
            // text matches no item, setting SelectedValue throws, and the catch block reports it.
            this.dd_CodeList.DataBind();

            this.dd_CodeList.SelectedValue = (this.dv_NewCategory.FindControl("tb_Category") as TextBox).Text;
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "dvNewCategory_OnItemInserted" + ex.Message;
        }
    }
    protected void dvCodeList_OnDataBound(object sender, EventArgs e)
    {

        // The Rows.Count check prevents an index of -1 when the view has no rows.
        if (this.dv_CodeList.CurrentMode == DetailsViewMode.ReadOnly && this.dv_CodeList.Rows.Count  > 0)
        {
             // Only the last row is hidden. For example, with 5 rows, Rows[4] is hidden.
             this.dv_CodeList.Rows[this.dv_CodeList.Rows.Count - 1].Visible = false;

         }
        
    }
}
