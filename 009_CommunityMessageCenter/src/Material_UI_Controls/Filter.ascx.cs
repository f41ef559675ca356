/*
 * Shows a titled radio-button list as a filter menu inside an update panel and reports the user's
 * choice through two events. A host fills the list with BindDataTable or AddItem and may preselect
 * an item with SetSelectedValue. When SubmitfilterChanged fires, the host reads GetSelectedValue;
 * SubmitfilterCancled fires from the cancel button. Item styling is reapplied on every load,
 * because ListItem attributes are not kept in view state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Material_UI_Controls.Utility;
using Telerik.Web.UI;

namespace Material_UI_Controls
{
    public partial class Material_RadioButton_Filter : System.Web.UI.UserControl
    {
        public string TargetControl
        {
            get
            {
                // The value is held as an attribute on the menu div, so it is rendered into that
                // div's HTML.
                return div_check_filter_Menu.Attributes["TargetControl"];
            }
            set
            {
                div_check_filter_Menu.Attributes.Add("TargetControl", value);
            }
        }

        public string FilterTitle
        {
            set
            {
                lbl_filter_title.Text = value;
            }
        }

        /// <summary>
        /// The list and its selection are always emptied first, so a null table leaves an empty
        /// list; each row adds one item through AddItem, with both columns read by name.
        /// </summary>
        public void BindDataTable(DataTable dt, String DataTextField, String DataValueField)
        {
            rbl_list.ClearSelection();
            rbl_list.Items.Clear();

            if (dt == null) return;
            foreach (DataRow dr in dt.Rows)
            {
                AddItem(dr[DataTextField].ToString(), dr[DataValueField].ToString());
            }
        }
        public void AddItem(string Text, string Value)
        {
            ListItem lItem = new ListItem(Text, Value);
            lItem.Attributes.Add("class", "radiobutton");
            lItem.Attributes.Add("Style", "margin-bottom: 14px;");
            rbl_list.Items.Add(lItem);

            up_filter_menu.Update();
        }

        public string GetSelectedValue()
        {
            return rbl_list.SelectedValue;
        }
        public void SetSelectedValue(string value)
        {
            // RadioButtonList throws ArgumentOutOfRangeException when the value matches none of
            // the existing items.
            rbl_list.SelectedValue = value;
            up_filter_menu.Update();
        }



        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, so existing items get 4px/10px margins; the 14px margin
            // from AddItem lasts only until the next load.
            SetItemStyles();

            if (!Page.IsPostBack)
            {
                // This is set only on the first request; HtmlControl attributes are backed by view
                // state, so the cancel button's client ID survives postbacks.
                div_check_filter_Menu.Attributes.Add("btn_cancel_FilterID", btn_cancel_Filter.ClientID);
            }
        }

        protected void SetItemStyles()
        {
            foreach (ListItem li in rbl_list.Items)
            {
                li.Attributes.Add("class", "radiobutton");
                li.Attributes.Add("Style", "margin-bottom: 4px; margin-top: 10px;");
            }
        }

        #region (Event) - Submit filter
        public event EventHandler<EventArgs> SubmitfilterChanged;
        /// <summary>
        /// The event is raised with this control as sender and empty args; the incoming sender and
        /// e are not passed on.
        /// </summary>
        public virtual void OnSubmitfilter(Object sender, EventArgs e)
        {
            if (SubmitfilterChanged != null)
            {
                SubmitfilterChanged(this, EventArgs.Empty);
            }
        }
        #endregion
        #region (Event) - btn_submit_filter clicked
        protected void btn_submit_filter_Click(object sender, EventArgs e)
        {
            OnSubmitfilter(sender, e);
        }
        #endregion
        #region (Event) - Cancel filter
        public event EventHandler<EventArgs> SubmitfilterCancled;
        public virtual void OnCancelfilter(Object sender, EventArgs e)
        {
            if (SubmitfilterCancled != null)
            {
                SubmitfilterCancled(this, EventArgs.Empty);
            }
        }
        #endregion
        #region (Event) - btn_cancel_Filter clicked
        protected void btn_cancel_Filter_Click(object sender, EventArgs e)
        {
            OnCancelfilter(sender, e);
        }
        #endregion



        public void Clear()
        {
            rbl_list.Items.Clear();
        }
    }
}
