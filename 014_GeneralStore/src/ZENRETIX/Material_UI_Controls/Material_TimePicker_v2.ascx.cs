/*
 * Time picker control that stores the chosen time twice. The visible text box holds a 12-hour form
 * such as 9:05 PM, and the hidden field holds a 24-hour form such as 21:05; the SelectedTime
 * setter writes both together. Reading SelectedTime looks only at the text box and returns a
 * zero-padded 12-hour string. The other members set CSS, placeholder text, width, enabled state
 * and a client onchange script on the inner elements.
 */
using System;
using System.Globalization;
using System.Web.UI;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_TimePicker_v2 : System.Web.UI.UserControl
    {
        // Function to get or set the time selected in the timepicker control
        public string SelectedTime
        {
            get
            {
                string time = this.material_timepicker.Text;
                if (time != "")
                {
                    try
                    {
                        // Parses in h:mm tt using the current culture (null provider) and
                        // reformats in hh:mm tt using the invariant culture, so 9:05 PM becomes
                        // 09:05 PM. Text that doesn't match yields an empty string instead of an
                        // exception.
                        time = DateTime.ParseExact(this.material_timepicker.Text, "h:mm tt", null, DateTimeStyles.None).ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch { time = ""; }
                }


                return time;
            }
            set
            {
                if (value != null && value != "")
                {
                    // DateTime.Parse accepts any date or time that the current culture understands
                    // and throws FormatException otherwise. Only the time part is kept: 21:05
                    // gives 9:05 PM in the box and 21:05 in the hidden field.
                    DateTime combinedDateTime = DateTime.Parse(value);

                    // Set the value of material_timepicker and hdn_time
                    this.material_timepicker.Text = combinedDateTime.ToString("h:mm tt");
                    this.hdn_time.Value = combinedDateTime.ToString("HH:mm");
                }
                else
                {
                    this.material_timepicker.Text = "";
                    this.hdn_time.Value = "";
                }
            }
        }

        // Function to add any custom css class to the picker control
        public string AddStyleClass
        {
            set
            {
                this.material_timepicker.CssClass += " " + value;
            }
        }

        // Function to set the width of the timepicker control
        public string Width
        {
            set
            {
                // The digits are pulled from the value and 4 is subtracted, so 120px gives 116px.
                // A value with no digits makes int.Parse throw.
                this.material_timepicker.Attributes.CssStyle.Add("width", (int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 4).ToString() + "px");
            }
        }

        // Function to set the placeholder text for the control, basically just for styling purposes
        public string Placeholder_Text
        {
            get
            {
                return this.material_timepicker_label.Attributes["data-content"];
            }
            set
            {
                this.material_timepicker.Attributes.Add("Placeholder", value);

                this.material_timepicker_label.Attributes.Add("data-content", value);

                this.material_timepicker_label.Text = value;
             }
        }


        // Enable or disable the timepicker control
        public bool Enabled
        {
            get
            {
                return this.material_timepicker.Enabled;
            }
            set
            {
                this.material_timepicker.Enabled = value;

                if (value == false)
                {
                    // CssClass is replaced, not appended, so classes added through AddStyleClass
                    // are lost whenever Enabled is set.
                    this.material_timepicker.CssClass = "textbox-large disabled";
                    this.material_timepicker_label.CssClass = "floating_label_box-large_disabled";
                    this.img_time.CssClass = "cal_logo_large_Disabled";

                    this.img_time.Attributes.Add("disabled", "disabled");
                }
                else
                {
                    this.material_timepicker.CssClass = "textbox-large";
                    this.material_timepicker_label.CssClass = "floating_label_box-large";
                    this.img_time.CssClass = "cal_logo_large";

                    this.img_time.Attributes.Remove("disabled");
                }
            }
        }

        // Function to set javascript to perform ontimechange
        public string onchange
        {
            set
            {
                this.material_timepicker.Attributes.Add("onchange", value);
            }
        }

        // Loads whenever the page loads
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.img_time.Attributes.Add("material_timepickerID", this.material_timepicker.ClientID);
                this.img_time.Attributes.Add("hdn_timeID", this.material_timepicker.ClientID);
            }
        }

    }
}
