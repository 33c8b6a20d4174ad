/*
 * Shows and saves one audit response, apparently inside a frame. On first load it reads the stored
 * row through sql_Response and fills in the radio list, the removal reason and the comment. Saving
 * writes the edits back through the same data source. The removal-reason panel shows only when
 * query string JTN is "20" and the response is "D". The panel is rechecked when the radio list
 * binds and when its selection changes. After any button command, a script clicks a parent-page
 * button whose id ends in bt_RespondError.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

public class VELLENOR_Audit_Response : System.Web.UI.Page, IRequiresSessionState
{
    protected telririx.PhoenixSqlDataSource sql_rblResponse;
    protected telririx.PhoenixSqlDataSource sql_Response;
    protected Label lbl_Response;
    protected RequiredFieldValidator rfv_Response;
    protected RadioButtonList rbl_Response;
    protected Label lbl_RemovalReason;
    protected RequiredFieldValidator rfv_Reason;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_RemovalReason;
    protected Panel pn_RemovalReason;
    protected Panel pn_Response;
    protected Label lbl_Comment;
    protected RequiredFieldValidator rfv_tb_Comment;
    protected TextBox tb_Comment;
    protected Button bt_Save;
    protected Button bt_Close;
    protected Label lbl_ErrorMessage;
    protected Label lbl_ErrorMessage1;
    protected Panel pn_ErrorMessage;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Fill the form only on the first request, so a postback keeps the user's edits instead of
        // reloading stored values.
        if (!IsPostBack)
        {
            CloneData();
        }
    }

    protected void rblResponse_OnDataBound(object sender, EventArgs e)
    {
        ControlPanel();
    }

    protected void rblResponse_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ControlPanel();
    }

    /// <summary>
    /// A missing JTN becomes "", which hides the panel. For example, JTN=20 with "D" shows it,
    /// while JTN=20 with "A" hides it.
    /// </summary>
    protected void ControlPanel()
    {
        if (((Request.QueryString["JTN"] ?? "") == "20") && (rbl_Response.SelectedValue == "D"))
        {
            pn_RemovalReason.Visible = true;
        }
        else
        {
            pn_RemovalReason.Visible = false;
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
        // Runs for every command name, so the parent button is clicked even when no update
        // happened.
        Response.Write("<script> parent.document.querySelector('[id$=bt_RespondError]').click(); </script>");
    }

    protected void CloneData()
    {
        DataView dvResponse = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);
        // Only the first row is used, and a null or empty result leaves every control at its
        // default.
        if (dvResponse != null && dvResponse.Count > 0)
        {
            // Any other stored value leaves the radio list unselected, but the comment below is
            // still filled in.
            if ((dvResponse[0]["Response"].ToString() == "A") || (dvResponse[0]["Response"].ToString() == "D"))
            {
                rbl_Response.SelectedValue = dvResponse[0]["Response"].ToString();

                if (((Request.QueryString["JTN"] ?? "") == "20") && (dvResponse[0]["Response"].ToString() == "D"))
                {
                    pn_RemovalReason.Visible = true;
                    // An empty reason number leaves the reason list unselected.
                    if (dvResponse[0]["RemovalReasonNo"].ToString() != "")
                    {
                        clrbl_RemovalReason.SelectedValue = dvResponse[0]["RemovalReasonNo"].ToString();
                    }
                }
                else
                {
                    pn_RemovalReason.Visible = false;
                }
            }
            tb_Comment.Text = dvResponse[0]["Comments"].ToString();
        }
    }
}
