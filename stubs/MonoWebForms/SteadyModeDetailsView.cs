// Stand-in for a Mono fault, not part of the program: a DetailsView that does not bind again when told to switch to the mode it is in.
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    // Stand-in for Mono's System.Web, not part of the program. ASP.NET's DetailsView.ChangeMode does
    // nothing when the view is already in that mode; Mono's asks for the data again, so CM2005's
    // DataBound handler, which puts its views back in read-only mode, binds them without end.
    public class SteadyModeDetailsView : KeyedDetailsView
    {
        public new void ChangeMode(DetailsViewMode newMode)
        {
            if (newMode != CurrentMode) base.ChangeMode(newMode);
        }
    }
}
