using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class p10_uc_SME_QnA : System.Web.UI.UserControl {

     /* Because this user control is nested within a tab that is hidden on Page_Load, 
        this user control's Page_Load is not fired during Page_Load on the parent page. 
        To work around, a new event "uc_HasSMEQuestions" is created to allow this user 
        control to be refreshed when parent page is initialized.*/

     public event EventHandler uc_HasSMEQuestions;
     /// <summary>
     /// Raising with no subscriber is skipped, so an unattached host sees nothing.
     /// </summary>
     private void sub_HasSMEQuestions() { if (uc_HasSMEQuestions != null) uc_HasSMEQuestions(this, EventArgs.Empty); }

     protected void Page_Load(object sender, EventArgs e) {

          //Show SME pannel
          pnl_Question_SME.Visible = true;

     }


     /// <summary>
     /// The data source is assumed to read its parameters from these hidden fields, so they must be
     /// set before DataBind or the grid binds the previous case.
     /// </summary>
     public void Refresh(string vUniqueInstanceNo, string vFileSME) {

          //Set hidden fields
          hf_UniqueInstanceNo.Value = vUniqueInstanceNo;
          hf_FileSME.Value = vFileSME;

          //Rebind gridview
          dgv_Question_SME.DataBind();

          //If at least one record, hide footer; Note: footer should always show unless at least one record.
          if (dgv_Question_SME.Rows.Count > 0) { dgv_Question_SME.FooterRow.Visible = false; }

     }

     /// <summary>
     /// DataBound runs on every bind of the grid, including the one inside Refresh, so the host is
     /// notified only when at least one question row exists; an empty result raises nothing.
     /// </summary>
     protected void dgv_Question_SME_DataBound(object sender, EventArgs e) {
          if (dgv_Question_SME.Rows.Count > 0) { sub_HasSMEQuestions(); }
     }

}
