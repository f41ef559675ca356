/*
 * Wraps a server text box with a floating label, an optional icon button and a helper line, and
 * turns layout and behaviour settings into CSS, inline styles and client-side event attributes.
 * Stylize derives the text box class from whether an icon URL is set and whether the box is
 * multi-line, and it runs on every load and whenever ImageUrl changes. A click on the icon is
 * re-raised to the page as imgbtn_ClickEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_TextBox : System.Web.UI.UserControl
    {
        /// <summary>
        /// False adds an onpaste handler that returns false, which stops pasting in the browser,
        /// and true removes it. AllowCopy works the same way for copying.
        /// </summary>
        public bool AllowPaste
        {
            set
            {
                if (value == false)
                {
                    material_textbox.Attributes.Add("onpaste", "return false");
                }
                else
                {
                    material_textbox.Attributes.Remove("onpaste");
                }
            }
        }
        public bool AllowCopy
        {
            set
            {
                if (value == false)
                {
                    material_textbox.Attributes.Add("oncopy", "return false");
                }
                else
                {
                    material_textbox.Attributes.Remove("oncopy");
                }
            }
        }
        public string Text
        {
            set
            {
                material_textbox.Text = value;
            }
            get
            {
                return material_textbox.Text;
            }
        }
        /// <summary>
        /// Only the exact value "login_textbox" also switches the label to its login style.
        /// </summary>
        public string Css
        {
            set
            {
                material_textbox.CssClass = value;

                if (value == "login_textbox")
                {
                    material_textbox_label.CssClass = "login_floating_label_box";
                }
            }
            get
            {
                return material_textbox.CssClass;
            }
        }
        public int MaxLength
        {
            set
            {
                material_textbox.MaxLength = value;
            }
            get
            {
                return material_textbox.MaxLength;
            }
        }
        public int Columns
        {
            set
            {
                material_textbox.Columns = value;
            }
            get
            {
                return material_textbox.Columns;
            }
        }
        /// <summary>
        /// Sets only the text box placeholder, whereas Placeholder_Text sets it and also the label.
        /// </summary>
        public string Placeholder
        {
            set
            {
                material_textbox.Attributes.Add("Placeholder", value);
            }
            get
            {
                return material_textbox.Attributes["Placeholder"];
            }
        }
        /// <summary>
        /// The label gets a red asterisk span when IsRequired is already true. The plain text is
        /// kept in data-content, so IsRequired can reuse it.
        /// </summary>
        public string Placeholder_Text
        {
            set
            {
                material_textbox.Attributes.Add("Placeholder", value);
                material_textbox_label.Attributes.Add("data-content", value);

                if (IsRequired == true)
                {
                    material_textbox_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
                else
                {
                    material_textbox_label.Text = value;
                }
            }
            get
            {
                return material_textbox_label.Attributes["data-content"];
            }
        }
        /// <summary>
        /// Null becomes an empty URL, and Stylize runs at once so the icon's visibility and the
        /// text box class match the new URL.
        /// </summary>
        public string ImageUrl
        {
            set
            {
                if (value == null)
                {
                    imgbtn_icon.ImageUrl = "";
                }
                else
                {
                    imgbtn_icon.ImageUrl = value;
                }
                Stylize();
            }
            get
            {
                return imgbtn_icon.ImageUrl;
            }
        }
        /// <summary>
        /// Kept as a custom attribute on the icon button. The getter returns empty rather than null
        /// while the attribute is absent.
        /// </summary>
        public string ImagebuttonAttribute
        {
            set
            {
                if (value == null)
                {
                    imgbtn_icon.Attributes["ImagebuttonAttribute"] = "";
                }
                else
                {
                    imgbtn_icon.Attributes["ImagebuttonAttribute"] = value;
                }
            }
            get
            {
                if (imgbtn_icon.Attributes["ImagebuttonAttribute"] != null)
                {
                    return imgbtn_icon.Attributes["ImagebuttonAttribute"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Reads data-content, so Placeholder_Text must be set first or ToString meets null.
        /// Setting false does nothing, and the getter reads false while the attribute is absent.
        /// </summary>
        public bool IsRequired
        {
            set
            {
                if (value == true)
                {
                    material_textbox_label.Attributes.Add("IsRequired", value.ToString());
                    String Label = material_textbox_label.Attributes["data-content"].ToString();
                    material_textbox_label.Text = Label + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
            get { return Convert.ToBoolean(material_textbox_label.Attributes["IsRequired"]); }

        }
        public TextBoxMode TextMode
        {
            set
            {
                material_textbox.TextMode = value;
            }
            get
            {
                return material_textbox.TextMode;
            }
        }
        /// <summary>
        /// Keeps only the digits and subtracts 4 for a single-line box or 12 for a multi-line one,
        /// so "40px" gives 36px or 28px. The branch follows the current TextMode, so set TextMode
        /// first. A value without digits throws FormatException.
        /// </summary>
        public string Height
        {
            set
            {
                if (material_textbox.TextMode != TextBoxMode.MultiLine)
                {
                    material_textbox.Attributes.CssStyle.Add("height", (Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")) - 4).ToString() + "px !important");
                    textbox_div.Style.Add("height", "auto !important");
                }
                else
                {
                    material_textbox.Attributes.CssStyle.Add("height", (Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")) - 12).ToString() + "px !important");
                    textbox_div.Style.Add("height", "auto !important");
                }
            }
        }
        /// <summary>
        /// The digits minus 32 go to both the box and the label, so "300px" gives 268px for each.
        /// </summary>
        public string Width
        {
            set
            {
                material_textbox.Attributes.CssStyle.Add("width", (Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")) - 32).ToString() + "px");
                material_textbox_label.Attributes.CssStyle.Add("width", (Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")) - 32).ToString() + "px");
            }
        }
        /// <summary>
        /// Appends the value to the wrapper div's class, after a space.
        /// </summary>
        public string AddStyleClass
        {
            set
            {
                textbox_div.Attributes["class"] = textbox_div.Attributes["class"] + " " + value.ToString();
            }
        }
        /// <summary>
        /// Both branches overwrite CssClass, discarding any class set through Css.
        /// </summary>
        public bool Enabled
        {
            set
            {
                material_textbox.Enabled = value;

                if (value == false)
                {
                    material_textbox.CssClass = "textbox-large disabled";
                    material_textbox_label.CssClass = "floating_label_box-large_disabled";
                }
                else
                {
                    material_textbox.CssClass = "textbox-large";
                    material_textbox_label.CssClass = "floating_label_box-large";
                  
                }
            }
            get
            {
                return material_textbox.Enabled;
            }
        }
        /// <summary>
        /// Skips the change when newClass already occurs as a substring of the wrapper class.
        /// Otherwise each occurrence of oldClass is replaced.
        /// </summary>
        public void ChangeCssClass(string oldClass, string newClass)
        {
            if (!textbox_div.Attributes["class"].ToString().Contains(newClass))
            {
                textbox_div.Attributes["class"] = textbox_div.Attributes["class"].Replace(oldClass, newClass).ToString();
            }
        }
        /// <summary>
        /// True adds an onkeypress call to the client function RequiredTextDigitsOnly. False leaves
        /// any existing handler in place.
        /// </summary>
        public bool DigitsOnly
        {
            set
            {
                if (value == true)
                {
                    material_textbox.Attributes.Add("onkeypress", "RequiredTextDigitsOnly(event)");
                }
            }
        }
        /// <summary>
        /// Takes raw script text, and each assignment replaces the previous onblur handler. OnKeyUp
        /// below works the same way for onkeyup.
        /// </summary>
        public string OnBlur
        {
            set
            {
                material_textbox.Attributes.Add("onblur", value);
            }
        }
        public string OnKeyUp
        {
            set
            {
                material_textbox.Attributes.Add("onkeyup", value);
            }
        }
        
        /// <summary>
        /// Stored in ViewState so it survives postbacks, and mirrored into the helper label. Null
        /// becomes empty.
        /// </summary>
        public string HelperText
        {
            get
            {
                object value = ViewState["HelperText"];
                return (value != null) ? value.ToString() : string.Empty;
            }
            set
            {
                ViewState["HelperText"] = value ?? string.Empty;
                material_textbox_helper.Text = value ?? string.Empty;
            }
        }


        /// <summary>
        /// Stylize runs on every load, and data-helper-id gives client script the helper label's
        /// client ID.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Stylize();
            material_textbox.Attributes["data-helper-id"] = material_textbox_helper.ClientID;
        }
        /// <summary>
        /// Writes the class attribute outright, so a class stored earlier in Attributes["class"] is
        /// lost. With an icon the class is textbox_large_with_icon, otherwise textbox-large, and
        /// MultiLine appends " multi_line_text_box", giving for example "textbox-large
        /// multi_line_text_box".
        /// </summary>
        public void Stylize()
        {
            if (imgbtn_icon.ImageUrl != "")
            {
                material_textbox.Attributes["class"] = "textbox_large_with_icon";
                imgbtn_icon.Attributes["class"] = "cal_logo_large";
                imgbtn_icon.Visible = true;
            }
            else
            {
                material_textbox.Attributes["class"] = "textbox-large";
                imgbtn_icon.Attributes["class"] = "";
                imgbtn_icon.Visible = false;
            }

            if (material_textbox.TextMode == TextBoxMode.MultiLine)
            {
                material_textbox.Attributes["class"] = material_textbox.Attributes["class"] + " multi_line_text_box";
            }
        }

        
        public event EventHandler<EventArgs> imgbtn_ClickEvent;
        //event handler to fire event  
        protected void Onimgbtn_Click(object sender, ImageClickEventArgs e)
        {
            if (imgbtn_ClickEvent != null)
            {
                //throw the event  
                imgbtn_ClickEvent(sender, e);
            }
        }

        protected void imgbtn_icon_Click(object sender, ImageClickEventArgs e)
        {
            Onimgbtn_Click(sender, e);
        }
        /// <summary>
        /// Redirects Focus to the inner text box instead of the user control itself.
        /// </summary>
        public override void Focus()
        {
            material_textbox.Focus();
        }
    }
}
