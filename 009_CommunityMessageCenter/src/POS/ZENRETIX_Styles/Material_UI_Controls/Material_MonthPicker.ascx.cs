/*
 * Code-behind for a month-picker user control made of a text box holding the date, a label that
 * doubles as a floating placeholder, an icon image and hidden min/max fields. Properties set by
 * the hosting page write straight into these controls' text, CSS and attributes. Page_Load
 * publishes the client IDs of the text box and hidden fields as attributes on the icon so client
 * script can locate them.
 */
using System;
using System.Text.RegularExpressions;

namespace POS.ZENRETIX_Styles.Material_UI_Controls
{
    public class Material_MonthPicker : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl monthpicker_div;
        protected System.Web.UI.WebControls.Image img_month;
        protected System.Web.UI.WebControls.TextBox material_monthpicker;
        protected System.Web.UI.WebControls.Label material_monthpicker_label;
        protected System.Web.UI.UpdatePanel up_dataPicker;
        protected System.Web.UI.WebControls.TextBox hdn_month;
        protected System.Web.UI.WebControls.HiddenField hdn_maxDate;
        protected System.Web.UI.WebControls.HiddenField hdn_minDate;

        public string SelectedDate
        {
            // Reads the text box and normalizes it to MM/dd/yyyy; empty or unparseable text makes
            // DateTime.Parse throw.
            get { return DateTime.Parse(material_monthpicker.Text).ToString("MM/dd/yyyy"); }
            set
            {
                string DateList = value;
                // An empty value is stored as is, since DateTime.Parse would throw on it; any
                // other value is reformatted to MM/dd/yyyy.
                if (value.Length > 0)
                {
                    DateList = DateTime.Parse(value).ToString("MM/dd/yyyy");
                }
                material_monthpicker.Text = DateList;
            }
        }

        public string MaxDate
        {
            set { this.hdn_maxDate.Value = value; }
        }

        public string MinDate
        {
            set { this.hdn_minDate.Value = value; }
        }

        public string Placeholder
        {
            get { return material_monthpicker.Attributes["Placeholder"]; }
            set
            {
                material_monthpicker.Attributes.Add("Placeholder", value);
            }
        }

        /// <summary>
        /// Sets the placeholder, the label's data-content and the label text in one go, appending
        /// the red asterisk when IsRequired already reads true.
        /// </summary>
        public string Placeholder_Text
        {
            get { return material_monthpicker_label.Attributes["data-content"]; }
            set
            {
                material_monthpicker.Attributes.Add("Placeholder", value);
                material_monthpicker_label.Attributes.Add("data-content", value);

                if (!IsRequired)
                {
                    material_monthpicker_label.Text = value;
                }
                else
                {
                    material_monthpicker_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        public bool IsRequired
        {
            // Convert.ToBoolean on a missing attribute, which is null, returns false, so an unset
            // flag means not required.
            get { return Convert.ToBoolean(material_monthpicker_label.Attributes["IsRequired"]); }
            // Only true has an effect, and it is never undone because false is ignored. Setting it
            // before Placeholder_Text leaves the label as just the asterisk until the text
            // arrives; Placeholder_Text then re-adds the asterisk, so either order ends with the
            // same label.
            set
            {
                if (value == true)
                {
                    material_monthpicker_label.Attributes.Add("IsRequired", value.ToString());
                    string placeholderText = material_monthpicker_label.Attributes["data-content"] ?? string.Empty;
                    material_monthpicker_label.Text = placeholderText + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        public string Height
        {
            set
            {
                // Keeps digits only and subtracts 18, so "40px" gives "22px !important"; a value
                // with no digits makes Int32.Parse throw.
                var result = Regex.Replace(value, "[^0-9]", "");

                material_monthpicker.Attributes.CssStyle.Add("height", ((Int32.Parse(result)) - 18).ToString() + "px !important");
            }
        }

        public string Width
        {
            set
            {
                var result = Regex.Replace(value, "[^0-9]", "");
                // Same digit stripping with 4 subtracted: "200px" becomes "196px".
                material_monthpicker.Attributes.CssStyle.Add("width", ((Int32.Parse(result)) - 4).ToString() + "px");
            }
        }

        public System.Web.UI.WebControls.TextBoxMode TextMode
        {
            set { material_monthpicker.TextMode = value; }
        }

        public bool Enabled
        {
            get { return material_monthpicker.Enabled; }
            set
            {
                material_monthpicker.Enabled = value;

                // Only disabling changes CssClass; setting Enabled back to true leaves the
                // disabled class in place.
                if (value == false)
                {
                    material_monthpicker.CssClass = "textbox disabled";
                    material_monthpicker.CssClass = "floating_label_box disabled";
                }
            }
        }

        public string OnKeyUp
        {
            set { material_monthpicker.Attributes.Add("onkeyup", value); }
        }

        public bool IsAllowDateEntry
        {
            // Stored on the icon as the string "True" or "False"; an unset attribute reads as
            // false.
            get { return Convert.ToBoolean(img_month.Attributes["AllowDateEntry"]); }
            set { img_month.Attributes.Add("AllowDateEntry", value.ToString()); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on the first request only, not on postbacks.
            if (!Page.IsPostBack)
            {
                img_month.Attributes.Add("material_datepickerID", material_monthpicker.ClientID);
                img_month.Attributes.Add("hdn_monthID", material_monthpicker.ClientID);
                img_month.Attributes.Add("hdn_maxDateID", hdn_maxDate.ClientID);
                img_month.Attributes.Add("hdn_minDateID", hdn_minDate.ClientID);
            }
        }
    }
}
