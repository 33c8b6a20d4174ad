//------------------------------------------------------------------------------
// Control fields of sam4_TopicSetup.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class sam4_TopicSetup {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ChecklistType;
    protected global::System.Web.UI.WebControls.CheckBox cb_Active;
    protected global::System.Web.UI.WebControls.GridView dgv_TopicList;
    protected global::System.Web.UI.WebControls.LinkButton lb_AddNewTopic;
    protected global::System.Web.UI.WebControls.DetailsView dv_TopicDetail;
}
