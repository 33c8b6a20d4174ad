// Stand-in for a Mono fault, not part of the product: when page code reaches into a DetailsView on the
// first request (CR2002a's Page_Load finds lbl_Week in dv_Title, which binds it), Mono's
// DataBoundControl.OnLoad, which runs after the page's Load, asks for the data again, and the view is
// bound a second time at PreRender, rebuilding its template rows and losing what the code put in them.
// This DetailsView (otherwise stubs/MonoWebForms' KeyedDetailsView) binds at most once a request
// unless code calls DataBind itself. Markup places it with
// <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>; the code's field stays
// System.Web.UI.WebControls.DetailsView.
using System;

namespace MonoFix
{
    public class BindOnceDetailsView : Sam3_Controls.KeyedDetailsView
    {
        private bool bound;

        protected override void OnDataBound(EventArgs e)
        {
            bound = true;
            base.OnDataBound(e);
        }

        protected override void EnsureDataBound()
        {
            if (!bound) base.EnsureDataBound();
        }
    }
}
