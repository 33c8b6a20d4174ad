/*
 * Lets the user show or hide a grid of questions with one button whose label always matches the
 * grid's state. Setting InstanceNo to a new value other than "0" stores it in a hidden field,
 * hides the grid and rebinds it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p10_uc_ViewAllQuestions : System.Web.UI.UserControl
{

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    private string UniqueInstanceNo;
    public string InstanceNo
    {
        get { return UniqueInstanceNo; }
        set
        {
            // Assigning "0" or the current value does nothing, so the grid's state and label stay
            // as they are.
            if (value != UniqueInstanceNo && value != "0")
            {
                UniqueInstanceNo = value;
                hf_UniqueInstanceNo.Value = UniqueInstanceNo;
                dgv_ViewAllQuestions.Visible = false;
                btn_ViewAllQuestion.Text = "View All Questions";
                dgv_ViewAllQuestions.DataBind();
            }
        }
    }
    protected void btn_ViewAllQuestion_Click(object sender, EventArgs e)
    {
        // The label names the action the next click will perform.
        if (dgv_ViewAllQuestions.Visible)
        {
            dgv_ViewAllQuestions.Visible = false;
            btn_ViewAllQuestion.Text = "View All Questions";
        }
        else
        {
            dgv_ViewAllQuestions.Visible = true;
            btn_ViewAllQuestion.Text = "Hide All Questions";
        }
    }
}
