/*
 * Handlers for a month-move page. On first load the title comes from the query string. DoMyJob
 * asks a stored procedure how many claims are still open and shows the move button only when that
 * count is zero. CallMySQL runs the month-move procedure and then rebinds the two grids.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class CM1016 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks keep the label text from view state, so the title is only set on the first
        // request.
        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is missing from the query string, ToString on null throws, and the
                // catch reports the key name instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString()) + " [Claims in Audit Database]";
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    protected void CallMySQL(object sender, EventArgs e)
    {
        SqlConnection myConnection = null;

        //Connection String
        string MtConnString = ConfigurationManager.ConnectionStrings["SAMReport"].ConnectionString;
        myConnection = new SqlConnection(MtConnString);
        myConnection.Open();

        //storedProcedureName
        string storedProcedureName = "smart.SAM_PG_Move_Month";
        SqlCommand cmd = new SqlCommand(storedProcedureName, myConnection);
        cmd.CommandType = CommandType.StoredProcedure;
        cmd.Connection = myConnection;

        // The procedure takes no parameters and its result is not read.
        cmd.ExecuteNonQuery();

        myConnection.Close();

        // Rebinding runs after the procedure so both grids show data as it stands after the move.
        gv_CleanUP_LastMonth.DataBind();
        gv_AlreadyMoved.DataBind();
    }

    protected void DoMyJob(object sender, EventArgs e)
    {
        SqlConnection myConnection = null;
        SqlDataReader myReader = null;
        int iOpenClaim = 0;

        //Connection String
        string MtConnString = PhoenixUtils.MyConnectionString;
        myConnection = new SqlConnection(MtConnString);
        myConnection.Open();

        //storedProcedureName
        string storedProcedureName = "smart.sam3_CleanUP_LastMonth_Count";

        SqlCommand cmd = new SqlCommand(storedProcedureName, myConnection);
        cmd.CommandType = CommandType.StoredProcedure;
        myReader = cmd.ExecuteReader();
        myReader.Read();
        // The cast needs the OpenClaim column to be an int, or it throws InvalidCastException.
        iOpenClaim = (int)myReader["OpenClaim"];
        myReader.Close();

        myConnection.Close();

        // With 1234 open claims the message reads "1,234 claims are still open." (N0 grouping
        // follows the current culture), and the button is hidden.
        if (1 <= iOpenClaim)
        {
            lbl_ErrorMessage.Text = String.Format("{0:N0}", iOpenClaim) + " claims are still open.";
            btnMove.Visible = false;
        }
        else
        {
            lbl_ErrorMessage.Text = "You can move this month now.";
            btnMove.Visible = true;
        }
    }
}
