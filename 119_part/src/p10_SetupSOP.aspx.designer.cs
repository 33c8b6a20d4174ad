public partial class p10_SetupSOP
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SOPNo;
    protected global::System.Web.UI.WebControls.TextBox txt_Search;
    protected global::System.Web.UI.WebControls.Button btn_Search;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_CurrentStatus;
    protected global::System.Web.UI.WebControls.CheckBox cbx_Deleted;
    protected global::System.Web.UI.WebControls.Label lbl_DeletedCount;
    protected global::System.Web.UI.WebControls.Button btn_Add;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.Panel pnl_SOPName;
    protected global::System.Web.UI.WebControls.Label lbl_SOPName;
    protected global::System.Web.UI.WebControls.Panel pnl_Secondary;
    protected global::System.Web.UI.WebControls.DetailsView ddv_Primary;
}
