/*
 * Finds refunds that the PP service reports for fee payments and records in the fee ledgers any
 * that this system has not yet recorded, for one school year. The method first checks that online
 * payments are enabled for the JMCAHS location, then builds a table of the year's fee payments
 * with a status label for each. It then walks PP's refund list, skipping transactions whose table
 * rows already carry a refund status. For each remaining refund whose metadata names this year and
 * a FEES payment, it fetches the transaction detail, creates the refund entry and logs it. It
 * returns how many refund entries were created.
 */
using System;
using System.Data;
using System.Net;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /*----- EXTRA FUNCTIONS -----*/

        #region Refund Transaction in PP (for Tuition Fees)
        public static int CheckForRefundedTransactionsWithPP_TuitionFees(MySqlConnection myConnection, string in_yearXXYY, bool inSession)
        {
            // Counts only refunds that CreateRefundInZENRETIX reports as created, so a run that
            // finds nothing new returns 0.
            int CountOfRefundedTransactions = 0;

            // Settings for JMCAHS supply both the enable flag and the private_key that is passed
            // to every PP call below.
            PaymentSettings paySettings = LoadPaymentSettings(myConnection, (int)LocationID.JMCAHS);

            // An IsEnabled value of zero or less stops the method before any query or PP call, and
            // it returns 0.
            if (paySettings.IsEnabled <= 0)
            {
                return CountOfRefundedTransactions;
            }

            // Use the password for ZENRETIX
            string passwordForPP = paySettings.private_key;



            // First, just check the transactions in our table to see if we caught it as a refund
            string tablenameOP = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", in_yearXXYY);
            string tablenameCon = "Contacts";
            // The per-year tables are resolved from in_yearXXYY, so the table check covers the
            // same year as the metadata filter further down. Contacts is the only table that is
            // not split by year.
            string tablenameStu = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", in_yearXXYY);
            string tablenameCFT = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", in_yearXXYY);
            string tablenameSFT = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", in_yearXXYY);
            // Each fee-type online payment is left-joined to the union of contact and student
            // ledger rows that share its PaymentTransactionID. Status comes from TransactionType
            // together with IsBeenDeleted, and a payment with no ledger row falls to 'Unknown'.
            // Contact rows carry StuRefNum 0 and student rows carry FamRefNum 0, so a non-zero
            // FamRefNum means 'Family'. A payment with several ledger rows appears once per row.
            DataTable tableOPTransactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                " op.TransactionID, " +
                " CASE " +
                " WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' " +
                " WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' " +
                " ELSE op.PaymentMethod END AS PaymentMethod, " +
                " CAST(op.DepositAmount AS Decimal) AS Amount, " +
                " DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END, '%m/%d/%Y %l:%i%p') AS TransactionDateTime, " +
                " CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, " +
                " a.AutoSequenceID, " +
                " CASE WHEN a.TransactionType = " + ((int)TransactionTypes.DepositTransaction).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Deposit' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.DepositTransaction).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Settled Deposit' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.Prenote_FailedDeposit).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Failed Deposit' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.Prenote_FailedDeposit).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Pending Deposit' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.RefundTransaction).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Failed Refund' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.RefundTransaction).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Pending Refund' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.RefundTransactionSettled).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Refund' " +
                " WHEN a.TransactionType = " + ((int)TransactionTypes.RefundTransactionSettled).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Settled Refund' " +
                " ELSE 'Unknown' END AS 'Status', " +
                " CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' " +
                " WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' " +
                " END AS 'AccountType', " +
                " a.AccountName " +
                " FROM " + tablenameOP + " op " +
                " LEFT JOIN (SELECT " +
                " cft.AutoSequenceID, " +
                " cft.FamRefNum, " +
                " 0 AS StuRefNum, " +
                " CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', " +
                " cft.TransactionType, " +
                " cft.TransactionDate, " +
                " cft.PaymentTransactionID, " +
                " cft.IsBeenDeleted " +
                " FROM " + tablenameCFT + " cft " +
                " LEFT JOIN " + tablenameCon + " c " +
                " ON c.FamRefNum=cft.FamRefNum " +
                " WHERE cft.PaymentTransactionID IS NOT NULL " +
                " UNION " +
                " SELECT " +
                " sft.AutoSequenceID, " +
                " 0, " +
                " sft.StuRefNum, " +
                " CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', " +
                " sft.TransactionType, " +
                " sft.TransactionDate, " +
                " sft.PaymentTransactionID, " +
                " sft.IsBeenDeleted " +
                " FROM " + tablenameSFT + " sft " +
                " LEFT JOIN " + tablenameStu + " s " +
                " ON s.StuRefNum=sft.StuRefNum " +
                " WHERE sft.PaymentTransactionID IS NOT NULL " +
                " ) a " +
                " ON a.PaymentTransactionID = op.TransactionID " +
                " WHERE op.PaymentType = " + ((int)OnlinePaymentTypes.Payment_For_Fees).ToString() + " ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", myConnection);

            // get a list of our refunded transactions
            string jsonString;
            // The refund list is written into jsonString. Only the returned HTTP status decides
            // whether it is read.
            HttpStatusCode getStatus = GetRefundsFromPP(passwordForPP, out jsonString);


            // Any status other than 200 or 201 skips the whole pass, and the method returns 0.
            if (getStatus == HttpStatusCode.OK || getStatus == HttpStatusCode.Created)
            {
                dynamic transactionsJSON = JsonConvert.DeserializeObject(jsonString);
                // The response must carry a "list" array, and only its entries are examined.
                if (transactionsJSON.list.Count > 0)
                {
                    foreach (dynamic json in transactionsJSON.list)
                    {
                        // Entries whose class is anything other than "transaction" are ignored.
                        if (json["class"].Value == "transaction")
                        {
                            string transactionID = json["id"].ToString();
                            string paymentMethod = json["payment_method"].ToString();

                            bool transactionFound = false;

                            // Check if the transaction is already in ZENRETIX -  MUCH faster check
                            for (int i = 0; i < tableOPTransactions.Rows.Count; i++)
                            {
                                // A payment can match several rows, for example a 'Settled
                                // Deposit' row followed by a 'Pending Refund' row. A matching row
                                // whose status is not one of the four refund statuses does not end
                                // the search, so later rows for the same ID are still checked.
                                if (tableOPTransactions.Rows[i]["TransactionID"].ToString() == transactionID)
                                {
                                    string getStatus_OP = tableOPTransactions.Rows[i]["Status"].ToString();
                                    // We already know about it
                                    if (getStatus_OP == OnlinePaymentStatus_Settled_Refund ||
                                             getStatus_OP == OnlinePaymentStatus_Deleted_Settled_Refund ||
                                             getStatus_OP == OnlinePaymentStatus_Pending_Refund ||
                                             getStatus_OP == OnlinePaymentStatus_Deleted_Pending_Refund)
                                    {
                                        // The first row with a refund status is enough to treat
                                        // the refund as already recorded.
                                        transactionFound = true;
                                        break;
                                    }
                                }
                            }

                            // we don't know about it!
                            if (transactionFound == false)
                            {
                                // but we don't know anything about the payment or the account it belongs to, so read the metadata
                                if (json["metadata"] == null || json["metadata"].ToString() == "")
                                    continue;

                                // The metadata field holds JSON text, so it is parsed a second
                                // time to reach yearXXYY and the account references.
                                dynamic metadata = JsonConvert.DeserializeObject<dynamic>(json["metadata"].ToString());
                                if (metadata.yearXXYY == null)
                                    continue;
                                string metadataYearXXYY = metadata.yearXXYY.ToString();
                                // Refunds recorded under another school year are left for a run
                                // with that year, so each table only ever receives its own year's
                                // refunds.
                                if (in_yearXXYY != metadataYearXXYY)
                                    continue;

                                // get the refund details from PP
                                string jsonString_Transaction;
                                string transactionIDForDetail = json["id"].Value;
                                // Unlike the list call, this detail call accepts only 200. Any
                                // other status skips the refund, and it is picked up again on a
                                // later run.
                                HttpStatusCode renStatus_Transaction = GetOneTransactionDetail(passwordForPP, transactionIDForDetail, myConnection, out jsonString_Transaction);
                                if (renStatus_Transaction == HttpStatusCode.OK)
                                {
                                    dynamic transactionJSON = JsonConvert.DeserializeObject(jsonString_Transaction);

                                    // amount_refunded is passed on as text. The log divides it by
                                    // 100, so a value of "2550" is logged as $25.50.
                                    string refundAmount = transactionJSON["amount_refunded"].ToString();

                                    // The refund time is read from the text of the transaction's
                                    // refunds element and is converted to local time before each
                                    // use below.
                                    DateTime dtRefund = GetRefundDate(transactionJSON["refunds"].ToString());

                                    // Skip refunds from the last 10 minutes, they can still be in progress
                                    if (dtRefund.ToLocalTime() > DateTime.Now.AddMinutes(-10))
                                        continue;

                                    // All three metadata fields must be present. A refund missing
                                    // any of them is never recorded and is seen again on every
                                    // run.
                                    if (metadata.famRefNum != null && metadata.stuRefNum != null && metadata.paymentType != null)
                                    {
                                        string famRefNum = metadata.famRefNum.ToString();
                                        string stuRefNum = metadata.stuRefNum.ToString();

                                        // Only refunds whose metadata paymentType is "FEES" are
                                        // recorded by this method.
                                        if (metadata.paymentType.ToString() == "FEES")
                                        {
                                            // The count and the log entry happen only when
                                            // CreateRefundInZENRETIX reports success. The returned
                                            // total therefore counts ledger rows that were
                                            // actually added.
                                            if (CreateRefundInZENRETIX(transactionID, true, famRefNum, stuRefNum, refundAmount, dtRefund.ToLocalTime(), true, ((int)LocationID.JMCAHS).ToString(), myConnection, in_yearXXYY))
                                            {
                                                // Refunds that the create call rejects are neither
                                                // counted nor logged, so they stay unrecorded and
                                                // are retried on the next run.
                                                CountOfRefundedTransactions++;
                                                string logReference = "";
                                                // The log line joins the transaction ID, the local
                                                // refund time, the payment method and the amount in
                                                // dollars, using an empty log reference.
                                                LogOnlinePaymentsMessage_NoSession("Refunded an Online Payment transaction: " + transactionID + "," + dtRefund.ToLocalTime().ToString() + "," + paymentMethod + "," +
                                                    String.Format("${0:f2}", Math.Round(Convert.ToDouble(refundAmount) / 100, 2, MidpointRounding.AwayFromZero)), logReference, myConnection, inSession);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The result is the number of refund entries actually created, and it is 0 when
            // payments are disabled or the PP list request fails.
            return CountOfRefundedTransactions;
        }

        #endregion
    }
}
