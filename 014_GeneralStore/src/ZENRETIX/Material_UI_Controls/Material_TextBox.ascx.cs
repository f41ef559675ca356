using System;

namespace ZENRETIX.Material_UI_Controls
{
	public partial class Material_TextBox : System.Web.UI.UserControl
	{
        // Function to set whether the textbox content is allowed to be pasted
        public bool AllowPaste
        {
            set
            {
                if (!value)
                {
                    this.material_textbox.Attributes.Add("onpaste", "return false");
                }
                else
                {
                    this.material_textbox.Attributes.Remove("onpaste");
                }
            }
        }

        // Function to set whether the textbox content is allowed to be copied
        public bool AllowCopy
        {
            set
            {
                if (!value)
                {
                    this.material_textbox.Attributes.Add("oncopy", "return false");
                }
                else
                {
                    this.material_textbox.Attributes.Remove("oncopy");
                }
            }
        }

        // Text of the textbox
		public string Text
		{
			get
			{
				return this.material_textbox.Text;
			}
            set
            {
                this.material_textbox.Text = value;
            }
		}

        // The css of the textbox
        public string Css
        {
            get
            {
                return this.material_textbox.CssClass;
            }
            set
            {
                this.material_textbox.CssClass = value;

                // Only the exact class name "login_textbox" switches the label to the login style;
                // other values leave the label class as it is.
                if (value == "login_textbox")
                {
                    this.material_textbox_label.CssClass = "login_floating_label_box";
                }
            }
        }

        // The maxlength of the textbox
        public int MaxLength
        {
            get
            {
                return this.material_textbox.MaxLength;
            }
            set
            {
                this.material_textbox.MaxLength = value;
            }
        }

        // The number of columns of the textbox for when the text mode is Multiline
        public int Columns
        {
            get
            {
                return this.material_textbox.Columns;
            }
            set
            {
                this.material_textbox.Columns = value;
            }
        }

        // Function to set the Placeholder of the textbox, just for styling/functional purposes
        public string Placeholder
        {
            get
            {
                return this.material_textbox.Attributes["Placeholder"];
            }
            set
            {
                this.material_textbox.Attributes.Add("Placeholder", value);
            }
        }

        // Function to set the textbox Placeholder text functionality, just for styling purposes
        public string Placeholder_Text
        {
            get
            {
                return this.material_textbox_label.Attributes["data-content"];
            }
            set
            {
                this.material_textbox.Attributes.Add("Placeholder", value);

                this.material_textbox_label.Attributes.Add("data-content", value);

                // IsRequired is read here, so setting IsRequired before or after Placeholder_Text
                // both end with the red asterisk on the label.
                if (this.IsRequired == false)
                {
                    this.material_textbox_label.Text = value;
                }
                else
                {
                    this.material_textbox_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        // Function to set the URL of the optional icon next to the textbox
        public string ImageUrl
        {
            set
            {
                if(value == null)
                {
                    this.imgbtn_icon.ImageUrl = "";
                }
                else
                {
                    this.imgbtn_icon.ImageUrl = value;
                }

                this.Stylize();
            }
            get
            {
                return this.imgbtn_icon.ImageUrl;
            }
        }

        // Function to set the imagebutton attribute of the textbox's optional icon next to the textbox
        public string ImagebuttonAttribute
        {
            set
            {
                if (value == null)
                {
                    this.imgbtn_icon.Attributes["ImagebuttonAttribute"] = "";
                }
                else
                {
                    this.imgbtn_icon.Attributes["ImagebuttonAttribute"] = value;
                }
                
            }
            get
            {
                if (this.imgbtn_icon.Attributes["ImagebuttonAttribute"] != null)
                {
                    return this.imgbtn_icon.Attributes["ImagebuttonAttribute"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        // Function to set if the current textbox is required, just for styling/functional purposes, validation is handled elsewhere
        public bool IsRequired
        {
            get
            {
                return Convert.ToBoolean(this.material_textbox_label.Attributes["IsRequired"]);
            }

            set
            {
                // Setting false does nothing: an asterisk added before stays, and the IsRequired
                // attribute keeps "True".
                if (value == true)
                {
                    string isRequired = value.ToString();
                    this.material_textbox_label.Attributes.Add("IsRequired", isRequired);
                    // The placeholder must be set first; without the data-content attribute the
                    // indexer returns null and ToString throws NullReferenceException.
                    string currentPlaceHolder = this.material_textbox_label.Attributes["data-content"].ToString();
                    this.material_textbox_label.Text = currentPlaceHolder + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        // Function to set the textbox TextMode, e.g. Multi-Line
        public System.Web.UI.WebControls.TextBoxMode TextMode
        {
            get
            {
                return this.material_textbox.TextMode;
            }

            set
            {
                this.material_textbox.TextMode = value;
            }
        }

        // Function to set the height of the textbox control
        public string Height
        {
            set
            {
                if (this.material_textbox.TextMode != System.Web.UI.WebControls.TextBoxMode.MultiLine)
                {
                    // All non-digits are stripped before parsing, so "40px" gives 40 and a 36px
                    // box; a value without digits makes int.Parse throw FormatException.
                    this.material_textbox.Attributes.CssStyle.Add("height", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 4).ToString() + "px !important");
                    this.textbox_div.Style.Add("height", "auto !important");
                }
                else
                {
                    // Multiline boxes take 12 px off instead of 4, so "100px" gives an 88px box.
                    this.material_textbox.Attributes.CssStyle.Add("height", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 12).ToString() + "px !important");
                    this.textbox_div.Style.Add("height", "auto !important");
                }
            }
        }

        // Function to set the width of the textbox control
        public string Width
        {
            set
            {
                // Both the textbox and its label get the given width minus 32 px, so "300px" gives
                // 268px for each.
                this.material_textbox.Attributes.CssStyle.Add("width", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 32).ToString() + "px");
                this.material_textbox_label.Attributes.CssStyle.Add("width", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 32).ToString() + "px");
            }
        }

        // Function to add custom css styling to the textbox control
        public string AddStyleClass
        {
            set
            {
                // If the div has no class yet, the result starts with a space before the added
                // name.
                this.textbox_div.Attributes["class"] += " " + value.ToString();
            }
        }

        // Function to enable or disable the textbox
        public bool Enabled
        {
            get
            {
                return this.material_textbox.Enabled;
            }
            set
            {
                this.material_textbox.Enabled = value;

                if (value == false)
                {
                    // This replaces the whole CssClass, dropping any class set through Css;
                    // Stylize on the next load then overwrites the class attribute again.
                    this.material_textbox.CssClass = "textbox-large disabled";
                    this.material_textbox_label.CssClass = "floating_label_box-large_disabled";
                }
                else
                {
                    this.material_textbox.CssClass = "textbox-large";
                    this.material_textbox_label.CssClass = "floating_label_box-large";
                }
            }
        }

        // Function to change the class of the textbox
        public void ChangeCssClass(string oldClass, string newClass)
        {
            // Nothing changes when newClass is already present, so calling twice does not repeat
            // the swap; Replace changes every occurrence of oldClass, parts of longer names
            // included.
            if (!this.textbox_div.Attributes["class"].ToString().Contains(newClass))
            {
                this.textbox_div.Attributes["class"] = this.textbox_div.Attributes["class"].Replace(oldClass, newClass).ToString();
            }
        }

        // Function to allow the textbox to only accept numbers
        public bool DigitsOnly
        {
            set
            {
                if (value == true)
                {
                    this.material_textbox.Attributes.Add("onkeypress", "RequiredTextDigitsOnly(event)");
                }
            }
        }

        // Function to define actions to run when the textbox is clicked away from
        public string OnBlur
        {
            set
            {
                this.material_textbox.Attributes.Add("onblur", value);
            }
        }

        // Function to define actions to run every time the textbox is keypressed/released
        public string OnKeyUp
        {
            set
            {
                this.material_textbox.Attributes.Add("onkeyup", value);
            }
        }

        // Function to get or set the textbox helper text
        public string HelperText
        {
            get
            {
                object helperText = ViewState["HelperText"];
                // Kept in ViewState so the helper text is still there after postbacks.
                return helperText != null ? helperText.ToString() : string.Empty;

            }
            set
            {
                ViewState["HelperText"] = value ?? string.Empty;
                material_textbox_helper.Text = value ?? string.Empty;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load and sets the class attribute outright, which overrides classes
            // set before the load from Css or Enabled.
            this.Stylize();
            this.material_textbox.Attributes["data-helper-id"] = this.material_textbox_helper.ClientID;
        }

        // Function that loads the material inputs elements
        public void Stylize()
        {
            // The icon is hidden when no image URL is set, and the textbox takes the style meant
            // for a box without an icon.
            if (this.imgbtn_icon.ImageUrl != "")
            {
                this.material_textbox.Attributes["class"] = "textbox_large_with_icon";
                this.imgbtn_icon.Attributes["class"] = "cal_logo_large";
                this.imgbtn_icon.Visible = true;
            }
            else
            {
                this.material_textbox.Attributes["class"] = "textbox-large";
                this.imgbtn_icon.Attributes["class"] = "";
                this.imgbtn_icon.Visible = false;
            }

            if (this.material_textbox.TextMode == System.Web.UI.WebControls.TextBoxMode.MultiLine)
            {
                // Appended after the icon branch so multiline boxes keep either base class and add
                // the multiline one.
                this.material_textbox.Attributes["class"] += " multi_line_text_box";
            }
        }

        // Event that triggers when the image button is clicked
        public event EventHandler<EventArgs> imgbtn_ClickEvent;

        protected void Onimgbtn_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (imgbtn_ClickEvent != null)
                imgbtn_ClickEvent(sender, e);
        }

        protected void imgbtn_icon_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            this.Onimgbtn_Click(sender, e);
        }

        public override void Focus()
        {
            this.material_textbox.Focus();
        }
    }
}
