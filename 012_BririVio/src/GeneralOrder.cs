/*
 * Models a store order and loads orders from MySQL in three shapes: a per-user history table, one
 * fully detailed order, and lists of orders filtered by order fields or by item. Order headers
 * come from generalstore_orders, and line items come from four detail sources (inventory items,
 * community education, fundraisers, events) that are stacked with UNION ALL into one shared column
 * shape. The item-based finders first collect matching OrderIDs, then pass a WHERE clause with an
 * IN list to LoadGeneralOrders, which builds every order and attaches its items from one batched
 * query. Card number and card type come from ZENRETIXPayments transaction lookups, always for the
 * single-order load and for lists only on request. UpdateOrderStatusBasedOnItems loads one order,
 * derives a status from its item statuses through UpdateOrderStatus and writes it back only when
 * it changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static IxlaRex.DataRowExtensions;
using static IxlaRex.GeneralStore.Detail;
using TelmeLio;
using SolviVex;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using OnlinePayments;
using System.Net;
using Newtonsoft.Json;
using IxlaRex;


/// <summary>
/// Holds an order's header values as strings, in the form the queries return them, plus five item
/// lists. OrderItems holds every item, and the four category lists split the same items by type.
/// LoadSingleGeneralOrder fills all five lists, while LoadGeneralOrders fills only OrderItems and
/// leaves the category lists empty.
/// </summary>
public class GeneralOrder
{
    /// <summary>
    /// Kept as text. LoadSingleGeneralOrder and UpdateOrderStatusBasedOnItems require it to parse
    /// as a long before they place it unquoted into SQL.
    /// </summary>
    public string OrderID { get; set; }
    public string UserID { get; set; }
    public string UserEmail { get; set; }
    public string UserPhone { get; set; }
    /// <summary>
    /// Filled from the PaymentTransactionID column of the joined transaction row. When it is empty,
    /// no card lookup is attempted.
    /// </summary>
    public string TransactionID { get; set; }

    /// <summary>
    /// After a successful payment lookup this becomes an asterisk followed by up to the last four
    /// characters of the card number, e.g. "XXXX1234" gives "*1234".
    /// </summary>
    public string PaymentLastFour { get; set; }
    /// <summary>
    /// Icon file name chosen by GetPaymentMethodIcon from the upper-cased card type.
    /// </summary>
    public string PaymentCardImage { get; set; }
    /// <summary>
    /// card_type from the payment response, upper-cased, e.g. "visa" becomes "VISA".
    /// </summary>
    public string PaymentCardType { get; set; }
    /// <summary>
    /// The queries format it as month/day/four-digit year with no leading zeros, using %c/%e/%Y.
    /// </summary>
    public string OrderDate { get; set; }
    public string Comments { get; set; }
    /// <summary>
    /// Read from ChargeAmount, which SQL divides by 100 and casts to DECIMAL(10,2), e.g. a stored
    /// 1250 becomes 12.50.
    /// </summary>
    public string TotalCost { get; set; }
    public string Subtotal { get; set; }
    public string Taxes { get; set; }
    public string ServiceFee { get; set; }
    /// <summary>
    /// List loads read it from gso.RefundTotal. LoadSingleGeneralOrder instead sums ReturnAmount
    /// over items whose status is Returned or Refunded and formats the total with two decimals.
    /// </summary>
    public string RefundAmount { get; set; }
    public string OrderTotal { get; set; }
    /// <summary>
    /// Numeric status code as text. UpdateOrderStatusBasedOnItems compares it as a string with the
    /// integer value of the derived GeneralStoreStatus.
    /// </summary>
    public string OrderStatus { get; set; }
    public string PaymentStatus { get; set; }

    /// <summary>
    /// Built in SQL as "LastName, FirstName" from the Contacts row joined on UserID = FamRefNum.
    /// Only LoadGeneralOrders selects this column.
    /// </summary>
    public string LastNameFirstName { get; set; }
    /// <summary>
    /// Built as "FirstName LastName" from the same Contacts join. Both the list load and the
    /// single-order load select it.
    /// </summary>
    public string FullName { get; set; }
    public string FirstName { get; set; }


    /// <summary>
    /// Read from the PickupPerson column of the order.
    /// </summary>
    public string PickupPersonName { get; set; }
    /// <summary>
    /// Item count as text. Both loaders overwrite it with the number of items they attach.
    /// </summary>
    public string OrderItemsCount { get; set; }

    /// <summary>
    /// Date of the newest entry in generalstore_order_status_log, formatted as mm/dd/yy. Only
    /// LoadSingleGeneralOrder selects it.
    /// </summary>
    public string LastUpdatedDate { get; set; }
    /// <summary>
    /// Time of the same log entry in 12-hour form with AM/PM, from the %l:%i %p format.
    /// </summary>
    public string LastUpdatedTime { get; set; }

    /// <summary>
    /// Read from the column aliased Email, which the queries take from gso.PickupEmail.
    /// </summary>
    public string PickUpEmail { get; set; }

    /// <summary>
    /// Every item of the order, whatever its type.
    /// </summary>
    public List<GeneralOrderItem> OrderItems { get; set; }
    /// <summary>
    /// Items flagged as none of community education, fundraiser or event. Only
    /// LoadSingleGeneralOrder fills this list.
    /// </summary>
    public List<GeneralOrderItem> ApparelAndAccessoryItems { get; set; }
    /// <summary>
    /// Items whose IsCommunityEducation flag is set. Only LoadSingleGeneralOrder fills this list.
    /// </summary>
    public List<GeneralOrderItem> CommunityEdItems { get; set; }
    /// <summary>
    /// Items flagged as fundraisers. Only LoadSingleGeneralOrder fills this list.
    /// </summary>
    public List<GeneralOrderItem> FundraiserItems { get; set; }
    /// <summary>
    /// Items flagged as events. Only LoadSingleGeneralOrder fills this list.
    /// </summary>
    public List<GeneralOrderItem> EventItems { get; set; }

    /// <summary>
    /// Leaves every scalar unset, but creates the five lists empty so the loaders can add items
    /// without null checks. LoadSingleGeneralOrder uses this constructor for the placeholder it
    /// returns when the ID is not numeric or no row matches.
    /// </summary>
    public GeneralOrder()
    {
        OrderID = null;
        UserID = null;
        UserEmail = null;
        UserPhone = null;
        TransactionID = null;
        PaymentLastFour = null;
        PaymentCardImage = null;
        PaymentCardType = null;
        OrderDate = null;
        Comments = null;
        TotalCost = null;
        Subtotal = null;
        Taxes = null;
        ServiceFee = null;
        RefundAmount = null;
        OrderTotal = null;
        OrderStatus = null;
        LastNameFirstName = null;
        FullName = null;
        FirstName = null;
        PickupPersonName = null;
        OrderItemsCount = null;
        PickUpEmail = null;
        // The lists start empty rather than null, so the AddRange calls in UpdateOrderStatus work
        // on an order made here.
        OrderItems = new List<GeneralOrderItem>();
        ApparelAndAccessoryItems = new List<GeneralOrderItem>();
        CommunityEdItems = new List<GeneralOrderItem>();
        FundraiserItems = new List<GeneralOrderItem>();
        EventItems = new List<GeneralOrderItem>();
    }

    /// <summary>
    /// Maps one query row to header fields by column name, so the queries must alias their columns
    /// to these names, e.g. DateBought, Status, PickupPerson, Email and PaymentTransactionID. Items
    /// are not read here. The lists start empty, and the loaders fill them afterwards.
    /// </summary>
    public GeneralOrder(DataRow row)
    {
        OrderID = row.GetStringSafe("OrderID");
        UserID = row.GetStringSafe("UserID");
        UserEmail = row.GetStringSafe("UserEmail");
        // The single-order query aliases gso.UserPhoneNumber to this name. The list query does not
        // select it.
        UserPhone = row.GetStringSafe("UserPhoneNumber");
        TransactionID = row.GetStringSafe("PaymentTransactionID");
        OrderDate = row.GetStringSafe("DateBought");
        OrderStatus = row.GetStringSafe("Status");
        PaymentStatus = row.GetStringSafe("PaymentStatus");
        // ChargeAmount has already been divided by 100 in SQL, so it is in whole currency units.
        TotalCost = row.GetStringSafe("ChargeAmount");
        Subtotal = row.GetStringSafe("SubTotal");
        Taxes = row.GetStringSafe("Tax");
        ServiceFee = row.GetStringSafe("ServiceFee");
        RefundAmount = row.GetStringSafe("RefundAmount");
        OrderTotal = row.GetStringSafe("OrderTotal");
        FullName = row.GetStringSafe("FullName");
        FirstName = row.GetStringSafe("FirstName");
        LastNameFirstName = row.GetStringSafe("LastNameFirstName");
        PickupPersonName = row.GetStringSafe("PickupPerson");
        // Email is the alias the queries give to gso.PickupEmail.
        PickUpEmail = row.GetStringSafe("Email");
        Comments = row.GetStringSafe("Comments");
        PaymentLastFour = row.GetStringSafe("Comments");
        PaymentCardType = row.GetStringSafe("Comments");
        PaymentCardImage = row.GetStringSafe("Comments");

        // Both loaders replace these lists after construction: LoadSingleGeneralOrder replaces all
        // five, and LoadGeneralOrders replaces only OrderItems.
        OrderItems = new List<GeneralOrderItem>();
        ApparelAndAccessoryItems = new List<GeneralOrderItem>();
        CommunityEdItems = new List<GeneralOrderItem>();
        FundraiserItems = new List<GeneralOrderItem>();
        EventItems = new List<GeneralOrderItem>();
        // No query in this class selects an OrderItemsCount column. Both loaders overwrite this
        // value after they attach items.
        OrderItemsCount = row.GetStringSafe("OrderItemsCount");

        // Only the single-order query produces these two columns, from its status-log subquery.
        LastUpdatedDate = row.GetStringSafe("LastUpdatedDate");
        LastUpdatedTime = row.GetStringSafe("LastUpdatedTime");
    }

    /// <summary>
    /// Sets fields directly from the arguments. UserEmail, UserPhone, RefundAmount, PaymentStatus
    /// and the four category lists are left unset, so the category lists must be assigned before
    /// UpdateOrderStatus runs, because AddRange throws on a null list.
    /// </summary>
    public GeneralOrder(string orderID, string userID, string transactionID, string paymentLastFour, string paymentCardImage, string paymentCardType, string orderDate, string comments, string totalCost, string subtotal, string taxes, string serviceFee, string orderTotal, string orderStatus, string lastNameFirstName, string fullName, string firstName, string pickupPersonName, string orderItemsCount, string email, List<GeneralOrderItem> orderItems)
    {
        OrderID = orderID;
        UserID = userID;
        TransactionID = transactionID;
        PaymentLastFour = paymentLastFour;
        PaymentCardImage = paymentCardImage;
        PaymentCardType = paymentCardType;
        OrderDate = orderDate;
        Comments = comments;
        TotalCost = totalCost;
        Subtotal = subtotal;
        Taxes = taxes;
        ServiceFee = serviceFee;
        OrderTotal = orderTotal;
        OrderStatus = orderStatus;
        LastNameFirstName = lastNameFirstName;
        FullName = fullName;
        FirstName = firstName;
        PickupPersonName = pickupPersonName;
        OrderItemsCount = orderItemsCount;
        // The caller's list object is stored itself, not copied, so later changes to that list
        // show up in this order.
        OrderItems = orderItems;
        PickUpEmail = email;
    }

    /// <summary>
    /// Maps an upper-case card type to an icon file name, e.g. "AMEX" gives "amex.svg". Matching is
    /// case-sensitive, so callers upper-case the type first.
    /// </summary>
    public static string GetPaymentMethodIcon(string methodType)
    {
        // The switch has no default branch, so any unmatched value, including null or lowercase
        // text such as "amex", keeps this preset icon.
        string cardImage = "visa.svg";
        switch (methodType)
        {
            case "VISA":
                cardImage = "visa.svg";
                break;
            case "AMEX":
                cardImage = "amex.svg";
                break;
            case "DISCOVER":
                cardImage = "discover.svg";
                break;
            case "MASTERCARD":
                cardImage = "mastercard.svg";
                break;
            // This is the only case that returns a PNG instead of an SVG.
            case "BANK_ACCOUNT":
                cardImage = "bank_account.png";
                break;
        }
        return cardImage;
    }

    public static DataTable LoadUserOrderHistory(string userID)
    {
        // The user ID is escaped with MySqlHelper.EscapeString and quoted, and null is treated as
        // an empty ID. Because no limit is passed, every order of the user is returned.
        string sqlFilter = " gso.UserID = '" + MySqlHelper.EscapeString(userID ?? string.Empty) + "' ";
        string sqlLimit = "";
        return LoadUserOrderHistory(sqlFilter, sqlLimit);
    }

    /// <summary>
    /// Returns one row per order with its date, status text, totals, item count and a
    /// comma-separated list of thumbnail URLs. sqlFilter is placed directly after WHERE and
    /// sqlLimit after ORDER BY, so callers supply ready SQL fragments and sqlFilter must be
    /// non-empty. For inventory items the photo ranks as follows: a photo matching the line's
    /// ColorID first, then one with ColorID 9999, then any photo of the item. Within a rank, the
    /// lowest SortOrder wins, and NOT EXISTS drops every candidate that has a better one.
    /// </summary>
    public static DataTable LoadUserOrderHistory(string sqlFilter, string sqlLimit)
    {
        // The four item sources are reduced to one shape (OrderID, ItemSourceID, PhotoURL) and
        // left-joined to the orders, so an order without items still appears with ItemsCount 0.
        // GROUP_CONCAT orders its URLs by ItemSourceID. Inventory URLs end with the current time
        // in milliseconds, so each run yields a different URL. Photo example: an item ordered in
        // color 5 that has photos (color 5, sort 2) and (color 9999, sort 1) keeps the color 5
        // photo, because rank decides before SortOrder is compared.
        DataTable orders = DataAccess.RunSqlQuerywithDataTable($@"SELECT 
									gso.OrderID,
									DATE_FORMAT(gso.DateBought, '%c/%e/%Y') AS DateBought,
									CAST(gso.Status AS CHAR) AS Status,
									gso.OrderTotal,
									CAST((gst.ChargeAmount / 100) AS DECIMAL(10,2)) AS ChargeAmount,
									COUNT(x.ItemSourceID) AS ItemsCount,
									GROUP_CONCAT(x.PhotoURL ORDER BY x.ItemSourceID SEPARATOR ',') AS PhotoURLs
								FROM {"generalstore_orders"} gso
								LEFT JOIN {"generalstore_transactions"} gst 
										   ON gso.TransactionID = gst.PaymentTransactionID
								LEFT JOIN (
									-- Store items branch
									SELECT 
										gsod.OrderID,
										gsod.AutoSequenceID AS ItemSourceID,
										CONCAT('~/GetSpecificLogo.asmx/GetProductImage?photoID=', photo.PhotoID, 
											'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}&t=', UNIX_TIMESTAMP(NOW())*1000) AS PhotoURL
								    FROM {"generalstore_order_details"} gsod
									LEFT JOIN (
										SELECT chosen.AutoSequenceID, chosen.PhotoID
										FROM (
											-- Tier 1: Exact match
											SELECT gsod.AutoSequenceID, ip.PhotoID, 1 AS Priority, ip.SortOrder
											FROM {"generalstore_order_details"} gsod
											JOIN {"generalstore_item_photos"} ip
												ON ip.ItemID = gsod.ItemID AND ip.ColorID = gsod.ColorID
											UNION ALL
											-- Tier 2: AnyColor
											SELECT gsod.AutoSequenceID, ip.PhotoID, 2 AS Priority, ip.SortOrder
											FROM {"generalstore_order_details"} gsod
											JOIN {"generalstore_item_photos"} ip
												ON ip.ItemID = gsod.ItemID AND ip.ColorID = {9999}
											UNION ALL
											-- Tier 3: Any photo
											SELECT gsod.AutoSequenceID, ip.PhotoID, 3 AS Priority, ip.SortOrder
											FROM {"generalstore_order_details"} gsod
											JOIN {"generalstore_item_photos"} ip
												ON ip.ItemID = gsod.ItemID
										) AS chosen
										WHERE NOT EXISTS (
											SELECT 1
											FROM (
												SELECT gsod2.AutoSequenceID, ip2.PhotoID, 1 AS Priority, ip2.SortOrder
												FROM {"generalstore_order_details"} gsod2
												JOIN {"generalstore_item_photos"} ip2
													ON ip2.ItemID = gsod2.ItemID AND ip2.ColorID = gsod2.ColorID
												UNION ALL
												SELECT gsod2.AutoSequenceID, ip2.PhotoID, 2 AS Priority, ip2.SortOrder
												FROM {"generalstore_order_details"} gsod2
												JOIN {"generalstore_item_photos"} ip2
													ON ip2.ItemID = gsod2.ItemID AND ip2.ColorID = {9999}
												UNION ALL
												SELECT gsod2.AutoSequenceID, ip2.PhotoID, 3 AS Priority, ip2.SortOrder
												FROM {"generalstore_order_details"} gsod2
												JOIN {"generalstore_item_photos"} ip2
													ON ip2.ItemID = gsod2.ItemID
											) AS compare
											WHERE compare.AutoSequenceID = chosen.AutoSequenceID
											  AND (compare.Priority < chosen.Priority
											      OR (compare.Priority = chosen.Priority AND compare.SortOrder < chosen.SortOrder))
										)
									) AS photo ON photo.AutoSequenceID = gsod.AutoSequenceID

									UNION ALL

									-- Community Ed branch
									SELECT 
										dce.OrderID,
										dce.AutoSequenceID AS ItemSourceID,
										CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=', gce.CommunityEducationID,
											'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') AS PhotoURL
									FROM {"generalstore_order_details_community_education"} dce
									JOIN {"generalstore_community_education"} gce
										ON dce.CommunityEducationID = gce.CommunityEducationID

									UNION ALL

									-- Fundraiser branch
									SELECT
										gsf.OrderID,										
										gsf.FundraiserOrderID AS ItemSourceID,										
										CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=', gsf.FundraiserID,
											'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') AS PhotoURL
									FROM {"generalstore_order_details_fundraisers"} gsf

									UNION ALL

									-- Event branch
									SELECT
										gse.OrderID,
										gse.EventOrderID AS ItemSourceID,
										CONCAT( '~/GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=', gse.EventID,
											'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') AS PhotoURL
									FROM {"generalstore_order_details_events"} gse
									JOIN {"generalstore_event"} ge
										ON gse.EventID = ge.EventID
								) x ON gso.OrderID = x.OrderID
								WHERE {sqlFilter}
								GROUP BY gso.OrderID
								ORDER BY gso.DateBought DESC, gso.OrderID DESC
								{sqlLimit};
								");
        // Replaces each numeric Status with display text. The SQL CAST to CHAR makes Status a
        // string column, so it can hold the text that GetStatus returns.
        if (orders.Rows.Count > 0)
        {
            foreach (DataRow Row in orders.Rows)
            {
                // The code is parsed, mapped by OrderStatusClientFacingHelper and passed to
                // GetStatus as text, e.g. 14 becomes 0 and is looked up as "0". Convert.ToInt16
                // throws if Status is NULL or not a number.
                Row["Status"] = IxlaRex.GeneralStore.Detail.GetStatus(OrderStatusClientFacingHelper(Convert.ToInt16(Row["Status"])).ToString());
            }
        }
        return orders;
    }

    /// <summary>
    /// Used by the history load to collapse status codes before their display text is looked up. It
    /// returns every other code unchanged, e.g. 3 stays 3.
    /// </summary>
    public static int OrderStatusClientFacingHelper(short status)
    {
        switch (status)
        {
            // Codes 1 and 14 both map to 0, so they show the same text as status 0.
            case 1:
                return 0;
            case 14:
                return 0;
            default:
                return status;
        }
    }

    public static DataTable LoadUserOrderHistoryCount(string sqlFilter)
    {
        // Counts orders per user that match sqlFilter, which follows WHERE as is. Because of GROUP
        // BY UserID, a filter that spans several users returns one row per user, and a filter that
        // matches nothing returns no rows instead of a zero count.
        DataTable orders = DataAccess.RunSqlQuerywithDataTable("SELECT COUNT(gso.UserID) AS TotalOrderCount FROM generalstore_orders gso WHERE " + sqlFilter + " GROUP BY gso.UserID;");

        return orders;
    }

    /// <summary>
    /// Builds the detailed view of one order on the caller's connection in three steps: the header
    /// row, card details from the payment service, and then every item from the four detail sources
    /// sorted into category lists. When OrderID is not numeric, or no order row matches, it returns
    /// an order that carries only the given OrderID and empty lists, so callers never receive null.
    /// </summary>
    public static GeneralOrder LoadSingleGeneralOrder(string OrderID, MySqlConnection myConnection)
    {
        GeneralOrder newOrder = new GeneralOrder
        {
            OrderID = OrderID
        };

        // The numeric check guards the queries below, which place OrderID unquoted. long.TryParse
        // also accepts surrounding whitespace and a leading sign, e.g. " 42" passes.
        if (!long.TryParse(OrderID, out _))
        {
            return newOrder;
        }

        // The joins to order details and item photos can repeat the order's row, and GROUP BY
        // gso.OrderID folds those repeats back into one. The lul subquery takes the newest
        // UpdateDate per order from the status log and formats it as a date and as a 12-hour time.
        // ChargeAmount is divided from cents to two-decimal units.
        DataTable orders = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT gso.OrderID, Date_Format(gso.DateBought, '%c/%e/%Y') AS DateBought, CAST(gso.Status AS CHAR) AS Status, CAST(gso.PaymentStatus AS CHAR) AS PaymentStatus, CAST((gst.ChargeAmount /100) AS DECIMAL(10,2)) AS ChargeAmount, CONCAT(c.FirstName, ' ', c.LastName) AS FullName, c.FirstName, c.LastName, gso.UserEmail AS UserEmail, gso.UserPhoneNumber AS UserPhoneNumber, gso.PickupPerson, gso.PickupEmail AS Email, gso.UserID, gso.SubTotal, gso.Tax, gso.Servicefee, gso.OrderTotal, gst.PaymentTransactionID, DATE_FORMAT(lul.LastUpdate, '%m/%d/%y') AS LastUpdatedDate,DATE_FORMAT(lul.LastUpdate, '%l:%i %p') AS LastUpdatedTime FROM generalstore_orders gso LEFT JOIN Contacts c ON gso.UserID = c.FamRefNum LEFT JOIN generalstore_order_details gsod ON gso.OrderID = gsod.OrderID LEFT JOIN generalstore_item_photos gsip ON gsod.ItemID = gsip.ItemID AND gsod.ColorID = gsip.ColorID LEFT JOIN generalstore_transactions gst ON gso.TransactionID = gst.PaymentTransactionID LEFT JOIN (SELECT OrderID, MAX(UpdateDate) AS LastUpdate 		   FROM generalstore_order_status_log 		   GROUP BY OrderID) lul ON gso.OrderID = lul.OrderID WHERE gso.OrderID = " + OrderID + " GROUP BY gso.OrderID ORDER BY gso.DateBought DESC, gso.OrderID DESC;", myConnection);
        if (orders.Rows.Count > 0)
        {
            orders.Rows[0]["Status"] = orders.Rows[0]["Status"].ToString();
            newOrder = new GeneralOrder(orders.Rows[0]);

            // The payment settings are read on the same connection, and only their private_key is
            // used, for the transaction lookup below.
            ZENRETIXPayments.PaymentSettings conn = ZENRETIXPayments.LoadPaymentSettings(myConnection, TransactionType.StoreTransaction);
            // Card details are requested only when the order row has a transaction ID. Any
            // response other than OK leaves the three payment fields as the row constructor set
            // them.
            if (!string.IsNullOrEmpty(orders.Rows[0]["PaymentTransactionID"].ToString()) && ZENRETIXPayments.GetOneTransactionDetail(conn.private_key, orders.Rows[0]["PaymentTransactionID"].ToString(), myConnection, out string rspStr) == HttpStatusCode.OK)
            {
                // The response is parsed as dynamic JSON. If card_number or card_type is missing,
                // calling ToString on the null result throws at runtime.
                dynamic rslt = JsonConvert.DeserializeObject(rspStr);
                // Math.Max keeps the start index at zero for short values, e.g. "12" gives "*12",
                // while "XXXX1234" starts at index 4 and gives "*1234".
                newOrder.PaymentLastFour = "*" + rslt.card_number.ToString().Substring(Math.Max(0, rslt.card_number.ToString().Length - 4));
                newOrder.PaymentCardImage = GetPaymentMethodIcon(rslt.card_type.ToString().ToUpper());
                newOrder.PaymentCardType = rslt.card_type.ToString().ToUpper();
            }

            // Each branch produces the same columns in the same order so that UNION ALL can stack
            // them, and a column a branch lacks becomes NULL, '' or 0. Most text columns are cast
            // to utf8mb4 with a single collation so the branches combine. Inventory photos use the
            // same ranking as the history query and fall back to photoID 0. Community education
            // weekdays are joined by CONCAT_WS, which skips NULLs, so Monday and Wednesday give
            // "Mon, Wed". A fundraiser price of 0 falls back to CustomDonationPrice. GROUP BY
            // FundraiserOrderID folds the add-on rows into one line.
            DataTable orderItems = DataAccess_thread_safe.RunSqlQuerywithDataTable($@" SELECT 
											AutoSequenceID,
											ItemID,
											ItemCategoryID,
											Quantity,
											TotalCost,
											PerItemCost,
											Status,
											ItemName,
											Color,
											ColorID,
											Size,
											SizeID,
											ItemPhoto,
											IsCommunityEducation,
											InstructorName,
											DaysOfWeek,
											SessionID,
											Attendee,
											CancelationFee,
											HasCancellationFee,
											HasFeeDeadline,
											FeeDeadlineDays,
											SessionStartDate,
											SessionDate,
											SessionTime,
											Location,
											IsFundraiser,
											FundraiserID,
											FundraiserName,
											ProductID,
											ProductName,
											CustomMessage,
											AddOns,
											IsEvent,
											EventID,
											EventName,
											TierID,
											TierName,
											ReturnReason,
											ReturnComments,
											RefundAmount
										FROM
										(
											-- Store Items
											SELECT 
												gsod.AutoSequenceID,
												gsod.ItemID,
												CAST(gsii.CategoryID AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemCategoryID,
												gsod.Quantity,
												gsod.TotalCost,
												gsod.PerItemCost,
												CAST(gsod.Status AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Status,
												CAST(gsii.ItemName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemName,
												CAST(color.ColorName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Color,
												CAST(color.ColorID AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ColorID,
												CAST(size.SizeName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Size,
												CAST(size.SizeID AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SizeID,
												CAST(CONCAT('~/GetSpecificLogo.asmx/GetProductImage?photoID=', COALESCE(
													(SELECT ip.PhotoID
													 FROM {"generalstore_item_photos"} ip
													 WHERE ip.ItemID = gsod.ItemID
													 ORDER BY CASE
															  WHEN ip.ColorID = gsod.ColorID THEN 1
															  WHEN ip.ColorID = {9999} THEN 2
															  ELSE 3
															  END, ip.SortOrder
													 LIMIT 1), 0), 
													'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}&t=', UNIX_TIMESTAMP(NOW())*1000) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemPhoto,
												0 AS IsCommunityEducation,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS InstructorName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS DaysOfWeek,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) AS Attendee,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CancelationFee,
												0 AS HasCancellationFee,
												0 AS HasFeeDeadline,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FeeDeadlineDays,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionStartDate,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionDate,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionTime,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Location,
												0 AS IsFundraiser,
												NULL AS FundraiserID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FundraiserName,
												NULL AS ProductID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ProductName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CustomMessage,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS AddOns,
												0 AS IsEvent,
												NULL AS EventID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS EventName,
												NULL AS TierID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS TierName,
												CAST(gsod.ReturnReason AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnReason,
												CAST(gsod.ReturnComment AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnComments,
												CAST(gsod.RefundAmount AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS RefundAmount
											FROM {"generalstore_order_details"} gsod
											LEFT JOIN {"generalstore_inventory_items"} gsii ON gsod.ItemID = gsii.ItemID
											LEFT JOIN {"generalstore_sizes"} size ON gsod.SizeID = size.SizeID
											LEFT JOIN {"generalstore_colors"} color ON gsod.ColorID = color.ColorID
											WHERE gsod.OrderID = {OrderID}

											UNION ALL

											-- Community Education Items
											SELECT
												dce.AutoSequenceID,
												dce.CommunityEducationID AS ItemID,
												CAST({(int)GeneralStoreCategories.CommunityEducation} AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemCategoryID,
												1 AS Quantity,
												dce.Cost AS TotalCost,
												dce.Cost AS PerItemCost,
												CAST(dce.Status AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Status,
												CAST(gce.CommunityEducationName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemName,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Color,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ColorID,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Size,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SizeID,
												CAST(CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=', gce.CommunityEducationID,
													'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemPhoto,
												1 AS IsCommunityEducation,
												CAST(CONCAT(instr.FirstName, ' ', instr.LastName) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS InstructorName,
												CAST(CONCAT_WS(', ',
													CASE WHEN sess.IsSunday=1 THEN 'Sun' END,
													CASE WHEN sess.IsMonday=1 THEN 'Mon' END,
													CASE WHEN sess.IsTuesday=1 THEN 'Tue' END,
													CASE WHEN sess.IsWednesday=1 THEN 'Wed' END,
													CASE WHEN sess.IsThursday=1 THEN 'Thu' END,
													CASE WHEN sess.IsFriday=1 THEN 'Fri' END,
													CASE WHEN sess.IsSaturday=1 THEN 'Sat' END
												) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS DaysOfWeek,
												CAST(dce.SessionID AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionID,
												CAST(CASE 
														WHEN dce.StoreFamilyMemberID = 0 THEN
															CONCAT(c.FirstName, ' ', c.LastName)
														ELSE
															CONCAT(ch.FirstName, ' ', ch.LastName)
														END
												AS CHAR CHARACTER SET UTF8MB4
												) AS Attendee,
												CAST(gce.CancellationFee AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CancelationFee,
												gce.HasCancellationFee AS HasCancellationFee,
												gce.FeeDeadline AS HasFeeDeadline,
												CAST(gce.FeeDeadlineDays AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FeeDeadlineDays,
												CAST(sess.StartDate AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionStartDate,
												CAST( CASE
														WHEN DATE(sess.StartDate) = DATE(sess.EndDate) THEN
															DATE_FORMAT(sess.StartDate, '%b %e')
														ELSE
															CONCAT( DATE_FORMAT(sess.StartDate, '%b %e'), ' - ', DATE_FORMAT(sess.EndDate, '%b %e') )
														END AS CHAR CHARACTER SET utf8mb4 ) COLLATE utf8mb4_unicode_ci AS SessionDate,
												CAST(CONCAT(LOWER(DATE_FORMAT(sess.StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(sess.EndDate, '%l:%i %p'))) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionTime,	
												CAST(CONCAT_WS('<br>', loc.Address1, NULLIF(loc.Address2,''), CONCAT(loc.City,' ',loc.State,' ',loc.Zip)) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Location,
												0 AS IsFundraiser,
												NULL AS FundraiserID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FundraiserName,
												NULL AS ProductID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ProductName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CustomMessage,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS AddOns,
												0 AS IsEvent,
												NULL AS EventID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS EventName,
												NULL AS TierID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS TierName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnReason,
												CAST(dce.ReturnComment AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnComments, 
												CAST(dce.RefundAmount AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS RefundAmount
											FROM {"generalstore_order_details_community_education"} dce
											JOIN {"generalstore_community_education"} gce ON dce.CommunityEducationID = gce.CommunityEducationID
											LEFT JOIN {"generalstore_community_education_instructors"} instr ON gce.InstructorID = instr.InstructorID
											LEFT JOIN {"generalstore_community_education_sessions"} sess ON dce.SessionID = sess.SessionID
											LEFT JOIN {"generalstore_community_education_locations"} loc ON gce.LocationID = loc.LocationID
											LEFT JOIN {"Contacts"} c ON dce.FamRefNum = c.FamRefNum 
											LEFT JOIN {"generalstore_users_children"} ch ON dce.StoreFamilyMemberID = ch.AutoSequenceID
											WHERE dce.OrderID = {OrderID}

											UNION ALL

											-- Fundraiser Items
											SELECT
												fso.FundraiserOrderID AS AutoSequenceID,
												fso.FundraiserID AS ItemID,
												CAST({(int)GeneralStoreCategories.Fundraisers} AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemCategoryID,
												fso.Quantity,
												COALESCE(NULLIF(fso.TotalProductPrice, 0),fso.CustomDonationPrice) AS TotalCost,
												COALESCE(NULLIF(fso.TotalProductPrice, 0),fso.CustomDonationPrice) AS PerItemCost,
												CAST(fso.Status AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Status,
												CAST(CASE WHEN fsp.ProductName IS NOT NULL THEN fsp.ProductName ELSE ff.FundraiserName END AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemName,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Color,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ColorID,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Size,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SizeID,
												CAST(
													CASE WHEN fsp.ProductID IS NOT NULL 
														THEN CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreFundraiserProductImage?id=',fsp.ProductID,
															'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') 
													ELSE 
													CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=',fso.FundraiserID,
															'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') END AS CHAR CHARACTER SET utf8mb4
												) COLLATE utf8mb4_unicode_ci AS ItemPhoto,
												0 AS IsCommunityEducation,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS InstructorName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS DaysOfWeek,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionID,
												CAST(NULL AS CHAR CHARACTER SET UTF8MB4) AS Attendee,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CancelationFee,
												0 AS HasCancellationFee,
												0 AS HasFeeDeadline,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FeeDeadlineDays,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionStartDate,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionDate,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionTime,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Location,
												1 AS IsFundraiser,
												fso.FundraiserID,
												CAST(ff.FundraiserName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FundraiserName,
												fso.ProductID,
												CAST(fsp.ProductName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ProductName,
												CAST(fso.CustomMessage AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CustomMessage,
												CAST(GROUP_CONCAT(fpao.Name SEPARATOR ', ') AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS AddOns,
												0 AS IsEvent,
												NULL AS EventID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS EventName,
												NULL AS TierID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS TierName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnReason,
												CAST(fso.ReturnComment AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnComments, 
												CAST(fso.RefundAmount AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS RefundAmount
											FROM {"generalstore_order_details_fundraisers"} fso
											LEFT JOIN {"generalstore_fundraiser"} ff ON fso.FundraiserID = ff.FundraiserID
											LEFT JOIN {"generalstore_fundraiser_products"} fsp ON fso.ProductID = fsp.ProductID
											LEFT JOIN {"generalstore_order_details_fundraisers_product_add_ons"} fspa
												ON fspa.OrderID = fso.OrderID AND fspa.FundraiserOrderID = fso.FundraiserOrderID AND fspa.FundraiserID = fso.FundraiserID
											LEFT JOIN {"generalstore_fundraiser_product_add_ons"} fpao ON fpao.AddOnID = fspa.AddOnID
											WHERE fso.OrderID = {OrderID}
											GROUP BY fso.FundraiserOrderID

											UNION ALL

											-- Event Items
											SELECT
												deo.EventOrderID AS AutoSequenceID,
												deo.EventID AS ItemID,
												CAST({(int)GeneralStoreCategories.Events} AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemCategoryID,
												deo.Quantity,
												deo.TotalTicketCost AS TotalCost,
												deo.PerTicketCost AS PerItemCost,
												CAST(deo.Status AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Status,
												CAST(ge.EventName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemName,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Color,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ColorID,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Size,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SizeID,
												CAST(CONCAT('~/GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=', ge.EventID,
													'&width={ProductImageSizes.Thumb.Width}&height={ProductImageSizes.Thumb.Height}') AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ItemPhoto,
												0 AS IsCommunityEducation,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS InstructorName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS DaysOfWeek,
												CAST('' AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionID,
												CAST(NULL AS CHAR CHARACTER SET UTF8MB4) AS Attendee,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CancelationFee,
												0 AS HasCancellationFee,
												0 AS HasFeeDeadline,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FeeDeadlineDays,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionStartDate,
												CAST( CASE
														WHEN DATE(ge.StartDate) = DATE(ge.EndDate) THEN
															DATE_FORMAT(ge.StartDate, '%a, %b %e')
														ELSE
															CONCAT( DATE_FORMAT(ge.StartDate, '%a, %b %e'), ' - ', DATE_FORMAT(ge.EndDate, '%a, %b %e') )
														END AS CHAR CHARACTER SET utf8mb4 ) COLLATE utf8mb4_unicode_ci AS SessionDate,
												CAST(CONCAT(LOWER(DATE_FORMAT(ge.StartDate, '%l:%i %p')), ' - ', LOWER(DATE_FORMAT(ge.EndDate, '%l:%i %p'))) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS SessionTime,
												CAST(CONCAT_WS('<br>', loc.Address1, NULLIF(loc.Address2,''), CONCAT(loc.City,' ',loc.State,' ',loc.Zip)) AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS Location,
												0 AS IsFundraiser,
												NULL AS FundraiserID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS FundraiserName,
												NULL AS ProductID,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ProductName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS CustomMessage,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS AddOns,
												1 AS IsEvent,
												deo.EventID,
												CAST(ge.EventName AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS EventName,
												deo.TierID,
												CAST(ett.Name AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS TierName,
												CAST(NULL AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnReason,
												CAST(deo.ReturnComment AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS ReturnComments,
												CAST(deo.RefundAmount AS CHAR CHARACTER SET utf8mb4) COLLATE utf8mb4_unicode_ci AS RefundAmount
											FROM {"generalstore_order_details_events"}  deo
											JOIN {"generalstore_event"} ge ON deo.EventID = ge.EventID
											LEFT JOIN {"generalstore_event_ticket_tiers"} ett ON deo.TierID = ett.TierID
											LEFT JOIN {"generalstore_event_locations"} loc ON loc.LocationID = ge.LocationID
											WHERE deo.OrderID = {OrderID}) u;", myConnection);

            // The count covers the stacked rows, so each fundraiser line counts once however many
            // add-ons it has.
            newOrder.OrderItemsCount = orderItems.Rows.Count.ToString();
            newOrder.ApparelAndAccessoryItems = new List<GeneralOrderItem>();
            newOrder.CommunityEdItems = new List<GeneralOrderItem>();
            newOrder.FundraiserItems = new List<GeneralOrderItem>();
            newOrder.EventItems = new List<GeneralOrderItem>();
            newOrder.OrderItems = new List<GeneralOrderItem>();

            // With no item rows the loop and the refund total are skipped, and RefundAmount stays
            // as the header row left it.
            if (orderItems.Rows.Count > 0)
            {
                // Running total of refunded money. An amount that fails to parse adds nothing.
                decimal refundAmount = 0;
                foreach (DataRow itemRow in orderItems.Rows)
                {
                    // The item query does not select OrderID or the order status, so both are
                    // copied from the parent order onto each item.
                    GeneralOrderItem newOrderItem = new GeneralOrderItem(itemRow);
                    newOrderItem.OrderID = newOrder.OrderID;
                    newOrderItem.OrderStatus = newOrder.OrderStatus;
					decimal itemRefundAmount = 0;
					// Status is compared as text with the enum's integer value, which works
					// because the item query casts Status to CHAR. Example: a Returned item with
					// 5.00, a Refunded item with 2.50 and a Fulfilled item with 9.00 give a total
					// of 7.50.
					if (newOrderItem.Status == ((int)GeneralStoreStatus.Returned).ToString() || newOrderItem.Status == ((int)GeneralStoreStatus.Refunded).ToString())
					{
						if (decimal.TryParse(newOrderItem.ReturnAmount, out itemRefundAmount))
						{
							refundAmount += itemRefundAmount;
						}
					}

                    // The flags are checked in a fixed order, so each item lands in exactly one
                    // category list. An item with none of the three flags goes to apparel and
                    // accessories.
                    if (newOrderItem.IsCommunityEducation)
                    {
                        newOrder.CommunityEdItems.Add(newOrderItem);
                    }
                    else if (newOrderItem.IsFundraiser)
                    {
                        newOrder.FundraiserItems.Add(newOrderItem);
                    }
                    else if (newOrderItem.IsEvent)
                    {
                        newOrder.EventItems.Add(newOrderItem);
                    }
                    else
                    {
                        newOrder.ApparelAndAccessoryItems.Add(newOrderItem);
                    }
                    // Every item is also added here, so OrderItems holds all items of the four
                    // category lists.
                    newOrder.OrderItems.Add(newOrderItem);
                }
                // Formatted with two decimals, e.g. 7.5 becomes "7.50".
                newOrder.RefundAmount = refundAmount.ToString("0.00");
            }
        }

        return newOrder;
    }


    /// <summary>
    /// Loads every order matching orderSqlFilter together with its items, using two database
    /// queries in total: one for the headers and one for all items of those orders, which are then
    /// matched to each order in memory. orderSqlFilter is inserted after the joins, so it must
    /// carry its own WHERE keyword, or be empty to load every order. Card details are fetched one
    /// transaction at a time, and only when loadTransactionDetails is true.
    /// </summary>
    public static List<GeneralOrder> LoadGeneralOrders(string orderSqlFilter, bool loadTransactionDetails = false)
    {
        List<GeneralOrder> generalOrders = new List<GeneralOrder>();

        //Load Orders
        DataTable orders = DataAccess.RunSqlQuerywithDataTable($@"SELECT 
										gso.OrderID,
										DATE_FORMAT(gso.DateBought, '%c/%e/%Y') AS DateBought,
										CAST(gso.Status AS CHAR) AS Status,
										CAST((gst.ChargeAmount / 100) AS DECIMAL(10,2)) AS ChargeAmount,
										gso.UserID,
										CONCAT(c.LastName, ', ', c.FirstName) AS LastNameFirstName,
										CONCAT(c.FirstName, ' ', c.LastName) AS FullName,
										c.FirstName,
										c.LastName,
										gso.PickupPerson,
										gso.PickupEmail AS Email,
										gso.SubTotal,
										gso.Tax,
										gso.ServiceFee,
										gso.OrderTotal,
										gso.RefundTotal AS RefundAmount, 
										gst.PaymentTransactionID
									FROM generalstore_orders gso
									LEFT JOIN Contacts c 
										ON gso.UserID = c.FamRefNum
									LEFT JOIN generalstore_transactions gst 
										ON gso.TransactionID = gst.PaymentTransactionID
									{orderSqlFilter}
									GROUP BY gso.OrderID
									ORDER BY gso.DateBought DESC, gso.OrderID DESC;");
        // The item query needs at least one ID for its IN list. Its inventory branch takes the
        // lowest-SortOrder photo matching the line's color, then one with color 9999, then any
        // photo, joining each fallback only when the earlier ones found none. Community education
        // and fundraiser rows get the fixed status text 'Completed', and fundraiser rows get no
        // photo.
        if (orders.Rows.Count > 0)
        {

            //Load all orders related items
            string orderIdList = string.Join(",", orders.AsEnumerable().Select(r => r["OrderID"].ToString()));

            //LoadItems
            DataTable allOrderItems = DataAccess.RunSqlQuerywithDataTable($@" SELECT 
									AutoSequenceID,
									OrderID,
									ItemID,
									PhotoID,
									Quantity,
									TotalCost,
									PerItemCost,
									Status,
									ItemName,
									Color,
									Size
								FROM (
									-- Inventory items
									SELECT 
										gsod.AutoSequenceID,
										gsod.OrderID,
										gsod.ItemID,
										COALESCE(ip1.PhotoID, ip2.PhotoID, ip3.PhotoID) AS PhotoID,
										gsod.Quantity,
										gsod.TotalCost,
										gsod.PerItemCost,
										CAST(gsod.Status AS CHAR) AS Status,
										gsii.ItemName,
										color.ColorName AS Color,
										size.Sizename AS Size
									FROM {"generalstore_order_details"} gsod
									LEFT JOIN {"generalstore_inventory_items"} gsii ON gsii.ItemID = gsod.ItemID
									LEFT JOIN {"generalstore_sizes"} size ON gsod.SizeID = size.SizeID
									LEFT JOIN {"generalstore_colors"} color ON gsod.ColorID = color.ColorID
									LEFT JOIN (
										SELECT ip1.ItemID, ip1.ColorID, ip1.PhotoID
										FROM {"generalstore_item_photos"} ip1
										INNER JOIN (
											SELECT ItemID, ColorID, MIN(SortOrder) AS MinSortOrder
											FROM {"generalstore_item_photos"}
											GROUP BY ItemID, ColorID
										) min1 ON ip1.ItemID = min1.ItemID AND ip1.ColorID = min1.ColorID AND ip1.SortOrder = min1.MinSortOrder
									) ip1 ON ip1.ItemID = gsod.ItemID AND ip1.ColorID = gsod.ColorID
									LEFT JOIN (
										SELECT ip2.ItemID, ip2.PhotoID
										FROM {"generalstore_item_photos"} ip2
										WHERE ip2.ColorID = {9999}
										  AND ip2.SortOrder = (
											  SELECT MIN(SortOrder)
											  FROM {"generalstore_item_photos"}
											  WHERE ItemID = ip2.ItemID AND ColorID = {9999}
										  )
									) ip2 ON ip2.ItemID = gsod.ItemID AND ip1.PhotoID IS NULL
									LEFT JOIN (
										SELECT ip3.ItemID, ip3.PhotoID
										FROM {"generalstore_item_photos"} ip3
										INNER JOIN (
											SELECT ItemID, MIN(SortOrder) AS MinSortOrder
											FROM {"generalstore_item_photos"}
											GROUP BY ItemID
										) min3 ON ip3.ItemID = min3.ItemID AND ip3.SortOrder = min3.MinSortOrder
									) ip3 ON ip3.ItemID = gsod.ItemID AND ip1.PhotoID IS NULL AND ip2.PhotoID IS NULL
									WHERE gsod.OrderID IN ({orderIdList})

									UNION ALL

									-- Community Education items
									SELECT 
										gsodce.AutoSequenceID,
										gsodce.OrderID,
										gsodce.CommunityEducationID AS ItemID,
										gsce.CommunityEducationImage AS PhotoID,
										1 AS Quantity,
										gsodce.Cost AS TotalCost,
										gsodce.Cost AS PerItemCost,
										'Completed' AS Status,
										gsce.CommunityEducationName AS ItemName,
										NULL AS Color,
										NULL AS Size
									FROM {"generalstore_order_details_community_education"} gsodce
									LEFT JOIN {"generalstore_community_education"} gsce 
										ON gsce.CommunityEducationID = gsodce.CommunityEducationID
									WHERE gsodce.OrderID IN ({orderIdList})

									UNION ALL

									-- Fundraiser items
									SELECT 
										fso.FundraiserOrderID AS AutoSequenceID,
										fso.OrderID,
										fso.FundraiserID AS ItemID,
										NULL AS PhotoID,
										fso.Quantity,
										COALESCE(NULLIF(fso.TotalProductPrice, 0), fso.CustomDonationPrice) AS TotalCost,
										COALESCE(NULLIF(fso.ProductPricePerItem, 0), fso.CustomDonationPrice) AS PerItemCost,
										'Completed' AS Status,
										fsp.ProductName AS ItemName,
										NULL AS Color,
										NULL AS Size
									FROM {"generalstore_order_details_fundraisers"} fso
									LEFT JOIN {"generalstore_fundraiser_products"} fsp 
										ON fso.ProductID = fsp.ProductID
									WHERE fso.OrderID IN ({orderIdList})
									
									UNION ALL 

									-- Event items
									SELECT 
										deo.EventOrderID AS AutoSequenceID,
										deo.OrderID,
										deo.EventID AS ItemID,
										ge.EventImage AS PhotoID,
										deo.Quantity,
										deo.TotalTicketCost AS TotalCost,
										deo.PerTicketCost AS PerItemCost,
										CAST(deo.Status AS CHAR CHARACTER SET utf8mb4)
											COLLATE utf8mb4_general_ci AS Status,
										ge.EventName COLLATE utf8mb4_general_ci AS ItemName,
										CAST(NULL AS CHAR CHARACTER SET utf8mb4)
											COLLATE utf8mb4_general_ci AS Color,
										CAST(NULL AS CHAR CHARACTER SET utf8mb4)
											COLLATE utf8mb4_general_ci AS Size
									FROM {"generalstore_order_details_events"} deo
									JOIN {"generalstore_event"} ge
										ON deo.EventID = ge.EventID
									WHERE deo.OrderID IN ({orderIdList})
								) x;");


            // One connection object serves both the settings load and every transaction lookup in
            // the loop. The settings are loaded before loadTransactionDetails is checked.
            MySqlConnection paymentConnection = new MySqlConnection(DataAccess.ConnectionString());
            ZENRETIXPayments.PaymentSettings conn = ZENRETIXPayments.LoadPaymentSettings(paymentConnection, TransactionType.StoreTransaction);
            foreach (DataRow row in orders.Rows)
            {
                // The row fills the header fields. The category lists stay empty, because this
                // method fills only OrderItems.
                GeneralOrder newOrder = new GeneralOrder(row);

                // A lookup needs both a transaction ID and a caller that asked for details.
                if (!String.IsNullOrEmpty(newOrder.TransactionID) & loadTransactionDetails)
                {
                    // A response other than OK leaves the payment fields as the row constructor
                    // set them.
                    HttpStatusCode transSuccess = ZENRETIXPayments.GetOneTransactionDetail(conn.private_key, newOrder.TransactionID, paymentConnection, out string rspStr);
                    if (transSuccess == HttpStatusCode.OK)
                    {
                        dynamic rslt = JsonConvert.DeserializeObject(rspStr);
                        // Same masking as LoadSingleGeneralOrder: an asterisk plus up to the last
                        // four characters of the card number.
                        newOrder.PaymentLastFour = "*" + rslt.card_number.ToString().Substring(Math.Max(0, rslt.card_number.ToString().Length - 4));
                        newOrder.PaymentCardImage = GetPaymentMethodIcon(rslt.card_type.ToString().ToUpper());
                        newOrder.PaymentCardType = rslt.card_type.ToString().ToUpper();
                    }

                }

                // Filter items for the current order
                DataRow[] itemsForOrder = allOrderItems.Select($"OrderID = '{newOrder.OrderID}'");
                // DataTable.Select compares OrderID as quoted text against the batched item rows,
                // and each matching row becomes a GeneralOrderItem. An order with no items gets an
                // empty list.
                newOrder.OrderItems = itemsForOrder.Select(itemRow => new GeneralOrderItem(itemRow)).ToList();

                // Item count as text, e.g. three matched rows give "3".
                newOrder.OrderItemsCount = newOrder.OrderItems.Count.ToString();
                foreach (var item in newOrder.OrderItems)
                {
                    // Each item gets the parent OrderID. Unlike LoadSingleGeneralOrder, the order
                    // status is not copied onto the items here.
                    item.OrderID = newOrder.OrderID;
                }

                generalOrders.Add(newOrder);
            }
        }

        return generalOrders;
    }

    /// <summary>
    /// Finds orders that contain items matching an item number, a name fragment and item statuses
    /// within the chosen categories, and then loads those orders through LoadGeneralOrders. One
    /// SELECT of OrderIDs is built per category using only the filters that were given. The selects
    /// are joined with UNION ALL and grouped, so each OrderID appears once. If nothing matches, an
    /// empty list is returned and no orders are loaded.
    /// </summary>
    public static List<GeneralOrder> LoadGeneralOrdersByItems(string sql_where_order, List<string> statusFilter, int? itemNumber, List<IxlaRex.GeneralStore.Detail.GeneralStoreCategories> categories, string itemName)
    {
        // Null and empty are treated alike: every value of GeneralStoreCategories is searched. A
        // category with no case in the switches below adds no query.
        if (categories == null || categories.Count == 0)
        {
            categories = Enum.GetValues(typeof(IxlaRex.GeneralStore.Detail.GeneralStoreCategories))
                             .Cast<IxlaRex.GeneralStore.Detail.GeneralStoreCategories>()
                             .ToList();
        }

        // For each category: collect SQL queries
        List<string> categoryQueries = new List<string>();

        // The name is trimmed and escaped once and reused inside each category's LIKE pattern. A
        // blank name becomes null and adds no name filter.
        string safeItemName = string.IsNullOrWhiteSpace(itemName) ? null : MySqlHelper.EscapeString(itemName.Trim());

        foreach (var category in categories)
        {
            // Filters are rebuilt per category, because each category query uses its own table
            // aliases and columns.
            List<string> filters = new List<string>();
            // itemNumber is an int, so its value goes into the SQL unquoted.
            if (itemNumber != null)
            {
                switch (category)
                {
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel:
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories:
                        filters.Add($"gsod.ItemID = {itemNumber.Value}");
                        break;
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events:
                        filters.Add($"deo.EventID = {itemNumber.Value}");
                        break;
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.CommunityEducation:
                        filters.Add($"gsodce.CommunityEducationID = {itemNumber.Value}");
                        break;
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers:
                        // One number matches either the fundraiser or one of its products, e.g. 12
                        // matches FundraiserID 12 and ProductID 12 alike.
                        filters.Add($"(fso.FundraiserID = {itemNumber.Value} OR fso.ProductID = {itemNumber.Value})");
                        break;
                }
            }

            if (!string.IsNullOrWhiteSpace(safeItemName))
            {
                switch (category)
                {
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel:
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories:
                        filters.Add("gsii.ItemName LIKE '%" + safeItemName + "%'");
                        break;
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events:
                        filters.Add("ge.EventName LIKE '%" + safeItemName + "%'");
                        break;
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.CommunityEducation:
                        filters.Add("gsce.CommunityEducationName LIKE '%" + safeItemName + "%'");
                        break;
                    case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers:
                        // Fundraiser lines with ProductID 0 are matched on the fundraiser's name,
                        // and all other lines on the product's name.
                        filters.Add(@"(
                        (fso.ProductID = 0 AND gf.FundraiserName LIKE '%" + safeItemName + @"%')
                        OR
                        (fso.ProductID != 0 AND fsp.ProductName LIKE '%" + safeItemName + @"%')
                    )");
                        break;
                }
            }

            if (statusFilter != null && statusFilter.Count > 0)
            {
                // Each status is escaped and quoted, and null entries become empty strings. Status
                // is left unqualified, so it resolves against the tables of whichever category
                // query receives it.
                filters.Add("Status IN (" + string.Join(",", statusFilter.Select(s => "'" + MySqlHelper.EscapeString(s ?? string.Empty) + "'")) + ")");
            }

            // Filters are joined with AND, e.g. item 7 and status "3" for apparel give WHERE
            // gsod.ItemID = 7 AND Status IN ('3'). With no filters, the category query returns
            // every order that has an item of that category.
            string sql_where_item = filters.Count > 0 ? "WHERE " + string.Join(" AND ", filters) : "";

            // Add query for this category
            switch (category)
            {
                // Apparel and Accessories build the same query, so selecting both adds the same
                // select twice, and the outer GROUP BY removes the repeated IDs.
                case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel:
                case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories:
                    categoryQueries.Add($@"
                    SELECT gsod.OrderID
                    FROM {"generalstore_order_details"} gsod
                    INNER JOIN {"generalstore_inventory_items"} gsii
                        ON gsod.ItemID = gsii.ItemID
                    {sql_where_item}");
                    break;

                case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events:
                    categoryQueries.Add($@"
                    SELECT deo.OrderID
                    FROM {"generalstore_order_details_events"} deo
                    INNER JOIN {"generalstore_event"} ge
                        ON deo.EventID = ge.EventID
                    {sql_where_item}");
                    break;

                case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.CommunityEducation:
                    categoryQueries.Add($@"
                    SELECT gsodce.OrderID
                    FROM {"generalstore_order_details_community_education"} gsodce
                    INNER JOIN {"generalstore_community_education"} gsce
                        ON gsodce.CommunityEducationID = gsce.CommunityEducationID
                    {sql_where_item}");
                    break;

                // LEFT JOINs keep fundraiser lines that have no product row, so lines with
                // ProductID 0 can still match on the fundraiser name.
                case IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers:
                    categoryQueries.Add($@"
                    SELECT fso.OrderID
                    FROM {"generalstore_order_details_fundraisers"} fso
                    LEFT JOIN {"generalstore_fundraiser"} gf
                        ON fso.FundraiserID = gf.FundraiserID
                    LEFT JOIN {"generalstore_fundraiser_products"} fsp
                        ON fso.ProductID = fsp.ProductID
                    {sql_where_item}");
                    break;
            }
        }

        // Union all queries into one SQL statement
        DataTable orderIds = DataAccess.RunSqlQuerywithDataTable($@"
        SELECT x.OrderID
        FROM (
            {string.Join("\nUNION ALL\n", categoryQueries)}
        ) x
        GROUP BY x.OrderID;");

        // Returning here also keeps an empty IN () list out of the order query.
        if (orderIds.Rows.Count == 0)
            return new List<GeneralOrder>();

        // OrderIDs are joined as bare numbers, e.g. "12,15,20".
        string orderIdList = string.Join(",", orderIds.AsEnumerable().Select(r => r["OrderID"].ToString()));

        // A given sql_where_order must already start with WHERE, because the IN condition is
        // appended with AND, e.g. "WHERE gso.UserID = 5" becomes "WHERE gso.UserID = 5 AND
        // gso.OrderID IN (12,15)".
        string sql_where_order_final = string.IsNullOrEmpty(sql_where_order) ? "WHERE gso.OrderID IN (" + orderIdList + ")" : sql_where_order + " AND gso.OrderID IN (" + orderIdList + ")";

        // Return all orders with the items
        return LoadGeneralOrders(sql_where_order_final);
    }
    /// <summary>
    /// Takes a ready-made item WHERE clause and searches inventory order details only, then loads
    /// the matching orders with all their items. sql_where_item may refer to the gsod, gsii, size
    /// and color aliases, and it must include its own WHERE keyword.
    /// </summary>
    public static List<GeneralOrder> LoadGeneralOrdersByItems(string sql_where_order, string sql_where_item)
    {
        DataTable orderIds = DataAccess.RunSqlQuerywithDataTable($@" SELECT x.OrderID
									FROM (
										-- Inventory items
										SELECT gsod.OrderID
										FROM {"generalstore_order_details"} gsod
										LEFT JOIN {"generalstore_inventory_items"} gsii ON gsod.ItemID = gsii.ItemID
										LEFT JOIN {"generalstore_sizes"} size ON gsod.SizeID = size.SizeID
										LEFT JOIN {"generalstore_colors"} color ON gsod.ColorID = color.ColorID
										{sql_where_item}

										-- UNION ALL

										-- Community Education items
										-- SELECT gsodce.OrderID
										-- FROM generalstore_order_details_community_education gsodce
										-- LEFT JOIN generalstore_community_education gsce 
										-- 	ON gsce.CommunityEducationID = gsodce.CommunityEducationID
										-- {sql_where_item}

										-- UNION ALL

										-- Fundraiser items
										-- SELECT fso.OrderID
										-- FROM generalstore_order_details_fundraisers fso
										-- LEFT JOIN generalstore_fundraiser_products fsp 
										-- 	ON fso.ProductID = fsp.ProductID
										-- {sql_where_item}

										-- UNION ALL

										-- Event items
										-- SELECT deo.OrderID
										-- FROM generalstore_order_details_events deo
										-- LEFT JOIN generalstore_event ge
										-- 	ON deo.EventID = ge.EventID
										-- {sql_where_item}
									) x
									GROUP BY x.OrderID;");

        // No matching inventory line means no orders, and an empty list is returned.
        if (orderIds.Rows.Count == 0)
            return new List<GeneralOrder>();

        string orderIdList = string.Join(",", orderIds.AsEnumerable().Select(r => r["OrderID"].ToString()));

        // Uses the same combination rule as the other overload, so a given sql_where_order must
        // start with WHERE.
        string sql_where_order_final = string.IsNullOrEmpty(sql_where_order) ? "WHERE gso.OrderID IN (" + orderIdList + ")" : sql_where_order + " AND gso.OrderID IN (" + orderIdList + ")";

        // Return all orders with the items
        return LoadGeneralOrders(sql_where_order_final);
    }

    /// <summary>
    /// Recomputes an order's status from its items and writes it to generalstore_orders only when
    /// it differs, also setting OrderLastUpdateDate to NOW(). The order is read through
    /// LoadSingleGeneralOrder on the caller's connection, which also runs the payment lookup when
    /// there is a transaction ID. The UPDATE goes through DataAccess.RunNonQueryTransaction, which
    /// is not given that connection.
    /// </summary>
    public static void UpdateOrderStatusBasedOnItems(string OrderId, MySqlConnection myConnection)
    {
        // Blank or non-numeric IDs stop here, before OrderId is placed unquoted into the UPDATE.
        if (string.IsNullOrWhiteSpace(OrderId) || !long.TryParse(OrderId, out _))
        {
            return;
        }

        GeneralOrder order = LoadSingleGeneralOrder(OrderId, myConnection);

        // For a numeric ID with no order row, LoadSingleGeneralOrder returns an order with no
        // items and a null OrderStatus, so the derived status differs and the UPDATE runs but
        // matches no row.
        if (order is null || string.IsNullOrWhiteSpace(order.OrderID))
        {
            return;
        }

        // The enum is turned into its integer text, the same form as OrderStatus read from the
        // Status column, so the string comparison below compares like with like.
        string status = ((int)order.UpdateOrderStatus()).ToString();

        if (order.OrderStatus != status)
        {
            DataAccess.RunNonQueryTransaction($@"UPDATE generalstore_orders
								SET Status = {status}, OrderLastUpdateDate = NOW()
								WHERE OrderID = {OrderId};");

            // Only this local object is updated. Callers do not receive it.
            order.OrderStatus = status;
        }
    }

    /// <summary>
    /// Derives an order status from item statuses in this order of checks. Any Processing gives
    /// InProgress. Otherwise any ReadyForPickup or ReturnPending gives WaitingOnCustomer, any
    /// failure or CancelledPending gives NeedsReview, and all-finished gives Completed. Anything
    /// else, including no items, gives InProgress. Example: Fulfilled, Returned and ReadyForPickup
    /// give WaitingOnCustomer, because the earlier check wins. Only the four category lists are
    /// read, so an order from LoadGeneralOrders always derives InProgress.
    /// </summary>
    public GeneralStoreStatus UpdateOrderStatus()
    {
        var itemList = new List<GeneralOrderItem>();
        itemList.AddRange(ApparelAndAccessoryItems);
        itemList.AddRange(CommunityEdItems);
        itemList.AddRange(FundraiserItems);
        itemList.AddRange(EventItems);

        if (!itemList.Any())
            return GeneralStoreStatus.InProgress;

        // Each item Status must be integer text. int.Parse throws on null or non-numeric values,
        // while numbers outside the enum still cast without error.
        var statuses = itemList.Select(i => (GeneralStoreStatus)int.Parse(i.Status)).ToList();

        if (statuses.Any(s => s == GeneralStoreStatus.Processing))
            return GeneralStoreStatus.InProgress;

        if (statuses.Any(s =>
            s == GeneralStoreStatus.ReadyForPickup ||
            s == GeneralStoreStatus.ReturnPending))
            return GeneralStoreStatus.WaitingOnCustomer;

        if (statuses.Any(s =>
            s == GeneralStoreStatus.ReturnFailed ||
            s == GeneralStoreStatus.PaymentFailed ||
            s == GeneralStoreStatus.RefundFailed ||
            s == GeneralStoreStatus.CancelledPending))
            return GeneralStoreStatus.NeedsReview;

        // Every item must be in one of these six states. A single item in any state not named by
        // an earlier check, e.g. an undefined number, makes the order fall through to InProgress.
        if (statuses.All(s =>
            s == GeneralStoreStatus.Fulfilled ||
            s == GeneralStoreStatus.Returned ||
            s == GeneralStoreStatus.Refunded ||
            s == GeneralStoreStatus.RefundedPending ||
            s == GeneralStoreStatus.ReturnRejected ||
            s == GeneralStoreStatus.Cancelled))
            return GeneralStoreStatus.Completed;

        return GeneralStoreStatus.InProgress;
    }

    /// <summary>
    /// Collects every order that has at least one community education line, with no condition in
    /// this first query, and then narrows the result with sql_where_order inside LoadGeneralOrders.
    /// A given sql_where_order must start with WHERE.
    /// </summary>
    public static List<GeneralOrder> LoadGeneralOrdersByCommunityEducation(string sql_where_order)
    {
        // First, get all OrderIDs that match details
        DataTable orderIds = DataAccess.RunSqlQuerywithDataTable($@"SELECT gso.OrderID
						, odce.CommunityEducationID
						, ce.CommunityEducationName
						-- , odce.Quantity
						-- , odce.Cost
						-- gsod.PerItemCost
						-- , CAST(odce.Status AS CHAR) AS Status
						-- color.ColorName AS Color
						-- size.Sizename AS Size
						-- COALESCE(gsip.PhotoID, 0) AS PhotoID
						-- , s.SessionNumber
					FROM {"generalstore_orders"} gso JOIN {"generalstore_order_details_community_education"} odce ON gso.OrderID = odce.OrderID
					LEFT JOIN {"generalstore_community_education"} ce ON odce.CommunityEducationID = ce.CommunityEducationID
					-- LEFT JOIN generalstore_community_education_sessions s ON odce.CommunityEducationID = s.CommunityEducationID
					-- LEFT JOIN generalstore_community_education_session_dates sd ON s.SessionID = sd.SessionID
					GROUP BY gso.OrderID;");

        // An empty list is returned when no order has a community education line.
        if (orderIds.Rows.Count == 0)
            return new List<GeneralOrder>();

        string orderIdList = string.Join(",", orderIds.AsEnumerable().Select(r => r["OrderID"].ToString()));

        string sql_where_order_final = string.IsNullOrEmpty(sql_where_order) ? "WHERE gso.OrderID IN (" + orderIdList + ")" : sql_where_order + " AND gso.OrderID IN (" + orderIdList + ")";


        // The matching orders come back with items of every type, not only their community
        // education lines.
        return LoadGeneralOrders(sql_where_order_final);
    }

    /// <summary>
    /// Collects every order that has at least one fundraiser line. The add-on join can repeat an
    /// order's rows, and GROUP BY gso.OrderID folds them back to one ID each. The orders are then
    /// narrowed by sql_where_order, which must start with WHERE when given.
    /// </summary>
    public static List<GeneralOrder> LoadGeneralOrdersByFundraisers(string sql_where_order)
    {
        // First, get all OrderIDs that match details
        DataTable orderIds = DataAccess.RunSqlQuerywithDataTable($@"SELECT gso.OrderID
						, odf.FundraiserID
						, f.FundraiserName
						-- , odf.Quantity
						-- , odf.Cost
						-- gsod.PerItemCost
						-- , CAST(odf.Status AS CHAR) AS Status
						-- color.ColorName AS Color
						-- size.Sizename AS Size
						-- COALESCE(gsip.PhotoID, 0) AS PhotoID
						-- , s.SessionNumber
					FROM {"generalstore_orders"} gso JOIN {"generalstore_order_details_fundraisers"} odf ON gso.OrderID = odf.OrderID
					LEFT JOIN {"generalstore_order_details_fundraisers_product_add_ons"} odfa ON odf.OrderID = odfa.OrderID AND odf.FundraiserOrderID = odfa.FundraiserOrderID
					LEFT JOIN {"generalstore_fundraiser"} f ON odf.FundraiserID = f.FundraiserID
					-- LEFT JOIN generalstore_fundraiser_products fp ON f.FundraiserID = fp.FundraiserID
					GROUP BY gso.OrderID;");

        // An empty list is returned when no order has a fundraiser line.
        if (orderIds.Rows.Count == 0)
            return new List<GeneralOrder>();

        string orderIdList = string.Join(",", orderIds.AsEnumerable().Select(r => r["OrderID"].ToString()));

        string sql_where_order_final = string.IsNullOrEmpty(sql_where_order) ? "WHERE gso.OrderID IN (" + orderIdList + ")" : sql_where_order + " AND gso.OrderID IN (" + orderIdList + ")";

        // The matching orders come back with items of every type.
        return LoadGeneralOrders(sql_where_order_final);
    }

    /// <summary>
    /// Collects every order that has at least one event line, then narrows the orders with
    /// sql_where_order in LoadGeneralOrders, using the same WHERE rule as the other finders.
    /// </summary>
    public static List<GeneralOrder> LoadGeneralOrdersByEvents(string sql_where_order)
    {
        // First, get all OrderIDs that match details
        DataTable orderIds = DataAccess.RunSqlQuerywithDataTable($@"SELECT gso.OrderID
						, ode.EventID
						, e.EventName
						-- , ode.Quantity
						-- , ode.Cost
						-- gsod.PerItemCost
						-- , CAST(ode.Status AS CHAR) AS Status
						-- color.ColorName AS Color
						-- size.Sizename AS Size
						-- COALESCE(gsip.PhotoID, 0) AS PhotoID
						-- , s.SessionNumber
					FROM {"generalstore_orders"} gso JOIN {"generalstore_order_details_events"} ode ON gso.OrderID = ode.OrderID
					LEFT JOIN {"generalstore_event"} e ON ode.EventID = e.EventID
					GROUP BY gso.OrderID;");

        // An empty list is returned when no order has an event line.
        if (orderIds.Rows.Count == 0)
            return new List<GeneralOrder>();

        string orderIdList = string.Join(",", orderIds.AsEnumerable().Select(r => r["OrderID"].ToString()));

        string sql_where_order_final = string.IsNullOrEmpty(sql_where_order) ? "WHERE gso.OrderID IN (" + orderIdList + ")" : sql_where_order + " AND gso.OrderID IN (" + orderIdList + ")";

        // The matching orders come back with all their items, and no card details are loaded,
        // because the flag keeps its default of false.
        return LoadGeneralOrders(sql_where_order_final);
    }
}
