/*
 * Page class whose load and grid data-bound handlers are all empty, so its code adds nothing
 * beyond the controls and data sources in its partial declaration.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using System.Web.Services;

using telririx;

public partial class CR2003a : System.Web.UI.Page
{
    #region Event Handlers

    /// <summary>
    /// Empty, so first requests and postbacks run the same.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }



    #region GridView eventhandler

    protected void gvWPopulation_OnDataBound(object sender, EventArgs e)
    {
    }

    protected void gvDetail_OnDataBound(object sender, EventArgs e)
    {
    }

    #endregion GridView eventhandler


    #endregion Event Handlers
}
