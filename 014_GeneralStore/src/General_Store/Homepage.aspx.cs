/*
 * Builds the store's home page from a settings row and category data held in session or loaded
 * from the database: a hero banner, up to four category tiles, a featured block, a short product
 * list and optional per-category display sections. Page_Load checks that the settings table has a
 * row before calling the section loaders, and the loaders index row 0 directly on the strength of
 * that check. LoadProducts reads filters from the query string of a configured link, reduces them
 * to numbers or known tags, and passes them through GetFilter and GetItemTagFilter into SQL
 * fragments for the category-specific loaders. A quick-add postback rebuilds the product list and
 * refreshes the master page's cart.
 */
using ZENRETIX;
using ZENRETIX.Material_UI_Controls;
using IxlaRex.GeneralStore;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace General_Store
{
    public partial class Homepage : System.Web.UI.Page
    {
        /// <summary>
        /// Caps the number of tiles per row, and GetImageWidth keys its cases on it; the display
        /// loaders and the product SQL pass a literal 4, so changing this constant does not change
        /// how many rows are fetched.
        /// </summary>
        private const int LIMIT = 4;

        /// <summary>
        /// Settings table for the store, with one row expected, read from session under
        /// "GeneralStoreSettings". When the session has no table, each access loads one again from
        /// the database; the getter never writes to the session, only the setter does.
        /// </summary>
        public System.Data.DataTable dt_Settings
        {
            get
            {
                System.Data.DataTable ret = (System.Data.DataTable)Session["GeneralStoreSettings"];

                if (ret != null)
                {
                    return ret;
                }

                ret = IxlaRex.GeneralStore.Detail.LoadGeneralStoreSettings(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()));

                return ret;
            }

            set { Session["GeneralStoreSettings"] = value; }
        }

        /// <summary>
        /// Category table from session under "GeneralStoreCategories", loaded with
        /// LoadCategories(true, false) when absent. As with dt_Settings, only the setter stores the
        /// table. LoadDisplayedSections and the section loaders query it by CategoryID to read
        /// SortOrder.
        /// </summary>
        public System.Data.DataTable dt_Categories
        {
            get
            {
                System.Data.DataTable ret = (System.Data.DataTable)Session["GeneralStoreCategories"];

                if (ret != null)
                {
                    return ret;
                }

                ret = IxlaRex.GeneralStore.Detail.LoadCategories(true, false);

                return ret;
            }

            set { Session["GeneralStoreCategories"] = value; }
        }

        /// <summary>
        /// Returns an empty string rather than null when the session holds no user id, so callers
        /// can compare against "" without a null check.
        /// </summary>
        public string GeneralStoreUserID
        {
            get
            {
                object userID = Session["GeneralStoreUserID"];

                if (userID != null)
                {
                    return (string)userID;
                }

                return string.Empty;
            }
            set { Session["GeneralStoreUserID"] = value; }
        }

        /// <summary>
        /// The page content is built only on the first request; on postbacks the controls rely on
        /// view state, except where an event handler such as productlist_QuickAddClick rebinds
        /// them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Every loader below reads dt_Settings.Rows[0] without a count check of its own,
                // so this check has to stay in front of them.
                if (dt_Settings.Rows.Count > 0)
                {
                    LoadHeroSection();
                    LoadCategories();
                    LoadFeaturedSection();
                    LoadProducts();
                    LoadDisplayedSections();
                }
                else
                {
                    // Response.Redirect with one argument ends the response, so the session
                    // cleanup below does not run when there are no settings.
                    Response.Redirect("~/Coming_soon.aspx");
                }
            }

            // These keys are cleared on every request, postbacks included, so paging state and any
            // pending login redirect stored by other pages do not carry over after a visit to the
            // home page.
            Session.Remove("LoginRedirect");
            Session.Remove("ProductsPagePageNumber");
            Session.Remove("OrderHistoryPagePageNumber");
        }

        /// <summary>
        /// Styles the hero banner. When the settings row has a home page image, the text colour and
        /// button style are chosen from that image's contrast helper; otherwise the title keeps the
        /// default on-surface colour and the button is gray.
        /// </summary>
        protected void LoadHeroSection()
        {
            if (dt_Settings.Rows.Count > 0)
            {
                // Define colors
                string textColor = "var(--zenretix-sys-light-on-surface)";

                if (!Convert.IsDBNull(dt_Settings.Rows[0]["HomePageImage"]))
                {
                    // The Ticks value makes the URL different on each render, so the browser
                    // fetches the current image instead of a cached one.
                    div_homepage_header_container.Style.Add("background-image", "GetSpecificLogo.asmx/GetGeneralStoreHomePageImage?t=" + System.DateTime.Now.Ticks);

                    // The helper returns a CSS variable name, which is wrapped in var(...). Only
                    // the exact result "var(--zenretix_White)" selects the white button; any other
                    // colour gives the gray one.
                    textColor = "var(" + EvroVex.Material_UI_Helpers.GetTextColorForBase64Image(Convert.ToBase64String((byte[])dt_Settings.Rows[0]["HomePageImage"])) + ")";

                    if (textColor == "var(--zenretix_White)")
                    {
                        btn_ShopNow0.CssClass = "button button_white";
                    }
                    else
                    {
                        btn_ShopNow0.CssClass = "button button_gray";
                    }
                }
                else // no image
                {
                    btn_ShopNow0.CssClass = "button button_gray";
                }

                // The title and the Shop Now button exist in two copies (suffixes 0 and 1), and
                // both are filled from the same settings. Only copy 0 gets the image-based colour.
                lbl_HomepageTitle0.Text = lbl_HomepageTitle1.Text = dt_Settings.Rows[0]["HomePageTitle"].ToString();

                lbl_HomepageTitle0.Style.Add("color", textColor);

                // Both the button text and the target URL must be non-empty; if either is blank,
                // both buttons are hidden rather than shown without a label or without a link.
                if (dt_Settings.Rows[0]["HomePageButtonText"].ToString() != "" && dt_Settings.Rows[0]["HomePageShopNowURL"].ToString() != "")
                {
                    btn_ShopNow0.Text = btn_ShopNow1.Text = dt_Settings.Rows[0]["HomePageButtonText"].ToString();
                    btn_ShopNow0.OnClientClick = btn_ShopNow1.OnClientClick = "window.location.href='" + dt_Settings.Rows[0]["HomePageShopNowURL"].ToString() + "'; return false;";
                }
                else
                {
                    btn_ShopNow0.Style.Add("display", "none");
                    btn_ShopNow1.Style.Add("display", "none");
                }

                // A null or empty alignment falls back to "left", and any value other than
                // "center" or "right" also reaches the left/default branch of the switch.
                string alignment = string.IsNullOrEmpty(dt_Settings.Rows[0]["HomePageShopNowAlignment"]?.ToString()) ? "left" : dt_Settings.Rows[0]["HomePageShopNowAlignment"].ToString();

                switch (alignment)
                {
                    case "center":
                        div_homepage_header_container.Style.Add("background-position", "center");
                        div_homepage_header.Style.Add("align-items", "center");
                        div_homepage_header.Style.Add("text-align", "center");
                        break;
                    // For right alignment, row-reverse puts the text block after the spacer, and
                    // the background image is anchored to the opposite (left) side. The left case
                    // mirrors this, with the image anchored right.
                    case "right":
                        div_homepage_header_container.Style.Add("background-position", "left");
                        div_homepage_header_container.Style.Add("flex-direction", "row-reverse");
                        div_homepage_header.Style.Add("width", "100%");
                        div_homepage_header.Style.Add("align-items", "end");
                        div_homepage_header.Style.Add("text-align", "end");
                        div_spacer.Style.Add("width", "100%");
                        break;
                    case "left":
                    default:
                        div_homepage_header_container.Style.Add("background-position", "right");
                        div_homepage_header_container.Style.Add("flex-direction", "row");
                        div_homepage_header.Style.Add("width", "100%");
                        div_spacer.Style.Add("width", "100%");
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a fresh table of category tiles (id, image URL, name, width style) from
        /// LoadCategories(true, true), sorted by SortOrder and cut to LIMIT rows. Example: 6
        /// categories give 4 tiles at "width: 270px"; 3 categories give 3 tiles at "width: 368px".
        /// </summary>
        protected void LoadCategories()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("CategoryID", typeof(string)).DefaultValue = "";
            dt.Columns.Add("CategoryImage", typeof(string)).DefaultValue = "";
            dt.Columns.Add("CategoryName", typeof(string)).DefaultValue = "";
            dt.Columns.Add("CategoryImageWidth", typeof(string)).DefaultValue = "";

            System.Data.DataTable cats = IxlaRex.GeneralStore.Detail.LoadCategories(true, true);

            if (cats.Rows.Count > 0)
            {
                // Sorting the DefaultView and copying it with ToTable makes the row indexes used
                // below follow SortOrder.
                cats.DefaultView.Sort = "SortOrder ASC";
                cats = cats.DefaultView.ToTable();

                int maxCategories = Math.Min(LIMIT, cats.Rows.Count);

                string width = GetImageWidth(maxCategories);

                for (int i = 0; i < maxCategories; i++)
                {
                    DataRow row = dt.NewRow();

                    row["CategoryID"] = cats.Rows[i]["CategoryID"];
                    // Each tile image is served by the logo service with the category id in the
                    // query string, so no image bytes are stored in this table.
                    row["CategoryImage"] = "~/GetSpecificLogo.asmx/GetGeneralStoreCategoryImage?id=" + cats.Rows[i]["CategoryID"];
                    row["CategoryName"] = cats.Rows[i]["CategoryName"];
                    row["CategoryImageWidth"] = width;

                    dt.Rows.Add(row);
                }

                rpt_Categories.DataSource = dt;
                rpt_Categories.DataBind();
            }

            // A single tile is not worth a row, so the block is hidden with 0 or 1 categories.
            // This check also covers the empty case, where the repeater is never bound.
            if (dt.Rows.Count < 2)
            {
                div_Categories.Attributes.Add("style", "display: none;");
            }
        }

        /// <summary>
        /// Shows the featured block only when both title and body are set. Inside it, the button is
        /// shown only when both text and link are set, and its style is picked from the contrast of
        /// the configured PrimaryColor: white when the helper returns "--zenretix_White", gray
        /// otherwise.
        /// </summary>
        protected void LoadFeaturedSection()
        {
            if (dt_Settings.Rows.Count > 0)
            {
                string title = dt_Settings.Rows[0]["HomePageFeaturedTitle"].ToString();
                string body = dt_Settings.Rows[0]["HomePageFeaturedBody"].ToString();
                string buttonText = dt_Settings.Rows[0]["HomePageFeaturedButtonText"].ToString();
                string buttonLink = dt_Settings.Rows[0]["HomePageFeaturedShopNowURL"].ToString();

                if (title != "" && body != "")
                {
                    lbl_FeatureTitle.Text = title;
                    lbl_FeatureText.Text = body;

                    if (buttonText != "" && buttonLink != "")
                    {
                        btn_Feature.Text = buttonText;
                        btn_Feature.OnClientClick = "window.location.href='" + buttonLink + "'; return false;";
                        btn_Feature.CssClass = (EvroVex.Material_UI_Helpers.GetTextColorBasedOnBackground(dt_Settings.Rows[0]["PrimaryColor"].ToString()) == "--zenretix_White" ? "button button_white" : "button button_gray");
                    }
                    else
                    {
                        btn_Feature.Style.Add("display", "none");
                    }
                }
                else
                {
                    div_Feature.Style.Add("display", "none");
                }
            }
        }

        /// <summary>
        /// Fills the featured products strip from the HomePageFeaturedItemsURL setting. Its query
        /// string supplies Category, Gender, SubCategory and ItemTag, which choose the title, the
        /// SQL filter and which loader runs; the same link is used for the View All button.
        /// </summary>
        protected void LoadProducts()
        {
            string link = dt_Settings.Rows[0]["HomePageFeaturedItemsURL"].ToString();

            // indexing
            string queryString = "";
            string cat = "";
            string gen = "";
            string subCat = "";
            string itemTag = "";

            // Everything after the first '?' is treated as the query string. With no '?', the
            // split yields one empty entry that matches no case, so all filters stay empty.
            int idx = link.IndexOf('?');
            if (idx >= 0)
            {
                queryString = link.Substring(idx + 1);
            }

            // Keys are matched case-sensitively and unknown keys are ignored. Example:
            // "Products.aspx?Category=3&ItemTag=B" sets cat to "3" and itemTag to "B".
            foreach (string q in queryString.Split('&'))
            {
                string[] val = q.Split('=');

                switch (val[0])
                {
                    case "Category":
                        cat = val[1];
                        break;
                    case "Gender":
                        gen = val[1];
                        break;
                    case "SubCategory":
                        subCat = val[1];
                        break;
                    case "ItemTag":
                        itemTag = val[1];
                        break;
                }
            }

            // only numeric ids and the known tags go into the queries
            cat = SanitizeID(cat);
            gen = SanitizeID(gen);
            subCat = SanitizeID(subCat);
            // The letter tags B, N, NN and S are kept as they are; any other tag must parse as an
            // integer (a collection id), or it becomes empty.
            if (itemTag != "B" && itemTag != "N" && itemTag != "NN" && itemTag != "S")
            {
                itemTag = SanitizeID(itemTag);
            }

            // update title
            lbl_FeaturedItems.Text = GetTitle(cat, gen, subCat, itemTag);

            // The View All button sends the browser to the configured link unchanged, so it keeps
            // all of its query parameters.
            btn_FeaturedItemsViewAll.OnClientClick = "window.location.href='" + link + "'; return false;";

            // Retrieve products and bind them to the product list
            System.Data.DataTable dt = new System.Data.DataTable();

            // The loader is chosen by category. Apparel and Accessories, and Community Education,
            // sort by units sold for tag B and by newest otherwise. Fundraisers and Events always
            // sort by newest. If the category is empty or matches none of these, dt stays an empty
            // table.
            if (cat == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel).ToString() || cat == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories).ToString())
            {
                dt = IxlaRex.GeneralStore.Detail.LoadProducts(180, GetFilter(cat, gen, subCat, itemTag), (itemTag == "B" ? " ORDER BY TotalSold DESC, ItemName ASC " : " ORDER BY i.CreationDate DESC "), " LIMIT 4 ", "", true, (itemTag == "B"));
            }
            else if (cat == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Education).ToString())
            {
                dt = IxlaRex.GeneralStore.Detail.LoadCommunityEducationsForProductList(GetFilter(cat, gen, subCat, itemTag), (itemTag == "B" ? " ORDER BY TotalSold DESC, ItemName ASC " : " ORDER BY i.CreationDate DESC "), " LIMIT 4 ", "", (itemTag == "B"));
            }
            else if (cat == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                dt = IxlaRex.GeneralStore.Detail.LoadFundraisersForProductList(GetFilter(cat, gen, subCat, itemTag), " ORDER BY i.CreationDate DESC ", " LIMIT 4 ", "", (itemTag == "B"));
            }
            else if (cat == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events).ToString())
            {
                dt = IxlaRex.GeneralStore.Detail.LoadEventsForProductList(GetFilter(cat, gen, subCat, itemTag), " ORDER BY i.CreationDate DESC ", " LIMIT 4 ", "", (itemTag == "B"));
            }

            // The list is bound even when empty, so a quick-add postback that finds no rows clears
            // what was shown before.
            productlist.BindDataTable(dt);

            // With no rows (including the no-category case above) the whole product strip is
            // hidden.
            if (dt.Rows.Count <= 0)
            {
                div_ProductList.Attributes.Add("style", "display: none;");
            }
        }

        /// <summary>
        /// Normalises a value to its integer form or to "": "12" stays "12", "007" becomes "7",
        /// "abc" or "" becomes "". int.TryParse also accepts surrounding whitespace, so " 7"
        /// becomes "7".
        /// </summary>
        protected string SanitizeID(string value)
        {
            return int.TryParse(value, out int id) ? id.ToString() : "";
        }

        /// <summary>
        /// Each category section is loaded only if its HomePageShow flag is true and the category
        /// exists in dt_Categories. The section loaders rely on that row being present when they
        /// read rows[0] for SortOrder. Convert.ToBoolean throws if a flag holds DBNull.
        /// </summary>
        protected void LoadDisplayedSections()
        {
            // Apparel
            DataRow[] rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel));
            if (Convert.ToBoolean(dt_Settings.Rows[0]["HomePageShowApparel"]) && rows.Length > 0)
            {
                LoadApparel();
            }

            // Accessories
            rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories));
            if (Convert.ToBoolean(dt_Settings.Rows[0]["HomePageShowAccessories"]) && rows.Length > 0)
            {
                LoadAccessories();
            }

            // Community Education
            rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Education));
            if (Convert.ToBoolean(dt_Settings.Rows[0]["HomePageShowCommunityEd"]) && rows.Length > 0)
            {
                LoadCommunityEducation();
            }

            // Events
            rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events));
            if (Convert.ToBoolean(dt_Settings.Rows[0]["HomePageShowEvents"]) && rows.Length > 0)
            {
                LoadEvents();
            }

            // Fundraisers
            rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers));
            if (Convert.ToBoolean(dt_Settings.Rows[0]["HomePageShowFundraisers"]) && rows.Length > 0)
            {
                LoadFundraisers();
            }
        }

        /// <summary>
        /// Binds up to LIMIT apparel display categories with per-row image URLs and a shared width
        /// style. The section is shown, and ordered, only when there are at least 2 rows; with 0 or
        /// 1 rows nothing is bound and the section keeps its markup styling.
        /// </summary>
        protected void LoadApparel()
        {
            System.Data.DataTable dt = AddImageFields(IxlaRex.GeneralStore.Detail.LoadApparelDisplay(true, true, 4));

            int maxCategories = Math.Min(LIMIT, dt.Rows.Count);

            if (maxCategories > 1)
            {
                string width = GetImageWidth(maxCategories);

                for (int i = 0; i < maxCategories; i++)
                {
                    // Only the first maxCategories rows get a URL and width; any later rows keep
                    // the defaults from AddImageFields.
                    dt.Rows[i]["ImageURL"] = "~/GetSpecificLogo.asmx/GetGeneralStoreApparelCategoryDisplayImage?id=" + dt.Rows[i]["ApparelDisplayCategoryID"];
                    dt.Rows[i]["ImageWidth"] = width;
                }

                rpt_Apparel.DataSource = dt;
                rpt_Apparel.DataBind();

                // Removes any display style set on the section container so it can show once data
                // is bound.
                div_ApparelSection.Style.Remove("display");

                DataRow[] rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel));
                // The CSS order property takes the category's SortOrder, so the sections inside
                // their flex or grid container appear in the same order as the categories. This
                // lookup matches the one in LoadDisplayedSections, which guarantees rows[0].
                div_ApparelSection.Style.Add("order", rows[0]["SortOrder"].ToString());
            }
        }

        /// <summary>
        /// Same flow as LoadApparel for accessories display categories: shown only with at least 2
        /// rows, images keyed by AccessoriesDisplayCategoryID, order from the Accessories
        /// category's SortOrder.
        /// </summary>
        protected void LoadAccessories()
        {
            System.Data.DataTable dt = AddImageFields(IxlaRex.GeneralStore.Detail.LoadAccessoriesDisplay(true, true, 4));

            int maxCategories = Math.Min(LIMIT, dt.Rows.Count);

            if (maxCategories > 1)
            {
                string width = GetImageWidth(maxCategories);

                for (int i = 0; i < maxCategories; i++)
                {
                    dt.Rows[i]["ImageURL"] = "~/GetSpecificLogo.asmx/GetGeneralStoreAccessoriesCategoryDisplayImage?id=" + dt.Rows[i]["AccessoriesDisplayCategoryID"];
                    dt.Rows[i]["ImageWidth"] = width;
                }

                rpt_Accessories.DataSource = dt;
                rpt_Accessories.DataBind();

                div_AccessoriesSection.Style.Remove("display");

                DataRow[] rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories));
                div_AccessoriesSection.Style.Add("order", rows[0]["SortOrder"].ToString());
            }
        }

        /// <summary>
        /// Same flow as LoadApparel for community education display categories, keyed by
        /// CommunityEducationDisplayCategoryID and ordered by the Community_Education category's
        /// SortOrder.
        /// </summary>
        protected void LoadCommunityEducation()
        {
            System.Data.DataTable dt = AddImageFields(IxlaRex.GeneralStore.Detail.LoadCommunityEducationDisplay(true, true, 4));

            int maxCategories = Math.Min(LIMIT, dt.Rows.Count);

            if (maxCategories > 1)
            {
                string width = GetImageWidth(maxCategories);

                for (int i = 0; i < maxCategories; i++)
                {
                    dt.Rows[i]["ImageURL"] = "~/GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationCategoryDisplayImage?id=" + dt.Rows[i]["CommunityEducationDisplayCategoryID"];
                    dt.Rows[i]["ImageWidth"] = width;
                }

                rpt_CommunityEducation.DataSource = dt;
                rpt_CommunityEducation.DataBind();

                div_CommunityEducationSection.Style.Remove("display");

                DataRow[] rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Education));
                div_CommunityEducationSection.Style.Add("order", rows[0]["SortOrder"].ToString());
            }
        }

        /// <summary>
        /// Same flow as LoadApparel for event display categories, keyed by EventsDisplayCategoryID
        /// and ordered by the Events category's SortOrder.
        /// </summary>
        protected void LoadEvents()
        {
            System.Data.DataTable dt = AddImageFields(IxlaRex.GeneralStore.Detail.LoadEventsDisplay(true, true, 4));

            int maxCategories = Math.Min(LIMIT, dt.Rows.Count);

            if (maxCategories > 1)
            {
                string width = GetImageWidth(maxCategories);

                for (int i = 0; i < maxCategories; i++)
                {
                    dt.Rows[i]["ImageURL"] = "~/GetSpecificLogo.asmx/GetGeneralStoreEventCategoryDisplayImage?id=" + dt.Rows[i]["EventsDisplayCategoryID"];
                    dt.Rows[i]["ImageWidth"] = width;
                }

                rpt_Events.DataSource = dt;
                rpt_Events.DataBind();

                div_EventSection.Style.Remove("display");

                DataRow[] rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events));
                div_EventSection.Style.Add("order", rows[0]["SortOrder"].ToString());
            }
        }

        /// <summary>
        /// Same flow as LoadApparel for fundraising display categories, keyed by
        /// FundraisingDisplayCategoryID and ordered by the Fundraisers category's SortOrder.
        /// </summary>
        protected void LoadFundraisers()
        {
            System.Data.DataTable dt = AddImageFields(IxlaRex.GeneralStore.Detail.LoadFundraisingDisplay(true, true, 4));

            int maxCategories = Math.Min(LIMIT, dt.Rows.Count);

            if (maxCategories > 1)
            {
                string width = GetImageWidth(maxCategories);

                for (int i = 0; i < maxCategories; i++)
                {
                    dt.Rows[i]["ImageURL"] = "~/GetSpecificLogo.asmx/GetGeneralStoreFundraiserCategoryDisplayImage?id=" + dt.Rows[i]["FundraisingDisplayCategoryID"];
                    dt.Rows[i]["ImageWidth"] = width;
                }

                rpt_Fundraisers.DataSource = dt;
                rpt_Fundraisers.DataBind();

                div_FundraiserSection.Style.Remove("display");

                DataRow[] rows = dt_Categories.Select("CategoryID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers));
                div_FundraiserSection.Style.Add("order", rows[0]["SortOrder"].ToString());
            }
        }

        /// <summary>
        /// Adds the ImageURL and ImageWidth columns the repeaters bind to and returns the same
        /// table instance. DataTable.Columns.Add throws if a column with either name already
        /// exists, so this must run once per freshly loaded table.
        /// </summary>
        protected System.Data.DataTable AddImageFields(System.Data.DataTable dt)
        {
            DataColumn column;

            column = new DataColumn("ImageURL", typeof(string));
            column.DefaultValue = "";
            dt.Columns.Add(column);

            column = new DataColumn("ImageWidth", typeof(string));
            // This default is a bare size without the "width: " prefix that GetImageWidth adds, so
            // rows the loaders do not overwrite carry a different format.
            column.DefaultValue = "564px";
            dt.Columns.Add(column);

            return dt;
        }

        /// <summary>
        /// Maps a tile count to an inline style: LIMIT (4) gives "width: 270px", 3 gives "width:
        /// 368px", and 2 or any other count gives "width: 564px". The case labels are computed from
        /// LIMIT, so they shift if the constant changes.
        /// </summary>
        protected string GetImageWidth(int count)
        {
            string width;
            switch (count)
            {
                case LIMIT:
                    width = "270px";
                    break;
                case (LIMIT - 1):
                    width = "368px";
                    break;
                case (LIMIT - 2):
                default:
                    width = "564px";
                    break;
            }

            return "width: " + width;
        }

        /// <summary>
        /// Builds the WHERE clause for the product loaders from the sanitised ids. The base clause
        /// keeps only displayed items in displayed categories. Category-specific conditions are
        /// then added: displayed pricing for Apparel and Accessories, open registration and a
        /// current displayed session for Community Education, an active date window with open ends
        /// allowed for Fundraisers, and upcoming dates for Events.
        /// </summary>
        protected string GetFilter(string categoryID, string genderID, string subCategoryID, string itemTagID)
        {
            string strFilter = " WHERE i.IsDisplayed != 0 AND cat.IsDisplayed != 0 ";

            if (categoryID != "")
            {
                // The values reaching here come from SanitizeID, so each is either empty or an
                // integer string; an empty categoryID adds no category condition and matches none
                // of the category-specific checks below.
                strFilter += " AND i.CategoryID = " + categoryID + " ";
            }

            if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel).ToString() || categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories).ToString())
            {
                strFilter += "AND p.IsDisplayed = 1 ";
            }

            if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Education).ToString())
            {
                strFilter += $" AND i.LastRegistrationDate >= CURDATE() AND s.IsDisplayed = 1 AND s.EndDate >= CURDATE() ";
            }

            if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                strFilter += "AND (i.StartDate <= CURDATE() OR i.StartDate IS NULL) AND (i.EndDate >= CURDATE() OR i.EndDate IS NULL) ";
            }

            if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events).ToString())
            {
                strFilter += " AND i.StartDate >= CURDATE() ";
            }

            // gender
            if (genderID != "")
            {
                // youth

                if (genderID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreGenders.Youth).ToString())
                {
                    // A youth filter matches that gender only; any other gender id also matches
                    // unisex items. Example: gender "5" (not youth) gives " AND (GenderID = 5 OR
                    // GenderID = <Unisex id>) ".
                    strFilter += " AND GenderID = " + genderID + " ";
                }
                // male / female
                else
                {
                    strFilter += " AND (GenderID = " + genderID + "  OR GenderID = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreGenders.Unisex).ToString() + ") ";
                }
            }

            // subcategory
            if (subCategoryID != "")
            {
                strFilter += " AND CategorySubID = " + subCategoryID + " ";
            }

            // item tag
            if (itemTagID != "")
            {
                strFilter += GetItemTagFilter(categoryID, itemTagID);
            }

            return strFilter;
        }

        /// <summary>
        /// Turns an item tag into an extra condition. N limits results to items created in the last
        /// 180 days, and S requires a pricing row with a positive sale price. B and NN add nothing
        /// here, because B affects only the sort order in LoadProducts. A numeric tag is treated as
        /// a collection id.
        /// </summary>
        protected string GetItemTagFilter(string categoryID, string itemTagID)
        {
            string strFilter = "";
            // Collection membership is tested against the id column of the item kind being listed,
            // so Community Education, Fundraisers and Events use their own key instead of
            // i.ItemID.
            string relevantIDColumn = "i.ItemID";

            if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Education).ToString())
            {
                relevantIDColumn = "i.CommunityEducationID";
            }
            else if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString())
            {
                relevantIDColumn = "i.FundraiserID";
            }
            else if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events).ToString())
            {
                relevantIDColumn = "i.EventID";
            }

            switch (itemTagID)
            {
                case "N":
                    strFilter += " AND i.CreationDate >= CURDATE() - INTERVAL " + 180 + " DAY ";
                    break;
                case "S":
                    strFilter += " AND EXISTS (SELECT 1 FROM generalstore_item_pricing p2 WHERE p2.ItemID = i.ItemID AND p2.SalePrice > 0.00) ";
                    break;
                case "B":
                    break;
                case "NN":
                    break;
            }

            // Show products with the matching item tag
            if (strFilter == "" && int.TryParse(itemTagID, out var tagID))
            {
                // Only numeric tags reach this point: N and S have already filled strFilter, and B
                // and NN fail TryParse. Example: tag "12" with category "3" adds an IN subquery
                // over collection 12 restricted to category 3.
                strFilter += " AND " + relevantIDColumn + " IN (SELECT it.ItemID FROM generalstore_item_collection_items it WHERE CollectionID = " + itemTagID + " AND CategoryID = " + categoryID + ")";
            }

            return strFilter;
        }

        /// <summary>
        /// Chooses the strip heading. A tag name wins outright; otherwise the gender name is
        /// followed by the subcategory name, or by the category name when there is no subcategory,
        /// lowercased. Example: gender "Youth" and subcategory "Hats" give "Youth hats". With
        /// nothing set, the heading is "Products".
        /// </summary>
        protected string GetTitle(string categoryID, string genderID, string subCategoryID, string itemTagID)
        {
            string title = "";

            string cat = "";
            string gen = "";
            string subCat = "";
            string tag = "";

            if (categoryID != "")
            {
                cat = IxlaRex.GeneralStore.Detail.GetCategoryName(categoryID);
            }

            if (genderID != "")
            {
                gen = IxlaRex.GeneralStore.Detail.GetGenderName(genderID);
            }

            if (subCategoryID != "")
            {
                subCat = IxlaRex.GeneralStore.Detail.GetSubCategoryName(subCategoryID);
            }

            if (itemTagID != "")
            {
                tag = GetItemTagName(itemTagID, categoryID);
            }

            // A non-empty tag name suppresses gender, subcategory and category entirely, so "Sale
            // items" shows even when the link also names a category.
            if (tag != "")
            {
                title = tag;
            }
            else
            {
                if (gen != "")
                {
                    title = gen;
                }

                if (subCat != "")
                {
                    if (title != "")
                    {
                        title += " " + subCat.ToLower();
                    }
                    else
                    {
                        title = subCat;
                    }
                }
                else if (cat != "")
                {
                    if (title != "")
                    {
                        title += " " + cat.ToLower();
                    }
                    else
                    {
                        title = cat;
                    }
                }
            }

            if (title == "")
            {
                title = "Products";
            }

            return title;
        }

        /// <summary>
        /// Gives the display name for a tag: B reads "Popular classes" for Community Education and
        /// "Best sellers" elsewhere, N and NN both read "New arrivals", and S reads "Sale items".
        /// Any other value is treated as a collection id and its name is read from the database.
        /// </summary>
        protected string GetItemTagName(string itemTagID, string categoryID)
        {
            string tag;

            switch (itemTagID)
            {
                case "B":
                    if (categoryID == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Community_Education).ToString())
                    {
                        tag = "Popular classes";
                    }
                    else
                    {
                        tag = "Best sellers";
                    }
                    break;
                case "N":
                case "NN":
                    tag = "New arrivals";
                    break;
                case "S":
                    tag = "Sale items";
                    break;
                default:
                    tag = "";
                    break;
            }

            // Reached only for tags that LoadProducts has already reduced to integer strings,
            // since letter tags are all handled above.
            if (tag == "")
            {
                System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CollectionName FROM generalstore_item_collections WHERE CollectionID = " + itemTagID + " ; ");

                tag = dt.Rows[0]["CollectionName"].ToString();
            }

            return tag;
        }

        /// <summary>
        /// Handles a quick add from the product list control. On postback the strip is not rebuilt
        /// by Page_Load, so it is reloaded here before the cart is refreshed.
        /// </summary>
        protected void productlist_QuickAddClick(object sender, EventArgs e)
        {
            LoadProducts();

            GeneralStoreMaster gs = Master as GeneralStoreMaster;

            if (gs != null)
            {
                // The cart is refreshed and opened only when the master page is a
                // GeneralStoreMaster; under any other master the handler just reloads the
                // products.
                gs.LoadUsersCart();

                //Open  cart in the next cycle so the postback can be finished
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCart", "function f(){OpenCart(); return false; Sys.Application.remove_load(f);}Sys.Application.add_load(f);", true);
            }
        }
    }
}
