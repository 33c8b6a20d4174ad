/*
 * Shows one instance's details in three DetailsView controls and lets the user toggle the detail
 * table with a plus/minus button pair. Setting InstanceNo stores the number in a field and a
 * hidden field, then rebinds all three views.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Profile;
using System.Web;
using System;
using telririx;
public class p10_uc_DetailsView : System.Web.UI.UserControl {

    protected ImageButton ibt_Plus;
    protected ImageButton ibt_Minus;
    protected DetailsView ddv_Left;
    protected DetailsView ddv_Middle;
    protected DetailsView ddv_Right;
    protected Table tbl_Detail;
    protected HiddenField hf_UniqueInstanceNo;
    protected PhoenixSqlDataSource sql_Instance;

    protected DefaultProfile Profile {
        get {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e) {

    }

    public string InstanceNo {
        get { return UniqueInstanceNo; }
        set {
            // Skips a repeated number and "0", so a rebind happens only for a new nonzero value.
            // For example, the first set to "5" differs from the unset field and binds.
            if ((value != UniqueInstanceNo) & (value != "0")) {
                UniqueInstanceNo = value;
                hf_UniqueInstanceNo.Value = UniqueInstanceNo;
                ddv_Left.DataBind();
                ddv_Middle.DataBind();
                this.ddv_Right.DataBind();
            }
        }
    }
    private string UniqueInstanceNo;

    /// <summary>
    /// Plus hides the detail table and shows the minus button; minus reverses both.
    /// </summary>
    protected void ibt_Plus_Click(object sender, ImageClickEventArgs e) {
        this.ibt_Minus.Visible = true;
        this.ibt_Plus.Visible = false;
        this.tbl_Detail.Visible = false;
    }

    protected void ibt_Minus_Click(object sender, ImageClickEventArgs e) {
        this.ibt_Plus.Visible = true;
        this.ibt_Minus.Visible = false;
        this.tbl_Detail.Visible = true;
    }

    /// <summary>
    /// Each Left view bind resets the toggle so the table and plus button show.
    /// </summary>
    protected void ddv_Left_DataBound(object sender, EventArgs e) {
        this.ibt_Plus.Visible = true;
        this.ibt_Minus.Visible = false;
        this.tbl_Detail.Visible = true;
    }
}
