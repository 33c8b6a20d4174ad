using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Sam3_Controls;
using telririx;


public partial class AQ1003
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected CodeListRadioButtonList clrbl_QAType;
    protected Panel pn_Search;
    protected PhoenixSqlDataSource sql_gvList;
    protected GridView gv_QAList;
    protected Panel pn_List;
    protected Label lbl_Detail;
    protected PhoenixSqlDataSource sql_dvDetail;
    protected DetailsView dv_Detail;
    protected Label lbl_Comments;
    protected PhoenixSqlDataSource sql_gvComments;
    protected GridView gv_Comments;
    protected Panel pn_QADetail;
    protected Label lbl_Answer;
    protected TextBox tb_Comments;
    protected RequiredFieldValidator rfv_tbComments;
    protected Panel pn_Answer;
    protected Label lbl_attachedfilelist;
    protected PhoenixSqlDataSource sql_FileUpload;
    protected PhoenixSqlDataSource sql_gvFilelist;
    protected GridView gv_Filelist;
    protected Label lbl_AttachFile;
    protected FileUpload fu_FileUpload;
    protected Button bt_FileUpload;
    protected Label lbl_Message;
    protected Panel pn_FileUpload;
    protected Panel pn_AttachFile;
    protected Button bt_Save;
    protected Button bt_Hold;
    protected Button bt_Cancel;
    protected Button bt_Close;
    protected Panel pn_DetailPop;
    protected Button bt_ClosePanel;
    protected Panel pn_filter;
    protected HtmlIframe iframe_A1000h;
    protected TextBox tb_OnHoldReasonNo;
    protected Button bt_SubmitOnHoldReason;
    protected Panel pn_OnHoldReason;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;
}
