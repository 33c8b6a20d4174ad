/*
 * Stores claim identifiers in hidden fields when refresh runs, then uses them to build query
 * strings for embedded iframes and to decide which panels are visible. The command and close
 * handlers read those hidden fields instead of taking arguments, so refresh must run first.
 * GetQACount reads a data source to label the SME question button and points the question iframe
 * at the current claim. A server validator checks whether claim detail has been keyed in, and
 * CheckClaimDetail exposes its result.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data;

public partial class SAM3_Control_UN2000_Action : System.Web.UI.UserControl
{
	public void refresh(string UniqueClaimNo, string SampleTypeNo, string AuditStageNo, string JobTypeNo,string showdetail)
	{
		hf_UniqueClaimNo.Value = UniqueClaimNo;
		hf_SampleTypeNo.Value = SampleTypeNo;
		hf_AuditStageNo.Value = AuditStageNo;
		hf_ShowDetail.Value = showdetail;
		// Job types 1, 3 and 5 map to group 1; any other value maps to group 2, so "4" gives "2".
		if (JobTypeNo == "1" || JobTypeNo == "3" || JobTypeNo == "5")
		{
			hf_JobGroupNo.Value = "1";
		}
		else
		{
			hf_JobGroupNo.Value = "2";
		}
		// Runs after the hidden fields are set because GetQACount builds the question iframe URL
		// from them.
		GetQACount();
        // The change-claim panel shows only for job type 1 at audit stage 2, 4 or 6, or for job
        // type 3 at any stage but 9. For example, type 3 at stage 9 hides both panels.
        if ((JobTypeNo == "1" && (AuditStageNo == "2" || AuditStageNo == "4" || AuditStageNo == "6"))||(JobTypeNo == "3" && AuditStageNo != "9"))
        {
            pn_ChangeClaim.Visible = true;
            //如果切換過來要保留BT4419的ClaimDetail，當RV Submit回來後Reload，側邊欄對應的分頁件才會判斷RV已完成，Close Claim。
            if (hf_ShowDetail.Value == "1")
            {
                pn_ClaimDetails.Visible = true;
                iframe_UN2000K.Attributes.Add("src", "../UN2000K.aspx?UC=" + UniqueClaimNo);
            }
            else
            {
                pn_ClaimDetails.Visible = false;
            }
        }
        else
        {
            pn_ChangeClaim.Visible = false;
            pn_ClaimDetails.Visible = false;
        }
	}
	public void hideChangeInfo()
	{
		pn_ChangInfo.Visible = false;
	}
	public void hideSMEQA()
	{
		GetQACount();
		this.mpe_pn_Response.Hide();
	}
	protected void Page_Load(object sender, EventArgs e)
	{
	}
	protected void bt_OnCommand(Object sender, CommandEventArgs e)
	{
		// Only "OpenChangInfo" is handled here; any other command name does nothing.
		switch (e.CommandName)
		{
			case "OpenChangInfo":
				iFrameSrc(e.CommandName);
				PanelControl(e.CommandName);
				break;
		}
	}
	private void iFrameSrc(string Mode)
	{
		string UniqueClaimNo = hf_UniqueClaimNo.Value;
		string AuditStageNo = hf_AuditStageNo.Value;
		string JobGroupNo = hf_JobGroupNo.Value;
		string SampleTypeNo = hf_SampleTypeNo.Value;
		switch (Mode)
		{

			case "OpenChangInfo":
				this.iframe_CA1001Qb.Attributes.Add("src", "../UN1000C.aspx?UC=" + UniqueClaimNo + "&AS=" + AuditStageNo + "&JGN=" + JobGroupNo + "&ST=" + SampleTypeNo);

				break;
		}
	}
	private void PanelControl(string Mode)
	{
		switch (Mode)
		{
			case "OpenSME":
				pn_SMEQA.Visible = true;
				break;
			case "CloseSME":
				pn_SMEQA.Visible = false;
				break;
			case "OpenChangInfo":
				pn_ChangInfo.Visible = true;
				break;
		}
	}
	protected void bt_CloseSMEQA_OnClick(object sender, EventArgs e)
	{
		GetQACount();
		mpe_pn_Response.Hide();
	}
	private void GetQACount()
	{
		DataView dv = (DataView)sql_fvAuditorAction.Select(DataSourceSelectArguments.Empty);
		// With no rows the label reads zero; otherwise it shows the first row's QuestionCount,
		// such as "Q to SME (3)".
		if (dv.Count > 0)
		{
			lbt_QuestionToSME.Text = "Q to SME (" + dv[0]["QuestionCount"].ToString() + ")";
		}
		else
		{
			lbt_QuestionToSME.Text = "Q to SME (0)";

		}
		iframe_UN1000Q.Attributes.Add("src", "../UN1000Q.aspx?UC=" + hf_UniqueClaimNo.Value + "&STN=" + hf_SampleTypeNo.Value + "&AS=" + hf_AuditStageNo.Value+ "&JGN=" + hf_JobGroupNo.Value);
	}

	//一開始Claim4401撈changeinfo在輸入claimdetail
	//到了4419時要在輸入claimdetail則需要讀取4419輸入過的claim detail，且需要判斷其KeyIn是否有輸入過
	//如果沒有輸入過則強制使用者輸入claimdetail後才能關閉ClaimDetailInfo與SubmitChangeInfo
	public bool CheckClaimDetail
	{
		// Any exception while reading the validator's state is reported as false.
		get
		{
			try
			{
				return this.cv_tb_CheckClaimDetailKeyIn.IsValid;
			}
			catch(Exception ex)
			{
				return false;
			}
		}
	}

	protected void cv_tb_CheckClaimDetailKeyIn_OnServerValidate(object sender, ServerValidateEventArgs args)
	{
		try
		{
			DataView dv = (DataView)this.sql_tb_CheckClaimDetailKeyIn.Select(DataSourceSelectArguments.Empty);
			if (dv.Count > 0)
			{
				string LastUpdateBy = dv[0]["LastUpdatedBy"].ToString();
				int value;
				bool result = int.TryParse(LastUpdateBy, out value);

				// The check passes only when the first row's LastUpdatedBy parses as an int. For
				// example, "1024" passes, while "abc" fails.
				if (result == true)
				{
					args.IsValid = true; //Valid
				}
				else
				{
					args.IsValid = false;//!Valid
				}
			}
			else
			{
				//未輸入過
				args.IsValid = false;
			}
		}
		catch (Exception ex)
		{//發生錯誤
			// Any failure during the query or the parse marks the check invalid.
			args.IsValid = false;
		}
	}
}
