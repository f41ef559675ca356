/*
 * Keeps display order and display state for the store's catalog tables, and converts store enums
 * to and from their display names. SaveSortOrder takes a list already in the order the caller
 * wants. It writes the positions 1..n into the SortOrder column of the table picked by an int
 * source code, as one batch of UPDATE statements. GetSortOrder finds a list entry by an id across
 * its many id properties. The nested Detail class holds lookup constants and reflection helpers
 * that map GeneralStoreStatus, GeneralStoreReasonForReturn and GeneralStoreCategories values to
 * names through their Display attributes. Its query helpers build SQL text, run it through
 * DataAccess and read the first row returned, or fall back to a default when no row comes back.
 */
using GalmeNia;
using TelmeLio;
using MySql.Data.MySqlClient;
using Org.BouncyCastle.Asn1.Ocsp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using Twilio.Rest.Api.V2010.Account;
using static IxlaRex.GeneralStore.Detail;


namespace IxlaRex
{
    public partial class GeneralStore
    {

        /// <summary>
        /// Two-letter language codes kept as public constants for callers of this class.
        /// </summary>
        public const string English = "en";
        public const string Spanish = "es";



        /// <summary>
        /// Writes a new SortOrder for each entry in the list, taken from its place in the list and
        /// starting at 1. For example, entries with ids 17, 4 and 9 get 1, 2 and 3. isInventory is
        /// compared with SortOrderSource values cast to int, and a value that matches no case
        /// writes nothing. Each case reads a different id property of SortOrderList, so that
        /// property must be filled on every entry for the chosen source.
        /// </summary>
        public static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
        {
            // One case per table. Each case keeps its own newID and commandText inside braces, so
            // the same local names can be declared again in every case.
            switch (isInventory)
            {
                case (int)SortOrderSource.InventoryItem:
                    {
                        string inventoryTable = "generalstore_inventory_items";
                        // The numbering starts again at 1 on every call, whatever SortOrder values
                        // the rows held before, so the rows in the list end up numbered with no
                        // gaps.
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            // Each entry adds one ';'-terminated UPDATE to a single string, so the
                            // whole reorder goes to the database in one call rather than one call
                            // per row. Inventory items and categories also stamp UpdateDate with
                            // NOW(); most of the later tables change only SortOrder.
                            commandText += "UPDATE " + inventoryTable + " SET SortOrder = " + newID + " , UpdateDate = NOW() " + 
                                "WHERE ItemID = " + item.InventoryItemID + ";";
                            // The counter moves on even when an UPDATE matches no row, so
                            // positions follow list indexes and not the number of rows changed.
                            newID++;
                        }
                        // An empty list builds no statements, so no database call is made.
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                // Categories are keyed by the lowercase categoryID property of each entry, not a
                // capitalised one.
                case (int)SortOrderSource.Category:
                    {
                        string categoriesTable = "generalstore_categories";
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE " + categoriesTable + " SET SortOrder = " + newID + " , UpdateDate = NOW() " +
                                "WHERE CategoryID = " + item.categoryID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }
                // Collections, pricing, photos and brands change only SortOrder and leave
                // UpdateDate as it was.
                case (int)SortOrderSource.ItemCollection:
                    {
                        string collectionsTable = "generalstore_item_collections";
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE " + collectionsTable + " SET SortOrder = " + newID + " " +
                               "WHERE CollectionID = " + item.CollectionID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.ItemPricing:
                    {
                        string pricingTable = "generalstore_item_pricing";
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE " + pricingTable + " SET SortOrder = " + newID + " " +
                                "WHERE PricingID = " + item.PricingID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.ItemPhotos:
                    {
                        string photosTable = "generalstore_item_photos";
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE " + photosTable + " SET SortOrder = " + newID + " " +
                                "WHERE PhotoID = " + item.PhotoID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.ItemBrands:
                    {
                        string brandsTable = "generalstore_item_brands";
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE " + brandsTable + " SET SortOrder = " + newID + " " +
                                "WHERE BrandID = " + item.BrandID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                // From here on, the display-category and feature tables are named inline in the
                // UPDATE text instead of through a local table variable. The numbering and
                // batching stay the same.
                case (int)SortOrderSource.ApparelDisplayCategories:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_apparel_display SET SortOrder = " + newID + " " +
                                "WHERE ApparelDisplayCategoryID = " + item.ApparelDisplayCategoryID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.AccessoriesDisplayCategories:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_accessories_display SET SortOrder = " + newID + " " +
                                "WHERE AccessoriesDisplayCategoryID = " + item.AccessoriesDisplayCategoryID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }
                case (int)SortOrderSource.CommunityEducationDisplayCategories:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_community_education_display SET SortOrder = " + newID + " " +
                                "WHERE CommunityEducationDisplayCategoryID = " + item.CommunityEducationDisplayCategoryID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.EventsDisplayCategories:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_events_display SET SortOrder = " + newID + " " +
                                "WHERE EventsDisplayCategoryID = " + item.EventsDisplayCategoryID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.FundraisingDisplayCategories:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_fundraising_display SET SortOrder = " + newID + " " +
                                "WHERE FundraisingDisplayCategoryID = " + item.FundraisingDisplayCategoryID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.CommunityEducation:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_community_education SET SortOrder = " + newID + " " +
                                "WHERE CommunityEducationID = " + item.CommunityEducationID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.FAQ:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_faqs SET SortOrder = " + newID + " " +
                                "WHERE TypeID = " + item.QuestionID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }
                // Community education types match rows by TypeID, taken from each entry's TypeID
                // property.
                case (int)SortOrderSource.CommunityEducationTypes:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_community_education_types SET SortOrder = " + newID + " " +
                                "WHERE TypeID = " + item.TypeID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.CommunityEducationInstructors:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_community_education_instructors SET SortOrder = " + newID + " " +
                                "WHERE InstructorID = " + item.InstructorID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.CommunityEducationLocations:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_community_education_locations SET SortOrder = " + newID + " " +
                                "WHERE LocationID = " + item.LocationID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.CommunityEducationSessions:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_community_education_sessions SET SortOrder = " + newID + " " +
                                "WHERE SessionID = " + item.SessionID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                // Fundraiser, product, add-on and event rows are ordered the same way, each keyed
                // by its own id property.
                case (int)SortOrderSource.FundraiserFundraisers:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_fundraiser SET SortOrder = " + newID + " " +
                                "WHERE FundraiserID = " + item.FundraiserID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.FundraiserProducts:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_fundraiser_products SET SortOrder = " + newID + " " +
                                "WHERE ProductID = " + item.ProductID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.FundraiserAddOns:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_fundraiser_product_add_ons SET SortOrder = " + newID + " " +
                                "WHERE AddOnID = " + item.AddOnID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }

                case (int)SortOrderSource.EventsFundraisers:
                    {
                        int newID = 1;
                        string commandText = string.Empty;

                        foreach (var item in newSortOrderList)
                        {
                            commandText += "UPDATE generalstore_event SET SortOrder = " + newID + " " +
                                "WHERE EventID = " + item.EventID + ";";
                            newID++;
                        }
                        if (commandText.Length > 0)
                            DataAccess.RunNonQueryTransaction(commandText);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the first entry in which any of the listed id properties equals itemID. Each
        /// entry is tested against all the properties before the search moves to the next entry. So
        /// if itemID is 3 and the first entry has PhotoID 3 while the second has InventoryItemID 3,
        /// the first entry is returned. The properties are checked in the order written below.
        /// </summary>
        public static SortOrderList GetSortOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
        {
            foreach (var item in ordersToSearchIn)
            {
                if (item.InventoryItemID == itemID)
                {
                    return item;
                }
                else if (item.AttributeID == itemID)
                {
                    return item;
                }
                else if (item.categoryID == itemID)
                {
                    return item;
                }
                else if (item.CollectionID == itemID)
                {
                    return item;
                }
                else if (item.PricingID == itemID)
                {
                    return item;
                }
                else if (item.PhotoID == itemID)
                {
                    return item;
                }
                else if (item.BrandID == itemID)
                {
                    return item;
                }
                else if (item.ApparelDisplayCategoryID == itemID)
                {
                    return item;
                }
                else if (item.AccessoriesDisplayCategoryID == itemID)
                {
                    return item;
                }
                else if (item.CommunityEducationDisplayCategoryID == itemID)
                {
                    return item;
                }
                else if (item.EventsDisplayCategoryID == itemID)
                {
                    return item;
                }
                else if (item.FundraisingDisplayCategoryID == itemID)
                {
                    return item;
                }
                else if (item.QuestionID == itemID)
                {
                    return item;
                }
                else if (item.TypeID == itemID)
                {
                    return item;
                }
                else if (item.InstructorID == itemID)
                {
                    return item;
                }
                else if (item.LocationID == itemID)
                {
                    return item;
                }
                else if (item.CommunityEducationID == itemID)
                {
                    return item;
                }
                else if (item.FundraiserID == itemID)
                {
                    return item;
                }
                else if (item.ProductID == itemID)
                {
                    return item;
                }
                else if (item.SessionID == itemID)
                {
                    return item;
                }
                else if (item.EventID == itemID)
                {
                    return item;
                }
                else if (item.AddOnID == itemID)
                {
                    return item;
                }
            }
            // Reached when the sequence is empty or no entry has a matching id; callers must
            // handle null.
            return null;
        }

        public partial class Detail
        {

            // Internal where clause used to filter item genders based on the designated Apparel category
            public const string APPAREL_GENDER_WHERE_CLAUSE = " WHERE GenderID IN(1, 2, 3, 4) ";

            // Internal where clause used to filter item genders based on the designated Community Education category
            public const string COMMUNITY_EDUCATION_GENDER_WHERE_CLAUSE = " WHERE GenderID IN(5, 6) ";

            // An internal identifier for when an item has and 'ANY' Color assigned to it
            public const int AnyColor_ColorID = 9999;

            // Internal const value calling the top x number of best sellers to search for on the welcome page.
            public const int NumberOfBestSellersToFind = 5;

            // Internal const value used to define the lower bound for an item being marked as running low.
            public const int NumberToBeAlmostGone = 4;

            // Internal counter for how many other items to find and display that go with the selected one.
            public const int NumberOfYouMayAlsoLikeToFind = 4;

            // Internal count for the date difference when display a new arrival item.
            public const int DAYS_AS_NEW_ARRIVAL = 180;

            /// <summary>
            /// Escapes the text with MySqlHelper.EscapeString so it can be placed inside the
            /// single-quoted literals built below. A null value becomes an empty string, so the
            /// query compares against ''.
            /// </summary>
            private static string SqlSafe(string value)
            {
                return value == null ? string.Empty : MySqlHelper.EscapeString(value);
            }

            /// <summary>
            /// Turns a numeric string into the name of the matching GeneralStoreCategories member.
            /// It returns "Unknown" for blank input, for text that is not an int, and for an int
            /// that is not a defined member. The enum member name is returned, not any Display
            /// attribute.
            /// </summary>
            public static string GetCategoryNameFromString(string categoryValue)
            {
                if (string.IsNullOrWhiteSpace(categoryValue)) return "Unknown";

                if (!int.TryParse(categoryValue, out int categoryId))
                    return "Unknown";

                // Ensure the integer is a valid enum value
                if (!Enum.IsDefined(typeof(GeneralStoreCategories), categoryId))
                    return "Unknown";

                // The cast is reached only after IsDefined has succeeded, so the member name
                // returned always exists.
                GeneralStoreCategories categoryEnum = (GeneralStoreCategories)categoryId;
                return categoryEnum.ToString();
            }

            /// <summary>
            /// Accepts a status as a number, an enum member name or a display name, and returns the
            /// display text. Input is trimmed first. Blank input returns "UNKNOWN", and the three
            /// lookups are tried in the order below.
            /// </summary>
            public static string GetStatus(string statusOrId)
            {
                if (string.IsNullOrWhiteSpace(statusOrId)) return "UNKNOWN";
                statusOrId = statusOrId.Trim();

                // 1) numeric? map by value
                if (int.TryParse(statusOrId, out int asInt) &&
                    Enum.IsDefined(typeof(GeneralStoreStatus), asInt))

                {
                    // Used for defined numeric values, such as a status id read from the database.
                    return GetDisplay((GeneralStoreStatus)asInt);
                }

                // 2) enum NAME? e.g., "Bought"
                if (Enum.TryParse<GeneralStoreStatus>(statusOrId, ignoreCase: true, out var byName))
                {
                    // Enum.TryParse also accepts numeric strings, including values that are not
                    // defined. So "99", when undefined, gets past the first check and succeeds
                    // here. GetDisplay then finds no member named "99" and returns "99" itself
                    // rather than "UNKNOWN".
                    return GetDisplay(byName);
                }

                // 3) DB/display name? e.g., "Delivered" - reverse look up
                var byDisplay = typeof(GeneralStoreStatus)
                    .GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                    .Select(f => new {
                        Value = (GeneralStoreStatus)f.GetValue(null),
                        Display = f.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>()?.Name ?? f.Name
                    })
                    .FirstOrDefault(x => string.Equals(x.Display, statusOrId, StringComparison.OrdinalIgnoreCase));

                // Returns the Display name as it is stored on the attribute (or the field name
                // when there is no attribute), not the caller's casing. Text that matches none of
                // the three lookups gives "UNKNOWN".
                return byDisplay?.Display ?? "UNKNOWN";
            }

            /// <summary>
            /// Looks up the enum member by name and returns its Display attribute Name. It falls
            /// back to the value's ToString when the member or the attribute is missing. An
            /// undefined value therefore gives its number as text.
            /// </summary>
            public static string GetDisplay(GeneralStoreStatus value) =>
        typeof(GeneralStoreStatus)
            .GetMember(value.ToString())
            .FirstOrDefault()?
            .GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>()?.Name
        ?? value.ToString();


            /// <summary>
            /// Compares enum member names without regard to case, not Display names. For example, a
            /// member named InTransit matches "intransit" but not its display text. Returns -1 when
            /// nothing matches, including when statusName is null.
            /// </summary>
            public static int GetStatusInt(string statusName)
            {
                Type type = typeof(GeneralStoreStatus);
                foreach (GeneralStoreStatus status in Enum.GetValues(type))
                {
                    if (status.ToString().Equals(statusName, StringComparison.OrdinalIgnoreCase))
                    {
                        return (int)status;
                    }
                }

                // Handle the case where the status is not found
                return -1;
            }

            /// <summary>
            /// Builds (int value, display name) pairs from SelectableItemStatus, in that
            /// collection's order, for use as a selectable list.
            /// </summary>
            public static List<KeyValuePair<int, string>> GetItemStatusList()
            {
                // Grab only the items, within this class, that adhere to the DB's generalstore_statuses table set by IDs
                return SelectableItemStatus
                               .Select(s => new KeyValuePair<int, string>((int)s, GetDisplayName(s)))
                               .ToList();
            }

            /// <summary>
            /// Gives the same result as GetDisplay, but reaches the member through GetField. A
            /// value with no matching field returns its ToString.
            /// </summary>
            public static string GetStatus(GeneralStoreStatus status)
            {
                return status.GetType().GetField(status.ToString())?.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>()?.Name ?? status.ToString();
            }

            /// <summary>
            /// Reads the Display attribute by type, not inherited, and falls back to the member
            /// name. This is used to build the labels in GetItemStatusList.
            /// </summary>
            private static string GetDisplayName(GeneralStoreStatus status)
            {
                var attribute = status.GetType().GetField(status.ToString())
                    .GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), false)
                    .FirstOrDefault() as System.ComponentModel.DataAnnotations.DisplayAttribute;
                return attribute?.Name ?? status.ToString();
            }

            /// <summary>
            /// Reverse of GetStatus: it finds the enum value whose display text matches, ignoring
            /// case. Because GetStatus falls back to the member name, a member without a Display
            /// attribute matches on its own name. Unlike GetStatusInt, it throws ArgumentException
            /// instead of returning -1 when nothing matches.
            /// </summary>
            public static int GetStatusIntFromDisplayName(string displayName)
            {
                foreach (GeneralStoreStatus status in Enum.GetValues(typeof(GeneralStoreStatus)))
                {
                    if (string.Equals(GetStatus(status), displayName, StringComparison.OrdinalIgnoreCase))
                    {
                        return (int)status;
                    }
                }
                throw new ArgumentException("Unknown status display name: " + displayName);
            }

            /// <summary>
            /// Lists every GeneralStoreReasonForReturn member as (int, display name), in the order
            /// Enum.GetValues returns them, which follows the underlying values.
            /// </summary>
            public static List<KeyValuePair<int, string>> GetReturnReasonsList()
            {
                return Enum.GetValues(typeof(GeneralStoreReasonForReturn))
                   .Cast<GeneralStoreReasonForReturn>()
                   .Select(r => new KeyValuePair<int, string>((int)r, GetReturnReasonDisplayName(r)))
                   .ToList();
            }

            /// <summary>
            /// Checks the int first, so an undefined reason returns "Unknown" instead of a member
            /// lookup that finds nothing.
            /// </summary>
            public static string GetReturnReasonDisplayName(int reasonInt)
            {
                if (!Enum.IsDefined(typeof(GeneralStoreReasonForReturn), reasonInt))
                    return "Unknown";

                return GetReturnReasonDisplayName((GeneralStoreReasonForReturn)reasonInt);
            }

            /// <summary>
            /// Display attribute Name when present, otherwise the member name.
            /// </summary>
            private static string GetReturnReasonDisplayName(GeneralStoreReasonForReturn reason)
            {
                var attribute = reason.GetType().GetField(reason.ToString())
                    ?.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>();
                return attribute?.Name ?? reason.ToString();
            }

            /// <summary>
            /// Same mapping as GetReturnReasonDisplayName(int), but it takes the id as text. For
            /// non-numeric or undefined input it returns an empty string rather than "Unknown".
            /// </summary>
            public static string GetReasonForReturnName(string value)
            {
                if (!int.TryParse(value, out int id))
                    return string.Empty;

                if (!Enum.IsDefined(typeof(GeneralStoreReasonForReturn), id))
                    return string.Empty;

                GeneralStoreReasonForReturn reasonEnum = (GeneralStoreReasonForReturn)id;
                var attribute = reasonEnum.GetType().GetField(reasonEnum.ToString())
                    ?.GetCustomAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>();

                return attribute?.Name ?? reasonEnum.ToString();
            }

            /// <summary>
            /// Pattern gives the abbreviated day name, the abbreviated month and the day without a
            /// leading zero. Names follow the current culture.
            /// </summary>
            public static string FormatDate(DateTime d)
            {
                return d.ToString("ddd, MMM d");
            }

            /// <summary>
            /// 12-hour clock with no leading zero on the hour, for example 14:05 becomes "2:05 PM"
            /// in an English culture. The AM/PM designator follows the current culture.
            /// </summary>
            public static string FormatTime(DateTime t)
            {
                return t.ToString("h:mm tt");
            }

            /// <summary>
            /// Reads the stock count for one item, size and colour combination from the pricing
            /// table. Only the first matching row is used. No matching row returns 0, so a missing
            /// combination looks the same as one that is out of stock.
            /// </summary>
            public static int LoadItemQuantity(int ItemID, int SizeID, int ColorID)
            {
                string itemPricingTable = "generalstore_item_pricing";

                // The ints are written as quoted literals; MySQL converts them back when comparing
                // with the id columns.
                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT Quantity FROM " + itemPricingTable +
                   " price WHERE ItemID = '" + ItemID + "' AND (SizeID = '" + SizeID + "' AND ColorID= '" + ColorID + "');");

                int itemQuantity = 0;

                if (dtbl.Rows.Count > 0)
                {
                    itemQuantity = Convert.ToInt32(dtbl.Rows[0]["Quantity"]);
                }

                return itemQuantity;
            }

            /// <summary>
            /// True only when both the category and the item in it are flagged as displayed. The
            /// category id picks which item table and key column to join. Apparel and Accessories
            /// share the inventory items table, while community education, fundraisers and events
            /// each use their own table.
            /// </summary>
            public static bool IsItemDisplayed(string categoryID, string itemID)
            {
                bool isDisplayed = false;

                string itemTableQuery = "";
                string itemTableWhereClause = "";

                // Plain string equality against the enum's int written in decimal, so input such
                // as " 2" or "02" matches no branch.
                if (categoryID == Convert.ToInt32(GeneralStoreCategories.Apparel).ToString() ||
                    categoryID == Convert.ToInt32(GeneralStoreCategories.Accessories).ToString())
                {
                    itemTableQuery = "generalstore_inventory_items";
                    itemTableWhereClause = "ItemID";
                }
                else if (categoryID == Convert.ToInt32(GeneralStoreCategories.CommunityEducation).ToString())
                {
                    itemTableQuery = "generalstore_community_education";
                    itemTableWhereClause = "CommunityEducationID";
                }
                else if (categoryID == Convert.ToInt32(GeneralStoreCategories.Fundraisers).ToString())
                {
                    itemTableQuery = "generalstore_fundraiser";
                    itemTableWhereClause = "FundraiserID";
                }
                else if (categoryID == Convert.ToInt32(GeneralStoreCategories.Events).ToString())
                {
                    itemTableQuery = "generalstore_event";
                    itemTableWhereClause = "EventID";
                }

                // Joins the category row to the item row and reads both IsDisplayed flags,
                // escaping both ids into quoted literals.
                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT c.IsDisplayed AS CatIsDisplayed, i.IsDisplayed AS ItemIsDisplayed FROM " + 
                    "generalstore_categories c LEFT JOIN " + 
                    " " + itemTableQuery + " i ON c.CategoryID = i.CategoryID WHERE c.CategoryID = '" + SqlSafe(categoryID) + "' AND i." + itemTableWhereClause + " = '" + SqlSafe(itemID) + "' ");

                if (dtbl.Rows.Count > 0)
                {
                    // Both flags must convert to true. A hidden category hides all of its items,
                    // even those flagged as displayed. No row returned leaves the result false.
                    isDisplayed = (Convert.ToBoolean(dtbl.Rows[0]["CatIsDisplayed"]) && Convert.ToBoolean(dtbl.Rows[0]["ItemIsDisplayed"]));
                }

                return isDisplayed;
            }

            /// <summary>
            /// Reads IsDisplayed for one item, size and colour pricing row. When there is no such
            /// row, the variant counts as not displayed.
            /// </summary>
            public static bool IsItemPricingDisplayed(string itemID, string sizeID, string colorID)
            {
                bool isDisplayed = false;

                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT IsDisplayed FROM generalstore_item_pricing WHERE ItemID = '" + SqlSafe(itemID) + "' AND " +
                   "(SizeID = '" + SqlSafe(sizeID) + "' AND ColorID= '" + SqlSafe(colorID) + "');");

                if (dtbl.Rows.Count > 0)
                {
                    isDisplayed = Convert.ToBoolean(dtbl.Rows[0]["IsDisplayed"]);
                }

                return isDisplayed;
            }

            /// <summary>
            /// Displayed flag of one session within a community education entry; false when the
            /// pair has no row.
            /// </summary>
            public static bool IsCommunityEducationSessionDisplayed(string communityEducationID, string sessionID)
            {
                bool isDisplayed = false;

                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT IsDisplayed FROM generalstore_community_education_sessions WHERE CommunityEducationID = '" + SqlSafe(communityEducationID) + "' AND " +
                    "SessionID = '" + SqlSafe(sessionID) + "';");

                if (dtbl.Rows.Count > 0)
                {
                    isDisplayed = Convert.ToBoolean(dtbl.Rows[0]["IsDisplayed"]);
                }

                return isDisplayed;
            }

            /// <summary>
            /// An empty productID skips the query and counts as displayed, so a fundraiser with no
            /// product chosen passes. A null productID is not equal to "", so it still runs the
            /// query, and SqlSafe turns it into ''.
            /// </summary>
            public static bool IsFundraiserProductDisplayed(string fundraiserID, string productID)
            {
                bool isDisplayed = false;

                if (productID != "")
                {
                    DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT IsDisplayed FROM generalstore_fundraiser_products WHERE FundraiserID = '" + SqlSafe(fundraiserID) + "' AND " +
                   "ProductID = '" + SqlSafe(productID) + "';");

                    if (dtbl.Rows.Count > 0)
                    {
                        isDisplayed = Convert.ToBoolean(dtbl.Rows[0]["IsDisplayed"]);
                    }
                }
                else
                {
                    isDisplayed = true;
                }

                return isDisplayed;
            }

            /// <summary>
            /// Displayed flag of one ticket tier of an event; false when the tier row is missing.
            /// </summary>
            public static bool IsEventTicketDisplayed(string eventID, string tierID)
            {
                bool isDisplayed = false;

                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT IsDisplayed FROM generalstore_event_ticket_tiers WHERE EventID = '" + SqlSafe(eventID) + "' AND " +
                  "TierID = '" + SqlSafe(tierID) + "';");

                if (dtbl.Rows.Count > 0)
                {
                    isDisplayed = Convert.ToBoolean(dtbl.Rows[0]["IsDisplayed"]);
                }

                return isDisplayed;
            }

            /// <summary>
            /// Counts orders by loading every matching OrderID and taking the row count. An empty
            /// dateFrom applies no filter and counts all orders. Otherwise the date is converted
            /// for MySQL, and only orders bought strictly after it are counted.
            /// </summary>
            public static int GetTransactionCount(string dateFrom)
            {
                string ordersTable = "generalstore_orders";

                string whereClause = "";

                if (dateFrom != "")
                {
                    dateFrom = Common_thread_safe.ReformatDateForMySQL(dateFrom);

                    whereClause = " WHERE DateBought > " + dateFrom;
                }

                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT OrderID FROM " + ordersTable + whereClause + ";");

                return dtbl.Rows.Count;
            }

            /// <summary>
            /// Loads inventory items with their sub-category name, gender name and a Displayed or
            /// Hidden status label. A categoryID of -1 drops the category filter. isForCustomer
            /// limits the rows to displayed items. includeImages chooses between one photo per item
            /// and an empty PhotoData column.
            /// </summary>
            public static DataTable LoadInventoryItems(int categoryID, bool isForCustomer, bool includeImages = true)
            {
                string itemInventoryTable = "generalstore_inventory_items";
                string categoriesSubTable = "generalstore_categories_sub";
                string genderTable = "generalstore_gender";
                string photosTable = "generalstore_item_photos";

                string whereClause = "";
                string categoryIDWhereClause = "";

                if (categoryID != -1)
                {
                    // Example: categoryID 3 with isForCustomer true gives " WHERE i.CategoryID = 3
                    // AND i.IsDisplayed = 1 ". With -1 and false, no WHERE is added and all items
                    // are returned.
                    categoryIDWhereClause = "i.CategoryID = " + categoryID + " ";
                }
                string isItemDisplayedWhereClause = "";

                if (isForCustomer)
                {
                    isItemDisplayedWhereClause = "i.IsDisplayed = 1 ";
                }

                // The three branches join whichever filters are present with AND and put WHERE
                // only in front of the first one.
                if (!string.IsNullOrEmpty(categoryIDWhereClause) && !string.IsNullOrEmpty(isItemDisplayedWhereClause))
                {
                    whereClause = " WHERE " + categoryIDWhereClause + " AND " + isItemDisplayedWhereClause;
                }
                else if (!string.IsNullOrEmpty(categoryIDWhereClause))
                {
                    whereClause = " WHERE " + categoryIDWhereClause;
                }
                else if (!string.IsNullOrEmpty(isItemDisplayedWhereClause))
                {
                    whereClause = " WHERE " + isItemDisplayedWhereClause;
                }

                // Pricing, quantity and season columns are constants here (such as '' or 0), not
                // values from the database, and IsItem is always true. Sorting puts displayed
                // items first, then orders by name. DISTINCT folds rows that the left joins make
                // identical.
                DataTable dtbl = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT i.ItemID , i.CategoryID , i.GenderID , i.CategorySubID , i.ItemName , " +
                   "i.ItemDescription , i.Materials , i.Care , i.SizeAndFit , " +
                   "'' AS InventoryAvailable , " +
                   "IFNULL(i.SizeGuideData,'') AS SizeGuideData , " +
                   "i.BrandID , i.SortOrder , i.IsDisplayed , i.CreationDate , i.UpdateDate , '' AS ItemPrice , '' " +
                   "AS Quantity , '' AS QuantitySold , true AS IsItem , 0 AS IsFullYear , 0 AS IsFall , 0 AS IsWinter , 0 AS IsSpring , 0 AS IsSummer , " +
                   "cs.CategorySubName , " +
                   "g.GenderName , " +
                   "(CASE WHEN i.IsDisplayed = 1 THEN 'Displayed' ELSE 'Hidden' END) AS Status " +
                   (includeImages ? ", (SELECT PhotoData FROM " + photosTable + " WHERE ItemID = i.ItemID ORDER BY ItemID LIMIT 1) AS PhotoData " : ", '' AS PhotoData ") +
                   "FROM " + itemInventoryTable + " i " +
                   "LEFT JOIN " + categoriesSubTable + " cs ON i.CategoryID = cs.CategoryID AND i.CategorySubID = cs.CategorySubID " +
                   "LEFT JOIN " + genderTable + " g ON i.GenderID = g.GenderID " +
                   whereClause + "ORDER BY IsDisplayed DESC, ItemName;");

                // The DataTable is returned as the query produced it, with no rows added or
                // changed afterwards.
                return dtbl;
            }
        }
    }
}
