/*
 * A user control that lists history rows in a grid and labels its footer with the row count.
 * Option, TableName and PrimaryKeyNo copy their values into hidden fields, but only the
 * PrimaryKeyNo setter rebinds the grid, so it should be set last.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class p10_uc_History : System.Web.UI.UserControl
{
    #region " Controls "
    protected GridView dgv_History;
    protected HiddenField hf_Option;
    protected HiddenField hf_TableName;
    protected HiddenField hf_PrimaryKeyNo;
    protected telririx.PhoenixSqlDataSource sql_History;
    #endregion

    #region " Global Var "
    /// <summary>
    /// Starts as the plural each request; the DataBound handler switches it to singular for a
    /// single row.
    /// </summary>
    string Record = " Records";
    #endregion

    #region " Page Event "
    protected void Page_Load(object sender, EventArgs e)
    {

    }


    protected void dgv_History_DataBound(object sender, EventArgs e)
    {
        GridView objGV = dgv_History;

        if (objGV.Rows.Count > 0)
        {
            if (objGV.Rows.Count == 1)
            {
                Record = " Record";
            }

            // Three rows give "3 Records" and one row gives "1 Record"; with no rows the footer
            // text is left unchanged.
            objGV.FooterRow.Cells[1].Text = objGV.Rows.Count.ToString() + Record;
        }

    }
    #endregion


    #region " User Define Function "
    public int sub_GetCount()
    {
       // GridView.Rows holds only the rows of the currently shown page.
       return dgv_History.Rows.Count;
    }
    #endregion

    #region "Public Property"
    string pvt_Option, pvt_TableName, pvt_PrimaryKeyNo;

    public string Option
    {
        set
        {
            // A value of "0" or an unchanged value is ignored, so the field keeps its last real
            // value.
            if (value != pvt_Option && value != "0")
            {
                pvt_Option = value;
                hf_Option.Value = pvt_Option;
            }
        }
        get
        {
            return pvt_Option;
        }
    }
    public string TableName
    {
        set
        {
            if (value != pvt_TableName && value != "0")
            {
                pvt_TableName = value;
                hf_TableName.Value = pvt_TableName;
            }
        }
        get
        {
            return pvt_TableName;
        }
    }
    
    public string PrimaryKeyNo
    {
        set
        {
            if (value != pvt_PrimaryKeyNo && value != "0")
            {
                pvt_PrimaryKeyNo = value;
                hf_PrimaryKeyNo.Value = pvt_PrimaryKeyNo;
                // A repeat of the same key does not rebind.
                dgv_History.DataBind();
            }
        }
        get
        {
            return pvt_PrimaryKeyNo;
        }
    }
    

    #endregion
}
