/*
 * Shows search results grouped into tiers, each tier holding its own list of items. A host fills a
 * tier table from NewTiersDataTable with one item table per row from NewItemsDataTable, then
 * passes it to BindDataTable. The outer repeater then binds each tier and, inside that, the inner
 * repeater binds the tier's items. TierStyle and CurrentItemsCount are set by the outer handler
 * just before the inner DataBind, so the inner handler depends on that order. Searching raises
 * ItemsRequested so the host can bind results, and clicking an item posts back, copies its filter
 * values into Session and redirects.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;

namespace Material_UI_Controls
{
    public partial class Material_MultiTieredSearchBox : System.Web.UI.UserControl
    {
        public string ButtonCssClass;
        private string TierStyle;
        private int TierCount;          //Used to see if we are in the last tier.  (-1 on purpose)
        private int CurrentItemsCount;  //Used to see if we are in the last item in a collection.  (-1 on purpose)
        /// <summary>
        /// Digits are stripped out of the value before parsing, so "250px" becomes 250 for both the
        /// textbox and the results panel. A value with no digits gives int.Parse an empty string,
        /// which throws.
        /// </summary>
        public string Width { set { txt_searchBox.Width = int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")); pl_search.Width = int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")); } }

        /// <summary>
        /// Only the digits are kept and "px" is added, so "200px" or "200" both become a max-height
        /// of 200px.
        /// </summary>
        public string SearchBox_Height { set { pl_search.Attributes.CssStyle.Add("max-height", System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "") + "px"); } }
        /// <summary>
        /// The panel ends up 52 pixels narrower than the given width, so "300px" gives 248.
        /// </summary>
        public string SearchBox_Width { set { pl_search.Width = int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 52; } }

        public string Text { get { return txt_searchBox.Text; } }
        /// <summary>
        /// The same text is written to aria-label so screen readers get the placeholder too.
        /// </summary>
        public string Placeholder { get { return txt_searchBox.Attributes["Placeholder"]; } set { txt_searchBox.Attributes.Add("Placeholder", value); txt_searchBox.Attributes.Add("aria-label", value); } }

        /// <summary>
        /// Only a value that reads "TRUE" in any case appends searchGray, and any other value
        /// changes nothing. The getter returns the whole class attribute, not a flag.
        /// </summary>
        public string IsGray { get { return searchbox.Attributes["class"]; } set { if (value.ToUpper() == "TRUE") { searchbox.Attributes.Add("class", searchbox.Attributes["class"] + " searchGray"); } } }
        /// <summary>
        /// Only "TRUE" in any case hides the results div, and the getter returns its class
        /// attribute, not the setting.
        /// </summary>
        public string HideResults { get { return result_div.Attributes["class"]; } set { if (value.ToUpper() == "TRUE") { result_div.Attributes.CssStyle.Add("display", "none !important"); } } }
        //--------------------------

        protected override void OnInit(EventArgs e)
        {
            // Template placeholders supplied through the inner properties are attached during
            // Init, so they are part of the control tree before the later page stages run.
            base.OnInit(e);
            if (headertemplate != null)
            {
                phHeadertemplate.Controls.Add(headertemplate);
            }
            if (ItemTemplate != null)
            {
                phItemTemplate.Controls.Add(ItemTemplate);
            }
        }
        //--------------------------

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        //--------------------------
        public event EventHandler<EventArgs> ItemsRequested;
        /// <summary>
        /// Results are shown and the event is raised only once the box holds at least three
        /// characters. For example, "ab" hides the result panels and raises nothing, while "abc"
        /// shows them and lets the host bind results. The update panel is refreshed in both cases
        /// so the show or hide reaches the browser.
        /// </summary>
        public virtual void OnItemsRequested(object sender, EventArgs e)
        {
            if (txt_searchBox.Text.ToString().Length > 2)
            {
                result_div.Style.Add("display", "block");
                pl_search.Style.Add("display", "block");
                search_Grid_header_seperator.Style.Add("display", "block");
                if (ItemsRequested != null)
                    ItemsRequested(sender, e);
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
            // The combo box's request is routed through the same length check as the search
            // button.
            OnItemsRequested(sender, e);
        }
        //--------------------------

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder headertemplate { get; set; }
        //--------------------------For Header Template---------------------
        private class HeaderTemplate : ITemplate
        {
            /// <summary>
            /// Adds an empty div with the fixed ID HeaderTable to the given container.
            /// </summary>
            public void InstantiateIn(Control container)
            {
                HtmlGenericControl HeaderTable = new HtmlGenericControl("div");
                HeaderTable.ID = "HeaderTable";
                container.Controls.Add(HeaderTable);
            }
        }
        //--------------------------
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder ItemTemplate { get; set; }
        //--------------------------
        public event EventHandler<EventArgs> SelectedIndexChanged;
        /// <summary>
        /// The event is raised with this control as sender, not the inner combo box, while the
        /// combo box's selection arguments are passed on unchanged.
        /// </summary>
        public virtual void OnSelectedIndexChanged(Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }
        //--------------------------
        protected void wc_search_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// The search button shares the three-character rule in OnItemsRequested.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }

        protected void ShowAllOnClick(object sender, EventArgs e)
        {
        }
        public event EventHandler<EventArgs> ShowAllClick;
        /// <summary>
        /// Nothing is raised when no handler is attached.
        /// </summary>
        public virtual void OnShowAllClick(object sender, EventArgs e)
        {
            if (ShowAllClick != null)
                ShowAllClick(sender, e);
        }
        protected void btn_searchItemsShowAll_Click(object sender, EventArgs e)
        {
            OnShowAllClick(sender, e);
        }
        //--------------------------
        protected void btn_ItemClicked_Click(object sender, EventArgs e)
        {
            // The hidden field holds "key=value" pairs joined by "&", and each pair becomes a
            // Session entry. For "a=1&b=2", Session["a"] is "1" and Session["b"] is "2". A segment
            // without "=" is skipped, and "d=1=2" stores only "1".
            if (hdn_FilterValues.Value.Length > 0)
            {
                foreach (string fv in hdn_FilterValues.Value.Split('&'))
                {
                    string[] fv_array = fv.ToString().Split('=');
                    if (fv_array != null && fv_array.Length >= 2)
                        Session[fv_array[0].ToString()] = fv_array[1].ToString();
                }
            }

            // Passing true ends the current response, so nothing after the redirect runs in this
            // request.
            Response.Redirect("~/" + hdn_url.Value, true);
        }
        //--------------------------
        public DataTable NewTiersDataTable(bool showViewAll)
        {
            // The first column holds each tier's own item table, which the tier handler binds to
            // the inner repeater.
            DataTable dt_tier_items_set = new DataTable
            {
                Columns = { { "DataTable", typeof(DataTable) } }
            };
            dt_tier_items_set.Columns.Add("Label", typeof(string)).DefaultValue = "";
            // Count is kept as a string, and its default "1" selects the plain "View all" wording
            // in the tier handler.
            dt_tier_items_set.Columns.Add("Count", typeof(string)).DefaultValue = "1";
            dt_tier_items_set.Columns.Add("Style", typeof(string)).DefaultValue = "List";
            // Every new row gets this flag by default, so the tier handler's unboxing of
            // ShowViewAll finds a bool.
            dt_tier_items_set.Columns.Add("ShowViewAll", typeof(bool)).DefaultValue = showViewAll;

            return dt_tier_items_set;
        }
        //--------------------------
        public DataTable NewItemsDataTable()
        {
            // Every column defaults to an empty string, which the item handler treats as "not
            // set", for example no URL means no click handler.
            DataTable dt = new DataTable();

            dt.Columns.Add("ID", typeof(string)).DefaultValue = "";
            dt.Columns.Add("ImageData", typeof(string)).DefaultValue = "";
            dt.Columns.Add("Title", typeof(string)).DefaultValue = "";
            dt.Columns.Add("Info", typeof(string)).DefaultValue = "";
            dt.Columns.Add("ToolTip", typeof(string)).DefaultValue = "";
            dt.Columns.Add("URL", typeof(string)).DefaultValue = "";
            dt.Columns.Add("FilterValues", typeof(string)).DefaultValue = "";

            return dt;
        }
        //--------------------------
        public void BindDataTable(DataTable dt)
        {
            // TierCount must be set before DataBind because the tier handler compares each index
            // with it to find the last tier.
            TierCount = dt.Rows.Count;
            // Both panels are hidden first so that exactly one of them, results or no results,
            // ends up visible.
            pnl_searchItems.Visible = pnl_noResults.Visible = false;

            if (dt.Rows.Count > 0)
            {
                pnl_searchItems.Visible = true;

                rpt_searchItemsTiers.DataSource = dt;
                rpt_searchItemsTiers.DataBind();
            }
            else
                pnl_noResults.Visible = true;

            up_search.Update();
        }
        //---------------------------
        protected void rpt_searchItemsTiers_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataRowView drv = (DataRowView)e.Item.DataItem;

            Repeater rpt_currentSearchItems = (Repeater)e.Item.FindControl("rpt_searchItems");
            HtmlGenericControl div_repeaterWrapper = (HtmlGenericControl)e.Item.FindControl("div_RepeaterWrapper");
            Label lbl_searchItems = (Label)e.Item.FindControl("lbl_searchItems");
            Label lbl_searchItemsShowAllDescription = (Label)e.Item.FindControl("lbl_searchItemsShowAllDescription");
            Button btn_searchItemsShowAll = (Button)e.Item.FindControl("btn_searchItemsShowAll");
            HtmlGenericControl div_ShowAllWrapper = (HtmlGenericControl)e.Item.FindControl("div_ShowAllWrapper");

            HtmlGenericControl searchedItemDivider = (HtmlGenericControl)e.Item.FindControl("div_searchedItemDivider");
            // Kept in a field, not a local, because the inner item handler reads it while this
            // tier's items are bound below.
            TierStyle = drv["Style"].ToString();
            if (TierStyle == "Grid")
                div_repeaterWrapper.Attributes["class"] = "mt_search_Grid_Users";

            string label = drv["Label"].ToString();
            string count = drv["Count"].ToString();

            // The divider starts visible for every tier and is hidden again further down only for
            // the last one.
            searchedItemDivider.Visible = true;
            if (label != "")
            {
                lbl_searchItems.Visible = true;
                lbl_searchItems.Text = label;
                btn_searchItemsShowAll.Attributes.Add("DataType", label);
                // The button keeps its markup class unless a non-empty ButtonCssClass was set.
                if (ButtonCssClass != "" && ButtonCssClass != null)
                    btn_searchItemsShowAll.CssClass = ButtonCssClass;
            }
            else
                lbl_searchItems.Visible = false;

            div_ShowAllWrapper.Visible = (bool)drv["ShowViewAll"];
            if ((bool)drv["ShowViewAll"])
            {
                // A count of "1" gives "View all" and "See all matches", while "12" gives "View
                // all (12)" and "See all 12 matches".
                if (count == "1")
                {
                    btn_searchItemsShowAll.Text = "View all";
                    lbl_searchItemsShowAllDescription.Text = "See all matches";
                }
                else
                {
                    btn_searchItemsShowAll.Text = "View all (" + count + ")";
                    lbl_searchItemsShowAllDescription.Text = "See all " + count + " matches";
                }
            }

            // With TierCount 3, only the tier at index 2 loses its divider and gets a top margin
            // on its view-all block instead.
            if (e.Item.ItemIndex == TierCount - 1)
            {
                searchedItemDivider.Visible = false;
                div_ShowAllWrapper.Attributes["style"] = "margin: 12px 0px 0px 0px;";
            }

            // Stored before the inner DataBind so the item handler can tell which item is the last
            // in this tier.
            CurrentItemsCount = ((DataTable)drv["DataTable"]).Rows.Count;
            rpt_currentSearchItems.DataSource = drv["DataTable"];
            rpt_currentSearchItems.DataBind();
        }
        //--------------------------
        protected void rpt_searchItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator rows carry no data row, so only real items are styled.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView drv = (DataRowView)e.Item.DataItem;

                HtmlGenericControl divSearchItemContainer = (HtmlGenericControl)e.Item.FindControl("div_SearchItemContainer");
                HtmlGenericControl div_Image = (HtmlGenericControl)e.Item.FindControl("div_Image");
                HtmlGenericControl div_ImageWrapper = (HtmlGenericControl)e.Item.FindControl("div_ImageWrapper");
                HtmlGenericControl div_TitleInfoWrapper = (HtmlGenericControl)e.Item.FindControl("div_TitleInfoWrapper");
                Label lbl_Title = (Label)e.Item.FindControl("lbl_Title");
                Label lbl_Info = (Label)e.Item.FindControl("lbl_Info");
                Label lbl_ToolTipContent = (Label)e.Item.FindControl("lbl_tooltipContent");

                string ImageUrl = div_Image.Attributes["ImageUrl"].ToString();
                string FilterValues = "";
                // If the item table has no FilterValues column, the value stays empty instead of
                // failing.
                try { FilterValues = drv["FilterValues"].ToString();} catch { }

                // Only items with a URL become clickable, and the click passes the filter values
                // and URL to the client function SearchItemClicked.
                if (drv["URL"].ToString() != "")
                    divSearchItemContainer.Attributes["onclick"] = "SearchItemClicked('" + FilterValues + "', '" + drv["URL"]?.ToString() + "');";

                // Grid tiers replace the list styling on the container, image and text wrappers,
                // and make both labels full width.
                if (TierStyle == "Grid")
                {
                    divSearchItemContainer.Attributes["style"] = "";
                    divSearchItemContainer.Attributes["class"] = "mt_search_Grid_User_container";
                    div_ImageWrapper.Attributes["class"] = "mt_search_Grid_Users_Data";
                    div_TitleInfoWrapper.Attributes["class"] = "mt_search_Grid_Users_Data mt_search_Grid_title_container";
                    lbl_Title.CssClass = lbl_Info.CssClass = "text_zenretix_body_medium text_overflow";
                    lbl_Title.Attributes["style"] = lbl_Info.Attributes["style"] = "width: 100%";
                }

                // With no image, the image is sized to zero and the first grid column collapses,
                // so the text starts at the left edge.
                if (ImageUrl == "")
                {
                    div_Image.Attributes["style"] = "width: 0px; height: 0px;";
                    divSearchItemContainer.Attributes["style"] += " grid-template-columns: 0px auto; grid-column-gap: 0px;";
                }
                else
                    div_Image.Attributes["style"] = "width: 34px; height: 34px; background-image: url('" + ImageUrl + "');";

                // An item with no info line gets extra bottom spacing unless it is the tier's
                // last. With CurrentItemsCount 4, indexes 0 to 2 get the margin and index 3 does
                // not.
                if (lbl_Info.Text == "" && e.Item.ItemIndex != CurrentItemsCount - 1)
                    divSearchItemContainer.Attributes["style"] += " margin-bottom: 8px;";

                // When no tooltip text was bound, the title is reused as the tooltip.
                if (lbl_ToolTipContent.Text == "")
                    lbl_ToolTipContent.Text = lbl_Title.Text;
            }
        }
    }
}
