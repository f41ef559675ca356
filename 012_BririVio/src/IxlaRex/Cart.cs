/*
 * Manages a store shopping cart kept in database tables. Each cart line is a parent row in
 * generalstore_users_cart, linked by CartItemID to a child row for its category: apparel and
 * accessories, community education attendees, fundraisers with their add-ons, or events. The add
 * methods first look for a matching line: if the match is saved for later, MoveItemToCart brings
 * it back; any other match gets a new quantity through UpdateQuanity; with no match, the parent
 * row is inserted first and then the child rows. UpdateQuanity hands quantities of zero or less to
 * RemoveFromCart. LoadUserCartItems builds the display table in one joined query and then fills in
 * category, image and add-on price columns row by row, and RemoveHiddenItems uses that table to
 * delete lines that are no longer displayed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TelmeLio;

namespace IxlaRex
{
    public partial class GeneralStore
    {
        /// <summary>
        /// Contains functions to manage Shopping Cart
        /// </summary>
        public partial class Cart
        {
            /// <summary>
            /// Wraps the escaped value in single quotes so it can be placed straight into SQL text;
            /// null is treated as an empty string, so a null argument gives the literal '' rather
            /// than SQL NULL.
            /// </summary>
            private static string SqlValue(string value)
            {
                return "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "") + "'";
            }

            /// <summary>
            /// Removes a Community Ed item from the Shopping Cart (and any stored CommunityEducationAttendees)
            /// </summary>
            /// <param name="communityEducationID">The Community Education ID</param>
            /// <param name="sessionID">The session ID</param>
            /// <param name="famRefNum">The Family RefNum</param>
            /// <param name="storeFamilyMemberID">The Member ID</param>
            public static void RemoveCommunityEdFromCart(string cartItemID, string communityEducationID, string sessionID, string famRefNum, string storeFamilyMemberID)
            {
                string tbl_users_cart_community_education = "generalstore_users_cart_community_education";
                // Deletes only the one attendee row that matches all five keys, so other family
                // members booked on the same cart line stay in place.
                string query = "DELETE FROM " + tbl_users_cart_community_education +
                               " WHERE CartItemID =" + SqlValue(cartItemID) + 
                               " AND CommunityEducationID = " + SqlValue(communityEducationID) +
                               " AND SessionID = " + SqlValue(sessionID) +
                               " AND FamRefNum = " + SqlValue(famRefNum) +
                               " AND StoreFamilyMemberID = " + SqlValue(storeFamilyMemberID) + " ; ";
                DataAccess.RunNonQueryTransaction(query);

                // This runs after the delete, so the count covers only attendees still left on
                // this cart line for the same course, session and family, whatever their member
                // ID.
                string sqlQuery = "SELECT FamRefNum, StoreFamilyMemberID FROM " + tbl_users_cart_community_education +
                                  " WHERE CartItemID =" + SqlValue(cartItemID) +
                                  " AND CommunityEducationID = " + SqlValue(communityEducationID) +
                                  " AND SessionID = " + SqlValue(sessionID) +
                                  " AND FamRefNum = " + SqlValue(famRefNum) + " ; ";
                var dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
                // With no attendee left, the parent cart row has nothing to describe and is
                // deleted too; its UserID is matched against famRefNum. Example: a family with two
                // members in a session removes one, one row remains and the parent stays; removing
                // the second leaves zero rows and deletes the parent.
                if (dt.Rows.Count <= 0)
                {
                    string q2 = "DELETE FROM generalstore_users_cart WHERE CartItemID =" + SqlValue(cartItemID) + "" +
                                " AND CommunityEducationID = " + SqlValue(communityEducationID) + 
                                " AND UserID = " + SqlValue(famRefNum) + " ; ";
                    DataAccess.RunNonQueryTransaction(q2);
                }
                
            }
            
            /// <summary>
            /// Loads the attendees stored in the cart for a Community Education session.
            /// </summary>
            /// <param name="userID">The UserID</param>
            /// <param name="cartItemID">The cart item ID</param>
            /// <param name="communityEducationID">The Community Education ID</param>
            /// <param name="sessionID">The session ID</param>
            public static System.Data.DataTable LoadAttendeesForCommunityEdForCart(string userID, string cartItemID, string communityEducationID, string sessionID)
            {
                // Names each attendee by joining the cart rows to the family's contact and
                // children. FullName uses the child's name when StoreFamilyMemberID is nonzero and
                // the contact's name when it is 0. Because the WHERE clause filters on
                // c.FamRefNum, rows with no matching contact are dropped even though the join is a
                // LEFT JOIN.
                string query = "SELECT DISTINCT " +
                               "cartce.FamRefNum, " +
                               "cartce.StoreFamilyMemberID, " +
                               "cartce.CartItemID, " +
                               "cartce.CommunityEducationID, " +
                               "cartce.SessionID, " +
                               "CASE WHEN cartce.StoreFamilyMemberID != 0 THEN " +
                               "CONCAT(children.FirstName, ' ', children.LastName) " +
                               "ELSE CONCAT(c.FirstName, ' ', c.LastName) END AS FullName " +
                               "FROM generalstore_users_cart_community_education cartce " +
                               "LEFT JOIN Contacts c ON c.FamRefNum = cartce.FamRefNum " +
                               "LEFT JOIN generalstore_users_children children ON cartce.FamRefNum = children.FamRefNum " +
                               "AND children.AutoSequenceID = cartce.StoreFamilyMemberID " +
                               "WHERE c.FamRefNum = " + SqlValue(userID) + " " +
                               "AND cartce.CartItemID = " + SqlValue(cartItemID) + " " +
                               "AND cartce.CommunityEducationID = " + SqlValue(communityEducationID) + " " +
                               "AND cartce.SessionID = " + SqlValue(sessionID) + " ; ";
                DataTable UserCartAttendees = DataAccess.RunSqlQuerywithDataTable(query);
                return UserCartAttendees;
            }
            
            // FUNDRAISER FUNCTIONS
            /// <summary>
            /// Adds a Fundraiser item to the shopping cart
            /// </summary>
            /// <param name="userID">The UserID</param>
            /// <param name="fundraiserID">The Fundraiser ID's</param>
            /// <param name="imageURL">The Fundraiser Image or the Product Image URL</param>
            /// <param name="productID">The Product ID's</param>
            /// <param name="customMessage">The Custom Message</param>
            /// <param name="customDonationPrice">The Custom Donation Value, leave it as empty string "" if a donation price is not required</param>
            public static void AddFundraiserToCart(string userID, string fundraiserID, string imageURL,
                string productID, string customMessage, string customDonationPrice, List<string> addOnIDs)
            {
                // cartItemID and quantity stay 0 unless a matching cart line is found below;
                // itemIsNew and itemIsSavedForLater then decide between inserting, raising the
                // quantity and moving the line back to the cart.
                int cartItemID = 0;
                int quantity = 0;
                string query;
                bool itemIsNew = true;
                bool exists = false;
                bool itemIsSavedForLater = false;
                
                // The message is cleaned before both the duplicate lookup and the insert, so the
                // lookup compares the same form that gets stored.
                customMessage = GalmeNia.Common_thread_safe.StringCleaner(customMessage);
        
                // An empty donation is stored and compared as "0", so a later add with an empty
                // donation matches the earlier line.
                if (customDonationPrice == "")
                {
                    customDonationPrice = "0";
                }
                
                // Check if the Add On is already in the cart (while also considering that some Fundraisers don't have Add Ons)
                    DataTable dt_fundraisersQuery;
                    // Only a positive integer product ID starts the duplicate search. Any other
                    // value, such as "" or "0", turns productID into "NULL": it is written as SQL
                    // NULL, and the item is inserted as a new line every time.
                    bool num = int.TryParse(productID, out int productID_int);
                    if (num && productID_int > 0)
                    {
                        // Finds this user's cart lines with the same fundraiser, product, message
                        // and donation price. Several lines can match, because lines that differ
                        // only in their add-ons are kept apart.
                        dt_fundraisersQuery = DataAccess.RunSqlQuerywithDataTable(
                            "SELECT " +
                            "uc.CartItemID, " +
                            "fcart.ProductID, " +
                            "fcart.Quantity, " +
                            "uc.IsSavedForLater " +
                            "FROM generalstore_users_cart uc " +
                            "LEFT JOIN  generalstore_users_cart_fundraisers fcart ON uc.CartItemID = fcart.CartItemID " +
                            "WHERE uc.UserID = " + SqlValue(userID) + " " +
                            "AND uc.FundraiserID = " + SqlValue(fundraiserID) + " AND fcart.ProductID = " + productID_int.ToString() + " " +
                            "AND fcart.CustomMessage = " + SqlValue(customMessage) + " " +
                            "AND fcart.CustomDonationPrice = " + SqlValue(customDonationPrice) + " ; ");
                        if (dt_fundraisersQuery.Rows.Count > 0)
                        {
                            // A candidate is the same item only if its stored add-on set equals
                            // addOnIDs; the first candidate that matches ends the search.
                            for (int row = 0; row < dt_fundraisersQuery.Rows.Count; row++)
                            {
                                cartItemID = Convert.ToInt32(dt_fundraisersQuery.Rows[row]["CartItemID"]);
                                itemIsSavedForLater = Convert.ToBoolean(dt_fundraisersQuery.Rows[row]["IsSavedForLater"]);
                                
                                // Loads the add-ons stored for this candidate. That query drops
                                // add-ons with no catalog name or price, so only those are
                                // compared.
                                var dt_fundraiserCartAddOns = LoadAddOnsForFundraiserForCart(userID, cartItemID.ToString(), fundraiserID, productID);
                                // Checking the counts first keeps the index-by-index loop below
                                // within both lists.
                                if (addOnIDs.Count == dt_fundraiserCartAddOns.Rows.Count)
                                {
                                    var dv_fundraiserCartAddOns = dt_fundraiserCartAddOns.DefaultView;
                                    // Both sides are sorted by ascending AddOnID, so the
                                    // comparison does not depend on order. Example: stored {7, 3}
                                    // and requested {"3", "7"} both become 3, 7 and match.
                                    dv_fundraiserCartAddOns.Sort = "AddOnID ASC";
                                    dt_fundraiserCartAddOns = dv_fundraiserCartAddOns.ToTable();
                                    
                                    // The IDs are sorted by number, so "10" comes after "9"; a
                                    // requested ID that is not an integer makes int.Parse throw a
                                    // FormatException here.
                                    var addOnIDs_sorted = addOnIDs.OrderBy(x => int.Parse(x)).ToList();
                                    // exists starts as true, so two empty add-on lists skip the
                                    // loop and count as a match.
                                    exists = true;
                                    for (int cartAddOns_count = 0; cartAddOns_count < dt_fundraiserCartAddOns.Rows.Count; cartAddOns_count++)
                                    {
                                        exists = Convert.ToInt32(dt_fundraiserCartAddOns.Rows[cartAddOns_count]["AddOnID"]) == Convert.ToInt32(addOnIDs_sorted[cartAddOns_count]);
                                        if (!exists) { break; }
                                    }

                                    if (exists)
                                    {
                                        itemIsNew = false;
                                        // A matched line's stored quantity plus one becomes the
                                        // new quantity; for example, stored 2 gives 3.
                                        quantity = Convert.ToInt32((dt_fundraisersQuery.Rows[row]["Quantity"])) + 1;
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        productID = "NULL";
                    }
                    
                    // If the item is saved for later, move it to the cart and not an extra quantity

                    if (itemIsSavedForLater)
                    {
                        // A match that is saved for later is only moved back to the active cart;
                        // its quantity is not raised.
                        MoveItemToCart(userID, cartItemID.ToString());
                    }
                    else
                    {

                        // Add the item to the cart if the conditions are met, otherwise increase the quantity.
                        if (itemIsNew)
                        {
                            // Creates the parent cart row with FundraiserID as its only item
                            // reference; the other item ID columns are set to NULL.
                            query = "INSERT INTO generalstore_users_cart (UserID, ItemID, CommunityEducationID, FundraiserID, EventID, ImageUrl) " +
                                                           "VALUES(" + SqlValue(userID) + ", NULL, NULL, " + SqlValue(fundraiserID) + ", NULL, " + SqlValue(imageURL) + " );";
                            // The integer returned here is used as the CartItemID of every child
                            // row, so this insert must run before them.
                            cartItemID = DataAccess.RunInsertTranReturnIdentity(query);
                            
                            quantity = 1;
                            // A new line starts at quantity 1. ProductID is SQL NULL for a
                            // donation-only line and otherwise the parsed integer.
                            query = "INSERT INTO generalstore_users_cart_fundraisers (CartItemID, FundraiserID, ProductID, CustomMessage, CustomDonationPrice, Quantity) " +
                                                                          "Values ('" + cartItemID.ToString() + "', " + SqlValue(fundraiserID) + ", " + (productID == "NULL" ? "NULL" : productID_int.ToString()) + ", " + SqlValue(customMessage) + ", " + SqlValue(customDonationPrice) + ", " + quantity.ToString() + " );";
                            DataAccess.RunNonQueryTransaction(query);
                            
                            // if there are AddOns checked, add them to the cart
                            if (addOnIDs.Count > 0)
                            {
                                query = "";
                                // Builds one batch with one INSERT per selected add-on, and the
                                // batch runs as a single call.
                                for (int AddOns_count = 0; AddOns_count < addOnIDs.Count; AddOns_count++)
                                {
                                    query += " INSERT INTO generalstore_users_cart_fundraisers_product_add_ons (CartItemID, FundraiserID, AddOnID) " +
                                                                   "Values ('" + cartItemID.ToString() + "', " + SqlValue(fundraiserID) + ", " + SqlValue(addOnIDs[AddOns_count]) + "); ";
                                }
                                if (query != "")
                                {
                                    DataAccess.RunNonQueryTransaction(query);    
                                }
                                
                            }
                        }
                        else
                        {
                            // An existing line gets its new quantity through UpdateQuanity; the
                            // Fundraisers category makes it update the fundraiser child table.
                            UpdateQuanity(cartItemID, Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers), quantity);
                        }
                    }
                
                
            }
            
            /// <summary>
            /// Removes a Fundraiser item and its Add Ons from the cart.
            /// </summary>
            /// <param name="cartItemID">The autonumber value for the item in the cart.</param>
            /// <param name="fundraiserID">The Fundraiser ID</param>
            public static void RemoveFundraiserFromCart(string cartItemID, string fundraiserID)
            {
                // Removes the parent row, the fundraiser child row and the add-on rows in one
                // batch, each limited to both the cart item and the fundraiser, so a wrong
                // fundraiser ID removes nothing.
                string query = "DELETE FROM generalstore_users_cart WHERE CartItemID = " + SqlValue(cartItemID) + " AND FundraiserID = " + SqlValue(fundraiserID) + " ; " +
                               "DELETE FROM generalstore_users_cart_fundraisers WHERE CartItemID = " + SqlValue(cartItemID) + " AND FundraiserID = " + SqlValue(fundraiserID) + " ; " +
                               "DELETE FROM generalstore_users_cart_fundraisers_product_add_ons WHERE CartItemID = " + SqlValue(cartItemID) + " AND FundraiserID = " + SqlValue(fundraiserID) + " ; ";
                DataAccess.RunNonQueryTransaction(query);
            }

            /// <summary>
            /// Returns AddOnID, Name and Price for the add-ons stored on one cart line, looked up
            /// in the add-on catalog for that line's product and sorted by name. Add-ons with no
            /// catalog name or price are left out. AddFundraiserToCart uses this to match add-on
            /// sets and LoadUserCartItems uses it to total prices.
            /// </summary>
            public static DataTable LoadAddOnsForFundraiserForCart(string userID, string cartItemID, string fundraiserID, string productID)
            {
                string query = "SELECT DISTINCT " +
                               "fpao.AddOnID, " +
                               "fpao.Name, " +
                               "fpao.Price " +
                               "FROM generalstore_users_cart cart " +
                               "LEFT JOIN generalstore_users_cart_fundraisers fcart ON cart.CartItemID = fcart.CartItemID " +
                               "LEFT JOIN generalstore_users_cart_fundraisers_product_add_ons fpaocart ON fcart.FundraiserID = fpaocart.FundraiserID AND fcart.CartItemID = fpaocart.CartItemID " +
                               "LEFT JOIN generalstore_fundraiser_product_add_ons fpao ON fpaocart.AddOnID = fpao.AddOnID AND fpao.ProductID = fcart.ProductID " + 
                               "WHERE cart.UserID = " + SqlValue(userID) + " " +
                               "AND cart.CartItemID = " + SqlValue(cartItemID) + " " +
                               "AND cart.FundraiserID = " + SqlValue(fundraiserID) + " " +
                               "AND fcart.ProductID = " + SqlValue(productID) + " " +
                               "AND " +
                                    " fpao.Name IS NOT NULL AND fpao.Price IS NOT NULL ORDER BY fpao.Name ; ";
                var userCartAddOns = DataAccess.RunSqlQuerywithDataTable(query);
                return userCartAddOns;
            }
            
            // EVENT FUNCTIONS
            /// <summary>
            /// Adds an Event to a user's shopping cart
            /// </summary>
            /// <param name="userID">The user attempting to add the item to their cart</param>
            /// <param name="eventID">The event</param>
            /// <param name="imageURL">The event image</param>
            /// <param name="tierID">The event tier selected</param>
            public static void AddEventToCart(string userID, string eventID, string tierID, string imageURL)
            {
                // Adds a single ticket of the chosen tier.
                AddEventToCart(userID, eventID, tierID, 1, imageURL);
            }
            
            /// <summary>
            /// quantity is the number of tickets to add: it is the starting quantity for a new line
            /// and is added to the stored quantity of an existing line.
            /// </summary>
            public static void AddEventToCart(string userID, string eventID, string tierID, int quantity, string imageURL)
            {
                int cartItemID = 0;
                bool itemIsNew = true;
                bool itemIsSavedForLater = false;

                //If the item is already in the users cart, add ot to the existing quantity
                DataTable dt_eventsQuery = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                    "uc.CartItemID, " +
                    "ecart.EventID, " +
                    "ecart.TierID, " +
                    "ecart.Quantity, " +
                    "uc.IsSavedForLater " +
                    "FROM generalstore_users_cart uc " +
                    "LEFT JOIN  generalstore_users_cart_events ecart ON uc.CartItemID = ecart.CartItemID " +
                    "WHERE uc.UserID = " + SqlValue(userID) + " " +
                    "AND uc.EventID = " + SqlValue(eventID) + " " +
                    "AND ecart.TierID = " + SqlValue(tierID) + " ");
                // A line matches on user, event and tier; only the first row returned is used.
                if (dt_eventsQuery.Rows.Count > 0)
                {
                    itemIsNew = false;
                    cartItemID = Convert.ToInt32(dt_eventsQuery.Rows[0]["CartItemID"]);
                    itemIsSavedForLater = Convert.ToBoolean(dt_eventsQuery.Rows[0]["IsSavedForLater"]);
                    // Example: 2 tickets already in the cart and 3 requested gives 5.
                    quantity = Convert.ToInt32((dt_eventsQuery.Rows[0]["Quantity"])) + quantity;
                }
                
                // If the item is saved for later, move it to the cart and not an extra quantity

                if (itemIsSavedForLater)
                {
                    // A saved-for-later match is moved back to the active cart, and the requested
                    // quantity is dropped.
                    MoveItemToCart(userID, cartItemID.ToString());
                }
                else
                {
                    // Add the item to the cart if the conditions are met, otherwise increase the quantity.
                    if (itemIsNew)
                    {
                        // Inserts the parent row with EventID set; its returned ID links the event
                        // child row inserted next.
                        cartItemID = DataAccess.RunInsertTranReturnIdentity(
                            "INSERT INTO generalstore_users_cart (UserID, ItemID, CommunityEducationID, FundraiserID, EventID, ImageUrl) " +
                            "VALUES(" + SqlValue(userID) + ", NULL, NULL, NULL, " + SqlValue(eventID) + ", " + SqlValue(imageURL) + " );");
                        DataAccess.RunNonQueryTransaction(
                            "INSERT INTO generalstore_users_cart_events (CartItemID, EventID, TierID, Quantity) " +
                            "Values ('" + cartItemID.ToString() + "', " + SqlValue(eventID) + ", " + SqlValue(tierID) + ", " + quantity.ToString() + " );");
                    }
                    else
                    {
                        // Writes the summed quantity to the event child table through the Events
                        // category.
                        UpdateQuanity(cartItemID, Convert.ToInt32(Detail.GeneralStoreCategories.Events), quantity);
                    }
                }
            }
          
            // GENERAL FUNCTIONS THAT SERVE ALL SHOP CATEGORIES
            /// <summary>
            /// Permanently removes the item from the user's cart
            /// </summary>
            /// <param name="cartItemID">The cart item ID</param>
            public static void RemoveFromCart(int cartItemID)
            {
                // Issue queries to remove from each cart item table
                DataAccess.RunNonQueryTransaction(
                    "DELETE FROM generalstore_users_cart WHERE CartItemID = " + cartItemID.ToString() + "  ; " +
                    "DELETE FROM generalstore_users_cart_apparel_accessories WHERE CartItemID = " + cartItemID.ToString() + "  ; " +
                    "DELETE FROM generalstore_users_cart_community_education WHERE (CartItemID =" + cartItemID.ToString() + " ) ; " +
                    "DELETE FROM generalstore_users_cart_fundraisers WHERE CartItemID = " + cartItemID.ToString() + " ; " +
                    "DELETE FROM generalstore_users_cart_fundraisers_product_add_ons WHERE CartItemID = " + cartItemID.ToString() + " ; " +
                    "DELETE FROM generalstore_users_cart_events WHERE CartItemID = " + cartItemID.ToString() + " ; "
                    );
            }

            /// <summary>
            /// Changes the quantity of the specific cart item
            /// </summary>
            /// <param name="cartItemID">The cart item ID</param>
            /// <param name="categoryID">ID of the Category</param>
            /// <param name="newQuantity">The quantity</param>
            public static void UpdateQuanity(int cartItemID, int categoryID, int newQuantity)
            {
                // Prevent uneccessary calls to the database in the case of attempts to update expiring accounts (Community Education Cart Table)
                if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.CommunityEducation))
                    return;

                // Only update if the new quantity is above 0
                if (newQuantity > 0)
                {
                    // Every category other than Fundraisers and Events updates the apparel and
                    // accessories table; Community Education has already returned above.
                    string tbl_users_cart = "generalstore_users_cart_apparel_accessories";
                    if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers))
                    {
                      tbl_users_cart = "generalstore_users_cart_fundraisers";
                    } else  if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events))
                    {
                      tbl_users_cart = "generalstore_users_cart_events";
                    }
                    // Update the database
                    DataAccess.RunNonQueryTransaction(
                        "UPDATE " + tbl_users_cart + " SET Quantity = '" + newQuantity.ToString() + "' WHERE CartItemID = '" + cartItemID.ToString() + "';"
                    );
                }
                else
                {
                    // Remove the item from the cart
                    RemoveFromCart(cartItemID);
                }
            }

            /// <summary>
            /// Returns either the active cart or the saved-for-later list for one user. Each row
            /// joins the parent row with whichever category tables apply, and the loop below fills
            /// in the CategoryID, ImageURL, AddOnIDs, AddOns and FundraiserProductBasePrice
            /// columns.
            /// </summary>
            public static DataTable LoadUserCartItems(string userID, bool isSavedForLater = false)
            {
                // DISTINCT folds together the repeated rows that the add-on joins produce, since
                // no add-on column is selected. Quantity comes from the child table that applies;
                // for community education it is the number of attendee rows. Apparel Price is
                // SalePrice when it is above 0 and list price otherwise, for example sale 0 and
                // price 25 gives 25. Fundraiser Price is the product price, or the custom donation
                // when there is no product. Days is NULL when no weekday flag is set.
                string query = "SELECT DISTINCT cart.UserID, cart.CartItemID, '' AS CategoryID, cart.ItemID, cart.CommunityEducationID, cart.FundraiserID, cart.EventID, " +
                                     "ImageURL, iv.ItemName AS ItemName, ce.CommunityEducationName, f.FundraiserName, e.EventName, " +
                                     "size.SizeID, size.SizeName, color.ColorID, color.ColorName, " +
                                     "CASE " +
                                         "WHEN cart.ItemID IS NOT NULL THEN aa.Quantity " +
                                         "WHEN cart.CommunityEducationID IS NOT NULL THEN cecount.MemberCount " +
                                         "WHEN cart.FundraiserID IS NOT NULL THEN fcart.Quantity " +
                                         "WHEN cart.EventID IS NOT NULL THEN ecart.Quantity END AS Quantity, " +
                                    "cecart.SessionID, " +
                                    "NULLIF(CONCAT(IF(IsSunday = 1, 'Sun, ', ''), IF(IsMonday = 1, 'Mon, ', ''), IF(IsTuesday = 1, 'Tue, ', ''), IF(IsWednesday = 1, 'Wed, ', ''), IF(IsThursday = 1, 'Thu, ', ''), IF(IsFriday = 1, 'Fri, ', ''), IF(IsSaturday = 1, 'Sat, ', '')),'') AS Days, " +
                                    "CASE WHEN cart.CommunityEducationID IS NOT NULL THEN " +
                                        "CASE WHEN DATE(ces.StartDate) != DATE(ces.EndDate) THEN " +
                                                "CONCAT(DATE_FORMAT(ces.StartDate, '%b %e'), ' - ', DATE_FORMAT(ces.EndDate, '%b %e')) " +
                                                "ELSE DATE_FORMAT(ces.StartDate, '%b %e') END " +                                                
                                        "WHEN cart.EventID IS NOT NULL THEN DATE_FORMAT(e.StartDate, '%a, %b %e') " +
                                        "ELSE NULL " +
                                    "END AS DateRange, " +
                                    "CASE WHEN cart.CommunityEducationID IS NOT NULL THEN CONCAT(LOWER(DATE_FORMAT(ces.StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(ces.EndDate, '%l:%i %p'))) " +
                                        "WHEN cart.EventID IS NOT NULL THEN CONCAT(LOWER(DATE_FORMAT(e.StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(e.EndDate, '%l:%i %p'))) " +
                                        "ELSE NULL " +
                                    "END AS TimeRange, " +
                                    "fcart.CustomMessage, fp.ProductID, fp.ProductName, '' AS AddOnIDs, '' AS AddOns, 0 AS FundraiserProductBasePrice, " +
                                        "ecart.TierID, ticket.Name AS TicketType, " +
                                "CASE WHEN cart.ItemID IS NOT NULL AND cart.ItemID != '' THEN " +
                                    "CASE WHEN price.SalePrice > 0 THEN price.SalePrice ELSE price.Price END " +
                                "WHEN cart.CommunityEducationID IS NOT NULL AND cart.CommunityEducationID != '' THEN ce.Fee " +
                                "WHEN cart.FundraiserID IS NOT NULL AND cart.FundraiserID != '' THEN " +
                                    "CASE WHEN fcart.ProductID IS NOT NULL AND fcart.ProductID != 0 THEN fp.Price ELSE fcart.CustomDonationPrice END " +
                                "WHEN cart.EventID IS NOT NULL THEN ticket.Price " +
                                "ELSE 0 END AS Price " +
                                "FROM generalstore_users_cart cart " +
                                "LEFT JOIN generalstore_users_cart_apparel_accessories aa ON aa.CartItemID = cart.CartItemID " +
                                "LEFT JOIN generalstore_sizes size ON aa.SizeID = size.SizeID " +
                                "LEFT JOIN generalstore_colors color ON aa.ColorID = color.ColorID " +
                                "LEFT JOIN generalstore_item_pricing price ON cart.ItemID = price.ItemID AND aa.SizeID = price.SizeID AND aa.ColorID = price.ColorID " +
                                "LEFT JOIN generalstore_inventory_items iv ON cart.ItemID = iv.ItemID " +
                                "LEFT JOIN generalstore_users_cart_community_education cecart ON cart.CartItemID = cecart.CartItemID " +
                                "LEFT JOIN generalstore_community_education ce ON cart.CommunityEducationID = ce.CommunityEducationID " +
                                "LEFT JOIN generalstore_community_education_sessions ces ON cecart.SessionID = ces.SessionID " +
            
                                "LEFT JOIN generalstore_users_cart_fundraisers fcart ON cart.CartItemID = fcart.CartItemID " +
                                "LEFT JOIN generalstore_users_cart_fundraisers_product_add_ons faocart ON fcart.CartItemID = faocart.CartItemID AND fcart.FundraiserID = faocart.FundraiserID " +
                                "LEFT JOIN generalstore_fundraiser f ON cart.FundraiserID = f.FundraiserID " +
                                "LEFT JOIN generalstore_fundraiser_products fp ON f.FundraiserID = fp.FundraiserID AND fp.ProductID = fcart.ProductID " +
                                "LEFT JOIN generalstore_fundraiser_product_add_ons fpao ON fp.ProductID = fpao.ProductID " +
                                "LEFT JOIN generalstore_users_cart_events ecart ON cart.CartItemID = ecart.CartItemID " +
                                "LEFT JOIN generalstore_event e ON cart.EventID = e.EventID " +
                                "LEFT JOIN generalstore_event_ticket_tiers ticket ON ecart.TierID = ticket.TierID AND cart.EventID = ticket.EventID " +

                                "LEFT JOIN ( SELECT CartItemID, COUNT(StoreFamilyMemberID) AS MemberCount FROM generalstore_users_cart_community_education GROUP BY CartItemID) AS cecount ON cart.CartItemID = cecount.CartItemID " +
                                
                                "WHERE UserID = " + SqlValue(userID) + " ";
                
            // The flag chooses exactly one of the two lists, so one call never returns both.
            if(isSavedForLater)
            {
                query += " AND IsSavedForLater = 1 ";
            }else{
                query += " AND IsSavedForLater = 0 ";
            }
            // Rows come back in descending CartItemID order.
            query += " ORDER BY cart.CartItemID DESC;";

            // Execute the query
            DataTable UserCart = DataAccess.RunSqlQuerywithDataTable(query);

            //Loop each item, for each item determine the type and display image thumbnail
            for (var obj = 0; obj < UserCart.Rows.Count; obj++)
            {
                // IF it is an apparel or accessory load (Because right now apparel and accessories cart information inserted into same table, 
                // if change updated cart table so accessories have the fields, apparel will have values for new fields and accessories will have nulls)
                if (UserCart.Rows[obj]["ItemID"] != DBNull.Value && UserCart.Rows[obj]["ItemID"].ToString() != "")
                {
                    
                    // Create a query to determine the Category ID
                    DataTable dt_categories = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT cat.CategoryID FROM generalstore_categories cat LEFT JOIN generalstore_inventory_items i ON cat.CategoryID = i.CategoryID WHERE ItemID = " + UserCart.Rows[obj]["ItemID"] + ";");

                    // Get photoID
                    MySql.Data.MySqlClient.MySqlConnection myConnection = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
                    string colorname, sizename;
                    int photoID;
                    // Only the photo ID is used below; the color and size names returned here are
                    // discarded.
                    LoadCartItemDetails(Convert.ToInt32(UserCart.Rows[obj]["ItemID"]), Convert.ToInt32(UserCart.Rows[obj]["ColorID"]), Convert.ToInt32(UserCart.Rows[obj]["SizeID"]), out photoID, out colorname, out sizename, myConnection);


                    // Specify the ImageURL to the thumbnail
                    UserCart.Rows[obj]["ImageURL"] =
                        "GetSpecificLogo.asmx/GetProductImage?photoID=" + photoID + "&width=" + ProductImageSizes.Thumb.Width + "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks;

                    // Specify the CategoryID
                    UserCart.Rows[obj]["CategoryID"] = dt_categories.Rows[0]["CategoryID"].ToString();
                }
                else if (UserCart.Rows[obj]["CommunityEducationID"] != DBNull.Value && UserCart.Rows[obj]["CommunityEducationID"].ToString() != "")
                {
                    // Community education rows get their category from the enum, not from a
                    // lookup.
                    UserCart.Rows[obj]["CategoryID"] = Convert.ToInt32(Detail.GeneralStoreCategories.CommunityEducation).ToString();

                    // Specify the ImageURL to the thumbnail
                    UserCart.Rows[obj]["ImageURL"] =
                        "GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=" + UserCart.Rows[obj]["CommunityEducationID"].ToString() + "&width=" + ProductImageSizes.Thumb.Width +
                        "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks;
                }
                else if (UserCart.Rows[obj]["FundraiserID"] != DBNull.Value && UserCart.Rows[obj]["FundraiserID"].ToString() != "")
                {
                    UserCart.Rows[obj]["CategoryID"] = Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers).ToString();

                    // If the item is a product from the fundraiser, check to see if it contains a custom price, add ons and display the custom image if it has one
                    if (UserCart.Rows[obj]["ProductID"] != DBNull.Value && UserCart.Rows[obj]["ProductID"].ToString() != "")
                    {
                        // The t parameter takes the current tick count, so each load builds a
                        // different image URL.
                        UserCart.Rows[obj]["ImageURL"] = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserProductImage?id=" + UserCart.Rows[obj]["ProductID"]?.ToString() + "&width=" +
                                                         ProductImageSizes.Thumb.Width + "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks;

                        // The joined Price here is the product price, rounded to two places with
                        // halves rounded away from zero, and kept as the base price before add-ons
                        // are added.
                        double productPrice = Math.Round(Convert.ToDouble(UserCart.Rows[obj]["Price"].ToString()), 2, MidpointRounding.AwayFromZero);
                        string addOnIDs = "";
                        string addOnNames = "";

                        UserCart.Rows[obj]["FundraiserProductBasePrice"] = productPrice;

                        // Add up all of the prices for the selected Add-Ons
                        var dt_fundraiserCartAddOns = LoadAddOnsForFundraiserForCart(UserCart.Rows[obj]["UserID"].ToString(), UserCart.Rows[obj]["CartItemID"].ToString(), UserCart.Rows[obj]["FundraiserID"].ToString(), UserCart.Rows[obj]["ProductID"].ToString());
                        if(dt_fundraiserCartAddOns.Rows.Count > 0)
                        {
                            // The first add-on is written without a separator and the rest are
                            // prefixed with ", ". Example: a base of 12.50 with add-ons 3 (1.25)
                            // and 7 (0.75) gives AddOnIDs "3, 7" and Price 14.50.
                            addOnIDs += dt_fundraiserCartAddOns.Rows[0]["AddOnID"].ToString();
                            addOnNames += dt_fundraiserCartAddOns.Rows[0]["Name"].ToString();
                            productPrice += Math.Round(Convert.ToDouble(dt_fundraiserCartAddOns.Rows[0]["Price"].ToString()), 2, MidpointRounding.AwayFromZero);
                            if(dt_fundraiserCartAddOns.Rows.Count > 1)
                            {
                                for(int dt_fundraiserCartAddOns_count = 1; dt_fundraiserCartAddOns_count < dt_fundraiserCartAddOns.Rows.Count; dt_fundraiserCartAddOns_count++)
                                {
                                    addOnIDs += ", " + dt_fundraiserCartAddOns.Rows[dt_fundraiserCartAddOns_count]["AddOnID"].ToString();
                                    addOnNames += ", " + dt_fundraiserCartAddOns.Rows[dt_fundraiserCartAddOns_count]["Name"].ToString();
                                    productPrice += Math.Round(Convert.ToDouble(dt_fundraiserCartAddOns.Rows[dt_fundraiserCartAddOns_count]["Price"].ToString()), 2, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        
                        // Price is overwritten with the base price plus the add-ons, and the
                        // add-on columns are filled only when at least one add-on was found.
                        UserCart.Rows[obj]["Price"] = productPrice;
                        if(addOnNames != "")
                        {
                            UserCart.Rows[obj]["AddOnIDs"] = addOnIDs;
                            UserCart.Rows[obj]["AddOns"] = addOnNames;
                        }
                    }
                    else
                    {
                        // but if it's just a custom donation
                        UserCart.Rows[obj]["ImageURL"] = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=" + UserCart.Rows[obj]["FundraiserID"].ToString() + "&width=" + 
                                                         ProductImageSizes.Thumb.Width + "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks;
                    }
          
                }
                else if (UserCart.Rows[obj]["EventID"] != DBNull.Value && UserCart.Rows[obj]["EventID"].ToString() != "")
                {
                  // Event rows need only their category and image; their price and quantity
                  // already come from the query.
                  UserCart.Rows[obj]["CategoryID"] = Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString();
                  UserCart.Rows[obj]["ImageURL"] = "GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=" + UserCart.Rows[obj]["EventID"].ToString() + "&width=" + 
                                                         ProductImageSizes.Thumb.Width + "&height=" + ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks;
                }
            }
            return UserCart;
            }

            /// <summary>
            /// Picks one photo for an item. In the ORDER BY, each comparison is true (1) or false
            /// (0), so rows sorted in descending order put a photo whose ColorID equals colorID
            /// first, then photos whose ColorID equals the second literal, then the rest by
            /// SortOrder, and LIMIT 1 keeps the first. All three lookups use the connection passed
            /// in.
            /// </summary>
            public static void LoadCartItemDetails(int itemID, int colorID, int sizeID, out int photoID, out string colorname, out string sizename, MySql.Data.MySqlClient.MySqlConnection myConnection)
            {
                // Query to retrieve photoID as tied closest to Cps matching selections.
                DataTable dt_PhotoID = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT PhotoID FROM generalstore_item_photos WHERE ItemID = " + itemID + " ORDER BY (ColorID = " + colorID.ToString() + ") DESC, (ColorID = " + 9999.ToString() + ") DESC, SortOrder LIMIT 1;", myConnection);

                // Specify the suitable Photo ID.
                photoID = 0;
                // photoID stays 0 when the item has no photos.
                if (dt_PhotoID.Rows.Count > 0)
                {
                    photoID = Convert.ToInt32(dt_PhotoID.Rows[0]["PhotoID"]);
                }

                // A color or size ID with no matching row leaves its name as an empty string.
                colorname = "";
                DataTable dt_ColorName = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ColorName FROM generalstore_colors WHERE ColorID = " + colorID + ";", myConnection);
                if (dt_ColorName.Rows.Count > 0)
                {
                    colorname = dt_ColorName.Rows[0]["ColorName"].ToString();
                }

                sizename = "";
                DataTable dt_SizeName = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SizeName FROM generalstore_sizes WHERE SizeID = " + sizeID + ";", myConnection);
                if (dt_SizeName.Rows.Count > 0)
                {
                    sizename = dt_SizeName.Rows[0]["SizeName"].ToString();
                }
            }	    
	    	    	    
            /// <summary>
            /// Builds the cart table
            /// </summary>
            public static DataTable BuildUserCartDataTable()
            {
              // Creates an empty table whose columns have the same names as LoadUserCartItems'
              // output, except CategoryID. CartItemID and Quantity are integers; prices and IDs
              // are strings.
              return new DataTable
              {
                Columns =
                {
                  {"UserID", typeof (string)},
				          {"CartItemID", typeof (int)},
				          {"ItemID", typeof (string)},
				          {"CommunityEducationID", typeof (string)},
                  {"FundraiserID", typeof (string)},
                  {"EventID", typeof (string)},
				          {"ImageURL", typeof (string)},
				          {"ItemName", typeof (string)},
				          {"CommunityEducationName", typeof (string)},
                  {"FundraiserName", typeof (string)},
                  {"EventName", typeof (string)},
                  {"SizeID", typeof (string)},
                  {"SizeName", typeof (string)},
                  {"ColorID", typeof (string)},
                  {"ColorName", typeof (string)},
				          {"Quantity", typeof (int)},
                  {"SessionID", typeof(string)},
                  {"Days", typeof(string)},
				          {"DateRange", typeof (string)},
                  {"TimeRange", typeof(string)},
                  {"CustomMessage", typeof(string)},
                  {"ProductID", typeof(string)},
                  {"ProductName", typeof(string)},
                  {"AddOnIDs", typeof(string)},
                  {"AddOns", typeof(string)},
                  {"FundraiserProductBasePrice", typeof(string)},
                  {"TierID", typeof(string) },
                  {"TicketType", typeof(string) },
				          {"Price", typeof (string)}
				        }
              };
            }
	    
            /// <summary>
            /// Builds the cart messages table
            /// </summary>
            public static DataTable BuildUserCartMessagesDataTable()
            {
              // A single ImageURL column, the same column the AddImageTo methods fill.
              DataTable UserCartMessages = new DataTable
              {
                Columns =
                {
				          {"ImageURL", typeof (string)}
				
				        }
              };

              // Clear the data table to remove any unwanted entries in it before filling it with valid cart entries.
              UserCartMessages.Clear();
              return UserCartMessages;
            }

            /// <summary>
            /// Add the image URL to out of stock cart items
            /// </summary>
            public static System.Data.DataTable AddImageToOutOfStock(DataTable dt_CartOutOfStock, string imageURL)
            {
                // Clone copies only the schema and rows are imported one at a time, so the input
                // table is left unchanged. The result has one extra row in which only ImageURL is
                // set; for example, 3 rows in gives 4 rows out. The input must have an ImageURL
                // column.
                DataTable dt_CartOutOfStock_withImage = dt_CartOutOfStock.Clone();
                foreach (DataRow dr in dt_CartOutOfStock.Rows)
                {
                    dt_CartOutOfStock_withImage.ImportRow(dr);
                }
                var drcart = dt_CartOutOfStock_withImage.NewRow();
                drcart["ImageURL"] = imageURL;
                dt_CartOutOfStock_withImage.Rows.Add(drcart);
                return dt_CartOutOfStock_withImage;
            }

            /// <summary>
            /// Add the image URL to low stock cart items
            /// </summary>
            public static System.Data.DataTable AddImageToLowStock(DataTable dt_CartLowStock, string imageURL)
            {
                // Works the same way as AddImageToOutOfStock: it copies the rows into a new table
                // and appends one row that sets only ImageURL.
                DataTable dt_CartLowStock_withImage = dt_CartLowStock.Clone();
                foreach (DataRow dr in dt_CartLowStock.Rows)
                {
                    dt_CartLowStock_withImage.ImportRow(dr);
                }
                var drcart = dt_CartLowStock_withImage.NewRow();
                drcart["ImageURL"] = imageURL;
                dt_CartLowStock_withImage.Rows.Add(drcart);
                return dt_CartLowStock_withImage;
            }
            
            /// <summary>
            /// Clears the saved-for-later flag. An empty or null user ID skips the update; the user
            /// ID is not part of the WHERE clause, which matches on the cart item alone.
            /// </summary>
            public static void MoveItemToCart(string logged_in_UserID, string cartItemID)
            {
                if (!string.IsNullOrEmpty(logged_in_UserID))
                {
                    DataAccess.RunNonQueryTransaction("UPDATE generalstore_users_cart SET IsSavedForLater = 0 WHERE CartItemID = " + SqlValue(cartItemID) + ";");
                }
            }
            
            /// <summary>
            /// Sets the saved-for-later flag; like MoveItemToCart, it filters only on the cart item
            /// and skips when no user ID is given.
            /// </summary>
            public static void MoveItemToSavedItems(string logged_in_UserID, string cartItemID)
            {
                if (!string.IsNullOrEmpty(logged_in_UserID))
                {
                    DataAccess.RunNonQueryTransaction("UPDATE generalstore_users_cart SET IsSavedForLater = 1 WHERE CartItemID = " + SqlValue(cartItemID) + ";");
                }
            }
            
            /// <summary>
            /// Deletes lines from the chosen list whose item or variant is no longer displayed. The
            /// category-specific check and the general IsItemDisplayed check are independent, so a
            /// row can be removed twice; the second delete matches no rows.
            /// </summary>
            public static void RemoveHiddenItems(string userID, bool isSavedForLater)
            {

                if (!string.IsNullOrEmpty(userID))
                {
                    // Remove Hidden Items from the cart
                    var UserCart = GeneralStore.Cart.LoadUserCartItems(userID, isSavedForLater);
                    foreach (DataRow drItem in UserCart.Rows)
                    {
                        // CategoryID comes from LoadUserCartItems, which set it for apparel from
                        // the item's category row and for the other kinds from the enum.
                        int CartItemID = Convert.ToInt32(drItem["CartItemID"]);
                        string CategoryID = drItem["CategoryID"].ToString();
                        string ItemID = "";
                        bool isDisplayed = true;
                        // Apparel and accessories are checked at the level of their chosen size
                        // and color pricing.
                        if (CategoryID == Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Apparel).ToString()
                            || CategoryID == Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Accessories).ToString())
                        {
                            ItemID = drItem["ItemID"].ToString();
                            isDisplayed = GeneralStore.Detail.IsItemPricingDisplayed(ItemID, drItem["SizeID"].ToString(), drItem["ColorID"].ToString());
                        }
                        else if (CategoryID == Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation).ToString())
                        {
                            ItemID = drItem["CommunityEducationID"].ToString();
                            // Community education is checked for the specific session in the cart.
                            isDisplayed = GeneralStore.Detail.IsCommunityEducationSessionDisplayed(ItemID, drItem["SessionID"].ToString());
                        }
                        else if (CategoryID == Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString())
                        {
                            ItemID = drItem["FundraiserID"].ToString();
                            // Fundraisers are checked for the chosen product; ProductID is empty
                            // for donation-only lines.
                            isDisplayed = GeneralStore.Detail.IsFundraiserProductDisplayed(ItemID, drItem["ProductID"].ToString());
                        }
                        else if (CategoryID == Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.Events).ToString())
                        {
                            // Events have no variant check, so isDisplayed stays true and only the
                            // general item check below applies to them.
                            ItemID = drItem["EventID"].ToString();
                        }

                        if (isDisplayed == false)
                        {
                            RemoveFromCart(CartItemID);
                        }

                        // If there is no Category Item for the Category, then remove it
                        if (ItemID != "" && GeneralStore.Detail.IsItemDisplayed(CategoryID.ToString(), ItemID) == false)
                        {
                            // Runs whenever an item ID was found, even if the line was already
                            // removed above.
                            RemoveFromCart(CartItemID);
                        }
                    }
                }
            }
        }
    }
}
