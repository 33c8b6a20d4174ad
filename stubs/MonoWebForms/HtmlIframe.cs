// Stand-in for System.Web.UI.HtmlControls.HtmlIframe (.NET 4.5), which Mono's System.Web lacks:
// without it a page or control that declares an HtmlIframe field fails to load under xsp4. It is
// an <iframe> HtmlGenericControl; markup places it with
// <%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
// and <html:HtmlIframe ID="..." runat="server" />.
namespace System.Web.UI.HtmlControls
{
    public class HtmlIframe : HtmlGenericControl
    {
        public HtmlIframe() : base("iframe") { }

        // Mono's page parser passes the tag name.
        public HtmlIframe(string tag) : base("iframe") { }
    }
}
