/*
 * User control holding a financial accuracy label, with an empty page load and typed access to the
 * request's profile and application.
 */
using System;

public class SAM3_Control_AccuracyCalculationFormula : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label lbl_FinancialAccuracy;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the context's profile is not a DefaultProfile.
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
}
