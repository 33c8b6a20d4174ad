/*
 * Code-behind for a setup page that lists records in a grid, filtered by an indicator drop-down, a
 * search box and a status radio list. It shows one selected record in a details view. Picking a
 * grid row opens that details view read-only, and the Add button opens it in insert mode. While
 * the details view is in edit or insert mode, the page's filter and add controls are disabled.
 * Every details data bind re-enables them first, then disables them again if the mode calls for
 * it. Changes saved through the details data source rebind the grid so the list stays current.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

public partial class p10_SetupDriverRootCause : p10_BasePage, IRequiresSessionState
{
    /// <summary>
    /// Page fields are rebuilt on every request, so this suffix starts plural each time and is only
    /// switched to singular during the grid's data bind.
    /// </summary>
    string Record = " Records";

    #region "page load"

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded before it is shown, so markup in the URL
                // is displayed as text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Driver & Root Cause Setup";
            }
            // An empty or missing session value falls back to user number 1.
            if (Session["SAMUserNo"] == null || Session["SAMUserNo"] as string == "")
            {
                hf_SamUserNo.Value = "1";
            }
            else
            {
                // The user number is copied only on first load; the hidden field carries it across
                // postbacks.
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
        }
    }

    #endregion

    #region "index changed event handler"

    protected void ddl_Indicator_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Search.Text = "";
        // Clearing the search parameter makes the rebind return the full list for the newly chosen
        // indicator rather than the old filter.
        sql_Primary.SelectParameters["Search"].DefaultValue = "";

        dgv_Primary.DataBind();
        ddv_Primary.Visible = false;

        // Clearing the grid selection together with hiding the details view keeps the two from
        // pointing at a record that may no longer be listed.
        dgv_Primary.SelectedIndex = -1;

    }

    #endregion

    #region "Data bound event handler"

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView grdView = dgv_Primary;
        if (grdView.Rows.Count > 0)
        {
            if (grdView.Rows.Count == 1)
                Record = " Record";

            // For example, 1 row gives "1 Record" and 3 rows give "3 Records"; with no rows the
            // footer text is left unchanged.
            grdView.FooterRow.Cells[0].Text = grdView.Rows.Count.ToString() + Record;
        }
    }

    #endregion

    #region "searching event handler"

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        sql_Primary.SelectParameters["Search"].DefaultValue = txt_Search.Text;

        dgv_Primary.DataBind();
        ddv_Primary.Visible = false;

        dgv_Primary.SelectedIndex = -1;
    }

    #endregion

    #region "Status changed event handler"

    protected void rbt_CurrentStatus_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ddv_Primary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }

    #endregion

    #region "selection changed event handler"

    protected void dgv_Primary_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
    }

    #endregion

    #region "details control"

    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        sub_EnableAll();

        // The count check guards the fixed index: the third control in the first cell of the fifth
        // details row is cast to Button, and that cast fails if the template layout changes.
        if (ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly && ddv_Primary.Rows.Count >= 5)
        {
            Button btn_Delete = (Button)ddv_Primary.Rows[4].Cells[0].Controls[2];
            btn_Delete.Enabled = false;
        }

        if (ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            sub_DisableAll();

            TextBox txt_Indicator = (TextBox)ddv_Primary.FindControl("txt_IndicatorDV");
            DropDownList ddl_Indicator = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorDV");
            // The indicator drop-down is set from the hidden text value and then locked, so an
            // edit cannot move a record to another indicator.
            ddl_Indicator.SelectedValue = txt_Indicator.Text;
            ddl_Indicator.Enabled = false;
        }

        if (ddv_Primary.CurrentMode == DetailsViewMode.Insert)
        {
            sub_DisableAll();
        }
    }

    protected void ddl_IndicatorDV_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_Indicator = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorDV");
        TextBox txt_Indicator = (TextBox)ddv_Primary.FindControl("txt_IndicatorDV");

        txt_Indicator.Text = ddl_Indicator.SelectedItem.Text;
    }

    protected void ddl_IndicatorDV_OnDataBound(object sender, EventArgs e)
    {
        DropDownList ddl_Indicator = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorDV");
        TextBox txt_Indicator = (TextBox)ddv_Primary.FindControl("txt_IndicatorDV");

        // If the text box value matches an item value, that item is selected; otherwise the first
        // item is chosen and its text copied back, and an empty list clears both.
        if (ddl_Indicator.Items.FindByValue(txt_Indicator.Text) != null)
        {
            ddl_Indicator.SelectedValue = txt_Indicator.Text;
        }
        else
        {
            if (ddl_Indicator.Items.Count > 0)
            {
                ddl_Indicator.SelectedIndex = 0;
                txt_Indicator.Text = ddl_Indicator.SelectedItem.Text;
            }
            else
            {
                ddl_Indicator.SelectedIndex = -1;
                txt_Indicator.Text = "";
            }
        }


    }


    protected void ddv_Primary_OnItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Select")
        {
            ddv_Primary.Visible = false;
            dgv_Primary.SelectedIndex = -1;
        }
    }

    protected void sql_PrimaryDV_OnChange(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Rebinding here refreshes the grid after the details data source reports a completed
        // operation.
        dgv_Primary.DataBind();
    }
    #endregion

    #region "add button"

    protected void btn_Add_OnClick(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
    }

    #endregion

    #region "Local Methods"

    /// <summary>
    /// This method and sub_EnableAll switch the same five controls, so a control added to one must
    /// be added to the other.
    /// </summary>
    private void sub_DisableAll()
    {
        ddl_Indicator.Enabled = false;
        txt_Search.Enabled = false;
        btn_Search.Enabled = false;
        rbt_CurrentStatus.Enabled = false;
        btn_Add.Enabled = false;
    }

    private void sub_EnableAll()
    {
        ddl_Indicator.Enabled = true;
        txt_Search.Enabled = true;
        btn_Search.Enabled = true;
        rbt_CurrentStatus.Enabled = true;
        btn_Add.Enabled = true;
    }


    #endregion

}
