/*
 * Wraps one server-side DropDownList and its floating label as a reusable user control, so pages
 * set styling, items and selection through properties that forward to the inner list. Items arrive
 * either one at a time through AddItem or in bulk through BindDataTable, and the selection can be
 * set by value, index or display text. When the inner list reports a selection change, its handler
 * re-raises it to the page as DrpChange.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_DropDownList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Replaces the list's whole CSS class. Only the exact value "login_masterdropdownlist"
        /// also switches the label to its login style, and no other value resets the label.
        /// </summary>
        public string Css
        {
            set
            {
                material_DropDownList.CssClass = value;

                if (value == "login_masterdropdownlist")
                {
                    material_DropDownList_label.CssClass = "login_floating_label_box";
                }
            }
            get
            {
                return material_DropDownList.CssClass;
            }
        }
        public bool AutoPostBack
        {
            set
            {
                material_DropDownList.AutoPostBack = value;
            }
            get
            {
                return material_DropDownList.AutoPostBack;
            }
        }
        /// <summary>
        /// One text feeds three places: the label's data-content attribute, which the getter reads
        /// back; the visible label text; and the list's aria-label for screen readers.
        /// </summary>
        public string Placeholder_Text
        {
            set
            {
                material_DropDownList_label.Attributes["data-content"] = value;
                material_DropDownList_label.Text = value;
                material_DropDownList.Attributes["aria-label"] = value;
            }
            get
            {
                return material_DropDownList_label.Attributes["data-content"];
            }
        }
        /// <summary>
        /// ListControl.Text reads and writes the selected value, so despite the name this selects
        /// the item whose value matches rather than changing any label.
        /// </summary>
        public string LabelText
        {
            set
            {
                material_DropDownList.Text = value;
            }
            get
            {
                return material_DropDownList.Text;
            }
        }
        /// <summary>
        /// Only disabling rewrites the CSS classes of list and label. Enabling again leaves
        /// whichever classes are present.
        /// </summary>
        public bool Enabled
        {
            set
            {
                material_DropDownList.Enabled = value;

                if (value == false)
                {
                    material_DropDownList.CssClass = "masterdropdownlist disabled";
                    material_DropDownList_label.CssClass = "floating_label_box disabled";
                }
            }
            get
            {
                return material_DropDownList.Enabled;
            }
        }
        public Int32 Count
        {
            get
            {
                return material_DropDownList.Items.Count;
            }
        }
        public ListItemCollection Items
        {
            get
            {
                return material_DropDownList.Items;
            }
        }
        public System.Drawing.Color BackColor
        {
            set
            {
                material_DropDownList.BackColor = value;
            }
            get
            {
                return material_DropDownList.BackColor;
            }
        }
        /// <summary>
        /// Write-only switch: assigning true empties the items, and false does nothing.
        /// </summary>
        public bool Clear
        {
            set { if (value == true) { material_DropDownList.Items.Clear(); } }
        }
        public string SelectedValue
        {
            set { material_DropDownList.SelectedValue = value; }
            get { return material_DropDownList.SelectedValue; }
        }
        /// <summary>
        /// ListItem.ToString returns the item's text, so the match is by text, not value. Any
        /// earlier selection is cleared first, and if no item has that text, nothing stays
        /// selected.
        /// </summary>
        public ListItem SelectedItem
        {
            set
            {
                material_DropDownList.ClearSelection();

                ListItem dropdownitem = material_DropDownList.Items.FindByText(value.ToString());
                if (dropdownitem != null)
                {
                    dropdownitem.Selected = true;
                }
            }
            get { return material_DropDownList.SelectedItem; }
        }
        /// <summary>
        /// Uses the same lookup by display text as SelectedItem, taking the text directly.
        /// </summary>
        public string SelectedText
        {
            set
            {
                material_DropDownList.ClearSelection();

                ListItem dropdownitem = material_DropDownList.Items.FindByText(value.ToString());
                if (dropdownitem != null)
                {
                    dropdownitem.Selected = true;
                }
            }
            get { return material_DropDownList.SelectedItem.Text; }
        }
        public int SelectedIndex
        {
            set { material_DropDownList.SelectedIndex = value; }
            get { return material_DropDownList.SelectedIndex; }
        }
        public void AddItem(string Text, string Value)
        {
            material_DropDownList.Items.Add(new ListItem(Text, Value));
        }
        /// <summary>
        /// The getter returns the whole inline style string, for example "width:200px;", not just
        /// the width value.
        /// </summary>
        public string Width
        {
            set { material_DropDownList.Attributes.CssStyle.Add("width", value); }
            get { return material_DropDownList.Attributes.CssStyle.ToString(); }
        }
        /// <summary>
        /// Selection and items are cleared before binding, so earlier items never survive. A null
        /// table leaves the list empty.
        /// </summary>
        public void BindDataTable(DataTable dt, string DataTextField, string DataValueField)
        {
            material_DropDownList.ClearSelection();
            material_DropDownList.Items.Clear();

            if (dt != null)
            {
                material_DropDownList.DataSource = dt;
                material_DropDownList.DataTextField = DataTextField;
                material_DropDownList.DataValueField = DataValueField;
                material_DropDownList.DataBind();
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        public event EventHandler<EventArgs> DrpChange;
        //event handler to fire event  
        public virtual void OnDropDownChange()
        {
            if (DrpChange != null)
            {
                //throw the event  
                DrpChange(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Forwards the inner list's change to OnDropDownChange, which raises DrpChange with this
        /// control as sender and empty arguments.
        /// </summary>
        protected void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnDropDownChange();
        }
    }
}
