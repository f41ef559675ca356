/*
 * Wraps a drop-down list and its floating label. Most properties are forwarded to the list, and
 * DrpChange is raised when the list's selection changes on postback. Items are added one at a time
 * with AddItem or replaced all at once with BindDataTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_DropDownList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Only login_masterdropdownlist also changes the label's class; any other value leaves the
        /// label as it is.
        /// </summary>
        public string Css
        {
            get { return material_DropDownList.CssClass; }
            set
            {
                material_DropDownList.CssClass = value;
                if (value == "login_masterdropdownlist")
                {
                    material_DropDownList_label.CssClass = "login_floating_label_box";
                }
            }
        }

        public bool AutoPostBack
        {
            get { return material_DropDownList.AutoPostBack; }
            set { material_DropDownList.AutoPostBack = value; }
        }

        public string Placeholder_Text
        {
            get { return material_DropDownList_label.Attributes["data-content"]; }
            set
            {
                material_DropDownList_label.Attributes["data-content"] = value;
                material_DropDownList_label.Text = value;
                material_DropDownList.Attributes["aria-label"] = value;
            }
        }

        /// <summary>
        /// Reads and writes the list's Text, which the framework maps to the selected value, not to
        /// the label.
        /// </summary>
        public string LabelText
        {
            get { return material_DropDownList.Text; }
            set
            {
                material_DropDownList.Text = value;
            }
        }
        /// <summary>
        /// Only disabling replaces the classes. Enabling again leaves the disabled classes in
        /// place.
        /// </summary>
        public bool Enabled
        {
            get { return material_DropDownList.Enabled; }
            set
            {
                material_DropDownList.Enabled = value;
                if (!value)
                {
                    material_DropDownList.CssClass = "masterdropdownlist disabled";
                    material_DropDownList_label.CssClass = "floating_label_box disabled";
                }
            }
        }
        public int Count
        {
            get { return material_DropDownList.Items.Count; }
        }

        public ListItemCollection Items
        {
            get { return material_DropDownList.Items; }
        }

        public Color BackColor
        {
            get { return material_DropDownList.BackColor; }
            set { material_DropDownList.BackColor = value; }
        }

        /// <summary>
        /// Write-only switch: true empties the item list and false does nothing.
        /// </summary>
        public bool Clear
        {
            set { if (value) { material_DropDownList.Items.Clear(); } }
        }
        public string SelectedValue
        {
            get { return material_DropDownList.SelectedValue; }
            set { material_DropDownList.SelectedValue = value; }
        }
        /// <summary>
        /// The item is matched by its text, because ListItem.ToString returns Text. When nothing
        /// matches, nothing stays selected, since ClearSelection already ran.
        /// </summary>
        public ListItem SelectedItem
        {
            get { return material_DropDownList.SelectedItem; }
            set
            {
                material_DropDownList.ClearSelection();
                ListItem ddItem = material_DropDownList.Items.FindByText(value.ToString());
                if (ddItem != null)
                {
                    ddItem.Selected = true;
                }
            }
        }
        public string SelectedText
        {
            // Throws NullReferenceException when the list is empty, because SelectedItem is then
            // null.
            get { return material_DropDownList.SelectedItem.Text; }
            set
            {
                material_DropDownList.ClearSelection();
                ListItem ddItem = material_DropDownList.Items.FindByText(value.ToString());
                if (ddItem != null)
                {
                    ddItem.Selected = true;
                }
            }
        }
        public int SelectedIndex
        {
            get { return material_DropDownList.SelectedIndex; }
            set { material_DropDownList.SelectedIndex = value; }
        }

        public void AddItem(string Text, string Value)
        {
            material_DropDownList.Items.Add(new ListItem(Text, Value));
        }

        /// <summary>
        /// The getter returns the whole inline style string, not just the width.
        /// </summary>
        public string Width
        {
            get { return material_DropDownList.Attributes.CssStyle.ToString();}
            set { material_DropDownList.Attributes.CssStyle.Add("width", value); }
        }

        /// <summary>
        /// Clears the selection and items before binding, so a null table leaves an empty list.
        /// Text and value come from the named columns.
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
        public event EventHandler<System.EventArgs> DrpChange;
        /// <summary>
        /// Subscribers receive this control as sender and EventArgs.Empty.
        /// </summary>
        public virtual void OnDropDownChange()
        {
            if (DrpChange != null)
                DrpChange(this, System.EventArgs.Empty);
        }
        protected void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnDropDownChange();
        }
    }
}
