using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Material_UI_Controls
{
    public partial class Material_Menu : System.Web.UI.UserControl
    {



        public string TargetControl
        {
            get
            {
                return div_Menu.Attributes["TargetControl"];
            }
            set
            {
                div_Menu.Attributes.Add("TargetControl", value);
            }
        }

        public string HoverTargetControl
        {
            get
            {
                return div_Menu.Attributes["HoverTargetControl"];
            }
            set
            {
                div_Menu.Attributes.Add("HoverTargetControl", value);
            }
        }

        //Allow to get, set the Position
        public string Position
        {
            get
            {
                return div_Menu.Attributes["Position"];
            }
            set
            {
                //put attribute on the control
                div_Menu.Attributes.Add("Position", value.ToLower());
            }
        }

        //Allow to get, set the OffsetX
        public string OffsetXPad
        {
            get
            {
                return div_Menu.Attributes["OffsetXPad"];
            }
            set
            {
                //put attribute on the control
                div_Menu.Attributes.Add("OffsetXPad", value);
            }
        }

        //Allow to get, set the OffsetY
        public string OffsetYPad
        {
            get
            {
                return div_Menu.Attributes["OffsetYPad"];
            }
            set
            {
                //put attribute on the control
                div_Menu.Attributes.Add("OffsetYPad", value);
            }
        }

        public string Width
        {
            set
            {
                string Width = value.ToString();

                int integer_width = int.Parse(System.Text.RegularExpressions.Regex.Replace(Width, "[^0-9]", "")) ;

                //set the width for the menu control
                div_Menu.Attributes.CssStyle.Add("width", integer_width.ToString() + "px");

            }
        }

        //Method to get the div_Menu ClientID
        public string div_MenuID
        {
            get
            {
                return div_Menu.ClientID;
            }
        }


        /// <summary>
        /// Each item is added both as an element in the menu div and as an entry in the hidden
        /// drop-down, which holds the selected value and raises the change event.
        /// </summary>
        public void AddItem(string Text, string Value)
        {

            //set the control elements
            HtmlGenericControl i = new HtmlGenericControl("i");
            
            //set styling
            i.Attributes.Add("class", "menu_Item");

            //set inner text
            i.InnerHtml = Text;
            i.Attributes.Add("value", Value);

            //set static Id
            i.ID = "item_" + Value;

            //add item to control
            div_Menu.Controls.Add(i);

            //add item to the ddlDropDown
            ddlDropDown.Items.Add(new ListItem(Text, Value));
        }

        //method to add item with an Image
        public void AddItem(string Text, string Value, string imgSource, string attribute, string attributeValue)
        {

            //set the control elements
            HtmlGenericControl i = new HtmlGenericControl("i");

            //set styling
            i.Attributes.Add("class", "menu_Item");

            //set inner text
            i.InnerHtml = "<img id = 'list_icon_" + Text  + "' runat = 'server' src = '" + imgSource + "'/>" + Text;
            i.Attributes.Add("value", Value);

            //add attribute
            i.Attributes.Add(attribute, attributeValue);



            //set static Id
            i.ID = "item_" + Value;

            //add item to control
            div_Menu.Controls.Add(i);

            //add item to the ddlDropDown
            ddlDropDown.Items.Add(new ListItem("<img id = 'list_icon_" + Text  + "' runat = 'server' src = '" + imgSource + "'/>" + Text, Value));
        }
        //method to add item with an Image
        public void AddItem(string Text, string Value, string imgSource)
        {

            //set the control elements
            HtmlGenericControl i = new HtmlGenericControl("i");

            //set styling
            i.Attributes.Add("class", "menu_Item");

            //set inner text
            i.InnerHtml = "<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text;
            i.Attributes.Add("value", Value);

            //set static Id
            i.ID = "item_" + Value;

            //add item to control
            div_Menu.Controls.Add(i);

            //add item to the ddlDropDown
            ddlDropDown.Items.Add(new ListItem("<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text, Value));
        }


        //method to get or set the selected Item
        public string SelectedValue
        {
            get
            {
                return ddlDropDown.SelectedValue;
            }
            set
            {
                //set the selected value
                ddlDropDown.SelectedValue = value;
            }
        }

        //method to get the selected item's text
        public string SelectedText
        {
            get
            {
                // Throws when nothing is selected and the list is empty.
                return ddlDropDown.SelectedItem.Text;
            }
        }


        //method to get or set the selected Item
        public int SelectedIndex
        {
            get
            {
                return ddlDropDown.SelectedIndex;
            }
            set
            {
                //set the selected index
                ddlDropDown.SelectedIndex = value;
            }
        }

        //method to set whether or not to clear the selections
        public bool ClearSelection
        {
            set
            {
                if (value)
                {
                    //clear selection
                    ddlDropDown.ClearSelection();
                }
            }
        }

        //Menu Change Event
        public event EventHandler<EventArgs> MenuChange;
        public virtual void OnMenuChange()
        {
            //Securely run the eventhandler
            if (MenuChange != null)
            {
                MenuChange(this, EventArgs.Empty);
            }
        }


        protected void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            //run event
            OnMenuChange();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            //set default selection
            ddlDropDown.Items.Insert(0, new ListItem("-", "-"));

            //add attribute for to the drop down list
            div_Menu.Attributes.Add("ddlDropDownID", ddlDropDown.ClientID);

            //first page load
            if (!Page.IsPostBack)
            {
                //set selected index to be default
                ddlDropDown.SelectedIndex = 0;

            }
        }

    }
}
