/*
 * Shows a question-to-SME link with a count and points an iframe at a question page. refresh
 * stores claim, audit stage and a session-derived job group in hidden fields, then GetQACount
 * reads the count and builds the iframe URL from them.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class SAM3_Control_AE1000_QA : System.Web.UI.UserControl
{

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    public void refresh(string uniqueclaimno,string auditstageno)
    {
        string userjobtypeno = Session["SAMUserJobTypeNo"].ToString();
        // Job types "1" and "3" give group 1; any other value gives group 2.
        if (userjobtypeno=="1" || userjobtypeno=="3")
        {
            hf_JobGroupNo.Value = "1";

        }
        else
        {
            hf_JobGroupNo.Value = "2";
        }
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;

        GetQACount();
    }
    protected void bt_CloseSMEQA_OnClick(object sender, EventArgs e)
    {
        GetQACount();
        mpe_pn_Response.Hide();

    }
    private void GetQACount()
    {
        DataView theTable = (DataView)sql_fv_SMEButton.Select(DataSourceSelectArguments.Empty);
        // An empty result shows a count of 0.
        if (theTable.Count > 0)
        {
            lbt_QuestionToSME.Text = "Q to SME ("+theTable[0]["QuestionCount"].ToString()+")";

        }
        else
        {
            lbt_QuestionToSME.Text = "Q to SME (0)";
        }
        // Reads the hidden fields, so refresh must have set them first.
        iframe_AE1000Q.Attributes.Add("src", "../UN1000Q.aspx?UC=" + hf_UniqueClaimNo.Value + "&AS="+hf_AuditStageNo.Value+"&JGN="+hf_JobGroupNo.Value);

    }
}
