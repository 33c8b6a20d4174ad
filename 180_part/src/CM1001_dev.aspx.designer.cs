public partial class CM1001_dev
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_Header;
    protected System.Web.UI.WebControls.Label lbl_UserName;
    protected System.Web.UI.WebControls.TextBox tb_UserName;
    protected System.Web.UI.WebControls.Button bt_Login;
    protected System.Web.UI.WebControls.Label CopyRight;
    protected System.Web.UI.WebControls.Label lbl_WarningMessage;
    protected System.Web.UI.WebControls.Label lbl_Message;
    protected System.Web.UI.WebControls.Panel pn_Login;
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
}
