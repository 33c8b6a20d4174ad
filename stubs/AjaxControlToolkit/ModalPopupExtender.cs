// This project's stand-in for AjaxControlToolkit (not the real toolkit): the ModalPopupExtender,
// with only the members the site uses (Show, Hide) and those its markup sets. Server-side only.
using System;
using System.ComponentModel;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Shows the control named by PopupControlID as a fixed, centred box over a full-page background
    /// while it is shown, and hides it (display:none) otherwise. Show() and Hide() set the state, which
    /// is kept in view state across postbacks. A click on the target control shows the popup; a click on
    /// the cancel control hides it, unless the page's own code called Show() or Hide() in that
    /// request. Server buttons keep their own postback (the page handles it); other elements post back
    /// to this extender.
    /// </summary>
    [NonVisualControl, ParseChildren(true), PersistChildren(false)]
    public class ModalPopupExtender : Control, IPostBackEventHandler
    {
        private bool _setByCode;

        /// <summary>ID of the control whose click shows the popup.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        /// <summary>ID of the control (usually a Panel) shown as the popup.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string PopupControlID
        {
            get { return (string)ViewState["PopupControlID"] ?? ""; }
            set { ViewState["PopupControlID"] = value; }
        }

        /// <summary>ID of the control that dismisses the popup as cancel.</summary>
        [IDReferenceProperty, DefaultValue("")]
        public string CancelControlID
        {
            get { return (string)ViewState["CancelControlID"] ?? ""; }
            set { ViewState["CancelControlID"] = value; }
        }

        private bool Shown
        {
            get { return (bool?)ViewState["Shown"] ?? false; }
            set { ViewState["Shown"] = value; }
        }

        /// <summary>Shows the popup from this response on, until Hide() or a dismiss click.</summary>
        public void Show()
        {
            Shown = true;
            _setByCode = true;
            Control popup = Ext.Find(this, PopupControlID);
            if (popup != null) popup.Visible = true;
        }

        /// <summary>Hides the popup from this response on.</summary>
        public void Hide()
        {
            Shown = false;
            _setByCode = true;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.SaveStateComplete += ApplyToPage;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Control target = Ext.Find(this, TargetControlID);
            if (target != null) Ext.OnServerClick(target, delegate { ShowOnClick(); });
            Control dismiss = Ext.Find(this, CancelControlID);
            if (dismiss != null) Ext.OnServerClick(dismiss, delegate { HideOnClick(); });
        }

        private void ShowOnClick() { if (!_setByCode) Shown = true; }
        private void HideOnClick() { if (!_setByCode) Shown = false; }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == "show") ShowOnClick();
            else if (eventArgument == "hide") HideOnClick();
        }

        // Runs after view state is saved, so none of these render-time changes is persisted.
        private void ApplyToPage(object sender, EventArgs e)
        {
            if (!Ext.IsLive(this)) return;

            Control target = Ext.FindTarget(this, TargetControlID);
            if (!Ext.IsServerButton(target)) Ext.PostBackOnClick(target, this, "show");
            Control dismiss = Ext.Find(this, CancelControlID);
            if (dismiss != null && !Ext.IsServerButton(dismiss)) Ext.PostBackOnClick(dismiss, this, "hide");

            Control popup = Ext.Find(this, PopupControlID);
            if (popup == null) return;
            if (Shown)
            {
                popup.Visible = true;
                Ext.SetStyle(popup, "display", "block");
                Ext.SetStyle(popup, "position", "fixed");
                Ext.SetStyle(popup, "left", "50%");
                Ext.SetStyle(popup, "top", "50%");
                Ext.SetStyle(popup, "transform", "translate(-50%, -50%)");
                Ext.SetStyle(popup, "z-index", "10001");
            }
            else
            {
                Ext.SetStyle(popup, "display", "none");
            }
        }

        /// <summary>Renders the background under a shown popup; nothing when hidden.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (!Shown) return;
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_backgroundElement");
            writer.AddStyleAttribute("position", "fixed");
            writer.AddStyleAttribute("left", "0");
            writer.AddStyleAttribute("top", "0");
            writer.AddStyleAttribute("width", "100%");
            writer.AddStyleAttribute("height", "100%");
            writer.AddStyleAttribute("z-index", "10000");
            writer.AddStyleAttribute("background-color", "rgba(0, 0, 0, 0.4)");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
        }
    }
}
