/*
 * Reconciles locally pending online deposits and refunds for one school year against the payment
 * processor, in two parallel passes: one over the lunch ledgers and one over the fee ledgers. Each
 * pass loads processor settings and stops with 0 if they are disabled. It then runs one query that
 * joins the year's online payment records to matching contact and student ledger entries and
 * derives a status string for each. Every row still pending is checked with the processor, and a
 * settled or failed answer is written back through the MakePending helpers, with settled bank
 * account deposits held until IsTimeToSettleACH allows them. Each change a helper reports as
 * applied is logged and counted, and the count is returned; one open MySqlConnection carries every
 * query, update and log write.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Net.Http;
using System.Drawing.Imaging;
using MySql.Data.MySqlClient;
using KellermanSoftware.NetEmailValidation;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Dynamic;
using SolviVex;
using System.Net.Http.Headers;


namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// The value 0 is used in three places: as the settings key for LoadPaymentSettings, in the
        /// op.PaymentType filter of the query, and as the first argument of every MakePending
        /// helper. The fee pass uses 1 in the same three places, so a change to one place must be
        /// mirrored in the others. The result counts rows actually changed, not rows checked.
        /// </summary>
        public static int CheckForSettledAndFailedPendingTransactionsWithPP_Lunch(MySqlConnection myConnection, string yearXXYY, bool inSession)
        {
            int counter = 0;

            // Load Payment Settings (1-time)
            ZENRETIXPayments.PaymentSettings ps = ZENRETIXPayments.LoadPaymentSettings(myConnection, 0);
            // An IsEnabled of zero or less turns the whole pass off: no query runs, the processor
            // is not contacted and the result is 0.
            if (ps.IsEnabled <= 0)
            {
                return 0;
            }
            // One key, loaded once, serves every processor lookup in the loop below.
            string privateKey = ps.private_key;

            // Passed unchanged to every MakePending helper in this method, for both deposits and
            // refunds.
            string transactionActivityDescription = "zenretix Online Deposit";

            // Get tables.
            string tableName1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);
            // Contacts is shared across years, while the other four names are resolved for the
            // year given in yearXXYY.
            string tableName2 = "Contacts";
            string tableName3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tableName4 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
            string tableName5 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);

            // Run query.
            DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  op.TransactionID, " + "CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod, " + "CAST(op.DepositAmount AS Decimal) AS Amount, " + "DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END, '%m/%d/%Y %l:%i%p') AS TransactionDateTime, " + "CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, " + "a.AutoSequenceID, " + "CASE WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Deposit).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Deposit' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Deposit).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Settled Deposit' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingDeposit).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Failed Deposit' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingDeposit).ToString() + " AND a.IsBeenDeleted = 0 THEN '" + OnlinePaymentStatus_Pending_Deposit + "' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingRefund).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Failed Refund' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingRefund).ToString() + " AND a.IsBeenDeleted = 0 THEN '" + OnlinePaymentStatus_Pending_Refund + "' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Return).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Refund' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Return).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Settled Refund' ELSE 'Unknown' END AS 'Status', " + "CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', " + "a.AccountName " + "FROM " + tableName1 + " op " + "LEFT JOIN " + "(SELECT  clt.AutoSequenceID, clt.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', clt.TransactionType, clt.TransactionDate, clt.PaymentTransactionID, clt.IsBeenDeleted " + "FROM " + tableName4 + " clt " + "JOIN " + tableName2 + " c ON c.FamRefNum=clt.FamRefNum " + "WHERE clt.PaymentTransactionID IS NOT NULL " + "UNION " + "SELECT  slt.AutoSequenceID, 0, slt.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', slt.TransactionType, slt.TransactionDate, slt.PaymentTransactionID, slt.IsBeenDeleted " + "FROM " + tableName5 + " slt " + "JOIN " + tableName3 + " s ON s.StuRefNum=slt.StuRefNum " + "WHERE slt.PaymentTransactionID IS NOT NULL " +
            ") a ON a.PaymentTransactionID = op.TransactionID WHERE op.PaymentType = 0 ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", myConnection);

            // dt1 has one row per online payment of this type, newest first. The LEFT JOIN keeps
            // payments that have no ledger entry; their TransactionType is null, so Status falls
            // to 'Unknown' and AccountType to '', and the loop skips them. The two pending cases
            // in the SQL emit the OnlinePaymentStatus_Pending_* constants themselves, so the
            // string tests below match exactly what the query produced. A family ledger row
            // carries StuRefNum 0 and a student row FamRefNum 0, which is how AccountType chooses
            // 'Family' or 'Student'.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Only rows still pending go to the processor; settled, failed, deleted and
                // unknown rows are left as they are.
                if (dt1.Rows[i]["Status"].ToString() == OnlinePaymentStatus_Pending_Deposit)
                {
                    //Check with payment processor to see if the transaction has settled.
                    string ptransNum = dt1.Rows[i]["TransactionID"].ToString();
                    // MySQL's CAST to DECIMAL with no precision yields a whole number, and the log
                    // lines treat it as cents, so 2550 later prints as $25.50.
                    int iAmt = System.Convert.ToInt32(dt1.Rows[i]["Amount"]);
                    string paymentMethodDisplayString = dt1.Rows[i]["PaymentMethod"].ToString();
                    string transactionStatus = dt1.Rows[i]["Status"].ToString();
                    // This is the DATE_FORMAT text (month/day/year with 12-hour time), taken from
                    // the ledger's TransactionDate when present and otherwise from the payment
                    // record; IsTimeToSettleACH parses it back into a DateTime.
                    string transactionDateTime = dt1.Rows[i]["TransactionDateTime"].ToString();
                    string accountName = dt1.Rows[i]["AccountName"].ToString();
                    bool bSettled;
                    bool bFailed;
                    // The processor answer arrives only in the two flags; when neither is set the
                    // row stays pending locally and is asked about again on the next run.
                    ZENRETIXPayments.TransactionSettledOrFailed(privateKey, ptransNum, out bSettled, out bFailed);
                    // Settled is tested before failed, so if both flags came back set the row
                    // would be treated as settled.
                    if (bSettled)
                    {
                        //update local database so that it shows the transaction as settled.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();
                        // Card deposits settle as soon as the processor reports it; only bank
                        // account deposits wait.
                        bool bethereyet = true;

                        //now let's check the in-time for ACH transactions.
                        if (paymentMethodDisplayString == "Bank Account")
                        {
                            // A settled bank deposit newer than fourteen days stays pending
                            // locally, is not counted, and will be checked again on a later call.
                            bethereyet = ZENRETIXPayments.IsTimeToSettleACH(transactionDateTime);
                        }

                        if (bethereyet == true)
                        {
                            // AutoSequenceID identifies the ledger row, and AccountType tells the
                            // helper whether that row is in the family or student ledger.
                            if (ZENRETIXPayments.MakePendingDepositIntoSettled(0, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                            {
                                // Counting and logging happen only when the helper returns true,
                                // so a row the helper does not change is neither counted nor
                                // logged.
                                counter++;
                                string sDisplayLineColor = "";
                                // The logged amount is the cents value divided by 100, rounded to
                                // two places with midpoints away from zero and printed with two
                                // decimals, e.g. 1999 becomes 19.99 and prints as $19.99.
                                // inSession is passed through to the logger unchanged.
                                LogOnlinePaymentsMessage_NoSession("Settled a Pending Online Payment transaction: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                            }
                        }
                    }
                    else if (bFailed)
                    {
                        //update local database so that it shows the transaction as failed.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();

                        // A failed deposit has no fourteen-day wait; it is applied as soon as the
                        // processor reports the failure.
                        if (ZENRETIXPayments.MakePendingDepositIntoFailed(0, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                        {
                            counter++;
                            string sDisplayLineColor = "";
                            // Same amount formatting as the settled case, so 500 prints as $5.00.
                            LogOnlinePaymentsMessage_NoSession("Marked a Pending Online Payment transaction as Failed: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                        }
                    }
                }
                else if (dt1.Rows[i]["Status"].ToString() == OnlinePaymentStatus_Pending_Refund)
                {
                    //Check with payment processor to see if the transaction has settled.
                    string ptransNum = dt1.Rows[i]["TransactionID"].ToString();
                    int iAmt = System.Convert.ToInt32(dt1.Rows[i]["Amount"]);
                    string paymentMethodDisplayString = dt1.Rows[i]["PaymentMethod"].ToString();
                    string transactionStatus = dt1.Rows[i]["Status"].ToString();
                    string transactionDateTime = dt1.Rows[i]["TransactionDateTime"].ToString();
                    string accountName = dt1.Rows[i]["AccountName"].ToString();
                    bool bSettled;
                    bool bFailed;
                    string whatHappened;
                    // Refunds use a separate processor check; of its outputs, only the two flags
                    // steer what happens here.
                    ZENRETIXPayments.TransactionRefundedOrFailed(privateKey, ptransNum, out whatHappened, out bSettled, out bFailed);
                    // As with deposits, settled wins over failed, a row with neither flag stays
                    // pending, and no bank account wait applies to refunds.
                    if (bSettled)
                    {
                        //update local database so that it shows the refund transaction as settled.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();
                        // The refund helpers take the same ledger id, account type and description
                        // as the deposit helpers.
                        if (ZENRETIXPayments.MakePendingRefundIntoSettled(0, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                        {
                            counter++;
                            string sDisplayLineColor = "";
                            // Counted and logged only when the helper reports that it changed the
                            // row.
                            LogOnlinePaymentsMessage_NoSession("Settled a Pending Online Refund transaction: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                        }
                    }
                    else if (bFailed)
                    {
                        //update local database so that it shows the refund transaction as failed.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();
                        // A failed refund is applied at once, with no waiting period.
                        if (ZENRETIXPayments.MakePendingRefundIntoFailed(0, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                        {
                            counter++;
                            string sDisplayLineColor = "";
                            LogOnlinePaymentsMessage_NoSession("Marked a Pending Online Refund transaction as Failed: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                        }
                    }
                }
            }

            // Zero can mean the pass was disabled, nothing was pending, or the processor had no
            // final answer yet for any pending row.
            return counter;
        }

        /// <summary>
        /// Returns true once at least fourteen whole days separate the given time from the local
        /// clock.
        /// </summary>
        public static bool IsTimeToSettleACH(string transactionDateTime)
        {
            bool bOkayToGo = false;

            // Convert.ToDateTime parses with the current culture, so the text must read as
            // month/day/year in that culture; text it cannot parse throws a FormatException to the
            // caller.
            DateTime dt = System.Convert.ToDateTime(transactionDateTime);
            // TimeSpan.Days truncates, so 13 days and 23 hours gives 13 and false, while exactly
            // 14 days gives true; a time in the future gives a negative count and also false.
            if ((DateTime.Now - dt).Days >= 14)
            {
                bOkayToGo = true;
            }
            else
            {
                bOkayToGo = false;
            }

            return bOkayToGo;
        }

        /// <summary>
        /// Same flow as the lunch pass, over the fee ledgers, with 1 as the settings key, the
        /// op.PaymentType filter and the MakePending type argument.
        /// </summary>
        public static int CheckForSettledAndFailedPendingTransactionsWithPP_TuitionFees(MySqlConnection myConnection, string yearXXYY, bool inSession)
        {
            int counter = 0;

            // Load Payment Settings (1-time)
            ZENRETIXPayments.PaymentSettings ps = ZENRETIXPayments.LoadPaymentSettings(myConnection, 1);
            // A disabled fee configuration returns 0 before any query or processor call,
            // independent of the lunch settings.
            if (ps.IsEnabled <= 0)
            {
                return 0;
            }
            // This key comes from the settings loaded with 1, which can differ from the lunch key.
            string privateKey = ps.private_key;

            // Same description text as the lunch pass, passed to every helper below.
            string transactionActivityDescription = "zenretix Online Deposit";

            // Get tables.
            string tableName1 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);
            string tableName2 = "Contacts";
            string tableName3 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // The fee ledgers take the place of the lunch ones; the rest of the query is
            // unchanged, so the Status and AccountType rules carry over.
            string tableName4 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
            string tableName5 = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);

            // Run query.
            DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  op.TransactionID, " + "CASE WHEN op.PaymentMethod='credit_card' THEN 'Credit Card' WHEN op.PaymentMethod='bank_account' THEN 'Bank Account' ELSE op.PaymentMethod END AS PaymentMethod, " + "CAST(op.DepositAmount AS Decimal) AS Amount, " + "DATE_FORMAT(CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END, '%m/%d/%Y %l:%i%p') AS TransactionDateTime, " + "CASE WHEN a.TransactionDate IS NULL THEN op.TransactionDateTime ELSE a.TransactionDate END AS TransactionDateTimeSort, " + "a.AutoSequenceID, " + "CASE WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Deposit).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Deposit' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Deposit).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Settled Deposit' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingDeposit).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Failed Deposit' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingDeposit).ToString() + " AND a.IsBeenDeleted = 0 THEN '" + OnlinePaymentStatus_Pending_Deposit + "' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingRefund).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Failed Refund' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.PendingRefund).ToString() + " AND a.IsBeenDeleted = 0 THEN '" + OnlinePaymentStatus_Pending_Refund + "' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Return).ToString() + " AND a.IsBeenDeleted = 1 THEN 'Deleted Settled Refund' WHEN a.TransactionType = " + ((int)FinancesClass.FeeTransactionTypes.Return).ToString() + " AND a.IsBeenDeleted = 0 THEN 'Settled Refund' ELSE 'Unknown' END AS 'Status', " + "CASE WHEN FamRefNum IS NULL AND StuRefNum IS NULL THEN '' WHEN FamRefNum!=0 THEN 'Family' ELSE 'Student' END AS 'AccountType', " + "a.AccountName " + "FROM " + tableName1 + " op " + "LEFT JOIN " + "(SELECT  cft.AutoSequenceID, cft.FamRefNum, 0 AS StuRefNum, CONCAT(c.LastName,', ',c.FirstName) AS 'AccountName', cft.TransactionType, cft.TransactionDate, cft.PaymentTransactionID, cft.IsBeenDeleted " + "FROM " + tableName4 + " cft " + "JOIN " + tableName2 + " c ON c.FamRefNum=cft.FamRefNum " + "WHERE cft.PaymentTransactionID IS NOT NULL " + "UNION " + "SELECT  sft.AutoSequenceID, 0, sft.StuRefNum, CONCAT(s.LastName,', ',s.FirstName) AS 'AccountName', sft.TransactionType, sft.TransactionDate, sft.PaymentTransactionID, sft.IsBeenDeleted " + "FROM " + tableName5 + " sft " + "JOIN " + tableName3 + " s ON s.StuRefNum=sft.StuRefNum " + "WHERE sft.PaymentTransactionID IS NOT NULL " +
            ") a ON a.PaymentTransactionID = op.TransactionID WHERE op.PaymentType = 1 ORDER BY TransactionDateTimeSort DESC, op.AutoSequenceID DESC;", myConnection);

            // Rows are visited newest first, and each row is handled on its own, so one row's
            // outcome does not affect the others.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                if (dt1.Rows[i]["Status"].ToString() == OnlinePaymentStatus_Pending_Deposit)
                {
                    //Check with payment processor to see if the transaction has settled.
                    string ptransNum = dt1.Rows[i]["TransactionID"].ToString();
                    int iAmt = System.Convert.ToInt32(dt1.Rows[i]["Amount"]);
                    string paymentMethodDisplayString = dt1.Rows[i]["PaymentMethod"].ToString();
                    string transactionStatus = dt1.Rows[i]["Status"].ToString();
                    string transactionDateTime = dt1.Rows[i]["TransactionDateTime"].ToString();
                    string accountName = dt1.Rows[i]["AccountName"].ToString();
                    bool bSettled;
                    bool bFailed;
                    ZENRETIXPayments.TransactionSettledOrFailed(privateKey, ptransNum, out bSettled, out bFailed);
                    if (bSettled)
                    {
                        //update local database so that it shows the transaction as settled.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();
                        bool bethereyet = true;

                        //now let's check the in-time for ACH transactions.
                        if (paymentMethodDisplayString == "Bank Account")
                        {
                            // The same fourteen-day rule holds back settled bank account fee
                            // deposits.
                            bethereyet = ZENRETIXPayments.IsTimeToSettleACH(transactionDateTime);
                        }

                        if (bethereyet == true)
                        {
                            // The 1 here must match the PaymentType filter above so the helper
                            // updates the fee ledger row that the query found.
                            if (ZENRETIXPayments.MakePendingDepositIntoSettled(1, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                            {
                                counter++;
                                string sDisplayLineColor = "";
                                LogOnlinePaymentsMessage_NoSession("Settled a Pending Online Payment transaction: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                            }
                        }
                    }
                    else if (bFailed)
                    {
                        //update local database so that it shows the transaction as failed.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();

                        // Failed fee deposits are applied as soon as the processor reports them.
                        if (ZENRETIXPayments.MakePendingDepositIntoFailed(1, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                        {
                            counter++;
                            string sDisplayLineColor = "";
                            LogOnlinePaymentsMessage_NoSession("Marked a Pending Online Payment transaction as Failed: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                        }
                    }
                }
                else if (dt1.Rows[i]["Status"].ToString() == OnlinePaymentStatus_Pending_Refund)
                {
                    //Check with payment processor to see if the transaction has settled.
                    string ptransNum = dt1.Rows[i]["TransactionID"].ToString();
                    int iAmt = System.Convert.ToInt32(dt1.Rows[i]["Amount"]);
                    string paymentMethodDisplayString = dt1.Rows[i]["PaymentMethod"].ToString();
                    string transactionStatus = dt1.Rows[i]["Status"].ToString();
                    string transactionDateTime = dt1.Rows[i]["TransactionDateTime"].ToString();
                    string accountName = dt1.Rows[i]["AccountName"].ToString();
                    bool bSettled;
                    bool bFailed;
                    string whatHappened;
                    // Refunds for fees go through the same refund check as lunch refunds, using
                    // the fee key.
                    ZENRETIXPayments.TransactionRefundedOrFailed(privateKey, ptransNum, out whatHappened, out bSettled, out bFailed);
                    if (bSettled)
                    {
                        //update local database so that it shows the refund transaction as settled.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();
                        // The 1 here, like in the deposit branch, routes the update to the fee
                        // ledgers.
                        if (ZENRETIXPayments.MakePendingRefundIntoSettled(1, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                        {
                            counter++;
                            string sDisplayLineColor = "";
                            LogOnlinePaymentsMessage_NoSession("Settled a Pending Online Refund transaction: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                        }
                    }
                    else if (bFailed)
                    {
                        //update local database so that it shows the refund transaction as failed.
                        string otherlocaltransid = dt1.Rows[i]["AutoSequenceID"].ToString();
                        string accountType = dt1.Rows[i]["AccountType"].ToString();
                        // Counted and logged only if the helper reports the change as applied.
                        if (ZENRETIXPayments.MakePendingRefundIntoFailed(1, yearXXYY, myConnection, otherlocaltransid, accountType, transactionActivityDescription))
                        {
                            counter++;
                            string sDisplayLineColor = "";
                            LogOnlinePaymentsMessage_NoSession("Marked a Pending Online Refund transaction as Failed: " + ptransNum + "," + transactionDateTime + "," + accountName + "," + paymentMethodDisplayString + "," + string.Format("${0:f2}", Math.Round((System.Convert.ToDouble(iAmt) / 100.0), 2, MidpointRounding.AwayFromZero)), sDisplayLineColor, myConnection , inSession);
                        }
                    }
                }
            }

            // The count covers settled and failed deposits and refunds together.
            return counter;
        }
    }
}
