/*
 * Renders a grid of store products in a repeater and lets shoppers quick-add apparel and gift
 * items to a cart. The product table lives in ViewState. DoBindDataTable fetches the size, color
 * and stock rows for all apparel and gift items in one query, then binds the repeater. The
 * repeater's ItemDataBound builds each card and binds per-item size and color lists, whose
 * DataBound handlers tag every option with the opposite options still in stock. Each option lookup
 * reads the prefetched rows when they exist and otherwise runs its own per-item query. A quick-add
 * postback prices the chosen size and color, adds it to the user's cart or a Session-held table,
 * raises QuickAddClick and rebinds.
 */
using System;
using IxlaRex.GeneralStore;
using TelmeLio;
using System.Collections.Generic;
using System.Linq;

namespace ZENRETIX.Material_UI_Controls
{
    public partial class Material_ProductList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Holds the joined pricing, size and color rows fetched by PrefetchItemOptions. It is a
        /// plain field, so it is rebuilt on every bind and is null on any request that has not
        /// called PrefetchItemOptions.
        /// </summary>
        private System.Data.DataTable dt_ItemOptions;
        /// <summary>
        /// Groups the prefetched option rows by ItemID. Every item that was prefetched has a list
        /// here, even an empty one, and that is how GetPrefetchedRows tells "prefetched with no
        /// options" apart from "not prefetched" (null).
        /// </summary>
        private Dictionary<int, List<System.Data.DataRow>> itemOptionRows;

        /// <summary>
        /// The product list is kept in ViewState, so it survives postbacks for this page but not
        /// across pages. It is null until BindDataTable or a caller sets it.
        /// </summary>
        public System.Data.DataTable dt_Products
        {
            get => (System.Data.DataTable)ViewState["GeneralStoreProducts"] ?? null;
            set => ViewState["GeneralStoreProducts"] = value;
        }
        /// <summary>
        /// Caches the user's favorite rows in ViewState so LoadFavorites runs at most once per page
        /// rather than once per card. It stays null for an anonymous user.
        /// </summary>
        public System.Data.DataTable dt_Favorites
        {
            get => (System.Data.DataTable)ViewState["GeneralStoreFavorites"] ?? null;
            set => ViewState["GeneralStoreFavorites"] = value;
        }
        /// <summary>
        /// The anonymous cart is kept in Session. When the session has no cart, the getter returns
        /// a new empty table from Cart.BuildUserCartDataTable without storing it, so a new cart is
        /// only kept once something assigns dt_Cart.
        /// </summary>
        public System.Data.DataTable dt_Cart { get => (System.Data.DataTable)Session["GeneralStoreCart"] ?? Cart.BuildUserCartDataTable(); set => Session["GeneralStoreCart"] = value; }
        /// <summary>
        /// An empty string means no signed-in user. The quick-add and favorite code branches on
        /// this to choose between the database cart and the Session cart.
        /// </summary>
        public string GeneralStoreUserID { get => (string)Session["GeneralStoreUserID"] ?? string.Empty; set => Session["GeneralStoreUserID"] = value; }
        /// <summary>
        /// "0" means no gender filter. Any other value is appended as GenderID to the detail-page
        /// link built for each card.
        /// </summary>
        public string GenderFilter
        {
            get => ViewState["ProductListGenderFilter"] == null ? "0" : ViewState["ProductListGenderFilter"].ToString();
            set => ViewState["ProductListGenderFilter"] = value;
        }
        /// <summary>
        /// Defaults to true when never set. Setting it to false puts an inline single-row,
        /// horizontally scrolling flex style on the panel, and ItemDataBound then gives each card a
        /// fixed 270px width. Setting it to true leaves the markup as it is.
        /// </summary>
        public bool Wrap
        {
            get => ViewState["ProductListWrap"] == null ? true : (bool)ViewState["ProductListWrap"];
            set
            {
                if (!value) { up_Products.Attributes.Add("style", "display: flex; overflow: auto; flex-wrap: nowrap;"); }
                ViewState["ProductListWrap"] = value;
            }
        }
        /// <summary>
        /// The getter defaults to true, and cards read it to add their shrink class. The panel's
        /// own shrink class is only appended when the setter runs with true, and each such call
        /// appends the class again.
        /// </summary>
        public bool CanShrink
        {
            get => ViewState["ProductListCanShrink"] == null ? true : (bool)ViewState["ProductListCanShrink"];
            set
            {
                if (value) { up_Products.Attributes["class"] = up_Products.Attributes["class"] + " product_list_item_shrink "; }
                ViewState["ProductListCanShrink"] = value;
            }
        }
        /// <summary>
        /// Raised after a quick add has updated the cart, so a host page can refresh things such as
        /// a cart badge.
        /// </summary>
        public event EventHandler<EventArgs> QuickAddClick;
        public virtual void OnQuickAddClick()
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler<EventArgs> handler = QuickAddClick;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. Postbacks rely on the repeater rebuilding itself
            // from ViewState, or on an explicit rebind.
            if (!Page.IsPostBack)
            {
                // The favorites are fetched here only if ViewState does not already hold them.
                // ItemDataBound also loads them lazily, so this just avoids that work on the first
                // bind.
                if (!string.IsNullOrEmpty(GeneralStoreUserID) && dt_Favorites == null) { dt_Favorites = LoadFavorites(); }
                sb_NotEnoughQuantity.AutoHide = true;
                DoBindDataTable();
            }
        }
        /// <summary>
        /// A null table keeps the products already in ViewState and simply rebinds them, which lets
        /// a caller refresh the list without passing data again.
        /// </summary>
        public void BindDataTable(System.Data.DataTable dt)
        {
            div_Nothing.Attributes["style"] = "";
            if (dt != null) { dt_Products = dt; }
            DoBindDataTable();
        }
        /// <summary>
        /// Shared bind path for the first load, BindDataTable and the quick-add postback. The
        /// options have to be prefetched before DataBind because ItemDataBound reads itemOptionRows
        /// through GetItemSizes, GetItemColors and the list DataBound handlers.
        /// </summary>
        private void DoBindDataTable()
        {
            // The "nothing found" message is hidden by default and shown again only for an empty
            // product table. A null table leaves it hidden and binds nothing.
            div_Nothing.Attributes["style"] = "display: none;";
            if (dt_Products != null)
            {
                if (dt_Products.Rows.Count <= 0)
                {
                    div_Nothing.Attributes["style"] = "";
                    // With no items, the grid gets auto-fit columns at least 270px wide so the
                    // empty-state message lays out in the grid. The rule is appended to any
                    // existing inline style.
                    up_Products.Attributes["style"] = up_Products.Attributes["style"] + " grid-template-columns: repeat(auto-fit, minmax(270px, 1fr)) !important; ";
                }
                PrefetchItemOptions();
                rpt_Products.DataSource = dt_Products;
                rpt_Products.DataBind();
            }

            // Refreshes the update panel so the rebound list is sent back on a partial postback.
            up_Products.Update();
        }
        /// <summary>
        /// Turns an ID string into an invariant-culture integer literal for SQL text, or the
        /// literal NULL when it does not parse. For example, "42" gives "42", " 7" gives "7"
        /// because Integer style allows surrounding whitespace and a sign, and "" or "abc" give
        /// "NULL". Only digits, an optional sign or NULL can reach the query this way.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number)
                ? number.ToString(System.Globalization.CultureInfo.InvariantCulture)
                : "NULL";
        }
        /// <summary>
        /// Fetches one row per favorite for the current user. Each row fills the ID column for the
        /// kind of thing favored: ItemID, FundraiserID, CommunityEducationID or EventID.
        /// </summary>
        private System.Data.DataTable LoadFavorites()
        {
            return DataAccess.RunSqlQuerywithDataTable(" SELECT ItemID,FundraiserID, CommunityEducationID, EventID  FROM generalstore_users_favorites WHERE UserID = " +
                SqlNumber(GeneralStoreUserID) + " ; ");
        }
        private void PrefetchItemOptions()
        {
            // Both caches are cleared first, so a bind that leaves early cannot reuse rows from an
            // earlier product table and every lookup falls back to its own query.
            dt_ItemOptions = null;
            itemOptionRows = null;
            // Without ItemID and CategoryID columns there is nothing to key or filter on, so all
            // option lookups use their per-item queries.
            if (dt_Products == null || !dt_Products.Columns.Contains("ItemID") || !dt_Products.Columns.Contains("CategoryID"))
            {
                return;
            }

            // The category enum values are compared as strings because CategoryID is read from the
            // row as text.
            string apparelCategoryID = Convert.ToInt32(Detail.GeneralStoreCategories.apparel).ToString();
            string giftCategoryID = Convert.ToInt32(Detail.GeneralStoreCategories.gifts).ToString();
            HashSet<int> itemIDs = new HashSet<int>();
            // Only apparel and gift rows have sizes and colors. Other categories, and rows whose
            // ItemID is not an integer, are left out, so their lookups later return null from
            // GetPrefetchedRows.
            foreach (System.Data.DataRow dr in dt_Products.Rows)
            {
                string categoryID = dr["CategoryID"].ToString();
                if (categoryID != apparelCategoryID && categoryID != giftCategoryID) { continue; }

                int itemID;
                if (int.TryParse(dr["ItemID"].ToString(), out itemID)) { itemIDs.Add(itemID); }
            }

            // With no apparel or gift items, the query is skipped and the caches stay null.
            if (itemIDs.Count == 0) { return; }

            // LEFT JOINs keep pricing rows whose size, color or parent color is missing. Their
            // Joined* columns come back as DBNull, and the consumers check those columns to copy
            // the inner-join filtering of the per-item fallback queries. The IN list is built only
            // from parsed integers.
            string query = "SELECT p.ItemID, p.SizeID, p.ColorID, p.Quantity, p.IsDisplayed," +
            " size.SizeID AS JoinedSizeID, size.SizeName, size.SortOrder AS SizeSortOrder," +
            " c.ColorID AS JoinedColorID, c.ColorName, c.ColorValue, cp.ColorParentID AS JoinedColorParentID, cp.ColorParentName" +
            " FROM generalstore_item_pricing p" +
            " LEFT JOIN generalstore_sizes size ON p.SizeID = size.SizeID" +
            " LEFT JOIN generalstore_colors c ON p.ColorID = c.ColorID" +
            " LEFT JOIN generalstore_colors_parent cp ON cp.ColorParentID = c.ColorParentID" +
            " WHERE p.ItemID IN (" + string.Join(",", itemIDs) + ");";

            dt_ItemOptions = DataAccess.RunSqlQuerywithDataTable(query);
            itemOptionRows = new Dictionary<int, List<System.Data.DataRow>>();
            // Every requested item gets a list up front, even one with no pricing rows, so later
            // lookups treat it as prefetched and return empty results instead of querying again.
            foreach (int itemID in itemIDs) { itemOptionRows[itemID] = new List<System.Data.DataRow>(); }
            foreach (System.Data.DataRow dr in dt_ItemOptions.Rows)
            {
                // The WHERE ... IN clause only returns requested ItemIDs, so this key is always
                // one of the lists created just above.
                itemOptionRows[Convert.ToInt32(dr["ItemID"])].Add(dr);
            }
        }
        /// <summary>
        /// Returns the prefetched rows for an item, or null when nothing was prefetched, the ID
        /// does not parse, or the item was not part of the prefetch. Callers use null to mean "run
        /// the single-item query".
        /// </summary>
        private List<System.Data.DataRow> GetPrefetchedRows(string itemID)
        {
            int itemIDValue;
            List<System.Data.DataRow> rows;
            return itemOptionRows != null &&
                int.TryParse(itemID, out itemIDValue) &&
                itemOptionRows.TryGetValue(itemIDValue, out rows)
                    ? rows
                    : null;
        }
        /// <summary>
        /// These helpers turn DBNull into "absent", 0 or "" so LINQ filters and sort keys never
        /// fail on NULL columns from the LEFT JOINs.
        /// </summary>
        private static bool HasValue(System.Data.DataRow dr, string column)
        {
            return dr[column] != DBNull.Value;
        }
        private static int IntValue(System.Data.DataRow dr, string column)
        {
            return dr[column] == DBNull.Value ? 0 : Convert.ToInt32(dr[column]);
        }
        private static string StringValue(System.Data.DataRow dr, string column)
        {
            return dr[column] == DBNull.Value ? "" : dr[column].ToString();
        }
        /// <summary>
        /// Builds the item's size list with SizeID and SizeName columns, feeding the size radio
        /// list and the count checks in ItemDataBound. It works from prefetched rows when possible
        /// and otherwise queries this one item.
        /// </summary>
        private System.Data.DataTable GetItemSizes(string id)
        {
            List<System.Data.DataRow> rows = GetPrefetchedRows(id);
            if (rows != null)
            {
                System.Data.DataTable dtSizes = new System.Data.DataTable();
                // The column types are copied from the prefetched table so the values bind the
                // same way as the fallback query's columns would.
                dtSizes.Columns.Add("SizeID", dt_ItemOptions.Columns["SizeID"].DataType);
                dtSizes.Columns.Add("SizeName", dt_ItemOptions.Columns["SizeName"].DataType);

                // Keeps displayed rows that have a real size, keeps one row per SizeID, then
                // sorts. Rows with no SortOrder get key 0 and come first, then rows by SortOrder
                // and SizeID. For example, sizes S (order 1), M (order 2) and an unordered size X
                // come out as X, S, M.
                foreach (System.Data.DataRow dr in rows
                    .Where(r => IntValue(r, "IsDisplayed") == 1 && HasValue(r, "JoinedSizeID"))
                    .GroupBy(r => IntValue(r, "SizeID"))
                    .Select(g => g.First())
                    .OrderBy(r => HasValue(r, "SizeSortOrder") ? 1 : 0)
                    .ThenBy(r => IntValue(r, "SizeSortOrder"))
                    .ThenBy(r => IntValue(r, "SizeID")))
                {
                    dtSizes.Rows.Add(dr["SizeID"], dr["SizeName"]);
                }

                // Both paths go through the same abbreviation step, so the labels look the same
                // however the list was built.
                return AbbreviateSizeNames(dtSizes);
            }

            // Per-item fallback, used for items that were not prefetched. The inner join drops
            // sizes with no size record, matching the JoinedSizeID check above.
            string sizeQuery = "SELECT DISTINCT p.SizeID, size.SizeName FROM generalstore_item_pricing p JOIN" +
                " generalstore_sizes size ON p.SizeID = size.SizeID WHERE ItemID = " + SqlNumber(id) +
                " AND p.IsDisplayed = 1 ORDER BY size.SortOrder;";

            System.Data.DataTable dtSizesFallback = DataAccess.RunSqlQuerywithDataTable(sizeQuery);
            return AbbreviateSizeNames(dtSizesFallback);
        }
        /// <summary>
        /// Rewrites long size names in place to short labels, for example "XX-large" to "2XL".
        /// Names not listed, such as "One Size" or infant ranges, are left unchanged, which lets
        /// rbl_QuickAddSize_DataBound still match them by text.
        /// </summary>
        private System.Data.DataTable AbbreviateSizeNames(System.Data.DataTable dtSizes)
        {
            for (int i = 0; i < dtSizes.Rows.Count; i++)
            {
                switch (dtSizes.Rows[i]["SizeName"].ToString())
                {
                    case "XXXX-small":
                        dtSizes.Rows[i]["SizeName"] = "4XS";
                        break;
                    case "XXX-small":
                        dtSizes.Rows[i]["SizeName"] = "3XS";
                        break;
                    case "XX-small":
                        dtSizes.Rows[i]["SizeName"] = "2XS";
                        break;
                    case "X-small":
                        dtSizes.Rows[i]["SizeName"] = "XS";
                        break;
                    case "Small":
                        dtSizes.Rows[i]["SizeName"] = "S";
                        break;
                    case "Medium":
                        dtSizes.Rows[i]["SizeName"] = "M";
                        break;
                    case "Large":
                        dtSizes.Rows[i]["SizeName"] = "L";
                        break;
                    case "X-large":
                        dtSizes.Rows[i]["SizeName"] = "XL";
                        break;
                    case "XX-large":
                        dtSizes.Rows[i]["SizeName"] = "2XL";
                        break;
                    case "XXX-large":
                        dtSizes.Rows[i]["SizeName"] = "3XL";
                        break;
                    case "XXXX-large":
                        dtSizes.Rows[i]["SizeName"] = "4XL";
                        break;
                }
            }

            return dtSizes;
        }
        /// <summary>
        /// Builds the item's color list with ColorID, ColorName and ColorValue columns for the
        /// color radio list and the swatch repeater. It uses prefetched rows when possible and a
        /// per-item query otherwise.
        /// </summary>
        private System.Data.DataTable GetItemColors(string id)
        {
            List<System.Data.DataRow> rows = GetPrefetchedRows(id);
            if (rows != null)
            {
                System.Data.DataTable dtColors = new System.Data.DataTable();
                dtColors.Columns.Add("ColorID", dt_ItemOptions.Columns["ColorID"].DataType);
                dtColors.Columns.Add("ColorName", dt_ItemOptions.Columns["ColorName"].DataType);
                dtColors.Columns.Add("ColorValue", dt_ItemOptions.Columns["ColorValue"].DataType);

                // A row counts only if it is displayed and both its color and parent color exist,
                // copying the two inner joins of the fallback query. The list is deduplicated by
                // ColorID and ordered by parent name, then color name (both case-insensitive),
                // then ID.
                foreach (System.Data.DataRow dr in rows
                    .Where(r => IntValue(r, "IsDisplayed") == 1 && HasValue(r, "JoinedColorID") && HasValue(r, "JoinedColorParentID"))
                    .GroupBy(r => IntValue(r, "ColorID"))
                    .Select(g => g.First())
                    .OrderBy(r => StringValue(r, "ColorParentName"), StringComparer.OrdinalIgnoreCase)
                    .ThenBy(r => StringValue(r, "ColorName"), StringComparer.OrdinalIgnoreCase)
                    .ThenBy(r => IntValue(r, "ColorID")))
                {
                    dtColors.Rows.Add(dr["ColorID"], dr["ColorName"], dr["ColorValue"]);
                }

                return dtColors;
            }

            // Per-item fallback. Ordering by parent color name and then color name groups shades
            // of one parent color together.
            string colorQuery = "SELECT DISTINCT p.ColorID, c.ColorName, c.ColorValue FROM" +
                " generalstore_item_pricing p JOIN generalstore_colors c ON p.ColorID = c.ColorID JOIN" +
                " generalstore_colors_parent cp ON cp.ColorParentID = c.ColorParentID WHERE ItemID = " + SqlNumber(id) +
                " AND p.IsDisplayed = 1" +
                " ORDER BY cp.ColorParentName, c.ColorName;";

            return DataAccess.RunSqlQuerywithDataTable(colorQuery);
        }
        /// <summary>
        /// Prices one size and color of an item as a whole-number string. When SalePrice is
        /// positive the lower of the two prices wins, otherwise Price is used, and "0" is returned
        /// when no pricing row matches. For example, Price 30 with SalePrice 25 gives "25", with
        /// SalePrice 0 gives "30", and with SalePrice 40 gives "30".
        /// </summary>
        private string GetCombinedFeaturePrice(string itemID, string sizeID, string colorID)
        {
            string combinedPriceString = "0";

            string priceQuery = "SELECT Price, SalePrice FROM generalstore_item_pricing WHERE ItemID = " + SqlNumber(itemID) + " AND SizeID = " + SqlNumber(sizeID) +
            " AND ColorID = " + SqlNumber(colorID) + "  ; ";

            System.Data.DataTable dtSizes = DataAccess.RunSqlQuerywithDataTable(priceQuery);
            if (dtSizes.Rows.Count > 0)
            {
                // Only the first matching row is read if the query returns more than one.
                int price = Convert.ToInt32(dtSizes.Rows[0]["Price"]);
                int salePrice = Convert.ToInt32(dtSizes.Rows[0]["SalePrice"]);
                if (salePrice > 0)
                {
                    combinedPriceString = Math.Min(price, salePrice).ToString();
                }
                else
                {
                    combinedPriceString = price.ToString();
                }
            }
            return combinedPriceString;
        }
        /// <summary>
        /// Returns the SizeIDs that have stock (Quantity &gt; 0) in the given color, in ascending
        /// order. Each ID is padded with a space on both sides and the result is trimmed, so sizes
        /// 1 and 3 give "1  3", separated by two spaces.
        /// </summary>
        private string GetAvailableSizes(string itemID, string colorID)
        {
            string availableSizes = "";

            List<System.Data.DataRow> rows = GetPrefetchedRows(itemID);
            int color;
            // A color value that does not parse skips the prefetched path and goes to the query,
            // where SqlNumber turns it into NULL.
            if (rows != null && int.TryParse(colorID, out color))
            {
                // The Joined* checks copy the inner joins on colors and sizes in the fallback
                // query, so both paths return the same kind of IDs.
                foreach (int sizeID in rows
                    .Where(r => IntValue(r, "ColorID") == color &&
                        IntValue(r, "Quantity") > 0 &&
                        HasValue(r, "JoinedColorID") &&
                        HasValue(r, "JoinedSizeID"))
                    .Select(r => IntValue(r, "SizeID"))
                    .Distinct()
                    .OrderBy(s => s))
                {
                    availableSizes = availableSizes + ' ' + sizeID.ToString() + ' ';
                }

                return availableSizes.Trim();
            }

            string query = "SELECT DISTINCT s.SizeID FROM generalstore_item_pricing ip JOIN generalstore_colors c ON ip.ColorID = c.ColorID JOIN" +
            " generalstore_sizes s ON ip.SizeID = s.SizeID WHERE ip.ItemID = " + SqlNumber(itemID) + " AND ip.ColorID = " + SqlNumber(colorID) + " AND ip.Quantity > 0 ORDER BY s.SizeID ;";

            System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                availableSizes = availableSizes + ' ' + dr["SizeID"]?.ToString() + ' ';
            }

            return availableSizes.Trim();
        }
        /// <summary>
        /// Mirror of GetAvailableSizes for one size: it returns the in-stock, displayed ColorIDs in
        /// ascending order as a space-padded, trimmed string. The client script reads it from each
        /// size option's AvailableColors attribute.
        /// </summary>
        private string GetAvailableColors(string itemID, string sizeID)
        {
            string availableColors = "";

            List<System.Data.DataRow> rows = GetPrefetchedRows(itemID);
            int size;
            if (rows != null && int.TryParse(sizeID, out size))
            {
                foreach (int colorID in rows
                    .Where(r => IntValue(r, "SizeID") == size &&
                        IntValue(r, "Quantity") > 0 &&
                        IntValue(r, "IsDisplayed") == 1 &&
                        HasValue(r, "JoinedColorID") &&
                        HasValue(r, "JoinedSizeID"))
                    .Select(r => IntValue(r, "ColorID"))
                    .Distinct()
                    .OrderBy(c => c))
                {
                    availableColors = availableColors + ' ' + colorID.ToString() + ' ';
                }

                return availableColors.Trim();
            }

            string query = "SELECT DISTINCT c.ColorID FROM generalstore_item_pricing ip JOIN generalstore_colors c ON ip.ColorID = c.ColorID JOIN" +
            " generalstore_sizes s ON ip.SizeID = s.SizeID WHERE ItemID = " + SqlNumber(itemID) + " AND ip.SizeID = " + SqlNumber(sizeID) + " AND ip.Quantity > 0" +
            " AND ip.IsDisplayed = 1 ORDER BY c.ColorID;";

            System.Data.DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                availableColors = availableColors + ' ' + dr["ColorID"]?.ToString() + ' ';
            }

            return availableColors.Trim();
        }
        /// <summary>
        /// Handles a quick-add postback from one product card. The item ID and name come from the
        /// attributes set during binding, and the size and color from the radio lists in the same
        /// repeater item.
        /// </summary>
        protected void btn_QuickAdd_Click(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.Button btn = (System.Web.UI.WebControls.Button)sender;
            System.Web.UI.WebControls.RepeaterItem rptItem = btn.NamingContainer as System.Web.UI.WebControls.RepeaterItem;
            System.Web.UI.WebControls.RadioButtonList rbl_QuickAddColors = rptItem.FindControl("rbl_QuickAddColors") as System.Web.UI.WebControls.RadioButtonList;
            System.Web.UI.WebControls.RadioButtonList rbl_QuickAddSizes = rptItem.FindControl("rbl_QuickAddSizes") as System.Web.UI.WebControls.RadioButtonList;

            string itemID = btn.Attributes["ItemID"];
            string itemName = btn.Attributes["ItemName"];
            string selectedSizeID = rbl_QuickAddSizes.SelectedValue;
            string selectedColorID = rbl_QuickAddColors.SelectedValue;

            // The price is computed again on the server from the chosen size and color rather than
            // read from the page.
            string price = GetCombinedFeaturePrice(itemID, selectedSizeID, selectedColorID);
            double itemPrice;
            // If parsing fails, for example when the price string is empty, TryParse leaves
            // itemPrice at 0.
            double.TryParse(price, System.Globalization.NumberStyles.Currency,
            System.Globalization.CultureInfo.GetCultureInfo("en-US"), out itemPrice);

            if (!string.IsNullOrEmpty(GeneralStoreUserID))
            {
                // For a signed-in user, the stored cart is searched for a line with the same item,
                // size and color.
                System.Data.DataRow[] drCartRows = Cart.LoadUserCartItems(GeneralStoreUserID).Select("ItemID = '" +
                    itemID + "' AND SizeID = '" + selectedSizeID + "' AND ColorID = '" + selectedColorID + "'");
                // Exactly one match increases that line's quantity by one. Zero matches, or more
                // than one, add a new line through Cart.AddItemToCart.
                if (drCartRows.Length == 1)
                {
                    int cartID = Convert.ToInt32(drCartRows[0]["CartItemID"]);
                    short qty = Convert.ToInt16(Convert.ToInt16(drCartRows[0]["Quantity"].ToString()) + 1);
                    Cart.UpdateQuanity(cartID, Convert.ToInt32(Detail.GeneralStoreCategories.apparel), qty);
                }
                else 
                {
                    Cart.AddItemToCart(GeneralStoreUserID, itemID, "", selectedSizeID, selectedColorID);
                }
            }
            else
            {
                // For an anonymous user the cart is the Session table. A single matching line is
                // incremented in place.
                System.Data.DataRow[] drRows = dt_Cart.Select("ItemID = '" + itemID + "' AND SizeID = '" + selectedSizeID +
                "' AND ColorID = '" + selectedColorID + "'");
                if (drRows.Length == 1)
                {
                    drRows[0]["Quantity"] = Convert.ToInt16(drRows[0]["Quantity"]) + 1;
                }
                else
                {
                    // A new line goes into a copy with the same schema that holds all existing
                    // rows. That copy is assigned back to dt_Cart, which also stores it in Session
                    // when the getter handed out a new empty table.
                    System.Data.DataTable dtTemp = dt_Cart.Clone();

                    foreach (System.Data.DataRow dr in dt_Cart.Rows)
                    {
                        dtTemp.ImportRow(dr);
                    }

                    System.Data.DataRow drNew = dtTemp.NewRow();

                    // CartItemID is one more than the largest existing ID, or 1 for an empty cart.
                    // For example, IDs 2, 4 and 3 give 5. Deleting lines leaves gaps but never
                    // produces a duplicate ID.
                    if (dt_Cart.Rows.Count == 0)
                    {
                        drNew["CartItemID"] = 1;
                    }
                    else
                    {
                        int tableMax = Convert.ToInt32(dt_Cart.Compute("MAX(CartItemID)", ""));
                        drNew["CartItemID"] = tableMax + 1;
                    }

                    drNew["ItemID"] = itemID;
                    drNew["ItemName"] = itemName;
                    drNew["SizeID"] = selectedSizeID;
                    drNew["Price"] = itemPrice;
                    drNew["ColorID"] = selectedColorID;
                    drNew["Quantity"] = 1;
                    dtTemp.Rows.Add(drNew);

                    dt_Cart = dtTemp;
                }
            }

            // The event is raised before rebinding, so subscribers see the updated cart. The
            // rebind then redraws the cards, which collapses the expanded quick-add panels.
            OnQuickAddClick();
            DoBindDataTable();
        }
        /// <summary>
        /// Sets up one product card. The Repeater raises ItemDataBound after the item's own data
        /// binding, so the hidden fields and labels read here already hold their bound values.
        /// </summary>
        protected void rpt_Products_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            System.Data.DataRowView dr = e.Item.DataItem as System.Data.DataRowView;
            System.Web.UI.WebControls.HiddenField hdn_CategoryID = (System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdn_CategoryID");
            System.Web.UI.WebControls.HiddenField hdn_ItemID = (System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdn_ItemID");
            System.Web.UI.WebControls.ImageButton imgbtn_Favorite = (System.Web.UI.WebControls.ImageButton)e.Item.FindControl("imgbtn_Favorite");
            System.Web.UI.WebControls.RadioButtonList rbl_QuickAddSizes = (System.Web.UI.WebControls.RadioButtonList)e.Item.FindControl("rbl_QuickAddSizes");
            System.Web.UI.WebControls.RadioButtonList rbl_QuickAddColors = (System.Web.UI.WebControls.RadioButtonList)e.Item.FindControl("rbl_QuickAddColors");
            System.Web.UI.WebControls.Button btn_QuickAdd = (System.Web.UI.WebControls.Button)e.Item.FindControl("btn_QuickAdd");
            System.Web.UI.WebControls.Repeater rpt_ItemColors = (System.Web.UI.WebControls.Repeater)e.Item.FindControl("rpt_ItemColors");
            System.Web.UI.WebControls.Label lbl_ItemName = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_ItemName");
            System.Web.UI.WebControls.Label lbl_ColorQuanity = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_ColorQuanity");
            System.Web.UI.WebControls.Label lbl_ColorRemainder = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_ColorRemainder");
            System.Web.UI.WebControls.Label lbl_Tag = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_Tag");
            System.Web.UI.WebControls.Label lbl_ItemPrice = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_ItemPrice");
            System.Web.UI.WebControls.Label lbl_ItemOldPrice = (System.Web.UI.WebControls.Label)e.Item.FindControl("lbl_ItemOldPrice");
            System.Web.UI.HtmlControls.HtmlGenericControl div_ItemCard = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_ItemCard");
            System.Web.UI.HtmlControls.HtmlGenericControl div_QuickAddButton = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_QuickAddButton");
            System.Web.UI.HtmlControls.HtmlGenericControl div_QuickAddExpanded = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_QuickAddExpanded");
            System.Web.UI.HtmlControls.HtmlGenericControl div_QuickAddSizes = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_QuickAddSizes");
            System.Web.UI.HtmlControls.HtmlGenericControl div_QuickAddColors = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_QuickAddColors");
            System.Web.UI.HtmlControls.HtmlGenericControl div_ColorsArea = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_ColorsArea");
            System.Web.UI.HtmlControls.HtmlGenericControl div_ProgressContainer = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_ProgressContainer");
            System.Web.UI.HtmlControls.HtmlGenericControl div_ProgressBarComplete = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_ProgressBarComplete");
            System.Web.UI.HtmlControls.HtmlGenericControl div_ProductListPriceContainer = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_ProductListPriceContainer");
            System.Web.UI.HtmlControls.HtmlGenericControl div_DatesArea = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_DatesArea");
            System.Web.UI.HtmlControls.HtmlGenericControl div_itemTag = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_itemTag");
            System.Web.UI.HtmlControls.HtmlGenericControl div_ItemImage = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_ItemImage");
            System.Web.UI.HtmlControls.HtmlGenericControl div_FavoriteWrapper = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_FavoriteWrapper");

            string categoryID = hdn_CategoryID.Value;
            string itemID = hdn_ItemID.Value;

            // The detail page depends on the category, and Item_details.aspx is the default for
            // apparel, gifts and anything unrecognized. The closing quote of the JavaScript string
            // is added below.
            string itemOnclickString = "window.location.href='Item_details.aspx";
            if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.communityEducation).ToString()) { itemOnclickString = "window.location.href='Community_ed_details.aspx"; }
            else if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.fundraisers).ToString()) { itemOnclickString = "window.location.href='Fundraiser_details.aspx"; }
            else if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.events).ToString()) { itemOnclickString = "window.location.href='Events_details.aspx"; }

            if (GenderFilter != "0")
            {
                // For example, item 15 with gender filter 2 gives
                // window.location.href='Item_details.aspx?ItemID=15&GenderID=2'.
                div_ItemCard.Attributes["onclick"] = itemOnclickString + "?ItemID=" + itemID + "&GenderID=" + GenderFilter + "' ";
            }
            else
            {
                div_ItemCard.Attributes["onclick"] = itemOnclickString + "?ItemID=" + itemID + "'";
            }
            if (!Wrap)
            {
                div_ItemCard.Attributes["style"] = div_ItemCard.Attributes["style"] + " width: 270px; ";
            }
            if (CanShrink)
            {
                div_ItemCard.Attributes["class"] = div_ItemCard.Attributes["class"] + " product_list_item_card_shrink ";
            }

            // PhotoData is used as given apart from having "~/" removed, so it must already be a
            // complete CSS background-image value.
            div_ItemImage.Style.Add("background-image", dr["PhotoData"].ToString().Replace("~/", ""));

            // Only apparel and gifts get the size and color quick add. Dates and the fundraiser
            // progress bar are hidden for them.
            if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.apparel).ToString() ||
            categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.gifts).ToString())
            {
                div_DatesArea.Attributes.CssStyle.Add("display", "none !important;");
                div_ProgressContainer.Attributes.CssStyle.Add("display", "none !important;");
                System.Data.DataTable dtSizes = GetItemSizes(itemID);
                System.Data.DataTable dtColors = GetItemColors(itemID);

                // The inline styles are cleared so that a rebind starts the three sections
                // visible, before the count checks below hide them again.
                div_QuickAddSizes.Style.Clear();
                div_QuickAddColors.Style.Clear();
                div_ColorsArea.Style.Clear();

                rbl_QuickAddSizes.DataSource = dtSizes;
                rbl_QuickAddSizes.DataTextField = "SizeName";
                rbl_QuickAddSizes.DataValueField = "SizeID";
                // The item ID is set before DataBind because rbl_QuickAddSize_DataBound and
                // rbl_QuickAddColors_DataBound read it while adding the per-option availability
                // attributes.
                rbl_QuickAddSizes.Attributes["ItemID"] = itemID;
                rbl_QuickAddSizes.DataBind();

                rbl_QuickAddColors.DataSource = dtColors;
                rbl_QuickAddColors.DataTextField = "ColorName";
                rbl_QuickAddColors.DataValueField = "ColorID";
                rbl_QuickAddColors.Attributes["ItemID"] = itemID;
                rbl_QuickAddColors.DataBind();

                // With one option or none the selector is hidden and the first entry is
                // preselected, so the shopper does not have to choose and btn_QuickAdd_Click reads
                // that value.
                if (dtSizes.Rows.Count <= 1)
                {
                    div_QuickAddSizes.Style.Add("display", "none !important");
                    rbl_QuickAddSizes.SelectedIndex = 0;
                }

                if (dtColors.Rows.Count <= 1)
                {
                    div_QuickAddColors.Style.Add("display", "none !important");
                    div_ColorsArea.Style.Add("display", "none !important");
                    rbl_QuickAddColors.SelectedIndex = 0;
                }
                else
                {
                    // The full color count is shown here, before the swatch list is trimmed below.
                    lbl_ColorQuanity.Text = dtColors.Rows.Count + " colors";
                }

                // The add button starts enabled only when there is nothing to choose. Otherwise
                // the client script enables it once a choice is made, and CanBeDisabled marks such
                // buttons for it.
                btn_QuickAdd.Enabled = !(dtColors.Rows.Count > 1 || dtSizes.Rows.Count > 1);

                // More than nine colors shows eight swatches and a "+N" label for the rest. For
                // example, 12 colors show 8 swatches and "+4", while exactly 9 shows all 9. The
                // radio list was already bound to the full table, so only the swatch repeater is
                // trimmed.
                if (dtColors.Rows.Count > 9)
                {
                    lbl_ColorRemainder.Text = "+" + (dtColors.Rows.Count - 8);
                    for (int i = dtColors.Rows.Count - 1; i >= 8; i--)
                    {
                        dtColors.Rows.RemoveAt(i);
                    }
                }
                rpt_ItemColors.DataSource = dtColors;
                rpt_ItemColors.DataBind();

                // The client IDs are passed as bare identifiers, not quoted strings.
                // stopPropagation keeps the click from reaching the card's navigation onclick.
                div_QuickAddButton.Attributes.Add("onclick", "event.stopPropagation(); ExpandQuickAdd(" + div_QuickAddExpanded.ClientID + ", " + rbl_QuickAddColors.ClientID +
                ", " + rbl_QuickAddSizes.ClientID + ", " + btn_QuickAdd.ClientID + ")");

                btn_QuickAdd.Attributes["ItemID"] = itemID;
                btn_QuickAdd.Attributes["ItemName"] = lbl_ItemName.Text;
                // The client handler returns false, so clicking the button does not post back
                // directly. The postback is left to QuickAddButtonClick in the page script.
                btn_QuickAdd.Attributes.Add("onclick", "event.stopPropagation(); QuickAddButtonClick(this); return false;");

                if (dtSizes.Rows.Count > 1 || dtColors.Rows.Count > 1) btn_QuickAdd.Attributes["CanBeDisabled"] = "true";

            }
            else if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.fundraisers).ToString())
            {
                // Fundraisers show a progress bar instead of quick add. The old-price label takes
                // the main price style so both amounts look the same in the stacked layout.
                div_ColorsArea.Attributes.CssStyle.Add("display", "none !important;");
                div_QuickAddButton.Attributes.CssStyle.Add("display", "none !important;");
                div_ProductListPriceContainer.Attributes.CssStyle.Add("flex-direction", "column !important;");
                lbl_ItemOldPrice.CssClass = lbl_ItemPrice.CssClass;

                // Percent is the fundraiser's completion. A missing or empty value hides the whole
                // progress area.
                if (dr["Percent"] != DBNull.Value && dr["Percent"].ToString() != "")
                {
                    double fundraiserPercentComplete = Convert.ToDouble(dr["Percent"]);
                    // At 0 or below the filled bar is hidden. At 100 or above its right corners
                    // are rounded so the full bar looks closed.
                    if (fundraiserPercentComplete <= 0) { div_ProgressBarComplete.Style.Add("display", "none !important;"); }
                    else if (fundraiserPercentComplete >= 100) { 
                        div_ProgressBarComplete.Style.Add("border-top-right-radius", "100px !important;");
                        div_ProgressBarComplete.Style.Add("border-bottom-right-radius", "100px !important;");
                    }

                    // Small and nearly-full values are clamped so the bar never looks empty or
                    // full when it is not. For example, 2.5 is drawn at 5% and 97 at 95%, while 0
                    // and 100 are left as they are.
                    if (fundraiserPercentComplete > 0 && fundraiserPercentComplete < 5) { fundraiserPercentComplete = 5; }
                    if (fundraiserPercentComplete > 95 && fundraiserPercentComplete < 100) { fundraiserPercentComplete = 95; }
                    div_ProgressBarComplete.Style.Add("width", fundraiserPercentComplete.ToString() + "% !important;");
                }
                else 
                {
                    div_ProgressContainer.Style.Add("display", "none !important;");
                    // With no progress data, the current price is hidden whenever an old price
                    // exists, so only the old-price label shows.
                    if (lbl_ItemOldPrice.Text != "") { lbl_ItemPrice.Style.Add("display", "none !important;"); }
                }
            }
            else if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.communityEducation).ToString() ||
           categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.events).ToString())
            {
                // Community education and events show neither color swatches, quick add nor a
                // progress bar. They keep only the date area.
                div_ColorsArea.Attributes.CssStyle.Add("display", "none !important;");
                div_QuickAddButton.Attributes.CssStyle.Add("display", "none !important;");
                div_ProgressContainer.Attributes.CssStyle.Add("display", "none !important;");
            }

            // The favorite button carries its item, category and wrapper IDs as attributes for the
            // client-side toggle.
            imgbtn_Favorite.Attributes["ItemID"] = itemID;
            imgbtn_Favorite.Attributes["CategoryID"] = categoryID;
            imgbtn_Favorite.Attributes["WrapperID"] = div_FavoriteWrapper.ClientID;

            //for favorites
            if (!string.IsNullOrEmpty(GeneralStoreUserID))
            {
                // Loads favorites on demand, for example when a postback rebinds without Page_Load
                // having fetched them. The result is kept in ViewState for the other cards.
                if (dt_Favorites == null) { dt_Favorites = LoadFavorites(); }

                bool isFavorite = false;

                // Which favorites column to compare depends on the category, with ItemID as the
                // default for apparel, gifts and anything else. The comparison is by string, so
                // "15" matches only a stored value whose text is exactly "15".
                for (int i = 0; i < dt_Favorites.Rows.Count; i++)
                {
                    if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.communityEducation).ToString())
                    {
                        if (itemID == dt_Favorites.Rows[i]["CommunityEducationID"].ToString())
                        {
                            isFavorite = true;
                            break;
                        }
                    }
                    else if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.fundraisers).ToString())
                    {
                        if (itemID == dt_Favorites.Rows[i]["FundraiserID"].ToString())
                        {
                            isFavorite = true;
                            break;
                        }
                    }
                    else if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.events).ToString())
                    {
                        if (itemID == dt_Favorites.Rows[i]["EventID"].ToString())
                        {
                            isFavorite = true;
                            break;
                        }
                    }
                    else
                    {
                        if (itemID == dt_Favorites.Rows[i]["ItemID"].ToString())
                        {
                            isFavorite = true;
                            break;
                        }
                    }
                }

                if (isFavorite)
                {
                    imgbtn_Favorite.ImageUrl = "../material_ui/favorite_fill.svg";
                    imgbtn_Favorite.CssClass = "school_Primary_svg";
                    imgbtn_Favorite.Attributes["IsFavorite"] = "1";
                    // A favorite keeps its wrapper visible all the time, while a non-favorite's
                    // wrapper falls back to the stylesheet.
                    div_FavoriteWrapper.Attributes["style"] = "display: flex !important;";
                }
                else
                {
                    imgbtn_Favorite.ImageUrl = "../material_ui/favorite_outline.svg";
                    imgbtn_Favorite.CssClass = "";
                    imgbtn_Favorite.Attributes["IsFavorite"] = "0";
                    div_FavoriteWrapper.Attributes["style"] = "";
                }
            }

            // An empty tag hides the badge. Discount tags (containing "%") and "Sold out" are
            // shown in red, and "Sold out" also hides the quick-add button.
            if (lbl_Tag.Text == "")
            {
                div_itemTag.Style.Add("display", "none !important");
            }
            else
            {
                if (lbl_Tag.Text.Contains("%") || lbl_Tag.Text == "Sold out")
                {
                    lbl_Tag.Style.Add("color", "var(--zenretix_Red) !important");
                }
                if (lbl_Tag.Text == "Sold out")
                {
                    div_QuickAddButton.Style.Add("display", "none !important");
                }
            }

            // The struck-through old price appears only when it exists and differs from the
            // current price.
            if (lbl_ItemPrice.Text == lbl_ItemOldPrice.Text || lbl_ItemOldPrice.Text == "")
            {
                lbl_ItemOldPrice.Style.Add("display", "none !important");
            }
        }
        /// <summary>
        /// Runs after a size list is bound. It styles each option and records which colors are in
        /// stock for that size, so the client script can limit the color choices.
        /// </summary>
        protected void rbl_QuickAddSize_DataBound(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.RadioButtonList rblSize =
                       sender as System.Web.UI.WebControls.RadioButtonList;
            System.Web.UI.WebControls.RepeaterItem rptItem = rblSize.NamingContainer as System.Web.UI.WebControls.RepeaterItem;
            System.Web.UI.HtmlControls.HtmlGenericControl div_QuickAddExpanded = rptItem.FindControl("div_QuickAddExpanded") as System.Web.UI.HtmlControls.HtmlGenericControl;
            System.Web.UI.WebControls.RadioButtonList rbl_QuickAddColors = rptItem.FindControl("rbl_QuickAddColors") as System.Web.UI.WebControls.RadioButtonList;
            System.Web.UI.WebControls.Button btn_QuickAdd = rptItem.FindControl("btn_QuickAdd") as System.Web.UI.WebControls.Button;

            foreach (System.Web.UI.WebControls.ListItem li in rblSize.Items)
            {
                switch (li.Text)
                {
                    // These labels are long, so they get a smaller-text class. This works because
                    // AbbreviateSizeNames leaves these names unchanged.
                    case "One Size":
                    case "0-3M":
                    case "3-6M":
                    case "6-12M":
                    case "12-18M":
                    case "18-24M":
                    case "24-36M":
                        li.Attributes.Add("class", "product_list_quick_add_size product_list_quick_add_size_small_text");
                        break;
                    default:
                        li.Attributes.Add("class", "product_list_quick_add_size");
                        break;
                }

                // AvailableColors holds space-separated ColorIDs, for example "3  7". Each option
                // runs its own lookup against the prefetched rows, or its own query when the item
                // was not prefetched.
                li.Attributes.Add("AvailableColors", GetAvailableColors(rblSize.Attributes["ItemID"], li.Value));
                // The argument order is the expanded panel, the color list, the size list, then
                // the button ID as a quoted string, the same order the color handler uses.
                li.Attributes["onclick"] = "QuickAdd(" + div_QuickAddExpanded.ClientID + ", " + rbl_QuickAddColors.ClientID + ", " + rblSize.ClientID + ", '" + btn_QuickAdd.ClientID + "')";
            }
        }
        /// <summary>
        /// Counterpart of rbl_QuickAddSize_DataBound for the color list. Each color option gets a
        /// class built from its name and an AvailableSizes attribute.
        /// </summary>
        protected void rbl_QuickAddColors_DataBound(object sender, EventArgs e)
        {
            System.Web.UI.WebControls.RadioButtonList rblColor =
                       sender as System.Web.UI.WebControls.RadioButtonList;
            System.Web.UI.WebControls.RepeaterItem rptItem = rblColor.NamingContainer as System.Web.UI.WebControls.RepeaterItem;
            System.Web.UI.HtmlControls.HtmlGenericControl div_QuickAddExpanded = rptItem.FindControl("div_QuickAddExpanded") as System.Web.UI.HtmlControls.HtmlGenericControl;
            System.Web.UI.WebControls.RadioButtonList rbl_QuickAddSizes = rptItem.FindControl("rbl_QuickAddSizes") as System.Web.UI.WebControls.RadioButtonList;
            System.Web.UI.WebControls.Button btn_QuickAdd = rptItem.FindControl("btn_QuickAdd") as System.Web.UI.WebControls.Button;

            foreach (System.Web.UI.WebControls.ListItem li in rblColor.Items)
            {
                // Spaces in the color name become underscores to form a class name. For example,
                // "Navy Blue" gives product_list_quick_add_Navy_Blue.
                li.Attributes.Add("class", "product_list_quick_add_color product_list_quick_add_" + li.Text.Replace(" ", "_"));
                li.Attributes.Add("AvailableSizes", GetAvailableSizes(rblColor.Attributes["ItemID"], li.Value));
                li.Attributes["onclick"] = "QuickAdd(" + div_QuickAddExpanded.ClientID + ", " + rblColor.ClientID + ", " + rbl_QuickAddSizes.ClientID + ", '" + btn_QuickAdd.ClientID + "')";
            }
        }
        /// <summary>
        /// Paints one color swatch from its hidden ColorValue. Colors that Detail.ColorNeedsBorder
        /// flags get a gray outline, and all others get a border in their own color so the edge
        /// blends in.
        /// </summary>
        protected void rpt_ItemColors_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            System.Web.UI.WebControls.HiddenField hdn_ColorValue = (System.Web.UI.WebControls.HiddenField)e.Item.FindControl("hdn_ColorValue");
            System.Web.UI.HtmlControls.HtmlGenericControl div_Color = (System.Web.UI.HtmlControls.HtmlGenericControl)e.Item.FindControl("div_Color");
            string colorValue = hdn_ColorValue.Value;

            div_Color.Style["background"] = colorValue + " !important";
            if (Detail.ColorNeedsBorder(colorValue))
            {
                div_Color.Style["border"] = "solid 1px var(--zenretix_Gray);";
            }
            else
            {
                div_Color.Style["border"] = "solid 1px " + colorValue + ";";
            }
        }
    }
}
