/*
 * A button that disables itself when clicked, using a script postback, and can ask for
 * confirmation. OnInit builds OnClientClick layer by layer: disabling, then an optional confirm,
 * then client validation.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Sam3_Controls;

namespace telririx
{
    [ToolboxData("<{0}:PhoenixButton runat=server></{0}:PhoenixButton>")]
    public class PhoenixButton : System.Web.UI.WebControls.Button
    {
        public string ConfirmMessage { get; set; }
        public bool ConfirmValidation { get; set; }
        protected override void OnInit(EventArgs e)
        {
            UseSubmitBehavior = false;
            // This replaces any OnClientClick set in markup.
            OnClientClick = "this.disabled = true;";
            if (ConfirmMessage != null && ConfirmMessage != "")
                OnClientClick = "if(confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmMessage) + "')){" + OnClientClick + "}else{return false}";
            if (CausesValidation && !(ConfirmValidation && ValidationGroup != ""))
                OnClientClick = "if(typeof(Page_ClientValidate)=='function'&&!Page_ClientValidate('" + ValidationGroup + "')){Page_BlockSubmit = false;return false}" + OnClientClick;

            if (ConfirmValidation && ValidationGroup != "")
            {
                OnClientClick = "if(Page_ClientValidate('" + ValidationGroup + "')){" + OnClientClick + "}else{Page_BlockSubmit = false;return false}";
            }
            base.OnInit(e);
        }
    }
}
