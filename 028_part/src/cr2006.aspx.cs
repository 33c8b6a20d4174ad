/*
 * Searches samples and shows the details of a selected one. On the first request it restores the
 * type, level and group drop-down selections from cookies and starts in the search view. The
 * handler that returns to the search view saves those selections back into cookies that last three
 * days. Picking a grid row stores the sample and platform numbers in session, switches to the
 * detail view and points an iframe at one of three pages based on level, group and an offshore
 * flag.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR2006 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The query string value is HTML-encoded, so any markup in it is shown as plain text.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        
        //defaults------------------------
        tb_SearchBox.Focus();

        // Cookies are restored only on the first request, because on postbacks the controls keep
        // their own state and restoring again would overwrite the user's current choice.
        if (!IsPostBack)
        {
            //Sample Type
            try
            {
                // A missing cookie, a non-numeric value or an index outside the list throws, and
                // the empty catch leaves the default selection. For example, a cookie value of "1"
                // selects the second item. Each setting has its own try, so one failure does not
                // stop the others.
                if (Request.Cookies["Sample_SampleType"].Value != null)
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleType"].Value);
            }
            catch { }
            //Level
            try
            {
                if (Request.Cookies["Sample_SampleLevel"].Value != null)
                    cldd_SampleLevel.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleLevel"].Value);
            }
            catch { }
            //Start in search mode
            try
            {
                mv_Sample.ActiveViewIndex = 0;
            }
            catch { }
            //Select Sample Group
            try
            {
                if (Request.Cookies["Sample_SampleGroup"].Value != null)
                    cldd_SampleGroup.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleGroup"].Value);
            }
            catch { }
       }
   } // close Page_Load
    //EO Page_Load-------------------------------------------

    
    //SqlExceptionHandle---------------------------------
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Marking the exception handled stops the data source from rethrowing it, and the message
        // is shown in the error label instead.
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }//EO SqlExceptionHandle-----------------------------

    //mVSample_SearchedSample "Active View Index":0-----------------------------------
    protected void mvSample_SearchedSample(object sender, EventArgs e)
    {
        try
        {
            mv_Sample.ActiveViewIndex = 0; //Search View
            lbt_BackTotheList.Visible    = false;
            // Setting the index to -1 clears the row selection, so the list shows no row selected
            // when the user returns to it.
            gv_SearchedSample.SelectedIndex           = -1;
            
            //Sample Type 
            HttpCookie cookie =  new HttpCookie("Sample_SampleType");
            // The list index is stored rather than the item value, so it restores correctly only
            // while the list keeps the same items in the same order.
            cookie.Value      = cldd_SampleType.SelectedIndex.ToString();
            cookie.Expires    = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie);
            //Sample Level
            HttpCookie cookie1   = new HttpCookie("Sample_SampleLevel");
            cookie1.Value        = cldd_SampleLevel.SelectedIndex.ToString();
            cookie1.Expires      = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie1);
            //Sample Group
            HttpCookie cookie2   = new HttpCookie("Sample_SampleGroup");
            cookie2.Value        = cldd_SampleGroup.SelectedIndex.ToString();
            cookie2.Expires      = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie2);
            
       }
       //Exception1------------------------------------------
       catch(Exception ex1)
       {
         // Cookies added before a failure stay in the response.
         lbl_ErrorMessage.Text     = "mvSample_SearchedSample: " + ex1.Message;
       }//eO Exception--------------------------------------
   }//EO mVSample_SearchedSample-------------------------

 
   //-gvSearchedSample_SelectedIndexChanged-----------------------------
   protected void gvSearchedSample_OnSelectedIndexChanged(object sender, EventArgs e)
   {
        try
        {
           
            // Step 1) Catch the GridView object that represents the GridView being clicked.  Since GridView is the type of object that triggered the event, we can typecast Sender (which is a generic object) safely
            GridView oGridView = (GridView)sender;

            // Step 2) Get the column value from the DataKeys property of the GridView which represents the DataKeyNames definition in the GridView tag.  DataKeys is a collection.
            string wsSampleGroup =  oGridView.DataKeys[oGridView.SelectedIndex].Values["SampleGroup"].ToString();
            // Each key is read from the selected row's DataKeys, so the grid's DataKeyNames must
            // include SampleGroup, Offshore and PlatformNo. A null value makes ToString throw, and
            // the catch below reports it.
            string wsOffshore = oGridView.DataKeys[oGridView.SelectedIndex].Values["Offshore"].ToString();
                   // SelectedValue is the row's first data key. It is kept in session with the
                   // platform number so that later requests can read them.
                   Session["SampleNo"]            = gv_SearchedSample.SelectedValue.ToString();
                   Session["PlatformNo"]        = oGridView.DataKeys[oGridView.SelectedIndex].Values["PlatformNo"].ToString();
            
            //Selected Mode-------------------
            mv_Sample.ActiveViewIndex               = 1;
            lbt_BackTotheList.Visible = true;

            //Sample Header-------------------
            fv_SampleHeader.Visible                 = true;

            //multiview for results------------
            //Dental
            if (cldd_SampleLevel.SelectedValue    =="2" || wsSampleGroup == "Dental")
            {
                // Either a level value of "2" or a "Dental" group selects this page, and only td1
                // is shown.
                iframe_Sample.Attributes.Add("src" ,"CR2006b.aspx");
                td1.Visible        = true;td2.Visible        = false;td3.Visible        = false;
                td4.Visible        = false;td5.Visible        = false;td6.Visible        = false;
            }
            else 
            {
                iframe_Sample.Attributes.Add("src" ,"CR2006d.aspx");
                td1.Visible        = false;td2.Visible        = false;td3.Visible        = true;
                td4.Visible        = true;td5.Visible        = true;td6.Visible        = true;
            }
            //Offshore
            if (wsOffshore=="O")
            {
                // This check runs after the branch above and replaces its iframe source. It only
                // turns td2 on and leaves the other cells as they were. For example, a Dental
                // offshore row loads CR2006c.aspx with td1 and td2 visible.
                iframe_Sample.Attributes.Add("src" ,"CR2006c.aspx");
                td2.Visible = true;
            }
         } //close try   
        catch(Exception ex1)
        {
           lbl_ErrorMessage.Text    = "gvSearchedSample_OnSelectedIndexChanged: " + ex1.Message;
        }
   }//EO gvSearchedSample_OnSelectedIndexChanged-----------------------------

   //fvSampleHeader_OnDataBound----------------------------------------
   protected void fvSampleHeader_OnDataBound(object sender, EventArgs e)
   {
        // The header template must contain labels with these IDs. Otherwise FindControl returns
        // null, and reading Text throws outside any try.
        Session["SelectedSampleName"]  = ((Label)fv_SampleHeader.FindControl("lbl_SampleTitle")).Text;
        Session["SelectedSampleGroup"] = ((Label)fv_SampleHeader.FindControl("lbl_SampleGroup")).Text;
   }
}
