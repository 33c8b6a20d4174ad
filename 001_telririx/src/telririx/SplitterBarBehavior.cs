/*
 * Declares two public enums in the telririx namespace; their values number from zero in the order
 * listed.
 */
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;

namespace telririx
{
    public enum SplitterBarOrientations { Vertical, Horizontal }
    /// <summary>
    /// DoNotHide is 0, so a default-initialized field of this type holds DoNotHide.
    /// </summary>
    public enum SplitterBarIFrameHiding { DoNotHide, UseVisibility, UseDisplay };
}
