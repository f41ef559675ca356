/*
 * Code-behind for a checkbox filter menu. Its CheckBoxList is filled from a DataTable or one item
 * at a time, and every item gets the same checkbox class and margin. Callers read the checked
 * items back with GetSelectedItems or tick and untick them all at once. The submit and cancel
 * buttons each raise their own public event. TargetControl and the cancel button's ClientID are
 * written as attributes on the menu div, so they reach the rendered markup rather than server
 * state.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Data;

namespace Material_UI_Controls
{
    public partial class Material_CheckBox_Filter_v2 : System.Web.UI.UserControl
    {


        /// <summary>
        /// Kept as an attribute on the menu div, so the getter returns null until a value has been
        /// set.
        /// </summary>
        public string TargetControl
        {
            get
            {
                return div_check_filter_Menu.Attributes["TargetControl"];
            }
            set
            {
                div_check_filter_Menu.Attributes.Add("TargetControl", value);
            }
        }


        /// <summary>
        /// Write-only: the title goes straight into the label, and nothing here reads it back.
        /// </summary>
        public string FilterTitle
        {
            set
            {
                //set the control elements
                lbl_filter_title.Text = value;

            }
        }


        /// <summary>
        /// Clearing the selection and the items first means a second bind replaces the list rather
        /// than appending to it. A null table leaves the list empty, and a DBNull cell becomes an
        /// empty string through ToString.
        /// </summary>
        public void BindDataTable(DataTable dt, string DataTextField, string DataValueField)
        {
            //clearselection
            cbl_filter.ClearSelection();

            //clear items
            cbl_filter.Items.Clear();

            //Load DataTable
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    AddItem(dr[DataTextField].ToString(), dr[DataValueField].ToString());
                }

            }

        }

        /// <summary>
        /// Duplicate texts or values are not checked, so binding a table twice without clearing
        /// would double the entries.
        /// </summary>
        public void AddItem(string Text, string Value)
        {

            //set the control elements
            ListItem li = new ListItem(Text, Value);

            //set style
            li.Attributes.Add("class", "checkbox");
            li.Attributes.Add("Style", "margin-bottom: 14px;");

            //add item
            cbl_filter.Items.Add(li);
        }

        //gets the selecteditems
        public ListItemCollection GetSelectedItems()
        {
            // The result holds the same ListItem objects as the checkbox list, not copies; it is
            // empty when nothing is checked.
            ListItemCollection lit = new ListItemCollection();

            //loop through
            foreach (ListItem li in cbl_filter.Items)
            {
                if (li.Selected)
                {
                    lit.Add(li);
                }
            }

            return lit;
        }

        /// <summary>
        /// Styles are reapplied on every load, postbacks included. The cancel button ID is only
        /// written on the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //set control elements
            SetItemStyles();

            //check for no post back
            if (!Page.IsPostBack)
            {
                //button hide
                div_check_filter_Menu.Attributes.Add("btn_cancel_FilterID", btn_cancel_Filter.ClientID);

            }
        }

        /// <summary>
        /// ListItem attributes are not kept in view state, so items restored on postback would
        /// render without their class and margin unless they were added again here.
        /// </summary>
        protected void SetItemStyles()
        {
            foreach (ListItem li in cbl_filter.Items)
            {
                //set style
                li.Attributes.Add("class", "checkbox");
                li.Attributes.Add("Style", "margin-bottom: 14px;");
            }
        }

        //Check Filter Menu Submit Event
        public event EventHandler<EventArgs> SubmitfilterChanged;
        /// <summary>
        /// The sender and e passed in are ignored; subscribers always receive this control and
        /// EventArgs.Empty, and with no subscribers nothing happens.
        /// </summary>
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
            // Cancel follows the same path as submit but raises SubmitfilterCancled instead.
            OnCancelfilter(sender, e);
        }

        //selects or deselects all elements when selectall checkbox control is clicked
        public void SelectOrDeselectAllItems(bool isSelected)
        {
            //loop through checkboxlist
            foreach (ListItem li in cbl_filter.Items)
            {
                li.Selected = isSelected;
            }
        }

    }
}
