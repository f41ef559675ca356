using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Material_UI_Controls
{
    public partial class Material_Menu : System.Web.UI.UserControl
    {
        /// <summary>
        /// The menu script reads these attributes from div_Menu, and Position is stored in lower
        /// case.
        /// </summary>
        public string TargetControl
        {
            get { return div_Menu.Attributes["TargetControl"]; }
            set { div_Menu.Attributes.Add("TargetControl", value); }
        }

        public string HoverTargetControl
        {
            get { return div_Menu.Attributes["HoverTargetControl"]; }
            set { div_Menu.Attributes.Add("HoverTargetControl", value); }
        }
        
        public string Position
        {
            get { return div_Menu.Attributes["Position"]; }
            set { div_Menu.Attributes.Add("Position", value.ToLower()); }
        }

        //The Padding refered to in the menu JavaScript is from the actual target control (left and right for x, up and down for y)
        public string OffsetXPad
        {
            get { return div_Menu.Attributes["OffsetXPad"]; }
            set { div_Menu.Attributes.Add("OffsetXPad", value); }
        }
        public string OffsetYPad
        {
            get { return div_Menu.Attributes["OffsetYPad"]; }
            set { div_Menu.Attributes.Add("OffsetYPad", value); }
        }

        /// <summary>
        /// Keeps only the digits, so "200px" becomes 200px; a value with no digits throws.
        /// </summary>
        public string Width { set { div_Menu.Attributes.CssStyle.Add("width", int.Parse(Regex.Replace(value, "[^0-9]", "")).ToString() + "px"); } }

        public string div_MenuID { get { return div_Menu.ClientID; } }

        /// <summary>
        /// Each item is added twice, as a visible element in the div and as an entry in the hidden
        /// drop-down that holds the selection. Values must be unique because the element ID is
        /// built from the value.
        /// </summary>
        public void AddItem(string Text, string Value)
        {
            HtmlGenericControl a = new HtmlGenericControl("i");
            a.Attributes.Add("class", "menu_Item");
            a.InnerHtml = Text;
            a.Attributes.Add("value", Value);
            a.ID = "item_" + Value;

            div_Menu.Controls.Add(a);
            ddlDropDown.Items.Add(new ListItem(Text, Value));
        }

        public void AddItem(string Text, string Value, string imgSource, string attribute, string attributeValue)
        {
            HtmlGenericControl a = new HtmlGenericControl("i");
            a.Attributes.Add("class", "menu_Item");
            // Text and imgSource are joined into raw HTML without any encoding.
            a.InnerHtml = "<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text;
            a.Attributes.Add("value", Value);
            a.Attributes.Add(attribute, attributeValue);
            a.ID = "item_" + Value;

            div_Menu.Controls.Add(a);
            ddlDropDown.Items.Add(new ListItem("<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text, Value));
        }

        //Use this overload to add a functional item with an image prefix
        public void AddItem(string Text, string Value, string imgSource)
        {
            HtmlGenericControl a = new HtmlGenericControl("i");
            a.Attributes.Add("class", "menu_Item");
            a.InnerHtml = "<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text;
            a.Attributes.Add("value", Value);
            a.ID = "item_" + Value;

            div_Menu.Controls.Add(a);
            ddlDropDown.Items.Add(new ListItem("<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text, Value));
        }

        //Gets the Value from the selected item like in a standard drop down list
        public string SelectedValue { get { return ddlDropDown.SelectedValue; } set { ddlDropDown.SelectedValue = value; } }
        /// <summary>
        /// Throws a NullReferenceException when no item is selected.
        /// </summary>
        public string SelectedText { get { return ddlDropDown.SelectedItem.Text; } }
        //Get the index of the selected item
        public int SelectedIndex { get { return ddlDropDown.SelectedIndex; } set { ddlDropDown.SelectedIndex = value; } }
        
        public event EventHandler<EventArgs> MenuChange;

        public virtual void OnMenuChange()
        {
            if (MenuChange != null)
                MenuChange (this, EventArgs.Empty);
        }
        protected void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnMenuChange();
        }

        /// <summary>
        /// Only true does anything; setting false leaves the selection as it is.
        /// </summary>
        public bool ClearSelection
        {
            set
            {
                if (value)
                    ddlDropDown.ClearSelection();
            }
        }

        /// <summary>
        /// The dash runs on every load, including postbacks, so the drop-down needs to be rebuilt
        /// each request to avoid getting repeated dashes from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Always insert a dash at the top of the list so the desired text will always be first
            ddlDropDown.Items.Insert(0, new ListItem("-", "-"));

            // Lets the client script find the hidden drop-down that it updates when a menu item is
            // clicked.
            div_Menu.Attributes.Add("ddlDropDownID", ddlDropDown.ClientID);

            if (!this.Page.IsPostBack)
            {
                //Always force the first index to be the dash even for pages that reuse the same dropdown selections in their code behind to add items
                ddlDropDown.SelectedIndex = 0;
            }

        }

    }
}
