/*
 * Builds a time-entry control from a text box, a floating label, an icon image and a hidden input,
 * and turns time strings into values on those child controls and back again. Setting SelectedTime
 * writes the text box in 12-hour form and the hidden input in 24-hour form. Reading SelectedTime
 * looks only at the text box and re-formats it. The other properties push CSS classes, width,
 * placeholder text, an onchange script and enabled styling onto the child controls. Page_Load tags
 * the image with client IDs on the first request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_TimePicker_v2 : System.Web.UI.UserControl
    {
        public string SelectedTime
        {
            get
            {
                string item = (material_timepicker.Text);
                // Empty text is returned unchanged. Other text must match "h:mm tt" exactly, so
                // "9:05 PM" comes back as "09:05 PM". Text that fails to parse yields "".
                if (item != "")
                {
                    try
                    {
                        DateTime dateTime1 = DateTime.ParseExact(material_timepicker.Text, "h:mm tt", null);
                        item = dateTime1.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture); // Parse and convert to required format
                    }
                    catch { item = ""; }
                }
                return item;
            }
            set
            {
                if (value != null && value != "")
                {
                    // DateTime.Parse uses the current culture and throws on text it cannot read.
                    // For "21:30" the text box gets "9:30 PM" and the hidden input gets "21:30".
                    DateTime dateTime1 = DateTime.Parse(value);
                    material_timepicker.Text = dateTime1.ToString("h:mm tt");
                    hdn_time.Value = dateTime1.ToString("HH:mm");
                }
                else { material_timepicker.Text = ""; hdn_time.Value = ""; }
            }
        }

        public string AddStyleClass
        {
            set
            {
                // This appends rather than replaces, so repeated sets build up classes. A later
                // Enabled set overwrites the whole class list.
                material_timepicker.CssClass = material_timepicker.CssClass + " " + value;
            }
        }

        public string Width
        {
            set
            {
                // All non-digits are stripped and 4 is subtracted, so "150px" becomes 146px. A
                // value with no digits makes int.Parse throw.
                material_timepicker.Attributes.CssStyle.Add("width", (int.Parse(Regex.Replace(value, "[^0-9]", "")) - 4).ToString() + "px");
            }
        }

        public string Placeholder_Text
        {
            get
            {
                string item = material_timepicker_label.Attributes["data-content"];
                return item;
            }
            set
            {
                material_timepicker.Attributes.Add("Placeholder", value);
                material_timepicker_label.Attributes.Add("data-content", value);
                material_timepicker_label.Text = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return material_timepicker.Enabled;
            }
            set
            {
                material_timepicker.Enabled = value;
                if (value == false)
                {
                    // Both branches replace whole class lists, which drops any classes added
                    // through AddStyleClass.
                    material_timepicker.CssClass = "textbox-large disabled";
                    material_timepicker_label.CssClass = "floating_label_box-large_disabled";
                    img_time.CssClass = "cal_logo_large_Disabled";
                    img_time.Attributes.Add("disabled", "disabled");
                }
                else
                {
                    material_timepicker.CssClass = "textbox-large";
                    material_timepicker_label.CssClass = "floating_label_box-large";
                    img_time.CssClass = "cal_logo_large";
                    img_time.Attributes.Remove("disabled");
                }
            }
        }

        public string onchange
        {
            set
            {
                material_timepicker.Attributes.Add("onchange", value);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                img_time.Attributes.Add("material_timepickerID", material_timepicker.ClientID);
                img_time.Attributes.Add("hdn_timeID", material_timepicker.ClientID);
            }
        }
    }
}
