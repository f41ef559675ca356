/*
 * Provides a filter menu with a checkbox list, a radio button list and a from/to date range. The
 * host fills the lists with the Bind and Add methods and reads choices back through
 * GetSelectedItems, GetSelectedValue and the date properties. Submit and cancel are reported
 * through SubmitfilterChanged and SubmitfilterCancled. On first load the client IDs of the inner
 * controls are written onto div_filter_Menu as attributes, so client script can find the date
 * inputs, limits and cancel button. Dates passing through the date properties are reformatted to
 * MM/dd/yyyy.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Material_UI_Controls
{
    public partial class Material_Multi_Filter : System.Web.UI.UserControl
    {
        /// <summary>
        /// The target is kept as an attribute on the menu div, where client script can read it.
        /// </summary>
        public string TargetControl { get { return div_filter_Menu.Attributes["TargetControl"]; } set { div_filter_Menu.Attributes.Add("TargetControl", value); } }

        // -----------------------------------
        // If you want to change the title of the filter box.
        public string FilterTitle { set { lbl_filter_title.Text = value; } }

        // -----------------------------------           
        public string from_Date { get { string myVal = ""; if (txt_from_Date.Text.Length > 0) { myVal = DateTime.Parse(txt_from_Date.Text).ToString("MM/dd/yyyy"); } return myVal; } set { string myVal = ""; if (value.Length > 0) { myVal = DateTime.Parse(value).ToString("MM/dd/yyyy"); } txt_from_Date.Text = myVal; } }
        //-------------------
        public string orig_from_Date { get { return hdn_orig_from_date.Text; } set { hdn_orig_from_date.Text = value; } }
        //-------------------
        public string to_Date { get { string myVal = ""; if (txt_to_Date.Text.Length > 0) { myVal = DateTime.Parse(txt_to_Date.Text).ToString("MM/dd/yyyy"); } return myVal; } set { string myVal = ""; if (value.Length > 0) { myVal = DateTime.Parse(value).ToString("MM/dd/yyyy"); } txt_to_Date.Text = myVal; } }
        //-------------------
        public string orig_to_Date { get { return hdn_orig_to_date.Text; } set { hdn_orig_to_date.Text = value; } }

        /// <summary>
        /// The setter writes the text to the textbox placeholder, the label's data-content
        /// attribute and the label text. The getter reads only data-content.
        /// </summary>
        public string Placeholder_From_Date_Text { get { return material_datepicker_label_from.Attributes["data-content"]; } set { txt_from_Date.Attributes.Add("Placeholder", value); material_datepicker_label_from.Attributes.Add("data-content", value); material_datepicker_label_from.Text = value; } }
        public string Placeholder_To_Date_Text { get { return material_datepicker_label_to.Attributes["data-content"]; } set { txt_to_Date.Attributes.Add("Placeholder", value); material_datepicker_label_to.Attributes.Add("data-content", value); material_datepicker_label_to.Text = value; } }

        /// <summary>
        /// These limits go into hidden fields whose client IDs Page_Load hands to client script.
        /// </summary>
        public string MaxDate { set { hdn_maxDate.Value = value; } }
        public string MinDate { set { hdn_minDate.Value = value; } }
        public string MaxYear { set { hdn_maxYear.Value = value; } }
        public string MinYear { set { hdn_minYear.Value = value; } }
        //-------------------
        public bool from_Date_Enabled
        {
            get { return txt_from_Date.Enabled; }
            set
            {
                // Only disabling changes the CSS class. Setting true again re-enables the box but
                // does not restore the earlier class.
                txt_from_Date.Enabled = value;
                if (!value)
                {
                    txt_from_Date.CssClass = "textbox disabled";
                    txt_from_Date.CssClass = "floating_label_box disabled";
                }
            }
        }
        //-------------------
        public bool to_Date_Enabled
        {
            get { return txt_to_Date.Enabled; }
            set
            {
                // Follows the same rule as from_Date_Enabled: only disabling changes the class.
                txt_to_Date.Enabled = value;
                if (!value)
                {
                    txt_to_Date.CssClass = "textbox disabled";
                    txt_to_Date.CssClass = "floating_label_box disabled";
                }
            }
        }
        //-------------------
        public string from_Date_OnKeyUp { set { txt_from_Date.Attributes.Add("onkeyup", value); } }
        /// <summary>
        /// The value is raw client script attached to the to-date box's keyup attribute.
        /// </summary>
        public string to_Date_OnKeyUp { set { txt_to_Date.Attributes.Add("onkeyup", value); } }

        //Use this function to fill a checkboxlist from a DataTable     
        public void BindDataTableCheckBoxList(DataTable dt, string DataTextField, string DataValueField)
        {
            // Clearing first means each call replaces the list instead of adding to it. A null
            // table leaves the list empty. The named columns must exist in the table.
            cbl_filter.ClearSelection();
            cbl_filter.Items.Clear();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    AddCheckBoxItem(dr[DataTextField].ToString(), dr[DataValueField].ToString());
                }
            }

        }
        //--------------------------------
        public void AddCheckBoxItem(String Text, String Value)
        {
            ListItem p_item = new ListItem(Text, Value);
            // Styles are set here for new items, and SetItemStyles applies them again on each
            // load.
            p_item.Attributes.Add("class", "checkbox text_zenretix_body_medium");
            p_item.Attributes.Add("Style", "margin-bottom: 14px;");

            cbl_filter.Items.Add(p_item);
        }
        //-------------------- RadioButtonList
        //Use this function to fill a RadioButtonList from a DataTable     
        public void BindDataTableRadioButtonList(DataTable dt, string DataTextField, string DataValueField)
        {
            rbl_list.ClearSelection();
            rbl_list.Items.Clear();
            if (dt != null)
            {
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Each row becomes one radio item through AddRadioButtoItem.
                    AddRadioButtoItem(dr[DataTextField].ToString(), dr[DataValueField].ToString());
                }
            }

        }
        //--------------------------------
        public void AddRadioButtoItem(String Text, String Value)
        {
            ListItem p_item = new ListItem(Text, Value);
            p_item.Attributes.Add("class", "radiobutton");
            p_item.Attributes.Add("Style", "margin-bottom: 14px;");

            rbl_list.Items.Add(p_item);
            // Unlike the checkbox version, each added radio item also refreshes the menu's update
            // panel.
            up_filter_menu.Update();
        }

        //--------------
        public ListItemCollection GetSelectedItems()
        {
            // The returned collection holds the same ListItem objects as the checkbox list, and is
            // empty when nothing is checked.
            ListItemCollection itms = new ListItemCollection();


            foreach (ListItem item in cbl_filter.Items)
            {
                if (item.Selected)
                {
                    itms.Add(item);

                }
            }

            return itms;

        }
        public string GetSelectedValue() 
        {
            // Returns an empty string when no radio item is selected.
            return rbl_list.SelectedValue;
        }       
        public void SetSelectedValue(string Value)
        {
            rbl_list.SelectedValue = Value;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            //Setting CheckBoxListItem styles
            SetItemStyles();

            // Attributes and OnClientClick are kept in view state, so writing them on the first
            // request is enough for later postbacks.
            if (!this.Page.IsPostBack)
            {
                //Passing in the clientID of the Cancel button so we can call the 'Click' event when a blanket is clicked
                div_filter_Menu.Attributes.Add("btn_cancel_FilterID", btn_cancel_Filter.ClientID);

                //Adding the validation function to the Submit button
                btn_submit_filter.OnClientClick = "return Validate_Date_Multi_Fitler('" + txt_from_Date.ClientID + "', '" + txt_to_Date.ClientID + "');";

                //--- Create all these client ID's for the datepicker in JavaScript ----------------
                div_filter_Menu.Attributes.Add("hdn_maxDateID", hdn_maxDate.ClientID);
                // Both hdn_from_dateID and txt_from_DateID below point at the same from-date
                // textbox, and the to-date pair works the same way.
                div_filter_Menu.Attributes.Add("hdn_minDateID", hdn_minDate.ClientID);
                //---  From Date --------------
                div_filter_Menu.Attributes.Add("hdn_orig_from_dateID", hdn_orig_from_date.ClientID);
                div_filter_Menu.Attributes.Add("img_from_dateID", img_from_date.ClientID);
                div_filter_Menu.Attributes.Add("hdn_from_dateID", txt_from_Date.ClientID);
                div_filter_Menu.Attributes.Add("txt_from_DateID", txt_from_Date.ClientID);
                //---  To Date --------------
                div_filter_Menu.Attributes.Add("hdn_orig_to_dateID", hdn_orig_to_date.ClientID);
                div_filter_Menu.Attributes.Add("img_to_dateID", img_to_date.ClientID);
                div_filter_Menu.Attributes.Add("hdn_to_dateID", txt_to_Date.ClientID);
                div_filter_Menu.Attributes.Add("txt_to_DateID", txt_to_Date.ClientID);

                //------------------
            }
        }

        /// <summary>
        /// ListItem attributes are not kept in view state, so the item class and margin must be
        /// applied again on every load, postbacks included.
        /// </summary>
        protected void SetItemStyles()
        {
            foreach (ListItem item in cbl_filter.Items)
            {
                item.Attributes.Add("class", "checkbox text_zenretix_body_medium");
                item.Attributes.Add("Style", "margin-bottom: 14px;");
            }
            foreach (ListItem item in rbl_list.Items) 
            {
                item.Attributes.Add("class", "radiobutton");
                item.Attributes.Add("Style", "margin-bottom: 14px;");
            }
        }

        //-------------------- Submit Button  ----------------------------
        public event EventHandler<EventArgs> SubmitfilterChanged;
        /// <summary>
        /// The event goes out with this control as sender and empty arguments, so the original
        /// sender and args are not passed on. The cancel button turns into "Reset" only when a
        /// handler is attached.
        /// </summary>
        public virtual void OnSubmitfilter(object sender, EventArgs e)
        {
            if (SubmitfilterChanged != null)
            {
                SubmitfilterChanged(this, System.EventArgs.Empty);
                // toggle the cancel button
                btn_cancel_Filter.Text = "Reset";
            }
        }
        protected void btn_submit_filter_Click(object sender, EventArgs e)
        {
            OnSubmitfilter(sender, e);
        }

        //-------------------- Cancel Button  ----------------------------
        public event EventHandler<EventArgs> SubmitfilterCancled;
        /// <summary>
        /// Works like OnSubmitfilter and puts the button text back to "Cancel", again only when a
        /// handler is attached.
        /// </summary>
        public virtual void OnCancelfilter(object sender, EventArgs e)
        {
            if (SubmitfilterCancled != null)
            {
                SubmitfilterCancled(this, System.EventArgs.Empty);
                // toggle the cancel button
                btn_cancel_Filter.Text = "Cancel";
            }
        }
        protected void btn_cancel_Filter_Click(object sender, EventArgs e)
        {
            OnCancelfilter(sender, e);
        }
        //-------------------------
        public void SelectOrDeselectAllItems(Boolean isSelected)
        {
            // Passing false clears every checkbox and true checks every one.
            ListItemCollection items = cbl_filter.Items;
            foreach (ListItem item in items)
            {
                item.Selected = isSelected;
            }
        }
        public void SelectOrDeselectAllRadioButtonItems(Boolean isSelected)
        {
            ListItemCollection items = rbl_list.Items;
            foreach (ListItem item in items)
            {
                item.Selected = isSelected;
            }
        }
        public void SelectFirstRadioButtonItem()
        {
            // Does nothing on an empty list, so it is safe to call before any items are bound.
            if (rbl_list.Items.Count > 0)
                rbl_list.Items[0].Selected = true;
        }
        //-------------------------



    }
}
