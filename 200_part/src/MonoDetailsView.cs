using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    /// <summary>
    /// Stand-in for a Mono gap (not part of the original program): Mono's DetailsView fills its
    /// DataKey only after the DataBound event, where .NET's has it filled. This DetailsView takes the
    /// key values from the bound row, so DataKey reads as on .NET inside OnDataBound handlers.
    /// </summary>
    public class MonoDetailsView : DetailsView
    {
        private DataKey boundKey;

        protected override void OnDataBound(System.EventArgs e)
        {
            if (DataItem != null && DataKeyNames.Length > 0)
            {
                OrderedDictionary values = new OrderedDictionary();
                foreach (string name in DataKeyNames)
                    values[name] = DataBinder.GetPropertyValue(DataItem, name);
                boundKey = new DataKey(values, DataKeyNames);
            }
            base.OnDataBound(e);
        }

        public override DataKey DataKey
        {
            get { return base.DataKey.Values.Count == 0 && boundKey != null ? boundKey : base.DataKey; }
        }
    }
}
