// Stand-in for AjaxControlToolkit: ModalPopupExtender. Show and Hide set whether the popup
// panel (PopupControlID) is shown after the postback; the state is kept in view state. The
// panel is rendered hidden, or fixed over the page at X/Y (centred where they are negative)
// with a backdrop behind it. Clicking the target control shows it in the browser.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : ExtenderControlBase
    {
        public string PopupControlID
        {
            get { return (string)ViewState["PopupControlID"] ?? string.Empty; }
            set { ViewState["PopupControlID"] = value; }
        }

        public int X
        {
            get { return (int?)ViewState["X"] ?? -1; }
            set { ViewState["X"] = value; }
        }

        public int Y
        {
            get { return (int?)ViewState["Y"] ?? -1; }
            set { ViewState["Y"] = value; }
        }

        /// <summary>True while the popup is to be shown.</summary>
        public bool IsShown
        {
            get { return (bool?)ViewState["IsShown"] ?? false; }
            private set { ViewState["IsShown"] = value; }
        }

        public void Show()
        {
            IsShown = true;
        }

        public void Hide()
        {
            IsShown = false;
        }

        private string BackdropClientID
        {
            get { return ClientID + "_backgroundElement"; }
        }

        protected override void ApplyBehavior()
        {
            var popup = FindControlByID(PopupControlID) as WebControl;
            if (popup == null)
            {
                return;
            }
            popup.Style["position"] = "fixed";
            popup.Style["z-index"] = "10001";
            popup.Style["left"] = X >= 0 ? X + "px" : "50%";
            popup.Style["top"] = Y >= 0 ? Y + "px" : "50%";
            popup.Style["transform"] = "translate(" + (X >= 0 ? "0" : "-50%") + "," + (Y >= 0 ? "0" : "-50%") + ")";
            popup.Style["display"] = IsShown ? "block" : "none";

            if (TargetControl is WebControl target)
            {
                target.Attributes["onclick"] = "document.getElementById('" + popup.ClientID + "').style.display='block';"
                    + "document.getElementById('" + BackdropClientID + "').style.display='block';return false;";
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!Enabled)
            {
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, BackdropClientID);
            writer.AddStyleAttribute("position", "fixed");
            writer.AddStyleAttribute("left", "0");
            writer.AddStyleAttribute("top", "0");
            writer.AddStyleAttribute("width", "100%");
            writer.AddStyleAttribute("height", "100%");
            writer.AddStyleAttribute("z-index", "10000");
            writer.AddStyleAttribute("background-color", "rgba(0,0,0,0.4)");
            writer.AddStyleAttribute("display", IsShown ? "block" : "none");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
        }
    }
}
