/*
 * On every load, the page keeps the claim number in session, reads that claim's sample type from
 * the audit-open table and passes it to the sample-info data source. It then runs both data
 * sources and switches the claim-detail view to match the type.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class UN1000I : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //첫 번째 방문인지 체크 해야함. 안그러면 Session Timeout으로 Logon 시작점으로 돌아감.
        if (Request.QueryString["UniqueClaimNo"] != null && Request.QueryString["UniqueClaimNo"].ToString().Length > 0 && Request.QueryString["UniqueClaimNo"].ToString() != "undefined")
        {
            // The session is overwritten only by a non-empty value other than the literal
            // "undefined", so later loads without the query string keep the earlier claim.
            Session["UniqueClaimNo"] = Request.QueryString["UniqueClaimNo"];
        }

        string SAM_Audit_Open_SQL = "Select SampleTypeNo From smart.sam_Audit_Open (nolock) Where UniqueClaimNo = @UniqueClaimNo";
        // With no claim in session, the lookup runs with "0".
        string UniqueClaimNo = Convert.ToString(Session["UniqueClaimNo"] ?? "0");

        string _MyConnnectionString = PhoenixUtils.MyConnectionString;
        SqlConnection _MyConnection = new SqlConnection(_MyConnnectionString);
        SqlCommand _MyCommand = new SqlCommand(SAM_Audit_Open_SQL, _MyConnection);
        _MyCommand.Parameters.AddWithValue("@UniqueClaimNo", UniqueClaimNo);

        _MyCommand.Connection.Open();
        SqlDataReader _MyReader;
        // Because of CloseConnection, closing the reader below also closes the connection.
        _MyReader = _MyCommand.ExecuteReader(CommandBehavior.CloseConnection);
        // If no row matches, the type stays empty and no view branch below is taken.
        string SampleTypeNo = "";
        if (_MyReader.Read())
        {
            SampleTypeNo = _MyReader["SampleTypeNo"].ToString();
        }
        _MyReader.Close();

        ((SqlDataSource)sql_dvSampleInfo).SelectParameters["SampleTypeNo"].DefaultValue = SampleTypeNo;

        ((SqlDataSource)sql_dvSampleInfo).Select(DataSourceSelectArguments.Empty);
        ((SqlDataSource)sql_gvErrorList).Select(DataSourceSelectArguments.Empty);

        // For example, type "7" selects view index 3. Other types leave the active view index
        // unchanged.
        if (SampleTypeNo == "1")
        {
            mv_ClaimDetail.ActiveViewIndex = 0;
        }
        else if (SampleTypeNo == "4")
        {
            mv_ClaimDetail.ActiveViewIndex = 1;
        }
        else if (SampleTypeNo == "5")
        {
            mv_ClaimDetail.ActiveViewIndex = 2;
        }
        else if (SampleTypeNo == "6" || SampleTypeNo == "7" || SampleTypeNo == "8")
        {
            mv_ClaimDetail.ActiveViewIndex = 3;
        }

    }
}
