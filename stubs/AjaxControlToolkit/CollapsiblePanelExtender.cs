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
    /// <summary>Direction a collapsible panel opens in.</summary>
    public enum CollapsiblePanelExpandDirection
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// Opens and shuts the panel named by TargetControlID: while Collapsed (kept in view state) the
    /// panel renders with display:none. A click on CollapseControlID collapses it and one on
    /// ExpandControlID expands it (the same ID for both toggles it), unless the page's own code set
    /// the state in that request. A server button keeps its own postback, and the page's handler runs
    /// too, unless SuppressPostBack; any other element, or a server button with SuppressPostBack, posts
    /// back to this extender instead. TextLabelID's text and ImageControlID's image follow the state.
    /// AutoCollapse, AutoExpand and ExpandDirection are kept for the markup: hover and the
    /// open/shut animation need client script, which this stand-in does not have.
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

        /// <summary>ID of a label whose text shows CollapsedText or ExpandedText.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string TextLabelID
        {
            get { return (string)ViewState["TextLabelID"] ?? ""; }
            set { ViewState["TextLabelID"] = value; }
        }

        [DefaultValue("")]
        public string CollapsedText
        {
            get { return (string)ViewState["CollapsedText"] ?? ""; }
            set { ViewState["CollapsedText"] = value; }
        }

        [DefaultValue("")]
        public string ExpandedText
        {
            get { return (string)ViewState["ExpandedText"] ?? ""; }
            set { ViewState["ExpandedText"] = value; }
        }

        /// <summary>ID of an image that shows CollapsedImage or ExpandedImage.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string ImageControlID
        {
            get { return (string)ViewState["ImageControlID"] ?? ""; }
            set { ViewState["ImageControlID"] = value; }
        }

        [DefaultValue(""), UrlProperty]
        public string CollapsedImage
        {
            get { return (string)ViewState["CollapsedImage"] ?? ""; }
            set { ViewState["CollapsedImage"] = value; }
        }

        [DefaultValue(""), UrlProperty]
        public string ExpandedImage
        {
            get { return (string)ViewState["ExpandedImage"] ?? ""; }
            set { ViewState["ExpandedImage"] = value; }
        }

        /// <summary>When true, the collapse and expand controls do not post back by themselves; their
        /// clicks only open and shut the panel.</summary>
        [DefaultValue(false)]
        public bool SuppressPostBack
        {
            get { return (bool?)ViewState["SuppressPostBack"] ?? false; }
            set { ViewState["SuppressPostBack"] = value; }
        }

        /// <summary>Kept for markup; collapsing on mouse-out needs client script.</summary>
        [DefaultValue(false)]
        public bool AutoCollapse
        {
            get { return (bool?)ViewState["AutoCollapse"] ?? false; }
            set { ViewState["AutoCollapse"] = value; }
        }

        /// <summary>Kept for markup; expanding on mouse-over needs client script.</summary>
        [DefaultValue(false)]
        public bool AutoExpand
        {
            get { return (bool?)ViewState["AutoExpand"] ?? false; }
            set { ViewState["AutoExpand"] = value; }
        }

        /// <summary>Kept for markup; the panel is shown or hidden whole either way.</summary>
        [DefaultValue(CollapsiblePanelExpandDirection.Vertical)]
        public CollapsiblePanelExpandDirection ExpandDirection
        {
            get { return (CollapsiblePanelExpandDirection?)ViewState["ExpandDirection"] ?? CollapsiblePanelExpandDirection.Vertical; }
            set { ViewState["ExpandDirection"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.SaveStateComplete += ApplyToPage;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (SuppressPostBack) return;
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

            string text = collapsed ? CollapsedText : ExpandedText;
            Control label = Ext.Find(this, TextLabelID);
            if (label != null && text.Length > 0)
            {
                ITextControl textControl = label as ITextControl;
                HtmlContainerControl container = label as HtmlContainerControl;
                if (textControl != null) textControl.Text = text;
                else if (container != null) container.InnerText = text;
            }

            string imageUrl = collapsed ? CollapsedImage : ExpandedImage;
            Control image = Ext.Find(this, ImageControlID);
            if (image != null && imageUrl.Length > 0)
            {
                Image webImage = image as Image;
                HtmlImage htmlImage = image as HtmlImage;
                if (webImage != null) webImage.ImageUrl = imageUrl;
                else if (htmlImage != null) htmlImage.Src = ResolveUrl(imageUrl);
            }
        }

        /// <summary>Makes an element that does not post back by itself (or any, with SuppressPostBack)
        /// post back to this extender when clicked.</summary>
        private void WireClientClick(Control c, string action)
        {
            if (c == null) return;
            if (SuppressPostBack || !Ext.IsServerButton(c)) Ext.PostBackOnClick(c, this, action);
        }
    }
}
