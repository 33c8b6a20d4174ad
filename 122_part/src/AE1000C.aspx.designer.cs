using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class AE1000C
{
    protected telririx.PhoenixSqlDataSource sql_ChangeClaimInfo;
    protected Menu mn_AuditAction;
    protected DetailsView dv_BillCorrection;
    protected Panel pn_ClaimInfo1;
    protected Label lbl_NewPaidTitle;
    protected Label lbl_NPaidAmount;
    protected RequiredFieldValidator rfv_tbNPaidAmount;
    protected TextBox tb_NPaidAmount;
    protected Label lbl_ReasonCode;
    protected RequiredFieldValidator rfv_clrbtlClaimActionReason;
    protected Sam3_Controls.CodeListRadioButtonList clrbtl_ClaimActionReason;
    protected View mvv_BillCorrection;
    protected DetailsView dv_AdjudicationType;
    protected Panel pn_ClaimInfo2;
    protected Label lbl_NewProcessorTitle;
    protected Label lbl_NewAdjType;
    protected RequiredFieldValidator rfv_AdjudicationType;
    protected Sam3_Controls.CodeListRadioButtonList clrbt_AdjudicationType;
    protected Label lbl_NewLoginID;
    protected RequiredFieldValidator rfv_tbNewLoginID;
    protected TextBox tb_NewLoginID;
    protected Button bt_CheckLoginID;
    protected telririx.PhoenixSqlDataSource sql_CheckLoginID;
    protected Label lbl_Message;
    protected HtmlTableRow tr_NewLoginID;
    protected View mvv_Replace;
    protected MultiView mv_Action;
    protected Label lbl_Comments;
    protected RequiredFieldValidator rfv_tbComment;
    protected TextBox tb_Comment;
    protected Button bt_Replace;
    protected Button bt_Close;
    protected Panel pn_Action;
    protected HtmlForm form1;
}
