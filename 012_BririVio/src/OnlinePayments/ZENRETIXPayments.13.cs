/*
 * Records an online family fee deposit in the tables for the year given by yearXXYY. It can write
 * a row to the online payments table, a family fee transaction, or both, and runs them together as
 * one insert batch. For fee payments of type "F", it then spreads the deposit over the listed
 * charges in the order given. Charges and earlier payments are read back after the insert, so each
 * share is capped at what that charge still owes. The identity returned by the insert batch
 * becomes the PaymentID of every allocation row.
 */
using System;
using System.Data;

using System.Linq;
using Google.Protobuf;
using MySql.Data.MySqlClient;

using System.Web.UI;
using Google.Apis.Auth.OAuth2;
using System.Web;
using SolviVex;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Http;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Returns "OK" whenever it reaches the end; there is no try/catch, so a failed conversion
        /// or data access call surfaces as an exception to the caller.
        /// </summary>
        private static string ProcessFamilyFeePayment(string id, bool settled, string famRefNum, string payment_method, string charge_amount, string deposit_amount, DateTime created_at, bool intoOnlinePayment, bool intoFeeTrans, MySqlConnection myConnection, string yearXXYY, string feeItems, string fee_Payment_type)
        {
            string onlinePaymentSql = default;
            string feeTransSql = default;
            int transactionType = default;
            int remainingAmount = default;
            int paymentId = default;
            dynamic sortedFeeItems;
            DataTable dt_fee;
            DataTable dt_payment;

            // All four names are resolved for the same yearXXYY, so the inserts and later lookups
            // read and write one year's set of tables.
            string ContactFeeTransTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
            string ContactFeePaymentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeePayments", yearXXYY);
            string FeesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Fees", yearXXYY);
            string OnlinePaymentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("OnlinePayments", yearXXYY);


            string Username = "zenretix Online Deposit";
            string PaymentComment = "Online";
            string feeStatusCode = "O";
            string CourseId = "NULL";
            string StuRefNum = "0";
            var transactionDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(created_at.ToString());
            // A settled payment is written with transaction type 0, any other with type 21.
            if (settled == true)
            {
                transactionType = 0;
            }
            else
            {
                transactionType = 21;
            }

            // The deposit must be a whole-number string: "1250" gives 1250, "12.50" makes
            // Convert.ToInt32 throw, and null gives 0. This value is also the budget for the
            // allocation loop below.
            remainingAmount = Convert.ToInt32(deposit_amount);

            paymentId = 0;

            // Null inputs become empty strings before escaping, so the quoted SQL values are never
            // missing.
            string safeId = MySqlHelper.EscapeString(id ?? "");
            string safePaymentMethod = MySqlHelper.EscapeString(payment_method ?? "");
            string safeFamRefNum = MySqlHelper.EscapeString(famRefNum ?? "");
            string safeChargeAmount = MySqlHelper.EscapeString(charge_amount ?? "");
            string safeDepositAmount = MySqlHelper.EscapeString(deposit_amount ?? "");

            // feeItems arrives URL-encoded JSON; the code expects a list whose elements carry a
            // charge_id, and the list order decides which charges are paid first.
            sortedFeeItems = JsonConvert.DeserializeObject<object>(HttpUtility.UrlDecode(feeItems));

            if (fee_Payment_type == "F" && sortedFeeItems != null && sortedFeeItems.Count > 0)
            {
                paymentId = Convert.ToInt32(sortedFeeItems[0].charge_id);
            }

            onlinePaymentSql = "";
            if (intoOnlinePayment)
            {
                // The payment type column is fixed at 1; TransactionDateTime comes from
                // created_at, while UpdateDate uses the database clock.
                onlinePaymentSql =
                                "INSERT INTO " + OnlinePaymentsTable +
                                " (TransactionID, PaymentMethod, DepositAmount, ChargeAmount, paymentType, TransactionDateTime, UpdateDate)" +
                                " VALUES(" +
                                "'" + safeId + "', " +
                                "'" + safePaymentMethod + "', " +
                                "'" + safeDepositAmount + "', " +
                                "'" + safeChargeAmount + "', " +
                                1.ToString() + ", '" + transactionDate + "', NOW());";
            }

            feeTransSql = "";
            if (intoFeeTrans)
            {
                // The full deposit is recorded as one transaction with status "O", StuRefNum 0 and
                // no course, tied to the online record through PaymentTransactionID.
                feeTransSql =
                                "INSERT INTO " + ContactFeeTransTable +
                                " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, PaymentTransactionID, Username, UpdateDate)" +
                                " VALUES(" +
                                "'" + safeFamRefNum + "', " +
                                "'" + transactionDate + "', " +
                                StuRefNum + ", " +
                                remainingAmount.ToString() + ", " +
                                 transactionType.ToString() + ", '" +
                                 feeStatusCode + "', " +
                                CourseId + ", " +
                                "NULL" + ", " +
                                "NULL" + ", " +
                                "0" + ", '" +
                                 PaymentComment + "', '" +
                                safeId + "', '" +
                                 Username + "', NOW());";
            }


            // run whichever ones were specified.
            paymentId = DataAccess_thread_safe.RunInsertTranReturnIdentity(onlinePaymentSql + feeTransSql, myConnection);

            // By this point paymentId holds the identity returned by the insert batch, which each
            // allocation row below uses as its PaymentID.
            if (intoFeeTrans)
            {
                if (fee_Payment_type == "F" && sortedFeeItems != null && sortedFeeItems.Count > 0)
                {

                    // at this point, we have to insert a ContactFeePayments - make sure the amount
                    // is what it needs to be (reduce the passed amount, if necessary, along the way.
                    dt_fee = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID " +
                                                            ", DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate" +
                                                            ", (CASE WHEN t.TransactionType = 499 THEN 'TRANSFER FEE' WHEN t.TransactionType = 500 THEN 'MISC FEE' WHEN t.TransactionType = 0 THEN 'Carryover from last year' WHEN t.TransactionType > 500 AND f.FeeName IS NULL THEN '(Missing Fee Definition)' ELSE f.FeeName END) AS FeeName " +
                                                            ", t.Amount FROM " + ContactFeeTransTable + " t " +
                                                            "LEFT JOIN " + FeesTable +
                                                            " f ON f.FeeID = t.TransactionType " +
                                                            "WHERE ((t.TransactionType >= " +
                                                            "499" + ") " +
                                                            "OR (t.TransactionType = " + "0" + " AND t.FeeStatus = 'I')) " +
                                                            "AND t.FamRefNum = '" + safeFamRefNum + "' AND t.IsBeenDeleted = 0;", myConnection);

                    // Totals the undeleted payments already applied to each charge of the family,
                    // so a partly paid charge only receives its remaining balance.
                    dt_payment = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT sfp.ChargeID , SUM(sfp.PaymentAmount) AS PaymentAmountTotal " +
                                                               "FROM " + ContactFeeTransTable + " t " +
                                                               "JOIN " + ContactFeePaymentTable +
                                                               " sfp ON t.AutoSequenceID = sfp.ChargeID WHERE t.FamRefNum = '" +
                                                               safeFamRefNum + "' AND t.IsBeenDeleted = 0 AND sfp.IsBeenDeleted = 0 GROUP BY sfp.ChargeID;", myConnection);

                    string paymentsSql = "";
                    int chargeId = default;

                    for (int i = 0; i < sortedFeeItems.Count; i++)
                    {
                        chargeId = Convert.ToInt32(sortedFeeItems[i].charge_id);
                        // A charge_id that matches no row in dt_fee leaves amountToApply at 0, so
                        // it gets no payment row.
                        DataRow[] feeRows = dt_fee.Select("AutoSequenceID = " + chargeId.ToString());
                        int amountToApply = 0;
                        if (feeRows.Length != 0)
                        {
                            // The stored Amount has its sign flipped, so a row holding -300 gives
                            // a chargeAmount of 300.
                            int chargeAmount = Convert.ToInt32(feeRows[0]["Amount"]) * -1;
                            int paidSoFar = 0;
                            DataRow[] paymentRows = dt_payment.Select("ChargeID = " + chargeId.ToString());
                            if (paymentRows.Length != 0)
                                paidSoFar = Convert.ToInt32(paymentRows[0]["PaymentAmountTotal"]);

                            int balanceDue = chargeAmount - paidSoFar;
                            // Each charge takes the smaller of its balance and what is left of the
                            // deposit. For example, with 500 left and a charge of 300 already paid
                            // 100, the balance is 200, so 200 is applied and 300 remains; a next
                            // charge owing 400 then takes 300, and later items take 0.
                            if (balanceDue > remainingAmount)
                            {
                                amountToApply = remainingAmount;
                            }
                            else
                            {
                                amountToApply = balanceDue;
                            }

                            remainingAmount -= amountToApply;
                        }
                        // Only positive shares become ContactFeePayments inserts; all of them go
                        // into one batch string.
                        if (amountToApply > 0)
                        {
                            paymentsSql = paymentsSql + "INSERT INTO " + ContactFeePaymentTable + " (PaymentID, ChargeID, PaymentAmount) VALUES(" + paymentId.ToString() + ", " + chargeId.ToString() + ", " + amountToApply.ToString() + ");";
                        }
                    }

                    // The batch runs only if at least one share was built and the insert returned
                    // a positive identity. It runs as its own transaction, separate from the first
                    // insert batch.
                    if (paymentsSql != "" && paymentId > 0)
                        DataAccess_thread_safe.RunNonQueryTransaction(paymentsSql, myConnection);
                }
            }
            return "OK";
        }
    }
}
