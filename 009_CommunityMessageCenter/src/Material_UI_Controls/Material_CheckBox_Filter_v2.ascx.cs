/*
 * Wraps a CheckBoxList in a filter menu. Callers fill it with BindDataTable or AddItem, read the
 * checked entries with GetSelectedItems, and listen for SubmitfilterChanged or
 * SubmitfilterCancled, which the submit and cancel buttons raise. The target control and the
 * cancel button's client id are stored as attributes on the menu div.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Material_UI_Controls
{
    public partial class Material_CheckBox_Filter_v2 : System.Web.UI.UserControl
    {
        public string TargetControl
        {
            get { return div_check_filter_Menu.Attributes["TargetControl"]; }
            set
            {
                div_check_filter_Menu.Attributes.Add("TargetControl", value);
            }
        }

        public string FilterTitle { set { lbl_filter_title.Text = value; } }

        public void BindDataTable(System.Data.DataTable dt, string DataTextField, string DataValueField)
        {
            cbl_filter.ClearSelection();
            cbl_filter.Items.Clear();
            // A null table leaves the list empty. Each field goes through ToString, so a DBNull
            // value becomes an empty string.
            if (dt != null)
                foreach (System.Data.DataRow dr in dt.Rows)
                    AddItem(dr[DataTextField].ToString(), dr[DataValueField].ToString());
        }

        public void AddItem(string Text, string Value)
        {
            ListItem chkbox = new ListItem(Text, Value);

            chkbox.Attributes.Add("class", "checkbox");
            chkbox.Attributes.Add("Style", "margin-bottom: 14px;");

            cbl_filter.Items.Add(chkbox);
        }

        public ListItemCollection GetSelectedItems()
        {
            // Holds the same ListItem objects rather than copies, so changing an item here changes
            // the checkbox itself.
            ListItemCollection ret_value = new ListItemCollection();

            foreach (ListItem checkbox in cbl_filter.Items)
                if (checkbox.Selected)
                    ret_value.Add(checkbox);

            return ret_value;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            //Attach checkbox styles so when this control is active in a modal window it will be displayed correctly

            SetItemStyles();

            if (!this.Page.IsPostBack)
            {
                div_check_filter_Menu.Attributes.Add("btn_cancel_FilterID", btn_cancel_Filter.ClientID);
            }
        }

        /// <summary>
        /// Runs on every load, postbacks included, because ListItem attributes are not kept in view
        /// state and would otherwise be lost after a postback.
        /// </summary>
        protected void SetItemStyles()
        {
            foreach (ListItem checkbox in cbl_filter.Items)
            {
                checkbox.Attributes.Add("class", "checkbox");
                checkbox.Attributes.Add("Style", "margin-bottom: 14px;");
            }
        }

        public event EventHandler<EventArgs> SubmitfilterChanged;

        public virtual void OnSubmitfilter(object sender, EventArgs e)
        {
            if (SubmitfilterChanged != null)
                //Call any outside listeners through event system. Wil give the containing page everything it needs to access the control's current state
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
        /// Only changes each item's checked state and raises no event.
        /// </summary>
        public void SelectOrDeselectAllItems(bool isSelected) {
            foreach (ListItem checkbox in cbl_filter.Items)
                checkbox.Selected = isSelected;
        }
    }
}
