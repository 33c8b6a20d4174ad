// Stand-in for a Mono fault, not part of the product: Mono's GridView.UpdateRow refuses a row that is
// not the EditIndex row ("Support two-way binding expressions" is a MonoTODO there), and takes no
// values from a row's ItemTemplate; ASP.NET updates any row, with the values its ItemTemplate binds.
// CM2001_Projection_Daily_Read_Only saves each row of gv_AdjustDaySample that way. Otherwise this is
// main's KeyedGridView (stubs/MonoWebForms). Markup places it with
// <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>.
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MonoFix
{
    public class ItemTemplateUpdateGridView : Sam3_Controls.KeyedGridView
    {
        static readonly MethodInfo updateRow = typeof(GridView).GetMethod("UpdateRow", BindingFlags.NonPublic | BindingFlags.Instance, null,
            new[] { typeof(GridViewRow), typeof(int), typeof(bool) }, null);

        public override void UpdateRow(int rowIndex, bool causesValidation)
        {
            if (updateRow != null && rowIndex != EditIndex)
                updateRow.Invoke(this, new object[] { Rows[rowIndex], rowIndex, causesValidation });
            else
                base.UpdateRow(rowIndex, causesValidation);
        }

        protected override void ExtractRowValues(IOrderedDictionary fieldValues, GridViewRow row, bool includeReadOnlyFields, bool includePrimaryKey)
        {
            base.ExtractRowValues(fieldValues, row, includeReadOnlyFields, includePrimaryKey);
            if (updateRow == null || (row.RowState & (DataControlRowState.Edit | DataControlRowState.Insert)) != 0) return;
            foreach (TableCell c in row.Cells)
            {
                var cell = c as DataControlFieldCell;
                var field = cell == null ? null : cell.ContainingField as TemplateField;
                var template = field == null ? null : field.ItemTemplate as IBindableTemplate;
                if (template == null) continue;
                foreach (DictionaryEntry e in template.ExtractValues(cell)) fieldValues[e.Key] = e.Value;
            }
        }
    }
}
