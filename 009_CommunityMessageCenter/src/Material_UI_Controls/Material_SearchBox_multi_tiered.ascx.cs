/*
 * Renders a search box whose results appear in three tiers, each a repeater over one table of a
 * DataSet, inside an update panel that is refreshed by partial postback. A search button click or
 * an items request goes through OnItemsRequested, which shows the result area and raises
 * ItemsRequested once more than two characters are typed. Results arrive through BindDataSet, and
 * binding each row records that row's filter string and URL in view state. Each row also gets a
 * client click that posts those two values back through hidden fields. btn_ItemClicked_Click acts
 * only on a pair recorded this way, copying its filter pairs into session before redirecting.
 */
using Telerik.Web.UI;
using System;
using System.Web;
using System.Web.UI;
namespace Material_UI_Controls
{
    public class Material_SearchBox_multi_tiered : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl main_searchBox;
        protected System.Web.UI.HtmlControls.HtmlGenericControl searchbox;
        protected System.Web.UI.WebControls.HiddenField hdn_FilterValues;
        protected System.Web.UI.WebControls.HiddenField hdn_url;
        protected System.Web.UI.WebControls.PlaceHolder phHeadertemplate;
        protected System.Web.UI.WebControls.PlaceHolder phItemTemplate;
        protected System.Web.UI.WebControls.TextBox txt_searchBox;
        protected System.Web.UI.UpdatePanel up_search;
        protected System.Web.UI.HtmlControls.HtmlGenericControl search_Grid_header_seperator;
        protected System.Web.UI.HtmlControls.HtmlGenericControl result_div;
        protected System.Web.UI.WebControls.Button btn_ItemClicked;
        protected System.Web.UI.WebControls.Button btn_search;
        protected System.Web.UI.WebControls.Panel pl_search;
        protected System.Web.UI.WebControls.Panel pnl_searchItems;
        protected System.Web.UI.WebControls.Label lbl_searchItems;
        protected System.Web.UI.WebControls.Repeater rpt_searchItems;
        protected System.Web.UI.WebControls.Button btn_searchItemsShowAll;
        protected Telerik.Web.UI.RadToolTip RadToolTip3;
        protected System.Web.UI.WebControls.Label lbl_searchItemsShowAllDescription;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_searchedItems_and_searchedItems1_horizontal_rule;
        protected System.Web.UI.WebControls.Panel pnl_searchItems1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_searchItems1;
        protected System.Web.UI.WebControls.Label lbl_searchItems1;
        protected System.Web.UI.WebControls.Repeater rpt_searchItems1;
        protected System.Web.UI.WebControls.Button btn_searchItems1ShowAll;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_searchedItems1_and_searchedItems2_horizontal_rule;
        protected System.Web.UI.WebControls.Panel pnl_searchItems2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_searchItems2;
        protected System.Web.UI.WebControls.Label lbl_searchItems2;
        protected System.Web.UI.WebControls.Repeater rpt_searchItems2;
        protected System.Web.UI.WebControls.Button btn_searchItems2ShowAll;
        protected System.Web.UI.WebControls.Panel pnl_noResults;
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_noResults;
        protected System.Web.UI.WebControls.Label lbl_noResults;
        /// <summary>
        /// Only false has an effect: it hides the header separator and gives the search panel its
        /// own border colour, a 4px radius and a shadow. Setting true leaves the defaults.
        /// </summary>
        public bool showSeperator
        {
            set
            {
                if (value == false)
                {
                    search_Grid_header_seperator.Style.Add("display", "none");
                    pl_search.Style.Add("border-color", "var(--zenretix_Black)");
                    pl_search.Style.Add("border-radius", "4px");
                    pl_search.Style.Add("box-shadow", "0px 1px 2px rgba(0, 0, 0, 0.3), 0px 2px 6px 2px rgba(0, 0, 0, 0.15)");
                }
            }
        }
        /// <summary>
        /// Only the digits are kept, so "300px" sizes both the text box and the search panel to 300
        /// pixels. A value with no digits makes int.Parse throw.
        /// </summary>
        public string Width
        {
            set
            {
                txt_searchBox.Width = (System.Web.UI.WebControls.Unit)int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", ""));
                pl_search.Width = (System.Web.UI.WebControls.Unit)int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", ""));
            }
        }
        /// <summary>
        /// Caps the panel height: "250px" and "250" both become max-height 250px.
        /// </summary>
        public string SearchBox_Height
        {
            set
            {
                pl_search.Attributes.CssStyle.Add("max-height", System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "") + "px");
            }
        }
        /// <summary>
        /// Sets only the panel width, 52 pixels narrower than the digits given: "352px" gives 300.
        /// </summary>
        public string SearchBox_Width
        {
            set
            {
                pl_search.Width = (System.Web.UI.WebControls.Unit)(int.Parse(System.Text.RegularExpressions.Regex.Replace(value, "[^0-9]", "")) - 52);
            }
        }
        public string Text
        {
            get
            {
                return txt_searchBox.Text;
            }
        }
        public string Placeholder
        {
            get
            {
                return txt_searchBox.Attributes["Placeholder"];
            }
            set
            {
                // The same text goes to aria-label, so screen readers get a name for the box.
                txt_searchBox.Attributes.Add("Placeholder", value);
                txt_searchBox.Attributes.Add("aria-label", value);
            }
        }
        /// <summary>
        /// Matches "true" in any case and appends " searchGray" to the existing class. Any other
        /// value changes nothing, and setting true twice appends the class twice.
        /// </summary>
        public string IsGray
        {
            get
            {
                return searchbox.Attributes["class"];
            }
            set
            {
                if (value.ToUpper() == "TRUE")
                {
                    searchbox.Attributes.Add("class", searchbox.Attributes["class"] + " searchGray");
                }
            }
        }
        public string HideResults
        {
            get
            {
                return result_div.Attributes["class"];
            }
            set
            {
                // Only "true", in any case, hides the result area; other values leave it as it is.
                if (value.ToUpper() == "TRUE")
                {
                    result_div.Attributes.CssStyle.Add("display", "none !important");
                }
            }
        }
        /// <summary>
        /// Filled from an inner element of the control's markup; OnInit moves it into
        /// phHeadertemplate.
        /// </summary>
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public System.Web.UI.WebControls.PlaceHolder headertemplate { get; set; }
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public System.Web.UI.WebControls.PlaceHolder ItemTemplate { get; set; }
        /// <summary>
        /// Moves the header and item placeholders supplied in markup into their slots during Init,
        /// so they are in the control tree before view state and postback data are processed.
        /// Either may be absent.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (headertemplate != null)
                this.phHeadertemplate.Controls.Add(headertemplate);
            if (ItemTemplate != null)
                this.phItemTemplate.Controls.Add(ItemTemplate);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
            }
        }

        /// <summary>
        /// Template that adds one empty div with the ID HeaderTable to the container it is given.
        /// </summary>
        private class HeaderTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                System.Web.UI.HtmlControls.HtmlGenericControl HeaderTable;
                HeaderTable = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
                HeaderTable.ID = "HeaderTable";
                container.Controls.Add(HeaderTable);
            }
        }
        /// <summary>
        /// Fills the three tiers from ds.Tables[0..2]. seachItemLabels gives each tier's heading
        /// and showAllCounts the optional show-all texts. The labels array and the dataset must
        /// each have at least three entries, because those indexes are read directly. showAllCounts
        /// may be shorter, and any missing entry falls back to "View all".
        /// </summary>
        public void BindDataSet(System.Data.DataSet ds, string[] seachItemLabels, string[] showAllCounts)
        {
            //  Bind the repeaters with corresponding results
            ViewState["SearchItemTargets"] = new System.Collections.ArrayList();
            // The new target list started just above means the rows bound below replace those from
            // the previous search. Every heading and both lower tier wrappers are hidden first,
            // and each tier shows itself again only if its table has rows.
            div_searchItems1.Visible = div_searchItems2.Visible = lbl_searchItems2.Visible = lbl_searchItems1.Visible = lbl_searchItems.Visible = false;

            lbl_searchItems.Text = seachItemLabels[0];
            // A tier's heading and panel show only when its table has at least one row.
            lbl_searchItems.Visible = pnl_searchItems.Visible = ds.Tables[0].Rows.Count > 0;

            if (showAllCounts.Length >= 1)
            {
                btn_searchItemsShowAll.Text = showAllCounts[0];
                // With showAllCounts[0] = "42", the button reads "42" and the description reads
                // "See all 42 matches".
                lbl_searchItemsShowAllDescription.Text = "See all " + showAllCounts[0] + " matches";
            }
            else
            {
                btn_searchItemsShowAll.Text = "View all";
                lbl_searchItemsShowAllDescription.Text = "See all matches";
            }
            if (seachItemLabels.Length >= 1)
            {
                // The tier's label is stored on the button as its DataType attribute.
                btn_searchItemsShowAll.Attributes.Add("DataType", seachItemLabels[0]);
            }
            // DataBind raises ItemDataBound once per row, and the handler below registers each
            // row's click target.
            rpt_searchItems.DataSource = ds.Tables[0];
            rpt_searchItems.DataBind();

            lbl_searchItems1.Text = seachItemLabels[1];
            lbl_searchItems1.Visible = pnl_searchItems1.Visible = div_searchItems1.Visible = ds.Tables[1].Rows.Count > 0;

            if (showAllCounts.Length >= 2)
            {
                btn_searchItems1ShowAll.Text = showAllCounts[1];
            }
            else
            {
                btn_searchItems1ShowAll.Text = "View all";
            }
            if (seachItemLabels.Length >= 2)
            {
                btn_searchItems1ShowAll.Attributes.Add("DataType", seachItemLabels[1]);
            }
            rpt_searchItems1.DataSource = ds.Tables[1];
            rpt_searchItems1.DataBind();

            lbl_searchItems2.Text = seachItemLabels[2].ToString();
            lbl_searchItems2.Visible = pnl_searchItems2.Visible = div_searchItems2.Visible = ds.Tables[2].Rows.Count > 0;

            if (showAllCounts.Length >= 3)
            {
                btn_searchItems2ShowAll.Text = showAllCounts[2];
            }
            else
            {
                btn_searchItems2ShowAll.Text = "View all";
            }
            if (seachItemLabels.Length >= 3)
            {
                btn_searchItems2ShowAll.Attributes.Add("DataType", seachItemLabels[2]);
            }
            rpt_searchItems2.DataSource = ds.Tables[2];
            rpt_searchItems2.DataBind();

            // The no-results panel shows only when all three tiers are empty.
            if (!pnl_searchItems.Visible && !pnl_searchItems1.Visible && !pnl_searchItems2.Visible)
                pnl_noResults.Visible = true;
            else
                pnl_noResults.Visible = false;

            // Forces the result area visible even when it holds only the no-results panel.
            result_div.Style.Add("display", "block");

            //  Show horizontal rules if the lower panel is visible
            div_searchedItems_and_searchedItems1_horizontal_rule.Visible = pnl_searchItems1.Visible || pnl_searchItems2.Visible;
            // For example, if tiers 1 and 3 have rows and tier 2 is empty, both rules show,
            // because each rule tests only the panels below it.
            div_searchedItems1_and_searchedItems2_horizontal_rule.Visible = pnl_searchItems2.Visible;

            // Refreshes the update panel so a partial postback carries the new results.
            up_search.Update();

        }
        public event EventHandler<EventArgs> ItemsRequested;
        /// <summary>
        /// Searches need more than two characters. "abc" shows the result area, panel and
        /// separator, then raises ItemsRequested with the caller's sender. "ab" hides all three and
        /// does not raise the event.
        /// </summary>
        public virtual void OnItemsRequested(object sender, EventArgs e)
        {
            if (txt_searchBox.Text.ToString().Length > 2)
            {
                result_div.Style.Add("display", "block");
                pl_search.Style.Add("display", "block");
                this.search_Grid_header_seperator.Style.Add("display", "block");
                if (ItemsRequested != null)
                    ItemsRequested(sender, e);
            }
            else
            {
                result_div.Style.Add("display", "none");
                pl_search.Style.Add("display", "none");
                this.search_Grid_header_seperator.Style.Add("display", "none");
            }
            // Update runs in both branches, so hiding is also sent back on a partial postback.
            up_search.Update();
        }

        protected void wc_search_ItemsRequested(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }
        public event EventHandler<EventArgs> SelectedIndexChanged;

        /// <summary>
        /// Re-raises a Telerik combo box selection change with this control as sender, passing the
        /// combo box arguments through as EventArgs.
        /// </summary>
        public virtual void OnSelectedIndexChanged(Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }
        protected void wc_search_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            OnSelectedIndexChanged(e);
        }
        /// <summary>
        /// Runs once per repeater row. Header, footer and separator rows are skipped because only
        /// item rows carry data.
        /// </summary>
        protected void rpt_searchItems_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType != System.Web.UI.WebControls.ListItemType.Item && e.Item.ItemType != System.Web.UI.WebControls.ListItemType.AlternatingItem)
                return;

            // Reads the row from the table bound as the sender repeater's DataSource, at the same
            // index as the repeater item. This works only during binding, while DataSource still
            // holds that table.
            System.Data.DataTable repeaterDataSet = (System.Data.DataTable)(((System.Web.UI.WebControls.Repeater)sender).DataSource);

            System.Web.UI.HtmlControls.HtmlGenericControl search_Grid_container = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("search_Grid_container");

            string FilterValues = "";
            // FilterValues is optional: a table without that column, or any failure reading it,
            // leaves it empty. URL has no such guard and must be present.
            try
            {
                FilterValues = (repeaterDataSet.Rows[e.Item.ItemIndex]["FilterValues"].ToString());
            }
            catch { }


            string itemUrl = repeaterDataSet.Rows[e.Item.ItemIndex]["URL"].ToString();

            // The list normally exists from BindDataSet; it is created here if rows are bound
            // without that call.
            System.Collections.ArrayList targets = ViewState["SearchItemTargets"] as System.Collections.ArrayList;
            if (targets == null)
            {
                targets = new System.Collections.ArrayList();
                ViewState["SearchItemTargets"] = targets;
            }
            // Each shown row adds its (filter, URL) pair. IsListedSearchItem later accepts a click
            // only for a pair in this list, which is held in view state across the postback.
            targets.Add(new Pair(FilterValues, itemUrl));

            // The client click passes both values, in single quotes, to the SearchItemClicked
            // script function.
            search_Grid_container.Attributes["onclick"] = "SearchItemClicked('" + FilterValues + "', '" + itemUrl + "');";

            //  Avatar
            System.Web.UI.HtmlControls.HtmlGenericControl profileImage = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_img_UserAvatar");

            // The avatar div must carry its image address in an ImageUrl attribute, since calling
            // ToString on a missing attribute throws.
            string avatarSrc = profileImage.Attributes["ImageUrl"].ToString();

            // Replaces the whole style attribute with a fixed 34 by 34 pixel box that uses the
            // image as its background.
            profileImage.Attributes["style"] = "width:34px; height:34px; background-image: url('" + avatarSrc + "');";
        }
        public event EventHandler<EventArgs> ShowAllClick;

        /// <summary>
        /// A search button click runs the same length check and event as an items request.
        /// </summary>
        protected void btn_search_Click(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }
        public virtual void OnShowAllClick(object sender, EventArgs e)
        {
            if (ShowAllClick != null)
                ShowAllClick(sender, e);
        }
        protected void ShowAllOnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards with the button as sender, so a ShowAllClick handler receives the button that
        /// carries the DataType attribute set in BindDataSet.
        /// </summary>
        protected void btn_searchItemsShowAll_Click(object sender, EventArgs e)
        {
            OnShowAllClick(sender, e);
        }

        /// <summary>
        /// Requires an exact ordinal match of both strings against a pair stored in view state. If
        /// no list was stored, nothing matches.
        /// </summary>
        private bool IsListedSearchItem(string filterValues, string url)
        {
            System.Collections.ArrayList targets = ViewState["SearchItemTargets"] as System.Collections.ArrayList;
            if (targets == null)
                return false;
            foreach (object target in targets)
            {
                Pair pair = target as Pair;
                if (pair != null && string.Equals(pair.First as string, filterValues, StringComparison.Ordinal) && string.Equals(pair.Second as string, url, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The hidden fields are filled by the client click; a pair not recorded during binding is
        /// ignored.
        /// </summary>
        protected void btn_ItemClicked_Click(object sender, EventArgs e)
        {
            if (!IsListedSearchItem(hdn_FilterValues.Value, hdn_url.Value))
                return;
            // Splits "a=1&b=2" into Session["a"] = "1" and Session["b"] = "2". Parts without '='
            // are skipped, and for "a=1=2" only "1" is kept.
            string[] arr = hdn_FilterValues.Value.Split('&');
            foreach (string var in arr)
            {
                String[] splits = var.ToString().Split('=');
                if (splits.Length < 2)
                    continue;
                Session[splits[0].ToString()] = splits[1].ToString();

            }
            // Redirects relative to the application root with endResponse true, so the request
            // ends here.
            Response.Redirect("~/" + hdn_url.Value, true);
        }
    }
}
