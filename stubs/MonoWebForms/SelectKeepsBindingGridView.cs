// Stand-in for a Mono fault, not part of the program: a GridView that keeps its rows after a select (below).
using System;

namespace Sam3_Controls
{
    /// <summary>
    /// Stand-in fix for Mono (not part of the program): Mono's GridView asks to be bound again when a
    /// row is selected, which .NET does not, so a page whose DataBound handler resets the selection
    /// (p10_SetupEvaluation) lost every selection. The grid keeps its rows after a select, as in .NET.
    /// </summary>
    public class SelectKeepsBindingGridView : KeyedGridView
    {
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            RequiresDataBinding = false;
            base.OnSelectedIndexChanged(e);
        }
    }
}
