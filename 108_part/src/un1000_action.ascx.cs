/*
 * Drives an action bar for one claim. refresh stores the claim, sample type, audit stage and a
 * derived job group in hidden fields. The count methods then query two data sources, label link
 * buttons with the results, and point popup iframes at pages built from those same hidden values.
 * Because iFrameSrc and the count methods read only the hidden fields, refresh has to run first
 * for the URLs to carry the current claim. Each hide method recounts before closing its modal
 * popup, so the label is recomputed every time the popup closes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlTypes;
using telririx;


public partial class SAM3_Control_UN1000_Action : System.Web.UI.UserControl
{

    public void refresh(string UniqueClaimNo, string SampleTypeNo, string AuditStageNo, string JobTypeNo)
    {
        hf_UniqueClaimNo.Value = UniqueClaimNo;
        hf_SampleTypeNo.Value = SampleTypeNo;
        hf_AuditStageNo.Value = AuditStageNo;
        hf_JobGroupNo.Value = JobTypeNo;

        // Job types "1" and "3" map to group "1". Any other value, including null or empty, maps
        // to group "2"; for example, type "2" gives group "2".
        if (JobTypeNo == "1" || JobTypeNo == "3")
        {
            hf_JobGroupNo.Value = "1";
        }
        else
        {
            hf_JobGroupNo.Value = "2";
        }

        // The counts run after the hidden fields are set, because their iframe URLs read those
        // fields.
        GetQACount();
        GetBOValidationCount();

        // && binds tighter than ||, so job type "3" shows the panel at any stage. Type "1" shows
        // it only at stage 2, 4 or 6; type "1" at stage 3 hides it.
        if (JobTypeNo == "1" && (AuditStageNo == "2" || AuditStageNo == "4" || AuditStageNo == "6") || JobTypeNo == "3")
        {
            pn_ChangeClaim.Visible = true;
        }
        else
        {
            pn_ChangeClaim.Visible = false;
        }

      
    }


    public void hideChangeInfo()
    {
        pn_ChangInfo.Visible = false;
    }

    public void hideSMEQA()
    {
        GetQACount();
        mpe_pn_Response.Hide();
    }

    public void hideBOValidation()
    {
        GetBOValidationCount();
        mpe_pn_BOResponse.Hide();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        

    }
  

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        //open Change Info page
        if (e.CommandName == "OpenChangInfo")
        {
            // The iframe URL is set before the panel is made visible. Any other command name does
            // nothing.
            iFrameSrc(e.CommandName);
            PanelControl(e.CommandName);
        }
    }

    //---------------------------------------------------------------------
    //This function identified which link button was clicked onto an respective URL
    //----------------------------------------------------------------------
    private void iFrameSrc(string Mode)
    {
        string TheUniqueClaimNumber, TheAuditStage, TheJobGroup,SampStageNo;

       

        TheUniqueClaimNumber = hf_UniqueClaimNo.Value;
        TheAuditStage = hf_AuditStageNo.Value;
        TheJobGroup = hf_JobGroupNo.Value;
        SampStageNo = hf_SampleTypeNo.Value; 

        switch (Mode)
        {
            
            case "OpenChangInfo":
                // This page receives the sample type as ST, while the QA and BO pages use STN.
                iframe_CA1001Qb.Attributes.Add("src", "../UN1000C.aspx?UC=" + TheUniqueClaimNumber + "&AS=" + TheAuditStage + "&JGN=" + TheJobGroup + "&ST=" +SampStageNo);
                break;
        }

    }


    //------------------------------------------------------------------
    // To control the modalpopupextender panel display
    //------------------------------------------------------------------
    private void PanelControl(string Mode)
    {
        // A mode with no matching case leaves every panel unchanged.
        switch(Mode)
        {
            case "OpenSME":
                    pn_SMEQA.Visible = true;
                break;

            case "CloseSME":
                    pn_SMEQA.Visible = false;
                break;

            case "OpenBOValidation":
                    pn_BOValidation.Visible = true;
                break;

            case "CloseBOValidation":
                    pn_BOValidation.Visible = false;
                break;
            case "OpenChangInfo":
                    pn_ChangInfo.Visible = true;
                break;

        }
        
    }

    protected void bt_CloseSMEQA_OnClick(object sender, EventArgs e)
    {
       hideSMEQA();
    }


    protected void bt_CloseBOValidation_Click(object sender, EventArgs e)
    {
        hideBOValidation();
    }
   

    //---------------------------------------------------------
    // Get how many QA questions there are
    // Display the QA count at lbt_QuestionToSME.Text
    //---------------------------------------------------------
    private void GetQACount()
    {
        int vQuestCount;
        DataView dv = (DataView)sql_fvAuditorAction.Select(DataSourceSelectArguments.Empty);
        vQuestCount = dv.Count;

        // The label shows the QuestionCount column of the first returned row, not the number of
        // rows. An empty result shows 0.
        if (vQuestCount > 0)
        {
            lbt_QuestionToSME.Text = "Q to SME (" + dv[0]["QuestionCount"].ToString() + ")";
        }
        else
        {
            lbt_QuestionToSME.Text = "Q to SME (0)";
        }

        //Set the URL
        iframe_UN1000Q.Attributes.Add("src", "../UN1000Q.aspx?UC=" + hf_UniqueClaimNo.Value + "&STN=" + hf_SampleTypeNo.Value + "&AS=" + hf_AuditStageNo.Value + "&JGN=" + hf_JobGroupNo.Value);
        
    }

    private void GetBOValidationCount()
    {
        int vQuestCount;
        DataView dv = (DataView)sql_fvAuditorActionBOV.Select(DataSourceSelectArguments.Empty);
        vQuestCount = dv.Count;

        // As with the QA count, only the BOVCount of the first row is shown.
        if (vQuestCount > 0)
        {
            lbt_BOValidation.Text = "BO Validation (" + dv[0]["BOVCount"].ToString() + ")";
        }
        else
        {
            lbt_BOValidation.Text = "BO Validation (0)";
        }

        // Unlike the QA URL, this one adds the value of hf_BOVStageNo and leaves out the job
        // group.
        iframe_UN1000BOV.Attributes.Add("src", "../UN1000BOV.aspx?UC=" + hf_UniqueClaimNo.Value + "&STN=" + hf_SampleTypeNo.Value + "&BOVS=" + hf_BOVStageNo.Value + "&AS=" + hf_AuditStageNo.Value);

    }




}
