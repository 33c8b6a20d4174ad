/*
 * Code-behind for a claim page that remembers the requested claim number in Session and then sets
 * which tabs and error status rows are visible. Page_Load first refreshes the sample info data
 * source. It then reads the claim's audit row, joined to its master sample. The sample type and
 * team type from that row decide which tab cells and DetailsView rows are shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Profile;

public class AE2000I : System.Web.UI.Page
{
    protected LinkButton lbl_Tab1;
    protected HtmlTableCell td_Tab1;
    protected LinkButton lbl_Tab2;
    protected HtmlTableCell td_Tab2;
    protected LinkButton lbl_Tab3;
    protected HtmlTableCell td_Tab3;
    protected telririx.PhoenixSqlDataSource sql_gvErrorList;
    protected telririx.PhoenixSqlDataSource sql_dvSampleInfo;
    protected Label lbl_SampleInfoTitle;
    protected DetailsView dv_SampleInfo1;
    protected DetailsView dv_SampleInfo2;
    protected Label lbl_AuditStatusTitle;
    protected DetailsView dv_AuditStatus1;
    protected DetailsView dv_AuditStatus2;
    protected Label lbl_ErrorStatusTitle;
    protected DetailsView dv_ErrorStatus1;
    protected DetailsView dv_ErrorStatus2;
    protected GridView gv_ErrorList;
    protected Label lbl_IS2;
    protected telririx.PhoenixSqlDataSource sql_IS2;
    protected DetailsView dv_IS2Info;
    protected DetailsView dv_IS2Info2;
    protected Label lbl_disp;
    protected FormView fv_IS2;
    protected telririx.PhoenixSqlDataSource SqlDataSource1;
    protected Label lbl_BenefitInfo;
    protected DetailsView dv_BenefitInfo;
    protected Label lbl_ProviderInfo;
    protected DetailsView dv_ProviderInfo;
    protected DetailsView dv_ProviderInfo2;
    protected Label lbl_DocDetailInfo;
    protected DetailsView dv_DocDetailInfo;
    protected DetailsView dv_DocDetailInfo2;
    protected HtmlForm form1;

    /// <summary>
    /// Casts the context profile directly, so a profile of any other type throws
    /// InvalidCastException.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }


    /// <summary>
    /// The Session value set here is the one the lookup below reads, so these steps must stay in
    /// this order.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A query value that is missing, empty, or the literal text "undefined" leaves the stored
        // Session claim unchanged.
        if (Request.QueryString["UniqueClaimNo"] != null && Request.QueryString["UniqueClaimNo"].ToString().Length > 0
             && Request.QueryString["UniqueClaimNo"].ToString() != "undefined")
        {
            Session["UniqueClaimNo"] = Request.QueryString["UniqueClaimNo"];
        }
        // Runs the sample info data source's select with empty arguments, so no sorting or paging
        // is requested.
        sql_dvSampleInfo.Select(DataSourceSelectArguments.Empty);
        string sQry = "Select ao.SampleTypeNo, ERTeamTypeNo From smart.sam_Audit_Open (nolock) ao, smart.sam_Master_Sample ms "
                      + "WHERE ao.SampleNo = ms.SampleNo and UniqueClaimNo = @UniqueClaimNo";
        string sConn = PhoenixUtils.MyConnectionString;
        SqlConnection st = new SqlConnection(sConn);
        SqlCommand cmd = new SqlCommand(sQry, st);
        // The lookup reads the claim remembered in Session, so a request without a usable
        // UniqueClaimNo still uses the claim already stored.
        cmd.Parameters.AddWithValue("@UniqueClaimNo", Convert.ToString(Session["UniqueClaimNo"] ?? "0"));
        cmd.Connection.Open();
        // CloseConnection ties the connection's lifetime to the reader, so each dr.Close() below
        // also closes the connection.
        SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
        // When no audit row matches, the reader is closed and the page keeps its defaults.
        if (!dr.Read())
        {
            td_Tab2.Visible = false;
            td_Tab3.Visible = false;
            dr.Close();
            return;
        }
        // Only the first matching row is read. For example, SampleTypeNo 3 with ShowDetail=1 shows
        // both tabs, while SampleTypeNo 3 without ShowDetail shows only tab 2.
        if (dr["SampleTypeNo"].ToString() == "3")
        {
            td_Tab2.Visible = true;
            if (Request.QueryString["ShowDetail"] == "1")
            { td_Tab3.Visible = true; }
            else
            { td_Tab3.Visible = false; }
        }
        else
        {
            td_Tab2.Visible = false;
            td_Tab3.Visible = false;
        }
        // A null ERTeamTypeNo converts to an empty string and takes the else branch. The indexes
        // assume dv_ErrorStatus1 has at least six rows and dv_ErrorStatus2 at least five,
        // otherwise the row access throws.
        if (dr["ERTeamTypeNo"].ToString() == "1")
        {
            dv_ErrorStatus1.Rows[4].Visible = true;
            dv_ErrorStatus1.Rows[5].Visible = false;
            dv_ErrorStatus2.Rows[4].Visible = false;
        }
        else
        {
            dv_ErrorStatus1.Rows[4].Visible = false;
            dv_ErrorStatus1.Rows[5].Visible = true;
            dv_ErrorStatus2.Rows[4].Visible = true;
        }
        // Closing the reader here also closes the connection because of CloseConnection.
        dr.Close();
    }
}
