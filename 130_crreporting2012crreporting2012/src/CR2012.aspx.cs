/*
 * Drives a report page with tabs: when the sample-group list binds, the tab menu is rebuilt from a
 * query, and picking a tab sets both the ReportTypeNo query parameter and the multi-view index
 * from the same item value. A view change rebinds the header details and that view's grid, and
 * each grid row gets a client-side click script. The Excel and Word buttons export a panel or
 * placeholder under a name built from today's date.
 */
using System;
using System.Data;


using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Web.UI.WebControls.Expressions;

using System.Web.Configuration;
using System.Web.SessionState;

namespace cr_reporting_2012_.cr_reporting_2012_
{
    public partial class CR2012 : System.Web.UI.Page, IRequiresSessionState
    {

		#region Profile
		/// <summary>
        /// profile
        /// </summary>
        /// <returns></returns>
        protected System.Web.Profile.DefaultProfile Profile { 
            get { return (Context.Profile as System.Web.Profile.DefaultProfile); } 
        }
        /// <summary>
        /// application instance
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        protected System.Web.HttpApplication ApplicationInstance 
        { 
            get { return  Context.ApplicationInstance; } 
        }
		#endregion

        //----------------------------------------------------------------------------

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Encoding makes any markup in the MenuTitle query value show as plain text instead of
            // rendering.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
        protected void cldd_Client_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            HttpCookie cookie = new HttpCookie("Auditor_SampleTitle");
            // Stores the selected position, not the item's value: picking the third entry saves
            // "2". The cookie lasts three days from now.
            cookie.Value = cldd_Client.SelectedIndex.ToString();
            cookie.Expires = System.DateTime.Now.AddDays(3.00);
            Response.Cookies.Add(cookie);
        }
        protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
        //---------------------------
        {
            // Setting ExceptionHandled stops the data source control from rethrowing the error.
            if (e.Exception != null)
            {
                e.ExceptionHandled = true;

            }

        }
        protected void dd_SampleGroup_OnDataBound(object sender, EventArgs e)
        {
            try
            {

                // Resetting to the first report type and view before the tabs are rebuilt keeps
                // them in step with the first menu item, which is the one selected below.
                sql_gvReportsTab.SelectParameters["ReportTypeNo"].DefaultValue = "0";
                mv_ReportTab.ActiveViewIndex = 0;


                PopulateMenuTab();


            }
            catch (Exception)
            {

            }
        }
        protected void gv_OnDataBound(object sender, EventArgs e)
        {

            GridView gv = (GridView)sender;

            foreach (GridViewRow row in gv.Rows)
            {

                // Each data row must contain an lbt_ClaimID LinkButton, and the grid must define
                // DataKeyNames, or the cast or key lookup fails.
                LinkButton lb = (LinkButton)row.FindControl("lbt_ClaimID");

                // A key of 123 yields "ShowClaimAuditInfo('123'); return false;". The return false
                // cancels the link's postback, so the click stays in the browser.
                lb.OnClientClick = "ShowClaimAuditInfo('" + gv.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";


            }
        }

		/// <summary>
		/// The empty override skips the base check that throws when a server control renders
		/// outside a form with runat=server. Rendering a panel on its own for export would
		/// otherwise hit that check.
		/// </summary>
		public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
        {
            // Confirms that an HtmlForm control is rendered for the specified ASP.NET server control at run time. 
            // Do nothing
        }
        protected void ibtExcel_OnClick(object sender, EventArgs e)
        {


            // Sample group "1" or view 3 exports the whole panel. Otherwise view 0 uses the
            // overpayment placeholder and any other view uses the underpayment one.
            if (dd_SampleGroup.SelectedValue == "1" || mv_ReportTab.ActiveViewIndex == 3)
            {
                UtilsForPages.PageToExcel(pn_ForExcel, "CAC_Reporting_" + System.DateTime.Today.ToShortDateString());
            }
            else
            {

                if (mv_ReportTab.ActiveViewIndex == 0)
                {
                    // The placeholder is shown only for the export and hidden again afterwards, so
                    // it does not appear on the normal page.
                    ph_OPExcel.Visible = true;
                    UtilsForPages.PageToExcel(ph_OPExcel, "CAC_Reporting_" + System.DateTime.Today.ToShortDateString());

                    ph_OPExcel.Visible = false;
                }
                else
                {
                    ph_UPExcel.Visible = true;
                    UtilsForPages.PageToExcel(ph_UPExcel, "CAC_Reporting_" + System.DateTime.Today.ToShortDateString());
                    ph_UPExcel.Visible = false;
                }
            }


        }
        protected void ibtWord_OnClick(object sender, EventArgs e)
        {


            UtilsForPages.PageToWordwithLandscape(pn_ForExcel, "CAC_Reporting_" + System.DateTime.Today.ToShortDateString());

        }
        protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
        {

            // The menu item's value serves as both the report type and the view index, so tab
            // values must be integer strings matching view positions.
            sql_gvReportsTab.SelectParameters["ReportTypeNo"].DefaultValue = e.Item.Value.ToString();

            // A changed index raises ActiveViewChanged, which rebinds the grid through
            // MenuTabReset.
            mv_ReportTab.ActiveViewIndex = Convert.ToInt32(e.Item.Value);


        }
        protected void mv_ReportTab_OnActiveViewChanged(object sender, EventArgs e)
        {

            MenuTabReset(mv_ReportTab.ActiveViewIndex);


        }
        private void MenuTabReset(int activeIndex)
        {

            dv_HeaderInformation.DataBind();

            switch (activeIndex)
            {

                case 0:

                    gv_Overpayment.DataBind();
                    break;
                case 1:
                    gv_UnderPayment.DataBind();

                    break;

                case 2:
                    gv_Surcharge.DataBind();
                    break;

                // View 3 and above refresh only the header details.
                default:
                    break;

            }
        }
        private void PopulateMenuTab()
        {

            // The cast requires the data source to return a DataView. Iterating Table.Rows reads
            // the underlying table and ignores any view sort or filter.
            DataView dv = (DataView)sql_mnMenuTab.Select(DataSourceSelectArguments.Empty);

            mn_MenuTab.Items.Clear();
            MenuItem m;
            foreach (DataRow dr in dv.Table.Rows)
            {
                m = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
                mn_MenuTab.Items.Add(m);
            }
            // The first tab is selected to match the reset to view 0 and report type 0.
            if (mn_MenuTab.Items.Count > 0)
            {
                mn_MenuTab.Items[0].Selected = true;
            }


        }
        protected void mn_MenuTab_DataBound(object sender, EventArgs e)
        {


            // The overpayment grid is rebound because view 0 is the default after the menu is
            // rebuilt.
            gv_Overpayment.DataBind();

        }

    }

}
