//------------------------------------------------------------------------------
// Control fields of sam4_RouteByLocationSetup.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class sam4_RouteByLocationSetup {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_VendorList;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
    protected global::System.Web.UI.WebControls.Table tbl_Routing;
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.Label lbl_Success;
    protected global::System.Web.UI.WebControls.GridView dgv_History;
    protected global::System.Web.UI.WebControls.Label Label1;
}
