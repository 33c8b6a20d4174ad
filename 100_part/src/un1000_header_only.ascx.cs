/*
 * Holds the claim number, audit stage number and sample type number in hidden fields, then rebinds
 * the claim form view and stores the claim number in session state. Callers drive it through
 * refresh; Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class SAM3_Control_UN1000_Header_Only : System.Web.UI.UserControl
{
        protected HiddenField hf_UniqueClaimNo;
        protected HiddenField hf_AuditStageNo;
        protected HiddenField hf_SampleTypeNo;
        protected FormView fv_SingleClaim;

        #region Profile
        protected System.Web.Profile.DefaultProfile Profile
        {
            get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
        }
        #endregion

        #region Common
        protected HttpApplication ApplicationInstance
        {
            get { return Context.ApplicationInstance; }
        }
        #endregion

        public void refresh(string uniqueclaimno, string auditstageno, string sampletypeno)
        {
            // The hidden fields are set before DataBind, so any binding that reads them sees the
            // new values.
            hf_UniqueClaimNo.Value = uniqueclaimno;
            hf_AuditStageNo.Value = auditstageno;
            hf_SampleTypeNo.Value = sampletypeno;
            fv_SingleClaim.DataBind();

            // Only the claim number is kept in session, so it stays available on later requests in
            // the same session.
            Session["UniqueClaimNo"] = uniqueclaimno;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

}
