using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Material_UI_Controls
{
    public partial class Material_DateRange_Filter_v3 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Calls Update on the update panel so the new attribute reaches the browser during a
        /// partial postback.
        /// </summary>
        public string TargetControl
        {
            get
            {
                return div_filter_Menu.Attributes["TargetControl"];
            }
            set
            {
                //set the property in the DIV
                div_filter_Menu.Attributes.Add("TargetControl", value);

                //update control
                up_filter_menu.Update();
            }
        }


        public string FilterTitle
        {
            set
            {
                //set the control elements
                lbl_filter_title.Text = value;

            }
        }


        public string from_Date
        {
            get
            {
                // An empty box gives an empty string; text that is not a date throws.
                string filter_date = "";

                //get the from date if it has a value
                if (txt_from_Date.Text.Length > 0)
                {
                    filter_date = DateTime.Parse(txt_from_Date.Text).ToString("MM/dd/yyyy");
                }

                return filter_date;
            }
            set
            {
                string filter_date = "";

                //get the from date if it has a value
                if (value.Length > 0)
                {
                    // The value is normalised to MM/dd/yyyy, e.g. "2020-1-9" is stored as
                    // "01/09/2020"; an empty value clears the box.
                    filter_date = DateTime.Parse(value).ToString("MM/dd/yyyy");
                }

                txt_from_Date.Text = filter_date;
            }
        }

        public string orig_from_Date
        {
            get
            {
                // The original dates are returned as they were set, without parsing or formatting.
                string orig_filter_date = hdn_orig_from_date.Text;

                return orig_filter_date;
            }
            set
            {
                //set value for the orig date
                hdn_orig_from_date.Text = value;
            }
        }


        public string to_Date
        {
            get
            {
                string filter_date = "";

                //get the to date if it has a value
                if (txt_to_Date.Text.Length > 0)
                {
                    filter_date = DateTime.Parse(txt_to_Date.Text).ToString("MM/dd/yyyy");
                }

                return filter_date;
            }
            set
            {
                string filter_date = "";

                //get the to date if it has a value
                if (value.Length > 0)
                {
                    // Same rule as from_Date: empty clears, anything else must parse as a date or
                    // it throws.
                    filter_date = DateTime.Parse(value).ToString("MM/dd/yyyy");
                }


                txt_to_Date.Text = filter_date;
            }
        }

        public string orig_to_Date
        {
            get
            {
                string orig_filter_date = hdn_orig_to_date.Text;

                return orig_filter_date;
            }
            set
            {
                //set value for the orig date
                hdn_orig_to_date.Text = value;
            }
        }

        public string Placeholder_From_Date_Text
        {
            get
            {
                // Return value of the attribute.
                return material_datepicker_label_from.Attributes["data-content"];
            }
            set
            {
                //set placeholder
                txt_from_Date.Attributes.Add("Placeholder", value);

                //set value within Attributes
                material_datepicker_label_from.Attributes.Add("data-content", value);

               //add text
                material_datepicker_label_from.Text = value;

            }
        }

        public string Placeholder_To_Date_Text
        {
            get
            {
                // Return value of the attribute.
                return material_datepicker_label_to.Attributes["data-content"];
            }
            set
            {
                //set placeholder
                txt_to_Date.Attributes.Add("Placeholder", value);

                //set value within Attributes
                material_datepicker_label_to.Attributes.Add("data-content", value);

                //add text
                material_datepicker_label_to.Text = value;

            }
        }

        /// <summary>
        /// method to set the max date string
        /// </summary>
        public string MaxDate
        {
            set
            {
                //set value for max
                hdn_maxDate.Value = value;
            }
        }

        /// <summary>
        /// method to set the min date string
        /// </summary>
        public string MinDate
        {
            set
            {
                //set value for min
                hdn_minDate.Value = value;
            }
        }

        /// <summary>
        /// method to set the max Year string for generating the DatePicker Date list
        /// </summary>
        public string MaxYear
        {
            set
            {
                //set value for max year
                hdn_maxYear.Value = value;
            }
        }

        /// <summary>
        /// MEthod to set the minimum Year for generating the Datepicker Date list
        /// </summary>
        public string MinYear
        {
            set
            {
                //set value for min year
                hdn_minYear.Value = value;
            }
        }

        /// <summary>
        /// Method to set from textbox enabled value
        /// </summary>
        public bool from_Date_Enabled
        {
            get
            {
                return txt_from_Date.Enabled;
            }
            set
            {
                txt_from_Date.Enabled = value;

                // The second CssClass assignment overwrites the first, and setting true leaves the
                // class as it was.
                if (!value)
                {
                    //change selected date textbox
                    txt_from_Date.CssClass = "textbox disabled";

                    //change label styling
                    txt_from_Date.CssClass = "floating_label_box disabled";
                }
            }
        }

        /// <summary>
        /// Method to set to textbox enabled value
        /// </summary>
        public bool to_Date_Enabled
        {
            get
            {
                return txt_to_Date.Enabled;
            }
            set
            {
                txt_to_Date.Enabled = value;

                // Same overwrite as the from-date box: only "floating_label_box disabled" remains.
                if (!value)
                {
                    //change selected date textbox
                    txt_to_Date.CssClass = "textbox disabled";

                    //change label styling
                    txt_to_Date.CssClass = "floating_label_box disabled";
                }
            }
        }

        /// <summary>
        /// Method to set default language
        /// </summary>
        public string DefaultLanguage
        {
            get
            {
                return div_filter_Menu.Attributes["Language"];
            }
            set
            {
                // value.ToString throws if value is null.
                div_filter_Menu.Attributes.Add("Language", value.ToString());
            }
        }

        /// <summary>
        /// Method to set onkeyup attribute for from date
        /// </summary>
        public string from_Date_OnKeyUp
        {
            set
            {
                txt_from_Date.Attributes.Add("onkeyup", value);
            }
        }

        /// <summary>
        /// Method to set onkeyup attribute for to date
        /// </summary>
        public string to_Date_OnKeyUp
        {
            set
            {
                txt_to_Date.Attributes.Add("onkeyup", value);
            }
        }

        //Check Filter Menu Submit Event
        public event EventHandler<EventArgs> SubmitfilterChanged;
        public virtual void OnSubmitfilter(object sender, EventArgs e)
        {
            //Securely run the eventhandler
            if (SubmitfilterChanged != null)
            {
                SubmitfilterChanged(this, EventArgs.Empty);
            }
        }

        //Button click event
        protected void btn_submit_filter_Click(object sender, EventArgs e)
        {
            OnSubmitfilter(sender, e);
        }


        //Check Filter Menu Cancel Event
        public event EventHandler<EventArgs> SubmitfilterCancled;
        public virtual void OnCancelfilter(object sender, EventArgs e)
        {
            //Securely run the eventhandler
            if (SubmitfilterCancled != null)
            {
                SubmitfilterCancled(this, EventArgs.Empty);
            }
        }


        //Button cancel click event
        protected void btn_cancel_Filter_Click(object sender, EventArgs e)
        {
            OnCancelfilter(sender, e);
        }


        protected void Page_Load(object sender, EventArgs e)
        {


            //check for no post back
            if (!Page.IsPostBack)
            {
                //set submit button trigger
                btn_submit_filter.OnClientClick = "return Validate_Date_Filter('" + txt_from_Date.ClientID + "', '" + txt_to_Date.ClientID + "');";

                //button hide
                div_filter_Menu.Attributes.Add("btn_cancel_FilterID", btn_cancel_Filter.ClientID);

                //max date calendar back date
                div_filter_Menu.Attributes.Add("hdn_maxDateID", hdn_maxDate.ClientID);

                //min date calendar back date
                div_filter_Menu.Attributes.Add("hdn_minDateID", hdn_minDate.ClientID);

                //attributes for primary date picker
                //Original from date
                div_filter_Menu.Attributes.Add("hdn_orig_from_dateID", hdn_orig_from_date.ClientID);

                //From Date image
                div_filter_Menu.Attributes.Add("img_from_dateID", img_from_date.ClientID);

                //From Datepicker
                div_filter_Menu.Attributes.Add("hdn_from_dateID", txt_from_Date.ClientID);

                //From Textbox
                div_filter_Menu.Attributes.Add("txt_from_DateID", txt_from_Date.ClientID);


                //attributes for secondary date picker
                //Original to date
                div_filter_Menu.Attributes.Add("hdn_orig_to_dateID", hdn_orig_to_date.ClientID);

                //To Date image
                div_filter_Menu.Attributes.Add("img_to_dateID", img_to_date.ClientID);

                //To Datepicker
                div_filter_Menu.Attributes.Add("hdn_to_dateID", txt_to_Date.ClientID);

                //To Textbox
                div_filter_Menu.Attributes.Add("txt_to_DateID", txt_to_Date.ClientID);
            }
        }
    }
}
