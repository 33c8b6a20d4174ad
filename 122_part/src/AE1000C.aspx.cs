/*
 * Switches between two action views from a menu and sends button commands to two data sources: one
 * checks a login ID and shows its returned message, the other saves the changed claim info. After
 * the save, the @KeepAudit output decides which button on the parent document the written script
 * clicks, with an alert first when the claim was discarded.
 */
using System;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class AE1000C : System.Web.UI.Page
{
	protected DefaultProfile Profile
	{
	    get
	    {
	        return (DefaultProfile)Context.Profile;
	    }
	}

	// easy access ApplicationInstance
	protected global::System.Web.HttpApplication ApplicationInstance
	{
	    get
	    {
	        return Context.ApplicationInstance;
	    }
	}

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion

    #region Menu Event

    protected void mn_AuditAction_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        // Value "1" shows the first view and "3" the second; any other value leaves the active
        // view unchanged.
        if (e.Item.Value == "1")
        {
            mv_Action.ActiveViewIndex = 0;
        }
        else if (e.Item.Value == "3")
        {
            mv_Action.ActiveViewIndex = 1;
        }
    }

    #endregion

    #region Button Event

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Check_LoginID":
                // The check's result reaches the label only through sqlCheckLoginID_OnSelected,
                // which reads @ReturnMessage.
                sql_CheckLoginID.Select(DataSourceSelectArguments.Empty);
                break;
            case "Save":
                sql_ChangeClaimInfo.Insert();
                break;
        }
    }

    #endregion

    #region SqlDataSource Event
    protected void sqlCheckLoginID_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        lbl_Message.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
    }

    protected void sql_ChangeClaimInfo_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        string _returnValue = e.Command.Parameters["@KeepAudit"].Value.ToString();

        // Any value other than "1", including empty, takes the discard path.
        if (_returnValue == "1")
        {
            Response.Write("<script> parent.document.getElementById('bt_CloseChangeClaimInfo').click(); </script>");
        }
        else
        {
            Response.Write("<script> alert(\"In changing the amount paid, this claim is no longer needed.  The strata has been fulfilled, so the claim has been discarded.\");  parent.document.getElementById('bt_SubmitChangeClaimInfo').click(); </script>");
        }
    }
    #endregion
}
