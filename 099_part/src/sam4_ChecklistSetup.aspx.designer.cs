//------------------------------------------------------------------------------
// Control fields of sam4_ChecklistSetup.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class sam4_ChecklistSetup {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ChecklistTypeNo;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::Sam3_Controls.CodeListDropDown ddl_AuditType;
    protected global::Sam3_Controls.CodeListDropDown ddl_ChecklistType;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_SelectStatus;
    protected global::System.Web.UI.WebControls.LinkButton lb_AddNewChecklist;
    protected global::System.Web.UI.WebControls.GridView dgv_Checklist;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_dgv_Checklist;
    protected global::System.Web.UI.WebControls.Panel pn_ChecklistRight;
    protected global::System.Web.UI.WebControls.Table tbl_ChecklistDetailsHeader;
    protected global::System.Web.UI.WebControls.DetailsView dv_ChecklistDetail;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_CheckChecklistTitle;
    protected global::System.Web.UI.WebControls.Panel pn_Topics;
    protected global::System.Web.UI.WebControls.Table tbl_AssingedTopicsHeader;
    protected global::System.Web.UI.WebControls.GridView gv_AssignedTopics;
    protected global::System.Web.UI.WebControls.Panel pnl_UnassignedTopics;
    protected global::System.Web.UI.WebControls.GridView gv_UnassignedTopics;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_gv_UnassignedTopics;
}
