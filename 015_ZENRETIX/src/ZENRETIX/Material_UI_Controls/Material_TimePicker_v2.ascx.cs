/*
 * Backs a time picker user control made of a textbox, a floating label, a clock icon and a hidden
 * input. SelectedTime is the main entry point: its setter writes the time to the textbox in
 * 12-hour form and to the hidden input in 24-hour form, and its getter reads only the textbox and
 * normalizes it. Page_Load adds client IDs to the icon on the first load so client script can find
 * the fields. The other setters only adjust classes, width, the placeholder and an onchange
 * script.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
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
    public partial class Material_TimePicker_v2 : System.Web.UI.UserControl
    {
        #region Properties

        public String SelectedTime
        {
            get
            {
                String val = material_timepicker.Text;
                if (val != "")
                {
                    // TextBox holds a 12-hour string (e.g. "3:31 PM"); normalize it to "hh:mm tt".
                    try
                    {
                        // No format provider is passed, so the AM/PM marker is matched using the
                        // current culture, while the result always uses invariant AM/PM. Text
                        // without the minute part, such as "3 PM", fails here and is returned as
                        // empty.
                        val = DateTime.ParseExact(material_timepicker.Text, "h:mm tt", null).ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        // Text isn't in a valid 12-hour format -- treat as empty.
                        val = "";
                    }
                }
                return val;
            }
            set
            {
                //Set initial time
                if (value != null && value != "")
                {
                    // DateTime.Parse accepts any form the current culture understands and throws
                    // on text it cannot read. Example: "15:05" shows as "3:05 PM" in the textbox
                    // and "15:05" in the hidden input, and the textbox form matches the pattern
                    // the getter parses.
                    DateTime selectedTime = DateTime.Parse(value);
                    material_timepicker.Text = selectedTime.ToString("h:mm tt");
                    hdn_time.Value = selectedTime.ToString("HH:mm");
                }
                else
                {
                    material_timepicker.Text = "";
                    hdn_time.Value = "";
                }
            }
        }

        public string AddStyleClass
        {
            set
            {
                // Appends to the current CssClass. Enabled later replaces CssClass outright,
                // dropping any classes added here.
                material_timepicker.CssClass = material_timepicker.CssClass + " " + value;
            }
        }

        public string Width
        {
            // The digits of the value minus 4 become the pixel width, so "200px" gives 196px. A
            // value without digits makes Int32.Parse throw.
            set
            {
                //Set widths
                material_timepicker.Attributes.CssStyle.Add("width", (Int32.Parse(Regex.Replace(value, "[^0-9]", "")) - 4) + "px");
            }
        }

        public string Placeholder_Text
        {
            get
            {
                return material_timepicker_label.Attributes["data-content"];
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
                // When disabled, the icon also gets a disabled attribute and its own disabled
                // class, so script and styling can tell the picker is off; enabling removes the
                // attribute.
                material_timepicker.Enabled = value;
                if (value == false)
                {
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

        #endregion

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The IDs are stored on the icon so client script that starts from an icon click
                // can find the fields it fills.
                img_time.Attributes.Add("material_timepickerID", material_timepicker.ClientID);
                img_time.Attributes.Add("hdn_timeID", material_timepicker.ClientID);
            }
        }
        #endregion
    }
}
