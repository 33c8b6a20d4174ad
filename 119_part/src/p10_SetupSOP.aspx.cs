/*
 * Drives an SOP list setup page. A grid of SOP records is filtered by a current/non-current radio
 * list, a deleted checkbox and a search box, and a details view shows, edits or adds one record.
 * Each request refreshes the deleted count from a stored procedure, which can turn off the deleted
 * filter when nothing is deleted. Selecting a grid row fills a hidden SOP number and a heading and
 * opens the detail panel. Adding hides the grid and switches the details view to insert mode, with
 * sub_DeActivate locking the filter controls until sub_Activate unlocks them.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using telririx;

public partial class p10_SetupSOP : p10_BasePage
{
    #region Page Load Protocols
    protected void Page_Load(object sender, EventArgs e)
    {
        // The title and user number are set only on the first request and then persist across
        // postbacks.
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "SOP List Setup";
            }

            // If the session value is not a string, the cast gives null, which still passes this
            // test; a missing or empty value falls back to "1".
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as String != "")
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            else
            {
                hf_SamUserNo.Value = "1";
            }
        }

        // The search text is restored from view state on every request, including postbacks.
        if (ViewState["Search"] != null)
        {
            txt_Search.Text = ViewState["Search"].ToString();
        }

        // This runs on every request, before control event handlers fire.
        sub_DeletedCount();
    }
    #endregion

    #region Utilized by Subroutines
    protected void sub_DeletedCount()
    {
        String[] strName = { "Option" };
        String[] strNameValue = { "DeletedCount" };
        String strReturn;

        strReturn = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Search_SOP", strName, strNameValue);

        lbl_DeletedCount.Text = "";

        // The scalar is compared as text. With "0" deleted rows the deleted filter is cleared and
        // the controls re-enabled. A result of "3" instead shows "(3)".
        if (strReturn == "0")
        {
            cbx_Deleted.Checked = false;
            sub_Activate();
        }
        else
        {
            lbl_DeletedCount.Text = "(" + strReturn + ")";
        }
    }
    #endregion

    #region Search and Filter Queries
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // Clearing the selection and hiding both panels keeps details of a previously selected row
        // from staying on screen.
        dgv_Primary.SelectedIndex = -1;
        pnl_Secondary.Visible = false;
        pnl_SOPName.Visible = false;
    }

    protected void btn_Add_Click(object sender, EventArgs e)
    {
        dgv_Primary.Visible = false;
        pnl_SOPName.Visible = false;
        pnl_Secondary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
        // sub_DeActivate leaves cbx_Deleted enabled.
        sub_DeActivate();
    }

    protected void rbt_CurrentStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        dgv_Primary.SelectedIndex = -1;
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);

        // Value "0" is the non-current list. The radio list itself stays enabled so the user can
        // switch back.
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            txt_Search.Enabled = false;
            btn_Search.Enabled = false;
            btn_Add.Enabled = false;
            cbx_Deleted.Enabled = false;
        }
        else
        {
            sub_Activate();
        }
    }

    protected void cbx_Deleted_CheckedChanged(object sender, EventArgs e)
    {
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
        dgv_Primary.SelectedIndex = -1;

        if (cbx_Deleted.Checked)
        {
            // The checkbox is not disabled here, so it can be unticked to leave the deleted view.
            sub_DeActivate();
        }
        else
        {
            sub_Activate();
        }
    }
    #endregion

    #region Procedures Executed by SQL data Control Events
    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnl_Secondary.Visible = true;
        pnl_SOPName.Visible = true;

        // SelectedDataKey needs the grid's data keys to include SOPNo and SOPName.
        hf_SOPNo.Value = dgv_Primary.SelectedDataKey["SOPNo"].ToString();

        // The whole heading is encoded, for example "SOP No 12: " followed by the encoded name.
        lbl_SOPName.Text = HttpUtility.HtmlEncode("SOP No " + hf_SOPNo.Value + ": " + dgv_Primary.SelectedDataKey["SOPName"].ToString());

        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView sender2 = dgv_Primary;
        pnl_SOPName.Visible = false;

        if (sender2.Rows.Count > 0)
        {
            foreach (GridViewRow gvRow in sender2.Rows)
            {
                for (int n = 0; n < sender2.Columns.Count; n++)
                {
                    // Deleted colouring takes precedence over non-current colouring, which takes
                    // precedence over the default row colour.
                    if (cbx_Deleted.Checked)
                    {
                        gvRow.BackColor = System.Drawing.Color.Khaki;
                    }
                    else
                    {
                        if (rbt_CurrentStatus.SelectedValue == "0")
                        {
                            gvRow.BackColor = System.Drawing.Color.LightSalmon;
                        }
                        else
                        {
                            gvRow.BackColor = System.Drawing.Color.FromArgb(247, 246, 243);
                        }
                    }
                }
            }
        }
    }

    protected void ddv_Primary_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        // Sets the Master Panel to Visible
        if (e.CommandName == "Close")
        {
            dgv_Primary.Visible = true;
            dgv_Primary.SelectedIndex = -1;
            pnl_SOPName.Visible = false;
        }

        // Sets the Detail Panel to ReadOnly from Alter (NOT ADD)
        if (e.CommandName == "CancelUpdate")
        {
            ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
        }

        // Sets the Detail Panel to ReadOnly from Add
        if (e.CommandName == "CancelCreate")
        {
            ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
            dgv_Primary.Visible = true;
            dgv_Primary.SelectedIndex = -1;
            pnl_SOPName.Visible = false;
            sub_Activate();
        }
    }

    protected void sql_PrimaryDV_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        dgv_Primary.DataBind();
        sub_DeletedCount();

        // If an update empties the non-current list, the page switches back to the current list
        // "1" and unlocks the controls.
        if (dgv_Primary.Rows.Count == 0 && rbt_CurrentStatus.SelectedValue == "0")
        {
            rbt_CurrentStatus.SelectedValue = "1";
            sub_Activate();
        }
    }

    protected void sql_PrimaryDV_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        dgv_Primary.Visible = true;
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
        pnl_SOPName.Visible = false;
        sub_Activate();
    }

    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        // The casts assume the insert and edit templates contain these three controls.
        if (ddv_Primary.CurrentMode == DetailsViewMode.Insert || ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            TextBox txt_Name = (TextBox)ddv_Primary.FindControl("txt_SOPName");
            TextBox txt_No = (TextBox)ddv_Primary.FindControl("txt_SOPNo");

            p10_RadioButton rbt_Current = (p10_RadioButton)ddv_Primary.FindControl("rbt_CurrentStatus");

            txt_Name.Enabled = true;
            rbt_Current.Enabled = true;
            txt_No.Enabled = true;

            txt_Name.Focus();
            txt_Name.Attributes.Add("onfocus", "this.select();");

            // When a deleted record is edited, its name, number and status stay read-only.
            if (ddv_Primary.CurrentMode == DetailsViewMode.Edit)
            {
                if (cbx_Deleted.Checked)
                {
                    txt_Name.Enabled = false;
                    rbt_Current.Enabled = false;
                    txt_No.Enabled = false;
                }
            }
        }
    }

    protected void ddv_Primary_ItemUpdated(object sender, DetailsViewUpdatedEventArgs e)
    {
        // The comparisons are made as strings, so the deleted state is compared as "True" or
        // "False". For example, when viewing current records ("1"), saving with CurrentStatus 0
        // moves the record out of the list, so the detail panel closes and the selection clears.
        if (rbt_CurrentStatus.SelectedValue.ToString() != e.NewValues["CurrentStatus"].ToString()
            || cbx_Deleted.Checked.ToString() != e.NewValues["Deleted"].ToString())
        {
            pnl_Secondary.Visible = false;
            dgv_Primary.SelectedIndex = -1;
        }
    }
    #endregion

    #region Sub Routines
    protected void sub_Activate()
    {
        // All five filter controls are unlocked, including cbx_Deleted and the status list.
        txt_Search.Enabled = true;
        btn_Search.Enabled = true;
        btn_Add.Enabled = true;
        cbx_Deleted.Enabled = true;
        rbt_CurrentStatus.Enabled = true;
    }

    protected void sub_DeActivate()
    {
        txt_Search.Enabled = false;
        btn_Search.Enabled = false;
        btn_Add.Enabled = false;
        rbt_CurrentStatus.Enabled = false;
    }
    #endregion
}
