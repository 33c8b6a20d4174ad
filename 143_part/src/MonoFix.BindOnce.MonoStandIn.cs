// Stand-ins for Mono faults, not part of the product (area H's reports; area C's branch has the same
// GridView fix as Sam3_Controls.BindOnceGridView, and both belong in shared code).
// - GridView: a first DataBind() that page code calls in a request builds the child controls, which
//   binds the grid once more inside that binding; the outer binding then reads its rows with the inner
//   binding's DataKeyNames columns and fails ("Column 'X' does not belong to table DefaultView").
//   BindOnceGridView does not bind again while it is binding.
// - DetailsView: when page code reaches into it on the first request (CR2002a's Page_Load finds
//   lbl_Week in dv_Title, which binds it), Mono's DataBoundControl.OnLoad, which runs after the page's
//   Load, asks for the data again and the view is bound a second time at PreRender, rebuilding its
//   template rows and losing what the code put in them. BindOnceDetailsView binds at most once a
//   request unless code calls DataBind itself.
// Markup places them with <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>;
// the code's fields stay System.Web.UI.WebControls.GridView and DetailsView.
using System;

namespace MonoFix
{
    public class BindOnceGridView : System.Web.UI.WebControls.GridView
    {
        private bool binding;

        protected override void PerformSelect()
        {
            binding = true;
            try { base.PerformSelect(); }
            finally { binding = false; }
        }

        protected override void EnsureDataBound()
        {
            if (!binding) base.EnsureDataBound();
        }
    }

    public class BindOnceDetailsView : System.Web.UI.WebControls.DetailsView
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
