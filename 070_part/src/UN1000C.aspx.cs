/*
 * Builds a tabbed audit page: on first load it fills a menu from the sql_mn_AuditAction query,
 * filtered by the ST query value, and each tab's value picks a view in mv_Action. Clicking a tab
 * switches the view. The buttons only start a data source call. Results return through the
 * Selected and Inserted handlers, which show a message or send script to the parent page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.Profile;
using Sam3_Controls;
using AjaxControlToolkit;
using telririx;

public partial class UN1000C : System.Web.UI.Page
    {

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    // ST values 1, 98 and 8 pass through as Condition1, and any other value
                    // becomes 99. If ST is missing, ToString on null throws and the empty catch
                    // leaves the menu empty.
                    if (Request.QueryString["ST"].ToString() == "1" || Request.QueryString["ST"].ToString() == "98"
                        || Request.QueryString["ST"].ToString() == "8")
                    {
                        ((SqlDataSource)sql_mn_AuditAction).SelectParameters["Condition1"].DefaultValue = Request.QueryString["ST"].ToString();
                    }
                    else
                    {
                        ((SqlDataSource)sql_mn_AuditAction).SelectParameters["Condition1"].DefaultValue = "99";
                    }
                        
                    DataView ds = (DataView)((SqlDataSource)sql_mn_AuditAction).Select(DataSourceSelectArguments.Empty);

                    mn_AuditAction.Items.Clear();

                    foreach (DataRow dr in ds.Table.Rows)
                    {
                        // Each row becomes one tab. TabName is the shown text and TabValue is kept
                        // as the value that later picks a view.
                        MenuItem mi = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());

                        mn_AuditAction.Items.Add(mi);

                    }

                    if (mn_AuditAction.Items.Count > 0)
                    {
                        mn_AuditAction.Items[0].Selected = true;
                        // Tab values are one-based view numbers, so a TabValue of "3" shows view
                        // index 2. A non-numeric value throws and is swallowed.
                        mv_Action.ActiveViewIndex = Convert.ToInt32(mn_AuditAction.Items[0].Value) - 1;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected void mn_AuditAction_OnMenuItemClick(object sender, MenuEventArgs e)
        {
            try
            {
                // Uses the same one-based mapping as on load.
                mv_Action.ActiveViewIndex = Convert.ToInt32(e.Item.Value) - 1;
            }
            catch (Exception)
            {
            }
        }

        protected void bt_OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Check_LoginID":
                    ((SqlDataSource)sql_CheckLoginID).Select(DataSourceSelectArguments.Empty);
                    break;
                case "Save":
                    ((SqlDataSource)sql_ChangeClaimInfo).Insert();
                    break;
                default:
                    break;
            }
        }

        #endregion


        protected void sqlCheckLoginID_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
        {
            // Shows the output parameter filled by the check query, as returned.
            lbl_Message.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }

        protected void sql_ChangeClaimInfo_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
        {
            // "1" clicks the parent page's close button. Any other value shows an alert and then
            // clicks its submit button.
            string Keep = e.Command.Parameters["@KeepAudit"].Value.ToString();

            if (Keep == "1")
            {
                // parent.document means this page runs inside a frame whose parent holds these
                // button ids.
                Response.Write("<script> parent.document.getElementById('bt_CloseChangeClaimInfo').click(); </script>");
            }
            else
            {
                Response.Write("<script> alert(\"In changing the amount paid, this claim is no longer needed.  The strata has been fulfilled, so the claim has been discarded.\");  parent.document.getElementById('bt_SubmitChangeClaimInfo').click(); </script>");
            }

        }
    }
