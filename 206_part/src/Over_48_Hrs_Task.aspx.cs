/*
 * Runs a report page whose grid rows open claim details on the client. On first load it shows the
 * HTML-encoded MenuTitle query value and restores the auditor dropdown's index from a cookie,
 * which Cookies rewrites for three days. The grid can be exported to Excel, and two minute
 * dropdowns are kept in order.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class QM_Report_TimeStamp : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			try
			{
				lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
			}
			catch (Exception)
			{
				// A missing MenuTitle makes ToString throw, so only the key name is shown.
				lbl_ErrorMessage.Text = "MenuTitle";
			}
			try
			{
				string cookie = Request.Cookies["EndSession_Team"].Value;
				// A missing or non-numeric cookie lands in the empty catch, leaving the default
				// selection.
				dd_AuditorList.SelectedIndex = Convert.ToInt32(Request.Cookies["EndSession_Team"].Value);
			}
			catch
			{ }
		}
	}

	#region ValidateDate
	protected void ValidateDate(object source, ServerValidateEventArgs args)
	{
		PhoenixUtils.ValidateDate(source, args);
	}
	#endregion


	#region Cookies
	protected void Cookies(object sender, EventArgs e)
	{
		HttpCookie myCookie = new HttpCookie("EndSession_Team");
		myCookie.Value = dd_AuditorList.SelectedIndex.ToString();
		myCookie.Expires = DateTime.Now.AddDays(3);
		Response.Cookies.Add(myCookie);
	}
	#endregion

	protected void ibtExcel_OnClick(object sender, EventArgs e)
	{
		try
		{
			// The file name ends with today's short date.
			UtilsForGridview.ExportToExcel(gv_TimeStamp, "Over_48_Hours_Report_" + DateTime.Today.ToShortDateString());
		}
		catch (Exception ex)
		{
			lbl_ErrorMessage.Text = ex.Message;
		}
	}

	#region gvQM_Findings_Data
	protected void gvTimeStamp_OnDataBound(object sender, EventArgs e)
	{
		foreach (GridViewRow r in gv_TimeStamp.Rows)
		{
			try
			{
				((LinkButton)r.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_TimeStamp.DataKeys[r.RowIndex].Value.ToString() + "'); return false;";
			}
			catch
			{ }
		}
	}
	#endregion

	//to set the selectedValues to max and min of the dropdowns
	protected void dd_FromMinutes_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		// With From 30 and To 15, To is raised to 30.
		if (Convert.ToInt16(cldd_ToMinutes.SelectedValue) < Convert.ToInt16(cldd_FromMinutes.SelectedValue))
		{
			cldd_ToMinutes.SelectedValue = cldd_FromMinutes.SelectedValue;
		}
	}

	protected void dd_ToMinutes_OnSelectedIndexChanged(object sender, EventArgs e)
	{
		if (Convert.ToInt16(cldd_ToMinutes.SelectedValue) < Convert.ToInt16(cldd_FromMinutes.SelectedValue))
		{
			cldd_FromMinutes.SelectedValue = cldd_ToMinutes.SelectedValue;
		}
	}
}
