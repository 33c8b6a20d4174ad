public partial class CM1017 {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.HiddenField hf_BuddyGroupNo;
    protected System.Web.UI.WebControls.Panel pn_NewTeam;
    protected System.Web.UI.WebControls.LinkButton lbt_Add;
    protected System.Web.UI.WebControls.SqlDataSource sql_dgvTeam;
    protected System.Web.UI.WebControls.GridView dgv_Team;
    protected System.Web.UI.WebControls.Panel pnl_Profile;
    protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    protected System.Web.UI.WebControls.DetailsView ddv_TeamDetail;
    protected System.Web.UI.WebControls.Panel pnl_Member;
    protected System.Web.UI.WebControls.LinkButton lbt_BackToList;
    protected System.Web.UI.WebControls.Label lbl_SampleTitle;
    protected System.Web.UI.WebControls.GridView dgv_BuddyGroupMember;
    protected System.Web.UI.WebControls.Panel pnl_Search;
    protected System.Web.UI.WebControls.TextBox txt_SearchString;
    protected System.Web.UI.WebControls.Button btn_Search;
    protected System.Web.UI.WebControls.GridView dgv_Auditor;
    protected System.Web.UI.WebControls.GridView dgv_BuddyGroup;
    protected System.Web.UI.WebControls.DetailsView dv_Record;
}
