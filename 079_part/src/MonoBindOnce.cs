// Host fix, not project code: faults of Mono's data-bound controls that the UN2000 pages meet when
// their code binds a FormView or GridView with DataBind() on a postback.
// - A first DataBind() in a request builds the child controls, which binds the control once more
//   inside the first binding; the outer binding then reads the new rows with the inner binding's
//   columns and fails ("Column ... does not belong to table"). These controls bind once.
// - FormView fills DataKey only after it has raised DataBound, so a DataBound handler that reads it
//   (UN2000_Header's fv_SingleClaim_OnDataBound) sees no keys, or the previous item's. While an item
//   is bound, KeyedFormView gives that item's keys; otherwise the FormView's own.
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    public class KeyedFormView : FormView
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

        public override DataKey DataKey
        {
            get
            {
                if (DataItem == null || DataKeyNames.Length == 0) return base.DataKey;
                OrderedDictionary values = new OrderedDictionary();
                foreach (string name in DataKeyNames) values[name] = DataBinder.GetPropertyValue(DataItem, name);
                return new DataKey(values);
            }
        }
    }

    public class BindOnceGridView : GridView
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
}
