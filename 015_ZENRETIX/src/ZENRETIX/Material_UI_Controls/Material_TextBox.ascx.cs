/*
 * Wraps an ASP.NET TextBox in a material-style layout with a floating label, a helper label and an
 * optional icon button, mapping public properties onto the inner controls' text, CSS classes,
 * inline styles and HTML attributes. Stylize sets the textbox and icon classes from whether an
 * icon URL is set and whether the box is multi-line; it runs on every load and again whenever
 * ImageUrl changes. Css and Enabled both assign the textbox's CssClass, so whichever is set last
 * wins, while Stylize writes the class attribute separately. Icon clicks are passed out through
 * imgbtn_ClickEvent, and HelperText is kept in view state so it survives postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Configuration.Provider;
using System.Text.RegularExpressions;
using LoginSecurity;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_TextBox : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stylize runs on every request, not only the first, so the class attribute is rebuilt
        /// from the current ImageUrl and TextMode each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Stylize();

            // Expose the helper label's client id on the textbox for client script.
            material_textbox.Attributes["data-helper-id"] = material_textbox_helper.ClientID;
        }

        #region Properties

        /// <summary>
        /// Block pasting into this textbox by setting the HTML `onpaste` handler.
        /// </summary>
        public Boolean AllowPaste
        {
            set
            {
                // False adds an onpaste handler that cancels the paste in the browser. True
                // removes it again, so the setting can be reversed; there is no getter.
                if (!value)
                {
                    material_textbox.Attributes.Add("onpaste", "return false");
                }
                else
                {
                    material_textbox.Attributes.Remove("onpaste");
                }
            }
        }

        /// <summary>
        /// Block copying out of this textbox by setting the HTML `oncopy` handler.
        /// </summary>
        public Boolean AllowCopy
        {
            set
            {
                // Same pattern as AllowPaste: true removes the oncopy handler and restores normal
                // copying.
                if (!value)
                {
                    material_textbox.Attributes.Add("oncopy", "return false");
                }
                else
                {
                    material_textbox.Attributes.Remove("oncopy");
                }
            }
        }

        #region Textbox/HTML Properties
        public string Text
        {
            get
            {
                return material_textbox.Text;
            }
            set
            {
                material_textbox.Text = value;
            }
        }
        public string Css
        {
            get
            {
                return material_textbox.CssClass;
            }
            set
            {
                material_textbox.CssClass = value;

                //Check for login page style
                //Login page style is a custom style used to make the textbox look material
                //But the floating label out of the box
                if (value == "login_textbox")
                {
                    material_textbox_label.CssClass = "login_floating_label_box";
                }
            }
        }
        public int MaxLength
        {
            get
            {
                return material_textbox.MaxLength;
            }
            set
            {
                material_textbox.MaxLength = value;
            }
        }
        public int Columns
        {
            get
            {
                return material_textbox.Columns;
            }
            set
            {
                material_textbox.Columns = value;
            }
        }
        //Placeholders = A lot of times you want a hiden value within the textbox to 
        //Let the user know what should be input in the textbox
        
        //Normal placeholder that act like a value you can see by default in the textbox itself
        public string Placeholder
        {
            get
            {
                return material_textbox.Attributes["Placeholder"];
            }
            set
            {
                material_textbox.Attributes.Add("Placeholder", value);
            }
        }
        //Placeholder_Text come from Google Material
        //It will place a floating placeholder within the textbox that moves when the user hover or clicks the textbox
        public string Placeholder_Text
        {
            get
            {
                return material_textbox_label.Attributes["data-content"];
            }
            // Writes the text to the HTML placeholder, to the label's data-content (which
            // IsRequired reads back) and to the label's visible text. If IsRequired is already
            // true, a red asterisk span is appended, so the asterisk appears whichever of the two
            // properties is set first.
            set
            {
                material_textbox.Attributes.Add("Placeholder", value);
                material_textbox_label.Attributes.Add("data-content", value);

                if (!IsRequired) { material_textbox_label.Text = value; }
                else { material_textbox_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>"; }
            }
        }

        //User ImageButton Icon that you can place as well as the Placeholder text
        public string ImageUrl
        {
            get
            {
                return imgbtn_icon.ImageUrl;
            }
            set
            {
                // A null URL is stored as empty so that Stylize's empty-string check hides the
                // icon.
                if (value == null)
                    imgbtn_icon.ImageUrl = "";
                else
                    imgbtn_icon.ImageUrl = value;

                Stylize();
            }
        }
        public string ImagebuttonAttribute
        {
            get
            {
                // Returns an empty string when the attribute was never set, so callers never get
                // null.
                if (imgbtn_icon.Attributes["ImagebuttonAttribute"] != null)
                {
                    return imgbtn_icon.Attributes["ImagebuttonAttribute"].ToString();
                }
                else { return ""; }
            }
            set
            {
                if (value == null)
                    imgbtn_icon.Attributes["ImagebuttonAttribute"] = "";
                else
                    imgbtn_icon.Attributes["ImagebuttonAttribute"] = value;
            }
        }
        
        //Marks the textbox as required
        public bool IsRequired
        {
            // Convert.ToBoolean turns a missing attribute (null) into false, so the box counts as
            // not required until the setter runs with true.
            get
            {
                return Convert.ToBoolean(material_textbox_label.Attributes["IsRequired"]);
            }
            set
            {
                // Records the flag and rebuilds the label from data-content plus the asterisk
                // markup. If no placeholder text has been set yet, the label shows only the
                // asterisk.
                if (value == true)
                {
                    material_textbox_label.Attributes.Add("IsRequired", value.ToString());
                    string placeholder_text = Convert.ToString(material_textbox_label.Attributes["data-content"]);
                    material_textbox_label.Text = placeholder_text + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        //Set the type of textbox used.
        public TextBoxMode TextMode
        {
            get
            {
                return material_textbox.TextMode;
            }
            set
            {
                material_textbox.TextMode = value;
            }
        }

        //Dimensions
        public string Height
        {
            set
            {
                // The digits in the value are read as pixels and reduced by 4 for single-line
                // boxes or by 12 for multi-line ones, so "40px" gives 36px or 28px. TextMode is
                // read at the time of the call, so set TextMode first. A value with no digits
                // makes Int32.Parse throw a FormatException.
                if (material_textbox.TextMode != TextBoxMode.MultiLine)
                {
                    material_textbox.Attributes.CssStyle.Add("height", (Int32.Parse(Regex.Replace(value, "[^0-9]", "")) - 4) + "px !important");
                    textbox_div.Style.Add("height", "auto !important");
                }
                else
                {
                    material_textbox.Attributes.CssStyle.Add("height", (Int32.Parse(Regex.Replace(value, "[^0-9]", "")) - 12) + "px !important");
                    textbox_div.Style.Add("height", "auto !important");
                }
            }
        }
        public string Width
        {
            // The textbox and its floating label each get the given pixel count minus 32, so
            // "300px" gives 268px for both. As with Height, a value with no digits throws.
            set
            {
                //Set widths
                material_textbox.Attributes.CssStyle.Add("width", (Int32.Parse(Regex.Replace(value, "[^0-9]", "")) - 32) + "px");
                material_textbox_label.Attributes.CssStyle.Add("width", (Int32.Parse(Regex.Replace(value, "[^0-9]", "")) - 32) + "px");
            }
        }
        public string AddStyleClass
        {
            set
            {
                // Appends to the wrapper div's existing class list instead of replacing it, so
                // repeated sets add up. A null value throws at ToString.
                textbox_div.Attributes["class"] = textbox_div.Attributes["class"] + " " + value.ToString();
            }
        }

        public bool Enabled
        {
            get
            {
                return material_textbox.Enabled;
            }
            set
            {
                // Assigns fixed CssClass values for the enabled and disabled looks, replacing any
                // class set earlier through Css, including the login style.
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
        }

        //Change css class
        public void ChangeCssClass(string oldClass, string newClass)
        {
            // Contains is a substring test, so the replacement is skipped if newClass already
            // appears anywhere in the class string, even inside a longer name. Replace changes
            // every occurrence of oldClass, and an absent oldClass changes nothing. The wrapper
            // div must already have a class attribute.
            if (!textbox_div.Attributes["class"].ToString().Contains(newClass))
            {
                textbox_div.Attributes["class"] = textbox_div.Attributes["class"].Replace(oldClass, newClass).ToString();
            }
        }

        //Only allow digits to be entered in the textbox
        public bool DigitsOnly
        {

            set
            {
                // Only true adds the hook, which passes each key press to the client function
                // RequiredTextDigitsOnly.
                if (value) { material_textbox.Attributes.Add("onkeypress", "RequiredTextDigitsOnly(event)"); }
            }
        }

        public string OnBlur
        {
            set
            {
                // Replaces any earlier onblur script with the given text; OnKeyUp below behaves
                // the same way for onkeyup.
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
        #endregion

        #region Errors
        public string HelperText
        {
            get
            {
                // Read from view state rather than from the label, so text set on an earlier
                // request is still returned after a postback. A missing entry yields an empty
                // string.
                object value = ViewState["HelperText"];
                return (value != null) ? value.ToString() : string.Empty;
            }
            set
            {
                // Null is stored and shown as an empty string.
                ViewState["HelperText"] = value ?? string.Empty;
                material_textbox_helper.Text = value ?? string.Empty;
            }
        }

        #endregion

        #endregion

        #region Methods

        //Add extra styles
        public void Stylize()
        {
            //logo check
            if (imgbtn_icon.ImageUrl != "")
            {
                // With an icon URL, the textbox gets the icon layout class and the icon button is
                // shown. Without one, the plain class is used and the icon is set invisible, so it
                // is not rendered at all.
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

            //Textbox mode check, done after the logo check because it adds to the existing class
            if (material_textbox.TextMode == TextBoxMode.MultiLine)
            {
                // Appends rather than assigns, which is why this check must follow the icon check.
                // For example, an icon plus MultiLine gives "textbox_large_with_icon
                // multi_line_text_box".
                material_textbox.Attributes["class"] = material_textbox.Attributes["class"] + " multi_line_text_box";
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised when the icon button is clicked. Handlers receive the inner ImageButton as sender
        /// and the original ImageClickEventArgs.
        /// </summary>
        public event EventHandler<EventArgs> imgbtn_ClickEvent;
        protected void Onimgbtn_Click(object sender, ImageClickEventArgs e)
        {
            if (imgbtn_ClickEvent != null)
            {
                imgbtn_ClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Wired to the icon's Click event and forwarded through Onimgbtn_Click, which does nothing
        /// when no handler is attached.
        /// </summary>
        protected void imgbtn_icon_Click(object sender, ImageClickEventArgs e)
        {
            Onimgbtn_Click(sender, e);
        }
        #endregion

        // Puts keyboard focus on the inner textbox.
        public override void Focus()
        {
            material_textbox.Focus();
        }

    }
}
