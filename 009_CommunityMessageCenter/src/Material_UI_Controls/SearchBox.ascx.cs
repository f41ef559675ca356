/*
 * Drives a search box with a dropdown result panel. Typing, or pressing the search button, raises
 * ItemsRequested once the text has at least three characters. The host answers by calling
 * BindDataTable with rows that carry Title, URL and an optional FilterValues column. Each bound
 * row gets a client onclick calling SearchItemClicked. btn_ItemClicked reads filter pairs and a
 * URL from two hidden fields, copies the pairs into Session and redirects within the application.
 * Header and item templates declared in markup are moved into placeholders during OnInit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Material_UI_Controls.Utility;
using Telerik.Web.UI;


namespace Material_UI_Controls
{
    public partial class Material_SearchBox : System.Web.UI.UserControl
    {
        #region (public property) - Separator Visibility
        public Boolean showSeperator
        {
            set
            {
                // Only false has any effect: it hides the separator and gives the result panel a
                // border, rounded corners and a shadow. True leaves the default look.
                if (value == false)
                {
                    this.search_Grid_header_seperator.Style.Add("display", "none");
                    this.pl_search.Style.Add("border-color", "var(--zenretix_Black)");
                    this.pl_search.Style.Add("border-radius", "4px");
                    this.pl_search.Style.Add("box-shadow", "0px 1px 2px rgba(0, 0, 0, 0.3), 0px 2px 6px 2px rgba(0, 0, 0, 0.15)");
                }
            }
        }
        #endregion
        #region (public property) - Width
        public String Width
        {
            set
            {
                // The digits of the value ("300px" becomes 300) size the textbox, the outer
                // wrapper (as an inline style) and the result panel alike. A value without digits
                // makes Int32.Parse throw.
                this.txt_searchBox.Width = Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
                this.main_searchBox.Attributes.Add("Style", "Width:" + Int32.Parse(Regex.Replace(value, "[^0-9]", "")).ToString()  + "px");
                this.pl_search.Width = Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
            }
        }

        public String SearchBox_Height
        {
            set
            {
                // The same digits-only rule sets the result panel's height.
                this.pl_search.Height = Int32.Parse(Regex.Replace(value, "[^0-9]", ""));
            }
        }
        #endregion
        #region (public property) - AddCssClass
        public String AddCssClass
        {
            set
            {
                this.txt_searchBox.CssClass = this.txt_searchBox.CssClass + " " + value;
                // Here the wrapper's class attribute is replaced by the value, while the textbox
                // and the panel get the value appended.
                this.main_searchBox.Attributes.Add("class", value);

                this.pl_search.CssClass = this.pl_search.CssClass + " " + value;
            }
        }
        #endregion
        #region (public property) - Text
        public String Text
        {
            get
            {
                return txt_searchBox.Text;
            }
        }
        #endregion
        #region (public property) - Placeholder
        public String Placeholder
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
        #endregion


        #region (public property) - IsGray
        public String IsGray
        {
            get
            {
                return searchbox.Attributes["class"];
            }
            set
            {
                // A case-insensitive "true" appends searchGray, and each further true assignment
                // appends it again. Any other value does nothing.
                if(value.ToUpper() == "TRUE")
                {
                    searchbox.Attributes.Add("class", searchbox.Attributes["class"] + " searchGray");
                }
            }
        }
        #endregion

        #region (public property) - HideResults
        public String HideResults
        {
            get
            {
                return result_div.Attributes["class"];
            }
            set
            {
                if (value.ToUpper() == "TRUE")
                {
                    // The result area is hidden with an !important inline display rule; any value
                    // other than "true" leaves it shown.
                    result_div.Attributes.CssStyle.Add("display", "none !important");
                }
            }
        }
        #endregion




        #region (public property) - headertemplate

        protected PlaceHolder phHeadertemplate;
        /// <summary>
        /// InnerProperty lets a page declare this template as a nested element of the control in
        /// markup.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder headertemplate { get; set; }
        #endregion
        #region (public property) - ItemTemplate

        protected PlaceHolder phItemTemplate;
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder ItemTemplate { get; set; }
        #endregion



        /// <summary>
        /// The declared templates are added during Init, after base.OnInit, so their child controls
        /// are in the tree before view state and postback events are processed.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (headertemplate != null)
                this.phHeadertemplate.Controls.Add(headertemplate);

            if (ItemTemplate != null)
                this.phItemTemplate.Controls.Add(ItemTemplate);
        }



        #region (Event) - Page Load
        protected void Page_Load(object sender, EventArgs e)
        {
            #region script - AddSearchHandlers
            // The script is registered on every load, including partial postbacks, so the client
            // handlers are attached again after each update. The function removes itself from the
            // load event after one run.
            string script = "function f(){AddSearchHandlers('" + txt_searchBox.ClientID + "', '" + btn_search.ClientID + "'); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "SearchEvent", script, true);
            #endregion
        }
        #endregion


        


        public void BindDataTable(DataTable dt, String DataTextField, String DataValueField, Boolean LastRecordShowAll = false)
        {
            #region Only maximum of 4 records shown - modify last record to be a 'show all records button'
            // With LastRecordShowAll, the final row is not listed but becomes the show-all button.
            // Example: 5 rows give 4 repeater items plus a button labelled with row 5's Title.
            if (LastRecordShowAll && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[dt.Rows.Count - 1];

                string FilterValues = "";
                try
                {
                    // A missing FilterValues column is swallowed and leaves an empty string; URL
                    // and Title are read without such a guard.
                    FilterValues = dr["FilterValues"].ToString();
                }
                catch { }

                this.btn_showAll.OnClientClick = "SearchItemClicked('" + FilterValues + "', '" + dr["URL"] + "'); return false;";
                this.btn_showAll.Text = dr["Title"].ToString();

                // The row is removed from the caller's own table, and AcceptChanges then commits
                // any pending edits in the remaining rows.
                dt.Rows.RemoveAt(dt.Rows.Count - 1);
                dt.AcceptChanges();
                this.div_show_all_button_wrapper.Visible = true;
            }
            else
            {
                this.div_show_all_button_wrapper.Visible = false;
            }
            #endregion

            this.rpt_searchItems.DataSource = dt;
            this.rpt_searchItems.DataBind();

            // An empty result swaps the repeater for the no-results message; the panel is
            // refreshed in both cases.
            if (dt.Rows.Count > 0)
            {
                this.rpt_searchItems.Visible = true;
                this.div_noResults.Visible = false;
            }
            else
            {
                this.rpt_searchItems.Visible = false;
                this.div_noResults.Visible = true;
            }

            up_search.Update();
        }

        #region event- Requested Items
        public event EventHandler<EventArgs> ItemsRequested;

        public virtual void OnItemsRequested(Object sender, EventArgs e)
        {
            // The text needs more than two characters. "ab" hides the result panel and raises
            // nothing; "abc" shows the panel and raises ItemsRequested with the original sender.
            if(this.txt_searchBox.Text.ToString().Length > 2)
            {
                this.pl_search.Style.Add("display", "block");
                if (ItemsRequested != null)
                {
                    ItemsRequested(sender, e);
                }
            }
            else
            {
                this.pl_search.Style.Add("display", "none");

            }

            up_search.Update();
        }

        protected void wc_search_ItemsRequested(object sender, EventArgs e)
        {
            OnItemsRequested(sender, e);
        }
        #endregion
        #region event- Selected Index Changed
        public event EventHandler<EventArgs> SelectedIndexChanged;
        public virtual void OnSelectedIndexChanged(RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        /// <summary>
        /// The RadComboBox selection event is forwarded, with this control as sender.
        /// </summary>
        protected void wc_search_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            OnSelectedIndexChanged(e);
        }
        #endregion
        #region event- Repeater Data Bound
        protected void rpt_searchItems_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // The cast needs DataSource to be a DataTable, as BindDataTable sets it; ItemIndex
            // picks the matching row because rows are bound in order.
            DataTable dt = (DataTable)((Repeater)sender).DataSource;

            HtmlGenericControl main_div = (HtmlGenericControl)e.Item.FindControl("div_search_Grid");
            HtmlGenericControl img_div = (HtmlGenericControl)e.Item.FindControl("div_img_UserAvatar");
            String ImageURL = img_div.Attributes["ImageUrl"].ToString();

            string style = "";
            // With fewer than four rows, the wrapper's right margin is set to zero, and the same
            // style is also added to each row's own style below.
            if(dt.Rows.Count < 4)
            {
                style = " margin-right: 0px; ";
            }
            search_Grid_wrapper.Attributes["style"] = style;


            string FilterValues = "";
            try
            {
                FilterValues = dt.Rows[e.Item.ItemIndex]["FilterValues"].ToString();

            }
            catch { }

            // The onclick passes the row's FilterValues (empty when the column is missing) and its
            // URL to the client function SearchItemClicked.
            main_div.Attributes["onclick"] = "SearchItemClicked('" + FilterValues + "', '" + dt.Rows[e.Item.ItemIndex]["URL"] + "');";


            // With no avatar URL, the image column collapses to 0px wide; otherwise a 34×34 box
            // shows the image as its background.
            if (ImageURL == "")
            {
                img_div.Attributes["style"] = "width:0px; height:34px;";
                main_div.Attributes["style"] = "grid-template-columns: 0px auto; grid-column-gap: 0px;" + style;
            }
            else
            {
                img_div.Attributes["style"] = $"width:34px; height:34px; background-image: url('" + ImageURL + "');";
                main_div.Attributes["style"] = style;
            }
        }
        private class HeaderTemplate : ITemplate
        {
            /// <summary>
            /// Adds a single empty div with ID HeaderTable to the given container.
            /// </summary>
            public void InstantiateIn(Control container)
            {
                HtmlGenericControl HeaderTable = new HtmlGenericControl("div");
                HeaderTable.ID = "HeaderTable";

                container.Controls.Add(HeaderTable);
            }
        }
        #endregion



        protected void btn_search_Click(object sender, EventArgs e)
        {
            // The button goes through the same three-character check as typing does.
            OnItemsRequested(sender, e);
        }


        protected void btn_ItemClicked_Click(object sender, EventArgs e)
        {
            if(hdn_FilterValues.Value.Length > 0)
            {
                // The hidden value is parsed as "key=value" pairs split on "&". Example: "a=1&b=2"
                // sets Session["a"]="1" and Session["b"]="2". A pair without "=" is skipped, and
                // "a=1=2" stores only "1".
                foreach (String str in hdn_FilterValues.Value.Split('&'))
                {
                    String[] temp = str.ToString().Split('=');

                    if(temp != null && temp.Length >= 2)
                    {
                        Session[temp[0].ToString()] = temp[1].ToString();
                    }
                }
            }

            // The URL from the hidden field has its leading separators stripped and is appended to
            // "~/", so the redirect resolves under the application root.
            Response.Redirect("~/" + ToAppRelativePath(hdn_url.Value));
        }

        private static string ToAppRelativePath(string url)
        {
            // Null yields an empty string, which redirects to "~/".
            if (url == null) return "";
            int start = 0;
            // Leading "/", "\", whitespace and control characters are skipped. Example: "
            // //Pages/A.aspx" returns "Pages/A.aspx".
            while (start < url.Length && (url[start] == '/' || url[start] == '\\' || Char.IsWhiteSpace(url[start]) || Char.IsControl(url[start])))
            {
                start++;
            }
            return url.Substring(start);
        }
    }
}
