/*
 * Wraps a text box as a date picker with a floating label, a calendar icon, helper text and hidden
 * minimum and maximum dates. Most properties forward to the text box, label or icon as CSS
 * classes, inline styles or attributes; only HelperText is kept in view state. Page_Load writes
 * the client IDs of the related elements onto the icon and text box, so browser script can find
 * them from the icon alone. SelectedDate normalises dates to M/d/yyyy in both directions.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public class Material_DatePicker_v2 : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl datepicker_div;
        protected System.Web.UI.WebControls.Image img_date;
        protected System.Web.UI.WebControls.TextBox material_datepicker;
        protected System.Web.UI.WebControls.Label material_datepicker_label;
        protected System.Web.UI.UpdatePanel up_dataPicker;
        protected System.Web.UI.WebControls.TextBox hdn_date;
        protected System.Web.UI.WebControls.HiddenField hdn_maxDate;
        protected System.Web.UI.WebControls.HiddenField hdn_minDate;
        protected System.Web.UI.WebControls.Label material_datepicker_helper;

        /// <summary>
        /// Empty text stays empty. Parseable text is reformatted to M/d/yyyy, with no leading zeros
        /// and a four-digit year. Unparseable text returns empty instead of throwing. Parsing uses
        /// the current culture.
        /// </summary>
        public string SelectedDate
        {
            get
            {
                string date = material_datepicker.Text;
                if (date != "")
                {
                    try
                    {
                        date = DateTime.Parse(material_datepicker.Text).ToString("M/d/yyyy");
                    }
                    catch 
                    {
                        date = "";
                    }
                }
                return date;
            }
            // Unlike the getter, a non-empty value that DateTime.Parse rejects throws here; null
            // or empty clears the box.
            set
            {
                string date = value;
                if (!String.IsNullOrEmpty(date))
                {
                    date = DateTime.Parse(value).ToString("M/d/yyyy");
                }
                material_datepicker.Text = date;
            }
        }

        public string Css
        {
            get
            {
                return material_datepicker.CssClass;
            }
            set
            {
                material_datepicker.CssClass = value;
                // The login_textbox class is swapped for login_floating_label_box on the text box.
                if (value == "login_textbox")
                {
                    material_datepicker.CssClass = "login_floating_label_box";
                }
            }
        }
  

        public int MaxLength
        {
            get
            {
                return material_datepicker.MaxLength;
            }
            set
            {
                material_datepicker.MaxLength = value;
            }
        }
        public int Columns
        {
            get
            {
                return material_datepicker.Columns;
            }
            set
            {
                material_datepicker.Columns = value;
            }
        }

        public string Placeholder
        {
            get
            {
                return material_datepicker.Attributes["Placeholder"];
            }
            set
            {
                material_datepicker.Attributes.Add("Placeholder", value);
            }
        }

        public string Placeholder_Text
        {
            get
            {
                return material_datepicker_label.Attributes["data-content"];
            }
            // Sets both the input placeholder and the label's data-content, then appends the red
            // asterisk if IsRequired is already on.
            set
            {
                material_datepicker.Attributes.Add("Placeholder", value);
                material_datepicker_label.Attributes.Add("data-content", value);
                if (!IsRequired)
                { material_datepicker_label.Text = value; }
                else
                {
                    material_datepicker_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }
        /// <summary>
        /// Reads the IsRequired attribute; when it was never set, Convert.ToBoolean receives null
        /// and returns false.
        /// </summary>
        public bool IsRequired
        {
            get
            {
                return System.Convert.ToBoolean(material_datepicker_label.Attributes["IsRequired"]);
            }
            // Only true does anything: it marks the label and rebuilds its text from data-content
            // plus an asterisk. Either order with Placeholder_Text ends with the asterisk shown,
            // and setting false never removes it.
            set
            {
                if (value)
                {
                    material_datepicker_label.Attributes.Add("IsRequired", value.ToString());
                    string placeholderContent = material_datepicker_label.Attributes["data-content"];
                    material_datepicker_label.Text = placeholderContent + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }
        public string Height
        {
            set
            {
                // Subtracts 18 from the digits, so "50px" becomes height 32px !important.
                material_datepicker.Attributes.CssStyle.Add("height", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 18).ToString() + "px !important");
            }
        }
        public string Width
        {
            set
            {
                // Subtracts 4 from the digits, so "200px" becomes width 196px.
                material_datepicker.Attributes.CssStyle.Add("width", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 4).ToString() + "px");
            }
        }

        public string AddStyleClass
        {
            set
            {
                // Appends to the classes of both the wrapper div and the icon; each repeated set
                // adds the class again.
                datepicker_div.Attributes["class"] = datepicker_div.Attributes["class"] + " " + value;
                img_date.CssClass = img_date.CssClass + " " + value;
            }
        }

        /// <summary>
        /// The class is appended to the wrapper div only, not to the text box itself.
        /// </summary>
        public string AddStyleClassTextBox
        {
            set
            {
                datepicker_div.Attributes["class"] = datepicker_div.Attributes["class"] + " " + value;

            }
        }
        public string AddStyleClassImage
        {
            set
            {
                img_date.CssClass = img_date.CssClass + " " + value;
            }
        }
        public string MaxDate
        {
            set
            {
                hdn_maxDate.Value = value;
            }
        }
        public string MinDate
        {
            set
            {
                hdn_minDate.Value = value;
            }
        }
        public TextBoxMode TextMode
        {
            set
            {
                material_datepicker.TextMode = value;
            }
        }
        /// <summary>
        /// Replaces the whole class of the text box, label and icon with fixed large-size classes.
        /// This drops any classes set earlier through Css or AddStyleClassImage, and the icon's
        /// classes from AddStyleClass. Disabling also adds a disabled attribute to the icon, which
        /// is removed again on enable.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return material_datepicker.Enabled;
            }
            set
            {
                material_datepicker.Enabled = value;
                if (value == false)
                {
                    material_datepicker.CssClass = "textbox-large disabled";
                    material_datepicker_label.CssClass = "floating_label_box-large_disabled";
                    img_date.CssClass = "cal_logo_large_Disabled";
                    img_date.Attributes.Add("disabled","disabled");
                }
                else
                {
                    material_datepicker.CssClass = "textbox-large";
                    material_datepicker_label.CssClass = "floating_label_box-large";
                    img_date.CssClass = "cal_logo_large";
                    img_date.Attributes.Remove("disabled");
                }
            }
        }
        /// <summary>
        /// Kept in view state so the getter still returns it after a postback; null is stored and
        /// shown as empty.
        /// </summary>
        public string HelperText
        {
            get
            {
                object helpertext = this.ViewState["HelperText"];

                if (helpertext != null)
                {
                    return helpertext.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                this.ViewState["HelperText"] = value ?? string.Empty;
                material_datepicker_helper.Text = value ?? string.Empty;
            }
        }

        public string onchange
        {
            set
            {
                material_datepicker.Attributes.Add("onchange", value);
            }
        }
        public string OnKeyUp
        {
            set
            {
                material_datepicker.Attributes.Add("onkeyup", value);
            }
        }
        /// <summary>
        /// Stored on the icon as an AllowDateEntry attribute of "True" or "False". The getter
        /// converts it back and returns false when it is unset.
        /// </summary>
        public bool IsAllowDateEntry
        {
            get
            {
                return System.Convert.ToBoolean(img_date.Attributes["AllowDateEntry"]);
            }
            set
            {
                img_date.Attributes.Add("AllowDateEntry", value.ToString());
            }
        }
        public String DefaultLanguage
        {
            get
            {
                return img_date.Attributes["Language"];

            }
            set
            {
                img_date.Attributes.Add("Language", value.ToString());
            }
        }
        /// <summary>
        /// Runs on every load so the client IDs stay current. The text box gets its helper's ID,
        /// and the icon gets the IDs of the text box, hidden date and min/max date fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            material_datepicker.Attributes["data-helper-id"] = material_datepicker_helper.ClientID;


            img_date.Attributes["material_datepickerID"] = material_datepicker.ClientID;
            img_date.Attributes["hdn_dateID"] = hdn_date.ClientID;
            img_date.Attributes["hdn_maxDateID"] = hdn_maxDate.ClientID;
            img_date.Attributes["hdn_minDateID"] = hdn_minDate.ClientID;
        }
    }
}
