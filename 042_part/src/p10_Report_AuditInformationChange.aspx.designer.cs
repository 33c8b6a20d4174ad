using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p10_Report_AuditInformationChange
{
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.Button btn_Go;
    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessArea;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.HiddenField hf_BusinessAreaNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_EndDate;
    protected global::System.Web.UI.WebControls.HiddenField hf_StartDate;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.TextBox txt_EndDate;
    protected global::System.Web.UI.WebControls.TextBox txt_StartDate;
    protected global::p10_uc_DetailsView uc_p10_DetailsView;
}
