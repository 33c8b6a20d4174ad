// Stand-ins for Mono faults, not part of the program: data views that bind once and fill their keys in time (below).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    // Stand-ins for Mono's System.Web, not part of the program. Mono's FormView and DetailsView fill
    // DataKey only after raising DataBound, where ASP.NET has it filled already; and a DataBind that
    // page code calls while a data-source-bound view or grid still waits for its own binding binds it
    // a second time inside the first, after which Mono reads the keys of the inner binding's table
    // from the outer one's rows and fails. These bind once per DataBind, and the views give the bound
    // record's key values to DataBound handlers (UN1000_Header's fv_SingleClaim, UN1000BOV's detail
    // views); otherwise they are the framework controls.

    /// <summary>A FormView whose DataKey holds the bound record's keys while DataBound runs.</summary>
    public class KeyedFormView : FormView
    {
        // Mono builds the rows while binding and binds again for them when a parameter changed
        // during the select; the rows come from the binding under way, as under .NET.
        private bool creatingRows;

        protected override void PerformDataBinding(IEnumerable data)
        {
            creatingRows = true;
            try { base.PerformDataBinding(data); }
            finally { creatingRows = false; }
        }

        protected override void CreateChildControls()
        {
            if (!creatingRows) base.CreateChildControls();
        }

        private DataKey boundKey;

        public override DataKey DataKey
        {
            get { return boundKey ?? base.DataKey; }
        }

        private bool binding;

        protected override void OnDataBinding(EventArgs e)
        {
            binding = true;
            base.OnDataBinding(e);
        }

        protected override void EnsureDataBound()
        {
            if (!binding) base.EnsureDataBound();
        }

        protected override void OnDataBound(EventArgs e)
        {
            binding = false;
            boundKey = KeyedDataViews.KeyOf(DataItem, DataKeyNames);
            try { base.OnDataBound(e); }
            finally { boundKey = null; }
        }
    }

    /// <summary>A DetailsView whose DataKey holds the bound record's keys while DataBound runs.</summary>
    public class KeyedDetailsView : DetailsView
    {
        // Mono builds the rows while binding and binds again for them when a parameter changed
        // during the select; the rows come from the binding under way, as under .NET.
        private bool creatingRows;

        protected override void PerformDataBinding(IEnumerable data)
        {
            creatingRows = true;
            try { base.PerformDataBinding(data); }
            finally { creatingRows = false; }
        }

        protected override void CreateChildControls()
        {
            if (!creatingRows) base.CreateChildControls();
        }

        private DataKey boundKey;

        public override DataKey DataKey
        {
            get { return boundKey ?? base.DataKey; }
        }

        private bool binding;

        protected override void OnDataBinding(EventArgs e)
        {
            binding = true;
            base.OnDataBinding(e);
        }

        protected override void EnsureDataBound()
        {
            if (!binding) base.EnsureDataBound();
        }

        protected override void OnDataBound(EventArgs e)
        {
            binding = false;
            boundKey = KeyedDataViews.KeyOf(DataItem, DataKeyNames);
            try { base.OnDataBound(e); }
            finally { boundKey = null; }
        }

        // A parameter that changes while the select runs makes Mono bind again inside the bind.
        protected override void PerformSelect()
        {
            bool outer = !binding;
            binding = true;
            try { base.PerformSelect(); }
            finally { if (outer) binding = false; }
        }
    }

    /// <summary>A GridView that binds once per DataBind.</summary>
    public class KeyedGridView : GridView
    {
        // Mono builds the rows while binding and binds again for them when a parameter changed
        // during the select; the rows come from the binding under way, as under .NET.
        private bool creatingRows;

        protected override void PerformDataBinding(IEnumerable data)
        {
            creatingRows = true;
            try { base.PerformDataBinding(data); }
            finally { creatingRows = false; }
        }

        protected override void CreateChildControls()
        {
            if (!creatingRows) base.CreateChildControls();
        }

        private bool binding;

        protected override void OnDataBinding(EventArgs e)
        {
            binding = true;
            base.OnDataBinding(e);
        }

        protected override void EnsureDataBound()
        {
            if (!binding) base.EnsureDataBound();
        }

        protected override void OnDataBound(EventArgs e)
        {
            binding = false;
            base.OnDataBound(e);
        }

        // A parameter that changes while the select runs makes Mono bind again inside the bind.
        protected override void PerformSelect()
        {
            bool outer = !binding;
            binding = true;
            try { base.PerformSelect(); }
            finally { if (outer) binding = false; }
        }

        // Mono's Rows stays empty until every row is built; under .NET a RowDataBound handler that
        // walks Rows sees the data rows bound before its own (all of them by the footer's turn).
        private ArrayList rowsBound;

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            rowsBound = dataBinding ? new ArrayList() : null;
            try { return base.CreateChildControls(dataSource, dataBinding); }
            finally { rowsBound = null; }
        }

        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {
            base.OnRowDataBound(e);
            if (rowsBound != null && e.Row.RowType == DataControlRowType.DataRow) rowsBound.Add(e.Row);
        }

        public override GridViewRowCollection Rows
        {
            get { return rowsBound != null ? new GridViewRowCollection(rowsBound) : base.Rows; }
        }

        // A row command's handler that catches Response.End's abort ends the page, as under ASP.NET.
        protected override void RaisePostBackEvent(string eventArgument)
        {
            base.RaisePostBackEvent(eventArgument);
            PendingEnd.Raise();
        }
    }

    internal static class KeyedDataViews
    {
        /// <summary>The key values of dataItem, or null when nothing is bound.</summary>
        public static DataKey KeyOf(object dataItem, string[] names)
        {
            if (dataItem == null || names == null || names.Length == 0) return null;
            OrderedDictionary values = new OrderedDictionary();
            foreach (string name in names) values[name] = DataBinder.GetPropertyValue(dataItem, name);
            return new DataKey(values);
        }
    }
}
