/*
 * Looks up single charges on a payment service's REST API and checks local MySQL year tables for
 * transaction ids already recorded. Both API methods send a GET to api/v1/charge/{id} under the
 * base URL PP_API_URL, using HTTP basic authentication with the private key as user name and an
 * empty password. TransactionRefundedOrFailed also reads the returned JSON to set refunded and
 * failed flags. The lookup methods resolve per-year table names through GetAYearTablename, and log
 * messages are inserted into Payschools_Log.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Net;

namespace OnlinePayments {
  public partial class ZENRETIXPayments {

    /// <summary>
    /// Returns the created_at value of the first element in the refunds JSON, or DateTime.MinValue
    /// when there are no elements.
    /// </summary>
    private static DateTime GetRefundDate(string refunds_json) {
      DateTime refunded_datetime = DateTime.MinValue;

      dynamic details = JsonConvert.DeserializeObject<dynamic>(refunds_json);
      // The break means that if several refunds are present, only the first one's date is used.
      foreach (var item in details) { //should only be one
        refunded_datetime = Convert.ToDateTime(item["created_at"].ToString());
        break;
      }
      return refunded_datetime;
    }


    /// <summary>
    /// Both flags stay false unless the status is 200 and the charge has both payment_method and
    /// status; the HTTP status is always returned so callers can tell a missing charge from one
    /// that is neither refunded nor failed.
    /// </summary>
    public static HttpStatusCode TransactionRefundedOrFailed(string privatekey, string transactionID, out string details_json, out bool refunded, out bool failed) {
      // This assignment is process-wide and applies to every later connection made through
      // ServicePointManager, not just this request.
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
      var client = new RestClient(PP_API_URL);
      client.Authenticator = new HttpBasicAuthenticator(privatekey, "");

      var request = new RestRequest("api/v1/charge/{id}", Method.GET);
      // The transaction id fills the {id} placeholder in the resource path.
      request.AddUrlSegment("id", transactionID);
      request.RequestFormat = DataFormat.Json;

      var response = client.Execute(request);

      // The raw body is handed back whatever the status code, including error responses.
      details_json = response.Content;
      dynamic details = JsonConvert.DeserializeObject<dynamic>(response.Content);
      
      refunded = false;
      failed = false;

      if (response.StatusCode == HttpStatusCode.OK) {
        // Both fields must be present because each flag is derived from the status, and the refund
        // check also needs the payment method.
        if ((details.payment_method != null) && (details.status != null)) {
          refunded = PaymentIsRefunded(details.payment_method.ToString(), details.status.ToString());
          failed = StatusIsFailed(details.status.ToString());
        }
      } //else transactionID does not exist, has never existed

      return response.StatusCode;
    }




    /// <summary>
    /// True when at least one OnlinePayments row for the given year has this TransactionID.
    /// </summary>
    private static bool TransactionExistsInOnlinePayments(string id, MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY) {
      string onlinePaymentstable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);
      // A null id is turned into an empty string before escaping.
      string safeId = MySql.Data.MySqlClient.MySqlHelper.EscapeString(id ?? "");

      System.Data.DataTable sqlTransactionCheck = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
        "SELECT " +
          " op.TransactionID " +
          " FROM " + onlinePaymentstable + " op" +
          " WHERE " +
            "op.TransactionID = '" + safeId + "';", //must have this for some deposits
        myConnection
      );

      return (sqlTransactionCheck.Rows.Count >= 1);
    }






    /// <summary>
    /// Searches the contact and student lunch and fee tables for the year, counting only rows with
    /// TransactionType 0 or 21. UNION collapses identical ids, so any number of matches still gives
    /// at least one row and a true result.
    /// </summary>
    private static bool DepositExistsInLunchOrFeeTables(string id, MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY) {
      string lunchContact = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
      string lunchStudent = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
      string feeContact = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
      string feeStudent = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);
      string safeId = MySql.Data.MySqlClient.MySqlHelper.EscapeString(id ?? "");

      System.Data.DataTable sqlTransactionCheck = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
        "SELECT " +
          " clt.PaymentTransactionID" +
          " FROM "+lunchContact+" clt" +
          " WHERE clt.PaymentTransactionID = '" + safeId + "' AND TransactionType IN (0,21)" + //must have this for regular transactions (0 and 21)
        " UNION " +
        "SELECT " +
          " slt.PaymentTransactionID" +
          " FROM "+lunchStudent+" slt" +
          " WHERE slt.PaymentTransactionID = '" + safeId + "' AND TransactionType IN (0,21)" + //must have this for some deposits
        " UNION " +
        "SELECT " +
          " cft.PaymentTransactionID" +
          " FROM "+feeContact+" cft" +
          " WHERE cft.PaymentTransactionID = '" + safeId + "' AND TransactionType IN (0,21)" + //must have this for regular transactions (0 and 21)
        " UNION " +
        "SELECT " +
          " sft.PaymentTransactionID" +
          " FROM " + feeStudent + " sft" +
          " WHERE sft.PaymentTransactionID = '" + safeId + "' AND TransactionType IN (0,21);", //must have this for some deposits
        myConnection
      );

      return (sqlTransactionCheck.Rows.Count >= 1);
    }







    //no datatime on this function
    private static void LogOnlinePaymentsMessage_NoSession(string in_msg, string in_result, MySql.Data.MySqlClient.MySqlConnection myConnection, bool inSession) {
      string logtable = "Payschools_Log";
      string upsq = "INSERT INTO "+ logtable+" (DateAndTime, SourceIP, Message, Result) VALUES (NOW(), '127.0.0.1', '" + GalmeNia.Common_thread_safe.StringCleaner(in_msg) + "', '" + GalmeNia.Common_thread_safe.StringCleaner(in_result) + "');";

      // Inside a session, errors from the insert propagate to the caller. Outside one, they are
      // caught and written to the system event log instead.
      if (inSession) {
        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(upsq, myConnection);
      } else {
        try {
          SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(upsq, myConnection);
        } catch (Exception ex) {
          SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
        }
      }

    }

    /// <summary>
    /// Sends the same request as TransactionRefundedOrFailed but returns the raw body without
    /// parsing it.
    /// </summary>
    public static HttpStatusCode GetOneTransactionDetail(string privatekey, string transactionID, MySql.Data.MySqlClient.MySqlConnection myConnection, out string details_json) {
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
      var client = new RestClient(PP_API_URL);
      client.Authenticator = new HttpBasicAuthenticator(privatekey, "");

      var request = new RestRequest("api/v1/charge/{id}", Method.GET);
      request.AddUrlSegment("id", transactionID);
      request.RequestFormat = DataFormat.Json;

      var response = client.Execute(request);

      details_json = response.Content;

      return response.StatusCode;
    }
  }
}
