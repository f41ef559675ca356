/*
 * Turns the logged-in user's cart into a stored order for a given transaction ID. CreateOrder
 * reads amounts and contact details from page labels and inserts an order header row first,
 * because every later statement uses the identity it returns. It then walks the cart rows,
 * building detail inserts for each kind of item, adjusting stock for physical items, writing a
 * status log snapshot, and finally clearing the cart. btn_save_your_info_Click copies the chosen
 * email and phone into the labels that CreateOrder later reads. LoadUsersName fills the user name
 * fields from Contacts.
 */
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static GalmeNia.Common_thread_safe;
using static TelmeLio.DataAccess;

namespace General_Store
{
    public partial class Checkout : Page
    {
        /// <summary>
        /// Most inserts and deletes are gathered into strings and run as batches at fixed points.
        /// The status log query only finds detail rows that were inserted before it runs, and the
        /// cart is cleared only after the order summary has been loaded.
        /// </summary>
        protected void CreateOrder(string trasactionID)
        {
            // Table read and updated when stock for item, size and color rows is claimed below.
            string pricing_table = "generalstore_item_pricing";

            string userEmail = lbl_email.Text;
            string userPhoneNumber = lbl_phone.Text;
            // Pickup defaults to the default pickup person and the user's own email.
            string pickupPerson = lbl_default_pickup_person.Text;
            string pickupEmail = lbl_email.Text;
            // When the hidden field holds "0", the alternate first and last name are joined with a
            // space. An empty alternate email keeps the user's email as the pickup email.
            if (hdn_alt_pickup_person.Value == "0")
            {
                pickupPerson = txt_alt_FirstName.Text + " " + txt_alt_LastName.Text;
                if (txt_alt_Email.Text != "")
                {
                    pickupEmail = txt_alt_Email.Text;
                }
            }

            // Sets UserFirstName, UserLastName and UserEmail from the email label before the order
            // is written.
            LoadUsersName(lbl_email.Text);

            //Get Values
            double subTotalAmount = Double.Parse(lbl_subtotal_data.Text.Replace("$", ""), CultureInfo.InvariantCulture);
            // Amount labels are parsed after stripping "$" with invariant culture, so "$12.50"
            // gives 12.5. An empty fee label leaves the fee at 0, but other empty or non-numeric
            // labels throw on parse.
            string serviceFeeAmountRaw = lbl_convenience_fee_data.Text;
            double serviceFeeAmount = 0;
            if (lbl_convenience_fee_data.Text != "")
            {
                serviceFeeAmount = Double.Parse(serviceFeeAmountRaw.Replace("$", ""), CultureInfo.InvariantCulture);
            }
            double taxAmount = 0;
            // Tax is read only when the store charges tax; otherwise 0 is stored on the order.
            if (IxlaRex.GeneralStore.Configuration.StoreChargesTax())
            {
                taxAmount = Double.Parse(lbl_taxes_data.Text.Replace("$", ""), CultureInfo.InvariantCulture);
            }
            // The total is taken from the label as shown and is not recomputed from subtotal, fee
            // and tax.
            double totalAmount = Double.Parse(lbl_total_data.Text.Replace("$", ""), CultureInfo.InvariantCulture);

            // DateTime.Today carries no time part, so only the date is stored as DateBought.
            string todaysDate = ReformatDateForMySQL(DateTime.Today);

            //Grab Cart contents
            DataTable myData = IxlaRex.GeneralStore.Cart.LoadUserCartItems(logged_in_UserID, false);

            // The order stays fully digital only if no row has an ItemID and no fundraiser row has
            // a ProductID. The loop stops at the first such row, and an empty cart stays fully
            // digital.
            bool is_fully_digital = true;
            foreach (DataRow mdr in myData.Rows)
            {
                if (mdr["ItemID"] != DBNull.Value && mdr["ItemID"].ToString() != "")
                {
                    is_fully_digital = false;
                    break;
                }
                if (mdr["FundraiserID"] != DBNull.Value && mdr["FundraiserID"].ToString() != "" && mdr["ProductID"] != DBNull.Value && mdr["ProductID"].ToString() != "")
                {
                    is_fully_digital = false;
                    break;
                }
            }

            //Create Order & Get Identity
            int initial_order_status = 0;
            // The header is written with status 0 and delivery method 'pickup'. The returned
            // identity becomes the OrderID for every detail, log and status statement below.
            int orderID = RunInsertTranReturnIdentity($@"INSERT INTO generalstore_orders (UserID, UserEmail, UserPhoneNumber, TransactionID, DateBought, PickupPerson, PickupEmail, DeliveryMethod, Subtotal, Tax, Servicefee, OrderTotal, Comments, PaymentStatus, OrderLastUpdateDate, UpdateDate) VALUES({logged_in_UserID}, '{StringCleaner(userEmail)}', '{StringCleaner(userPhoneNumber)}', '{StringCleaner(trasactionID)}', '{todaysDate}', '{StringCleaner(pickupPerson)}', '{StringCleaner(pickupEmail)}', 'pickup', {subTotalAmount.ToString()}, {taxAmount.ToString()}, {serviceFeeAmount.ToString()}, {totalAmount.ToString()}, '', {initial_order_status.ToString()}, NOW(),NOW());");

            // Per-kind cart deletions are collected here and run together at the very end.
            string cartDeletionSqlEquals = "";

            //taking values from cart and generating the order item

            string orderDetailsInsertSql = "";

            // Each row goes to the first matching branch, checked in the order ItemID,
            // CommunityEducationID, FundraiserID, EventID. A row with none of these is skipped
            // entirely.
            foreach (DataRow dr in myData.Rows)
            {
                int orderQty = Convert.ToInt32(dr["Quantity"]);
                // The price is rounded to cents away from zero, so 4.125 becomes 4.13.
                double itemBasePrice = Math.Round(Convert.ToDouble(dr["Price"]), 2, MidpointRounding.AwayFromZero);

                if (dr["ItemID"] != DBNull.Value && dr["ItemID"].ToString() != "")
                {
                    cartDeletionSqlEquals += $" DELETE FROM generalstore_users_cart_apparel_accessories WHERE CartItemID = '{dr["CartItemID"]?.ToString()}' ; ";

                    // One detail row is written per unit, each with Quantity 1. An order of 3
                    // gives three rows, each priced at the per-item price.
                    for (int i = 0; i < orderQty; i++)
                    {
                        orderDetailsInsertSql += $"INSERT INTO generalstore_order_details (OrderID, ItemID, SizeID, ColorID, Email, TotalCost, PerItemCost, Quantity, Status, UpdateDate) VALUES({orderID.ToString()}, {dr["ItemID"]?.ToString()}, {dr["SizeID"]?.ToString()}, {dr["ColorID"]?.ToString()}, '{StringCleaner(lbl_email.Text)}', '{itemBasePrice.ToString()}', '{itemBasePrice.ToString()}', '1', '{1.ToString()}', NOW());";
                    }

                    //Claim the ordered quantity from the item pool
                    DataTable itemPool = RunSqlQuerywithDataTable($"SELECT Quantity, QuantitySold FROM {pricing_table} price WHERE ItemID = '{dr["ItemID"]?.ToString()}' AND (SizeID = '{dr["SizeID"]?.ToString()}' AND ColorID= '{dr["ColorID"]?.ToString()}');");

                    // Both counts start at 0, so if stock is lower than the ordered quantity, the
                    // remaining Quantity is written as 0 rather than a negative number.
                    int quantitySold = 0;
                    int quantityLeft = 0;

                    // Stock is touched only when a pricing row exists for this item, size and
                    // color. Example: stock 5, sold 10, ordering 2 writes Quantity 3 and
                    // QuantitySold 12. With stock 1, the same order writes Quantity 0 and
                    // QuantitySold 12.
                    if (itemPool.Rows.Count > 0)
                    {
                        quantitySold = Convert.ToInt32(itemPool.Rows[0]["QuantitySold"]) + orderQty;

                        if (Convert.ToInt32(itemPool.Rows[0]["Quantity"]) >= orderQty)
                        {
                            quantityLeft = Convert.ToInt32(itemPool.Rows[0]["Quantity"]) - orderQty;
                        }

                        // This update runs immediately for each row, before the batched detail
                        // inserts are executed.
                        RunNonQueryTransaction($" UPDATE { pricing_table } SET Quantity = '{quantityLeft}', QuantitySold = '{quantitySold}' WHERE ItemID = '{dr["ItemID"]?.ToString()}' AND (SizeID = '{dr["SizeID"]?.ToString()}' AND ColorID= '{dr["ColorID"]?.ToString()}'); ");
                    }
                }
                else if (dr["CommunityEducationID"] != DBNull.Value && dr["CommunityEducationID"].ToString() != "")
                {
                    cartDeletionSqlEquals += $" DELETE FROM generalstore_users_cart_community_education WHERE CartItemID = '{dr["CartItemID"]?.ToString()}' ; ";

                    // One detail row is written per attendee loaded for this cart item, each
                    // charged the full row price with status 13. The row's Quantity is not used
                    // here.
                    foreach (DataRow rowAttendee in IxlaRex.GeneralStore.Cart.LoadAttendeesForCommunityEdForCart(dr["UserID"].ToString(), dr["CartItemID"].ToString(), dr["CommunityEducationID"].ToString(), dr["SessionID"].ToString()).Rows)
                    {
                        orderDetailsInsertSql += $"INSERT INTO generalstore_order_details_community_education (OrderID, CommunityEducationID, SessionID, FamRefNum, StoreFamilyMemberID, Cost, Status, UpdateDate) VALUES({orderID.ToString()}, {rowAttendee["CommunityEducationID"]?.ToString()}, {rowAttendee["SessionID"]?.ToString()}, {rowAttendee["FamRefNum"]?.ToString()}, {rowAttendee["StoreFamilyMemberID"]?.ToString()}, {itemBasePrice.ToString()}, {13.ToString()}, NOW());";
                    }
                }
                else if (dr["FundraiserID"] != DBNull.Value && dr["FundraiserID"].ToString() != "")
                {
                    // Clearing cart to checkout items
                    cartDeletionSqlEquals += $" DELETE FROM generalstore_users_cart_fundraisers WHERE CartItemID = '{dr["CartItemID"]?.ToString()}' ; DELETE FROM generalstore_users_cart_fundraisers_product_add_ons WHERE CartItemID = {dr["CartItemID"]?.ToString()} ; ";
                    // Whether a product is attached decides how the price is split and whether
                    // add-ons are loaded.
                    bool has_product = (dr["ProductID"] != DBNull.Value && dr["ProductID"].ToString() != "");

                    // Get attributes
                    int productID = String.IsNullOrEmpty(dr["ProductID"]?.ToString()) ? 0 : Convert.ToInt32(dr["ProductID"]);
                    int fundraiserID = Convert.ToInt32(dr["FundraiserID"]);

                    double fundPerItemCost = 0;
                    double fundProdPrice = Math.Round(Convert.ToDouble(dr["FundraiserProductBasePrice"]), 2, MidpointRounding.AwayFromZero);

                    // Without a product, the row price is recorded as the custom donation, both
                    // product prices become 0, and the status is 13. Example: a donation row
                    // priced 25 stores CustomDonationPrice 25 and zero product prices. With a
                    // product, the donation is 0 and the status is 1.
                    int fundPostSaleStatus = 1;
                    if (!has_product)
                    {
                        fundPerItemCost = itemBasePrice;
                        fundProdPrice = 0;
                        itemBasePrice = 0;
                        fundPostSaleStatus = 13;
                    }

                    DataTable productAttributes = null;

                    if (has_product) {
                        // Add-ons are loaded once per cart row and then repeated for every unit
                        // below.
                        productAttributes = IxlaRex.GeneralStore.Cart.LoadAddOnsForFundraiserForCart(dr["UserID"].ToString(), dr["CartItemID"].ToString(), dr["FundraiserID"].ToString(), dr["ProductID"].ToString());
                    }

                    for (int i = 0; i < orderQty; i++)
                    {
                        // Each unit is inserted immediately so its identity can be used as the
                        // FundraiserOrderID on its add-on rows. These fundraiser rows therefore
                        // exist before the other batched details are run.
                        int fundraiserOrderID = RunInsertTranReturnIdentity($"INSERT INTO generalstore_order_details_fundraisers (OrderID, FundraiserID, ProductID, CustomMessage, CustomDonationPrice, ProductPricePerItem, TotalProductPrice, ProductBasePricePerItem, TotalProductBasePrice, Quantity, Status, UpdateDate) VALUES('{orderID.ToString()}', '{fundraiserID.ToString()}', '{productID.ToString()}', '{StringCleaner(dr["CustomMessage"]?.ToString() ?? "")}', '{fundPerItemCost.ToString()}', '{itemBasePrice.ToString()}', '{itemBasePrice.ToString()}', '{fundProdPrice.ToString()}', '{fundProdPrice.ToString()}', '1', {fundPostSaleStatus}, NOW());");

                        // Add-on rows multiply with units, so 2 units with 3 add-ons give 6 add-on
                        // rows.
                        if (has_product && productAttributes != null)
                        {
                            foreach (DataRow rowAttribute in productAttributes.Rows)
                            {
                                orderDetailsInsertSql += $"INSERT INTO generalstore_order_details_fundraisers_product_add_ons (OrderID, FundraiserOrderID, FundraiserID, ProductID, AddOnID, AddOnPrice, UpdateDate) VALUES('{orderID.ToString()}', '{fundraiserOrderID.ToString()}', '{fundraiserID.ToString()}', '{productID.ToString()}', '{rowAttribute["AddOnID"]?.ToString()}', '{rowAttribute["Price"]?.ToString()}', NOW());";
                            }
                        }
                    }
                }
                else if (dr["EventID"] != DBNull.Value && dr["EventID"].ToString() != "")
                {
                    // Clearing cart to checkout items
                    cartDeletionSqlEquals += $" DELETE FROM generalstore_users_cart_events WHERE CartItemID = '{dr["CartItemID"]?.ToString()}' ; ";
                    // One ticket row is written per unit, each holding the logged-in user as
                    // ticket holder, with status 13.
                    for (int i = 0; i < orderQty; i++)
                    {
                        orderDetailsInsertSql += $"INSERT INTO generalstore_order_details_events (OrderID, EventID, TierID, PerTicketCost, TotalTicketCost, Quantity, TicketHolderID, RedeemedDate, Status, UpdateDate) VALUES({orderID.ToString()}, {dr["EventID"]?.ToString()}, {dr["TierID"]?.ToString()}, '{itemBasePrice.ToString()}', '{itemBasePrice.ToString()}', '1', {logged_in_UserID}, NULL, {13.ToString()}, NOW());";
                    }
                }
            }

            // The batch can be empty, for example with a cart of fundraisers that have no add-ons.
            if (!String.IsNullOrEmpty(orderDetailsInsertSql))
            {
                RunNonQueryTransaction(orderDetailsInsertSql);
            }

            /** CREATING LOGS **/
            //Create the log ins from the order created above
            DataTable orderDataRows = RunSqlQuerywithDataTable($@" SELECT  
											gsod.OrderID, 
											gsod.ItemID, 
											ii.CategoryID AS ItemType, 
											gsod.AutoSequenceID, 
											Status,
											CONCAT(c.FirstName, ' ', c.LastName) AS Name
										FROM {"generalstore_order_details"} gsod
										JOIN {"generalstore_inventory_items"} ii 
										ON gsod.ItemID = ii.ItemID
										LEFT JOIN {"Contacts"} c
											ON c.FamRefNum = {logged_in_UserID}
										WHERE gsod.OrderID = {orderID}

										UNION ALL

										SELECT 
											odce.OrderID, 
											odce.CommunityEducationID AS ItemID, 
											4 AS ItemType, 
											odce.AutoSequenceID, 
											odce.Status,
											CONCAT(c.FirstName, ' ', c.LastName) AS Name
										FROM {"generalstore_order_details_community_education"} odce
										LEFT JOIN {"Contacts"} c
											ON c.FamRefNum = {logged_in_UserID}
										WHERE odce.OrderID = {orderID}

										UNION ALL

										SELECT 
											odf.OrderID, 
											odf.FundraiserID AS ItemID, 
											5 AS ItemType, 
											odf.FundraiserOrderID, 
											odf.Status,
											CONCAT(c.FirstName, ' ', c.LastName) AS Name
										FROM {"generalstore_order_details_fundraisers"} odf
										LEFT JOIN {"Contacts"} c
											ON c.FamRefNum = {logged_in_UserID}
										WHERE odf.OrderID = {orderID}

										UNION ALL

										SELECT 
											ode.OrderID, 
											ode.EventID AS ItemID, 
											3 AS ItemType, 
											ode.EventOrderID, 
											ode.Status,
											CONCAT(c.FirstName, ' ', c.LastName) AS Name
										FROM {"generalstore_order_details_events"} ode
										LEFT JOIN {"Contacts"} c
											ON c.FamRefNum = {logged_in_UserID}
										WHERE ode.OrderID = {orderID}");

            // The union above lists every detail row of the new order. Items take their category
            // as ItemType, and the other kinds use 4, 5 and 3. Item details join inventory items
            // with an inner join, so a detail without an inventory match gets no log row.
            string logInInsertSql = "";
            //Create base snapshot for order state
            foreach (DataRow orderItemLineRow in orderDataRows.Rows)
            {
                // Each detail row gets one log row, with its current status written as both item
                // and order status and 16 as both old statuses.
                logInInsertSql += $@" INSERT INTO {"generalstore_order_status_log"}
											(OrderID,
											 ItemID,
											 ItemType,
											 UpdateUserName,
											 ItemStatus,
											 OldItemStatus,
											 OrderStatus,
											 OldOrderStatus,
											 DetailAutoSequenceID)
											VALUES
											('{orderItemLineRow["OrderID"]}',
											 '{orderItemLineRow["ItemID"]}',
											 '{orderItemLineRow["ItemType"]}',
											 '{StringCleaner(orderItemLineRow["Name"].ToString())}',
											 '{orderItemLineRow["Status"]}',
											 '{16}',
											 '{orderItemLineRow["Status"]}',
											 '{16}',
											 '{orderItemLineRow["AutoSequenceID"]}');";
            }

            // This is empty when the order produced no detail rows.
            if (!String.IsNullOrEmpty(logInInsertSql))
            {
                RunNonQueryTransaction(logInInsertSql);
            }

            /** Move state to no action required since there are no items needing pickup **/
            if (is_fully_digital) {
                // An order with nothing to pick up gets Status 3. Otherwise the pickup summary
                // panel is shown and its update panel is refreshed.
                RunNonQueryTransaction($@"UPDATE {"generalstore_orders"}
											SET Status = {3}
											WHERE OrderID = {orderID}");
            } else {
                div_OrderPickupSummary.Style.Add("display", "block");
                up_confirmation.Update();
            }

            //Load the final Order Summary
            LoadOrderSummary(orderID, trasactionID);

            //Clear Cart By User
            if (!String.IsNullOrEmpty(cartDeletionSqlEquals))
            {
                // The user's cart row and the per-kind cart rows are deleted in one batch. This
                // happens only if at least one cart row matched a branch, and only after the
                // summary has been loaded.
                RunNonQueryTransaction($"DELETE FROM generalstore_users_cart WHERE UserID = '{logged_in_UserID}';" + cartDeletionSqlEquals);
            }

            // The master page's cart display is reloaded only when the master is a
            // GeneralStoreMaster.
            if (Master is GeneralStoreMaster storeMaster)
            {
                storeMaster.LoadUsersCart();
            }
        }

        /// <summary>
        /// The email is matched against all eight Contacts email columns, and only the first
        /// matching row is used. With no match, the name fields keep their earlier values, but
        /// UserEmail is always set.
        /// </summary>
        protected void LoadUsersName(String emailAddress)
        {
            DataTable emailMatchingUser = RunSqlQuerywithDataTable($"SELECT FirstName, LastName FROM Contacts WHERE (Email = '{StringCleaner(emailAddress)}' OR Email2 = '{StringCleaner(emailAddress)}' OR Email3 = '{StringCleaner(emailAddress)}' OR Email4 = '{StringCleaner(emailAddress)}' OR Email5 = '{StringCleaner(emailAddress)}' OR Email6 = '{StringCleaner(emailAddress)}' OR Email7 = '{StringCleaner(emailAddress)}' OR Email8 = '{StringCleaner(emailAddress)}');");
            if (emailMatchingUser.Rows.Count > 0)
            {
                UserFirstName = emailMatchingUser.Rows[0]["FirstName"].ToString();
                UserLastName = emailMatchingUser.Rows[0]["LastName"].ToString();
            }
            UserEmail = emailAddress;
        }

        /// <summary>
        /// Both labels are cleared first, so a "||" selection leaves them empty. Any other selected
        /// value is parsed as a 16-bit index into EmailList or PhoneList.
        /// </summary>
        protected void btn_save_your_info_Click(object sender, EventArgs e)
        {
            lbl_email.Text = "";
            lbl_phone.Text = "";
            if (ddl_email.SelectedValue != "||")
            {
                lbl_email.Text = EmailList[Convert.ToInt16(ddl_email.SelectedValue)].Text;
            }
            if (ddl_phone.SelectedValue != "||")
            {
                lbl_phone.Text = PhoneList[Convert.ToInt16(ddl_phone.SelectedValue)].Text;
            }
            // Refreshes the update panel so the changed labels appear on partial postback.
            update_your_info.Update();
        }
        protected void rpt_payment_methods_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

        }
    }
}
