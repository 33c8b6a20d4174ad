using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p10_Report_SME_QnA
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_AuditType;
    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessArea;
    protected global::System.Web.UI.WebControls.DropDownList ddl_EndMonth;
    protected global::System.Web.UI.WebControls.DropDownList ddl_StartMonth;
    protected global::System.Web.UI.WebControls.DropDownList ddl_TeamClassification;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pnl_Excel_SMEQuestion;
    protected global::telririx.PhoenixSqlDataSource sql_Primary;
}
