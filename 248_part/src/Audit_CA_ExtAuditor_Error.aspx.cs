/*
 * Drives a form for one error record, choosing its behaviour from the Mode query value: "U" loads
 * the record and allows submitting, "I" starts blank, and "R" loads it with the inputs locked and
 * no submit button. Loading goes through CloneData, which reads the first row returned by
 * sql_Submit's select. Submitting runs sql_Submit's insert, whose Inserted handler copies the
 * returned @ReturnErrorNo into hf_UniqueErrorNo, and then clicks a button in the parent document.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Audit_CA_ExtAuditor_Error : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs only on the first load, so a postback keeps the user's edits instead of
        // reloading the record over them.
        if (!IsPostBack)
        {
            hf_Mode.Value = Request.QueryString["Mode"].ToString();
            hf_UniqueErrorNo.Value = Request.QueryString["UE"].ToString();
            if (hf_Mode.Value == "U")
            {
                CloneData();
                bt_Submit.Visible = true;
                tr_ErrorDisp.Visible = true;
                tr_ErrorDisp2.Visible = true;
            }
            else if (hf_Mode.Value == "I")
            {
                bt_Submit.Visible = true;
                // Insert mode clears the session's stored error number before a new record is
                // entered.
                Session["UniqueErrorNo"] = null;
                tr_ErrorDisp.Visible = false;
                tr_ErrorDisp2.Visible = false;
            }
            else if (hf_Mode.Value == "R")
            {
                CloneData();
                bt_Submit.Visible = false;
                tb_Overpaid.Enabled = false;
                tb_Underpaid.Enabled = false;
                tb_ErrorComments.Enabled = false;
                tb_SolrarioComments.Enabled = false;
                cb_Inquiry.Enabled = false;
                tr_ErrorDisp.Visible = false;
                tr_ErrorDisp2.Visible = false;
            }
        }
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Submit":
                sql_Submit.Insert();
                // The script is written only after the insert has run, so the parent's
                // bt_SubmitExtAError click happens once the row is written.
                Response.Write("<script> parent.document.getElementById('bt_SubmitExtAError').click(); </script>");
                break;
        }
    }

    protected void sql_Submit_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // An empty output value leaves the number already held in hf_UniqueErrorNo unchanged.
        if (e.Command.Parameters["@ReturnErrorNo"].Value.ToString() != "")
        {
            hf_UniqueErrorNo.Value = e.Command.Parameters["@ReturnErrorNo"].Value.ToString();
        }
    }

    private void CloneData()
    {
        DataView dv = (DataView)sql_Submit.Select(DataSourceSelectArguments.Empty);
        // Any failure, including an empty result at dv[0], is raised to the caller so a partly
        // filled form is never shown.
        try
        {
            // An empty ExtADispNo leaves the list's current selection unchanged.
            if (dv[0]["ExtADispNo"].ToString().Length>0)
                cldd_ErrorDisp.SelectedValue = dv[0]["ExtADispNo"].ToString();
            tb_ErrorComments.Text = dv[0]["Comments"].ToString();
            tb_SolrarioComments.Text = dv[0]["SolrarioComments"].ToString();
            string Overpaid = dv[0]["OverPaidAmount"].ToString();
            // Trims the last two characters of the stored amount text; an amount shorter than two
            // characters is shown as stored.
            tb_Overpaid.Text = Overpaid.Length >= 2 ? Overpaid.Substring(0, Overpaid.Length - 2) : Overpaid;
            string Underpaid = dv[0]["UnderPaidAmount"].ToString();
            // This uses the same trim as the overpaid amount, so "10.5000" becomes "10.50".
            tb_Underpaid.Text = Underpaid.Length >= 2 ? Underpaid.Substring(0, Underpaid.Length - 2) : Underpaid;
        }
        catch
        {
            throw;
        }
    }
}
