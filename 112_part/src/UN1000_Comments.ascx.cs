/*
 * Shows a claim's comments in a grid: refresh passes the claim number to the grid's data source
 * and rebinds, and after each bind a session sample type of "8" relabels and widens the first
 * column.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class SAM3_Control_UN1000_Comments : System.Web.UI.UserControl
{
    public void refresh(string uniqueclaimno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        // The data source filters on this default value when the grid rebinds.
        sql_gvComments.SelectParameters["UniqueClaimNo"].DefaultValue = uniqueclaimno;
        gv_Comments.DataBind();
    }
    public void gvCommentDataBind()
    {
        gv_Comments.DataBind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void gv_Comments_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // If the session entry is absent, ToString throws and the empty catch leaves the
            // column as it was.
            if (Session["SampleTypeNo"].ToString() == "8")
            {
                gv_Comments.Columns[0].ItemStyle.Width = 150;
                gv_Comments.Columns[0].HeaderText = "Status";
            }
        }
        catch (Exception)
        { }
    }
}
