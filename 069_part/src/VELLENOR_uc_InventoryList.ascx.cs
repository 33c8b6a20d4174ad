/*
 * Shows an inventory grid, sets each row's action button text from job type and transaction
 * status, and raises its own event when a row is selected. Refresh stores the job type, audit
 * stage and show-buddy values in hidden fields. The row-bound handler reads the job type field to
 * choose button text. Selection copies the claim key and button text into hidden fields and passes
 * them, with other data-key values, to subscribers.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class VELLENOR_uc_InventoryList : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Subscribers get the selected row's claim key, audit stage, button text, checklist flag and
    /// entry number.
    /// </summary>
    public event EventHandler<InventoryListEventArgs> uc_InventoryListSelectedIndexChanged;
    protected void gv_InventoryList_SelectedIndexChanged(object sender, EventArgs e)
    {
        int rowID = gv_InventoryList.SelectedIndex;
        // Column 11 holds the row's action button, and its text, set during binding, becomes the
        // view mode. The cast throws if that cell's first control is not a Button.
        Button btn = (Button)gv_InventoryList.Rows[rowID].Cells[11].Controls[0];

        hf_UniqueClaimNo.Value = gv_InventoryList.SelectedValue.ToString();
        hf_ViewMode.Value = btn.Text;

        // The hidden fields are updated even when nothing has subscribed.
        if (uc_InventoryListSelectedIndexChanged != null)
        {
            InventoryListEventArgs InventoryList_e = new InventoryListEventArgs();
            InventoryList_e.InventoryListSelectedIndex = hf_UniqueClaimNo.Value;
            // The grid's data keys must include these names, because a null value throws on
            // ToString.
            InventoryList_e.AuditStageNo = gv_InventoryList.SelectedDataKey.Values["AuditStageNo"].ToString();
            InventoryList_e.ViewMode = hf_ViewMode.Value;
            InventoryList_e.ShowChecklist = gv_InventoryList.SelectedDataKey.Values["ShowChecklist"].ToString();
            InventoryList_e.UniqueEntryNo = gv_InventoryList.SelectedDataKey.Values["UniqueEntryNo"].ToString();

            uc_InventoryListSelectedIndexChanged(this, InventoryList_e);
        }
    }

    /// <summary>
    /// Only stores the values. Button labels use the new job type the next time the grid binds.
    /// </summary>
    public void Refresh(string vAuditStageNo, string vJobTypeNo, string vShowBuddy)
    {
        hf_JobTypeNo.Value = vJobTypeNo;
        hf_AuditStageNo.Value = vAuditStageNo;
        hf_ShowBuddy.Value = vShowBuddy;
    }

    protected void gv_InventoryList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Walks every row in Rows rather than only e.Row, so rows already bound are relabelled on
        // each later row's event.
        if (gv_InventoryList.Rows.Count > 0)
        {
            foreach (GridViewRow gRow in gv_InventoryList.Rows)
            {
                if (gRow.RowType == DataControlRowType.DataRow)
                {
                    Button btn = (Button)gRow.Cells[11].Controls[0];
                    // Column 10 holds the transaction status as cell text.
                    string vTransStatusNo = gRow.Cells[10].Text;
                    
                    // Show review only for JobType 20 for CO to review PC's transaction
                    if (hf_JobTypeNo.Value == "20")
                    {
                        // 2 = PC Submitted || 3 = Approved || 4 = Declined || 9 =  CO Submitted
                        if (vTransStatusNo == "2"){
                            btn.Text = "Review";
                        }
                        else if (vTransStatusNo == "3" || vTransStatusNo == "9")
                        {
                            btn.Text = "View";
                        }
                        else if (vTransStatusNo == "4")
                        {
                            // Under job type 20, any other status leaves the button text as it
                            // was.
                            btn.Text = "Go to Panel Call";
                        }

                        // Show Respond only for JobType 19,21,22
                    }
                    else if (vTransStatusNo == "3")
                    {
                        // && binds tighter than ||, so job type 22 always gets Respond, while 19
                        // and 21 need IsCPOwned. For example, job 21 with status 3 and no owning
                        // row gets View. Short-circuiting means the query runs only for 19 and 21.
                        if ((hf_JobTypeNo.Value == "19" || hf_JobTypeNo.Value == "21") && IsCPOwned(gRow.RowIndex) || hf_JobTypeNo.Value == "22")
                        {
                            btn.Text = "Respond";
                        }
                        else
                        {
                            btn.Text = "View";
                        }
                    }
                    else
                    {
                        btn.Text = "View";
                    }
                }
            }
        }
    }

    protected bool IsCPOwned(int row)
    {
        bool bResult = false;
        // row indexes DataKeys. Each call runs a stored procedure, so every qualifying row costs
        // one database query.
        string vUniqueClaimNo = gv_InventoryList.DataKeys[row]["UniqueClaimNo"].ToString();

        string[] selectParm = new string[] { "Transaction", "UniqueClaimNo" };
        string[] selectValue = new string[] { "GetBusinessOrg", vUniqueClaimNo};

        foreach (System.Data.DataRow drow in PhoenixUtils.sub_StoredProcedure_DataTable("VELLENOR_Audit_Open_Transaction", selectParm, selectValue).Rows)
        {
            // Returns true if any returned row has BusinessOrgNo 3. An empty result gives false.
            if (drow["BusinessOrgNo"].ToString() == "3")
            {
                bResult = true;
                break;
            }
        }

        return bResult; //true = CP is the owner
    }
}

/// <summary>
/// All values are strings. InventoryListSelectedIndex carries the claim key, not a row index.
/// </summary>
public class InventoryListEventArgs : EventArgs
{
    public string InventoryListSelectedIndex { get; set; }
    public string AuditStageNo { get; set; }
    public string ViewMode { get; set; }
    public string UniqueEntryNo{ get; set; }
    public string ShowChecklist { get; set; }
}
