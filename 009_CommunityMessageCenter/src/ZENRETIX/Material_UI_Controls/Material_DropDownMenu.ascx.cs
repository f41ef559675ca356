/*
 * Builds a custom drop-down from cooperating parts: a div of <i> menu entries, a server
 * DropDownList that mirrors the same items, a text box showing the chosen text, and the hidden
 * field hdn_selectedValue that carries the picked value back. Page_Load writes the client IDs of
 * these parts onto the outer element for client script. On a selection postback, OnMenuChange
 * copies the posted value into the list and raises MenuChange, while the search button reopens the
 * menu and raises ItemsRequested. The value "||" marks the blank first entry throughout.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_DropDownMenu : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stored only as attributes on the menu div, for client script to read.
        /// </summary>
        public string TargetControl
        {
            set { div_Menu.Attributes.Add("TargetControl", value); }
            get { return div_Menu.Attributes["TargetControl"]; }
        }
        public string HoverTargetControl
        {
            set { div_Menu.Attributes.Add("HoverTargetControl", value); }
            get { return div_Menu.Attributes["HoverTargetControl"]; }
        }
        public string Position
        {
            set { div_Menu.Attributes.Add("Position", value.ToLower()); }
            get { return div_Menu.Attributes["Position"]; }
        }
        /// <summary>
        /// Keeps only the digits and appends px, so "250px" gives 250px and "12.5em" gives 125px. A
        /// value with no digits makes Int32.Parse throw FormatException.
        /// </summary>
        public string Width
        {
            set
            {
                DropDownMenu.Attributes.CssStyle.Add("width", Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")).ToString() + "px");
                div_Menu.Attributes.CssStyle.Add("width", Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")).ToString() + "px");
            }
        }
        /// <summary>
        /// The label gets a red asterisk span when IsRequired is already true. The plain text stays
        /// in data-content, so IsRequired can reuse it.
        /// </summary>
        public string Placeholder_Text
        {
            set
            {
                material_textbox.Attributes.Add("Placeholder", value);
                material_textbox_label.Attributes.Add("data-content", value);

                if(IsRequired == true)
                {
                    material_textbox_label.Text = value + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
                else
                {
                    material_textbox_label.Text = value;
                }
            }
            get { return material_textbox_label.Attributes["data-content"]; }
        }
        /// <summary>
        /// Reads the label's data-content, so Placeholder_Text must be set first or the ToString
        /// call meets null. Setting false changes nothing, and the getter reads false while the
        /// attribute is absent.
        /// </summary>
        public bool IsRequired
        {
            set
            {
                if (value == true)
                {
                    material_textbox_label.Attributes.Add("IsRequired", value.ToString());
                    String Label = material_textbox_label.Attributes["data-content"].ToString();
                    material_textbox_label.Text = Label + " <span style='color: var(--zenretix_Red);'>*</span>";
                }
            }
            get { return Convert.ToBoolean(material_textbox_label.Attributes["IsRequired"]); }

        }
        /// <summary>
        /// Disabling also hides the arrow image. Both branches reset the text box and label
        /// classes, overwriting any class set earlier.
        /// </summary>
        public bool Enabled
        {
            set
            {
                material_textbox.Enabled = value;
                img_arrow.Visible = value;

                if (value == false)
                {
                    material_textbox.CssClass = "textbox-large disabled";
                    material_textbox_label.CssClass = "floating_label_box-large_disabled";
                }
                else
                {
                    material_textbox.CssClass = "textbox-large";
                    material_textbox_label.CssClass = "floating_label_box-large";
                }
            }
            get
            {
                return material_textbox.Enabled;
            }
        }
        public string padding_right
        {
            set
            {
                material_textbox.Attributes.CssStyle.Add("padding-right", Int32.Parse(Regex.Replace(value.ToString(), "[^0-9]", "")).ToString() + "px !important");
                material_textbox.Attributes.CssStyle.Add("width", "auto !important");
            }
        }
        public ListItem[] GetItems
        {
            get { return ddlDropDown.Items.Cast<ListItem>().ToArray(); }
        }
        /// <summary>
        /// Each entry goes to both the menu div and the server list, which must stay in step
        /// because OnMenuChange matches posted values against the list. Value also forms the child
        /// ID item_&lt;Value&gt;, so values should be distinct. The update panel refresh sends the
        /// new entry to the browser on a partial postback.
        /// </summary>
        public void AddItem(string Text, string Value)
        {
            HtmlGenericControl category_menuItem = new HtmlGenericControl("i");
            category_menuItem.Attributes.Add("class", "menu_Item");
            // A literal "&nbsp;" is kept raw so an empty-looking row renders. All other text is
            // HTML-encoded, because it goes in as InnerHtml.
            category_menuItem.InnerHtml = Text == "&nbsp;" ? Text : HttpUtility.HtmlEncode(Text);
            category_menuItem.Attributes.Add("value", Value);
            category_menuItem.ID = "item_" + Value;
            div_Menu.Controls.Add(category_menuItem);

            ddlDropDown.Items.Add(new ListItem(Text, Value));

            up_Material_DropDownMenu.Update();
        }
        /// <summary>
        /// The script key contains the outer element's client ID, so repeated calls in one request
        /// register the handler attachment only once per control instance.
        /// </summary>
        public void TriggerAddMenuHandlers()
        {
            string Function = "AttachDropDownMenuHandlers('" + DropDownMenu.ClientID + "');";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "AttachDropDownMenuHandlers" + DropDownMenu.ClientID, Function, true);
        }
        /// <summary>
        /// The setter writes the hidden field and the list together and shows the item's text, or
        /// blank for the &amp;nbsp; entry. The getter reads only the hidden field and reports "||",
        /// the blank entry's value, when the field is empty.
        /// </summary>
        public string SelectedValue
        {
            set
            {
                hdn_selectedValue.Value = value;
                ddlDropDown.SelectedValue = value;
                material_textbox.Text = ddlDropDown.SelectedItem.Text == "&nbsp;" ? "" : ddlDropDown.SelectedItem.Text;
                up_Material_DropDownMenu.Update();
            }

            get
            {
                if(hdn_selectedValue.Value != "")
                {
                    return hdn_selectedValue.Value;
                }
                else
                {
                    return "||";
                }
            }
        }
        public string Text
        {
            get { return material_textbox.Text; }
        }
        /// <summary>
        /// Also copies the chosen item's value into the hidden field, so SelectedValue agrees.
        /// Unlike the SelectedValue setter, it does not refresh the update panel.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                hdn_selectedIndex.Value = value.ToString();
                ddlDropDown.SelectedIndex = value;
                material_textbox.Text = (ddlDropDown.SelectedItem.Text == "&nbsp;") ? "" : ddlDropDown.SelectedItem.Text;
                hdn_selectedValue.Value = ddlDropDown.SelectedItem.Value;
            }
            get { return ddlDropDown.SelectedIndex; }
        }
        public string SelectedText
        {
            get { return ddlDropDown.SelectedItem.Text; }
        }
        /// <summary>
        /// Setting true empties the list, the menu div and the hidden value, then re-adds the blank
        /// "||" entry, so the menu keeps its blank first item. False does nothing.
        /// </summary>
        public bool Clear
        {
            set
            {
                if (value == true)
                {
                    ddlDropDown.Items.Clear();
                    div_Menu.InnerHtml = "";
                    hdn_selectedValue.Value = "";
                    AddItem("", "||");
                }
            }
        }
        /// <summary>
        /// Sets a client-side onchange script on the server list; it attaches no server handler.
        /// </summary>
        public string OnSelectedIndexChanged
        {
            set
            {
                ddlDropDown.Attributes.Add("onchange", value);
            }
        }
        public bool AutoPostback
        {
            set
            {
                ddlDropDown.AutoPostBack = value;
            }
        }
        public int textLimit
        {
            set { material_textbox.MaxLength = Convert.ToInt32(value); }
            get { return Convert.ToInt32(material_textbox.Attributes["textLimit"]); }
        }
        /// <summary>
        /// Only true writes the allowSearch attribute. The getter gives false while the attribute
        /// is absent, because Convert.ToBoolean returns false for null.
        /// </summary>
        public bool AllowSearch
        {
            set
            {
                if(value == true)
                {
                    DropDownMenu.Attributes.Add("allowSearch", "True");
                }
            }
            get { return Convert.ToBoolean(DropDownMenu.Attributes["allowSearch"]); }
        }
        /// <summary>
        /// On the outer element, the value is appended after a space, so class "menu" plus "wide"
        /// gives "menu wide".
        /// </summary>
        public string AddStyleClass
        {
            set
            {
                div_Menu.Attributes.CssStyle.Add("class", value.ToString());
                DropDownMenu.Attributes["class"] = DropDownMenu.Attributes["class"] + " " + value;
            }
        }
        /// <summary>
        /// Kept in ViewState so it survives postbacks, and mirrored into the helper label. Null is
        /// stored as empty.
        /// </summary>
        public string HelperText
        {
            get
            {
                object value = ViewState["HelperText"];
                return (value != null) ? value.ToString() : string.Empty;
            }
            set
            {
                ViewState["HelperText"] = value ?? string.Empty;
                material_textbox_helper.Text = value ?? string.Empty;
            }
        }
        /// <summary>
        /// Skips the change when newClass already occurs as a substring of the class. Otherwise
        /// every occurrence of oldClass is replaced, so "dd error" with ("error", "ok") becomes "dd
        /// ok".
        /// </summary>
        public void ChangeCssClass(string oldClass, string newClass)
        {
            if (!DropDownMenu.Attributes["class"].ToString().Contains(newClass))
            {
                DropDownMenu.Attributes["class"] = DropDownMenu.Attributes["class"].Replace(oldClass, newClass).ToString();
                up_Material_DropDownMenu.Update();
            }
        }
        /// <summary>
        /// Clear resets the menu to the blank "||" entry first, so bound rows follow it. Each cell
        /// becomes text through ToString, and a null table leaves only the blank entry.
        /// </summary>
        public void BindDataTable(DataTable dt, string DataTextField, string DataValueField)
        {
            Clear = true;

            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    AddItem(row[DataTextField].ToString(), row[DataValueField].ToString());
                }
            }
        }
        public event EventHandler<EventArgs> MenuChange;
        // event handler to fire event  
        public virtual void OnMenuChange()
        {
            // The value posted in hdn_selectedValue is looked up in the server list; a match
            // becomes the list selection and the shown text.
            string text = hdn_selectedValue.Value;
            ListItem matchingItem = ddlDropDown.Items.FindByValue(text);

            div_Menu.Style.Add("display", "none");
            div_Menu.Style.Add("box-shadow", "0px 0px 0px rgba(0, 0, 0, 0.3), 0px 0px 0px 0px rgba(0, 0, 0, 0.15)");

            if (matchingItem != null)
            {
                ddlDropDown.ClearSelection();
                matchingItem.Selected = true;
                material_textbox.Text = matchingItem.Text == "&nbsp;" ? "" : matchingItem.Text;
            }

            // MenuChange fires even when no list item matched the posted value.
            if (MenuChange != null)
            {
                //throw the event  
                MenuChange(this, EventArgs.Empty);
            }
            up_Material_DropDownMenu.Update();
        }
        protected void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnMenuChange();
        }
        /// <summary>
        /// The blank "||" entry is inserted only on the first request, while the client-ID
        /// attributes below are written on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                ddlDropDown.Items.Insert(0, new ListItem("", "||"));
                ddlDropDown.SelectedIndex = 0;
            }

            material_textbox.Attributes["data-helper-id"] = material_textbox_helper.ClientID;
            DropDownMenu.Attributes.Add("material_textboxID", material_textbox.ClientID);
            DropDownMenu.Attributes.Add("ddlDropDownID", ddlDropDown.ClientID);
            DropDownMenu.Attributes.Add("div_menu_id", div_Menu.ClientID);
            DropDownMenu.Attributes.Add("btn_search_id", btn_search.ClientID);
            DropDownMenu.Attributes.Add("hdn_selectedValue_id", hdn_selectedValue.ClientID);
            DropDownMenu.Attributes.Add("img_arrow_id", img_arrow.ClientID);
            DropDownMenu.Attributes.Add("hdn_dropdownTop_id", hdn_dropdownTop.ClientID);
        }
        public event EventHandler<EventArgs> ItemsRequested;
        // event handler to fire event  
        public virtual void OnItemsRequested(Object sender, EventArgs e)
        {
            // Opens the menu at the top offset held in hdn_dropdownTop and gives it a raised
            // shadow before the page handler runs. OnMenuChange later reverses this styling.
            div_Menu.Style.Add("display", "block");
            div_Menu.Style.Add("box-shadow", "0px 1px 2px rgba(0, 0, 0, 0.3), 0px 2px 6px 2px rgba(0, 0, 0, 0.15)");
            div_Menu.Style.Add("top", hdn_dropdownTop.Value);

            if (ItemsRequested != null)
            {
                //throw the event  
                ItemsRequested(sender, e);
            }

            // After the partial postback, this script clicks the text box once when the client
            // application next loads, then unregisters itself, so the menu reopens with the
            // refreshed items.
            String str = this.ClientID + "_ddm_reopen";
            String js = "function f(){$('#" + material_textbox.ClientID + "').trigger('click'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), str, js, true);
            up_Material_DropDownMenu.Update();
        }
        protected void btn_search_Click(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }
    }
}
