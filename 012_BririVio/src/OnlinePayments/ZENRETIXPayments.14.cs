/*
 * Records payments in MySQL and talks to a payment provider's REST API.
 * ProcessFamilyThirdAccountPayments builds up to two INSERT statements, one for a per-year online
 * payments table and one for generalstore_transactions. Before they go into the SQL text, strings
 * pass through SqlEscape and amounts through SqlNumber. GetPaymentMethodIcon maps a payment method
 * name to an image file. ListTransactions and GetRefundsFromPP call the provider with basic auth
 * and return the HTTP status plus the raw JSON body.
 */
using System;
using System.Globalization;
using System.Net;
using System.Web;

using MySql.Data;
using RestSharp;
using RestSharp.Extensions;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.Web.UI;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Null stays null; anything else is escaped so it can sit inside the single quotes of the
        /// generated SQL.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Round-trips through decimal so only a number can enter the unquoted SQL slots, always
        /// with a '.' separator whatever the server culture. For example " 1e2 " becomes "100".
        /// Null or non-numeric input throws instead of producing SQL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// With both flags false nothing is written and "OK" is still returned. Otherwise the
        /// result is "OK" unless an exception escapes.
        /// </summary>
        private static string ProcessFamilyThirdAccountPayments (string id, bool settled, string famRefNum, string generalStoreUserID, string payment_type, string payment_method, string charge_amount, 
                            string deposit_amount, string comment, DateTime created_at, bool intoOnlinePayment, bool intoGeneralStoreTrans, MySqlConnection myConnection, string yearXXYY) 
        {
            string onlineTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);
            
            // created_at is first turned into text in the current culture, then reformatted for
            // MySQL.
            string created_at_mySQL = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());
            comment = GalmeNia.Common_thread_safe.StringCleaner(comment);

            string addPaymentSql = "";
            string addChargeSql = "";
                if (intoOnlinePayment)
                    addPaymentSql = "INSERT INTO "+ onlineTable +" (TransactionID, PaymentMethod, DepositAmount, ChargeAmount, paymentType, TransactionDateTime, UpdateDate) VALUES('" + SqlEscape(id)
                                                + "', '" + SqlEscape(payment_method) + "', " + SqlNumber(deposit_amount) + ", " + SqlNumber(charge_amount) + ", " + SqlNumber(payment_type)
                                                + ", '" + created_at_mySQL + "', NOW());";
                // Uses the fixed type NoTransaction and stores deposit_amount as Amount.
                if (intoGeneralStoreTrans)
                    addChargeSql = "INSERT INTO generalstore_transactions (FamRefNum, GeneralStoreUserID, PaymentTransactionID, TransactionType, Amount, ChargeAmount, comment, TransactionDate, UpdateDate) VALUES('" + SqlEscape(famRefNum) + "','" + SqlEscape(generalStoreUserID)
                                                + "','" + SqlEscape(id) + "', " + ((int) PrireTia.Common.GeneralStoreTransactionType.NoTransaction).ToString() + ", " + SqlNumber(deposit_amount) + ", " + SqlNumber(charge_amount) + ", '" + SqlEscape(comment)
                                                + "', '" + created_at_mySQL + "', NOW());";
                
                    // Sends the charge insert before the payment insert, as one batch, through a
                    // single transaction call.
                    if ((!String.IsNullOrEmpty(addPaymentSql)) || (!String.IsNullOrEmpty(addChargeSql)))
                        TelmeLio.DataAccess.RunNonQueryTransaction(addChargeSql + addPaymentSql);
                

            return "OK";
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Unknown names or null fall back to the debit card
        /// icon.
        /// </summary>
        public static string GetPaymentMethodIcon(string methodType)
        {
            string typeIcon = "debit_Card.png";
            switch (methodType)
            {
                case "VISA":
                    typeIcon = "visa.png";
                    break;
                case "AMEX":
                     typeIcon = "american_express.png";
                     break;
                case "DISCOVER":
                     typeIcon = "discover.png";
                     break;
                case "MASTERCARD":
                     typeIcon = "mastercard.png";
                     break;
                case "BANK_ACCOUNT":
                     typeIcon = "bank_account.png";
                     break;
            }
           return typeIcon;
        }
        
        private static HttpStatusCode ListTransactions(string privatekey, int limit, int offset, out string details_json)
        {
            // This setting is process-wide, so it affects every later connection, not just this
            // request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(ZENRETIXPayments.PP_API_URL);
            // The private key is the basic-auth user name, with an empty password.
            client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(privatekey,"");
            var request = new RestRequest("api/v1/transactions", RestSharp.Method.GET);
            // limit and offset page through the provider's transaction list.
            request.AddParameter("limit", limit.ToString());
            request.AddParameter("offset", offset.ToString());
            request.RequestFormat = DataFormat.Json;

            var response = client.Execute(request);

            // The body is passed back whatever the status, so callers must check the returned code
            // before parsing it.
            details_json = response.Content;
            return response.StatusCode;
        }

        private static HttpStatusCode GetRefundsFromPP(string privatekey, out string details_json)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(ZENRETIXPayments.PP_API_URL);
            client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(privatekey, "");
            var request = new RestRequest("api/v2/transactions/search", RestSharp.Method.POST);
            // The search body asks only for transactions whose status is refunded.
            string details = "{\"status\": \"refunded\"}";
            request.AddParameter("application/json", details, ParameterType.RequestBody);
            request.RequestFormat = DataFormat.Json;

            var response = client.Execute(request);

            details_json = response.Content;
            return response.StatusCode;
        }

    }
}
