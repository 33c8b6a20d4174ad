#pragma warning disable 1591

    public class SAM3_Control_CM2001_Pops_Monthly : global::System.Web.UI.UserControl {
        
        /// <summary>
        /// sql_ddMonth control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected telririx.PhoenixSqlDataSource sql_ddMonth;
        
        /// <summary>
        /// dd_Month control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList dd_Month;
        
        /// <summary>
        /// pn_Search control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_Search;
        
        /// <summary>
        /// sql_dvPlatform control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected telririx.PhoenixSqlDataSource sql_dvPlatform;
        
        /// <summary>
        /// dv_MSummary1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DetailsView dv_MSummary1;
        
        /// <summary>
        /// dv_MSummary2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DetailsView dv_MSummary2;
        
        /// <summary>
        /// pn_Platform control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_Platform;
        
        /// <summary>
        /// sql_gvMPopulation control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected telririx.PhoenixSqlDataSource sql_gvMPopulation;
        
        /// <summary>
        /// gv_MPopulation control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gv_MPopulation;
        
        /// <summary>
        /// pn_MSummary control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_MSummary;
        
        /// <summary>
        /// lbl_ErrorMessage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
        
        /// <summary>
        /// pn_ErrorMessage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;

        /// <summary>
        /// Gets the ApplicationInstance property.
        /// </summary>
        protected global::System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        protected new global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Rebinds both summary views and the grid so all three reflect the currently selected
        /// month.
        /// </summary>
        public void Refresh() {
            dv_MSummary1.DataBind();
            dv_MSummary2.DataBind();
            gv_MPopulation.DataBind();
        }

        protected void Page_Load(object sender, global::System.EventArgs e) {
            // The cookie is applied only on the first request, so a postback keeps the month the
            // user just chose rather than reverting to the stored one.
            if (!IsPostBack) {
                try {
                    if (Request.Cookies["MonthlyPopulationSetup_Month"].Value != null) {
                        // The cookie holds the list position, not the month value, so a restored
                        // cookie picks a different month if the list contents or order change
                        // between visits. A missing cookie makes the indexer return null and
                        // throw, and a non-numeric or out-of-range value also throws; the empty
                        // catch turns each of these into the default selection.
                        dd_Month.SelectedIndex = global::System.Convert.ToInt32(Request.Cookies["MonthlyPopulationSetup_Month"].Value);
                    }
                } catch (global::System.Exception) {
                }
            }
        }

        protected void dd_OnSelectedIndexChanged(object sender, global::System.EventArgs e) {
            string cookieName = "MonthlyPopulationSetup_Month";
            global::System.Web.HttpCookie cookie = new global::System.Web.HttpCookie(cookieName);
            cookie.Value = dd_Month.SelectedIndex.ToString();
            // Expires gives a persistent cookie that lasts three days from now; without it the
            // choice would be lost when the browser closes.
            cookie.Expires = global::System.DateTime.Now.AddDays(3d);
            Response.Cookies.Add(cookie);
            // Clearing edit and selection stops a row index from the previous month from opening
            // or highlighting a different row in the newly chosen month's grid.
            gv_MPopulation.EditIndex = -1;
            gv_MPopulation.SelectedIndex = -1;
        }

        /// <summary>
        /// Only the AddNew command has an effect; other command names fall through and do nothing.
        /// </summary>
        protected void bt_OnCommand(object sender, global::System.Web.UI.WebControls.CommandEventArgs e) {
            switch (e.CommandName) {
                case "AddNew":
                    sql_gvMPopulation.Insert();
                    break;
            }
        }

        protected void gvMPopulation_OnRowUpdating(object sender, global::System.EventArgs e) {
            // Runs during the update, so EditIndex still points at the row being edited; its
            // reason dropdown is read before the update parameters are sent, which is what makes a
            // reason travel with every edit.
            string reasonNo = ((global::Sam3_Controls.CodeListDropDown)gv_MPopulation.Rows[gv_MPopulation.EditIndex].FindControl("cldd_PopUpdateReasonNo")).SelectedValue.ToString();
            // Setting DefaultValue here feeds the reason into the update parameter because no
            // other binding for it is shown.
            sql_gvMPopulation.UpdateParameters["PopUpdateReasonNo"].DefaultValue = reasonNo;
        }

        /// <summary>
        /// After an edit the grid rebinds itself, but the two summary views show totals that depend
        /// on the edited rows, so they are rebound here to match.
        /// </summary>
        protected void gvMPopulation_OnRowUpdated(object sender, global::System.EventArgs e) {
            dv_MSummary1.DataBind();
            dv_MSummary2.DataBind();
        }

        public SAM3_Control_CM2001_Pops_Monthly() {
        }
    }
