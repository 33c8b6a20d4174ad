// Stand-in for two Mono faults, not part of the product:
// - Mono's DetailsView keeps the property descriptors of its DataKeyNames from the first row it
//   binds (cachedKeyProperties), so a second bind in the same request, on a new DataTable, fails
//   with "Column 'X' does not belong to table". The pages' code binds its DetailsViews more than
//   once a request (DataBind after ChangeMode).
// - Mono raises DataBound before it sets DataKey to the bound row, so handlers that read DataKey
//   (as the pages' do) see the previous row's key; .NET sets it first.
// Markup places this DetailsView with
// <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>; the code's fields
// stay System.Web.UI.WebControls.DetailsView. Under .NET the private members do not exist and this
// is a plain DetailsView. Other areas need it too: it belongs in shared code.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Web.UI.WebControls;

namespace MonoFix
{
    public class DetailsView : System.Web.UI.WebControls.DetailsView
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly Type Base = typeof(System.Web.UI.WebControls.DetailsView);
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
