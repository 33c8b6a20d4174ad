/*
 * Code-behind for a trainee's on-the-job-training claims page. It works out the trainee number,
 * either from the session or from an NTID lookup on a login panel, and loads that trainee's OJT
 * list and name through PhoenixUtils stored-procedure helpers. Choosing an OJT row opens the
 * second menu view. Choosing a claim there shows either its details or its error list, and the
 * stage note of the selected row decides which buttons can be used. Errors are added or edited in
 * an iframe popup. Hidden fields carry the selection from one postback to the next, and ViewState
 * keeps the trainee number that submitting uses.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class ojt_TraineePage : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs on the first request only; after that, the controls and hidden fields keep
    /// their values through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The menu title comes from the query string, so it is HTML-encoded before it goes
            // into the label.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            // The trainee number defaults to "0" when there is no session user, and the login
            // panel stays visible so it can be looked up by NTID.
            hf_TraineeNo.Value = "0";

            if (Session["SAMUserNo"] != null)
            {
                hf_TraineeNo.Value = Session["SAMUserNo"].ToString();
                pnl_Login.Visible = false;
            }
            // btn_Submit_Click reads the trainee number from ViewState, not from the hidden field.
            ViewState["TraineeNo"] = hf_TraineeNo.Value;

            PhoenixUtils.sub_GridView(dgv_OJTList, "ojt_Get_TraineeClaim",
                new string[] { "TraineeNo", "Option" },
                new string[] { hf_TraineeNo.Value, "O" });

            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyName",
                new string[] { "UserNo", "Option" },
                new string[] { hf_TraineeNo.Value, "Trainee" });
        }
    }
    /// <summary>
    /// The command argument is the clicked row's index; selecting that row exposes its data keys.
    /// </summary>
    protected void dgv_OJTList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        //----------------------------------------------
        // Pass On the index of the selected row
        //----------------------------------------------

        int MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        // hf_MyIndex is shared with the claim list handlers, so it holds whichever grid's row was
        // picked last.
        hf_MyIndex.Value = MyIndex.ToString();
        dgv_OJTList.SelectedIndex = MyIndex;
        hf_OJTNo.Value = dgv_OJTList.SelectedDataKey[0].ToString();
        // The title is built as data key 1, then data key 2 in brackets, so keys "Welding" and
        // "A1" give "Welding --  [A1]".
        hf_OjtTitle.Value = dgv_OJTList.SelectedDataKey[1].ToString() + " --  [" + dgv_OJTList.SelectedDataKey[2].ToString() + "]";
        
        lbl_OjtTitle2.Text = hf_OjtTitle.Value;
        pnl_Login.Visible = false;
        //----------------------------------------------
        //       Show Current Claims
        //----------------------------------------------

        int i = 1;
        // Menu item 1 and view 1 are the same screen; the item is enabled here because the menu
        // handler disables it when returning to view 0.
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
    }
    protected void dgv_ClaimList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Other command names fall through without any change.
        if (e.CommandName == "ShowClaim" || e.CommandName == "ShowError")
        {
            //----------------------------------------------
            // Pass On the index of the selected row
            //----------------------------------------------
            int MyIndex = Convert.ToInt16(e.CommandArgument.ToString());

            dgv_ClaimList.SelectedIndex = MyIndex;
            hf_ClaimNo.Value = dgv_ClaimList.SelectedDataKey[0].ToString();
            hf_StageNote.Value = dgv_ClaimList.SelectedDataKey[1].ToString();
            // StageNo is read by name; ddv_Claim_DataBound uses it to switch the details view to
            // read-only.
            hf_StageNo.Value = dgv_ClaimList.SelectedDataKey["StageNo"].ToString();
            hf_MyIndex.Value = MyIndex.ToString();

            if (e.CommandName == "ShowClaim")
            {
                ddv_Claim.DataBind();
                ddv_Claim.Visible = true;
                dgv_ClaimError.Visible = false;
                btn_CloseAudit.Visible = true;
                btn_AddNewError.Visible = false;
            }


            if (e.CommandName == "ShowError")
            {
                btn_AddNewError.Visible = true;
                ddv_Claim.Visible = false;
                btn_CloseAudit.Visible = true;
                dgv_ClaimError.Visible = true;
                dgv_ClaimError.DataBind();

                // The Submit button appears only when the claim already has at least one error
                // row.
                if (dgv_ClaimError.Rows.Count > 0)
                {
                    btn_Submit.Visible = true;
                    btn_Submit.Enabled = true;
                }
                else
                {
                    btn_Submit.Visible = false;
                }

                // A claim that is Submitted or Closed is locked: column 7 is hidden, adding errors
                // is disabled, and Submit is hidden even when rows exist.
                if (hf_StageNote.Value == "Submitted" || hf_StageNote.Value == "Closed")
                {
                    dgv_ClaimError.Columns[7].Visible = false;
                    btn_AddNewError.Enabled = false;
                    btn_Submit.Visible = false;
                }
                else
                {
                    dgv_ClaimError.Columns[7].Visible = true;
                    btn_AddNewError.Enabled = true;
                }

                //----------------------------------------------
                // Create start date for the audit process
                //----------------------------------------------
                PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Update_AuditStartDate",
                    new string[] { "ClaimNo", "TraineeNo" },
                    new string[] { hf_ClaimNo.Value, hf_TraineeNo.Value });
            }


            // This applies to both commands, whichever one was used.
            if (hf_StageNote.Value == "Closed")
            {
                ddv_Claim.ChangeMode(DetailsViewMode.ReadOnly);
            }


            MenuMain.Items[1].Enabled = true;
            MultiViewMain.ActiveViewIndex = 1;
            MenuMain.Items[1].Selected = true;
        }
    }

    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Each menu item's Value holds the index of the view it shows, so a non-numeric value
        // would make int.Parse throw.
        int iPageIndex = int.Parse(e.Item.Value);

        MultiViewMain.ActiveViewIndex = iPageIndex;
        MenuMain.Items[iPageIndex].Selected = true;

        // Going back to the OJT list disables the claim view until another OJT row is chosen.
        if (iPageIndex == 0)
        {
            MenuMain.Items[1].Enabled = false;
        }
    }
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        int i = 1;
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
    }
    /// <summary>
    /// Only the detail controls are hidden; the claim list view stays active.
    /// </summary>
    protected void btn_CloseAudit_Click(object sender, EventArgs e)
    {
        ddv_Claim.Visible = false;
        dgv_ClaimError.Visible = false;
        btn_CloseAudit.Visible = false;
        btn_AddNewError.Visible = false;
        btn_Submit.Visible = false;
    }

    /// <summary>
    /// Removing the class and the src keeps the iframe from showing or reloading the popup on later
    /// postbacks.
    /// </summary>
    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_ErrorPage.Attributes.Remove("src");
        pnl_iframeView.Visible = false;
        
        // Both grids are rebound to show changes made in the popup; binding the error grid also
        // resets Submit through dgv_ClaimError_DataBound.
        dgv_ClaimError.DataBind();
        dgv_ClaimList.DataBind();
        
        // The claim row is selected again from hf_MyIndex and its stage note is re-read after the
        // rebind, since the popup may have changed it.
        dgv_ClaimList.SelectedIndex = Convert.ToInt16(hf_MyIndex.Value);
        hf_StageNote.Value = dgv_ClaimList.SelectedDataKey[1].ToString();

        if (hf_StageNote.Value == "New Holding")
        {
            btn_Submit.Visible = true;
        }

        if (hf_StageNote.Value == "Submitted" || hf_StageNote.Value == "Closed")
        {
            btn_Submit.Visible = false;
        }
    }
    /// <summary>
    /// A JavaScript confirm is attached to every Delete button in data rows; cancelling the dialog
    /// returns false and stops the postback.
    /// </summary>
    protected void addDelete(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
        {
            // Find control in a cell:
            foreach (DataControlFieldCell cell in e.Row.Cells)
            {
                foreach (Control ctl in cell.Controls)
                {
                    Button b = ctl as Button;

                    if (b != null && b.CommandName == "Delete")
                    {
                        b.OnClientClick = "return confirm('Are you sure you want to delete this record?');";
                    }
                }
            }
        }
    }
    

    protected void btn_AddNewError_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Visible = true;
        // UniqueErrorNo=0 together with New=1 tells the popup to create an error for the current
        // claim rather than load an existing one.
        ifm_ErrorPage.Attributes.Add("src", "ojt_ErrorPage.aspx?ClaimNo=" + hf_ClaimNo.Value + "&UniqueErrorNo=0&Option=Trainee&New=1&UserNo=" + hf_TraineeNo.Value + "&Submit=NewHolding");
        mpe_iFramePage.Show();
    }

    /// <summary>
    /// After an error is deleted, the claim list loses its selection and is rebound so its figures
    /// refresh.
    /// </summary>
    protected void sql_ClaimError_Deleted(object sender, SqlDataSourceStatusEventArgs e)
    {
        dgv_ClaimList.SelectedIndex = -1;
        dgv_ClaimList.DataBind();
    }

    /// <summary>
    /// The claim is submitted under the ViewState trainee number, the list is rebound, and every
    /// detail control is hidden.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Submit",
        new string[] { "ClaimNo", "TraineeNo", "Option" },
        new string[] { hf_ClaimNo.Value, Convert.ToString(ViewState["TraineeNo"]), "Submit" });

        dgv_ClaimList.DataBind();

        btn_AddNewError.Visible = false;
        btn_Submit.Visible = false;
        btn_CloseAudit.Visible = false;
        dgv_ClaimError.Visible = false;
        ddv_Claim.Visible = false;
    }
    /// <summary>
    /// This handler walks every row already in gv.Rows, not only e.Row, and blanks cells 5 to 9
    /// whose text is exactly "0".
    /// </summary>
    protected void dgv_OJTList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridView gv = dgv_OJTList;

        foreach (GridViewRow gvr in gv.Rows)
        {
            if (gvr.Cells[5].Text == "0") gvr.Cells[5].Text = "";
            if (gvr.Cells[6].Text == "0") gvr.Cells[6].Text = "";
            if (gvr.Cells[7].Text == "0") gvr.Cells[7].Text = "";
            if (gvr.Cells[8].Text == "0") gvr.Cells[8].Text = "";
            if (gvr.Cells[9].Text == "0") gvr.Cells[9].Text = "";
        }
    }
    protected void ddl_OjtList_SelectedIndexChanged(object sender, EventArgs e)
    {
        PhoenixUtils.sub_GridView(dgv_OJTList, "ojt_Get_TraineeClaim",
                new string[] { "TraineeNo", "Option" },
                new string[] { hf_TraineeNo.Value, "O" });
    }
    /// <summary>
    /// The trainee number is replaced by the result of the NTID lookup, then the OJT list and the
    /// name are reloaded with it.
    /// </summary>
    protected void btn_UserNo_Click(object sender, EventArgs e)
    {
        hf_TraineeNo.Value = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyUserNo",
            new string[] { "NTID" },
            new string[] { txt_NTID.Text });
        ViewState["TraineeNo"] = hf_TraineeNo.Value;

        PhoenixUtils.sub_GridView(dgv_OJTList, "ojt_Get_TraineeClaim",
                new string[] { "TraineeNo", "Option" },
                new string[] { hf_TraineeNo.Value, "O" });

        lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyName",
                new string[] { "UserNo", "Option" },
                new string[] { hf_TraineeNo.Value, "Trainee" });
    }
    /// <summary>
    /// Submit is shown and enabled only when the error grid has rows, so a claim cannot be
    /// submitted with no errors listed.
    /// </summary>
    protected void dgv_ClaimError_DataBound(object sender, EventArgs e)
    {
        if (dgv_ClaimError.Rows.Count == 0)
        {
            btn_Submit.Visible = false;
            btn_Submit.Enabled = false;
        }
        else
        {
            btn_Submit.Visible = true;
            btn_Submit.Enabled = true;
        }
    }
    protected void sql_ClaimList_Deleting(object sender, SqlDataSourceCommandEventArgs e)
    {

    }
    /// <summary>
    /// For an error row, data key 0 is the unique error number and data key 1 is the claim number;
    /// hf_ClaimNo is overwritten with the value from this row.
    /// </summary>
    protected void dgv_ClaimError_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Select")
        {

            //-----------------------------------
            // Pass on the edited ErrorNo Field
            //-----------------------------------
            int MyIdx = Convert.ToInt16(e.CommandArgument.ToString());
            dgv_ClaimError.SelectedIndex = MyIdx;

            string strUniqueErrorNo = dgv_ClaimError.SelectedDataKey[0].ToString();
            hf_ClaimNo.Value = dgv_ClaimError.SelectedDataKey[1].ToString();
            hf_Primary.Value = dgv_ClaimError.SelectedDataKey["ErrorFlagNo"].ToString();

            pnl_iframeView.Visible = true;
            // New=0 makes the popup open an existing error, and Submit passes the claim's stage
            // note so the popup can act on its stage.
            ifm_ErrorPage.Attributes.Add("src", "ojt_ErrorPage.aspx?ClaimNo=" + hf_ClaimNo.Value + "&UniqueErrorNo=" + strUniqueErrorNo + "&Option=Trainee&New=0&UserNo=" + hf_TraineeNo.Value + "&Submit=" + hf_StageNote.Value);
            mpe_iFramePage.Show();
        }
    }

    /// <summary>
    /// Any stage above 1 makes the claim read-only, so StageNo "2" locks it while "1" leaves it in
    /// its default mode.
    /// </summary>
    protected void ddv_Claim_DataBound(object sender, EventArgs e)
    {
        if (Convert.ToInt16(hf_StageNo.Value) > 1)
            ddv_Claim.ChangeMode(DetailsViewMode.ReadOnly);
    }
    /// <summary>
    /// Cell 12 is disabled and cell 13 hidden by default; both are turned back on only when the
    /// stage in cell 10 is 1 or less.
    /// </summary>
    protected void dgv_ClaimList_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_ClaimList;

        foreach (GridViewRow gvr in gv.Rows)
        {
            gvr.Cells[12].Enabled = false;
            gvr.Cells[13].Visible = false;

            // Cell 10 is parsed with Convert.ToInt16, so text that is not a number throws here.
            if (!(Convert.ToInt16(gvr.Cells[10].Text) > 1))
            {
                gvr.Cells[12].Enabled = true;
                gvr.Cells[13].Visible = true;
            }

            // Zero is converted into empty string
            if (gvr.Cells[7].Text == "$0.00") gvr.Cells[7].Text = "";
            // Zero amounts are matched by their formatted text "$0.00", so values formatted any
            // other way stay as they are.
            if (gvr.Cells[8].Text == "$0.00") gvr.Cells[8].Text = "";
        }

        if (gv.Rows.Count > 0)
        {
            // The footer shows the row count, for example "3 Claim(s)", and is filled in only when
            // there are rows.
            gv.FooterRow.Cells[1].Text = gv.Rows.Count.ToString() + " Claim(s)";
            gv.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
        }
    }
}
