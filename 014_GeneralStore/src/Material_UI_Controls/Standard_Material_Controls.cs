/*
 * Three Web Forms user controls. Material_Menu writes each item twice: once as an <i> element
 * inside div_Menu and once as an entry in a DropDownList. The list's selection is the control's
 * state, and a change in it raises MenuChange. Material_Menu_Button keeps its items in a list and
 * serializes them to JSON on div_Menu. It learns the chosen value from a hidden button's postback
 * argument. Material_MultiTieredSearchBox raises ItemsRequested so the host can build a tier table
 * with NewTiersDataTable and NewItemsDataTable and pass it to BindDataTable. Nested repeaters then
 * render the tiers, and clicking an item copies its filter values into Session and redirects.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Net.Mail;

namespace Material_UI_Controls
{
    /// <summary>
    /// Selection state lives only in ddlDropDown; div_Menu holds the rendered items plus
    /// configuration attributes. Every AddItem call therefore has to update both.
    /// </summary>
    public class Material_Menu : System.Web.UI.UserControl
    {
        protected UpdatePanel up_Material_Menu;
        protected DropDownList ddlDropDown;
        protected HtmlGenericControl div_Menu;

        /// <summary>
        /// Settings are stored as attributes on div_Menu, so they appear in the rendered markup
        /// rather than in server-side fields.
        /// </summary>
        public string TargetControl
        {
            get { return div_Menu.Attributes["TargetControl"]; }
            set { div_Menu.Attributes.Add("TargetControl", value); }
        }

        public string HoverTargetControl
        {
            get { return div_Menu.Attributes["HoverTargetControl"]; }
            set { div_Menu.Attributes.Add("HoverTargetControl", value); }
        }
        public string Position
        {
            get { return div_Menu.Attributes["Position"]; }
            // The value is lower-cased, so "Bottom" and "bottom" render the same; a null value
            // throws on ToLower.
            set { div_Menu.Attributes.Add("Position", value.ToLower()); }
        }

        public string OffsetXPad
        {
            get { return div_Menu.Attributes["OffsetXPad"]; }
            set { div_Menu.Attributes.Add("OffsetXPad", value); }
        }

        public string OffsetYPad
        {
            get { return div_Menu.Attributes["OffsetYPad"]; }
            set { div_Menu.Attributes.Add("OffsetYPad", value); }
        }

        public string Width
        {
            set
            {
                // Every non-digit is stripped before parsing, so "250px" gives 250px and "12.5em"
                // gives 125px. A value with no digits leaves "" and int.Parse throws
                // FormatException.
                div_Menu.Attributes.CssStyle.Add("width", (int.Parse(Regex.Replace((value), "[^0-9]", ""))).ToString() + "px");
            }
        }

        public string div_MenuID
        {
            get { return div_Menu.ClientID; }
        }

        /// <summary>
        /// Value becomes part of the child control ID ("item_" + Value), so each Value must be
        /// unique within one menu.
        /// </summary>
        public void AddItem(string Text, string Value)
        {

            System.Web.UI.HtmlControls.HtmlGenericControl item = new System.Web.UI.HtmlControls.HtmlGenericControl("i");
            item.Attributes.Add("class", "menu_Item");
            item.InnerHtml = Text;
            item.Attributes.Add("value", Value);
            item.ID = "item_" + Value;
            div_Menu.Controls.Add(item);
            ddlDropDown.Items.Add(new System.Web.UI.WebControls.ListItem(Text, Value));

        }

        /// <summary>
        /// Like the image overload, but also sets one caller-chosen attribute on the &lt;i&gt;
        /// element. The dropdown text carries the same &lt;img&gt; markup as the menu item.
        /// </summary>
        public void AddItem(string Text, string Value, string imgSource, string attribute, string attributeValue)
        {

            System.Web.UI.HtmlControls.HtmlGenericControl item = new System.Web.UI.HtmlControls.HtmlGenericControl("i");
            item.Attributes.Add("class", "menu_Item");
            item.InnerHtml = "<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text;
            item.Attributes.Add("value", Value);
            item.Attributes.Add(attribute, attributeValue);
            item.ID = "item_" + Value;
            div_Menu.Controls.Add(item);
            ddlDropDown.Items.Add(new System.Web.UI.WebControls.ListItem("<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text, Value));

        }

        /// <summary>
        /// The item's inner HTML is an &lt;img&gt; tag followed by Text, and the dropdown entry
        /// gets the same string as its text.
        /// </summary>
        public void AddItem(string Text, string Value, string imgSource)
        {

            System.Web.UI.HtmlControls.HtmlGenericControl item = new System.Web.UI.HtmlControls.HtmlGenericControl("i");
            item.Attributes.Add("class", "menu_Item");
            item.InnerHtml = "<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text;
            item.Attributes.Add("value", Value);
            item.ID = "item_" + Value;
            div_Menu.Controls.Add(item);
            ddlDropDown.Items.Add(new System.Web.UI.WebControls.ListItem("<img id = 'list_icon_" + Text + "' runat = 'server' src = '" + imgSource + "'/>" + Text, Value));

        }

        /// <summary>
        /// Reads and writes go straight to the dropdown, so the value must match one of the added
        /// item values or the "-" placeholder.
        /// </summary>
        public string SelectedValue
        {
            get
            {
                return ddlDropDown.SelectedValue;
            }
            set { ddlDropDown.SelectedValue = value; }

        }
        public string SelectedText
        {
            

            get
            {
                // SelectedItem is null when the list has no items. After Page_Load the "-"
                // placeholder is always present.
                return ddlDropDown.SelectedItem.Text;
            }
        }

        /// <summary>
        /// The index includes the "-" placeholder at position 0, so the first item added through
        /// AddItem reports index 1.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return ddlDropDown.SelectedIndex;
            }
            set { ddlDropDown.SelectedIndex = value; }

        }
        /// <summary>
        /// Write-only switch: assigning true clears the dropdown selection, and assigning false
        /// does nothing.
        /// </summary>
        public bool ClearSelection
        {
            set
            {
                if (value)
                {
                    ddlDropDown.ClearSelection();
                }
            }
        }

        /// <summary>
        /// Raises MenuChange with this control as sender, so handlers read SelectedValue or
        /// SelectedText from it.
        /// </summary>
        public virtual void OnMenuChange()
        {
            if (MenuChange != null)
                MenuChange.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Forwards the dropdown's selection change to MenuChange.
        /// </summary>
        protected void ddlDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnMenuChange();
        }


        public event EventHandler<System.EventArgs> MenuChange;

        /// <summary>
        /// Inserts "-" at index 0 on every load, so the placeholder always comes before the added
        /// items. On the first request it is also the selected entry.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ddlDropDown.Items.Insert(0, new ListItem("-", "-"));

            // Publishes the dropdown's rendered client ID on div_Menu so markup-side code can find
            // it from the menu div.
            div_Menu.Attributes.Add("ddlDropDownID", ddlDropDown.ClientID);

            if (!Page.IsPostBack)
            {
                ddlDropDown.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Has no dropdown; the selection is the ddlSelectedValue field. That field is set only in
    /// btnHiddenPostBack_Click, so on any other request SelectedValue is null on the new control
    /// instance.
    /// </summary>
    public class Material_Menu_Button : System.Web.UI.UserControl
    {
        private string ddlSelectedValue;
        protected UpdatePanel up_Material_Menu;
        protected HtmlGenericControl div_Menu;
        protected Button btnHiddenPostBack;

        public string TargetControl
        {
            get { return div_Menu.Attributes["TargetControl"]; }
            // Indexer assignment replaces any earlier value for the key.
            set { div_Menu.Attributes["TargetControl"] = value; }
        }

        public string Position
        {
            get { return div_Menu.Attributes["Position"]; }
            set { div_Menu.Attributes["Position"] = value.ToLower(); }
        }

        public string OffsetXPad
        {
            get { return div_Menu.Attributes["OffsetXPad"]; }
            set { div_Menu.Attributes["OffsetXPad"] = value; }
        }

        public string OffsetYPad
        {
            get { return div_Menu.Attributes["OffsetYPad"]; }
            set { div_Menu.Attributes["OffsetYPad"] = value; }
        }

        public string MobileCenterOverride
        {
            get { return div_Menu.Attributes["MobileCenterOverride"]; }
            set { div_Menu.Attributes["MobileCenterOverride"] = value; }
        }


        public string Width
        {
            set
            {
                // Same digit-stripping rule as Material_Menu.Width: "300px" becomes 300px, and
                // input with no digits throws FormatException.
                int numericValue = int.Parse(Regex.Replace(value, "[^0-9]", ""));
                div_Menu.Attributes.CssStyle.Add("width", numericValue.ToString() + "px");
            }
        }

        public string div_MenuID
        {
            get
            {
                return div_Menu.ClientID;
            }
        }

        /// <summary>
        /// The list is rebuilt by AddItem on each request. It feeds the JSON attribute, event
        /// validation in Render, and the SelectedText and SelectedIndex lookups.
        /// </summary>
        private List<MenuItem> menuItems = new List<MenuItem>();

        public string SelectedValue
        {
            get { return ddlSelectedValue; }
            private set { ddlSelectedValue = value; }
        }

        /// <summary>
        /// Returns the Text of the first item whose Value matches. The result is null when nothing
        /// is selected or the value is not in menuItems.
        /// </summary>
        public string SelectedText
        {
            get
            {
                var item = menuItems.FirstOrDefault(m => m.Value == SelectedValue);
                return item?.Text;
            }
        }

        /// <summary>
        /// There is no placeholder here, so the first added item is index 0. The result is -1 when
        /// there is no match.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return menuItems.FindIndex(m => m.Value == SelectedValue);
            }
        }

        /// <summary>
        /// Assigning true forgets the selection, so SelectedText becomes null and SelectedIndex
        /// becomes -1.
        /// </summary>
        public bool ClearSelection
        {
            set
            {
                if (value)
                {
                    ddlSelectedValue = null;
                }
            }
        }

        public event EventHandler<System.EventArgs> MenuChange;

        protected virtual void OnMenuChange()
        {
            MenuChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// When imgSource is given, the inner HTML is an &lt;img&gt; tag, a space, then the text;
        /// otherwise it is the text alone.
        /// </summary>
        public void AddItem(string text, string value, string imgSource = null)
        {
            menuItems.Add(new MenuItem { Text = text, Value = value, ImgSource = imgSource });

            var item = new HtmlGenericControl("i");
            item.ID = "item_" + value;
            item.Attributes.Add("class", "menu_Item");
            item.Attributes.Add("value", value);
            item.InnerHtml = imgSource != null ? $"<img src='{imgSource}' /> {text}" : text;
            div_Menu.Controls.Add(item);
        }

        /// <summary>
        /// The chosen item's value arrives as the postback event argument. An empty argument leaves
        /// the selection unchanged and raises no MenuChange.
        /// </summary>
        protected void btnHiddenPostBack_Click(object sender, EventArgs e)
        {
            string argument = Request["__EVENTARGUMENT"];
            if (!string.IsNullOrEmpty(argument))
            {
                ddlSelectedValue = argument;
                OnMenuChange();
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
            }
        }

        /// <summary>
        /// Runs in PreRender so items added during Load or in event handlers are already in
        /// menuItems. Example JSON: [{"Text":"Edit","Value":"e","ImgSource":null}].
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            div_Menu.Attributes["data-hidden-button-id"] = btnHiddenPostBack.UniqueID;

            string itemsJson = System.Text.Json.JsonSerializer.Serialize(menuItems);
            div_Menu.Attributes["data-menu-items"] = itemsJson;
        }

        /// <summary>
        /// RegisterForEventValidation is only accepted during Render. Each item value is registered
        /// against the hidden button so a postback carrying it passes event validation; a value not
        /// registered here would fail validation.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            foreach (var item in menuItems)
            {
                Page.ClientScript.RegisterForEventValidation(btnHiddenPostBack.UniqueID, item.Value);
            }

            base.Render(writer);
        }

        /// <summary>
        /// Holds one menu entry. Its public properties define the JSON keys written in OnPreRender.
        /// </summary>
        private class MenuItem
        {
            public string Text { get; set; }
            public string Value { get; set; }
            public string ImgSource { get; set; }
        }
    }

/// <summary>
/// The host control listens to ItemsRequested and answers by calling BindDataTable. The two
/// ItemDataBound handlers then pass per-tier state to each other through private fields.
/// </summary>
public class Material_MultiTieredSearchBox : System.Web.UI.UserControl
    {
        /// <summary>
        /// Applied to every tier's show-all button when it is non-empty, but only for tiers whose
        /// Label is non-empty.
        /// </summary>
        public string ButtonCssClass;
        /// <summary>
        /// TierStyle, TierCount and CurrentItemsCount are set in BindDataTable or the outer
        /// ItemDataBound, then read by rpt_searchItems_ItemDataBound. This works because the inner
        /// repeater binds at the end of each outer item.
        /// </summary>
        private string TierStyle;
        private int TierCount;
        private int CurrentItemsCount;
        protected HtmlGenericControl main_searchBox;
        protected HtmlGenericControl searchbox;
        protected HiddenField hdn_FilterValues;
        protected HiddenField hdn_url;
        protected PlaceHolder phHeadertemplate;
        protected PlaceHolder phItemTemplate;
        protected TextBox txt_searchBox;
        protected UpdatePanel up_search;
        protected HtmlGenericControl search_Grid_header_seperator;
        protected HtmlGenericControl result_div;
        protected Button btn_ItemClicked;
        protected Button btn_search;
        protected Panel pl_search;
        protected Panel pnl_searchItems;
        protected Repeater rpt_searchItemsTiers;
        protected Panel pnl_noResults;
        protected HtmlGenericControl div_noResults;
        protected Label lbl_noResults;

        public string Width
        {
            set
            {
                // The parsed number becomes a pixel Unit for both the text box and the results
                // panel.
                txt_searchBox.Width = int.Parse(Regex.Replace((value), "[^0-9]", ""));
                pl_search.Width = int.Parse(Regex.Replace((value), "[^0-9]", ""));

            }
        }

        public string SearchBox_Height
        {
            set
            {
                // Unlike the other setters, this one does not parse, so a value with no digits
                // yields just "px".
                pl_search.Attributes.CssStyle.Add("max-height", Regex.Replace((value), "[^0-9]", "") + "px");
            }
        }


        public string SearchBox_Width
        {
            set
            {
                // The panel is made 52 narrower than the given number, so "400px" gives 348.
                pl_search.Width = int.Parse(Regex.Replace((value), "[^0-9]", "")) - 52;
            }
        }


        public string Text
        {
            get { return txt_searchBox.Text; }
        }

        public string Placeholder
        {
            get { return txt_searchBox.Attributes["Placeholder"]; }
            // The same text is also written to aria-label.
            set { txt_searchBox.Attributes.Add("Placeholder", value); txt_searchBox.Attributes.Add("aria-label", value); }
        }

        public string IsGray
        {
            get { return searchbox.Attributes["class"]; }
            // Only "true", in any case, has an effect: it appends " searchGray" to the existing
            // class, and setting it again appends it again. The getter returns the whole class
            // string, not a flag.
            set { if (value.ToUpper() == "TRUE") { searchbox.Attributes.Add("class", searchbox.Attributes["class"] + " searchGray"); } }
        }

        public string HideResults
        {
            get { return result_div.Attributes["class"]; }
            // "true", in any case, hides result_div with !important so the display changes in
            // OnItemsRequested cannot show it. The getter returns the class attribute.
            set { if (value.ToUpper() == "TRUE") { result_div.Attributes.CssStyle.Add("display", "none !important"); } }
        }

        /// <summary>
        /// Content declared in markup; OnInit moves it into phHeadertemplate.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public System.Web.UI.WebControls.PlaceHolder headertemplate
        {
            get;
            set;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public System.Web.UI.WebControls.PlaceHolder ItemTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// The templates are attached during Init so their controls are in the tree before postback
        /// data and events are processed.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (this.headertemplate != null)
            {
                phHeadertemplate.Controls.Add(this.headertemplate);
            }
            if (this.ItemTemplate != null)
            {
                phItemTemplate.Controls.Add(this.ItemTemplate);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {

            }
        }

        public event System.EventHandler<System.EventArgs> ItemsRequested;
        /// <summary>
        /// Searches need at least 3 characters. "ab" hides the results, header separator and panel
        /// without raising the event; "abc" shows them and raises ItemsRequested. The update panel
        /// is refreshed in both cases.
        /// </summary>
        public virtual void OnItemsRequested(object sender, EventArgs e)
        {
            if (txt_searchBox.Text.ToString().Length > 2)
            {
                result_div.Style.Add("display", "block");
                pl_search.Style.Add("display", "block");
                search_Grid_header_seperator.Style.Add("display", "block");
                if (ItemsRequested != null)
                    this.ItemsRequested.Invoke(sender, e);
            }
            else
            {
                result_div.Style.Add("display", "none");
                pl_search.Style.Add("display", "none");
                search_Grid_header_seperator.Style.Add("display", "none");
            }
            up_search.Update();
        }

        protected void wc_search_ItemsRequested(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }

        public event EventHandler<System.EventArgs> SelectedIndexChanged;

        /// <summary>
        /// Passes the RadComboBox arguments through unchanged, with this control as sender.
        /// </summary>
        public virtual void OnSelectedIndexChanged(RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (SelectedIndexChanged != null)
                this.SelectedIndexChanged.Invoke(this, e);
        }


        protected void wc_search_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// The search button uses the same threshold and event path as typing.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }

        protected void ShowAllOnClick (object sender, EventArgs e)
        {

        }



        public event EventHandler<System.EventArgs> ShowAllClick;

        /// <summary>
        /// The original sender, the tier's show-all button, is passed on; its DataType attribute
        /// holds the tier label.
        /// </summary>
        public virtual void OnShowAllClick(object sender, EventArgs e)
        {
            if (ShowAllClick != null) { this.ShowAllClick.Invoke(sender, e); };
        }

        protected void btn_searchItemsShowAll_Click(object sender, EventArgs e)
        {
            OnShowAllClick(sender, e);
        }

        /// <summary>
        /// hdn_FilterValues is read as "key=value&amp;key=value", and each pair is stored in
        /// Session under its key. Pairs without "=" are skipped, and "a=b=c" stores "b" under "a".
        /// The redirect runs even when there are no filter values.
        /// </summary>
        protected void btn_ItemClicked_Click(object sender, EventArgs e)
        {
            if (hdn_FilterValues.Value.Length > 0)
            {
               

                foreach (string _value in hdn_FilterValues.Value.Split('&'))
                {
                    string[] _alue = _value.ToString().Split('=');

                    if (!(_alue == null || _alue.Length < 2))
                    {
                        Session[_alue[0].ToString()] = _alue[1].ToString();
                    }
                }

               
            }
            // With endResponse set to true, the rest of the request is not processed after the
            // redirect.
            Response.Redirect("~/" + hdn_url.Value, true);
        }

        /// <summary>
        /// Builds the schema BindDataTable expects. Each row's DataTable column holds that tier's
        /// items table, built with NewItemsDataTable. Style "Grid" switches the layout, and any
        /// other value, including the default "List", keeps the list layout.
        /// </summary>
        public DataTable NewTiersDataTable(bool showViewAll)
        {
            DataTable myDataTable = new DataTable
            {
                Columns =
                {
                    { "DataTable", typeof(DataTable) }
                }
            };

            // The defaults fill every row created with NewRow. Count is a string that the outer
            // ItemDataBound compares against "1".
            myDataTable.Columns.Add("Label", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("Count", typeof(string)).DefaultValue = "1";
            myDataTable.Columns.Add("Style", typeof(string)).DefaultValue = "List";
            myDataTable.Columns.Add("ShowViewAll", typeof(bool)).DefaultValue = showViewAll;

            return myDataTable;
        }

        /// <summary>
        /// Schema for one tier's items. URL drives the click handler, and FilterValues becomes the
        /// Session data stored on click.
        /// </summary>
        public DataTable NewItemsDataTable()
        {
            DataTable myDataTable = new DataTable();

            myDataTable.Columns.Add("ID", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("ImageData", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("Title", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("Info", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("ToolTip", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("URL", typeof(string)).DefaultValue = "";
            myDataTable.Columns.Add("FilterValues", typeof(string)).DefaultValue = "";


            return myDataTable;
        }

        /// <summary>
        /// TierCount must be set before DataBind so the outer handler can spot the last tier.
        /// Exactly one of the two panels ends up visible.
        /// </summary>
        public void BindDataTable(DataTable dt)
        {
            TierCount = dt.Rows.Count;

            pnl_searchItems.Visible = pnl_noResults.Visible = false;
            if (dt.Rows.Count > 0)
            {
                pnl_searchItems.Visible = true;
                rpt_searchItemsTiers.DataSource = dt;
                rpt_searchItemsTiers.DataBind();
            }
            else { pnl_noResults.Visible = true; }
            up_search.Update();

        }

        /// <summary>
        /// Sets TierStyle and CurrentItemsCount before binding rpt_searchItems, because the inner
        /// handler reads both while this tier's items bind.
        /// </summary>
        protected void rpt_searchItemsTiers_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            System.Data.DataRowView drv = (System.Data.DataRowView)e.Item.DataItem;
            Repeater rpt_searchItems = (Repeater)e.Item.FindControl("rpt_searchItems");
            HtmlGenericControl div_Wrapper = (HtmlGenericControl)e.Item.FindControl("div_RepeaterWrapper");
            Label lbl_searchItems = (Label)e.Item.FindControl("lbl_searchItems");
            Label lbl_showAllDescription = (Label)e.Item.FindControl("lbl_searchItemsShowAllDescription");
            Button btn_showAllButton = (Button)e.Item.FindControl("btn_searchItemsShowAll");
            HtmlGenericControl div_ShowAllDiv = (HtmlGenericControl)e.Item.FindControl("div_ShowAllWrapper");

            HtmlGenericControl div_searchItemDivider = (HtmlGenericControl)e.Item.FindControl("div_searchedItemDivider");
            TierStyle = drv["Style"].ToString();

            // Only "Grid" changes the wrapper class; every other style keeps the markup's default.
            if (TierStyle == "Grid") { div_Wrapper.Attributes["class"] = "mt_search_Grid_Users"; }
            string tierLabel = drv["Label"].ToString();
            string tierCount = drv["Count"].ToString();
            div_searchItemDivider.Visible = true;
            if (tierLabel != "")
            {
                lbl_searchItems.Visible = true;
                lbl_searchItems.Text = tierLabel;
                btn_showAllButton.Attributes.Add("DataType", tierLabel);
                if (ButtonCssClass != "" && ButtonCssClass != null)
                {
                    btn_showAllButton.CssClass = ButtonCssClass;
                }
              
            }
            else { lbl_searchItems.Visible = false; }

            div_ShowAllDiv.Visible = (bool)drv["ShowViewAll"];

            if ((bool)drv["ShowViewAll"]) {
                // A count of "1" gives "View all" and "See all matches". A count of "5" gives
                // "View all (5)" and "See all 5 matches".
                if (tierCount == "1")
                {
                    btn_showAllButton.Text = "View all";
                    lbl_showAllDescription.Text = "See all matches";
                }
                else {
                    btn_showAllButton.Text = "View all (" + tierCount + ")";
                    lbl_showAllDescription.Text = "See all " + tierCount + " matches";
                }
            }

            // With 3 tiers, TierCount is 3, so the item at index 2 loses its divider and gets a
            // top margin instead.
            if (e.Item.ItemIndex == (TierCount - 1))
            {
                div_searchItemDivider.Visible = false;
                div_ShowAllDiv.Attributes["style"] = "margin: 12px 0px 0px 0px;";
            }

            CurrentItemsCount = ((DataTable)drv["DataTable"]).Rows.Count;
            rpt_searchItems.DataSource = drv["DataTable"];
            rpt_searchItems.DataBind();

        }

        /// <summary>
        /// Skips header, footer and separator rows, which have no DataRowView.
        /// </summary>
        protected void rpt_searchItems_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem)
            {

                System.Data.DataRowView drv = (System.Data.DataRowView)e.Item.DataItem;
                HtmlGenericControl div_SearchItemContainer = (HtmlGenericControl)e.Item.FindControl("div_SearchItemContainer");
                HtmlGenericControl div_Image = (HtmlGenericControl)e.Item.FindControl("div_Image");
                HtmlGenericControl div_ImageWrapper = (HtmlGenericControl)e.Item.FindControl("div_ImageWrapper");
                HtmlGenericControl div_TitleInfoWrapper = (HtmlGenericControl)e.Item.FindControl("div_TitleInfoWrapper");
                Label lbl_Title = (Label)e.Item.FindControl("lbl_Title");
                Label lbl_Info = (Label)e.Item.FindControl("lbl_Info");
                Label lbl_tooltipContent = (Label)(e.Item.FindControl("lbl_tooltipContent"));
                

                // Item data binding has already run when ItemDataBound fires, so this reads the
                // ImageUrl the template bound onto div_Image.
                string imageURL = div_Image.Attributes["ImageUrl"].ToString();
                string filterValues = "";
                // An items table without a FilterValues column leaves filterValues empty instead
                // of throwing.
                try { filterValues = drv["FilterValues"].ToString(); } catch { }
                

                if (drv["URL"].ToString() != "")
                {
                    // Items with an empty URL get no onclick, so clicking them does nothing.
                    div_SearchItemContainer.Attributes["onclick"] = "SearchItemClicked('" + filterValues + "', '" + drv["URL"].ToString() + "');";
                }

                // Grid tiers replace the list layout's inline style and classes; the image-width
                // and margin rules below then add to the cleared style.
                if (TierStyle == "Grid")
                {
                    div_SearchItemContainer.Attributes["style"] = "";
                    div_SearchItemContainer.Attributes["class"] = "mt_search_Grid_User_container";
                    div_ImageWrapper.Attributes["class"] = "mt_search_Grid_Users_Data";
                    div_TitleInfoWrapper.Attributes["class"] = "mt_search_Grid_Users_Data mt_search_Grid_title_container";
                    lbl_Title.CssClass = lbl_Info.CssClass = "text_zenretix_body_medium text_overflow";
                    lbl_Title.Attributes["style"] = lbl_Info.Attributes["style"] = "width: 100%";
                }

                // Without an image, the first grid column collapses to 0px so the title starts at
                // the left edge.
                if (imageURL == "")
                {
                    div_Image.Attributes["style"] = "width: 0px; height: 0px;";
                    div_SearchItemContainer.Attributes["style"] += " grid-template-columns: 0px auto; grid-column-gap: 0px;";
                }
                else
                {
                    div_Image.Attributes["style"] = "width: 34px; height: 34px; background-image: url('" + imageURL + "');";
                }

                // Items with no Info text get extra bottom spacing, except the last one in the
                // tier. With 4 items, CurrentItemsCount is 4 and index 3 is skipped.
                if (lbl_Info.Text == "" && e.Item.ItemIndex != (CurrentItemsCount - 1))
                {
                    div_SearchItemContainer.Attributes["style"] += " margin-bottom: 8px;";
                }

                // When no tooltip was bound, the tooltip falls back to the title text.
                if (lbl_tooltipContent.Text == "")
                {
                    lbl_tooltipContent.Text = lbl_Title.Text;
                }
            }
        }

        /// <summary>
        /// Adds a single empty div with ID "HeaderTable" to the container it is instantiated in.
        /// </summary>
        private class HeaderTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                HtmlGenericControl header = new HtmlGenericControl("div");
                header.ID = "HeaderTable";
                container.Controls.Add(header);
            }
        }
    }
}
