public partial class p10_SetupRouting
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_RoutingNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_BusinessAreaNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditTypeNo;
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_CurrentStatus;
    protected global::System.Web.UI.WebControls.CheckBox cbx_Deleted;
    protected global::System.Web.UI.WebControls.Label lbl_DeletedCount;
    protected global::System.Web.UI.WebControls.Button btn_Add;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.Panel pnl_ddv_Primary;
    protected global::System.Web.UI.WebControls.DetailsView ddv_Primary;
    protected global::System.Web.UI.WebControls.Label lbl_RoutingName;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_CurrentStatus_RoutingGuide;
    protected global::System.Web.UI.WebControls.CheckBox cbx_Deleted_RoutingGuide;
    protected global::System.Web.UI.WebControls.Label lbl_Deleted_RoutingGuide;
    protected global::System.Web.UI.WebControls.GridView dgv_Secondary;
    protected global::System.Web.UI.WebControls.Label lbl_RoutingGuide;
    protected global::System.Web.UI.WebControls.Panel pnl_ddv_Secondary;
    protected global::System.Web.UI.WebControls.DetailsView ddv_Secondary;
    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessArea;
    protected global::System.Web.UI.WebControls.DropDownList ddl_AuditType;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Routing;
    protected global::System.Web.UI.WebControls.GridView dgv_Routing;
}
