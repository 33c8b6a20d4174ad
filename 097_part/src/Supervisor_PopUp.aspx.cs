/*
 * Serves as a framed popup where a supervisor picks a response type and enters comments for one
 * audit question. On first load, the question text, hidden keys, the allowed choices and any
 * earlier answer are filled in from the query string and session. Save stores the choice and
 * comments in session, then has the browser click the parent document's button whose id ends in
 * btn_SaveQuestion. Cancel clicks the parent's btn_CloseQuestion button in the same way. Selecting
 * a row in the file grid streams that stored file as a download.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Profile;

using telririx;

public partial class p10_Audit_Supervisor_PopUp : p10_BasePage
{
   string Record = " Records";

   protected void Page_Load(object sender, EventArgs e)
   {
      if (!IsPostBack)
      {
         if (Request.QueryString["Question"] != null)
         {
            // The text comes from the URL, so it is HTML-encoded before it is shown.
            lbl_Question.Text = Server.HtmlEncode(Request.QueryString["Question"].ToString());
         }

         if (Request.QueryString["QuestionNo"] != null)
         {
            hf_QuestionNo.Value = Request.QueryString["QuestionNo"].ToString();
            // The hidden field keeps the raw value for postbacks, while the label shows it encoded
            // with a colon, so "3" displays as "3:".
            lbl_QuestionNo.Text = Server.HtmlEncode(Request.QueryString["QuestionNo"]) + ":";
         }

         // Items are disabled by position, so the list order must stay 7, 8, 9 as the inline
         // comments show.
         if (Request.QueryString["CorrectionOnly"] == "Yes")
         {
            rbt_Respond.SelectedValue = "9";                   // Correction Only

            rbt_Respond.Items[0].Enabled = false;              // Knowledge Gap
            rbt_Respond.Items[1].Enabled = false;              // Oversight
         }
         else
         {
            rbt_Respond.Items[2].Enabled = false;              // Correction Only
         }


         if (Request.QueryString["UniqueInstanceNo"] != null)
         {
            hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();
         }

         if (Request.QueryString["UniqueIssueNo"] != null)
         {
            hf_UniqueIssueNo.Value = Request.QueryString["UniqueIssueNo"].ToString();
         }

         // These checks run after the CorrectionOnly branch, so a response already stored in
         // session replaces the default chosen above. Session must already hold Response and
         // EditMode, and the query string must carry StageNo.
         if (Session["Response"].ToString() == "Knowledge Gap")
         {
            rbt_Respond.SelectedValue = "7";
         }

         if (Session["Response"].ToString() == "Oversight")
         {
            rbt_Respond.SelectedValue = "8";
         }

         if (Session["Response"].ToString() == "Correction Only")
         {
            rbt_Respond.SelectedValue = "9";
         }

         if (Session["Comments"] != null)
         {
            txt_Comments.Text = Session["Comments"].ToString();
         }
         if (Request.QueryString["StageNo"].ToString() == "12")
         {
            pnl_All.Visible = false;
         }

         // View mode hides the form and disables Save so nothing can be changed.
         if (Session["EditMode"].ToString() == "View")
         {
            pnl_All.Visible = false;
            btn_Save.Enabled = false;
         }
         txt_Comments.Focus();
      }
   }
   //*-------------------------------------------------------------------*//
   // Invoke Modal Popup - go to Browser
   protected void btn_Cancel_Click(object sender, EventArgs e)
   {
      Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
   }

   //*-------------------------------------------------------------------*//
   // Save - Invoke Modal Popup - go to Browser
   protected void btn_Save_Click(object sender, EventArgs e)
   {
      // The selected value is turned back into the text that Page_Load matches on. A value other
      // than 7, 8 or 9 leaves the earlier Response unchanged.
      if (rbt_Respond.SelectedValue == "7")
      {
         Session["Response"] = "Knowledge Gap";
      }
      if (rbt_Respond.SelectedValue == "8")
      {
         Session["Response"] = "Oversight";
      }
      if (rbt_Respond.SelectedValue == "9")
      {
         Session["Response"] = "Correction Only";
      }

      Session["Comments"] = txt_Comments.Text;
      Session["ResponseNo"] = rbt_Respond.SelectedValue;
      // Session is written before validation, so it changes even when the page is invalid; only a
      // valid page triggers the parent's save.
      this.Validate();

      if (this.Page.IsValid)
      {
         Response.Write("<script> parent.document.querySelector('[id$=btn_SaveQuestion]').click(); </script>");
      }
   }

   protected void dgv_FileList_OnDataBound(object sender, EventArgs e)
   {
      GridView GridView1 = (GridView)dgv_FileList;
      // The spacer shows only when the grid has at least one row.
      pnl_FileList_Spacer.Visible = GridView1.Rows.Count > 0;
   } 

   protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
   {
      // The grid's DataKeyNames must include UniqueFileNo, and only the first row the data source
      // returns is used.
      string UniqueFileNo = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
      sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = UniqueFileNo;
      DataView MyView = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

      string FileName = MyView[0]["FileName"].ToString();
      byte[] FileContent = (byte[])MyView[0]["FileContent"];

      // The response is cleared and then ended so that only the file bytes reach the browser.
      Response.Clear();
      Response.AddHeader("Content-Disposition", "attachment; filename=" + FileName);
      Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
      Context.Response.BinaryWrite(FileContent);
      Response.End();
   }

   protected void dgv_Error_Reason_DataBound(object sender, EventArgs e)
   {
      GridView GridView1 = (GridView)dgv_Error_Reason;
      // Same rule as the file list: the spacer is visible only when rows exist.
      pnl_Error_Reason_Spacer.Visible = GridView1.Rows.Count > 0;
   }
}
