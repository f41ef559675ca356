/*
 * Records one online deposit for a student in the tables of a given year. It can insert an
 * online-payment row, a credit row in the student fee transactions table, or both, in a single
 * batch. For payment type "F" it then spreads the deposit over the charges listed in the
 * URL-encoded JSON fee items, in list order. Each charge's outstanding balance is its negated
 * charge amount minus the non-deleted payments already linked to it. The allocation is capped by
 * whatever is left of the deposit. The resulting link rows are written in one transaction.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Text.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Data;
using RestSharp;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Returns "OK" whenever it reaches the end, and exceptions from parsing or database calls
        /// propagate to the caller.
        /// </summary>
        private static string ProcessStudentFeePayment(string id, bool settled, string stuRefNum, string payment_method, string charge_amount, string deposit_amount, DateTime created_at, bool intoOnlinePayment, bool intoFeeTrans, MySqlConnection myConnection, string yearXXYY, string feeItems, string fee_Payment_type)
        {
            // Every table name is built from the same yearXXYY, so all reads and writes here stay
            // inside one academic year's tables.
            string studTransSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);
            string studPaymentSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeePayments", yearXXYY);
            string contactTransSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
            string contactPaymentSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", yearXXYY);
            string studentSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string feesSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", yearXXYY);
            string onlinePaymentSQLTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);


            string username = "zenretix Online Deposit";
            string checkNumber = "Online";
            string feeStatus = "O"; // who made the transaction
            string strNULL = "NULL";
            
            string feesTransaction_TransactionDateTime = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());

            // An unsettled deposit is typed 21 and a settled one 0. The charge query below only
            // takes type 0 rows with FeeStatus 'I', so this credit (status 'O') is never read back
            // as a charge.
            int feesTransaction_TransactionType = 21;
            if (settled == true)
            {
                feesTransaction_TransactionType = 0;
            }

            // deposit_amount must be a whole-number string, since Convert.ToInt32 throws
            // FormatException on text such as "12.50". This variable then serves as the
            // unallocated remainder, reduced by each charge paid below.
            int feesTransaction_Amount = Convert.ToInt32(deposit_amount);
            int studAccountOneItemCharge_Transactionid = 0;
            int feesTransaction_ReturnIdentity = 0;

            // The student reference is escaped and quoted once, and reused in the insert and both
            // queries; null becomes an empty string.
            string safeStuRefNum = "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

            // feeItems is URL-encoded JSON whose elements carry a charge_id. dynamic lets Count
            // and the indexers resolve at runtime against the parsed array.
            dynamic feeItems_Array = JsonConvert.DeserializeObject<dynamic>(HttpUtility.UrlDecode(feeItems));
            if (fee_Payment_type == "F" && feeItems_Array != null && feeItems_Array.Count > 0) {
                // infers we are using chargeIDs 
                feesTransaction_ReturnIdentity = Convert.ToInt32(feeItems_Array[0]["charge_id"]);
            }

            string strInsertSQL_OnlinePayment = "";
            if (intoOnlinePayment == true)
            {
                strInsertSQL_OnlinePayment = "INSERT INTO " + onlinePaymentSQLTableName + " (TransactionID, PaymentMethod, DepositAmount, ChargeAmount, paymentType, TransactionDateTime, UpdateDate) " + "VALUES('" + MySqlHelper.EscapeString(id ?? "") + "', '" + MySqlHelper.EscapeString(payment_method ?? "") + "', " + deposit_amount + ", '" + MySqlHelper.EscapeString(charge_amount ?? "") + "', " + 1.ToString() + ", '" + feesTransaction_TransactionDateTime + "', NOW());";
            }

            string strInsertSQL_FeeTransaction = "";
            if (intoFeeTrans == true)
            {
                // The credit stores the deposit as a positive amount, and the gateway id in
                // PaymentTransactionID to tie it to the online-payment row.
                strInsertSQL_FeeTransaction = "INSERT INTO " + studTransSQLTableName + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, Username, UpdateDate) " + "VALUES(" + safeStuRefNum + ", '" + feesTransaction_TransactionDateTime + "', " + feesTransaction_Amount.ToString() + ", " + feesTransaction_TransactionType.ToString() + ", '" + feeStatus + "', " + strNULL + ", NULL, NULL, 0, '" + checkNumber + "', '" + MySqlHelper.EscapeString(id ?? "") + "', '" + username + "', NOW());";
            }

            // Both inserts are sent as one batch, and either may be empty when its flag is false.
            // The returned value becomes the PaymentID on every allocation row below.
            feesTransaction_ReturnIdentity = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity(strInsertSQL_OnlinePayment + strInsertSQL_FeeTransaction, myConnection);
            if (intoFeeTrans == true)
            {
                if (fee_Payment_type == "F" && feeItems_Array != null && feeItems_Array.Count > 0)
                {
                    DataTable studentFeeTransData_Dt = new DataTable();
                    DataTable studentFeeAmountsAllPaid_Dt = new DataTable();
                    // Loads all of the student's non-deleted charges, meaning types 499 and above
                    // plus carryovers (type 0 with status 'I'). Fee names come from a left join,
                    // so charges without a fee definition still appear.
                    studentFeeTransData_Dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable( @"SELECT t.AutoSequenceID 
                        , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate 
                        , (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE'
                        WHEN t.TransactionType = 0 THEN 'Carryover from last year' 
                        WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' 
                        ELSE f.FeeName END) AS FeeName 
                        , t.Amount 
                        FROM " + studTransSQLTableName + @" t 
                        LEFT JOIN " + feesSQLTableName + @" f ON f.FeeID = t.TransactionType 
                        WHERE ((t.TransactionType >= 499) 
                        OR (t.TransactionType = 0 AND t.FeeStatus = 'I'))
                        AND t.StuRefNum = " + safeStuRefNum + " AND t.IsBeenDeleted = 0;", myConnection);
                    // Totals the non-deleted payments per charge, so a charge that is already
                    // partly paid only receives its remaining balance.
                    studentFeeAmountsAllPaid_Dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sfp.ChargeID " + ", SUM(sfp.PaymentAmount) AS PaymentAmountTotal " + "FROM " + studTransSQLTableName + " t JOIN " + studPaymentSQLTableName + " sfp ON t.AutoSequenceID = sfp.ChargeID " + "WHERE t.StuRefNum = " + safeStuRefNum + " AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;", myConnection);
                    string DML_StudentChargeCredits = "";
                    // Items are taken in array order, so earlier charges are filled first, and
                    // later ones get nothing once the deposit is used up.
                    for (int feeItemsLoopidx = 0; feeItemsLoopidx < feeItems_Array.Count; feeItemsLoopidx++)
                    {
                        studAccountOneItemCharge_Transactionid = Convert.ToInt32(feeItems_Array[feeItemsLoopidx]["charge_id"]);
                        // A charge_id not found among the student's charges leaves row_FeeOwe at
                        // 0, so no row is written and the remainder is unchanged.
                        DataRow[] studentFeeTransData_Dr = studentFeeTransData_Dt.Select("AutoSequenceID = " + studAccountOneItemCharge_Transactionid.ToString());
                        int row_FeeOwe = 0;
                        if (studentFeeTransData_Dr.Length > 0)
                        {
                            // charge amounts are negative - need to be converted to positive
                            int chargeAmount = Convert.ToInt32(studentFeeTransData_Dr[0]["Amount"]) * (-1);
                            int feeAlreadyPaid = 0;
                            DataRow[] feeAmountsAllPaid_Dr = studentFeeAmountsAllPaid_Dt.Select("ChargeID = " + studAccountOneItemCharge_Transactionid.ToString());
                            if (feeAmountsAllPaid_Dr.Length > 0)
                            {
                                feeAlreadyPaid = Convert.ToInt32(feeAmountsAllPaid_Dr[0]["PaymentAmountTotal"]);
                            }
                            // Example: the charge Amount is -150, so 150 is owed; 100 is already
                            // paid, leaving 50 needed. With 80 remaining, 50 is allocated and 30
                            // is left. If the next charge needs 40, it gets 30 and the remainder
                            // reaches 0.
                            int feeNeedToPay = chargeAmount - feeAlreadyPaid;
                            if (feeNeedToPay > feesTransaction_Amount)
                            {
                                row_FeeOwe = feesTransaction_Amount;
                            }
                            else
                            {
                                row_FeeOwe = feeNeedToPay;
                            }
                            feesTransaction_Amount = feesTransaction_Amount - row_FeeOwe;
                        }
                        // Only a positive allocation produces a link row between this payment and
                        // the charge.
                        if (row_FeeOwe > 0)
                        {
                            DML_StudentChargeCredits = DML_StudentChargeCredits + "INSERT INTO " + studPaymentSQLTableName + " (PaymentID, ChargeID, PaymentAmount) " + "VALUES(" + feesTransaction_ReturnIdentity.ToString() + ", " + studAccountOneItemCharge_Transactionid.ToString() + ", " + row_FeeOwe.ToString() + ");";
                        }
                    }

                    // The link inserts are run together as one transaction, and only when at least
                    // one exists and the insert returned a positive identity.
                    if (DML_StudentChargeCredits != "" && feesTransaction_ReturnIdentity > 0)
                    {
                        SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(DML_StudentChargeCredits, myConnection);
                    }
                }
            }

            return "OK";
        }       
    }
}
