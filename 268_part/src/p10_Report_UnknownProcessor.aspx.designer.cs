using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p10_Report_UnknownProcessor
{
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
}
