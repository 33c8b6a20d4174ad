// This project's stand-in for AjaxControlToolkit (not the real toolkit). It holds only what the
// site's code uses, and does the work server-side with no client script library. This file has
// the shared helpers; the extenders are in the other files.
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>Helpers the extenders share: finding controls by ID, wiring clicks, styling.</summary>
    internal static class Ext
    {
        /// <summary>Finds a control by ID from the extender's naming container outwards, then the page.
        /// Returns null for an empty ID or one that is not found.</summary>
        public static Control Find(Control from, string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            for (Control c = from.NamingContainer; c != null; c = c.NamingContainer)
            {
                Control found = c.FindControl(id);
                if (found != null) return found;
            }
            return from.Page != null ? from.Page.FindControl(id) : null;
        }

        /// <summary>Like Find, but an ID that is missing or not found is an error, as for ASP.NET's
        /// ExtenderControl.TargetControlID.</summary>
        public static Control FindTarget(Control extender, string id)
        {
            if (string.IsNullOrEmpty(id))
                throw new InvalidOperationException("The TargetControlID of '" + extender.ID + "' is not set.");
            Control found = Find(extender, id);
            if (found == null)
                throw new InvalidOperationException("The TargetControlID of '" + extender.ID + "' is not valid. A control with ID '" + id + "' could not be found.");
            return found;
        }

        /// <summary>True for a control that posts back by itself when clicked.</summary>
        public static bool IsServerButton(Control c)
        {
            return c is IButtonControl || c is HtmlButton || c is HtmlInputButton;
        }

        /// <summary>Adds a handler to a server button's click; false when the control is not one.</summary>
        public static bool OnServerClick(Control c, EventHandler handler)
        {
            IButtonControl button = c as IButtonControl;
            if (button != null) { button.Click += handler; return true; }
            HtmlButton htmlButton = c as HtmlButton;
            if (htmlButton != null) { htmlButton.ServerClick += handler; return true; }
            HtmlInputButton input = c as HtmlInputButton;
            if (input != null) { input.ServerClick += handler; return true; }
            return false;
        }

        /// <summary>Makes a click on any element post back to the extender with the given argument,
        /// instead of whatever the element did by itself.</summary>
        public static void PostBackOnClick(Control c, Control extender, string argument)
        {
            string script = extender.Page.ClientScript.GetPostBackEventReference(extender, argument) + ";return false;";
            SetAttribute(c, "onclick", script);
        }

        public static void SetStyle(Control c, string key, string value)
        {
            WebControl web = c as WebControl;
            if (web != null) { web.Style[key] = value; return; }
            HtmlControl html = c as HtmlControl;
            if (html != null) html.Style[key] = value;
        }

        public static string GetAttribute(Control c, string name)
        {
            WebControl web = c as WebControl;
            if (web != null) return web.Attributes[name];
            HtmlControl html = c as HtmlControl;
            return html != null ? html.Attributes[name] : null;
        }

        public static void SetAttribute(Control c, string name, string value)
        {
            WebControl web = c as WebControl;
            if (web != null) { web.Attributes[name] = value; return; }
            HtmlControl html = c as HtmlControl;
            if (html != null) html.Attributes[name] = value;
        }

        /// <summary>True when the extender and all its parents are visible, so it takes part in the
        /// page.</summary>
        public static bool IsLive(Control extender)
        {
            return extender.Page != null && extender.Visible;
        }
    }
}

namespace AjaxControlToolkit.HTMLEditor
{
    // Part 043 has `using AjaxControlToolkit.HTMLEditor;` but uses nothing from it; this internal
    // type only makes the namespace exist.
    internal static class NamespaceAnchor { }
}
