/*
 * Label whose Text turns each newline into <br>, so multi-line text keeps its breaks when rendered
 * as HTML.
 */
namespace telririx
{
    using System;
    using System.Data.SqlClient;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    /// <summary>
    /// ===================================================================
    ///  Description: (Label)
    ///  เป็น control แบบ label ที่ Enter ได้ ตอน Output จะเป็น <br>
    /// ===================================================================
    /// </summary>

    [ToolboxData("<{0}:Label runat=server></{0}:Label>")]
    [DefaultProperty("Text")]
    public class LabelConvert : Label
    {
        [Category("Data")]
        [Bindable(true)]
        [DefaultValue("")]
        public override string Text
        {
            get
            {
                string asString = (string)ViewState["Text"];
                if (asString != null)
                {
                    return asString.Replace("\n", "<br>");
                }

                return String.Empty;

            }
            set
            {
                // The value is stored already converted, under the same ViewState key that Label
                // uses; e.g. "a\r\nb" becomes "a\r<br>b". Assigning null throws
                // NullReferenceException at Replace, and the getter returns an empty string when
                // nothing is stored.
                ViewState["Text"] = value.Replace("\n", "<br>");
            }
        }
    }
}
