// Stand-in for a Mono fault, not part of the program: a MultiView that raises ActiveViewChanged as ASP.NET's does.
using System;
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    /// <summary>
    /// Mono's MultiView raises ActiveViewChanged on every set of ActiveViewIndex: for the index it has
    /// already, and at Init on a postback for the markup's index, before its state is back. ASP.NET's
    /// raises it only when the view changes, and on a postback only once its state is loaded. On
    /// CM1014 the Init raise put the VR team's details view back to read-only and bound it empty, so
    /// its Insert and Update buttons were gone when their click came.
    /// </summary>
    public class SteadyMultiView : MultiView
    {
        private bool stateLoaded, quiet;

        protected override void LoadControlState(object state)
        {
            base.LoadControlState(state);
            stateLoaded = true;
        }

        public override int ActiveViewIndex
        {
            get { return base.ActiveViewIndex; }
            set
            {
                quiet = value == base.ActiveViewIndex || (Page != null && Page.IsPostBack && !stateLoaded);
                try { base.ActiveViewIndex = value; }
                finally { quiet = false; }
            }
        }

        protected override void OnActiveViewChanged(EventArgs e)
        {
            if (!quiet) base.OnActiveViewChanged(e);
        }
    }
}
