/*
 * Restores a stored response into the page on first load and shows a removal-reason panel, with a
 * comment panel under it, only for session job type 1 with response A or job type 3 with D.
 * CloneData fills the controls from sql_Response, the two change handlers keep the panels in step
 * as the user edits, and bt_Click saves through the same data source.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class A1000r : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Stored values are restored only on the first request, so later postbacks keep the user's
        // edits.
        if (!IsPostBack)
        {
            try
            {
                CloneData();
            }
            catch (Exception) { }
            // A missing session key makes ToString throw here, outside the try; job types 2 and 4
            // get no immediate postback when the response changes.
            if (Session["SAMUserJobTypeNo"].ToString() != "2" && Session["SAMUserJobTypeNo"].ToString() != "4")
            {
                rbl_Response.AutoPostBack = true;
            }
        }
    }
    protected void rblResponse_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if ((Session["SAMUserJobTypeNo"].ToString() == "1" && rbl_Response.SelectedValue == "A") || (Session["SAMUserJobTypeNo"].ToString() == "3" && rbl_Response.SelectedValue == "D"))
            {
                pn_RemovalReason.Visible = true;
            }
            else
            {
                // Any other job-type/response pair hides both panels and clears the reason and
                // comment.
                clrbl_RemovalReason.SelectedIndex = -1;
                pn_RemovalReason.Visible = false;
                pn_MiscComment.Visible = false;
                tb_MiscComment.Text = "";
            }
        }
        catch(Exception x)
        {
            lbl_ErrorMessage.Text = "rblResponse_OnSelectedIndexChanged" + x.Message;
        }
    }

    protected void clrblRemovalReason_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 4 is the fifth list item; CloneData opens the same panel when the stored reason
        // number is "5".
        if (clrbl_RemovalReason.SelectedIndex == 4)
        {
            pn_MiscComment.Visible = true;
        }
        else
        {
            pn_MiscComment.Visible = false;
            tb_MiscComment.Text = "";
        }
    }
 
    protected void bt_Click(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Response":
                sql_Response.Update();
                break;

        }
        // This line is outside the switch, so the script is written for every command name,
        // including ones that save nothing.
        Response.Write("<script> parent.document.getElementById('bt_SubmitResponse').click(); </script>");
    }
    protected void CloneData()
    {
        try
        {
            // An empty view makes view[0] throw; the catch reports it in lbl_ErrorMessage and
            // leaves the controls unset.
            DataView view = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);
            if (view[0]["Response"].ToString() == "A" || view[0]["Response"].ToString() == "D")
            {
                rbl_Response.SelectedValue = view[0]["Response"].ToString();
                if ((Session["SAMUserJobTypeNo"].ToString() == "1" && view[0]["Response"].ToString() == "A") || (Session["SAMUserJobTypeNo"].ToString() == "3" && view[0]["Response"].ToString() == "D"))
                {
                    pn_RemovalReason.Visible = true;
                    // An empty reason number leaves the list unselected instead of assigning an
                    // empty value.
                    if (view[0]["RemovalReasonNo"].ToString() != "")
                    {
                        clrbl_RemovalReason.SelectedValue = view[0]["RemovalReasonNo"].ToString();
                    }
                    if (view[0]["RemovalReasonNo"].ToString() == "5")
                    {
                        pn_MiscComment.Visible = true;
                        tb_MiscComment.Text = view[0]["RemovalMiscComments"].ToString();
                    }
                }
                else
                {
                    pn_RemovalReason.Visible = false;
                }
            }
        }
        catch (Exception x)
        {
            lbl_ErrorMessage.Text = "CloneData" + x.Message;
        }
    }
}
