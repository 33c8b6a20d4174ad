/*
 * Shows a claim's error codes as menu tabs beside a form for one error, and saves edits to that
 * error. `refresh` stores the claim number, rebuilds the tabs from `sql_mn_Tab_ErrorCode`, sets
 * the form to read-only or edit mode by analytic stage, and then binds the form. After each form
 * binding, the SOP name list is filtered by the chosen SOP topic and its selection is restored. A
 * save updates the error, keeps the form editable and recolours the tab icons in place.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Xml.XPath;
using System.Data;

public class AZ1000_Error : System.Web.UI.UserControl
{
    protected HiddenField hf_UniqueClaimNo;
    protected telririx.PhoenixSqlDataSource sql_mn_Tab_ErrorCode;
    protected Label lbl_CLTitle;
    protected Menu mn_Tab_ErrorCode;
    protected telririx.PhoenixSqlDataSource sql_fv_SingleError;
    protected telririx.PhoenixSqlDataSource sql_SOPName;
    protected Panel pn_Screen;
    protected FormView fv_SingleError;

    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }
    protected HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }
    /// <summary>
    /// The value comes from the hidden field, so a claim number set by `refresh` is posted back
    /// with the form.
    /// </summary>
    public string UniqueClaimNo { get { return hf_UniqueClaimNo.Value; } }

    public void refresh(string uniqueclaimno, string analyticstageno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;

        this.PopulateMenuTab_ErrorCode();

        // Only the exact string "0" gives read-only mode; any other value, null included, gives
        // edit mode.
        if (analyticstageno == "0")
            fv_SingleError.ChangeMode(FormViewMode.ReadOnly);
        else
            fv_SingleError.ChangeMode(FormViewMode.Edit);

        fv_SingleError.DataBind();
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void fv_SingleError_OnDataBound(object sender, EventArgs e) {
        try {
            // The topic parameter is set before `lb_SOPName` is bound, so the list's data source
            // gets the current topic; the stored SOP number from `lbl_SOPNo` is then selected.
            sql_SOPName.SelectParameters["SOPTopicNo"].DefaultValue = ((ListBox)(fv_SingleError.FindControl("cllb_SOPTopic"))).SelectedItem.Value.ToString();

            ListBox LBsopname = ((ListBox)(fv_SingleError.FindControl("lb_SOPName")));
            LBsopname.DataBind();
            LBsopname.SelectedValue = ((Label)fv_SingleError.FindControl("lbl_SOPNo")).Text;
        } catch { }
    }

    protected void cllb_SOPTopic_OnSelectedIndexChanged(object sender, EventArgs e) {
        sql_SOPName.SelectParameters["SOPTopicNo"].DefaultValue = ((ListBox)(fv_SingleError.FindControl("cllb_SOPTopic"))).SelectedItem.Value.ToString();
    }

    protected void sql_fv_SingleError_OnUpdating(object sender, SqlDataSourceCommandEventArgs e) {
        // The saved SOP number is taken from the name list's selection rather than from the form's
        // bound fields.
        e.Command.Parameters["@SOPNo"].Value = ((ListBox)(fv_SingleError.FindControl("lb_SOPName"))).SelectedValue;
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SaveErrorInput":
                // Passing true runs page validation before the update.
                fv_SingleError.UpdateItem(true);
                fv_SingleError.ChangeMode(FormViewMode.Edit);

                // Only the icons are updated, so the existing tabs and their selection are kept.
                this.RefreshMenuTab_Image();
                break;
        }
    }

    protected void mn_Tab_ErrorCode_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        fv_SingleError.DataBind();
    }

    private void RefreshMenuTab_Image()
    {
        DataView dvtmp = (DataView)sql_mn_Tab_ErrorCode.Select(DataSourceSelectArguments.Empty);

        foreach (DataRow row in dvtmp.Table.Rows)
        {
            // Each row is checked against every tab. Items whose value matches no row, or whose
            // row has an `isSubmit` that is neither "True" nor "False", keep their current image.
            for (int i = 0; i < mn_Tab_ErrorCode.Items.Count; ++i)
            {
                if (row["isSubmit"].ToString() == "True" && mn_Tab_ErrorCode.Items[i].Value.ToString() == row["UniqueErrorNo"].ToString())
                    mn_Tab_ErrorCode.Items[i].ImageUrl = "../images/base/Complete.gif";
                else if (row["isSubmit"].ToString() == "False" && mn_Tab_ErrorCode.Items[i].Value.ToString() == row["UniqueErrorNo"].ToString())
                    mn_Tab_ErrorCode.Items[i].ImageUrl = "../images/base/inComplete.gif";
            }
        }
    }

    private void PopulateMenuTab_ErrorCode()
    {
        DataView dvtmp = (DataView)sql_mn_Tab_ErrorCode.Select(DataSourceSelectArguments.Empty);

        mn_Tab_ErrorCode.Items.Clear();

        // A null view leaves the menu empty after the clear above.
        if (dvtmp != null)
        {
            foreach (DataRow row in dvtmp.Table.Rows)
            {
                MenuItem tmpitem = new MenuItem(row["ErrorCode"].ToString(), row["UniqueErrorNo"].ToString());

                // Any `isSubmit` text other than "True", including the empty text of a database
                // null, is shown as incomplete.
                if (row["isSubmit"].ToString() == "True")
                    tmpitem.ImageUrl = "../images/base/Complete.gif";
                else
                    tmpitem.ImageUrl = "../images/base/inComplete.gif";

                mn_Tab_ErrorCode.Items.Add(tmpitem);
            }

            if (mn_Tab_ErrorCode.Items.Count > 0)
            {
                // The first tab is selected after each rebuild; an empty result leaves no tab
                // selected.
                mn_Tab_ErrorCode.Items[0].Selected = true;
            }
        }
    }
}
