// Stand-ins for Mono faults, not part of the product:
// - Mono's DetailsView keeps the property descriptors of its DataKeyNames from the first row it
//   binds (cachedKeyProperties), so a second bind in the same request, on a new DataTable, fails
//   with "Column 'X' does not belong to table". The pages' code binds its DetailsViews more than
//   once a request (DataBind after ChangeMode).
// - Mono's GridView does the same with its DataKeyNames (cachedKeyProperties, cachedSuffixKeyProperties).
// - Mono's GridView takes no values from a row's ItemTemplate (Bind) when the row is not being
//   edited, and its UpdateRow refuses a row that is not the EditIndex row; the pages' code updates
//   plain rows whose ItemTemplate binds the values (UpdateRow on each row), as .NET allows.
// - Mono raises DataBound before it sets DataKey to the bound row, so handlers that read DataKey
//   (as the pages' do) see the previous row's key; .NET sets it first.
// Markup places these DetailsView and GridView with
// <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>; the code's fields
// stay the System.Web.UI.WebControls types. Under .NET the private members do not exist and this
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

    public class GridView : System.Web.UI.WebControls.GridView
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly FieldInfo cachedKeyProperties = typeof(System.Web.UI.WebControls.GridView).GetField("cachedKeyProperties", Private);
        static readonly FieldInfo cachedSuffixKeyProperties = typeof(System.Web.UI.WebControls.GridView).GetField("cachedSuffixKeyProperties", Private);
        static readonly MethodInfo updateRow = typeof(System.Web.UI.WebControls.GridView).GetMethod("UpdateRow", Private, null,
            new[] { typeof(GridViewRow), typeof(int), typeof(bool) }, null);

        public override void UpdateRow(int rowIndex, bool causesValidation)
        {
            if (updateRow != null && rowIndex != EditIndex)
                updateRow.Invoke(this, new object[] { Rows[rowIndex], rowIndex, causesValidation });
            else
                base.UpdateRow(rowIndex, causesValidation);
        }

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            if (cachedKeyProperties != null) cachedKeyProperties.SetValue(this, null);
            if (cachedSuffixKeyProperties != null) cachedSuffixKeyProperties.SetValue(this, null);
            return base.CreateChildControls(dataSource, dataBinding);
        }

        protected override void ExtractRowValues(IOrderedDictionary fieldValues, GridViewRow row, bool includeReadOnlyFields, bool includePrimaryKey)
        {
            base.ExtractRowValues(fieldValues, row, includeReadOnlyFields, includePrimaryKey);
            if ((row.RowState & (DataControlRowState.Edit | DataControlRowState.Insert)) != 0) return;
            foreach (TableCell c in row.Cells)
            {
                var cell = c as DataControlFieldCell;
                var field = cell == null ? null : cell.ContainingField as TemplateField;
                var template = field == null ? null : field.ItemTemplate as System.Web.UI.IBindableTemplate;
                if (template == null) continue;
                foreach (DictionaryEntry e in template.ExtractValues(cell)) fieldValues[e.Key] = e.Value;
            }
        }
    }
}
