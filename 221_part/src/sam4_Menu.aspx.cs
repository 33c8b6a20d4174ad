/*
 * Builds a per-user navigation tree from stored-procedure rows and turns clicks on it into loads
 * in the parent page's main iframe. Page_Load checks the session user number and calls buildTree
 * only on the first request. Any exception, such as a missing session value or a non-numeric depth
 * column, sends the user to the login page. buildTree attaches each row relative to the previously
 * added node, and link nodes carry a MenuTitle query value that the click handler uses to tell
 * links from folders.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class sam4_Menu : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (Convert.ToInt32(Session["SamUserNo"]) > 0)
            {
                // Building only on the first request leaves the TreeView to keep its nodes across
                // postbacks.
                if (!IsPostBack)
                {
                    buildTree();

                }
            }
            else
            {
                Response.Redirect("sam4_Login.aspx");
            }
        }
        catch (Exception e1)
        {
            Response.Redirect("sam4_Login.aspx");
        }
    }
  
    protected void tv_Menu_OnSelectedNodeChanged(object sender, EventArgs e)
    {
        // Mono raises this event again when the selection is cleared below; there is no node then.
        if (tv_Menu.SelectedNode == null) return;
        if (tv_Menu.SelectedValue.Contains("MenuTitle"))
        {
             // Appending the current time makes the iframe source differ on each click, even when
             // the same link is chosen twice.
             Response.Write("<script> parent.document.getElementById('iframe_Main').src='" + HttpUtility.JavaScriptStringEncode(tv_Menu.SelectedValue) + "&dt=" + DateTime.Now.ToString() + "'; </script>");

        }
        else
        {
            if (tv_Menu.SelectedNode.Expanded == true)
            {
                tv_Menu.SelectedNode.Collapse();

            }
            else
            {
                tv_Menu.SelectedNode.Expand();

            }

        }
        // Clearing the selection lets a later click on the same node raise the change event again.
        tv_Menu.SelectedNode.Selected = false;
    }

    private void buildTree()
    {
        string trn;
        trn = PhoenixUtils.MyConnectionString;
        SqlConnection conn = new SqlConnection(trn);
        SqlDataAdapter cmd = new SqlDataAdapter();
        DataSet ds = new DataSet();
        cmd.SelectCommand = new SqlCommand("smart.sam4_MyMenu_List", conn);
        cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
        cmd.SelectCommand.Parameters.Add("@SAMUserNo", SqlDbType.Int).Value = Convert.ToInt32(Session["SAMUserNo"]);
        cmd.Fill(ds);

        tv_Menu.Nodes.Clear();
        TreeNode tn = new TreeNode();

        TreeNode newNode;
        TreeNode nodePointer = tn;
        int prevDepth = 0;
        int currentDepth = 0;
        bool firstNode = false;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // The first row always becomes the depth-0 root. Later rows are depth 1 when column 1
            // is zero and depth 2 otherwise.
            if (!firstNode)
            {
                currentDepth = 0;
            }
            else
            {
                if (int.Parse(dr[1].ToString()) == 0)
                {
                    currentDepth = 1;
                }
                else
                {
                    currentDepth = 2;
                }
            }
            newNode = new TreeNode();
            newNode.Text = dr[2].ToString();
            newNode.Value = dr[5].ToString();
            newNode.Expanded = false;

            if (currentDepth == 0 || newNode.Text == "My Favorite")
            {
                newNode.Expanded = true;
            }
            // Only depth-2 rows and the Logout entry get a link value. Other rows keep their text,
            // so the click handler expands or collapses them.
            if ((currentDepth != 1 && currentDepth != 0) || newNode.Text == "Logout")
            {
                string strLink = "";
                // A '?' after the first character means a query already exists, so
                // "Report.aspx?id=3" titled "Sales" becomes "Report.aspx?id=3&MenuTitle=Sales",
                // while "Home.aspx" gets "?MenuTitle=".
                if (dr[5].ToString().IndexOf("?") > 0)
                {
                    strLink = dr[5].ToString() + "&MenuTitle=" + dr[2].ToString();
                }
                else
                {
                    strLink = dr[5].ToString() + "?MenuTitle=" + dr[2].ToString();
                }

                newNode.Value = strLink;
            }
            else
            {
                newNode.Value = dr[2].ToString();
            }

            // The root row gets no icon.
            if (firstNode)
            {
                newNode.ImageUrl = "~/Images/MenuIcon/" + dr[4].ToString();
            }
            firstNode = true;

            if (currentDepth > 0)
            {

                if (prevDepth < currentDepth)
                {
                    nodePointer.ChildNodes.Add(newNode);
                }
                else if (prevDepth == currentDepth)
                {
                    nodePointer.Parent.ChildNodes.Add(newNode);
                }
                else if (prevDepth > currentDepth)
                {
                    // Here the gap is always 1, so from a depth-2 node findParentNode climbs two
                    // levels to the root, which receives the new depth-1 node.
                    TreeNode parent = findParentNode(nodePointer, prevDepth - currentDepth);
                    parent.ChildNodes.Add(newNode);
                }

                prevDepth = currentDepth;
                nodePointer = newNode;
            }
            else
            {
                // Only the first row reaches here and replaces the blank placeholder. If the
                // procedure returns no rows, that empty placeholder is added as the root.
                tn = newNode;
                TreeNode tnLevel1 = tn;

                nodePointer = tnLevel1;
                prevDepth = currentDepth;

            }
        }

        tv_Menu.Nodes.Add(tn);
    }

    /// <summary>
    /// Returns the ancestor node that lies gap + 1 levels above the specified node.
    /// </summary>
    /// <param name="node">The input node to start from.</param>
    /// <param name="gap">How many levels the new node is above the input node.
    /// ex. A value of 1 gets the parent of the direct parent of this node.</param>
    /// <returns>The ancestor node of node.</returns>
    private TreeNode findParentNode(TreeNode node, int gap)
    {
        TreeNode ret = node;
        for (int i = 0; i <= gap; i++)
        {
            ret = ret.Parent;
        }
        return ret;
    }
}
