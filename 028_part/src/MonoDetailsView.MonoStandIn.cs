// Stand-in for a Mono fault, not part of the product: Mono's DetailsView keeps the property
// descriptors of its DataKeyNames from the first row it binds (cachedKeyProperties), so a second
// bind in the same request, on a new DataTable, fails with "Column 'X' does not belong to table".
// The pages' code binds its DetailsViews more than once a request (DataBind after ChangeMode).
// Markup places this DetailsView with
// <%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>; the code's fields
// stay System.Web.UI.WebControls.DetailsView. Under .NET the field does not exist and this is a no-op.
// Other areas need it too: it belongs in shared code.
using System.Collections;
using System.Reflection;

namespace MonoFix
{
    public class DetailsView : System.Web.UI.WebControls.DetailsView
    {
        static readonly FieldInfo cachedKeyProperties =
            typeof(System.Web.UI.WebControls.DetailsView).GetField("cachedKeyProperties", BindingFlags.NonPublic | BindingFlags.Instance);

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            if (cachedKeyProperties != null) cachedKeyProperties.SetValue(this, null);
            return base.CreateChildControls(dataSource, dataBinding);
        }
    }
}
