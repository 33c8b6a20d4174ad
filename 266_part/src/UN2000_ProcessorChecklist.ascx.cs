/*
 * A user control that shows an audit checklist in a grid, one result dropdown per question. The
 * host page calls refresh to load the rows for an entry and program and checkResult to check
 * completeness before submit. Each dropdown change saves that row's result at once through the
 * same stored procedure the grid loads from. The hidden fields keep the entry and program numbers
 * across postbacks for that save.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public class SAM3_Control_UN2000_ProcessorChecklist : System.Web.UI.UserControl
{
    protected HiddenField hf_UniqueEntryNo;
    protected HiddenField hf_AuditStageNo;
    protected HiddenField hf_SampleTypeNo;
    protected HiddenField hf_Program;
    protected GridView dgv_Evaluatioin_Question;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Returns "Pass", or the message string as soon as any row's result is unselected, so callers
    /// must compare the text.
    /// </summary>
    public string checkResult()
    {
        string returnVal = "Pass";

        for (int i = 0; i < dgv_Evaluatioin_Question.Rows.Count; i++)
        {
            // A value of "-1" marks a row with no result chosen.
            if (((DropDownList)dgv_Evaluatioin_Question.Rows[i].FindControl("cldd_ChecklistResult")).SelectedValue == "-1")
            {
                returnVal = "All results need to be selected before submitting an audit.";
                break;
            }
        }

        return returnVal;
    }

    /// <summary>
    /// Stores the keys in the hidden fields before reloading, because the load reads them from
    /// there.
    /// </summary>
    public void refresh(string uniqueEntryNo, bool Enabled, string program)
    {
        hf_UniqueEntryNo.Value = uniqueEntryNo;
        hf_Program.Value = program;
        sub_Load_Checklist();
        dgv_Evaluatioin_Question.Enabled = Enabled;
    }

    /////////////////////* CHECKLIST */////////////////////
    protected void sub_Load_Checklist()
    {
        string[] _columnName = { "UniqueEntryNo", "Transaction", "ProgramNo" };
        string[] _columnValue = { hf_UniqueEntryNo.Value, "LPC", hf_Program.Value};


        PhoenixUtils.sub_GridView(dgv_Evaluatioin_Question, "[sam4_Audit_Checklist_Transaction]", _columnName, _columnValue);
    }

    protected void cldd_ChecklistResult_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl = sender as DropDownList;

        // The dropdown's naming container is the grid row that holds it, which gives the row
        // index.
        GridViewRow row = (GridViewRow)ddl.NamingContainer;
        int rowIndex;
        rowIndex = Convert.ToInt32(row.RowIndex.ToString());

        // Selecting the row makes the grid's SelectedValue return that row's data key, used below
        // as the checklist item number.
        dgv_Evaluatioin_Question.SelectedIndex = (rowIndex);
        
        string[] _columnName = { "Transaction", "UniqueAuditChecklistNo", "ResultNo", "UniqueEntryNo", "ProgramNo" };
        // The entry and program numbers come from the hidden fields set by refresh, since this
        // runs on a later postback.
        string[] _columnValue = { "SR", dgv_Evaluatioin_Question.SelectedValue.ToString(), ddl.SelectedValue, hf_UniqueEntryNo.Value, hf_Program.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("sam4_Audit_Checklist_Transaction", _columnName, _columnValue);
        
    }

}
