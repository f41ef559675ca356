/*
 * Asks a payment provider's REST API whether a charge has settled or failed, then moves the
 * matching pending record in the school database to a paid or failed state.
 * TransactionSettledOrFailed reads the charge by its ID over HTTP basic auth and reports the
 * outcome through two out flags, which DepositIsSettled and StatusIsFailed compute from the JSON
 * reply. MakePendingDepositIntoSettled and MakePendingDepositIntoFailed take a payment type, year
 * suffix, connection, record ID, account type and user name. Lunch and fee records live in
 * year-specific tables, while general-store orders use fixed tables and are re-evaluated with
 * GeneralOrder.UpdateOrderStatusBasedOnItems after their item rows change. Each SQL batch is sent
 * through DataAccess_thread_safe.RunNonQueryTransaction on the caller's connection.
 */
using System.Data.Common;
using System.Net;

using MySql.Data.MySqlClient;

using SolviVex;

using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        #region METHOD :: PP_TransactionSucceed
        /// <summary>
        /// Returns the provider's HTTP status code. Both out flags stay false unless the status is
        /// OK and the reply carries both payment_method and status.
        /// </summary>
        public static HttpStatusCode TransactionSettledOrFailed(string privatekey, string transactionID, 
            out bool settled, out bool failed)
        {
            // ServicePointManager is process-wide, so forcing TLS 1.2 here also affects every
            // later connection made by the process, not only this client.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            RestClient restClient = new RestClient(PP_API_URL);
            // The private key is sent as the basic-auth user name with an empty password.
            restClient.Authenticator = new HttpBasicAuthenticator(privatekey, "");

            RestRequest orderRequest = new RestRequest("api/v1/charge/{id}", Method.GET);
            // Fills the {id} placeholder in the resource path, so the transaction ID becomes the
            // last path segment of the charge URL.
            orderRequest.AddUrlSegment("id", transactionID);
            orderRequest.RequestFormat = DataFormat.Json;

            IRestResponse response = restClient.Execute(orderRequest);
            // Parsed as dynamic so fields are looked up by name at run time; on a Newtonsoft
            // JObject a missing property reads as null, which the check below relies on.
            dynamic content = JsonConvert.DeserializeObject(response.Content);

            // Out parameters must be assigned on every path; setting them here makes "neither
            // settled nor failed" the default answer.
            settled = false;
            failed = false;

            // A non-OK reply, such as 404 for an unknown ID, leaves both flags false, so callers
            // must check the returned status to tell "still pending" from "lookup failed".
            if (response.StatusCode == HttpStatusCode.OK)
            {
                if (content.payment_method != null
                    && content.status != null)
                {
                    // Settlement depends on the payment method and status together, while failure
                    // is judged from the status alone.
                    settled = DepositIsSettled(content.payment_method.ToString(), content.status.ToString());
                    failed = StatusIsFailed(content.status.ToString());
                }
            }

            return response.StatusCode;
        }
        #endregion METHOD :: PP_TransactionSucceed

        #region METHOD :: PP_TransactionSucceed_General
        /// <summary>
        /// Promotes a pending record to a settled one and returns true only when a branch issued
        /// SQL, whether or not any row matched. Unknown payment types or account types return false
        /// without touching the database.
        /// </summary>
        public static bool MakePendingDepositIntoSettled(int payment_type, string yearXXYY, MySqlConnection myConnection, string auto_sequence_id,
            string account_type, string user_name)
        {
            bool return_val = false;

            // Null becomes an empty string, and quotes are backslash-escaped, so a user name such
            // as O'Brien is written into the SQL as O\'Brien.
            string user_name_sql = MySqlHelper.EscapeString(user_name ?? "");
            // The ID is always quoted as a string literal, so "1234" becomes '1234'; MySQL
            // converts it when it is compared against a numeric column.
            string auto_sequence_id_sql = "'" + MySqlHelper.EscapeString(auto_sequence_id ?? "") + "'";

            // Only Lunch, Fee and GeneralOrder have branches; any other code, including the event
            // store listed in the comment, falls through and returns false.
            if (payment_type == (int) PayTypeMain.Lunch) // 0-lunch 1-fees 2-eventstore 3-generalstore
            {
                // GetAYearTablename maps a base table name plus yearXXYY to that school year's
                // table; both the family and student names are built, although only one is used.
                string contactlunchtransactions = 
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "ContactLunchTransactions", yearXXYY);
                string studentlunchtransactions = 
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "StudentLunchTransactions", yearXXYY);

                // The account type is compared case-sensitively, so a value like "family" matches
                // neither branch and nothing is updated.
                if (account_type == "Family")
                {
                    // The TransactionType = ChargeSettled guard makes a repeat call harmless: once
                    // the row holds Payment it no longer matches, and UpdateDate is not refreshed
                    // again. Lunch tables record the user in POSLocation.
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        "UPDATE " + contactlunchtransactions +
                        " SET TransactionType = " + ((byte) PayTrans.Payment).ToString() +
                        ", POSLocation = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";",
                        myConnection);

                    // True means the statement was issued, not that a row changed.
                    return_val = true;
                }
                else if (account_type == "Student")
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        "UPDATE " + studentlunchtransactions +
                        " SET TransactionType = " + ((byte)PayTrans.Payment).ToString() + 
                        ", POSLocation = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";",
                        myConnection);

                    return_val = true;
                }
            }
            else if (payment_type == (int)PayTypeMain.Fee) // 0-lunch 1-fees 2-eventstore 3-generalstore
            {
                string contactfeetransactions =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "ContactFeeTransactions", yearXXYY);
                string studentfeetransactions =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "StudentFeeTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    // Fee tables store the user in Username rather than POSLocation, but otherwise
                    // apply the same ChargeSettled-to-Payment guard.
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        "UPDATE " + contactfeetransactions +
                        " SET TransactionType = " + ((byte)PayTrans.Payment).ToString() + 
                        ", Username = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";",
                        myConnection);

                    return_val = true;
                }
                else if (account_type == "Student")
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        "UPDATE " + studentfeetransactions +
                        " SET TransactionType = " + ((byte)PayTrans.Payment).ToString() + 
                        ", Username = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";",
                        myConnection);

                    return_val = true;
                }
            }
            else if (payment_type == (int)PayTypeMain.GeneralOrder)
            {
                // General-store orders use fixed table names with no year suffix, so yearXXYY is
                // ignored in this branch.
                string generalstore_orders = "generalstore_orders";

                // The order moves to PaymentSettleInWait only from PendingPayment or
                // PaymentPending. The enum bytes are quoted inside IN, so MySQL compares them
                // numerically after conversion.
                string sql_str_order_set = "UPDATE " + generalstore_orders +
                    " SET PaymentStatus = " + ((byte)PayOrderPayStatus.PaymentSettleInWait).ToString() +
                    ", UpdateDate = NOW()" +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND PaymentStatus IN('" + ((byte)PayOrderPayStatus.PendingPayment).ToString() + 
                        "', '" + ((byte)PayOrderPayStatus.PaymentPending).ToString() + "') ;";

                // Each of the four item tables is updated the same way. NotDeliveredNotStock
                // appears in both SET and IN, so a repeat call leaves those rows unchanged, and
                // items in any other status are never touched.
                sql_str_order_set += "UPDATE generalstore_order_details" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status IN('" + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() +
                        "', '" + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() + "') ;";

                sql_str_order_set += "UPDATE generalstore_order_details_community_education" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status IN('" + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() +
                        "', '" + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() + "') ;";

                sql_str_order_set += "UPDATE generalstore_order_details_fundraisers" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status IN('" + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() +
                        "', '" + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() + "') ;";

                sql_str_order_set += "UPDATE generalstore_order_details_events" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status IN('" + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() +
                        "', '" + ((byte)GeneralStore_OrderStatus.NotDeliveredNotStock).ToString() + "') ;";

                // All five UPDATEs are joined with semicolons and sent together in one call.
                DataAccess_thread_safe.RunNonQueryTransaction(sql_str_order_set, myConnection);

                // This runs after the batch so the order status is recomputed from item statuses
                // that are already updated. It receives the raw, unescaped ID.
                GeneralOrder.UpdateOrderStatusBasedOnItems(auto_sequence_id, myConnection);

                return_val = true;
            }

            return return_val;
        }
        #endregion METHOD :: PP_TransactionSucceed_General

        #region METHOD :: PP_TransactionFailed_General
        /// <summary>
        /// Counterpart of MakePendingDepositIntoSettled: lunch and fee rows are soft-deleted
        /// through IsBeenDeleted instead of changing TransactionType, and orders are marked
        /// PaymentFailed. The return value has the same meaning as in the settled path.
        /// </summary>
        public static bool MakePendingDepositIntoFailed(int payment_type, string yearXXYY, MySqlConnection myConnection, string auto_sequence_id,
            string account_type, string user_name)
        {
            bool return_val = false;

            string user_name_sql = MySqlHelper.EscapeString(user_name ?? "");
            string auto_sequence_id_sql = "'" + MySqlHelper.EscapeString(auto_sequence_id ?? "") + "'";

            if (payment_type == (int)PayTypeMain.Lunch) // 0-lunch 1-fees 2-eventstore 3-generalstore
            {
                string contactlunchtransactions =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "ContactLunchTransactions", yearXXYY);
                string studentlunchtransactions =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "StudentLunchTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    // IsBeenDeleted = 0 keeps a repeat call from touching an already deleted row.
                    // The ChargeSettled guard means a row already promoted to Payment is never
                    // deleted here.
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        "UPDATE " + contactlunchtransactions +
                        " SET IsBeenDeleted = 1" +
                        ", POSLocation = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND IsBeenDeleted = 0" +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";",
                        myConnection);

                    return_val = true;
                }
                else if (account_type == "Student")
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        "UPDATE " + studentlunchtransactions +
                        " SET IsBeenDeleted = 1" +
                        ", POSLocation = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND IsBeenDeleted = 0" +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";",
                        myConnection);

                    return_val = true;
                }
            }
            else if (payment_type == (int)PayTypeMain.Fee) // 0-lunch 1-fees 2-eventstore 3-generalstore
            {
                string contactfeetransactions =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "ContactFeeTransactions", yearXXYY);
                // The fee branch also resolves the payments tables, because failure must remove
                // the payment row as well as the transaction row.
                string contactfeepayments =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "ContactFeePayments", yearXXYY);
                string studentfeetransactions =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "StudentFeeTransactions", yearXXYY);
                string studentfeepayments =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename(
                        "StudentFeePayments", yearXXYY);

                if (account_type == "Family")
                {
                    string sql_str = "UPDATE " + contactfeetransactions +
                        " SET IsBeenDeleted = 1" +
                        ", Username = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND IsBeenDeleted = 0" +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";";

                    // The same ID is matched against PaymentID here and against AutoSequenceID
                    // above, so both rows are expected to share one key. Both statements go to the
                    // database in a single call.
                    sql_str += "UPDATE " + contactfeepayments +
                        " SET IsBeenDeleted = 1" +
                        " WHERE PaymentID = " + auto_sequence_id_sql +
                        " AND IsBeenDeleted=0;";

                    DataAccess_thread_safe.RunNonQueryTransaction(sql_str, myConnection);

                    return_val = true;
                }
                else if (account_type == "Student")
                {
                    string sql_str = "UPDATE " + studentfeetransactions +
                        " SET IsBeenDeleted = 1" +
                        ", Username = '" + user_name_sql + "'" +
                        ", UpdateDate = NOW()" +
                        " WHERE AutoSequenceID = " + auto_sequence_id_sql +
                        " AND IsBeenDeleted = 0" +
                        " AND TransactionType = " + ((int)PayTrans.ChargeSettled).ToString() + ";";

                    sql_str += "UPDATE " + studentfeepayments +
                        " SET IsBeenDeleted = 1" +
                        " WHERE PaymentID = " + auto_sequence_id_sql +
                        " AND IsBeenDeleted=0;";

                    DataAccess_thread_safe.RunNonQueryTransaction(sql_str, myConnection);

                    return_val = true;
                }
            }
            else if (payment_type == (int)PayTypeMain.GeneralOrder)
            {
                string generalstore_orders = "generalstore_orders";

                // Unlike the settled path, only PaymentPending qualifies here, not PendingPayment.
                // Both PaymentStatus and Status receive the PaymentFailed value.
                string sql_str_order_set = "UPDATE " + generalstore_orders +
                    " SET PaymentStatus = " + ((byte)PayOrderPayStatus.PaymentFailed).ToString() +
                    ", Status = " + ((byte)PayOrderPayStatus.PaymentFailed).ToString() +
                    ", UpdateDate = NOW()" +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND PaymentStatus = " + ((byte)PayOrderPayStatus.PaymentPending).ToString() + ";";

                // Only NotDelivered items become GeneralDeleted. Items already at
                // NotDeliveredNotStock, the state the settled path writes, stay as they are; the
                // three tables that follow use the same rule.
                sql_str_order_set += "UPDATE generalstore_order_details" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.GeneralDeleted).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status = " + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() + ";";

                sql_str_order_set += "UPDATE generalstore_order_details_community_education" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.GeneralDeleted).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status = " + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() + ";";

                sql_str_order_set += "UPDATE generalstore_order_details_fundraisers" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.GeneralDeleted).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status = " + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() + ";";

                sql_str_order_set += "UPDATE generalstore_order_details_events" +
                    " SET Status = " + ((byte)GeneralStore_OrderStatus.GeneralDeleted).ToString() +
                    " WHERE OrderID = " + auto_sequence_id_sql +
                    " AND Status = " + ((byte)GeneralStore_OrderStatus.NotDelivered).ToString() + ";";

                // The five statements run together in one call, before the order status is
                // recomputed.
                DataAccess_thread_safe.RunNonQueryTransaction(sql_str_order_set, myConnection);

                // This recompute runs after the item rows are marked deleted, so the order status
                // reflects them.
                GeneralOrder.UpdateOrderStatusBasedOnItems(auto_sequence_id, myConnection);

                return_val = true;
            }

            return return_val;
        }
        #endregion METHOD :: PP_TransactionFailed_General
    }
}
