// Stand-in for a Mono fault, not part of the product: Mono's DetailsView keeps the property
// descriptors of its DataKeyNames (cachedKeyProperties) from one bind to the next, and after a
// DataBind that the page's code calls (as CM2007 does after an insert) a second bind in the same
// request, on a new DataTable, fails with "Column 'X' does not belong to table" when it fills the key
// again from the row of the first. This is main's KeyedDetailsView (stubs/MonoWebForms) that drops
// those descriptors on each bind and keeps Mono's own key in step with the row it bound. Markup places
// it with <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Web.UI.WebControls;

namespace MonoFix
{
    public class RebindDetailsView : Sam3_Controls.KeyedDetailsView
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly Type Base = typeof(DetailsView);
        static readonly FieldInfo cachedKeyProperties = Base.GetField("cachedKeyProperties", Private);
        static readonly FieldInfo dataItem = Base.GetField("dataItem", Private);
        static readonly FieldInfo key = Base.GetField("key", Private);
        static readonly MethodInfo fillRowDataKey = Base.GetMethod("FillRowDataKey", Private);
        static readonly PropertyInfo keyTable = Base.GetProperty("KeyTable", Private);

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            if (cachedKeyProperties != null) cachedKeyProperties.SetValue(this, null);
            return base.CreateChildControls(dataSource, dataBinding);
        }

        protected override void OnDataBound(EventArgs e)
        {
            object item = dataItem == null ? null : dataItem.GetValue(this);
            if (item != null && key != null && fillRowDataKey != null && keyTable != null && DataKeyNames.Length > 0)
            {
                fillRowDataKey.Invoke(this, new[] { item });
                key.SetValue(this, new DataKey((IOrderedDictionary)keyTable.GetValue(this), DataKeyNames));
            }
            base.OnDataBound(e);
        }
    }
}
