#pragma warning disable 1591

    /// <summary>
    /// SAM3_Control_AE1000_QA 的相依指令碼容器。
    /// </summary>
    public partial class SAM3_Control_AE1000_QA {
        
        /// <summary>
        /// hf_UniqueClaimNo 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
        
        /// <summary>
        /// hf_JobGroupNo 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hf_JobGroupNo;
        
        /// <summary>
        /// hf_AuditStageNo 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
        
        /// <summary>
        /// sql_fv_SMEButton 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_fv_SMEButton;
        
        /// <summary>
        /// ibt_QuestionToSME 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton ibt_QuestionToSME;
        
        /// <summary>
        /// lbt_QuestionToSME 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lbt_QuestionToSME;
        
        /// <summary>
        /// pn_QAButton 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_QAButton;
        
        /// <summary>
        /// mpe_pn_Response 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
        
        /// <summary>
        /// iframe_AE1000Q 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_AE1000Q;
        
        /// <summary>
        /// bt_CloseSMEQA 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_CloseSMEQA;
        
        /// <summary>
        /// pn_SMEQA 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要進行修改，請將欄位宣告從設計工具檔案移至程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_SMEQA;
    }
