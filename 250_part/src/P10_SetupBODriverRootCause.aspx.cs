/*
 * The page filters a grid of entries by business owner, cause level and search text, and shows one
 * entry in a details view for viewing, adding or editing. Each filter change or search sets or
 * clears the grid's search parameter, rebinds the grid, hides the details view and clears the grid
 * selection. While the details view is in insert or edit mode, the outer filter controls are
 * disabled, and they are re-enabled after it rebinds in read-only mode or its data source changes.
 * Inside the details view, the cause level picks which indicator list loads, and the chosen
 * indicator decides which business owner checkboxes are available, with text boxes mirroring the
 * selections.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;

public partial class p10_SetupBODriverRootCause : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Footer suffix that starts plural on each request; dgv_Primary_DataBound switches it to the
    /// singular when the grid shows exactly one row.
    /// </summary>
    private string Record = " Records";

    protected void Page_Load(object sender, EventArgs e)
    {
        //Put user code to initialize the page here
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "BO Driver & Root Cause Setup";

            }
            // Falls back to "1" when the session value is missing or an empty string.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            else
                hf_SamUserNo.Value = "1";
            // The business owner list is loaded only on the first request, not on postbacks.
            sub_GetBusinessOwners();
        }
    }

    protected void ddl_CauseLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Search.Text = "";
        // Clearing the parameter's default value makes the rebind ignore any earlier search text,
        // matching the emptied text box.
        sql_Primary.SelectParameters["Search"].DefaultValue = "";
        dgv_Primary.DataBind();
        ddv_Primary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Primary;
        if (gv.Rows.Count > 0)
        {
            // For example, one row gives "1 Record" and three rows give "3 Records"; with no rows
            // the footer is left untouched.
            if (gv.Rows.Count == 1) Record = " Record";

            //Add each grid row footer records count...

            gv.FooterRow.Cells[0].Text = gv.Rows.Count.ToString() + Record;
        }
    }

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        sql_Primary.SelectParameters["Search"].DefaultValue = txt_Search.Text;
        dgv_Primary.DataBind();
        ddv_Primary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }

    protected void cbx_Deleted_OnCheckedChanged(object sender, EventArgs e)
    {
        ddv_Primary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }

    protected void dgv_Primary_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        // Enabling first and then disabling for edit or insert means the filters are locked only
        // while the details view is being edited.
        sub_EnableAll();

        // The row count check keeps Rows[4] from throwing when the view has fewer than five rows;
        // the cast assumes the control at index 2 of that cell is a Button.
        if (ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly && ddv_Primary.Rows.Count >= 5)
        {
            Button btnAdd = (Button)ddv_Primary.Rows[4].Cells[0].Controls[2];
            btnAdd.Enabled = false;

        }


        if (ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            sub_DisableAll();
        }

        if (ddv_Primary.CurrentMode == DetailsViewMode.Insert)
        {
            sub_DisableAll();
        }

    }

    protected void ddv_Primary_OnItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Select") //Click on grid cancel
        {
            ddv_Primary.Visible = false;
            dgv_Primary.SelectedIndex = -1;
        }

        // Returns the details view to read-only and rebinds it, which in turn re-enables the
        // filter controls through ddv_Primary_DataBound.
        if (e.CommandName == "Cancel") //Click on DetailsView cancel
        {
            ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
            ddv_Primary.DataBind();
        }
    }

    /// <summary>
    /// After the details data source finishes an operation, both views are rebound so the grid
    /// reflects the change, and the filters are unlocked.
    /// </summary>
    protected void sql_PrimaryDV_OnChange(object sender, SqlDataSourceStatusEventArgs e)
    {
        dgv_Primary.DataBind();
        ddv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
        sub_EnableAll();
    }

    protected void btn_Add_OnClick(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
    }

    private void sub_DisableAll()
    {
        ddl_BusinessOwner.Enabled = false;
        ddl_CauseLevel.Enabled = false;
        txt_Search.Enabled = false;
        btn_Search.Enabled = false;
        cbx_Deleted.Enabled = false;
        btn_Add.Enabled = false;
    }

    private void sub_EnableAll()
    {
        ddl_BusinessOwner.Enabled = true;
        ddl_CauseLevel.Enabled = true;
        txt_Search.Enabled = true;
        btn_Search.Enabled = true;
        cbx_Deleted.Enabled = true;
        btn_Add.Enabled = true;
    }

    protected void sub_GetBusinessOwners()
    {
        string[] keys = { "Option", "LookupCategory" };
        string[] values = { "LookupWithSelect", "BusinessOwner" };

        PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessOwner, "p10_List_LookupCode", keys, values);
    }

    protected void ddl_BusinessOwner_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Search.Text = "";
        sql_Primary.SelectParameters["Search"].DefaultValue = "";
        dgv_Primary.DataBind();
        ddv_Primary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }

    protected void sub_GetIndicatorList(object sender, EventArgs e)//only called when DVmode- insert/edit
    {
        DropDownList ddl_cl = (DropDownList)ddv_Primary.FindControl("ddl_CauseLevelDV");
        DropDownList ddl_il = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorList");
        TextBox txt_il = (TextBox)ddv_Primary.FindControl("txt_IndicatorList");
        // Clearing the mirror text means a previously chosen indicator is not carried into the
        // newly loaded list.
        txt_il.Text = "";
        // Cause level "0" loads the Driver lookup; any other value loads RootCause.
        if (ddl_cl.SelectedValue == "0")
        {
            string[] keys = { "Option", "LookupCategory" };
            string[] values = { "LookupWithSelect", "Driver" };

            PhoenixUtils.sub_DropDownWithNumber(ddl_il, "p10_List_LookupCode", keys, values);
        }
        else
        {
            string[] keys = { "Option", "LookupCategory" };
            string[] values = { "LookupWithSelect", "RootCause" };

            PhoenixUtils.sub_DropDownWithNumber(ddl_il, "p10_List_LookupCode", keys, values);
        }
    }



    protected void ddl_IndicatorList_OnSelectedIndexChanged(object sender, EventArgs e)//only called when DVmode- insert/edit
    {
        DropDownList ddl_il = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorList");
        TextBox txt_il = (TextBox)ddv_Primary.FindControl("txt_IndicatorList");
        txt_il.Text = ddl_il.SelectedValue;


        // Recomputes which business owner checkboxes can be chosen for the newly selected
        // indicator.
        cbx_BusinessOwners_OnDataBound(null, null);


    }


    protected void ddl_IndicatorList_OnDataBound(object sender, EventArgs e) //only called when DVmode- insert/edit
    {
        DropDownList ddl_il = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorList");
        TextBox txt_il = (TextBox)ddv_Primary.FindControl("txt_IndicatorList");
        // Keeps the earlier indicator if it still exists in the rebound list; otherwise both the
        // selection and its mirror text are cleared.
        if (ddl_il.Items.FindByValue(txt_il.Text) != null)
            ddl_il.SelectedValue = txt_il.Text;
        else
        {
            txt_il.Text = "";
            ddl_il.SelectedIndex = -1;
        }
        // Resyncs the mirror text and the business owner checkboxes with whatever selection
        // remains.
        ddl_IndicatorList_OnSelectedIndexChanged(null, null);

    }


    protected void cbx_BusinessOwners_OnSelectedIndexChanged(object sender, EventArgs e)
    {

        CheckBoxList cbxl = (CheckBoxList)ddv_Primary.FindControl("cbx_BusinessOwners");
        TextBox txt_bo = (TextBox)ddv_Primary.FindControl("txt_BusinessOwners");
        txt_bo.Text = "";
        // Builds a comma-separated list with a trailing comma; owners 3 and 7 checked give "3,7,".
        foreach (ListItem item in cbxl.Items)
        {
            if (item.Selected)
                txt_bo.Text = txt_bo.Text + item.Value + ",";
        }
    }

    protected void cbx_BusinessOwners_OnDataBound(object sender, EventArgs e)
    {
        CheckBoxList cbxl = (CheckBoxList)ddv_Primary.FindControl("cbx_BusinessOwners");
        DropDownList ddl_il = (DropDownList)ddv_Primary.FindControl("ddl_IndicatorList");
        DropDownList ddl_cl = (DropDownList)ddv_Primary.FindControl("ddl_CauseLevelDV");
        TextBox txt_bo = (TextBox)ddv_Primary.FindControl("txt_BusinessOwners");

        // The list starts disabled and cleared so no stale choices survive a change of indicator.
        cbxl.Enabled = false;
        cbxl.ClearSelection();
        txt_bo.Text = "";
        string[] keys = { "Option", "LookupNo", "CauseLevelNo" };
        string[] values = { "Existing", ddl_il.SelectedValue, ddl_cl.SelectedValue };

        DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("p10_List_Indicator", keys, values);
        // Every item is re-enabled first so that items disabled for a previous indicator do not
        // stay disabled.
        foreach (ListItem item in cbxl.Items)
        {
            item.Enabled = true;
        }

        // Each LookupNo returned by the query disables the checkbox whose value matches it.
        foreach (DataRow row in dt.Rows)
        {
            foreach (ListItem item in cbxl.Items)
            {
                if (item.Value == row["LookupNo"].ToString())
                    item.Enabled = false;
            }
        }

        // Index 0 is treated as no real indicator, so the checkboxes stay disabled until a later
        // item is chosen.
        if (ddl_il.SelectedIndex > 0)
            cbxl.Enabled = true;

    }

}
