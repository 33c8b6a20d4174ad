using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Sam3_Controls;
using telririx;

/// <summary>
/// VELLENOR_Processor
/// </summary>
[global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class VELLENOR_Processor : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    /// sm_250K_Processor control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.ScriptManager sm_250K_Processor;
    
    /// <summary>
    /// hf_UniqueClaimNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    
    /// <summary>
    /// hf_AuditStageNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    
    /// <summary>
    /// hf_UserNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;
    
    /// <summary>
    /// hf_JobTypeNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_JobTypeNo;
    
    /// <summary>
    /// hf_ScreenNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_ScreenNo;
    
    /// <summary>
    /// hf_ViewMode control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_ViewMode;
    
    /// <summary>
    /// hf_ShowChecklist control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_ShowChecklist;
    
    /// <summary>
    /// hf_UniqueEntryNo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueEntryNo;
    
    /// <summary>
    /// hf_Program control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.HiddenField hf_Program;
    
    /// <summary>
    /// lbl_MenuTitle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    
    /// <summary>
    /// lbl_UserName control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    
    /// <summary>
    /// pn_MenuTitle control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    
    /// <summary>
    /// sql_mn_AuditScreen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_mn_AuditScreen;
    
    /// <summary>
    /// mn_AuditScreen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Menu mn_AuditScreen;
    
    /// <summary>
    /// pn_Menu control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Panel pn_Menu;
    
    /// <summary>
    /// pn_Screen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Panel pn_Screen;
    
    /// <summary>
    /// sql_gvClaimList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;
    
    /// <summary>
    /// sql_ddl_SampleList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_ddl_SampleList;
    
    /// <summary>
    /// ddl_Sample control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.DropDownList ddl_Sample;
    
    /// <summary>
    /// gv_ClaimList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    
    /// <summary>
    /// mvv_LogNewClaim control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mvv_LogNewClaim;
    
    /// <summary>
    /// lbl_Review control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_Review;
    
    /// <summary>
    /// uc_InventoryList_Review control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected VELLENOR_uc_InventoryList uc_InventoryList_Review;
    
    /// <summary>
    /// mvv_ReviewRelease control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mvv_ReviewRelease;
    
    /// <summary>
    /// lbl_Released control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_Released;
    
    /// <summary>
    /// uc_InventoryList_Released control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected VELLENOR_uc_InventoryList uc_InventoryList_Released;
    
    /// <summary>
    /// mvv_Released control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mvv_Released;
    
    /// <summary>
    /// mv_AuditScreen control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.MultiView mv_AuditScreen;
    
    /// <summary>
    /// mvv_Main control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mvv_Main;
    
    /// <summary>
    /// sql_Submit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    
    /// <summary>
    /// lbt_BackToSearch control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackToSearch;
    
    /// <summary>
    /// lbt_ReturnToAudit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.LinkButton lbt_ReturnToAudit;
    
    /// <summary>
    /// lbt_ReturnToLogNewClaim control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.LinkButton lbt_ReturnToLogNewClaim;
    
    /// <summary>
    /// uc_ClaimHeader control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected VELLENOR_uc_ClaimHeader uc_ClaimHeader;
    
    /// <summary>
    /// uc_ClaimDetails control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected VELLENOR_uc_ClaimDetails uc_ClaimDetails;
    
    /// <summary>
    /// sql_gvErrorList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorList;
    
    /// <summary>
    /// sql_gvRCList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_gvRCList;
    
    /// <summary>
    /// lbl_ErrorList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_ErrorList;
    
    /// <summary>
    /// gv_ErrorList control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    
    /// <summary>
    /// lbl_RootCause control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_RootCause;
    
    /// <summary>
    /// gv_RootCause control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.GridView gv_RootCause;
    
    /// <summary>
    /// sql_gvComments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::telririx.PhoenixSqlDataSource sql_gvComments;
    
    /// <summary>
    /// lbl_Comments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_Comments;
    
    /// <summary>
    /// gv_Comments control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.GridView gv_Comments;
    
    /// <summary>
    /// lb_Checklist control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.LinkButton lb_Checklist;
    
    /// <summary>
    /// bt_Submit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Button bt_Submit;
    
    /// <summary>
    /// bt_Cancel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Button bt_Cancel;
    
    /// <summary>
    /// pn_Action control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Panel pn_Action;
    
    /// <summary>
    /// mvv_Audit_Audit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mvv_Audit_Audit;
    
    /// <summary>
    /// uc_Checklist control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected SAM3_Control_UN2000_ProcessorChecklist uc_Checklist;
    
    /// <summary>
    /// mv_Audit_Checklist control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mv_Audit_Checklist;
    
    /// <summary>
    /// mv_Audit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.MultiView mv_Audit;
    
    /// <summary>
    /// mvv_Audit control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.View mvv_Audit;
    
    /// <summary>
    /// mv_AuditDivider control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.MultiView mv_AuditDivider;
    
    /// <summary>
    /// lbt_RespndError control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.LinkButton lbt_RespndError;
    
    /// <summary>
    /// mpe_pn_Response control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
    
    /// <summary>
    /// iframe_UN2000R control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_UN2000R;
    
    /// <summary>
    /// bt_RespondError control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Button bt_RespondError;
    
    /// <summary>
    /// bt_CloseResponse control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Button bt_CloseResponse;
    
    /// <summary>
    /// pn_Response control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Panel pn_Response;
    
    /// <summary>
    /// lbl_ErrorMessage control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    
    /// <summary>
    /// pn_ErrorMessage control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.PageCompiler.PageParserFilter", "15.0.0.0")]
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    
    /// <summary>
    /// Page_Load Method.
    /// </summary>
    protected void Page_Load(object sender, global::System.EventArgs e) {
        uc_InventoryList_Review.uc_InventoryListSelectedIndexChanged += new EventHandler<InventoryListEventArgs>(sub_InventoryListSelectedIndexChanged);
        uc_InventoryList_Released.uc_InventoryListSelectedIndexChanged += new EventHandler<InventoryListEventArgs>(sub_InventoryListSelectedIndexChanged);

        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Convert.ToString(Request.QueryString["MenuTitle"]));
                lbl_UserName.Text = "( " + Convert.ToString(Session["SAMUserName"]) + " )";
                hf_UserNo.Value = Convert.ToString(Session["SAMUserNo"]);
                hf_JobTypeNo.Value = Request.QueryString["JTN"].ToString();                    
                LoadMenu();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// bt_OnCommand Method.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e) {
        switch (e.CommandName)
        {
            case "BackToList":
                mv_AuditDivider.ActiveViewIndex = 0;
                uc_InventoryList_Review.Refresh(hf_ScreenNo.Value, hf_JobTypeNo.Value, "0");
                uc_InventoryList_Review.DataBind();
                break;
            case "SubmitClaim":
                string s = hf_UniqueClaimNo.Value;
                sql_Submit.Update();
                mv_AuditDivider.ActiveViewIndex = 0;
                if (hf_JobTypeNo.Value == "19" || hf_JobTypeNo.Value == "21" || hf_JobTypeNo.Value == "22") hf_ScreenNo.Value = "3";
                else hf_ScreenNo.Value = "2";
                uc_InventoryList_Review.Refresh(hf_ScreenNo.Value, hf_JobTypeNo.Value, "0");
                uc_InventoryList_Review.DataBind();
                break;
            case "HoldClaim":
                sql_Submit.Update();
                mv_AuditDivider.ActiveViewIndex = 0;
                hf_ScreenNo.Value = "1";
                uc_InventoryList_Review.Refresh(hf_ScreenNo.Value, hf_JobTypeNo.Value, "0");
                uc_InventoryList_Review.DataBind();
                break;
            case "RespondError":
                mpe_pn_Response.Hide();
                gv_ErrorList.DataBind();
                gv_RootCause.DataBind();
                gv_Comments.DataBind();
                break;
            case "ReturnToLogNewClaim":
                if (Request.QueryString["JTN"].ToString() == "19")
                {
                    string checklibar = "";
                    checklibar = uc_Checklist.checkResult();
                    if (checklibar != "Pass")
                        RegisterStartupScript("", "<script>alert('" + checklibar + "')</script>");  
                }
                PageControl("LogNewClaim");
                break;
            case "ReturnToAudit":
                PageControl("Review");
                break;
        }
    }

    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "OpenResponse":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
        }
    }

    /// <summary>
    /// sql_gvClaimList_Inserted Method.
    /// </summary>
    protected void sql_gvClaimList_Inserted(object sender, SqlDataSourceStatusEventArgs e) {
        hf_UniqueEntryNo.Value = e.Command.Parameters["@ReturnMessage"].Value.ToString();
    }
    
    /// <summary>
    /// gv_ClaimList_DataBound Method.
    /// </summary>
    protected void gv_ClaimList_DataBound(object sender, EventArgs e) {
        SetTabIndex();
    }
    
    /// <summary>
    /// SetTabIndex Method.
    /// </summary>
    private void SetTabIndex() {
        Int16 x = 0;
        foreach (GridViewRow row in gv_ClaimList.Rows)
        {
            (row.FindControl("txt_ClaimID") as TextBox).TabIndex = ++x;
            (row.FindControl("txt_LastDigitSSN") as TextBox).TabIndex = ++x;
            (row.FindControl("txt_AdditionalClaims") as TextBox).TabIndex = ++x;
            (row.FindControl("tb_DateEffective") as TextBox).TabIndex = ++x;
            (row.FindControl("cldd_ClaimType") as CodeListDropDown).TabIndex = ++x;
            (row.FindControl("tb_ChargedAmount") as TextBox).TabIndex = ++x;
            (row.FindControl("tb_PaidAmount") as TextBox).TabIndex = ++x;
            (row.FindControl("tb_SSCTax") as TextBox).TabIndex = ++x;
            (row.FindControl("tb_BilledDRGNo") as TextBox).TabIndex = ++x;
            (row.FindControl("cldd_isPar") as CodeListDropDown).TabIndex = ++x;
            (row.FindControl("cldd_Rush") as CodeListDropDown).TabIndex = ++x;
            (row.FindControl("cldd_FundingType") as CodeListDropDown).TabIndex = ++x;
            (row.FindControl("txt_ImageID") as TextBox).TabIndex = ++x;
            (row.FindControl("txt_AccountName") as TextBox).TabIndex = ++x;
            (row.FindControl("txt_AccountNo") as TextBox).TabIndex = ++x;
            (row.FindControl("txt_FacilityName") as TextBox).TabIndex = ++x;
            (row.FindControl("txt_FacilityTIN") as TextBox).TabIndex = ++x;
            (row.FindControl("tb_LPIDueDate") as TextBox).TabIndex = ++x;
            (row.FindControl("cldd_RenderingFacilityStateNo") as CodeListDropDown).TabIndex = ++x;
            (row.FindControl("cldd_SMEIndicator") as CodeListDropDown).TabIndex = ++x;
            (row.FindControl("tb_Comments") as TextBox).TabIndex = ++x;
            (row.FindControl("lb_Checklist") as LinkButton).TabIndex = ++x;
            (row.FindControl("bt_Submit") as Button).TabIndex = ++x;
            (row.FindControl("bt_Hold") as Button).TabIndex = ++x;
        }
    }

    /// <summary>
    /// IsValidDate Method.
    /// </summary>
    private bool IsValidDate(string dateText) {
        bool validdate = true;
        if (!string.IsNullOrEmpty(dateText)) {
            DateTime myDateTime;
            validdate = DateTime.TryParseExact(dateText, "MM/dd/yyyy", new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out myDateTime);
        }
        return validdate; 
    }

    private int CheckValidDates(int Failures)
    {
        if (!IsValidDate((gv_ClaimList.SelectedRow.FindControl("tb_DateEffective") as TextBox).Text))
        {
            (gv_ClaimList.SelectedRow.FindControl("rfv_tb_DateEffective") as Label).Visible = true;
            Failures++;
        }
        else (gv_ClaimList.SelectedRow.FindControl("rfv_tb_DateEffective") as Label).Visible = false;

        if (!IsValidDate((gv_ClaimList.SelectedRow.FindControl("tb_LPIDueDate") as TextBox).Text))
        {
            (gv_ClaimList.SelectedRow.FindControl("cv_tb_LPIDueDate") as Label).Visible = true;
            Failures++;
        }
        else (gv_ClaimList.SelectedRow.FindControl("cv_tb_LPIDueDate") as Label).Visible = false;

        return Failures;
    }

    /// <summary>
    /// gv_ClaimList_RowCommand Method.
    /// </summary>
    protected void gv_ClaimList_RowCommand(object sender, GridViewCommandEventArgs e) {
        int i = Convert.ToInt16(e.CommandArgument.ToString());
        this.gv_ClaimList.SelectedIndex = i;
        hf_UniqueEntryNo.Value = this.gv_ClaimList.SelectedValue.ToString();
        int checkValid = 0;

        checkValid += RequiredValidator("txt_ClaimID");
        checkValid = CheckValidDates(checkValid);

        if (e.CommandName == "SubmitClaim")
        {
            checkValid += RequiredValidator("tb_PaidAmount");
            checkValid += RequiredValidator("txt_AccountName");
            checkValid += RequiredValidator("txt_AccountNo");
            checkValid += RequiredValidator("tb_ChargedAmount");
            checkValid += RequiredValidator("txt_FacilityName");
            checkValid += RequiredValidator("txt_FacilityTIN");
            checkValid += RequiredValidator("tb_DateEffective");
            checkValid += ComparedValidator("cldd_ClaimType", false);
            checkValid += ComparedValidator("cldd_FundingType", false);
            checkValid += ComparedValidator("cldd_isPar", true);
        }

        string[] paramsName = { "UniqueEntryNo", "Transaction", "ProgramNo", "SampleNo" };
        string[] paramsVal = { hf_UniqueEntryNo.Value, "CR", "2", ddl_Sample.SelectedValue };
        if (e.CommandName == "SubmitClaim" && checkValid == 0 && PhoenixUtils.sub_StoredProcedure_Scalar("sam4_Audit_Checklist_Transaction", paramsName, paramsVal) != "True")
        {
            RegisterStartupScript("", "<script>alert('All results need to be selected before submitting an audit.')</script>"); 
        }
        else if (checkValid == 0)
        {
        this.sql_gvClaimList.InsertParameters["ClaimID"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_ClaimID") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["LastDigitSSN"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_LastDigitSSN") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["AmountPaidByProcessor"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_PaidAmount") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["SMEIndicatorNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("cldd_SMEIndicator") as CodeListDropDown).Text;           
        this.sql_gvClaimList.InsertParameters["Comments"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_Comments") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["RushNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("cldd_Rush") as CodeListDropDown).Text;
        this.sql_gvClaimList.InsertParameters["FundingTypeNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("cldd_FundingType") as CodeListDropDown).Text;
        this.sql_gvClaimList.InsertParameters["AdditionalClaims"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_AdditionalClaims") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["ImageID"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_ImageID") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["SolrarioReceivedDate"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_DateEffective") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["AccountName"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_AccountName") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["VELLENORClaimTypeNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("cldd_ClaimType") as CodeListDropDown).Text;
        this.sql_gvClaimList.InsertParameters["AccountNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_AccountNo") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["BilledDollarsPending"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_ChargedAmount") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["FacilityName"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_FacilityName") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["FacilityTIN"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("txt_FacilityTIN") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["isPar"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("cldd_isPar") as CodeListDropDown).Text;
        this.sql_gvClaimList.InsertParameters["SSCTax"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_SSCTax") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["BilledDRGNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_BilledDRGNo") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["LPIDueDate"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("tb_LPIDueDate") as TextBox).Text;
        this.sql_gvClaimList.InsertParameters["RenderingFacilityStateNo"].DefaultValue = (gv_ClaimList.SelectedRow.FindControl("cldd_RenderingFacilityStateNo") as CodeListDropDown).Text;
        if (e.CommandName == "SubmitClaim")
            this.sql_gvClaimList.InsertParameters["Status"].DefaultValue = "1";
        if (e.CommandName == "HoldClaim" || e.CommandName == "ShowChecklist")
            this.sql_gvClaimList.InsertParameters["Status"].DefaultValue = "0"; 
        this.sql_gvClaimList.Insert();                

        if (e.CommandName == "ShowChecklist")
        {
            PageControl("ChecklistEntry");
            Boolean checklistNotAvail = true;
            uc_ClaimHeader.Refresh(hf_UniqueEntryNo.Value, "LogNewClaim");
            uc_Checklist.refresh(hf_UniqueEntryNo.Value, checklistNotAvail, hf_Program.Value); 
        }
        
        gv_ClaimList.SelectedIndex = -1;            
        }
    }

    /// <summary>
    /// LoadMenu Method.
    /// </summary>
    private void LoadMenu() {
        DataView dv = (DataView)this.sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);
        mn_AuditScreen.Items.Clear();
        foreach (DataRow dr in dv.Table.Rows)
        {
            MenuItem item = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            this.mn_AuditScreen.Items.Add(item);
        }
        mn_AuditScreen.Items[0].Selected = true;              
        if (Request.QueryString["JTN"].ToString() == "19")
        {
            mv_AuditScreen.ActiveViewIndex = 0;
        }
        else
        {
            hf_ScreenNo.Value = "3";
            mv_AuditScreen.ActiveViewIndex = 1;
            uc_InventoryList_Review.Refresh(hf_ScreenNo.Value, hf_JobTypeNo.Value, "0");
            uc_InventoryList_Review.DataBind();
        }
    }

    /// <summary>
    /// mn_AuditScreen_OnMenuItemClick Method.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e) {
        mv_AuditDivider.ActiveViewIndex = 0;
        mv_AuditScreen.ActiveViewIndex = Convert.ToInt16(e.Item.Value);
        if (e.Item.Value == "0")
        {
            PageControl("LogNewClaim");
        }
        else if (e.Item.Value == "1")
        {
            hf_ScreenNo.Value = "3";
            uc_InventoryList_Review.Refresh(hf_ScreenNo.Value, hf_JobTypeNo.Value, "0");
            uc_InventoryList_Review.DataBind();
        }
        else if (e.Item.Value == "2")
        {
            hf_ScreenNo.Value = "4";
            uc_InventoryList_Released.Refresh(hf_ScreenNo.Value, hf_JobTypeNo.Value, "0");
            uc_InventoryList_Released.DataBind();
        }
    }

    protected void sub_InventoryListSelectedIndexChanged(object sender, InventoryListEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 1;
        hf_UniqueClaimNo.Value = e.InventoryListSelectedIndex;
        hf_AuditStageNo.Value = e.AuditStageNo;
        hf_ViewMode.Value = e.ViewMode;
        hf_ShowChecklist.Value = e.ShowChecklist;
        hf_UniqueEntryNo.Value = e.UniqueEntryNo;
        PageControl("Review");
        uc_ClaimHeader.Refresh(hf_UniqueClaimNo.Value, "Audit");
        gv_ErrorList.DataBind();
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
        uc_ClaimDetails.Refresh("View", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value, "", "", hf_ScreenNo.Value);

        if (hf_ViewMode.Value == "Respond")
        {
            pn_Action.Visible = true;
        }
        else pn_Action.Visible = false;

        if (hf_ShowChecklist.Value == "True" && (Request.QueryString["JTN"].ToString() == "19" || Request.QueryString["JTN"].ToString() == "21"))
        {
            lb_Checklist.Visible = true;
        }
        else lb_Checklist.Visible = false;
    }

    /// <summary>
    /// gv_ClaimList_Refresh Method.
    /// </summary>
    protected void gv_ClaimList_Refresh() {
        DataTable dt = new DataTable();
        string[] ProName = new string[] { "UserNo", "Transaction" };
        string[] ParaValues = new string[] { Session["SAMUserNo"].ToString(), "S1" };
        dt = PhoenixUtils.sub_StoredProcedure_DataTable("VELLENOR_Audit_Open_Transaction", ProName, ParaValues);
        gv_ClaimList.DataSource = dt;
        gv_ClaimList.DataBind();
    }

    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        int responseCount = 0;
        if (hf_ScreenNo.Value == "3")
        {
            foreach (GridViewRow row in gv_ErrorList.Rows)
            {
                if (((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["NeedToRespond"].ToString() == "False") row.FindControl("pn_Response").Visible = false;
                else if (hf_JobTypeNo.Value == "19" && ((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["BusinessOrgNo"].ToString() == "10" && (((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorStatus"].ToString() == "N" || ((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorStatus"].ToString() == "V")) row.FindControl("pn_Response").Visible = false;
                else if (hf_JobTypeNo.Value == "22" && ((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["BusinessOrgNo"].ToString() == "3" && (((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorStatus"].ToString() == "N" || ((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorStatus"].ToString() == "V")) row.FindControl("pn_Response").Visible = false;

                if (((IDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["Response"].ToString() != "R") responseCount++;
            }
            bt_Submit.Enabled = (responseCount == gv_ErrorList.Rows.Count);
        }
        else
        {
            foreach (GridViewRow row in gv_ErrorList.Rows)
            {
                row.FindControl("pn_Response").Visible = false;
            }
        }
    }

    private void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "OpenResponse":
                iframe_UN2000R.Attributes.Add("src", string.Concat("./VELLENOR_Audit_Response.aspx?JTN=" + hf_JobTypeNo.Value + "&UE=" + ((IDictionary)gv_ErrorList.SelectedDataKey.Values)["UniqueErrorNo"].ToString() + "&UC=" + ((IDictionary)gv_ErrorList.SelectedDataKey.Values)["UniqueClaimNo"].ToString() + "&AS=" + hf_ScreenNo.Value));
                mpe_pn_Response.Show();
                break;
        }
    }

    protected int RequiredValidator(string FieldName)
    {
        if ((gv_ClaimList.SelectedRow.FindControl(FieldName) as TextBox).Text.Length > 0)
        {
            (gv_ClaimList.SelectedRow.FindControl("rfv_" + FieldName) as Label).Visible = false;
            return 0;
        }
        else
        {
            (gv_ClaimList.SelectedRow.FindControl("rfv_" + FieldName) as Label).Visible = true;
            return 1;
        }
    }

    protected int ComparedValidator(string FieldName, Boolean StartNegativeOne)
    {
        int minValue = 0;
        if (StartNegativeOne) minValue = -1;
        if (Convert.ToInt16((gv_ClaimList.SelectedRow.FindControl(FieldName) as CodeListDropDown).SelectedValue) > minValue)
        {
            (gv_ClaimList.SelectedRow.FindControl("cv_" + FieldName) as Label).Visible = false;
            return 0;
        }
        else
        {
            (gv_ClaimList.SelectedRow.FindControl("cv_" + FieldName) as Label).Visible = true;
            return 1;
        }
    }

    protected void sql_Submit_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        String errors = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        if (errors.Length > 0)
            RegisterStartupScript("", "<script>alert('" + errors + "') </script>");
    }

    protected void lbt_Checklist_Click(object sender, EventArgs e)
    {
        PageControl("Checklist");
        Boolean checklistNotAvail = false;
        uc_Checklist.refresh(hf_UniqueEntryNo.Value, checklistNotAvail, hf_Program.Value); 
    }

    protected void PageControl(string ControlName)
    {
        switch (ControlName)
        {
            case "Checklist":
                mv_Audit.ActiveViewIndex = 1;
                lbt_BackToSearch.Visible = false;
                lbt_ReturnToAudit.Visible = true;
                lbt_ReturnToLogNewClaim.Visible = false;
                break;
            case "ChecklistEntry":
                mv_AuditDivider.ActiveViewIndex = 1;
                mv_Audit.ActiveViewIndex = 1;
                lbt_BackToSearch.Visible = false;
                lbt_ReturnToAudit.Visible = false;
                lbt_ReturnToLogNewClaim.Visible = true;
                break;
            case "Review":
                mv_Audit.ActiveViewIndex = 0;
                lbt_BackToSearch.Visible = true;
                lbt_ReturnToAudit.Visible = false;
                lbt_ReturnToLogNewClaim.Visible = false;
                break;
            case "Released":
                mv_Audit.ActiveViewIndex = 0;
                break;
            case "LogNewClaim":
                mv_AuditDivider.ActiveViewIndex = 0;    
                gv_ClaimList.DataBind();                    
                break;
        }
    }
}
