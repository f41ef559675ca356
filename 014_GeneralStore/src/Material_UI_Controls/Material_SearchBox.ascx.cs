/*
 * Builds a reusable search box from a text box, a search button and a result repeater, all inside
 * an update panel. Page_Load registers a client script that attaches handlers to the text box and
 * the button. A search click goes through OnItemsRequested, which shows the result panel and
 * raises ItemsRequested only once more than two characters are typed. The host answers that event
 * by calling BindDataTable, which fills the repeater, can turn the last row into a show-all
 * button, and refreshes the panel. btn_ItemClicked_Click reads hdn_FilterValues and hdn_url,
 * copies each key=value pair into Session, then redirects.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace Material_UI_Controls
{
    public partial class Material_SearchBox : System.Web.UI.UserControl
    {
        /// <summary>
        /// Only false has an effect: it hides the header separator and gives the result panel a
        /// border, rounded corners and a shadow. True leaves the markup defaults as they are.
        /// </summary>
        public bool showSeperator
        {
            set
            {
                if (!value)
                {
                    search_Grid_header_seperator.Style.Add("display", "none");
                    pl_search.Style.Add("border-color", "var(--zenretix_Black)");
                    pl_search.Style.Add("border-radius", "4px");
                    pl_search.Style.Add("box-shadow", "0px 1px 2px rgba(0, 0, 0, 0.3), 0px 2px 6px 2px rgba(0, 0, 0, 0.15)");
                }
            }
        }
        /// <summary>
        /// Only the digits of the value are kept, so "300px" becomes 300, and "30%" also becomes
        /// 300 pixels. The number goes to the text box, the wrapper style and the result panel. A
        /// value with no digits makes Int32.Parse throw FormatException.
        /// </summary>
        public string Width
        {
            set
            {
                txt_searchBox.Width = (Unit)Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
                main_searchBox.Attributes.Add("Style", "Width:" + Int32.Parse(Regex.Replace(value, "[^0-9]", "")).ToString() + "px");
                pl_search.Width = (Unit)Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
            }
        }
        /// <summary>
        /// Uses the same digit stripping as Width, so "250px" gives a result panel 250 pixels high.
        /// </summary>
        public string SearchBox_Height
        {
            set
            {
                pl_search.Height = (Unit)Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
            }
        }
        /// <summary>
        /// The class is appended to the text box and the panel, but it replaces the wrapper's whole
        /// class attribute.
        /// </summary>
        public string AddCssClass
        {
            set
            {
                txt_searchBox.CssClass += " " + value;
                main_searchBox.Attributes.Add("class", value);
                pl_search.CssClass += " " + value;
            }
        }
        public string Text
        {
            get { return txt_searchBox.Text; }
        }
        /// <summary>
        /// Sets the placeholder and the aria-label together so screen readers get the same prompt.
        /// </summary>
        public string Placeholder
        {
            get
            {
                return txt_searchBox.Attributes["Placeholder"];
            }
            set
            {
                txt_searchBox.Attributes.Add("Placeholder", value);
                txt_searchBox.Attributes.Add("aria-label", value);
            }
        }
        /// <summary>
        /// The getter returns the whole class string, not a flag. The setter appends searchGray
        /// only for "true" in any case. False does nothing, and setting true twice appends the
        /// class twice.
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
        /// <summary>
        /// Only "true" in any case hides the results. The getter returns the class attribute, not
        /// the flag that was set.
        /// </summary>
        public string HideResults
        {
            get { return result_div.Attributes["class"]; }
            set
            {
                if (value.ToUpper() == "TRUE")
                {
                    result_div.Attributes.CssStyle.Add("display", "none !important");
                }
            }
        }
        /// <summary>
        /// Creates a div with the ID HeaderTable inside the given container.
        /// </summary>
        class HeaderTemplate : ITemplate
        {
            public void InstantiateIn(Control container)
            {
                HtmlGenericControl child = new HtmlGenericControl("div");
                child.ID = "HeaderTable";
                container.Controls.Add(child);
            }
        }

        /// <summary>
        /// Content written in markup as an inner element arrives here as a PlaceHolder and is moved
        /// into phHeadertemplate during OnInit.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder headertemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder ItemTemplate { get; set; }

        /// <summary>
        /// The templates are added during Init so their child controls exist before view state
        /// loads and before postback events are routed to them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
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
        /// <summary>
        /// The registered function f removes itself after its first run. The later load events
        /// raised by each partial postback therefore do not call AddSearchHandlers again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string script =
              "function f(){AddSearchHandlers('" + txt_searchBox.ClientID + "', '" + btn_search.ClientID + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
              "SearchEvent", script, true);
            return;
        }

        /// <summary>
        /// Changes the caller's table in place. With LastRecordShowAll and 5 rows, the 5th row
        /// becomes the show-all button (its URL and Title columns are required) and 4 rows are
        /// bound. An empty table shows the no-results block.
        /// </summary>
        public void BindDataTable(DataTable dt, string DataTextField, string DataValueField, bool LastRecordShowAll = false)
        {
            if (LastRecordShowAll && dt.Rows.Count > 0)//if show all is true then remove show all row from datatable and bind it to show all button
            {
                DataRow lastrow = dt.Rows[dt.Rows.Count - 1];
                string filterval = "";
                // FilterValues is optional; if the column is missing, the try leaves an empty
                // filter string.
                try { filterval = lastrow["FilterValues"].ToString(); } catch { }
                btn_showAll.OnClientClick = "SearchItemClicked('" + filterval + "', '" + lastrow["URL"] + "'); return false;";
                btn_showAll.Text = lastrow["Title"].ToString();
                dt.Rows.RemoveAt(dt.Rows.Count - 1);
                // Commits the table's pending row state before it is bound to the repeater.
                dt.AcceptChanges();
                div_show_all_button_wrapper.Visible = true;
            }
            else
            {
                div_show_all_button_wrapper.Visible = false;
            }
            // DataBind calls rpt_searchItems_ItemDataBound once per row, and that handler reads
            // this same table back from DataSource.
            rpt_searchItems.DataSource = dt;
            rpt_searchItems.DataBind();
            if (dt.Rows.Count > 0)
            {
                rpt_searchItems.Visible = true;
                div_noResults.Visible = false;
            }
            else
            {
                rpt_searchItems.Visible = false;
                div_noResults.Visible = true;
            }
            // Refreshes the update panel so the new results and visibility changes are sent in the
            // partial postback response.
            up_search.Update();
            return;
        }

        public event EventHandler<System.EventArgs> ItemsRequested;
        /// <summary>
        /// The three-character threshold works like this: "ab" hides the panel and raises nothing,
        /// while "abc" shows it and raises ItemsRequested. The panel is refreshed in both cases.
        /// </summary>
        public virtual void OnItemsRequested(object sender, System.EventArgs e)
        {
            if (txt_searchBox.Text.ToString().Length > 2)
            {
                pl_search.Style.Add("display", "block");
                if (ItemsRequested != null)
                {
                    ItemsRequested(sender, e);
                }
            }
            else
            {
                pl_search.Style.Add("display", "none");
            }
            up_search.Update();
        }
        protected void wc_search_ItemsRequested(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }
        public event EventHandler<EventArgs> SelectedIndexChanged;
        /// <summary>
        /// Raises SelectedIndexChanged with this control as sender, passing on the combo box's
        /// event arguments.
        /// </summary>
        public virtual void OnSelectedIndexChanged(RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }
        protected void wc_search_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Casts DataSource to DataTable, so only BindDataTable's table may be bound.
        /// e.Item.ItemIndex picks the row matching this item.
        /// </summary>
        protected void rpt_searchItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            DataTable results = (DataTable)((Repeater)sender).DataSource;
            HtmlGenericControl div_search_Grid = (HtmlGenericControl)e.Item.FindControl("div_search_Grid");
            HtmlGenericControl div_img_UserAvatar = (HtmlGenericControl)e.Item.FindControl("div_img_UserAvatar");
            // The avatar div must carry an ImageUrl attribute. An empty value chooses the no-image
            // layout below.
            string imageName = div_img_UserAvatar.Attributes["ImageUrl"].ToString();
            string csss = "";
            // With fewer than 4 results the right margin is removed. The wrapper style is
            // rewritten for every item, but each write gives the same value.
            if (results.Rows.Count < 4)
            {
                csss = " margin-right: 0px; ";
            }
            search_Grid_wrapper.Attributes["style"] = csss;
            string filterval = "";
            try { filterval = results.Rows[e.Item.ItemIndex]["FilterValues"].ToString(); } catch { }
            div_search_Grid.Attributes["onclick"] = "SearchItemClicked('" + filterval + "', '" + results.Rows[e.Item.ItemIndex]["URL"] + "');";
            // Without an image, the avatar column shrinks to 0px and the grid gap is dropped, so
            // the text takes the full width.
            if (imageName == "")
            {
                div_img_UserAvatar.Attributes["style"] = "width:0px; height:34px;";
                div_search_Grid.Attributes["style"] = "grid-template-columns: 0px auto; grid-column-gap: 0px;" + csss;
            }
            else
            {
                div_img_UserAvatar.Attributes["style"] = "width:34px; height:34px; background-image: url('" + imageName + "');";
                div_search_Grid.Attributes["style"] = csss;
            }
        }

        protected void btn_search_Click(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }

        /// <summary>
        /// "a=1&amp;b=2" sets Session["a"]="1" and Session["b"]="2". A piece with no '=' is
        /// skipped, and "a=1=2" stores "1". Redirect with endResponse true ends the request, so the
        /// return after it is not reached.
        /// </summary>
        protected void btn_ItemClicked_Click(object sender, EventArgs e)
        {
            if (hdn_FilterValues.Value.Length > 0)
            {
                string[] filtervalues = hdn_FilterValues.Value.Split('&');
                foreach (string filtervalue in filtervalues)
                {
                    string[] filter = filtervalue.ToString().Split('=');
                    if (filter != null && filter.Length >= 2)
                    {
                        Session[filter[0].ToString()] = filter[1].ToString();
                    }
                }
            }
            Response.Redirect("~/" + hdn_url.Value, true);
            return;
        }
    }
}
