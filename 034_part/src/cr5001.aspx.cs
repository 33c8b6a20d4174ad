using System;
using System.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Sam3_Controls;
using System.Web.Configuration;
using System.IO;
using telririx;
using System.Windows;

public partial class CR5001 : System.Web.UI.Page
{

    #region Function or Method

    #region Function: Page Load

    /// <summary>
    ///  Page Load Event - Initialize control value
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the title and panel visibility are kept in view state, so they are only set
        // on the first load.
        if (!IsPostBack)
        {


            #region MenuTitle

            //set menu  name
            try
            {
                // A missing MenuTitle makes ToString throw, so the catch shows "MenuTitle" in the
                // error label instead of failing the page. The text is HTML-encoded because it
                // comes from the query string.
                lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            };
            #endregion


            #region Visible
            //Only Searching results grid will be available when pge loads 


            pn_gvSSISJobStatus.Visible = true;

            #endregion



        }
    }
    #endregion

    #region Event For gv_SSISJobStatus

    /// <summary>
    /// Grid View Data Bound Event - Used to change button style of File Name and No of Validation 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gvSSISJobStatus_OnDataBound(Object sender, EventArgs e)
    {
        GridView aa_gridview = (GridView)sender;

        // Looping with .net foreach loop
        foreach (GridViewRow gridViewRow in aa_gridview.Rows)
        {
            // Type Casing to LinkButton 
            LinkButton linkButton = (LinkButton)gridViewRow.FindControl("lbt_FileImportStatus");

            //If Validation is 0 then Invisible
            if (linkButton.Text == "0")
            {
                // Hiding the link for a zero count means only jobs with files can be selected to
                // open the file panel. FindControl must find lbt_FileImportStatus in every row, or
                // the Text access throws.
                linkButton.Visible = false;
            }
            //Else keep visible Button 

        }
    }


    #region dd_OnSelectedIndexChanged
    /// <summary>
    /// Used to clear all the grid view selection and shows selected SSIS job status  result
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
    {

        pn_gvSSISJobStatus.Visible = true; //Enable SSIS status result !
        // A SelectedIndex of -1 clears the selection, because the previously selected job may not
        // be in the newly filtered list.
        gv_SSISJobStatus.SelectedIndex = -1; //Clear gv_SSISJobStatus Grid if any selection since need to show all Dropdown selection
        // The file panel belongs to the old selection, so it is hidden until a job is picked
        // again.
        pn_gvFileImportStatus.Visible = false; //Make sure file import statusnot enabled.

    }
    #endregion

    #region gvSSISJobStatus_OnSelectedIndexChanged
    /// <summary>
    /// Used to Enable File Import Status when File Import Status is clicked non zero
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gvSSISJobStatus_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            //Enable SSIS job status result
            pn_gvSSISJobStatus.Visible = true;

            //Enable selected  file status rsult
            pn_gvFileImportStatus.Visible =  true;          

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvSearchedEntity_OnSelectedIndexChanged:" + ex.Message;
        }
    }
    #endregion

    #region bt_OnCommand
    /// <summary>
    /// Used to Close the File Import status and clear grid view selection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // Only the "Close" command is handled, and any other command name does nothing.
        switch (e.CommandName)
        {
            case "Close":
                //Enable SSIS job status result
                pn_gvSSISJobStatus.Visible = true;

                //Disable File Status Grid
                pn_gvFileImportStatus.Visible = false;

                //Rebind SSIS job status grid.
                gv_SSISJobStatus.DataBind();

                //Clear Selection Since operation is perfromed 

                gv_SSISJobStatus.SelectedIndex = -1;
           
                // Rebinding runs the DataBound handler again, so zero-count links stay hidden in
                // the refreshed list.
                break;
        }
    }
    #endregion


    #endregion




   
    #endregion



}
