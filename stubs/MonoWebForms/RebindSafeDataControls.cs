// Stand-ins for Mono (not part of the original program): GridView, DetailsView and FormView that
// Mono 6.8's System.Web does not bind a second time inside their own binding.
//
// Under Mono, a data control that has not built its rows yet in a request builds them while it is
// being bound: CompositeDataBoundControl.PerformDataBinding reads Controls, which creates the child
// controls, which binds the control again when RequiresDataBinding is set. It is set during the
// select when the data source's parameters have changed since they were last read (a session value
// set by the event that calls DataBind, a query string on the first request). The inner binding
// runs its own select and caches the key columns of its own table; the outer binding then reads its
// rows through them and fails ("Column 'X' does not belong to table"), or, reading a DataReader on
// the view's one connection, finds it busy. These subclasses skip that inner creation: the rows
// come from the binding under way, as under .NET.
using System.Collections;
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    public class RebindSafeGridView : GridView
    {
        bool binding;

        protected override void PerformDataBinding(IEnumerable data)
        {
            binding = true;
            try { base.PerformDataBinding(data); }
            finally { binding = false; }
        }

        protected override void CreateChildControls()
        {
            if (!binding) base.CreateChildControls();
        }
    }

    public class RebindSafeDetailsView : DetailsView
    {
        bool binding;

        protected override void PerformDataBinding(IEnumerable data)
        {
            binding = true;
            try { base.PerformDataBinding(data); }
            finally { binding = false; }
        }

        protected override void CreateChildControls()
        {
            if (!binding) base.CreateChildControls();
        }
    }

    public class RebindSafeFormView : FormView
    {
        bool binding;

        protected override void PerformDataBinding(IEnumerable data)
        {
            binding = true;
            try { base.PerformDataBinding(data); }
            finally { binding = false; }
        }

        protected override void CreateChildControls()
        {
            if (!binding) base.CreateChildControls();
        }
    }
}
