#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

#endregion

/// <summary>
///     CM1002.aspx
///     Description: Main Menu For Registration Module
/// </summary>
public class CM1002 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected TreeView tv_Menu;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The length check keeps Substring from throwing on host names shorter than 15 characters.
        if (System.Web.HttpContext.Current.Request.Url.Host.Length >= 15 &&
            System.Web.HttpContext.Current.Request.Url.Host.Substring(0, 15) == "sam3.qa.example")
        {
            tv_Menu.SkinID = "production";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing or non-positive user number counts as not signed in.
            if (Convert.ToInt32(Session["SamUserNo"]) > 0)
            {
                // the page is fetched from local / internet
                if (!IsPostBack)
                {
                    buildTree();
                }
            }
            else
            {
                Response.Redirect("CM1001.aspx");
            }
        }
        catch (Exception)
        {
            // Any failure, including a session value that cannot be converted, also sends the user
            // to the login page.
            Response.Redirect("CM1001.aspx");
        }
    }

    /// <summary>
    ///     Triggered whenever a tree node is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void tv_Menu_OnSelectedNodeChanged(object sender, EventArgs e)
    {
        // Only screen nodes carry "MenuTitle" in their value; group nodes hold plain text.
        if (tv_Menu.SelectedValue.Contains("MenuTitle"))
        {
            // a leaf is clicked. Redirect the corresponding URL to the iframe.
            Response.Write("<script> parent.document.getElementById('iframe_Main').src='" +
                           tv_Menu.SelectedValue + "&dt=" + DateTime.Now + "'; </script>");
        }
        else
        {
            // an internal node is clicked. Either expand or collapse it
            if (tv_Menu.SelectedNode.Expanded != null && tv_Menu.SelectedNode.Expanded.Value)
            {
                tv_Menu.SelectedNode.Collapse();
            }
            else
            {
                tv_Menu.SelectedNode.Expand();
            }
        }
        // Clearing the selection lets a second click on the same node raise SelectedNodeChanged
        // again.
        tv_Menu.SelectedNode.Selected = false;
    }

    /// <summary>
    ///     Generate the menu tree according to the current user's privilege. The decision is made by querying the
    ///     database.
    /// </summary>
    private void buildTree()
    {
        var strMyConnection = PhoenixUtils.MyConnectionString;
        var objMyConn = new SqlConnection(strMyConnection);
        var objMyAdpt = new SqlDataAdapter();
        var objMySet = new DataSet();
        objMyAdpt.SelectCommand = new SqlCommand("smart.sam3_MyMenu_List", objMyConn);
        objMyAdpt.SelectCommand.CommandType = CommandType.StoredProcedure;
        objMyAdpt.SelectCommand.Parameters.Add("@SAMUserNo", SqlDbType.Int).Value = Convert.ToInt32(Session["SAMUserNo"]);
        objMyAdpt.Fill(objMySet);

        // Clearing first avoids duplicate trees if this is called again.
        tv_Menu.Nodes.Clear();

        // currNode: the node being added in this iteration.
        var rootNode = new TreeNode();
        var lastParentNode = rootNode;
        var lastLevel = 0;
        var loadLevel = 0;
        //is menu icon needed
        var menuIconRequired = 0;
        foreach (DataRow row in objMySet.Tables[0].Rows)
        {
            if (menuIconRequired == 0)
            {
                loadLevel = 0;
            }
            else if (int.Parse(row[1].ToString()) == 0)
            {
                loadLevel = 1;
            }
            else
            {
                loadLevel = 2;
            }

            var currNode = new TreeNode();
            currNode.Text = row[2].ToString();
            currNode.Value = row[5].ToString();
            currNode.Expanded = false;
            //auto expand the level 0 menu, audit, report and analytics menu
            if (loadLevel == 0 || currNode.Text == "Audit" || currNode.Text == "Report" || currNode.Text == "Analytics")
            {
                currNode.Expanded = true;
            }

            //pass menu title to URL
            if (loadLevel != 1 && loadLevel != 0 || currNode.Text == "Logout")
            {
                // A '?' already in the URL means a query string exists, so the title is added with
                // '&' instead.
                if (row[5].ToString().IndexOf("?") > 0)
                {
                    currNode.Value = row[5].ToString() + "&MenuTitle=" + row[2];
                }
                else
                {
                    currNode.Value = row[5] + "?MenuTitle=" + row[2];
                }
            }
            else
            {
                currNode.Value = row[2].ToString();
            }

            //add menu icon if exists
            if (menuIconRequired == 1)
            {
                currNode.ImageUrl = "~/Images/MenuIcon/" + row[4];
            }

            // Every row after the first gets an icon and a computed level.
            menuIconRequired = 1;

            //create tree structure
            if (loadLevel > 0)
            {
                if (lastLevel < loadLevel)
                {
                    // a child node
                    lastParentNode.ChildNodes.Add(currNode);
                }
                else if (lastLevel == loadLevel)
                {
                    // a sibling node
                    lastParentNode.Parent.ChildNodes.Add(currNode);
                }
                else if (lastLevel > loadLevel)
                {
                    // a node on any other levels
                    findParentNode(lastParentNode, lastLevel - loadLevel).ChildNodes.Add(currNode);
                }

                lastLevel = loadLevel;
                lastParentNode = currNode; // update the parent node
            }
            else
            {
                // A level 0 row becomes the new root, and later rows attach beneath it.
                rootNode = currNode;
                var parentNode = rootNode;
                lastParentNode = parentNode;
                lastLevel = loadLevel;
            }
        }

        tv_Menu.Nodes.Add(rootNode);
    }

    /// <summary>
    ///     Go up a certain number of levels in the tree. Called make sure at least that many parent nodes exist.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="gap"></param>
    /// <returns></returns>
    private TreeNode findParentNode(TreeNode node, int gap)
    {
        var currNode = node;
        // The loop climbs gap + 1 parents because the start node sits at lastLevel. For example,
        // with lastLevel 2 and loadLevel 1, gap is 1 and two steps reach the root, which is the
        // parent a level 1 node needs.
        for (var i = 0; i <= gap; i++)
        {
            currNode = currNode.Parent;
        }

        return currNode;
    }
}
