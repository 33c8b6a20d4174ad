public partial class sam4_Login {
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_Header;
    protected System.Web.UI.WebControls.Label lbl_NTID;
    protected System.Web.UI.WebControls.Label lbl_WarningMessage;
    protected System.Web.UI.WebControls.Label CopyRight;
    protected System.Web.UI.WebControls.Label lbl_Message;
    protected System.Web.UI.WebControls.Panel pn_Login;
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
}
