public partial class UN1103
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_Determination;
    protected global::System.Web.UI.WebControls.MultiView mv_Main;
    protected global::Sam3_Controls.CodeListDropDown cldd_Client;
    protected global::System.Web.UI.WebControls.DropDownList dd_AuditType;
    protected global::Sam3_Controls.CodeListDropDown dd_SampleGroup;
    protected global::System.Web.UI.WebControls.CheckBox cb_Active;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_CACAM;
    protected global::System.Web.UI.WebControls.FormView fv_ClientHeader;
    protected global::telririx.PhoenixSqlDataSource sql_gv_CA_Overall;
    protected global::System.Web.UI.WebControls.GridView gv_CA_Overall;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_ReconRebuttalReivew;
    protected global::telririx.PhoenixSqlDataSource sql_ReconRebuttalReview;
    protected global::System.Web.UI.WebControls.GridView gv_ReconRebuttalReview;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_ClaimDetails;
    protected global::SAM3_Control_UN1000_Header uc_Header;
    protected global::SAM3_Control_UN1000_Action uc_Action;
    protected global::SAM3_Control_UN1000e_Error uc_Error;
    protected global::SAM3_Control_UN1100_Comments uc_Comments;
}
