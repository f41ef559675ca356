// Stand-in for AjaxControlToolkit: TabContainer and TabPanel. The container renders a header
// row with one tab per visible panel and all panels, only the active one shown; clicking a
// header switches panels in the browser and records the index in a hidden field, so
// ActiveTabIndex follows the user's choice across postbacks.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    [ParseChildren(typeof(TabPanel))]
    [PersistChildren(false)]
    public class TabContainer : WebControl, IPostBackDataHandler
    {
        public TabContainer() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>The panels in order.</summary>
        public IList<TabPanel> Tabs
        {
            get
            {
                var tabs = new List<TabPanel>();
                foreach (Control control in Controls)
                {
                    if (control is TabPanel panel)
                    {
                        tabs.Add(panel);
                    }
                }
                return tabs;
            }
        }

        public int ActiveTabIndex
        {
            get { return (int?)ViewState["ActiveTabIndex"] ?? 0; }
            set
            {
                if (value < -1)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                ViewState["ActiveTabIndex"] = value;
            }
        }

        public TabPanel ActiveTab
        {
            get
            {
                var tabs = Tabs;
                int index = ActiveTabIndex;
                return index >= 0 && index < tabs.Count ? tabs[index] : null;
            }
            set
            {
                int index = Tabs.IndexOf(value);
                if (index < 0)
                {
                    throw new ArgumentException("The tab is not in this container.", nameof(value));
                }
                ActiveTabIndex = index;
            }
        }

        private string StateFieldName
        {
            get { return UniqueID + "$ActiveTabIndex"; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page?.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (int.TryParse(postCollection[StateFieldName], out int index) && index != ActiveTabIndex
                && index >= 0 && index < Tabs.Count)
            {
                ActiveTabIndex = index;
            }
            return false;
        }

        /// <summary>
        /// Stays empty, and LoadPostData returns false on every path, so ASP.NET never calls this.
        /// The stub therefore raises no event when the user switches tabs, unlike the toolkit's
        /// TabContainer, which raises ActiveTabChanged.
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var tabs = Tabs;
            int active = ActiveTabIndex;

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_ActiveTabIndex");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, StateFieldName);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, active.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_header");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < tabs.Count; i++)
            {
                if (!tabs[i].Visible)
                {
                    continue;
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Id, tabs[i].ClientID + "_tab");
                writer.AddAttribute(HtmlTextWriterAttribute.Class, i == active ? "ajax__tab_tab ajax__tab_active" : "ajax__tab_tab");
                if (Enabled && tabs[i].Enabled)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, SwitchScript(tabs, i));
                }
                writer.AddStyleAttribute("cursor", "pointer");
                writer.AddStyleAttribute("margin-right", "4px");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(tabs[i].HeaderText);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_body");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < tabs.Count; i++)
            {
                tabs[i].RenderPanel(writer, i == active);
            }
            writer.RenderEndTag();
        }

        private string SwitchScript(IList<TabPanel> tabs, int index)
        {
            string script = "document.getElementById('" + ClientID + "_ActiveTabIndex').value='" + index + "';";
            for (int i = 0; i < tabs.Count; i++)
            {
                if (!tabs[i].Visible)
                {
                    continue;
                }
                script += "document.getElementById('" + tabs[i].ClientID + "').style.display='" + (i == index ? "block" : "none") + "';"
                    + "document.getElementById('" + tabs[i].ClientID + "_tab').className='" + (i == index ? "ajax__tab_tab ajax__tab_active" : "ajax__tab_tab") + "';";
            }
            return script;
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class TabPanel : WebControl
    {
        private ITemplate contentTemplate;

        public TabPanel() : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>
        /// The header comes only from HeaderText in this stub; the toolkit's TabPanel also accepts
        /// a HeaderTemplate, which this stub lacks.
        /// </summary>
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? string.Empty; }
            set { ViewState["HeaderText"] = value; }
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate
        {
            get { return contentTemplate; }
            set { contentTemplate = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (contentTemplate != null)
            {
                contentTemplate.InstantiateIn(this);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // A panel outside a TabContainer renders as a plain block.
            RenderPanel(writer, true);
        }

        internal void RenderPanel(HtmlTextWriter writer, bool active)
        {
            if (!Visible)
            {
                return;
            }
            if (!active)
            {
                Style["display"] = "none";
            }
            else
            {
                Style.Remove("display");
            }
            base.Render(writer);
        }
    }
}
