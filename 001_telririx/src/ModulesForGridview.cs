/*
 * Finds which page and row of a paged GridView hold a LinkButton whose trimmed text matches a
 * given value. It rebinds the grid page by page and stores the hit in NewPageIndex and
 * NewRowIndex.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

public class ModulesForGridview
{

    private int _NewPageIndex;
    private int _NewRowIndex;
    private string _ErrrorMessage;

    public virtual int NewPageIndex
    {
        get { return _NewPageIndex; }
        set { _NewPageIndex = value; }
    }

    public virtual int NewRowIndex
    {
        get { return _NewRowIndex; }
        set { _NewRowIndex = value; }
    }

    public virtual string ErrrorMessage
    {
        get { return _ErrrorMessage; }
        set { _ErrrorMessage = value; }
    }

    /// <summary>
    /// The grid stays bound on the last page visited. An empty SelectedValue skips the search, and
    /// any exception, such as a row with no LinkButton under columnId, ends it silently.
    /// </summary>
    public void GetNewIndexofSelectedRow(GridView gv, string SelectedValue, string columnId)
    {
        try
        {
            if (SelectedValue.Length > 0)
            {
                for (int i = 0; i < gv.PageCount; ++i)
                {
                    gv.PageIndex = i;
                    gv.DataBind();
                    foreach (GridViewRow row in gv.Rows)
                    {
                        if (((LinkButton)row.FindControl(columnId)).Text.Trim().ToString() == SelectedValue.Trim())
                        {
                            NewPageIndex = i;
                            NewRowIndex = row.RowIndex;
                            break;
                        }
                    }
                    // The search moves to the next page only while NewPageIndex is -1, so callers
                    // set it to -1 first; otherwise it starts at 0.
                    if (NewPageIndex != -1)
                        break;
                }
            }
        }
        catch (Exception)
        {

        }
    }

    public ModulesForGridview()
    {
    }
}
