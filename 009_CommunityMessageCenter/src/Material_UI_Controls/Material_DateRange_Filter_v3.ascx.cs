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
        /// Setting the target refreshes the update panel so the new attribute reaches the client
        /// during a partial postback.
        /// </summary>
        public string TargetControl
        {
            get { return div_filter_Menu.Attributes["TargetControl"]; }
            set { div_filter_Menu.Attributes.Add("TargetControl", value); up_filter_menu.Update(); }
        }
        
        public string FilterTitle { set { lbl_filter_title.Text = value; } }

        public string from_Date
        {
            // Normalizes the typed text to MM/dd/yyyy, for example "2024-03-05" becomes
            // "03/05/2024". Empty text gives an empty string, and text that cannot be parsed
            // throws FormatException. Parsing uses the server's current culture.
            get
            {
                string ret_value = "";
                if (txt_from_Date.Text.Length > 0) { ret_value = DateTime.Parse(txt_from_Date.Text).ToString("MM/dd/yyyy"); }
                return ret_value;
            }
            // Same normalization as the getter. A null value throws on Length, and an empty string
            // clears the textbox.
            set
            {
                string ret_value = "";
                //make sure there is actually text to pass through
                if (value.Length > 0) { ret_value = DateTime.Parse(value).ToString("MM/dd/yyyy"); }
                txt_from_Date.Text = ret_value;
            }
        }

        /// <summary>
        /// Holds the starting from date in a hidden textbox so the client script can restore it; it
        /// is stored exactly as given, without normalizing.
        /// </summary>
        public string orig_from_Date
        {
            get { return hdn_orig_from_date.Text; }
            set { hdn_orig_from_date.Text = value; }
        }

        /// <summary>
        /// Same parsing and format rules as from_Date, applied to the to date.
        /// </summary>
        public string to_Date
        {
            get
            {
                string ret_value = "";
                if (txt_to_Date.Text.Length > 0) { ret_value = DateTime.Parse(txt_to_Date.Text).ToString("MM/dd/yyyy"); }
                return ret_value;
            }
            set
            {
                string ret_value = "";
                //make sure there is actually text to pass through
                if (value.Length > 0) { ret_value = DateTime.Parse(value).ToString("MM/dd/yyyy"); }
                txt_to_Date.Text = ret_value;
            }
        }

        public string orig_to_Date
        {
            get { return hdn_orig_to_date.Text; }
            set { hdn_orig_to_date.Text = value; }
        }

        public string Placeholder_From_Date_Text { get { return material_datepicker_label_from.Attributes["data-content"]; } set { txt_from_Date.Attributes.Add("Placeholder", value); material_datepicker_label_from.Attributes.Add("data-content", value); material_datepicker_label_from.Text = value; } }
        public string Placeholder_To_Date_Text { get { return material_datepicker_label_to.Attributes["data-content"]; } set { txt_to_Date.Attributes.Add("Placeholder", value); material_datepicker_label_to.Attributes.Add("data-content", value); material_datepicker_label_to.Text = value; } }
        /// <summary>
        /// These four values are passed to the client date picker unchanged through hidden fields,
        /// and no server code here checks them.
        /// </summary>
        public string MaxDate { set { hdn_maxDate.Value = value; } }
        public string MinDate { set { hdn_minDate.Value = value; } }
        public string MaxYear { set { hdn_maxYear.Value = value; } }
        public string MinYear { set { hdn_minYear.Value = value; } }

        //This will allow for support of setting from date as read-only if need be
        public bool from_Date_Enabled {
            get { return txt_from_Date.Enabled; }
            set {
                txt_from_Date.Enabled = value;
                if (!value)
                {
                    txt_from_Date.CssClass = "textbox disabled";
                    txt_from_Date.CssClass = "floating_label_box disabled";
                }
            }
        }

        //This will allow for support of setting to date as read-only if need be
        public bool to_Date_Enabled
        {
            get { return txt_to_Date.Enabled; }
            set
            {
                txt_to_Date.Enabled = value;
                if (!value)
                {
                    txt_to_Date.CssClass = "textbox disabled";
                    txt_to_Date.CssClass = "floating_label_box disabled";
                }
            }
        }

        //This allows use to set the control's language by the calling page
            //means the user selected another language
        public string DefaultLanguage
        {
            // A null value throws on ToString in the setter.
            get { return div_filter_Menu.Attributes["Language"]; }
            set { div_filter_Menu.Attributes.Add("Language", value.ToString()); }
        }

        //Attach onkeyup functionality for textboxes so that when user types in a date, the from and to dates will adjust appropriatly
            //don't need the rest of the modifications because the format is already smooth
        public string from_Date_OnKeyUp { set { txt_from_Date.Attributes.Add("onkeyup", value); } }
        public string to_Date_OnKeyUp { set { txt_to_Date.Attributes.Add("onkeyup", value); } }


        public event EventHandler<EventArgs> SubmitfilterChanged;

        public virtual void OnSubmitfilter(object sender, EventArgs e)
        {
            if (SubmitfilterChanged != null)
                SubmitfilterChanged(this, EventArgs.Empty);
        }

        protected void btn_submit_filter_Click(object sender, EventArgs e)
        {
            OnSubmitfilter(sender, e);
        }

        public event EventHandler<EventArgs> SubmitfilterCancled;

        public virtual void OnCancelfilter(object sender, EventArgs e)
        {
            if (SubmitfilterCancled != null)
                SubmitfilterCancled(this, EventArgs.Empty);
        }

        protected void btn_cancel_Filter_Click(object sender, EventArgs e)
        {
            OnCancelfilter(sender, e);
        }

        /// <summary>
        /// The client-side validation hook is only attached on the first load. It is expected to
        /// persist through the button's state on later postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                //even if this control is hidden, need to use client code to validate date ranges
                    //this is id of control so easier to jsut call it once here than add to inidivual calls everywhere this control is used since AddAttributeToRender doesn't work here
                btn_submit_filter.OnClientClick = "return Validate_Date_Filter('" + txt_from_Date.ClientID + "', '" + txt_to_Date.ClientID + "');";

                // The client script finds the child elements through these client IDs stored on
                // the menu div. Both the hdn_ and txt_ keys for each date point to the visible
                // textbox.
                div_filter_Menu.Attributes.Add("btn_cancel_FilterID", btn_cancel_Filter.ClientID);
                div_filter_Menu.Attributes.Add("hdn_maxDateID", hdn_maxDate.ClientID);
                div_filter_Menu.Attributes.Add("hdn_minDateID", hdn_minDate.ClientID);
                div_filter_Menu.Attributes.Add("hdn_orig_from_dateID", hdn_orig_from_date.ClientID);
                div_filter_Menu.Attributes.Add("img_from_dateID", img_from_date.ClientID);
                div_filter_Menu.Attributes.Add("hdn_from_dateID", txt_from_Date.ClientID);
                div_filter_Menu.Attributes.Add("txt_from_DateID", txt_from_Date.ClientID);
                div_filter_Menu.Attributes.Add("hdn_orig_to_dateID", hdn_orig_to_date.ClientID);
                div_filter_Menu.Attributes.Add("img_to_dateID", img_to_date.ClientID);
                div_filter_Menu.Attributes.Add("hdn_to_dateID", txt_to_Date.ClientID);
                div_filter_Menu.Attributes.Add("txt_to_DateID", txt_to_Date.ClientID);
            }
        }
    }
}
