/*
 * On every load, copies a usable UniqueClaimNo from the query string into session state, then
 * re-runs the sample info data source's select.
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

public partial class AE1000I : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        //set UniqueClaimNo
            if (Request.QueryString["UniqueClaimNo"] != null &&
            Request.QueryString["UniqueClaimNo"].ToString().Length > 0 &&
                Request.QueryString["UniqueClaimNo"].ToString() != "undefined")
        {
            // Missing, empty or "undefined" values leave any earlier session value in place.
            Session["UniqueClaimNo"] = Request.QueryString["UniqueClaimNo"];
        }

        //refresh sample info data source
        sql_dvSampleInfo.Select(DataSourceSelectArguments.Empty);
    }

}
