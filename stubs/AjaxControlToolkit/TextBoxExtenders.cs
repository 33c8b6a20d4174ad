// This project's stand-in for AjaxControlToolkit (not the real toolkit): CalendarExtender and
// TextBoxWatermarkExtender, with only the members the site's markup sets. Server-side only: they
// mark up the target TextBox (placeholder, title, class) instead of running a client script.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Marks the TextBox named by TargetControlID as a date field: its placeholder and tooltip show the
    /// expected date pattern (Format, a .NET date format such as "MM/dd/yyyy"; the default "d" is the
    /// current culture's short date pattern, the one DateTime.ToShortDateString writes). An existing
    /// placeholder or tooltip is kept. The text itself is left as the user and the page wrote it.
    /// </summary>
    [NonVisualControl, ParseChildren(true), PersistChildren(false)]
    public class CalendarExtender : Control
    {
        /// <summary>ID of the TextBox that holds the date.</summary>
        [IDReferenceProperty(typeof(TextBox)), DefaultValue("")]
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        /// <summary>The date format the TextBox expects.</summary>
        [DefaultValue("d")]
        public string Format
        {
            get { return (string)ViewState["Format"] ?? "d"; }
            set { ViewState["Format"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.SaveStateComplete += ApplyToPage;
        }

        // Runs after view state is saved, so the changes are not persisted.
        private void ApplyToPage(object sender, EventArgs e)
        {
            if (!Ext.IsLive(this)) return;
            Control target = Ext.FindTarget(this, TargetControlID);
            string pattern = Pattern(Format);
            if (string.IsNullOrEmpty(Ext.GetAttribute(target, "placeholder")))
                Ext.SetAttribute(target, "placeholder", pattern);
            WebControl web = target as WebControl;
            if (web != null && string.IsNullOrEmpty(web.ToolTip)) web.ToolTip = "Date (" + pattern + ")";
        }

        /// <summary>A standard one-letter format as the current culture's pattern; others as given.</summary>
        private static string Pattern(string format)
        {
            if (string.IsNullOrEmpty(format)) format = "d";
            if (format.Length != 1) return format;
            string[] patterns = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0]);
            return patterns.Length > 0 ? patterns[0] : format;
        }
    }

    /// <summary>
    /// Shows WatermarkText in the TextBox named by TargetControlID while it is empty, as the HTML
    /// placeholder (so the text never posts back as a value).
    /// </summary>
    [NonVisualControl, ParseChildren(true), PersistChildren(false)]
    public class TextBoxWatermarkExtender : Control
    {
        /// <summary>ID of the TextBox to watermark.</summary>
        [IDReferenceProperty(typeof(TextBox)), DefaultValue("")]
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        /// <summary>Text shown while the TextBox is empty.</summary>
        [DefaultValue("")]
        public string WatermarkText
        {
            get { return (string)ViewState["WatermarkText"] ?? ""; }
            set { ViewState["WatermarkText"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.SaveStateComplete += ApplyToPage;
        }

        // Runs after view state is saved, so the changes are not persisted.
        private void ApplyToPage(object sender, EventArgs e)
        {
            if (!Ext.IsLive(this)) return;
            Control target = Ext.FindTarget(this, TargetControlID);
            if (WatermarkText.Length > 0) Ext.SetAttribute(target, "placeholder", WatermarkText);
        }
    }
}
