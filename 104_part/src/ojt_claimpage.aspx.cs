/*
 * Fills a claim review page for the review given by the ReviewNo query value. On first load, two
 * grids and a set of form fields are filled from the ojt_OJTResult stored procedure, and each call
 * picks its result set through the Option value. Postbacks skip this loading, so the controls keep
 * what the user entered. The error grid's row binding blanks zero money amounts.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Net.Mail;


public partial class ojt_ClaimPage : System.Web.UI.Page
{

    private int RecommendationNo = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading only on the first request keeps postbacks from overwriting edited text and radio
        // choices.
        if (!IsPostBack)
        {
            PhoenixUtils.sub_GridView(dgv_CombinedError, "ojt_OJTResult",
                new string[] { "ReviewNo", "Option" },
                new string[] { Request.QueryString["ReviewNo"], "CompareGV" });

            PhoenixUtils.sub_GridView(dgv_CombinedReview, "ojt_OJTResult",
                new string[] { "ReviewNo", "Option" },
                new string[] { Request.QueryString["ReviewNo"], "CompareReview" });

            DataTable dat_Other = PhoenixUtils.sub_StoredProcedure_DataTable("ojt_OJTResult",
                new string[] { "ReviewNo", "Option" },
                new string[] { Request.QueryString["ReviewNo"], "Mismatch" });

            // Only the first row of the Mismatch result is read; with no rows, every field keeps
            // its markup default.
            if (dat_Other.Rows.Count > 0)
            {
                txt_CommentIssue.Text = dat_Other.Rows[0]["CommentIssueDescription"].ToString();

                // The selection is set only when the stored value is not empty, so an empty value
                // leaves the default selection.
                if (dat_Other.Rows[0]["ImpactNo"].ToString().Length > 0)
                {
                    rbt_Impact.SelectedValue = dat_Other.Rows[0]["ImpactNo"].ToString();
                }

                txt_CommentAction.Text = dat_Other.Rows[0]["CommentAction"].ToString();

                if (dat_Other.Rows[0]["FollowUpNo"].ToString().Length > 0)
                {
                    rbt_FollowUp.SelectedValue = dat_Other.Rows[0]["FollowUpNo"].ToString();
                }

                // Only values 2, 3 and 5 are applied; any other value, empty included, leaves the
                // list as it was.
                if (dat_Other.Rows[0]["ResponsibilityNo"].ToString() == "2" || dat_Other.Rows[0]["ResponsibilityNo"].ToString() == "3" || dat_Other.Rows[0]["ResponsibilityNo"].ToString() == "5")
                {
                    rbt_Responsibility.SelectedValue = dat_Other.Rows[0]["ResponsibilityNo"].ToString();
                }

                if (dat_Other.Rows[0]["RecommendationNo"].ToString().Length > 0)
                {
                    rbt_Recommendation.SelectedValue = dat_Other.Rows[0]["RecommendationNo"].ToString();
                }

                // The stored recommendation is shown between a trainer prefix and a read-only
                // suffix, so the box holds display text rather than the raw value.
                txt_Recommendation.Text = "Trainer Comments: " + dat_Other.Rows[0]["Recommendation"].ToString() + " - Read Only -";
                txt_CommentCompletion.Text = dat_Other.Rows[0]["CommentCompletion"].ToString();

                // A FollowUp value of "1" locks the responsibility choice, whatever was selected
                // above.
                if (dat_Other.Rows[0]["FollowUp"].ToString() == "1")
                {
                    rbt_Responsibility.Enabled = false;
                }

            }

        }

    }
    private string RecommendationNote = "";
    private string CommentIssueDescription = "";
    protected void dgv_CombinedError_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridView g = dgv_CombinedError;

        // Every row now in the grid is checked on each row event; cells 4 and 5 are cleared only
        // when their text is exactly "$0.00".
        foreach (GridViewRow gvr in g.Rows)
        {

            if (gvr.Cells[4].Text == "$0.00")
            {
                gvr.Cells[4].Text = "";
            }
            if (gvr.Cells[5].Text == "$0.00")
            {
                gvr.Cells[5].Text = "";
            }

        }
    }
}
