/*
 * Shows one record across three DetailsView panels, plus a detail table that can be shown or
 * hidden. Setting InstanceNo copies the number into a hidden field and rebinds all three views.
 * Setting UserNo only stores its value in a hidden field. The data source update handler raises
 * the Updated event, and the plus and minus buttons switch which button is visible along with the
 * table.
 */
using telririx;
using System;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;


public class p10_uc_DetailsViewEdit : System.Web.UI.UserControl
{
    protected ImageButton ibt_Plus;
    protected ImageButton ibt_Minus;
    protected Label lbl_UniqueInsanceNo;
    protected DetailsView ddv_Left;
    protected DetailsView ddv_Middle;
    protected DetailsView ddv_Right;
    protected Table tbl_Detail;
    protected HiddenField hf_SamUserNo;
    protected HiddenField hf_UniqueInstanceNo;
    protected PhoenixSqlDataSource sql_Instance_Left;
    protected PhoenixSqlDataSource sql_Instance_Middle;
    protected PhoenixSqlDataSource sql_Instance_Right;

    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }

    protected HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }

    string UniqueInstanceNo;
    string SamUserNo;

    public string InstanceNo
    {
        get { return UniqueInstanceNo; }
        set
        {
            // Assigning the current value or "0" does nothing, so no rebind happens; assigning "0"
            // keeps the earlier number and data.
            if (value != UniqueInstanceNo && value != "0")
            {
                UniqueInstanceNo = value;
                // The backing field does not survive between requests, while the hidden field's
                // value is posted back with the form.
                hf_UniqueInstanceNo.Value = UniqueInstanceNo;
                ddv_Left.DataBind();
                ddv_Middle.DataBind();
                ddv_Right.DataBind();
            }
        }
    }

    public string UserNo
    {
        get { return SamUserNo; }
        set
        {
            // Same guard as InstanceNo: a repeated value or "0" leaves the stored number
            // unchanged.
            if (value != SamUserNo && value != "0")
            {
                SamUserNo = value;
                hf_SamUserNo.Value = SamUserNo;
            }
        }
    }

    /// 20131124 - 修改與效能無關，純粹將編輯模式關閉，避免 Updated 事件出現多餘的程序
    protected void Page_Load(object sender, EventArgs e)
    {
        ddv_Middle.AutoGenerateEditButton = false;
    }

    public event EventHandler Updated;

    protected void OnUpdated()
    {
        // When no handler is subscribed, the event is not raised.
        if (Updated != null) { Updated(this, EventArgs.Empty); }
    }

    protected void sql_Instance_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // The status arguments are ignored, so every update routed here raises Updated.
        OnUpdated();
    }

    protected void ibt_Plus_Click(object sender, ImageClickEventArgs e)
    {
        ibt_Minus.Visible = true;
        ibt_Plus.Visible = false;
        tbl_Detail.Visible = false;
    }

    protected void ibt_Minus_Click(object sender, ImageClickEventArgs e)
    {
        ibt_Plus.Visible = true;
        ibt_Minus.Visible = false;
        tbl_Detail.Visible = true;
    }

    protected void ddv_Left_DataBound(object sender, EventArgs e)
    {
        // Each bind of the left view resets the control to the table-shown state, undoing any
        // earlier toggle.
        ibt_Plus.Visible = true;
        ibt_Minus.Visible = false;
        tbl_Detail.Visible = true;
    }

    /// 20131210 - 新增一函式，利用物件傳遞的特性，檢核值是否為null，然後傳遞一個從來無實體的值。
    public string ProcessDataField(Object value)
    {
        // Null and "" both give null, 0 gives "0", and " " is returned unchanged.
        if (value == null || value.ToString() == "")
        {
            return null;
        }
        else
        {
            return value.ToString();
        }
    }
}
