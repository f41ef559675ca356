/*
 * Defines the JSON request and response shapes for an online payment gateway, plus two batch
 * routines that reconcile General Store orders with it. The settlement check loads the settings
 * for payment type 3 and reads the year's online payments joined to orders awaiting payment or
 * reversal. It asks the gateway about each pending deposit or refund, moves the order to settled
 * or failed, and logs the change. For a failed deposit it also emails the buyer an HTML product
 * list. The cancellation routine finds cancelled events, totals each family's unrefunded tickets
 * per order, requests refunds and marks those orders refund pending; both routines return how many
 * orders they changed.
 */
using FileHelpers;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Net;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        #region PaymentSpringStuff
        
        /// <summary>
        /// Base address of the gateway's REST API; being static, one value is shared across the
        /// class.
        /// </summary>
        public static string PP_API_URL = "https://api.paymentspring.com";
        
        // CREATE CUSTOMER

        public class CreateCustomerClass
        {
            /// <summary>
            /// Request body for creating a gateway customer; JsonProperty pins the serialized key
            /// names, so renaming these C# properties does not change the JSON sent.
            /// </summary>
            [JsonProperty("first_name")]
            public string first_name { get; set; }

            [JsonProperty("last_name")]
            public string last_name { get; set; }

            [JsonProperty("email")]
            public string email { get; set; }


        }
        /// <summary>
        /// Result handed back to callers after a customer call; plain fields with no JSON
        /// attributes, so it is filled in code rather than deserialized by key name.
        /// </summary>
        public class ReturnCustomerClass
        {
            public string statusCode;
            public string message;
            public string customerID;
        }

        /// <summary>
        /// Same body as CreateCustomerClass with an extra token key, so the customer and a
        /// tokenized payment method go in one request.
        /// </summary>
        public class CreateCustomerWithTokenClass
        {
            [JsonProperty("first_name")]
            public string first_name { get; set; }

            [JsonProperty("last_name")]
            public string last_name { get; set; }

            [JsonProperty("email")]
            public string email { get; set; }

            [JsonProperty("token")]
            public string Token { get; set; }

        }

        /// <summary>
        /// Result of a payment-method update; method_id carries the gateway's identifier for the
        /// stored method.
        /// </summary>
        public class ReturnUpdatedPaymentClass
        {
            public string statusCode;
            public string message;
            public string method_id;
        }
        // CHARGE A CUSTOMER

        private partial class CreateTokenClass
        {
            /// <summary>
            /// Card number body for token creation; private, so only code inside ZENRETIXPayments
            /// can build it.
            /// </summary>
            [JsonProperty("card_number")]
            public string card_number { get; set; }
        }

        /// <summary>
        /// Charge by token; amount is a string, so callers format the number themselves, and
        /// Serializable lets the object pass through .NET serializers as well as Json.NET.
        /// </summary>
        [Serializable]
        public class ChargeTokenClass
        {
            [JsonProperty("token")]
            public string Token { get; set; }

            [JsonProperty("amount")]
            public string amount { get; set; }

            [JsonProperty("send_receipt")]
            public bool SendReceipt { get; set; }

            [JsonProperty("email_address")]
            public string EmailAddress { get; set; }

            [JsonProperty("metadata")]
            public TransactionMetaData metadata { get; set; }

        }

        /// <summary>
        /// Charge against a stored customer; method_id picks one of the customer's stored methods
        /// and charge_bank_account is sent as a string, not a bool.
        /// </summary>
        [Serializable]
        public class ChargeCustomerClass
        {
            [JsonProperty("customer_id")]
            public string customer_id { get; set; }

            [JsonProperty("amount")]
            public string amount { get; set; }

            [JsonProperty("send_receipt")]
            public bool SendReceipt { get; set; }

            [JsonProperty("charge_bank_account")]
            public string charge_bank_account { get; set; }

            [JsonProperty("method_id")]
            public string method_id { get; set; }

            [JsonProperty("metadata")]
            public TransactionMetaData metadata { get; set; }
        }

        /// <summary>
        /// Free-form metadata attached to charges and refunds; every value is a string, and the
        /// keys are sent exactly as written, mixed camelCase and snake_case.
        /// </summary>
        public class TransactionMetaData
        {
            [JsonProperty("familyName")]
            public string familyName { get; set; }

            [JsonProperty("famRefNum")]
            public string famRefNum { get; set; }

            [JsonProperty("stuRefNum")]
            public string stuRefNum { get; set; }

            [JsonProperty("paymentType")]
            public string paymentType { get; set; }

            [JsonProperty("charge_amount")]
            public string charge_amount { get; set; }

            [JsonProperty("deposit_amount")]
            public string deposit_amount { get; set; }

            [JsonProperty("yearXXYY")]
            public string yearXXYY { get; set; }

            [JsonProperty("feeItems")]
            public string feeItems { get; set; }
        }

        /// <summary>
        /// Refund request body: the amount to return plus the same metadata shape used for charges.
        /// </summary>
        public class RefundTransactionClass
        {
            [JsonProperty("amount")]
            public string amount { get; set; }
            [JsonProperty("metadata")]
            public TransactionMetaData metadata { get; set; }
        }

        /// <summary>
        /// Refund result; the transaction field is spelled trasactionID, and callers must use that
        /// exact spelling.
        /// </summary>
        [Serializable]
        public class RefundReturnObject
        {
            public string statusCode;
            public string message;
            public string trasactionID;
        }
        /// <summary>
        /// Charge result with the same three fields as RefundReturnObject.
        /// </summary>
        [Serializable]
        public class ChargeReturnObject
        {
            public string statusCode;
            public string message;
            public string trasactionID;
        }

        /// <summary>
        /// No JsonProperty attributes, so Json.NET uses these property names unchanged as JSON
        /// keys.
        /// </summary>
        [Serializable]
        public class SelectedFeesObject
        {
            public string charge_id { get; set; }

            public string feeName { get; set; }

            public string amount { get; set; }

        }

        /// <summary>
        /// Fee assignment for one student reference; fields are strings, amount included.
        /// </summary>
        [Serializable]
        public class SelfAssignFeesObject
        {
            public string stuRefNum { get; set; }

            public string feeID_id { get; set; }

            public string feeName { get; set; }

            public string amount { get; set; }

        }

        /// <summary>
        /// Self-assignment result; charge_ids is a single string, not a list.
        /// </summary>
        [Serializable]
        public class SelfAssignReturnObject
        {
            public string statusCode;

            public string charge_ids;

        }

        #endregion


        #region PaymentSpringCheck
        
        /// <summary>
        /// Returns the number of orders whose state changed: one for each settled or failed deposit
        /// and each settled or failed refund that the Make… call accepted.
        /// </summary>
        public static int CheckForSettledAndFailedPendingTransactionsWithPP_GeneralStore(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, bool inSession)
        {
            int returnValue = 0;


            // Payment type 3 selects these settings; the same 3 filters the SQL below and is
            // passed to every Make… call, so all four must change together.
            PaymentSettings onlinePaymentSettings = LoadPaymentSettings(myConnection, 3);
            // Disabled settings return 0 before any query or gateway call is made.
            if (onlinePaymentSettings.IsEnabled <= 0)
            {
                return 0;
            }

            // Private key sent with every gateway status lookup in the loop.
            string PP_Pass_Key = onlinePaymentSettings.private_key;
            string GeneralLoggingStatement = "zenretix Online Deposit";

            // Online payments are stored per school year, so the table name is built from
            // yearXXYY.
            string yearTablaName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);

            string contactTable = "Contacts";
            string GeneralStoreOrdersTable = "generalstore_orders";

            
            // AwaitPaymentSync and RequestPayment map to 'Pending Deposit' and AwaitReversal to
            // 'Pending Refund'. The LEFT JOIN keeps payments with no matching pending order; those
            // get Status 'Unknown' and a null OrderID, and the loop skips them. Rows sort newest
            // first by the order's UpdateDate, falling back to the payment time.
            // TransactionDateTime is month/day/year with 12-hour time and AM/PM.
            System.Data.DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(

                "SELECT  op.TransactionID, CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod, CAST(op.DepositAmount AS Decimal) AS Amount, " +
                "DATE_FORMAT(CASE WHEN a.UpdateDate IS NULL THEN op.TransactionDateTime ELSE a.UpdateDate END, '%m/%d/%Y %l:%i%p') AS TransactionDateTime, " +
                "CASE WHEN a.UpdateDate IS NULL THEN op.TransactionDateTime ELSE a.UpdateDate END AS TransactionDateTimeSort, a.OrderID, CASE WHEN a.PaymentStatus = " + (Convert.ToInt32(
                IxlaRex.GeneralStore.Detail.GeneralStorePaymentStatus.AwaitPaymentSync)).ToString() + " THEN 'Pending Deposit' WHEN a.PaymentStatus = " + (Convert.ToInt32(
                IxlaRex.GeneralStore.Detail.GeneralStorePaymentStatus.RequestPayment)).ToString() + " THEN 'Pending Deposit' WHEN a.PaymentStatus = " + (Convert.ToInt32(
                IxlaRex.GeneralStore.Detail.GeneralStorePaymentStatus.AwaitReversal)).ToString() + " THEN 'Pending Refund' ELSE 'Unknown' END AS 'Status', a.AccountName," + 
                "'Family' AS AccountType FROM " + yearTablaName + " op " +
                "LEFT JOIN (SELECT  orders.OrderID, orders.UserID, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', orders.TransactionID, orders.PaymentStatus, orders.UpdateDate " +
                "FROM " + GeneralStoreOrdersTable + " orders " +
                "JOIN " + contactTable + " c ON c.FamRefNum=orders.UserID WHERE orders.TransactionID IS NOT NULL " +
                "AND PaymentStatus IN ('" + (Convert.ToInt32(
                IxlaRex.GeneralStore.Detail.GeneralStorePaymentStatus.AwaitPaymentSync)).ToString() + "', '" + (Convert.ToInt32(
                IxlaRex.GeneralStore.Detail.GeneralStorePaymentStatus.RequestPayment)).ToString() + "', '" + (Convert.ToInt32(
                IxlaRex.GeneralStore.Detail.GeneralStorePaymentStatus.AwaitReversal)).ToString() + "')  " +
                ") a ON a.TransactionID = op.TransactionID WHERE op.PaymentType = " + 3.ToString() + " ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", myConnection);
            
            
            // Each row is handled independently; rows whose gateway status is still open are left
            // alone and picked up again on a later run.
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                // A row is processed only when this constant equals the literal 'Pending Deposit'
                // label produced by the SQL CASE.
                if ((dt.Rows[i]["Status"].ToString() == ZENRETIXPayments.OnlinePaymentStatus_Pending_Deposit))
                {
                    string transactionID = dt.Rows[i]["TransactionID"].ToString();
                    // Convert.ToInt32 rounds the decimal to a whole number of cents; 1250 here is
                    // logged as $12.50.
                    int amount = Convert.ToInt32(dt.Rows[i]["Amount"]); // in cents
                    string paymentMethod = dt.Rows[i]["PaymentMethod"].ToString(); // "Credit Card", "Bank Account", "Unknown"
                    string transactionStatus = dt.Rows[i]["Status"].ToString(); // "Pending Deposit", "Pending Refund", "Unknown"
                    string transactionDateTime = dt.Rows[i]["TransactionDateTime"].ToString();
                    string accountName = dt.Rows[i]["AccountName"].ToString();

                    bool isSettled, isFailed;
                    // If both flags come back false the transaction is still in flight, and
                    // neither branch below runs.
                    TransactionSettledOrFailed(PP_Pass_Key, transactionID, out isSettled, out isFailed);

                    if (isSettled)
                    {
                        // transaction OK
                        string OrderID = dt.Rows[i]["OrderID"].ToString();
                        string accountType = dt.Rows[i]["AccountType"].ToString();

                        // Defaults to true, so card payments settle as soon as the gateway reports
                        // them settled.
                        bool timeToSettleOK = true;

                        // Compares against the label produced by the SQL CASE, not the raw
                        // 'bank_account' value, so the two strings must stay in step.
                        if (paymentMethod == "Bank Account")
                        {
                            // ACH Transactions can be settled on the same day as deposit.
                            // Therefore, we add the additional requirement that at least 1 day has elapsed before we settle ACH transactions.
                            timeToSettleOK = IsTimeToSettleACH(transactionDateTime);
                            
                        }

                        if (timeToSettleOK)
                        {
                            // The counter and the log run only when the status change succeeds.
                            if (MakePendingDepositIntoSettled(3, yearXXYY, myConnection, OrderID, accountType, GeneralLoggingStatement))
                            {
                                // Counts settled deposits toward the method's return value.
                                returnValue++;
                                string additionalInformation = "";
                                // Cents to dollars for the log line: 1250 / 100.0 = 12.5,
                                // formatted as "$12.50".
                                LogOnlinePaymentsMessage_NoSession("Settled a Pending Online Payment transaction: " + transactionID + "," + transactionDateTime + "," + accountName + "," + paymentMethod + "," + string.Format("${0:f2}", Math.Round((double)Convert.ToDouble(amount) / 100.0, 2, MidpointRounding.AwayFromZero)), 
                                    additionalInformation, myConnection, inSession);
                            }
                        }
                    }
                    else if (isFailed)
                    {
                        string OrderID = dt.Rows[i]["OrderID"].ToString();
                        string accountType = dt.Rows[i]["AccountType"].ToString();
                        // Same failed-deposit transition, counted and logged only when it
                        // succeeds; the email below is sent only in that case.
                        if (MakePendingDepositIntoFailed(
                            3, yearXXYY, myConnection, OrderID, accountType, GeneralLoggingStatement)) 
                        {
                            returnValue++;
                            // transaction failed
                            string additionalInformation = "";

                            LogOnlinePaymentsMessage_NoSession(
                                "Marked a Pending Online Payment transaction as Failed: " + transactionID + "," + transactionDateTime + "," + accountName + "," + paymentMethod + "," + string.Format("${0:f2}", Math.Round((double)Convert.ToDouble(amount) / 100.0, 2, MidpointRounding.AwayFromZero)), 
                                additionalInformation, myConnection, inSession);
                            // Accumulates one HTML snippet per order item; it is inserted into the
                            // email body as-is.
                            string productList = "";
                            // Reloads the full order to get its items, the buyer's first name and
                            // email address.
                            GeneralOrder GeneralOrder = GeneralOrder.LoadSingleGeneralOrder(OrderID, myConnection);
                            foreach(GeneralOrderItem item in GeneralOrder.OrderItems)
                            {
                                // Category IDs are strings, so each check below compares them with
                                // the enum's integer value converted to text.
                                string category = item.ItemCategoryID;
                                string product_Name = item.ItemName;
                                string quantity = item.Quantity;
                                string product_ImageURL = "";
                                string product_Subtitle_1 = "";
                                string product_Subtitle_2 = "";
                                string product_Subtitle_3 = "";
                                string product_Subtitle_4 = "";
                                
                                // PeritemCost rounded to cents feeds the subtitle price line,
                                // while the ProductPrice placeholder below uses item.TotalCost
                                // instead.
                                double totalCost = Math.Round(Convert.ToDouble(item.PeritemCost), 2, MidpointRounding.AwayFromZero);

                                if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Apparel).ToString()
                                    ||
                                    category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Accessories).ToString())
                                {
                                    // category is apparel or accessories.  Size is relevant.

                                    int photoID;
                                    string myColor;
                                    string mySize;
                                    // Turns the item, color and size IDs into a photo ID and
                                    // readable color and size names.
                                    IxlaRex.GeneralStore.Cart.LoadCartItemDetails(Convert.ToInt32(item.ItemID), Convert.ToInt32(item.ColorID), Convert.ToInt32(item.SizeID), out photoID, out myColor, out mySize, myConnection);
                                    // The ticks value makes each generated thumbnail URL unique.
                                    product_ImageURL = "GetSpecificLogo.asmx/GetProductImage?photoID=" + photoID.ToString() + "&width=" + IxlaRex.ProductImageSizes.Thumb.Width.ToString() + "&height=" + IxlaRex.ProductImageSizes.Thumb.Height.ToString() + "&t=" + DateTime.Now.Ticks.ToString();
                                    // For apparel the subtitle lines are size, then color, then
                                    // price, with the second line left empty.
                                    product_Subtitle_1 = mySize;
                                    product_Subtitle_3 = myColor;
                                    product_Subtitle_4 = totalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                                }
                                else if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.CommunityEducation).ToString())
                                {
                                    // category is Community Ed
                                    product_ImageURL = "GetSpecificLogo.asmx/GetGeneralStoreCommunityEducationImage?id=" + item.ItemID;
                                    // Community education uses date, weekdays, time and price as
                                    // its four subtitle lines.
                                    product_Subtitle_1 = item.SessionDate;
                                    product_Subtitle_2 = item.DaysOfWeek;
                                    product_Subtitle_3 = item.SessionTime;
                                    product_Subtitle_4 = totalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                                }
                                else if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Fundraisers).ToString())
                                {
                                    // category is fundraiser
                                    product_Subtitle_1 = item.ProductName;
                                    product_Subtitle_2 = item.AddOns;
                                    // Turns backslash-escaped quotes stored in the message back
                                    // into plain quotes before display.
                                    product_Subtitle_3 = item.CustomMessage.ToString().Replace("\\\"", "\"");
                                    product_Subtitle_4 = totalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                                    // Labels are added only to non-empty values, so an empty
                                    // add-on or message line stays empty and is dropped from the
                                    // description.
                                    if (product_Subtitle_2 != "")
                                    {
                                        product_Subtitle_2 = "Add-ons: " + product_Subtitle_2;
                                    }
                                    if (product_Subtitle_3 != "")
                                    {
                                        product_Subtitle_3 = "Message: " + product_Subtitle_3;
                                    }
                                    // A non-empty ProductID means a specific fundraiser product,
                                    // whose image endpoint differs from the fundraiser's general
                                    // image.
                                    if (item.ProductID != "")
                                    {
                                        product_ImageURL = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserProductImage?id=" + item.ItemID;
                                    }
                                    else
                                    {
                                        product_ImageURL = "GetSpecificLogo.asmx/GetGeneralStoreFundraiserImage?id=" + item.ItemID;
                                    }
                                }
                                else if (category == Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.Events).ToString())
                                {
                                    // category is events
                                    product_ImageURL = "GetSpecificLogo.asmx/GetGeneralStoreEventImage?id=" + item.ItemID;
                                    // Events show the event name rather than the item name, with
                                    // the tier as the only subtitle besides price.
                                    product_Name = item.EventName;
                                    product_Subtitle_1 = item.TierName;
                                    product_Subtitle_4 = totalCost.ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                                }

                                // Joins the non-empty subtitles and quantity, one per line; size
                                // "M", color "Blue", price "$15.00" and quantity "2" give
                                // "M\nBlue\n$15.00\nQuantity: 2\n". Categories not matched above
                                // keep empty subtitles and show only the quantity.
                                string product_Description = "";
                                if (product_Subtitle_1 != "")
                                {
                                    product_Description = product_Description + product_Subtitle_1 + "\n";
                                }
                                if (product_Subtitle_2 != "")
                                {
                                    product_Description = product_Description + product_Subtitle_2 + "\n";
                                }
                                if (product_Subtitle_3 != "")
                                {
                                    product_Description = product_Description + product_Subtitle_3 + "\n";
                                }
                                if (product_Subtitle_4 != "")
                                {
                                    product_Description = product_Description + product_Subtitle_4 + "\n";
                                }
                                if (quantity != "")
                                {
                                    product_Description = product_Description + "Quantity: " + quantity + "\n";
                                }

                                // Every placeholder value is HTML-encoded, and the image path is
                                // made absolute first, so links work from the mail client.
                                string productLoad = IxlaRex.GeneralStore.Email.GetProductWithPriceTemplateHtml();
                                productLoad = productLoad.Replace("{{ProductImageURL}}", WebUtility.HtmlEncode(IxlaRex.GeneralStore.Email.GetAbsoluteUrl(product_ImageURL)));
                                productLoad = productLoad.Replace("{{ProductName}}", WebUtility.HtmlEncode(product_Name));
                                productLoad = productLoad.Replace("{{ProductDescription}}", WebUtility.HtmlEncode(product_Description));
                                // Price uses en-US currency format regardless of the server
                                // culture, e.g. 30 becomes "$30.00".
                                productLoad = productLoad.Replace("{{ProductPrice}}", WebUtility.HtmlEncode(Convert.ToDouble(item.TotalCost).ToString("C", System.Globalization.CultureInfo.GetCultureInfo("en-US"))));
                                productList += productLoad;
                            }

                            string emailSubject;
                            string emailBody;
                            // Template subject and body come from storage via the connection; the
                            // placeholders below are filled by plain string replacement.
                            IxlaRex.GeneralStore.Email.GetPaymentFailedEmail(out emailSubject, out emailBody, myConnection);
                            emailSubject = emailSubject.Replace("{{OrderNumber}}", WebUtility.HtmlEncode(OrderID));

                            emailBody = emailBody.Replace("{{OrderNumber}}", WebUtility.HtmlEncode(OrderID));
                            emailBody = emailBody.Replace("{{FirstName}}", WebUtility.HtmlEncode(GeneralOrder.FirstName));
                            // productList is not encoded again because each of its values was
                            // already encoded when the snippet was built.
                            emailBody = emailBody.Replace("{{ProductList}}", productList);

                            // Goes to the email address stored on the order.
                            IxlaRex.GeneralStore.Email.SendEmail(myConnection, emailSubject, emailBody, GeneralOrder.UserEmail, "");
                        }
                    }



                }
                else if ((dt.Rows[i]["Status"].ToString() == ZENRETIXPayments.OnlinePaymentStatus_Pending_Refund))
                {
                    // Refund branch mirrors the deposit branch but also rewrites the order's
                    // totals once the refund settles.
                    string transactionID = dt.Rows[i]["TransactionID"].ToString();
                    int amount = Convert.ToInt32(dt.Rows[i]["Amount"]);
                    string paymentMethod = dt.Rows[i]["PaymentMethod"].ToString();
                    string transactionStatus = dt.Rows[i]["Status"].ToString(); // "Pending Deposit", "Pending Refund", "Unknown"
                    string transactionDateTime = dt.Rows[i]["TransactionDateTime"].ToString();
                    string accountName = dt.Rows[i]["AccountName"].ToString();

                    bool isSettled, isFailed;
                    string settledDetailsObject = "";
                    // Besides the two flags, returns the gateway's details as a JSON string, read
                    // below for the refunded amount.
                    TransactionRefundedOrFailed(PP_Pass_Key, transactionID, out settledDetailsObject, out isSettled, out isFailed);

                    if (isSettled)
                    {
                        // Mark as Settled
                        string OrderID = dt.Rows[i]["OrderID"].ToString();
                        string accountType = dt.Rows[i]["AccountType"].ToString();
                        // Totals are rewritten only when the refund status change succeeds.
                        if (MakePendingRefundIntoSettled(3, yearXXYY, myConnection, OrderID, accountType, GeneralLoggingStatement))
                        {
                            returnValue++;
                            // Update refund total in DB
                            System.Data.DataTable order = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                "SELECT " + 
                                "  OrderID, " + 
                                "  UserID, " + 
                                "  CONCAT(c.LastName, ', ', c.FirstName) AS AccountName, " + 
                                "  TransactionID, " + 
                                "  Subtotal, " + 
                                "  Tax, " + 
                                "  Servicefee " + 
                                "FROM " + GeneralStoreOrdersTable + " orders " + 
                                "JOIN " + contactTable + " c ON c.FamRefNum = orders.UserID " + 
                                "WHERE OrderID = " + OrderID + ";"
                                , myConnection);

                            // With no matching order row, the totals update and the log line are
                            // both skipped, though the status change has already been counted.
                            if (order.Rows.Count > 0)
                            {
                                // Parsed as dynamic; a missing amount_refunded throws, which ends
                                // the whole method after this order's status has already changed.
                                dynamic settledDetails = JsonConvert.DeserializeObject(settledDetailsObject);

                                if (settledDetails == null || settledDetails.amount_refunded == null)
                                {
                                    throw new Exception("details_json does not contain amount_refunded.");
                                }

                                if (!decimal.TryParse((string)settledDetails.amount_refunded, out decimal amountRefunded))
                                {
                                    throw new Exception("details_json amount_refunded is not a valid numeric value.");
                                }

                                decimal subtotal = Convert.ToDecimal(order.Rows[0]["Subtotal"]);
                                decimal tax = Convert.ToDecimal(order.Rows[0]["Tax"]);
                                decimal serviceFee = Convert.ToDecimal(order.Rows[0]["Servicefee"]);
                                // The gateway amount is in cents: 2500 becomes 25.00, and with
                                // subtotal 40, tax 3.20 and fee 1.00 the order total is 19.20.
                                decimal refundTotal = amountRefunded / 100;
                                decimal orderTotal = subtotal + tax + serviceFee - refundTotal;

                                // Invariant culture keeps a dot as the decimal separator in the
                                // SQL text whatever the server locale.
                                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
                                    "UPDATE " + GeneralStoreOrdersTable + " SET RefundTotal = '" + refundTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "', OrderTotal = '" + orderTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "', UpdateDate = NOW() WHERE OrderID = " + OrderID + ";"
                                    , myConnection);

                                string additionalInformation = "";
                                LogOnlinePaymentsMessage_NoSession(
                                    "Settled a Pending Online Refund transaction: " + transactionID + "," + transactionDateTime + "," + accountName + "," + paymentMethod + "," + string.Format("${0:f2}", Math.Round((double)Convert.ToDouble(amount) / 100.0, 2, MidpointRounding.AwayFromZero)), 
                                    additionalInformation, myConnection, inSession);
                            }
                        }
                    }
                    else if (isFailed)
                    {
                        // Mark as Failed

                        string OrderID = dt.Rows[i]["OrderID"].ToString();
                        string accountType = dt.Rows[i]["AccountType"].ToString();
                        // Failed refunds only change status and log; totals and email are left
                        // untouched.
                        if (MakePendingRefundIntoFailed(3, yearXXYY, myConnection, OrderID, accountType, GeneralLoggingStatement))
                        {
                            returnValue++;
                            string additionalInformation = "";
                            LogOnlinePaymentsMessage_NoSession(
                                "Marked a Pending Online Refund transaction as Failed: " + transactionID + "," + transactionDateTime + "," + accountName + "," + paymentMethod + "," + string.Format("${0:f2}", Math.Round((double)Convert.ToDouble(amount) / 100.0, 2, MidpointRounding.AwayFromZero)), 
                                additionalInformation, myConnection, inSession);
                        }



                    }

                }


            }

            // Zero means nothing changed this run.
            return returnValue;
            
        }
        
        #endregion
        
        /// <summary>
        /// Refunds unrefunded tickets for cancelled events and returns how many orders got a
        /// successful refund request.
        /// </summary>
        public static int CheckForCancelledEventsAndCommunityEd_GeneralStore(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, bool inSession)
        {
            int returnValue = 0;

            // Table names are fixed here rather than per year, unlike the online payments table.
            string contactTable = "Contacts";
            string GeneralStoreEventsTable = "generalstore_event";
            string GeneralStoreOrdersTable = "generalstore_orders";
            string GeneralStoreOrderDetailsTable = "generalstore_order_details_events";

            // Any event with a non-null CancelReason counts as cancelled, and every run re-reads
            // all of them; the ticket status filter below keeps refunded tickets from being
            // refunded again.
            System.Data.DataTable CancelledEventsDT = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT EventID FROM " + GeneralStoreEventsTable + " WHERE CancelReason IS NOT NULL;"
                , myConnection);

            for (int i = 0; i < CancelledEventsDT.Rows.Count; i++)
            {
                string eventID = CancelledEventsDT.Rows[i]["EventID"].ToString();

                // The WHERE on e.EventID drops rows with no matching event, so only families with
                // an order containing this event are returned, once each.
                System.Data.DataTable families = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT c.FamRefNum, e.EventName FROM " + contactTable + " c LEFT JOIN " + GeneralStoreOrdersTable + " o ON c.FamRefNum = o.UserID LEFT JOIN " + GeneralStoreOrderDetailsTable + " ed ON o.OrderID = ed.OrderID LEFT JOIN "
                    + GeneralStoreEventsTable + " e ON ed.EventID = e.EventID WHERE e.EventID = " + eventID + ";"
                    , myConnection);

                for (int j = 0; j < families.Rows.Count; j++)
                {
                    string eventName = families.Rows[j]["EventName"].ToString();

                    // Sums PerTicketCost per order for this event's tickets that are neither
                    // refund pending nor refunded, so one refund covers all of an order's
                    // remaining tickets for the event.
                    System.Data.DataTable orders = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "SELECT gso.OrderID, gso.TransactionID, gso.UserID, gso.Status, gso.PaymentStatus, SUM(gsoe.PerTicketCost) AS TotalCost FROM " + GeneralStoreOrdersTable + " gso LEFT JOIN " + GeneralStoreOrderDetailsTable + " gsoe ON gso.OrderID = gsoe.OrderID WHERE gso.UserID = " 
                        + families.Rows[j]["FamRefNum"]?.ToString() + " AND gsoe.EventID = " + eventID + " AND gsoe.Status != " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreStatus.RefundedPending).ToString()
                        + " AND gsoe.Status != " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreStatus.Refunded).ToString() + " GROUP BY gso.OrderID, gso.TransactionID, gso.UserID;"
                        , myConnection);

                    for (int k = 0; k < orders.Rows.Count; k++)
                    {
                        //Refund request

                        if (Convert.ToInt32(orders.Rows[k]["Status"]) != Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreStatus.Completed))
                        {

                            // Passes the transaction, the summed ticket cost as a string, payment
                            // type 3, the family reference, "0" and the event name; only an "OK"
                            // status code counts as success.
                            if (RefundTransaction(orders.Rows[k]["TransactionID"].ToString(), (orders.Rows[k]["TotalCost"].ToString()), 3, orders.Rows[k]["UserID"].ToString(), "0", eventName, myConnection).statusCode == "OK")
                            {
                                
                                // Order ID read only after success, since nothing is written for
                                // failed refund requests.
                                string orderID = orders.Rows[k]["OrderID"].ToString();

                                // One batch sets the order's PaymentStatus and this event's detail
                                // rows to the RefundedPending value; detail rows for other events
                                // in the same order keep their status.
                                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(
                                    "UPDATE " + GeneralStoreOrdersTable + " SET PaymentStatus = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreStatus.RefundedPending).ToString() + " WHERE OrderID = " + orderID + 
                                    ";" + "UPDATE " + GeneralStoreOrderDetailsTable + " SET Status = " + Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreStatus.RefundedPending).ToString() + " WHERE OrderID = " + orderID + 
                                    " AND EventID = " + eventID + ";"
                                    , myConnection);

                                // Counts each order refunded, not each ticket.
                                returnValue += 1;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }
    }
}
