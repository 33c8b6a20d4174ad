// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class p14_Report_Inventory
{
    protected global::System.Web.UI.WebControls.GridView gv_Report_Inventory;
    protected global::System.Web.UI.WebControls.HiddenField hf_ClassNo;
    protected global::System.Web.UI.WebControls.MultiView mvv_Report_Inventory;
    protected global::System.Web.UI.WebControls.GridView gv_Trainee;
    protected global::System.Web.UI.WebControls.GridView gv_Trainee_Question;
    protected global::System.Web.UI.WebControls.GridView gv_Question;
    protected global::System.Web.UI.WebControls.GridView gv_Question_Trainee;
    protected global::System.Web.UI.WebControls.HiddenField hf_ExcelName;
    protected global::System.Web.UI.WebControls.ListBox lb_Assessment;
    protected global::System.Web.UI.WebControls.HiddenField hf_AssessmentList;
    protected global::System.Web.UI.WebControls.Label lbl_AssessmenteList;
    protected global::System.Web.UI.WebControls.ListBox lb_Class;
    protected global::System.Web.UI.WebControls.HiddenField hf_ClassList;
    protected global::System.Web.UI.WebControls.Label lbl_ClassList;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.CheckBox cb_Active;
    protected global::System.Web.UI.WebControls.Panel pn_Main;
    protected global::System.Web.UI.WebControls.Panel pn_Trainee;
    protected global::System.Web.UI.WebControls.Panel pn_Question;
}
