// Stand-in for a Mono fault, not part of the program (see KeyedDataViews.cs).
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    /// <summary>
    /// A BoundField whose HeaderText setter only reports a change when the text changes, as
    /// ASP.NET's does. Mono's DataControlField reports every assignment, so a page that sets a
    /// header in its grid's DataBound event (CR3014, AQ1003) rebinds the grid without end.
    /// It also leaves an edit box empty for a null value with ApplyFormatInEditMode, as ASP.NET
    /// does; Mono formats it as "&amp;nbsp;", which the box then posts back as the value (UN2000K,
    /// p10_SetupTeam).
    /// </summary>
    public class SteadyBoundField : BoundField
    {
        public override string HeaderText
        {
            get { return base.HeaderText; }
            set { if (base.HeaderText != value) base.HeaderText = value; }
        }

        protected override string FormatDataValue(object dataValue, bool encode)
        {
            return dataValue == null || dataValue == System.DBNull.Value ? NullDisplayText : base.FormatDataValue(dataValue, encode);
        }
    }
}
