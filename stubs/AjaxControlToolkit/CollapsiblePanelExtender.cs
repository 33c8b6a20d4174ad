// This project's stand-in for AjaxControlToolkit (not the real toolkit): the
// CollapsiblePanelExtender, with only the members the site uses (Collapsed, ClientState) and those
// its markup sets. Server-side only: the panel opens and shuts on postback.
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Opens and shuts the panel named by TargetControlID: while Collapsed (kept in view state) the
    /// panel renders with display:none. A click on CollapseControlID collapses it and one on
    /// ExpandControlID expands it (the same ID for both toggles it), unless the page's own code set
    /// the state in that request. A server button keeps its own postback, and the page's handler runs
    /// too; any other element posts back to this extender instead.
    /// </summary>
    [NonVisualControl, ParseChildren(true), PersistChildren(false)]
    public class CollapsiblePanelExtender : Control, IPostBackEventHandler
    {
        private bool _setByCode;

        /// <summary>ID of the panel to open and shut.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        /// <summary>Whether the panel is shut.</summary>
        [DefaultValue(false)]
        public bool Collapsed
        {
            get { return (bool?)ViewState["Collapsed"] ?? false; }
            set
            {
                ViewState["Collapsed"] = value;
                // Markup sets properties before view state is tracked; only later sets are the page's code.
                if (IsTrackingViewState) _setByCode = true;
            }
        }

        /// <summary>The state as text: "true" when collapsed, "false" when expanded. Setting any other
        /// text leaves the state as it was.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ClientState
        {
            get { return Collapsed ? "true" : "false"; }
            set
            {
                bool collapsed;
                if (bool.TryParse((value ?? "").Trim(), out collapsed)) Collapsed = collapsed;
            }
        }

        /// <summary>ID of the control that collapses the panel.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string CollapseControlID
        {
            get { return (string)ViewState["CollapseControlID"] ?? ""; }
            set { ViewState["CollapseControlID"] = value; }
        }

        /// <summary>ID of the control that expands the panel.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string ExpandControlID
        {
            get { return (string)ViewState["ExpandControlID"] ?? ""; }
            set { ViewState["ExpandControlID"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.SaveStateComplete += ApplyToPage;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (CollapseControlID.Length > 0 && CollapseControlID == ExpandControlID)
            {
                Control toggle = Ext.Find(this, CollapseControlID);
                if (toggle != null) Ext.OnServerClick(toggle, delegate { Click("toggle"); });
                return;
            }
            Control collapse = Ext.Find(this, CollapseControlID);
            if (collapse != null) Ext.OnServerClick(collapse, delegate { Click("collapse"); });
            Control expand = Ext.Find(this, ExpandControlID);
            if (expand != null) Ext.OnServerClick(expand, delegate { Click("expand"); });
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            Click(eventArgument);
        }

        private void Click(string action)
        {
            if (_setByCode) return;
            bool collapsed = Collapsed;
            if (action == "toggle") collapsed = !collapsed;
            else if (action == "collapse") collapsed = true;
            else if (action == "expand") collapsed = false;
            ViewState["Collapsed"] = collapsed;
        }

        // Runs after view state is saved, so none of these render-time changes is persisted.
        private void ApplyToPage(object sender, EventArgs e)
        {
            if (!Ext.IsLive(this)) return;
            bool collapsed = Collapsed;

            Control panel = Ext.FindTarget(this, TargetControlID);
            if (collapsed)
            {
                Ext.SetStyle(panel, "display", "none");
            }
            else
            {
                // Undo a display:none the markup may have put there to start shut.
                WebControl web = panel as WebControl;
                if (web != null && web.Style["display"] == "none") web.Style.Remove("display");
                HtmlControl html = panel as HtmlControl;
                if (html != null && html.Style["display"] == "none") html.Style.Remove("display");
            }

            if (CollapseControlID.Length > 0 && CollapseControlID == ExpandControlID)
            {
                WireClientClick(Ext.Find(this, CollapseControlID), "toggle");
            }
            else
            {
                WireClientClick(Ext.Find(this, CollapseControlID), "collapse");
                WireClientClick(Ext.Find(this, ExpandControlID), "expand");
            }
        }

        /// <summary>Makes an element that does not post back by itself post back to this extender when
        /// clicked.</summary>
        private void WireClientClick(Control c, string action)
        {
            if (c == null) return;
            if (!Ext.IsServerButton(c)) Ext.PostBackOnClick(c, this, action);
        }
    }
}
