/*
 * Backs the store's product detail and catalog pages with static MySQL lookups that return
 * DataTables, strings or flags. LoadYouMayAlsoLike builds a product table from items bought in the
 * same orders as a given item. It then hands that table to FleshOutProductDataTableDetails, which
 * fills the placeholder Price, DisplayPrice and Tag columns using AllAreOnSale and
 * CalculatePercentOff. The remaining methods are independent loaders for lookup lists, display
 * tiles, fundraisers and locations, plus single-sign-on link checks that read and write an
 * accounts table. None of them keep state between calls; each runs its own query through
 * DataAccess.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Security;

using System.Net.Http;

using System.Web.Script;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

using MySql.Data.MySqlClient;
using RestSharp;


using TelmeLio;
using static TelmeLio.DataAccess;
using static GalmeNia.Common_thread_safe;
using System.Net.Mail;



namespace IxlaRex
{
	public partial class GeneralStore
	{
		#region Detail
		public partial class Detail
        {
            #region You May Also Like
            /// <summary>
            /// Recommends items that were bought in the same orders as baseItemID. filter, sort,
            /// limit and offset are pasted into the SQL as raw fragments. filter sits after the
            /// joins and before GROUP BY, so it must be empty or a full WHERE clause. sort, limit
            /// and offset must be complete ORDER BY, LIMIT and OFFSET clauses, or empty. An item is
            /// a new arrival when its CreationDate is no more than daysAsNewArrival days before
            /// today.
            /// </summary>
            public static System.Data.DataTable LoadYouMayAlsoLike(int baseItemID, int daysAsNewArrival, string filter, string sort, string limit, string offset)
            {
                // Price, DisplayPrice, Tag, IsBestSeller, IsAlmostGone and Date come back as
                // constant placeholders, and FleshOutProductDataTableDetails fills them in. The
                // inner subquery joins order details to themselves on OrderID. It counts, for
                // every other item, how many distinct orders also held baseItemID, and keeps the
                // 12 most frequent. HAVING IsSoldOut = 0 drops items whose summed pricing Quantity
                // is zero or less. The Ticks value makes each PhotoData URL differ between calls.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable($@"
					SELECT DISTINCT i.CategoryID,
						i.ItemID,
						CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreItemImage?id=', i.ItemID, '&width={ProductImageSizes.Full.Width}&height={ProductImageSizes.Full.Height}&t={DateTime.Now.Ticks}') AS PhotoData,
						i.ItemName,
						MIN(p.Price) AS MinPrice,
						MAX(p.Price) AS MaxPrice,
						'' AS Price,
						MIN(CASE WHEN p.SalePrice > 0 THEN p.SalePrice ELSE NULL END) AS MinSalePrice,
						MAX(p.SalePrice) AS MaxSalePrice,
						LEAST(MIN(p.Price), MIN(CASE WHEN p.SalePrice > 0 THEN p.SalePrice ELSE p.Price END)) AS MinSortPrice,
						GREATEST(MAX(p.Price), MAX(CASE WHEN p.SalePrice > 0 THEN p.SalePrice ELSE p.Price END)) AS MaxSortPrice,
						'' AS DisplayPrice,
						'' AS Tag,
						CASE WHEN SUM(Quantity) > 0 THEN 0 ELSE 1 END AS IsSoldOut,
						CASE WHEN MAX(p.SalePrice) > 0.00 THEN 1 ELSE 0 END AS IsSale,
						0 AS IsBestSeller,
						0 AS IsAlmostGone,
						'' AS Date,
						CASE WHEN DATEDIFF(CURDATE(), i.CreationDate) <= {daysAsNewArrival} THEN 1 ELSE 0 END AS IsNewArrival
					FROM {BaseTable.generalstore_inventory_items} i
					JOIN {BaseTable.generalstore_categories} cat ON i.CategoryID = cat.CategoryID
					JOIN {BaseTable.generalstore_item_pricing} p ON i.ItemID = p.ItemID
					JOIN {BaseTable.generalstore_colors} color ON color.ColorID = p.ColorID
					JOIN (
						SELECT od2.ItemID,
							   COUNT(DISTINCT od2.OrderID) AS PurchaseCount
						FROM {BaseTable.generalstore_order_details} od1
						JOIN {BaseTable.generalstore_order_details} od2 ON od1.OrderID = od2.OrderID
						WHERE od1.ItemID = {baseItemID} AND od2.ItemID <> {baseItemID}
						GROUP BY od2.ItemID
						ORDER BY PurchaseCount DESC
						LIMIT {12} -- Do we need this limit at all?
					) ymal ON ymal.ItemID = i.ItemID
					{filter}
					GROUP BY i.ItemID, i.ItemName
					HAVING IsSoldOut = 0
					{sort}
					{limit}
					{offset}
					;");
                // Must run before returning, because the query leaves the price and tag columns as
                // empty strings or zeros.
                FleshOutProductDataTableDetails(ref dt);

                return dt;
            }
            #endregion
            /// <summary>
            /// Fills the display columns of a product table in place. The table needs the columns
            /// produced by LoadYouMayAlsoLike: ItemID, MinPrice, MaxPrice, MinSalePrice,
            /// MaxSalePrice, IsSoldOut, IsSale, IsNewArrival and the writable placeholders. The
            /// almost-gone and best-seller sets are each loaded with one query per call, not once
            /// per row.
            /// </summary>
            public static void FleshOutProductDataTableDetails(ref System.Data.DataTable dtProducts)
            {
                // An empty table is left untouched, and the two set queries are skipped.
                if (dtProducts.Rows.Count > 0)
                {
                    // Prepare a HashSet of IDs that have less than 4 total stock
                    HashSet<int> almostgone = new HashSet<int>(DataTableExtensions.AsEnumerable(DataAccess.RunSqlQuerywithDataTable(
                        "SELECT ItemID FROM " + BaseTable.generalstore_item_pricing + " " +
                        " WHERE IsDisplayed = 1 GROUP BY ItemID HAVING SUM(Quantity)>0 AND SUM(Quantity)<4;"))
                        .Select(row => row.Field<int>("ItemID")));

                    // Prepare a HashSet of IDs for the top 5 best-Selling items based on SUM of quantities
                    HashSet<int> bestSellerIds = new HashSet<int>(DataTableExtensions.AsEnumerable(DataAccess.RunSqlQuerywithDataTable(
                        "SELECT ItemID " +
                        "FROM " + BaseTable.generalstore_order_details + " " +
                        "WHERE IsItem = 1 " +
                        "GROUP BY ItemID " +
                        "ORDER BY SUM(Quantity) DESC " +
                        "LIMIT 5;"))
                        .Select(row => row.Field<int>("ItemID")));

                    // Tag priority is sold out, then sale, then almost gone, then best seller,
                    // then new arrival. Only the first one that matches is written.
                    foreach (DataRow row in dtProducts.Rows)
                    {
                        int itemID = Convert.ToInt32(row["ItemID"]);
                        double minPrice = Convert.ToDouble(row["MinPrice"]);
                        double maxPrice = Convert.ToDouble(row["MaxPrice"]);

                        // Example: MinPrice 10 and MaxPrice 10 give "$10.00"; MinPrice 10 and
                        // MaxPrice 15 give "$10.00 - $15.00".
                        if (minPrice == maxPrice)
                        {
                            row["Price"] = "$" + minPrice.ToString("F2");
                        }
                        else
                        {
                            row["Price"] = "$" + minPrice.ToString("F2") + " - $" + maxPrice.ToString("F2");
                        }

                        // These flags are set before the tag chain below, because the almost-gone
                        // and best-seller branches read them back from the row.
                        row["IsBestSeller"] = bestSellerIds.Contains(itemID);
                        row["IsAlmostGone"] = almostgone.Contains(itemID);

                        if (Convert.ToBoolean(row["IsSoldOut"])) row["Tag"] = "Sold out";
                        else if (Convert.ToBoolean(row["IsSale"]))
                        {

                            // IsSale means MAX(SalePrice) > 0. MinSalePrice only counts positive
                            // sale prices, so in this branch it is never NULL.
                            double minSalePrice = Convert.ToDouble(row["MinSalePrice"]);
                            double maxSalePrice = Convert.ToDouble(row["MaxSalePrice"]);

                            // When every pricing row for the item has a positive sale price, only
                            // the sale range is shown.
                            if (AllAreOnSale(itemID.ToString()))
                            {
                                if (minSalePrice == maxSalePrice)
                                {
                                    row["DisplayPrice"] = "$" + minSalePrice.ToString("F2");
                                }
                                else
                                {
                                    row["DisplayPrice"] = "$" + minSalePrice.ToString("F2") + " - $" + maxSalePrice.ToString("F2");
                                }
                            }
                            else
                            {
                                // Some variants are not on sale, so the range covers both regular
                                // and sale prices. Example: prices 20 and 25 with one variant on
                                // sale at 15 give "$15.00 - $25.00".
                                double predisplayminprice = Math.Min(Math.Min(minPrice, maxPrice), Math.Min(minSalePrice, maxSalePrice));
                                double predisplaymaxprice = Math.Max(Math.Max(minPrice, maxPrice), Math.Max(minSalePrice, maxSalePrice));

                                row["DisplayPrice"] = "$" + predisplayminprice.ToString("F2") + " - $" + predisplaymaxprice.ToString("F2");
                            }

                            // A sale tag replaces any almost-gone, best-seller or new-arrival tag.
                            row["Tag"] = CalculatePercentOff(itemID.ToString());
                        }
                        else if (Convert.ToBoolean(row["IsAlmostGone"])) row["Tag"] = "Almost gone";
                        else if (Convert.ToBoolean(row["IsBestSeller"])) row["Tag"] = "Best seller";
                        else if (Convert.ToBoolean(row["IsNewArrival"])) row["Tag"] = "New arrival";


                        // Rows that are not on sale, or are sold out, show the regular Price as
                        // their DisplayPrice.
                        if (row["DisplayPrice"].ToString() == "") row["DisplayPrice"] = row["Price"];
                    }
                }
            }
            /// <summary>
            /// Returns true when the item has no pricing row with SalePrice &lt;= 0. That includes
            /// an item with no pricing rows at all.
            /// </summary>
            public static bool AllAreOnSale(string id)
            {
                MySqlCommand sql_command = new MySqlCommand($"SELECT SalePrice FROM {BaseTable.generalstore_item_pricing} WHERE ItemID = @id AND SalePrice <= 0;");
                sql_command.Parameters.AddWithValue("@id", id);
                return DataAccess.RunQueryCommandwithDataTable(sql_command).Rows.Count <= 0;

            }
            /// <summary>
            /// Builds the sale tag text from the per-variant discount. The item must have at least
            /// one pricing row with SalePrice &gt; 0, because Rows[0] is read without a check.
            /// FleshOutProductDataTableDetails only calls it after IsSale is true.
            /// </summary>
            public static string CalculatePercentOff(string itemID)
            {
                string str;
                MySqlCommand sql_command = new MySqlCommand("SELECT ROUND(((Price - SalePrice) / Price) * 100) AS PercentOff FROM " + BaseTable.generalstore_item_pricing + " WHERE ItemID = @itemID AND SalePrice > 0 ORDER BY PercentOff DESC;");
                sql_command.Parameters.AddWithValue("@itemID", itemID);
                DataTable dt = DataAccess.RunQueryCommandwithDataTable(sql_command);

                // Rows are sorted by PercentOff descending, so the first row holds the largest
                // discount and the last row the smallest. Example: Price 50 with sale 40 is 20,
                // and Price 100 with sale 70 is 30, giving "Up to 30% off". If every variant
                // rounds to 20, the text is "20% off".
                if (Convert.ToInt32(dt.Rows[0]["PercentOff"]) != Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["PercentOff"]))
                {
                    str = "Up to " + dt.Rows[0]["PercentOff"].ToString();
                }
                else
                {
                    str = dt.Rows[0]["PercentOff"].ToString();
                }
                return str + "% off";
            }
            /// <summary>
            /// Expects the category to exist. An empty result makes Rows[0] throw.
            /// </summary>
            public static string GetCategoryName(string categoryID)
            {
                MySqlCommand sql_command = new MySqlCommand(" SELECT CategoryName " +
				" FROM " + BaseTable.generalstore_categories +
				" WHERE CategoryID = @categoryID ; "
				);
                sql_command.Parameters.AddWithValue("@categoryID", categoryID);
                return DataAccess.RunQueryCommandwithDataTable(sql_command).Rows[0]["CategoryName"].ToString();
            }
			/// <summary>
			/// Expects the gender ID to exist. An empty result makes Rows[0] throw.
			/// </summary>
			public static string GetGenderName(string genderID)
			{
				MySqlCommand sql_command = new MySqlCommand("SELECT GenderName " +
					"FROM " + BaseTable.generalstore_gender + " " +
					"WHERE GenderID = @genderID;"
				);
				sql_command.Parameters.AddWithValue("@genderID", genderID);
				return DataAccess.RunQueryCommandwithDataTable(sql_command).Rows[0]["GenderName"].ToString();
			}
			
			/// <summary>
			/// Expects the subcategory ID to exist. An empty result makes Rows[0] throw.
			/// </summary>
			public static string GetSubCategoryName(string subCategoryID)
            {
                MySqlCommand sql_command = new MySqlCommand(" SELECT CategorySubName " +
				" FROM " + BaseTable.generalstore_categories_sub +
				" WHERE CategorySubID = @subCategoryID ; "
				);
                sql_command.Parameters.AddWithValue("@subCategoryID", subCategoryID);
                return DataAccess.RunQueryCommandwithDataTable(sql_command).Rows[0]["CategorySubName"].ToString();
            }
			/// <summary>
			/// Checks that an item exists and is visible. It chooses the source table and ID column
			/// from the category, and falls back to the general inventory table for any other
			/// category. categoryID must parse as an integer or Convert.ToInt32 throws.
			/// </summary>
			public static bool ItemExists(string categoryID, string itemID)
            {
				string table = $"{BaseTable.generalstore_inventory_items}";
				string itemIdColumn = "ItemID";

				switch (Convert.ToInt32(categoryID))
				{
					case (int)GeneralStoreCategories.CommunityEducation:
						table = $"{BaseTable.generalstore_community_education}";
						itemIdColumn = $"CommunityEducationID";
						break;
					case (int)GeneralStoreCategories.Fundraisers:
						table = $"{BaseTable.generalstore_fundraiser}";
						itemIdColumn = $"FundraiserID";
						break;
					case (int)GeneralStoreCategories.Events:
						table = $"{BaseTable.generalstore_event}";
						itemIdColumn= $"EventID";
						break;
					default:
						break;
				}

                // The item counts only when both the item row and its category row have a nonzero
                // IsDisplayed.
                MySqlCommand sql_command = new MySqlCommand("SELECT i." + itemIdColumn + " " +
				"FROM " + table + " i " +
				"JOIN " + BaseTable.generalstore_categories + " cat " +
				"ON i.CategoryID = cat.CategoryID " +
				"WHERE i." + itemIdColumn + " = @itemID " +
				"AND i.IsDisplayed != 0 " +
				"AND cat.IsDisplayed != 0 ; "
				);
                sql_command.Parameters.AddWithValue("@itemID", itemID);
                return DataAccess.RunQueryCommandwithDataTable(sql_command).Rows.Count > 0;
            }
            /// <summary>
            /// Returns the boxed integer 0 when the session key is absent, so callers can always
            /// pass the result to Convert.ToInt32.
            /// </summary>
            public static object GetSessionObj(string SessionName)
            {
                if (HttpContext.Current.Session[SessionName] == null)
                {
                    return 0;
                }
                else return HttpContext.Current.Session[SessionName];
            }
            /// <summary>
            /// A missing session value becomes 0 through GetSessionObj. Both 0 and -1 are treated
            /// as not logged in; any other ID counts as logged in.
            /// </summary>
            public static bool CheckIfUserLoggedIn()
            {
                bool UserLoggedIn = true;
                int UserID = Convert.ToInt32(GetSessionObj("GeneralStoreUserID"));
                if (UserID == 0 || UserID == -1)
                {
                    UserLoggedIn = false;
                }
                return UserLoggedIn;
            }
            /// <summary>
            /// category_id is an int, so it is added as a number. With ShowDisplayedOnly, hidden
            /// subcategories are left out. Results are sorted by name.
            /// </summary>
            public static System.Data.DataTable LoadCategoriesSub(int category_id, bool ShowDisplayedOnly)
            {
                string table = $"{BaseTable.generalstore_categories_sub}";
                string sql =
                   "SELECT CategorySubID , CategoryID , CategorySubName , IsDisplayed FROM " + table + " ";
                sql += "WHERE CategoryID = " + category_id.ToString() + " ";
                if (ShowDisplayedOnly) sql += "AND IsDisplayed = 1 ";
                sql += "ORDER BY CategorySubName;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Sizes are ordered by SortOrder, not by name. With ShowDisplayedOnly, only displayed
            /// sizes are returned.
            /// </summary>
            public static System.Data.DataTable LoadSizes(bool ShowDisplayedOnly)
            {
                string table = $"{BaseTable.generalstore_sizes}";
                string sql =
                    "SELECT SizeID , SizeName , IsDisplayed , SortOrder FROM " + table + " ";
                if (ShowDisplayedOnly) sql += "WHERE IsDisplayed = 1 ";
                sql += "ORDER BY SortOrder;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }
            /// <summary>
            /// With usedColorsOnly, returns only parent colors that have a color used by at least
            /// one displayed pricing row. DISTINCT removes the duplicates that the joins produce.
            /// Otherwise it returns every parent color.
            /// </summary>
            public static System.Data.DataTable LoadColorsParent(bool usedColorsOnly = false)
            {
                string sql;

                if (usedColorsOnly)
                {
                    sql = "SELECT DISTINCT cp.ColorParentID , cp.ColorParentName FROM " + BaseTable.generalstore_item_pricing + " ip " +
                        "JOIN " + BaseTable.generalstore_colors + " c ON c.colorID = ip.ColorID " +
                        "JOIN " + BaseTable.generalstore_colors_parent + " cp ON cp.ColorParentID = c.ColorParentID " +
                        "WHERE ip.IsDisplayed = 1 ORDER BY ColorParentName;";
                }

                else
                {
                    sql = "SELECT ColorParentID , ColorParentName FROM " + BaseTable.generalstore_colors_parent + " ORDER BY ColorParentName;";
                }

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// The inner join leaves out parent colors that have no child colors. Rows are grouped
            /// by parent name and then by color name.
            /// </summary>
            public static System.Data.DataTable LoadColors()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                    "SELECT p.ColorParentID , p.ColorParentName , c.ColorID , c.ColorName , c.ColorValue " +
                    "FROM " + BaseTable.generalstore_colors_parent + " p " +
                    "JOIN " + BaseTable.generalstore_colors + " c " +
                    "ON p.ColorParentID = c.ColorParentID " +
                    "ORDER BY p.ColorParentName, c.ColorName;"
                );
            }

            /// <summary>
            /// A NULL image comes back as an empty string, so callers can test it for "" instead of
            /// DBNull.
            /// </summary>
            public static System.Data.DataTable LoadAboutUs()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                    "SELECT AboutUsID , IFNULL(AboutUsImage, '') AS AboutUsImage , AboutUsTitle , AboutUsText " +
                    "FROM " + BaseTable.generalstore_aboutus + " " +
                    "ORDER BY AboutUsID;");
            }

            /// <summary>
            /// A limit of zero or below, including the default -1, adds no LIMIT clause. Status
            /// turns IsDisplayed into "Available" or "Hidden".
            /// </summary>
            public static System.Data.DataTable LoadItemCollections(bool ShowDisplayedOnly, int limit = -1)
            {
                string sql =
                    "SELECT CollectionID , CollectionName , IFNULL(CollectionImage, '') AS CollectionImage , IsDisplayed , SortOrder , " +
                    "(CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + BaseTable.generalstore_item_collections + " ";
                if (ShowDisplayedOnly) sql += " WHERE IsDisplayed = 1 ";
                sql += " ORDER BY CollectionName ";
                if (limit > 0) sql += " LIMIT " + limit.ToString() + " ";
                sql += " ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Returns the CollectionID and ItemID pairs for one category, sorted by collection.
            /// </summary>
            public static System.Data.DataTable LoadItemCollectionItems(string categoryID)
            {
                MySqlCommand sql_command = new MySqlCommand(
                    "SELECT CollectionID , ItemID " +
                    "FROM " + BaseTable.generalstore_item_collection_items + " " +
                    "WHERE CategoryID = @categoryID ORDER BY CollectionID;");
                sql_command.Parameters.AddWithValue("@categoryID", categoryID);
                return DataAccess.RunQueryCommandwithDataTable(sql_command);
            }

            /// <summary>
            /// The image filter needs a WHERE when ShowDisplayedOnly did not add one, and an AND
            /// when it did. With both flags false, every row is returned. Rows are ordered by
            /// SortOrder, and limit works as in LoadItemCollections.
            /// </summary>
            public static System.Data.DataTable LoadApparelDisplay(bool ShowDisplayedOnly, bool showWithImageOnly = false, int limit = -1)
            {
                string sql =
                    "SELECT ApparelDisplayCategoryID , ApparelDisplayCategoryName , ApparelDisplayCategoryURL , " +
                    "IFNULL(ApparelDisplayCategoryImage, '') AS ApparelDisplayCategoryImage , IsDisplayed , SortOrder , " +
                    "(CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + BaseTable.generalstore_apparel_display + " ";
                if (ShowDisplayedOnly) sql += " WHERE IsDisplayed = 1 ";
                if (showWithImageOnly && ShowDisplayedOnly) sql += " AND (ApparelDisplayCategoryImage IS NOT NULL AND ApparelDisplayCategoryImage <> '') ";
                else if (showWithImageOnly) sql += " WHERE (ApparelDisplayCategoryImage IS NOT NULL AND ApparelDisplayCategoryImage <> '') ";
                sql += " ORDER BY SortOrder ";
                if (limit > 0) sql += " LIMIT " + limit.ToString() + " ";
                sql += " ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Uses the same WHERE/AND rule as LoadApparelDisplay, against the accessories display
            /// table and its image column.
            /// </summary>
            public static System.Data.DataTable LoadAccessoriesDisplay(bool ShowDisplayedOnly, bool showWithImageOnly = false, int limit = -1)
            {
                string sql =
                    "SELECT AccessoriesDisplayCategoryID , AccessoriesDisplayCategoryName , AccessoriesDisplayCategoryURL , " +
                    "IFNULL(AccessoriesDisplayCategoryImage, '') AS AccessoriesDisplayCategoryImage , IsDisplayed , SortOrder , " +
                    "(CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + BaseTable.generalstore_accessories_display + " ";
                if (ShowDisplayedOnly) sql += " WHERE IsDisplayed = 1 ";
                if (showWithImageOnly && ShowDisplayedOnly) sql += " AND (AccessoriesDisplayCategoryImage IS NOT NULL AND AccessoriesDisplayCategoryImage <> '') ";
                else if (showWithImageOnly) sql += " WHERE (AccessoriesDisplayCategoryImage IS NOT NULL AND AccessoriesDisplayCategoryImage <> '') ";
                sql += " ORDER BY SortOrder ";
                if (limit > 0) sql += " LIMIT " + limit.ToString() + " ";
                sql += " ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Uses the same WHERE/AND rule as LoadApparelDisplay, against the community education
            /// display table.
            /// </summary>
            public static System.Data.DataTable LoadCommunityEducationDisplay(bool ShowDisplayedOnly, bool showWithImageOnly = false, int limit = -1)
            {
                string sql =
                    "SELECT CommunityEducationDisplayCategoryID , CommunityEducationDisplayCategoryName , CommunityEducationDisplayCategoryURL , " +
                    "IFNULL(CommunityEducationDisplayCategoryImage, '') AS CommunityEducationDisplayCategoryImage , IsDisplayed , SortOrder , " +
                    "(CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + BaseTable.generalstore_community_education_display + " ";
                if (ShowDisplayedOnly) sql += " WHERE IsDisplayed = 1 ";
                if (showWithImageOnly && ShowDisplayedOnly) sql += " AND (CommunityEducationDisplayCategoryImage IS NOT NULL AND CommunityEducationDisplayCategoryImage <> '') ";
                else if (showWithImageOnly) sql += " WHERE (CommunityEducationDisplayCategoryImage IS NOT NULL AND CommunityEducationDisplayCategoryImage <> '') ";
                sql += " ORDER BY SortOrder ";
                if (limit > 0) sql += " LIMIT " + limit.ToString() + " ";
                sql += " ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Uses the same WHERE/AND rule as LoadApparelDisplay, against the events display
            /// table.
            /// </summary>
            public static System.Data.DataTable LoadEventsDisplay(bool ShowDisplayedOnly, bool showWithImageOnly = false, int limit = -1)
            {
                string sql =
                    "SELECT EventsDisplayCategoryID , EventsDisplayCategoryName , EventsDisplayCategoryURL , " +
                    "IFNULL(EventsDisplayCategoryImage, '') AS EventsDisplayCategoryImage , IsDisplayed , SortOrder , " +
                    "(CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + BaseTable.generalstore_events_display + " ";
                if (ShowDisplayedOnly) sql += " WHERE IsDisplayed = 1 ";
                if (showWithImageOnly && ShowDisplayedOnly) sql += " AND (EventsDisplayCategoryImage IS NOT NULL AND EventsDisplayCategoryImage <> '') ";
                else if (showWithImageOnly) sql += " WHERE (EventsDisplayCategoryImage IS NOT NULL AND EventsDisplayCategoryImage <> '') ";
                sql += " ORDER BY SortOrder ";
                if (limit > 0) sql += " LIMIT " + limit.ToString() + " ";
                sql += " ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// Uses the same WHERE/AND rule as LoadApparelDisplay, against the fundraising display
            /// table.
            /// </summary>
            public static System.Data.DataTable LoadFundraisingDisplay(bool ShowDisplayedOnly, bool showWithImageOnly = false, int limit = -1)
            {
                string sql =
                    "SELECT FundraisingDisplayCategoryID , FundraisingDisplayCategoryName , FundraisingDisplayCategoryURL , " +
                    "IFNULL(FundraisingDisplayCategoryImage, '') AS FundraisingDisplayCategoryImage , IsDisplayed , SortOrder , " +
                    "(CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status " +
                    "FROM " + BaseTable.generalstore_fundraising_display + " ";
                if (ShowDisplayedOnly) sql += " WHERE IsDisplayed = 1 ";
                if (showWithImageOnly && ShowDisplayedOnly) sql += " AND (FundraisingDisplayCategoryImage IS NOT NULL AND FundraisingDisplayCategoryImage <> '') ";
                else if (showWithImageOnly) sql += " WHERE (FundraisingDisplayCategoryImage IS NOT NULL AND FundraisingDisplayCategoryImage <> '') ";
                sql += " ORDER BY SortOrder ";
                if (limit > 0) sql += " LIMIT " + limit.ToString() + " ";
                sql += " ; ";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }
            /// <summary>
            /// filter is a raw SQL fragment that goes before ORDER BY. It should be empty or begin
            /// with WHERE.
            /// </summary>
            public static System.Data.DataTable LoadGender(string filter, bool ShowDisplayedOnly)
            {
                string sql = "SELECT GenderID, GenderName, IsDisplayed FROM " + BaseTable.generalstore_gender + " ";
                if (ShowDisplayedOnly)
				{
					// When this method adds its own WHERE, every "WHERE" in the caller's filter
					// becomes "AND". Example: "WHERE GenderID = 2" becomes "AND GenderID = 2",
					// added after "WHERE IsDisplayed = 1".
					filter = filter.Replace("WHERE", "AND");
					sql += "WHERE IsDisplayed = 1 ";
				}
				sql += filter + " ORDER BY GenderID ; ";

				return DataAccess.RunSqlQuerywithDataTable(sql);
			}

			#region SigntOn

			/// <summary>
			/// Looks up the family account linked to a third-party login email for the given
			/// company. An empty email returns false with a null table. The out table is filled
			/// whenever the query runs, even when the method returns false.
			/// </summary>
			public static bool IsSingleSignOnConnectedToMainAccount(int company, string third_party_email, out DataTable dt_user_information)
			{
				if (third_party_email == "")
				{
					dt_user_information = null;
					return false;
				}

				string prodNAIS = "Contacts";
				string tableSingleSignOnAccount = "generalstore_singlesignon_accounts";

				bool accountFound = false;

				MySqlCommand sql_command = new MySqlCommand(("SELECT gssso.AutoSequenceID, gssso.LastLoginDate," +
					"c.FamRefNum,c.Username, '" + company.ToString() + "' AS Company " +
					"FROM " + tableSingleSignOnAccount + " gssso JOIN " + prodNAIS + " c " +
					"ON c.FamRefNum = gssso.FamRefNum " +
					"WHERE gssso.Email = @email AND gssso.SingleSignOnCompany = @company;"
				));

				sql_command.Parameters.AddWithValue("@email", third_party_email);
				sql_command.Parameters.AddWithValue("@company", company);

				dt_user_information = DataAccess.RunQueryCommandwithDataTable(sql_command);
				// Only the first matching row's LastLoginDate is checked.
				if (dt_user_information.Rows.Count > 0)
				{
					DateTime LastLoginDate = Convert.ToDateTime(dt_user_information.Rows[0]["LastLoginDate"]);
					TimeSpan diff = DateTime.Today.Subtract(LastLoginDate);

					// If the last login is more than 60 days before today, the link is deleted and
					// the method returns false. The caller then has to link the account again.
					if (diff.TotalDays > 60)
					{

						MySqlCommand deleteSql = new MySqlCommand("DELETE FROM " + tableSingleSignOnAccount + " WHERE Email = @email AND SingleSignOnCompany = @company;");
						deleteSql.Parameters.AddWithValue("@email", third_party_email);
						deleteSql.Parameters.AddWithValue("@company", company);

						DataAccess.SendMySQLCommand(deleteSql);
					}
					else
					{
						accountFound = true;
					}
				}
				return accountFound;
			}

			/// <summary>
			/// Links a third-party email to a family account only if that email has no link yet for
			/// the company. It returns true only when a new row was inserted, and leaves any
			/// existing link untouched.
			/// </summary>
			public static bool ConnectSingleSignOnAccountToFamilyAccount(
				int company,
				string third_party_email,
				string famRefNum)
			{
				bool newAccountConnected = false;

				string tableSingleSignOnAccount = "generalstore_singlesignon_accounts";

				// The cleaned email is used for both the lookup and the insert, so both work on
				// the same value.
				string cleanEmail = StringCleaner(third_party_email);

				MySqlCommand checkSql = new MySqlCommand("SELECT FamRefNum FROM " + tableSingleSignOnAccount + " WHERE SingleSignOnCompany = @company AND Email = @email;");
				checkSql.Parameters.AddWithValue("@company", company);
				checkSql.Parameters.AddWithValue("@email", cleanEmail);

				DataTable dtCheck = DataAccess.RunQueryCommandwithDataTable(checkSql);
				if (dtCheck.Rows.Count == 0)
				{
					// NOW() records the link time as the first LastLoginDate.
					// IsSingleSignOnConnectedToMainAccount later compares that date against the
					// 60-day window.
					MySqlCommand insertSql = new MySqlCommand("INSERT INTO " + tableSingleSignOnAccount + " (FamRefNum, Email, SingleSignOnCompany, LastLoginDate) " +
						"VALUES ( @famRefNum, @email, @company, NOW());");
					insertSql.Parameters.AddWithValue("@famRefNum", famRefNum);
					insertSql.Parameters.AddWithValue("@email", cleanEmail);
					insertSql.Parameters.AddWithValue("@company", company);

					DataAccess.SendMySQLCommand(insertSql);

					newAccountConnected = true;
				}

				return newAccountConnected;
			}

			/// <summary>
			/// Returns false for input that does not parse as a long. Otherwise the account is a
			/// family account when at least one student reference row has that FamRefNum. The query
			/// runs on the connection the caller passes in.
			/// </summary>
			public static bool IsFamilyAccount(string famRefNumStr, MySqlConnection myConnection)
			{
				if (!long.TryParse(famRefNumStr, out long famRefNum)) return false;

				return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
				"SELECT StuRefNum FROM " + BaseTable.StuContactRef + " WHERE FamRefNum=" + famRefNum.ToString() + ";"
				, myConnection).Rows.Count > 0;
			}

			#endregion
			/// <summary>
			/// Status turns IsDisplayed into "Available" or "Hidden". Brands are sorted by name.
			/// </summary>
			public static System.Data.DataTable LoadBrands(bool ShowDisplayedOnly)
            {
                string table = $"{BaseTable.generalstore_item_brands}";
                string sql =
                    "SELECT BrandID , BrandName , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status , " +
                    "IsDisplayed , SortOrder " +
                    "FROM " + table + " ";
                if (ShowDisplayedOnly) sql += "WHERE IsDisplayed = 1 ";
                sql += "ORDER BY BrandName;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

            /// <summary>
            /// MySQL CONCAT returns NULL if any part is NULL, so a NULL MiddleName makes both name
            /// columns NULL.
            /// </summary>
            public static System.Data.DataTable LoadInstructors()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                        "SELECT InstructorID , CONCAT(FirstName, ' ', MiddleName, ' ', LastName) AS FullName , " +
                        "CONCAT(LastName, ', ', FirstName, ' ', MiddleName) AS FullNameLastFirst , " +
                        "FirstName , MiddleName , LastName , Email , Phone , SortOrder " +
                        "FROM " + BaseTable.generalstore_community_education_instructors + " ORDER BY LastName, FirstName;"
                );
            }

            /// <summary>
            /// Builds the same name columns as LoadInstructors, from the fundraiser organizers
            /// table. The same NULL rule for CONCAT applies.
            /// </summary>
            public static System.Data.DataTable LoadFundraiserOrganizers()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                        "SELECT OrganizersID , CONCAT(FirstName, ' ', MiddleName, ' ', LastName) AS FullName , " +
                        "CONCAT(LastName, ', ', FirstName, ' ', MiddleName) AS FullNameLastFirst , " +
                        "FirstName , MiddleName , LastName , Email , Phone , SortOrder " +
                        "FROM " + BaseTable.generalstore_fundraiser_organizers + " ORDER BY LastName, FirstName;"
                );
            }
            /// <summary>
            /// FullAddress and TitlePlusFullAddress follow MySQL CONCAT, so they are NULL if any
            /// address part is NULL. Locations are sorted by Title.
            /// </summary>
            public static System.Data.DataTable LoadLocations()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                        "SELECT LocationID , Title , CONCAT(Address1, ' ', Address2, ' ', City, ', ', State, ' ', Zip) AS FullAddress , " +
                        "CONCAT(Title, ', ', Address1, ' ', Address2, ' ', City, ', ', State, ' ', Zip) AS TitlePlusFullAddress , " +
                        "Address1 , Address2 , City , State , Zip , SortOrder " +
                        "FROM " + BaseTable.generalstore_community_education_locations + " ORDER BY Title;"
                );
            }

            /// <summary>
            /// Builds the same address columns as LoadLocations, from the fundraiser locations
            /// table.
            /// </summary>
            public static System.Data.DataTable LoadFundraiserLocations()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                        "SELECT LocationID , Title , CONCAT(Address1, ' ', Address2, ' ', City, ', ', State, ' ', Zip) AS FullAddress , " +
                        "CONCAT(Title, ', ', Address1, ' ', Address2, ' ', City, ', ', State, ' ', Zip) AS TitlePlusFullAddress , " +
                        "Address1 , Address2 , City , State , Zip , SortOrder " +
                        "FROM " + BaseTable.generalstore_fundraiser_locations + " ORDER BY Title;"
                );
            }
            /// <summary>
            /// Causes are returned hidden or not, with a Status text, and sorted by cause name.
            /// </summary>
            public static System.Data.DataTable LoadFundraiserCauses()
            {

                return DataAccess.RunSqlQuerywithDataTable(
                    "SELECT CauseID , Cause , IsDisplayed , (CASE WHEN IsDisplayed = 1 THEN 'Available' ELSE 'Hidden' END) AS Status , SortOrder " +
                    "FROM " + BaseTable.generalstore_fundraiser_causes + " ORDER BY Cause;");
            }
            /// <summary>
            /// Returns true when a row with this ID matches both date conditions in the WHERE
            /// clause.
            /// </summary>
            public static bool IsFundraiserOver(string fundraiserID)
            {
                MySqlCommand sql_command = new MySqlCommand(" SELECT FundraiserID " +
				" FROM " + BaseTable.generalstore_fundraiser +
				" WHERE EndDate <= CURDATE() AND StartDate >= CURDATE() AND FundraiserID = @fundraiserID ; "
				);
                sql_command.Parameters.AddWithValue("@fundraiserID", fundraiserID);
                return DataAccess.RunQueryCommandwithDataTable(sql_command).Rows.Count > 0;
            }
            /// <summary>
            /// Returns 999 when no row exists for the fundraiser and product, or when the stored
            /// Quantity does not parse as an integer. Otherwise it returns the stored quantity.
            /// </summary>
            public static int GetFundraiserProductQuanity(string fundraiserID, string productID)
            {
                int CurrQuantity = 999;
                MySqlCommand sql_command = new MySqlCommand(" SELECT Quantity " +
				" FROM " + BaseTable.generalstore_fundraiser_products +
				" WHERE FundraiserID = @fundraiserID AND ProductID = @productID ; "
				);
                sql_command.Parameters.AddWithValue("@fundraiserID", fundraiserID);
                sql_command.Parameters.AddWithValue("@productID", productID);
                System.Data.DataTable Quantity = DataAccess.RunQueryCommandwithDataTable(sql_command);

                if (Quantity.Rows.Count > 0)
                {
                    if (Int32.TryParse(Quantity.Rows[0]["Quantity"].ToString(), out int quantityValue))
                    {
                        CurrQuantity = quantityValue;
                    }
                }
                return CurrQuantity;
            }
            /// <summary>
            /// Returns true when GetFundraiserProductQuanity gives a value above zero. That
            /// includes its 999 default.
            /// </summary>
            public static bool IsFundraiserSoldOut(string fundraiserID, string productID)
            {
                return GetFundraiserProductQuanity(fundraiserID, productID) > 0;
            }

            /// <summary>
            /// Builds the same address columns as LoadLocations, from the event locations table.
            /// </summary>
            public static System.Data.DataTable LoadEventLocations()
            {
                return DataAccess.RunSqlQuerywithDataTable(
                        "SELECT LocationID , Title , CONCAT(Address1, ' ', Address2, ' ', City, ', ', State, ' ', Zip) AS FullAddress , " +
                        "CONCAT(Title, ', ', Address1, ' ', Address2, ' ', City, ', ', State, ' ', Zip) AS TitlePlusFullAddress , " +
                        "Address1 , Address2 , City , State , Zip , SortOrder " +
                        "FROM " + BaseTable.generalstore_event_locations + " ORDER BY Title;"
                );
            }

            /// <summary>
            /// Expects a six-digit hex color, with or without a leading #. Shorter input makes
            /// Substring throw, and non-hex digits make int.Parse throw.
            /// </summary>
            public static bool ColorNeedsBorder(string hexColor)
            {
                if (hexColor.StartsWith("#")) hexColor = hexColor.Substring(1);

                int r = int.Parse(hexColor.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                int g = int.Parse(hexColor.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                int b = int.Parse(hexColor.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

                // This is a weighted brightness on a 0 to 1 scale. Example: #FFFFFF gives 1.0, so
                // it needs a border. #808080 gives about 0.50, so it does not.
                double luminance = (0.299 * r + 0.587 * g + 0.114 * b) / 255;

                return luminance > 0.75;
            }
            /// <summary>
            /// With includeImages false, FundraiserImage is an empty-string constant, so the table
            /// has the same columns but the image data is not read. The LEFT JOIN keeps fundraisers
            /// that have no organizer.
            /// </summary>
            public static System.Data.DataTable LoadFundraisers(bool showIsDisplayedOnly, bool includeImages = true)
            {
                string table = $"{BaseTable.generalstore_fundraiser}";
                string tableFundraisersOrganizers = $"{BaseTable.generalstore_fundraiser_organizers}";

                // Status checks run in order: a past EndDate gives "Closed" even when the
                // fundraiser is hidden. Hidden comes next, then "Scheduled" for a future
                // StartDate, and "Live" otherwise. Dates come back as mm/dd/yyyy strings.
                string sql =
                    "SELECT f.FundraiserID , f.CategoryID , f.TypeID , f.CategorySubID , " +
                    "f.FundraiserName , f.FundraiserDescription " +
                    (includeImages ? ", IFNULL(f.FundraiserImage,'') AS FundraiserImage " : ", '' AS FundraiserImage ") +
                    ", f.LocationID , f.OrganizersID , f.CauseID , f.BuildingNumber , " +
                    "f.CustomMessage , DATE_FORMAT(f.StartDate, '%m/%d/%Y') AS StartDate , DATE_FORMAT(f.EndDate, '%m/%d/%Y') AS EndDate , " +
                    "f.GoalAmount , f.AllowCustomMessage , f.MessageInstructions , f.CreationDate , f.IsDisplayed , " +
                    "(CASE WHEN EndDate < CURDATE() THEN 'Closed' WHEN f.IsDisplayed = 0 THEN 'Hidden' " +
                    "WHEN f.IsDisplayed = 1 AND StartDate > CURDATE() THEN 'Scheduled' ELSE 'Live' END) AS Status , " +
                    "f.SortOrder , f.UpdateUsername , f.UpdateDate , " +
                    "CONCAT(fo.FirstName, ' ', fo.LastName) AS Organizer , f.RoomNumber " +
                    "FROM " + table + " f " +
                    "LEFT JOIN " + tableFundraisersOrganizers + " fo " +
                    "ON f.OrganizersID = fo.OrganizersID ";
                if (showIsDisplayedOnly) sql += "WHERE f.IsDisplayed = 1 ";
                // Displayed fundraisers sort ahead of hidden ones, then by name.
                sql += " ORDER BY IsDisplayed DESC, f.FundraiserName;";

                return DataAccess.RunSqlQuerywithDataTable(sql);
            }

        }
		#endregion
	}
}
