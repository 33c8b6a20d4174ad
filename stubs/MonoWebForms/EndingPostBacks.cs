// Stand-ins for Mono's System.Web, not part of the program: buttons whose Response.End ends the page.
using System.Threading;
using System.Web;
using System.Web.UI.WebControls;

namespace Sam3_Controls
{
    // When a button's event handler catches the abort that Response.End raises (as the pages'
    // Excel export handlers do), ASP.NET raises it again at the end of the catch; Mono leaves it
    // pending and the page goes on after the file. These end the response after the event when an
    // abort is still pending (web.config maps the asp: buttons to them); otherwise they are the
    // framework controls.
    internal static class PendingEnd
    {
        public static void Raise()
        {
            if ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0) return;
            Thread.ResetAbort();
            HttpContext.Current.Response.End();
        }
    }

    public class EndingButton : Button
    {
        protected override void RaisePostBackEvent(string eventArgument) { base.RaisePostBackEvent(eventArgument); PendingEnd.Raise(); }
    }

    public class EndingImageButton : ImageButton
    {
        protected override void RaisePostBackEvent(string eventArgument) { base.RaisePostBackEvent(eventArgument); PendingEnd.Raise(); }
    }

    public class EndingLinkButton : LinkButton
    {
        protected override void RaisePostBackEvent(string eventArgument) { base.RaisePostBackEvent(eventArgument); PendingEnd.Raise(); }
    }
}
