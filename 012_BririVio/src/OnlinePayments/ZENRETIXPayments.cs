/*
 * Reads, and creates when missing, the per-payment-type row in OnlinePayment_settings and returns
 * it as a PaymentSettings object; the key and enabled-flag helpers are thin wrappers over that
 * load. It decides whether online payments are allowed for the school year selected in the session
 * by looking for live transactions in the following year's tables. It checks processor keys by
 * making a minimal API call and testing the HTTP status. It also sorts processor status strings
 * into settled, failed or refunded, depending on the payment method. Overloads that take no
 * connection build a new MySqlConnection from DataAccess.ConnectionString() and pass it on.
 */
using System;
using System.Linq;
using System.Net;
using System.Data;

using System.Net.Mail;

using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using MySql.Data;
using MySql.Data.MySqlClient;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using TelmeLio;
using SolviVex;


namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// These are the status texts. The two Deleted_Pending constants hold "Failed Deposit" and
        /// "Failed Refund", so text comparisons should go through the constants rather than assume
        /// wording from their names.
        /// </summary>
        public const string OnlinePaymentStatus_Pending_Deposit = "Pending Deposit";
        public const string OnlinePaymentStatus_Settled_Deposit = "Settled Deposit";
        public const string OnlinePaymentStatus_Deleted_Pending_Deposit = "Failed Deposit";
        public const string OnlinePaymentStatus_Deleted_Settled_Deposit = "Deleted Settled Deposit";
        public const string OnlinePaymentStatus_Pending_Refund = "Pending Refund";
        public const string OnlinePaymentStatus_Settled_Refund = "Settled Refund";
        public const string OnlinePaymentStatus_Deleted_Pending_Refund = "Failed Refund";
        public const string OnlinePaymentStatus_Deleted_Settled_Refund = "Deleted Settled Refund";
        public const string OnlinePaymentStatus_Unknown = "Unknown";

        /// <summary>
        /// Selects the settings row for paymentType and reads only Rows[0], so any later rows for
        /// the same type are ignored. The two check dates come back as MM/DD/YYYY strings through
        /// DATE_FORMAT.
        /// </summary>
        public static PaymentSettings LoadPaymentSettings(MySqlConnection myConnection, int paymentType)
        {
            string tablename = "OnlinePayment_settings";
            string strCommand = "SELECT IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, AllowRecurringPayments, DATE_FORMAT(LastSettledDateCheck, '%m/%d/%Y') AS LastSettledDateCheck, DATE_FORMAT(LastMissingDateCheck, '%m/%d/%Y') AS LastMissingDateCheck, UpdateDate FROM " + tablename + " WHERE paymentType =" + paymentType.ToString() + ";";
            DataTable tempTbl = DataAccess_thread_safe.RunSqlQuerywithDataTable(strCommand, myConnection);

            // No row yet: insert a default one. It is disabled, has empty keys, zero percent and
            // flat fees, a minimum of 500, a maximum of 50000, fee-items-only off, and the three
            // dates set to NOW().
            if (0 == tempTbl.Rows.Count)
            {
                try
                {
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + tablename + " (IsEnabled, paymentType, private_key, public_key, ConvenienceFeePecent, ConvenienceFeeFlat, MinDepositAmount, MaxDepositAmount, IsFeeItemsOnly, LastSettledDateCheck, LastMissingDateCheck, UpdateDate) VALUES (0, " +
                        paymentType.ToString() + ", " +
                        "'', '', '0', '0', '500', '50000', 0, NOW(), NOW(), NOW());", myConnection);
                }
                catch (Exception ex)
                {
                    // A failed insert is only logged. The select below still runs, and if it also
                    // finds no row, Rows[0] throws.
                    SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                }

                // Re-reads with the same query so the returned values come from the stored row
                // rather than from the literals in the insert.
                tempTbl = DataAccess_thread_safe.RunSqlQuerywithDataTable(strCommand, myConnection);
            }

            // Numeric columns are converted from their string form, so a value that isn't numeric
            // throws FormatException while the object is being built.
            return new PaymentSettings()
            {
                IsEnabled = Convert.ToInt16(tempTbl.Rows[0]["IsEnabled"]),
                AllowRecurringPayments = Convert.ToInt16(tempTbl.Rows[0]["AllowRecurringPayments"]),
                paymentType = Convert.ToInt16(tempTbl.Rows[0]["paymentType"]),
                private_key = tempTbl.Rows[0]["private_key"].ToString(),
                public_key = tempTbl.Rows[0]["public_key"].ToString(),
                ConvenienceFeePecent = Convert.ToInt64(tempTbl.Rows[0]["ConvenienceFeePecent"].ToString()),
                ConvenienceFeeFlat = Convert.ToInt64(tempTbl.Rows[0]["ConvenienceFeeFlat"].ToString()),
                MinDepositAmount = Convert.ToInt64(tempTbl.Rows[0]["MinDepositAmount"].ToString()),
                MaxDepositAmount = Convert.ToInt64(tempTbl.Rows[0]["MaxDepositAmount"].ToString()),
                IsFeeItemsOnly = Convert.ToInt16(tempTbl.Rows[0]["IsFeeItemsOnly"].ToString()),
                LastSettledDateCheck = tempTbl.Rows[0]["LastSettledDateCheck"].ToString(),
                LastMissingDateCheck = tempTbl.Rows[0]["LastMissingDateCheck"].ToString(),
            };
        }

        /// <summary>
        /// Every call opens a new connection and reloads the settings, which can also create the
        /// default row.
        /// </summary>
        public static string GetPrivateKey(int paymentType)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return GetPrivateKey(myConnection, paymentType);
        }
        private static string GetPrivateKey(MySqlConnection myConnection, int paymentType)
        {
            return LoadPaymentSettings(myConnection, paymentType).private_key;
        }

        /// <summary>
        /// A payment type counts as enabled when its stored IsEnabled is greater than zero, not
        /// only when it equals 1.
        /// </summary>
        public static bool GetIsEnabled(int paymentType)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return (LoadPaymentSettings(myConnection, paymentType).IsEnabled > 0);
        }

        public static bool GetIsEnabled(MySqlConnection myConnection, int paymentType)
        {
            return (LoadPaymentSettings(myConnection, paymentType).IsEnabled > 0);
        }

        /// <summary>
        /// Starts out allowed. Only the branches below can block payments, and a paymentType other
        /// than 0 or 1 keeps the starting value in the first two branches.
        /// </summary>
        public static bool AllowOnlinePaymentsForSelectedYear(int paymentType)
        {
            bool bAllowOnlinePayment = true;
            // Throws if the session has no "schoolSpecsYear", and Convert.ToInt16 throws on text
            // that isn't numeric.
            string strSchoolYr = System.Web.HttpContext.Current.Session["schoolSpecsYear"].ToString();

            int currentSchoolYear = 0;
            // School years roll over in July. In March 2025 the current school year is 2024; in
            // September 2025 it is 2025.
            if (DateTime.Now.Date.Month < 7)
            {
                currentSchoolYear = (DateTime.Now.Date.Year - 1);
            }
            else
            {
                currentSchoolYear = (DateTime.Now.Date.Year);
            }

            // Only when the selected year is the current school year and below 2027 are the next
            // year's tables checked.
            if ((Convert.ToInt16(strSchoolYr) == currentSchoolYear) && (Convert.ToInt16(strSchoolYr) < 2027))
            {
                Int16 iNextScYr = (Int16)(Convert.ToInt16(strSchoolYr) + 1);
                // For a selected year of 2024, iNextScYr is 2025 and the table suffix becomes
                // "2526": the year mod 100 and the following year mod 100, each padded to two
                // digits.
                string currentSchoolYearString = string.Format("{0:00}{1:00}", (iNextScYr % 100), ((iNextScYr + 1) % 100));
                // If the next year's data doesn't exist, nothing is checked and payments stay
                // allowed.
                if (SqlGenericFunctions.DoesSchoolYearDataExist(iNextScYr))
                {
                    // Lunch payments: any undeleted lunch transaction already in next year's table
                    // blocks online payment for the selected year.
                    if (paymentType == 0)
                    {
                        string studentLunchTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", currentSchoolYearString);
                        string strQuery = "SELECT StuRefNum FROM " + studentLunchTransactionsTable + " WHERE IsBeenDeleted = 0;";
                        if (DataAccess.RunSqlQuerywithDataTable(strQuery).Rows.Count > 0)
                        {
                            bAllowOnlinePayment = false;
                        }
                    }
                    else if ((paymentType == 1) || (paymentType == 1))
                    {
                        // Fee payments check both the student and the contact fee transaction
                        // tables of the next year.
                        string studentFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", currentSchoolYearString);
                        string contactFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", currentSchoolYearString);

                        string strQuery1 = "SELECT StuRefNum FROM " + studentFeeTransactionsTable + " WHERE IsBeenDeleted = 0;";
                        string strQuery2 = "SELECT FamRefNum FROM " + contactFeeTransactionsTable + " WHERE IsBeenDeleted = 0;";

                        DataTable dtStuFeeTransactions = DataAccess.RunSqlQuerywithDataTable(strQuery1);
                        DataTable dtFamFeeTransactions = DataAccess.RunSqlQuerywithDataTable(strQuery2);

                        // Either table having an undeleted row blocks payment, unless the client
                        // is on the next-year list below, which turns it back on.
                        if ((dtStuFeeTransactions.Rows.Count > 0) || (dtFamFeeTransactions.Rows.Count > 0))
                        {
                            bAllowOnlinePayment = false;

                            // Check if client allows payments for next year.
                            if (AllowCurrentYears_And_NextYear_Transactions() == true)
                            {
                                bAllowOnlinePayment = true;
                            }
                        }
                    }
                }
            }
            else if (Convert.ToInt16(strSchoolYr) == 2027)
            {
                // Here the suffix comes from the selected year itself, not the next one; 2027
                // gives "2728". This branch does not compare against the current school year.
                Int16 iNextScYr = (Int16)Convert.ToInt16(strSchoolYr);
                string currentSchoolYearString = string.Format("{0:00}{1:00}", (iNextScYr % 100), ((iNextScYr + 1) % 100));
                if (paymentType == 0)
                {
                    string studentLunchTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", currentSchoolYearString);
                    string strQuery = "SELECT StuRefNum FROM " + studentLunchTransactionsTable + " WHERE IsBeenDeleted = 0;";
                    // The test is reversed from the branch above: payments are allowed only when
                    // the year already holds undeleted transactions.
                    if (DataAccess.RunSqlQuerywithDataTable(strQuery).Rows.Count > 0)
                    {
                        bAllowOnlinePayment = true;
                    }
                    else
                    {
                        bAllowOnlinePayment = false;
                    }
                }
                else if ((paymentType == 1) || (paymentType == 1))
                {
                    string studentFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", currentSchoolYearString);
                    string contactFeeTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", currentSchoolYearString);

                    string strQuery1 = "SELECT StuRefNum FROM " + studentFeeTransactionsTable + " WHERE IsBeenDeleted = 0;";
                    string strQuery2 = "SELECT FamRefNum FROM " + contactFeeTransactionsTable + " WHERE IsBeenDeleted = 0;";

                    DataTable dtStuFeeTransactions = DataAccess.RunSqlQuerywithDataTable(strQuery1);
                    DataTable dtFamFeeTransactions = DataAccess.RunSqlQuerywithDataTable(strQuery2);

                    if ((dtStuFeeTransactions.Rows.Count > 0) || (dtFamFeeTransactions.Rows.Count > 0))
                    {
                        bAllowOnlinePayment = true;
                    }
                    else
                    {
                        bAllowOnlinePayment = false;
                    }
                }
            }
            else
            {
                // Any other selected year blocks payment. That includes earlier years and a later
                // year that isn't the current school year.
                bAllowOnlinePayment = false;
            }

            return bAllowOnlinePayment;
        }


        /// <summary>
        /// Returns true only for the three client numbers listed in the switch; every other value
        /// from Lic_Specs.GetClientNumAsLong() gives false.
        /// </summary>
        public static bool AllowCurrentYears_And_NextYear_Transactions()
        {
        bool bAllowsForNextYear = false;
            switch (Lic_Specs.GetClientNumAsLong())
            {
                case (533):
                case (2984):
                case (3002):
                    bAllowsForNextYear = true;
                    break;
            }

            return bAllowsForNextYear;
        }

        /// <summary>
        /// The key counts as valid only when a one-row ListTransactions request returns 200 OK. The
        /// response body is not read.
        /// </summary>
        public static bool IsPrivateKeyValid(string private_key)
        {
            bool valid = false;

            // Just do a simple call
            int limit = 1;
            int offset = 0;
            string response;
            HttpStatusCode statusCode = ListTransactions(private_key, limit, offset, out response);

            if (statusCode == HttpStatusCode.OK)
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// The key counts as valid only on 201 Created. Any other status, including 200, is treated
        /// as invalid.
        /// </summary>
        public static bool IsPublicKeyValid(string public_key)
        {
            bool valid = false;

            // Create an invalid token, to just check status code
            string token;
            HttpStatusCode statusCode = CreateToken(public_key, "", "", "", "", "", out token);

            if (statusCode == HttpStatusCode.Created)
            {
                valid = true;
            }

            return valid;
        }

        // A deposit is settled if the status indicates it has been paid or refunded
        private static bool DepositIsSettled(string payment_method, string status)
        {
            // Matching ignores case through ToUpper, and a null payment_method or status throws
            // here. An unrecognised method returns false; for example, BANK_ACCOUNT with SETTLED
            // gives false because banks need REMITTED.
            bool settled = false;
            if (payment_method.ToUpper() == "CREDIT_CARD")
            {
                // Credit Cards should not become "Locked", and are reported as "Settled" right away
                settled = (status.ToUpper() == "SETTLED") || (status.ToUpper() == "REFUNDED"); 
            }

            if (payment_method.ToUpper() == "BANK_ACCOUNT")
            {
                // Banks will become remitted when the money is collected
                settled = (status.ToUpper() == "REMITTED") || (status.ToUpper() == "REFUNDED");
            }
            return settled;
        }


        /// <summary>
        /// A null status counts as not failed. FAILED, REFUND_FAILED and CANCELLED match in any
        /// case.
        /// </summary>
        private static bool StatusIsFailed(string status)
        {
            bool failed = false;
            if (status != null)
            {
                failed = (status.ToUpper() == "FAILED") || (status.ToUpper() == "REFUND_FAILED") || (status.ToUpper() == "CANCELLED");
            }
            return failed;
        }

        // Did the payment AT SOME POINT become refunded
        private static bool PaymentIsRefunded(string payment_method, string status)
        {
            // Credit cards also count "PARTIALLY REFUNDED", written with a space, while bank
            // accounts count only REFUNDED. Any other method returns false.
            bool refunded = false;
            if (payment_method.ToUpper() == "CREDIT_CARD")
            {
                refunded = (status.ToUpper() == "REFUNDED") || (status.ToUpper() == "PARTIALLY REFUNDED");
            }

            if (payment_method.ToUpper() == "BANK_ACCOUNT")
            {
                refunded = (status.ToUpper() == "REFUNDED");
            }
            return refunded;
        }


        /// <summary>
        /// Opens a new connection and hands it to the overload that takes the connection as its
        /// last argument.
        /// </summary>
        public static ReturnCustomerClass CreateCustomerNoToken(string famRefNum, string first_name, string last_name, string email, string onlinePaymentType)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
            return CreateCustomerNoToken(famRefNum, first_name, last_name, email, onlinePaymentType, myConnection);
        }
    }
}
