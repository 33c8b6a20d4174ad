/*
 * Code-behind for a page that lists questions, lets permitted users post a new question or a
 * reply, and streams an attached file for download. Page_Load decides, on first load only, whether
 * the add-question panel shows, from the session job type and the AS query value. bt_OnCommand
 * dispatches button commands by CommandName, switching mv_Detail between view 0, the new-question
 * form (1) and the reply form (2). Submits, cancels and close all end in Panel_Control("Cancel"),
 * which returns to view 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class UN1000Q : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            cpe_QAList.Collapsed = false;
            cpe_QADetail.Collapsed = false;
            // Both values must be present: calling ToString on a missing session entry or query
            // key throws.
            string SAMUserJobType = Session["SAMUserJobTypeNo"].ToString();
            string ActionState = Request.QueryString["AS"].ToString();

            // The panel stays hidden unless a listed pair matches; e.g. AS=5 with job type 12
            // shows it, AS=5 with job type 2 does not.
            if (((ActionState == "2") || (ActionState == "4") || (ActionState == "6")) && SAMUserJobType == "1")
            { pn_AddNewQuestion.Visible = true; }
            else if (((ActionState == "3") || (ActionState == "10")) && ((SAMUserJobType == "2") || (SAMUserJobType == "4") || (SAMUserJobType == "12")))
            { pn_AddNewQuestion.Visible = true; }
            else if ((ActionState == "5") && ((SAMUserJobType == "4") || (SAMUserJobType == "12")))
            { pn_AddNewQuestion.Visible = true; }
            else if ((ActionState == "7") && (SAMUserJobType == "3") || (ActionState == "8") && (SAMUserJobType == "5"))
            { pn_AddNewQuestion.Visible = true; }
        }
    }
    
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        string act = e.CommandName;
        switch (act)
        {
            case "SMEQA_New":
                // Collapses the list panel and expands the detail panel on the client.
                cpe_QAList.ClientState = "true";
                cpe_QADetail.ClientState = "false";
                mv_Detail.ActiveViewIndex = 1;

                // Rebinds the lists and clears all inputs so each new question starts blank.
                lb_Team.DataBind();
                lb_Team.SelectedIndex = -1;
                lb_UserName.DataBind();
                tb_Title.Text = "";
                tb_Comments.Text = "";
                break;
            case "Submit_NewQuestion":
                // The grid is rebound after the insert so the new row shows on return to view 0.
                sql_SubmitNewQuestion.Insert();
                gv_QAList.DataBind();
                Panel_Control("Cancel");
                break;
            case "Cancel":
                Panel_Control("Cancel");
                break;
            case "SMEQA_Reply":
                cpe_QAList.ClientState = "true";
                cpe_QADetail.ClientState = "false";
                mv_Detail.ActiveViewIndex = 2;
               
                // Needs a selected row in gv_QAList; otherwise SelectedDataKey is null.
                tb_ReplyTitle.Text = gv_QAList.SelectedDataKey["Title"].ToString();                
                tb_ReplyComments.Text = "";
                break;
            case "Submit_Reply":
                sql_ReplayQuestion.Insert();
                gv_QAList.DataBind();                
                Panel_Control("Cancel");
                break;
            case "Close":
                Panel_Control("Cancel");
                // The emitted script clicks a button in the parent document, so the page expects
                // to run inside a frame.
                Response.Write("<script> parent.document.getElementById('bt_CloseSMEQA').click(); </script>");
                break;
        }
    }

    /// <summary>
    /// Only "Cancel" does anything; any other mode is ignored.
    /// </summary>
    private void Panel_Control(string mode)
    {
        if (mode == "Cancel")
        {
            cpe_QADetail.Collapsed = false;
            cpe_QADetail.Collapsed = false;

            cpe_QAList.ClientState = "false";
            cpe_QADetail.ClientState = "false";            
            mv_Detail.ActiveViewIndex = 0;
            gv_QAList.SelectedIndex = -1;
        }
    }
    
   
    /// <summary>
    /// Sends the first row of sql_FileUpload as an attachment with a fixed Word content type;
    /// Response.End stops the rest of the page from rendering.
    /// </summary>
    protected void gvFilelist_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        //取得欲下載的檔案ID
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        //取得附加記錄檔的二進位內容
        byte[] byteoffiles = (byte[])dv[0]["FileContent"];

        //===== 輸出檔案由此段程式碼控制
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv[0]["FileName"].ToString());
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(byteoffiles);
        Response.End();
        //===== End
    }
}
