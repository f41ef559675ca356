/*
 * Finds refunds that the online payment provider reports and records as refunds any that match
 * lunch deposits for one school year. It loads the payment settings and builds a table of deposit
 * rows joined to family and student lunch transactions, each with a status label worked out in
 * SQL. Then it walks the provider's refund list and skips transactions that already have a refund
 * status in that table. For each remaining transaction whose metadata names the same year and the
 * LUNCH payment type, it fetches the refunded amount and date. It then calls
 * CreateRefundInZENRETIX and counts and logs each success.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;

using Google.Protobuf.WellKnownTypes;

using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using SolviVex;

using Telerik.Web.UI;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Returns how many refunds were recorded for in_yearXXYY. Returns 0 when payments are
        /// disabled, when the refund list request fails, or when nothing new matches. inSession is
        /// passed only to the logging call.
        /// </summary>
        public static int CheckForRefundedTransactionsWithPP_Lunch(MySqlConnection myConnection, string in_yearXXYY, bool inSession)
        {
            int result = 0;

            PaymentSettings ps = LoadPaymentSettings(myConnection, 0);
            // Any IsEnabled value of zero or below counts as disabled, so no provider call is
            // made.
            if (ps.IsEnabled <= 0)
                return 0;

            string private_key = ps.private_key;
            // Every table except Contacts is chosen by year, so the query only sees that year's
            // payments and lunch transactions.
            string OnlinePaymentsTablename = 
                SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", in_yearXXYY);
            string ContactsTablename = 
                "Contacts";
            string StudentTablename = 
                SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", in_yearXXYY);
            string ContactLunchTransactionsTablename = 
                SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", in_yearXXYY);
            string StudentLunchTransactionsTablename = 
                SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", in_yearXXYY);
            
            // The LEFT JOIN keeps deposits that have no lunch transaction; their status comes out
            // as 'Unknown' and their AccountType as ''. The UNION puts 0 in StuRefNum for family
            // rows and 0 in FamRefNum for student rows, so a nonzero FamRefNum gives 'Family' and
            // anything else 'Student'. Status depends on both TransactionType and IsBeenDeleted.
            // For example, a Refund_Failed row with IsBeenDeleted = 0 becomes 'Pending Refund'.
            // Only rows with the Deposit payment type are selected, newest first.
            DataTable LunchPaymentRows = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                @"SELECT " +
                  @"op.TransactionID, " + 
                  @"CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod, " +  
                  @"CAST(op.DepositAmount AS Decimal) AS Amount, " +
                  @"DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END, '%m/%d/%Y %l:%i%p') AS TransactionDateTime,  " +
                  @"CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, " +
                  @"a.AutoSequenceID, " +
                  @"CASE WHEN a.TransactionType = " + ((int)TransactionType.Deposit_Settled).ToString() + @" AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Deposit' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Deposit_Settled).ToString() + @" AND a.IsBeenDeleted = 0 THEN 'Settled Deposit' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Deposit_Failed).ToString() + @" AND a.IsBeenDeleted = 1 THEN 'Failed Deposit' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Deposit_Failed).ToString() + @" AND a.IsBeenDeleted = 0 THEN 'Pending Deposit' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Refund_Failed).ToString() + @" AND a.IsBeenDeleted = 1 THEN 'Failed Refund' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Refund_Failed).ToString() + @" AND a.IsBeenDeleted = 0 THEN 'Pending Refund' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Refund_Settled).ToString() + @" AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Refund' " +
                  @"WHEN a.TransactionType = " + ((int)TransactionType.Refund_Settled).ToString() + @" AND a.IsBeenDeleted = 0 THEN 'Settled Refund' " +
                  @"ELSE 'Unknown' END AS 'Status', " +
                  @"CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', a.AccountName " +
                  @"FROM " + OnlinePaymentsTablename + @" op " +
                  @"LEFT JOIN " +
                  @"(SELECT " +
                    @"clt.AutoSequenceID, clt.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', clt.TransactionType, clt.TransactionDate, clt.PaymentTransactionID, clt.IsBeenDeleted " +
                    @"FROM " + ContactLunchTransactionsTablename + @" clt " + 
                    @"LEFT JOIN " + ContactsTablename + @" c ON c.FamRefNum=clt.FamRefNum " +
                    @"WHERE clt.PaymentTransactionID IS NOT NULL " +
                    @"UNION " +
                    @"SELECT " +
                    @"slt.AutoSequenceID, 0, slt.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', slt.TransactionType, slt.TransactionDate, slt.PaymentTransactionID, slt.IsBeenDeleted " +
                    @"FROM " + StudentLunchTransactionsTablename + @" slt " +
                    @"LEFT JOIN " + StudentTablename + @" s ON s.StuRefNum=slt.StuRefNum " +
                    @"WHERE slt.PaymentTransactionID IS NOT NULL " +
                  @") a " +
                  @"ON a.PaymentTransactionID = op.TransactionID " +
                  @"WHERE op.PaymentType = " + ((int)OnlinePaymentType.Deposit).ToString() + @" " +
                  @"ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", myConnection);
            // Only an OK or Created reply is parsed; any other status leaves result at 0.
            HttpStatusCode hsReturned = GetRefundsFromPP(private_key, out string retString);
            if(hsReturned == HttpStatusCode.OK || hsReturned == HttpStatusCode.Created)
            {
                dynamic stuff_refunds = JsonConvert.DeserializeObject<dynamic>(retString);
                if(stuff_refunds.list.Count > 0)
                {
                    foreach (dynamic item in stuff_refunds.list)
                    {
                        // Entries whose "class" is anything other than "transaction" are ignored.
                        if (item["class"].Value == "transaction")
                        {
                            string transactionId = item.id.ToString();
                            string paymentMethod = item.payment_method.ToString();
                            // One deposit can appear in several rows, one per joined lunch
                            // transaction. The flag is set when any row with this TransactionID
                            // has one of the four refund statuses. A transaction whose rows show
                            // only deposit statuses still goes on to be imported.
                            bool foundMatchingTransaction = false;
                            //search for transactions in the lunch table
                            for (int i = 0; i < LunchPaymentRows.Rows.Count; i++)
                            {
                                if (LunchPaymentRows.Rows[i]["TransactionID"].ToString() == transactionId)
                                {
                                    string status = LunchPaymentRows.Rows[i]["Status"].ToString();
                                    if (status == OnlinePaymentStatus_Settled_Refund ||
                                        status == OnlinePaymentStatus_Deleted_Settled_Refund ||
                                        status == OnlinePaymentStatus_Pending_Refund ||
                                        status == OnlinePaymentStatus_Deleted_Pending_Refund
                                        ) {
                                        foundMatchingTransaction = true;
                                        break;
                                    }
                                }
                            }
                            //If the ID exists in the SQL DB, then skip this one.
                            if(foundMatchingTransaction == false)
                            {
                                // The metadata is held as a JSON string and is parsed a second
                                // time. A missing or empty value skips the transaction.
                                if (item["metadata"] != null && item["metadata"].ToString() != "")
                                {
                                    //if (refund is for a 'lunch' entry)
                                    //  automatically import refund
                                    //  increment count variable
                                    dynamic metadata2 = JsonConvert.DeserializeObject<dynamic>(item.metadata.ToString());
                                    if (metadata2.yearXXYY != null)
                                    {
                                        string yearXXYY_fromMetadata = metadata2.yearXXYY.ToString();
                                        // Refunds tagged with another year are skipped here; only
                                        // a call with that year can record them.
                                        if (in_yearXXYY == yearXXYY_fromMetadata)
                                        {
                                            string transaction_id = item["id"].Value;
                                            // The full transaction is fetched to get the refunded
                                            // amount and the refund list, which the refund list
                                            // entry is not used for.
                                            HttpStatusCode hsReturned2 = GetOneTransactionDetail(private_key, transaction_id, myConnection, out string transaction_details);
                                            if(hsReturned2 == HttpStatusCode.OK)
                                            {
                                                dynamic transaction_details_JSON = JsonConvert.DeserializeObject<dynamic>(transaction_details);
                                                // The amount stays a string. The log line divides it
                                                // by 100, so a value of 1250 is logged as $12.50.
                                                string amt = transaction_details_JSON.amount_refunded.ToString();

                                                // The refund date is parsed from the transaction's
                                                // refunds JSON and is converted to local time at
                                                // both places it is used.
                                                DateTime dt = GetRefundDate(transaction_details_JSON.refunds.ToString());
                                                // All three metadata fields are required; if any one
                                                // is missing, the refund is skipped without a log
                                                // entry.
                                                if (metadata2.famRefNum != null && metadata2.stuRefNum != null && metadata2.paymentType != null)
                                                {
                                                    string famRefNum = metadata2.famRefNum.ToString();
                                                    string stuRefNum = metadata2.stuRefNum.ToString();
                                                    // Only metadata with the exact, case-sensitive
                                                    // paymentType "LUNCH" is imported.
                                                    if (metadata2.paymentType.ToString() == "LUNCH")
                                                    {
                                                        // The count goes up and a log line is written only
                                                        // when this call returns true. A false return leaves
                                                        // no trace, so the same refund is tried again on the
                                                        // next run, because it still has no refund status in
                                                        // the table.
                                                        if (CreateRefundInZENRETIX(
                                                            transactionId,
                                                            true,
                                                            famRefNum, stuRefNum,
                                                            amt, dt.ToLocalTime(),
                                                            true,
                                                            0.ToString(),
                                                            myConnection, 
                                                            in_yearXXYY))
                                                        {
                                                            result++;
                                                            string addendum = 
                                                                "";
                                                            // The amount is rounded away from zero to two
                                                            // decimals only for display. The amount passed to
                                                            // CreateRefundInZENRETIX stays unrounded.
                                                            LogOnlinePaymentsMessage_NoSession("Refunded an Online Payment transaction: " + transactionId + "," + dt.ToLocalTime().ToString() + "," + paymentMethod + "," + string.Format("${0:f2}", Math.Round(Convert.ToDouble(amt) / 100.0, 2, System.MidpointRounding.AwayFromZero)), addendum, myConnection, inSession);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }//(foundMatchingTransaction == false)
                        }
                    }
                }
            }
            // The count includes only refunds recorded during this call.
            return result;
        }
    }
}
