/*
 * Walks the payment provider's transaction list page by page and, for the given school year,
 * recreates any fee deposit whose online-payment record, fee-table record or both are missing
 * locally. Settings row 1 supplies the enabled flag and the private key; if disabled, nothing is
 * fetched. Each page's JSON is deserialized and filtered by class, status, metadata, year,
 * existence checks, age and required metadata fields before DepositTransactionInZENRETIX writes
 * the records. Every successful write is counted and logged, and the count is returned once a page
 * comes back empty or a request returns a status other than OK.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Net;



namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        public static int SyncOnlinePaymentTransactionsWithPP_TuitionFees(MySqlConnection myConnection, string in_yearXXYY, Boolean inSession)
        {
            int transactionsAdded = 0;

            ZENRETIXPayments.PaymentSettings paymentSettings = ZENRETIXPayments.LoadPaymentSettings(myConnection, 1);

            // A zero or negative flag returns 0 before any request is made.
            if (paymentSettings.IsEnabled <= 0)
            {
                return 0;
            }

            string pp_private_key = paymentSettings.private_key;
            int max_results = 100;
            // Advanced by max_results after each page, so the values sent are 0, 100, 200 and so
            // on.
            int page_no = 0;

            string body;
            HttpStatusCode status_code = ZENRETIXPayments.ListTransactions(pp_private_key, max_results, page_no, out body);

            // A status other than OK ends the loop and returns whatever was counted up to that
            // point.
            while (status_code == System.Net.HttpStatusCode.OK)
            {
                dynamic result = Newtonsoft.Json.JsonConvert.DeserializeObject(body);

                // An empty list marks the end of the data and stops paging.
                if (result.list.Count == 0)
                {
                    break;
                }
                foreach (var payment in result.list)
                {
                    // Entries whose class is anything other than "transaction" are passed over.
                    if (payment["class"].Value == "transaction")
                    {
                        string status = payment["status"].Value;
                        // A null status or one that StatusIsFailed rejects means nothing is
                        // recorded for that entry.
                        if (status != null && !ZENRETIXPayments.StatusIsFailed(status))
                        {
                            if (payment["metadata"] != null && payment["metadata"].ToString() != "") //ignore transactions w/o metadata
                            {
                                // The metadata field holds JSON of its own, so it is parsed a
                                // second time to reach yearXXYY and the other fields.
                                var metadata = Newtonsoft.Json.JsonConvert.DeserializeObject(payment["metadata"].ToString());
                                // Both sides are compared as strings, so a year stored as a number
                                // still matches if its text is the same.
                                if (metadata.yearXXYY != null && in_yearXXYY == metadata.yearXXYY.ToString()) //ignore transactions from other SchoolYears or with blank yearXXYY
                                {
                                    string deposit_transaction_num = payment["id"].Value;
                                    Boolean err999TransactionExists = TransactionExistsInOnlinePayments(deposit_transaction_num, myConnection, in_yearXXYY);
                                    Boolean depositExists = DepositExistsInLunchOrFeeTables(deposit_transaction_num, myConnection, in_yearXXYY);
                                    // Work continues if either record is missing. When both exist,
                                    // the transaction is skipped, so one of the three log branches
                                    // below always applies.
                                    if (!err999TransactionExists || !depositExists)
                                    {
                                        string paymentType = payment["payment_method"].Value;
                                        DateTime createdAt = Convert.ToDateTime(payment["created_at"].Value);
                                        // Transactions created less than ten minutes ago are left
                                        // for now. For example, one created five minutes ago hits
                                        // continue and is neither written nor counted.
                                        if (createdAt.ToLocalTime() > DateTime.Now.AddMinutes(-10))
                                        {
                                            continue;
                                        }
                                        string settlementAmt = payment["amount_settled"].Value.ToString();
                                        // If any of these five metadata fields is absent, the
                                        // transaction is passed over without a log entry.
                                        if (metadata.famRefNum != null && metadata.stuRefNum != null && metadata.paymentType != null &&
                                            metadata.deposit_amount != null && metadata.feeItems != null)
                                        {
                                            string famRefNum = metadata.famRefNum.ToString();
                                            string stuRefNum = metadata.stuRefNum.ToString();
                                            string depositType = metadata.paymentType.ToString();
                                            string familyName = metadata.familyName.ToString();
                                            string depositAmt = metadata.deposit_amount.ToString();
                                            // Only FEES deposits are handled here. Any other
                                            // paymentType is ignored.
                                            if (depositType == "FEES")
                                            {
                                                string feeItems = metadata.feeItems.ToString();
                                                // A non-empty feeItems string gives semester "F",
                                                // and an empty one gives "B".
                                                string feeSemester = (feeItems.Length > 0) ? "F" : "B";
                                                Boolean isSettled = DepositIsSettled(paymentType, status);

                                                // The two negated flags tell the call which records
                                                // to create: !err999TransactionExists for the
                                                // online-payment row and !depositExists for the
                                                // fee-table row.
                                                if (DepositTransactionInZENRETIX(deposit_transaction_num, isSettled, famRefNum, stuRefNum, "", paymentType, settlementAmt,
                                                    depositAmt, createdAt.ToLocalTime(), !err999TransactionExists, !depositExists, false, "1",
                                                    myConnection, in_yearXXYY, feeItems, feeSemester, ""))
                                                {
                                                    // Counted only when DepositTransactionInZENRETIX
                                                    // reports success; a false return adds nothing and
                                                    // logs nothing.
                                                    transactionsAdded++;
                                                    string logMessage = "";
                                                    string logSubMessage = "";
                                                    if (!err999TransactionExists && !depositExists)
                                                    {
                                                        // depositAmt is divided by 100 before formatting, so
                                                        // "12345" is shown as $123.45. A non-empty stuRefNum
                                                        // labels the entry Student, otherwise Family.
                                                        logMessage = "Created missing Online Payment transaction and" + ((stuRefNum.Length > 0) ? " Student" : " Family") +
                                                            " Fee transaction: " + deposit_transaction_num + "," + createdAt.ToLocalTime().ToString() + "," + familyName + "," + paymentType + "," +
                                                            String.Format("${0:f2}", Math.Round(Convert.ToDouble(depositAmt) / 100, 2, MidpointRounding.AwayFromZero));
                                                        logSubMessage = "";
                                                    }
                                                    else if (err999TransactionExists && !depositExists)
                                                    {
                                                        logMessage = "Created missing" + ((stuRefNum.Length > 0) ? " Student" : " Family") + " Fee transaction: " + deposit_transaction_num + "," +
                                                             createdAt.ToLocalTime().ToString() + "," + familyName + "," + paymentType + "," +
                                                            String.Format("${0:f2}", Math.Round(Convert.ToDouble(depositAmt) / 100, 2, MidpointRounding.AwayFromZero));
                                                        logSubMessage = "";
                                                    }
                                                    else if (!err999TransactionExists && depositExists)
                                                    {
                                                        logMessage = "Created missing Online Payment transaction: " + deposit_transaction_num + "," + createdAt.ToLocalTime().ToString() + "," +
                                                                                                        familyName + "," + paymentType + "," +
                                                            String.Format("${0:f2}", Math.Round(Convert.ToDouble(depositAmt) / 100, 2, MidpointRounding.AwayFromZero));
                                                        logSubMessage = "";
                                                    }
                                                    // The inSession flag is passed through unchanged
                                                    // from the caller.
                                                    LogOnlinePaymentsMessage_NoSession(logMessage, logSubMessage, myConnection, inSession);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The same page size is requested again with the advanced value, and its status
                // decides whether the loop runs once more.
                page_no += max_results;
                status_code = ZENRETIXPayments.ListTransactions(pp_private_key, max_results, page_no, out body);
            }
            return transactionsAdded;
        }
    }
}
