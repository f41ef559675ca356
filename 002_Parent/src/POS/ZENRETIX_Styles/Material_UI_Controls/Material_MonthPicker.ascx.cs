using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using LantaVo;
using System.Web.Services;

namespace POS.ZENRETIX_Styles.Material_UI_Controls
{
    public partial class Material_MonthPicker : System.Web.UI.UserControl
    {

        /// <summary>
        /// Method to set/get the SelectedDate
        /// </summary>
        public string SelectedDate
        {
            // Throws if the text box is empty or not a date; it does not return an empty string.
            get
            {
                // Any format DateTime.Parse accepts is normalised, e.g. "2016-03-05" becomes
                // "03/05/2016".
                return DateTime.Parse(material_monthpicker.Text).ToString("MM/dd/yyyy");
            }
            set
            {
                string new_value = value;

                // An empty value clears the box; anything else must parse as a date or the setter
                // throws.
                if(value.Length > 0)
                {
                     new_value = DateTime.Parse(value).ToString("MM/dd/yyyy");
                }

                material_monthpicker.Text = new_value;
            }
        }

        /// <summary>
        /// method to set the max date string
        /// </summary>
        public string MaxDate
        {
            set
            {
                hdn_maxDate.Value = value;
            }
        }

        /// <summary>
        /// MEthod to set the minimum date
        /// </summary>
        public string MinDate
        {
            set
            {
                hdn_minDate.Value = value;
            }
        }

        public string Placeholder
        {
            get
            {
                // Return value of the attribute.
                return material_monthpicker.Attributes["Placeholder"];
            }
            set
            {
                //set value within Attributes
                material_monthpicker.Attributes.Add("Placeholder", value);

            }
        }


        public string Placeholder_Text
        {
            get
            {
                // Return value of the attribute.
                return material_monthpicker_label.Attributes["data-content"];
            }
            // Sets the placeholder, the data-content attribute and the label text together so they
            // stay the same.
            set
            {
                //set placeholder
                material_monthpicker.Attributes.Add("Placeholder", value);

                //set value within Attributes
                material_monthpicker_label.Attributes.Add("data-content", value);

                //Obtain is required attribute
                if (!IsRequired)
                {
                    //add text
                    material_monthpicker_label.Text = value;
                }

                else 
                {
                    //add text and placeholder for validator
                    material_monthpicker_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        public bool IsRequired
        {
            get
            {
                return Convert.ToBoolean(material_monthpicker_label.Attributes["IsRequired"]);
            }
            // Setting false does nothing; a required mark once added is never removed here.
            set
            {
                if (value)
                {
                    //set value within Attributes
                    material_monthpicker_label.Attributes.Add("IsRequired", value.ToString());

                    // Needs data-content already set by Placeholder_Text; if it is missing this
                    // line throws.
                    string placeholder_text = material_monthpicker_label.Attributes["data-content"].ToString();

                    material_monthpicker_label.Text = placeholder_text + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
        }

        public string Height
        {
            set
            {
                string height = value.ToString();

                // Takes the digits only and subtracts 18, e.g. "58px" becomes 40px; input with no
                // digits throws.
                int integer_height = int.Parse(System.Text.RegularExpressions.Regex.Replace(height, "[^0-9]", "")) - 18;

                //text box height
                material_monthpicker.Attributes.CssStyle.Add("height", integer_height.ToString() + "px !important");
                
            }
        }

        /// <summary>
        /// Method to set width of material date picker
        /// </summary>
        public string Width
        {
            set
            {
                string width = value.ToString();

                // Digits only less 4, e.g. "200px" becomes 196px.
                int integer_width = int.Parse(System.Text.RegularExpressions.Regex.Replace(width, "[^0-9]", "")) - 4;

                //setting the width for the material date picker control
                material_monthpicker.Attributes.CssStyle.Add("width", integer_width.ToString() + "px");

            }
        }

        /// <summary>
        /// Method to set the text box mode
        /// </summary>
        public System.Web.UI.WebControls.TextBoxMode TextMode
        {
            set
            {
                material_monthpicker.TextMode = value;
            }

        }


        /// <summary>
        /// Method to set  the enabled property of the control
        /// </summary>
        public bool Enabled
        {
            get
            {
                return material_monthpicker.Enabled;
            }
            set
            {
                material_monthpicker.Enabled = value;

                // Both lines set CssClass, so the second overwrites the first; setting true does
                // not restore the earlier class.
                if (!value)
                {
                    //change selected date textbox
                    material_monthpicker.CssClass = "textbox disabled";

                    //change label styling
                    material_monthpicker.CssClass = "floating_label_box disabled";
                }
            }
        }

        /// <summary>
        /// Method to set onkeyup attribute
        /// </summary>
        public string OnKeyUp
        {
            set
            {
                material_monthpicker.Attributes.Add("onkeyup", value);
            }
        }


        /// <summary>
        /// Gets and sets boolean of whether allowing manual entry of date or not
        /// </summary>
        public bool IsAllowDateEntry
        {
            get
            {
                return Convert.ToBoolean(img_month.Attributes["AllowDateEntry"]);
            }
            // Stored as a "True"/"False" attribute on the image, where the getter reads it back.
            set
            {
               img_month.Attributes.Add("AllowDateEntry", value.ToString());
            }
        }

        //Method to load user control
        protected void Page_Load(object sender, EventArgs e)
        {

            // Attributes set on the first load are kept in view state for postbacks; the client
            // script finds the inner controls through these client IDs.
            if (!Page.IsPostBack)
            {
                //add html attribute to image for date picker ID
                img_month.Attributes.Add("material_datepickerID", material_monthpicker.ClientID);

                //add html attribute to image for month ID
                img_month.Attributes.Add("hdn_monthID", material_monthpicker.ClientID);

                //add html attribute to image for max date picker ID
                img_month.Attributes.Add("hdn_maxDateID", hdn_maxDate.ClientID);

                //add html attribute to image for min date picker ID
                img_month.Attributes.Add("hdn_minDateID", hdn_minDate.ClientID);
            }
        }
    }
}
