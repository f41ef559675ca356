/*
 * Moves payment transaction rows between states in MySQL by building UPDATE statements from fixed
 * status codes and running them through SolviVex.DataAccess_thread_safe.RunNonQueryTransaction on
 * the caller's connection. Each public method chooses its target by payment_type: 0 selects the
 * lunch tables, 1 the fee tables, and 3 the general store order tables. For types 0 and 1,
 * account_type "Family" picks the Contact table and "Student" the Student table, each named per
 * year through GetAYearTablename. Caller-supplied strings go through EscapeForSql before being
 * placed inside quoted literals. The methods share no state.
 */
namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Maps null to an empty string so callers need no null check, and passes anything else to
        /// MySqlHelper.EscapeString so the text can sit inside a single-quoted SQL literal. Table
        /// names and numeric codes are concatenated without it.
        /// </summary>
        private static string EscapeForSql(string value)
        {
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Turns a pending refund into a settled one. Lunch and fee rows go from TransactionType 22
        /// to 23, and general store orders and their details go from status 7 to 8. Returns true
        /// once the SQL call returns, whether or not any row matched. Returns false with nothing
        /// written when payment_type is not 0, 1 or 3, or when account_type matches neither branch
        /// for types 0 and 1.
        /// </summary>
        public static bool MakePendingRefundIntoSettled(int payment_type, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string auto_sequence_id,
            string account_type, string user_name)
        {
            // Stays false unless a branch runs its SQL. If RunNonQueryTransaction throws, the
            // exception leaves the method before this is set.
            bool was_successful = false;

            if (payment_type == 0)
            {
                string lunch_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
                string student_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);

                // The comparison is ordinal and case-sensitive, so "family" matches neither branch
                // and the method returns false.
                if (account_type == "Family")
                {
                    // The TransactionType = 22 guard limits the update to rows still pending, so a
                    // repeat call, or a call for a row in another state, changes nothing. Lunch
                    // tables record the user in POSLocation.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " +
                        lunch_table_name + " SET TransactionType = " + 23 +
                        ", POSLocation = '" + EscapeForSql(user_name) + "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
                else if (account_type == "Student")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " +
                        student_table_name + " SET TransactionType = " + 23 +
                        ", POSLocation = '" + EscapeForSql(user_name) + "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
            }
            else if (payment_type == 1)
            {
                string fee_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
                string general_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    // Same 22-to-23 transition on the fee tables, which store the acting user in
                    // Username instead of POSLocation.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + fee_table_name +
                        " SET TransactionType = " + 23 + ", Username = '" + EscapeForSql(user_name) +
                        "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
                else if (account_type == "Student")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + general_table_name +
                        " SET TransactionType = " + 23 + ", Username = '" + EscapeForSql(user_name) +
                        "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
            }
            else if (payment_type == 3)
            {
                // Orders are not split by year or account type, so yearXXYY, account_type and
                // user_name play no part in this branch.
                string orders_table_name = "generalstore_orders";
                // The order header and the four detail tables each move from 7 to 8 only where
                // they currently hold 7. The statements are joined with semicolons into one
                // string.
                string sql_to_run = "UPDATE " + orders_table_name + " SET PaymentStatus = " + 8 + ", UpdateDate = NOW() WHERE OrderID = '" +
                    EscapeForSql(auto_sequence_id) + "' AND PaymentStatus = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details SET Status = " + 8 + " WHERE OrderID = '" +
                    EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details_community_education SET Status = " + 8 +
                    " WHERE OrderID = '" + EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details_fundraisers SET Status = " + 8 +
                    " WHERE OrderID = '" + EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details_events SET Status = " + 8 +
                    " WHERE OrderID = '" + EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                // All five UPDATEs go out in a single call on myConnection. A detail table with no
                // rows for this OrderID simply updates nothing.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql_to_run, myConnection);
                was_successful = true;
            }

            return was_successful;
        }

        /// <summary>
        /// Marks a pending refund as failed. For lunch and fee rows TransactionType stays 22; the
        /// method sets IsBeenDeleted to 1 on rows still at 0 and still at type 22. Orders and
        /// details go from 7 to 12 instead of 8. The return value follows the same rules as
        /// MakePendingRefundIntoSettled.
        /// </summary>
        public static bool MakePendingRefundIntoFailed(int payment_type, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string auto_sequence_id,
            string account_type, string user_name)
        {
            bool was_successful = false;

            if (payment_type == 0)
            {
                string lunch_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
                string student_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    // Without the IsBeenDeleted = 0 guard, a repeat call would rewrite POSLocation
                    // and UpdateDate on a row that is already flagged.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " +
                        lunch_table_name + " SET IsBeenDeleted = 1, POSLocation = '" + EscapeForSql(user_name) + "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND IsBeenDeleted = 0 AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
                else if (account_type == "Student")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " +
                        student_table_name + " SET IsBeenDeleted = 1, POSLocation = '" + EscapeForSql(user_name) + "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND IsBeenDeleted = 0 AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
            }
            else if (payment_type == 1)
            {
                string fee_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
                string general_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + fee_table_name + " SET IsBeenDeleted = 1, Username = '" + EscapeForSql(user_name) +
                        "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND IsBeenDeleted = 0 AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
                else if (account_type == "Student")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + general_table_name + " SET IsBeenDeleted = 1, Username = '" + EscapeForSql(user_name) +
                        "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' AND IsBeenDeleted = 0 AND TransactionType = " +
                        22 + ";", myConnection);

                    was_successful = true;
                }
            }
            else if (payment_type == 3)
            {
                string orders_table_name = "generalstore_orders";
                // Status 12 takes the place of the 8 written on the settle path. Because of the
                // WHERE on 7, an order that is already settled is not moved to 12.
                string sql_to_run = "UPDATE " + orders_table_name + " SET PaymentStatus = " + 12 + ", UpdateDate = NOW() WHERE OrderID = '" +
                    EscapeForSql(auto_sequence_id) + "' AND PaymentStatus = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details SET Status = " + 12 + " WHERE OrderID = '" +
                    EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details_community_education SET Status = " + 12 +
                    " WHERE OrderID = '" + EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details_fundraisers SET Status = " + 12 +
                    " WHERE OrderID = '" + EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                sql_to_run = sql_to_run + "UPDATE generalstore_order_details_events SET Status = " + 12 +
                    " WHERE OrderID = '" + EscapeForSql(auto_sequence_id) + "' AND Status = " + 7 + ";";

                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql_to_run, myConnection);
                was_successful = true;
            }

            return was_successful;
        }

        /// <summary>
        /// Sets lunch or fee rows to TransactionType 21. Unlike the refund methods, the WHERE
        /// clause matches on AutoSequenceID alone, so the row changes whatever its current type or
        /// IsBeenDeleted value. There is no payment_type 3 branch, so orders return false.
        /// </summary>
        public static bool MakeACHIntoPending(int payment_type, string yearXXYY, MySql.Data.MySqlClient.MySqlConnection myConnection, string auto_sequence_id,
            string account_type, string user_name)
        {
            bool was_successful = false;

            if (payment_type == 0)
            {
                string lunch_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
                string student_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    // For example, payment_type 0, account_type "Family" and auto_sequence_id
                    // "105" set the row with AutoSequenceID '105' in that year's
                    // ContactLunchTransactions table to type 21, with user_name stored in
                    // POSLocation.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " +
                        lunch_table_name + " SET TransactionType = " + 21 +
                        ", POSLocation = '" + EscapeForSql(user_name) + "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' ;", myConnection);

                    was_successful = true;
                }
                else if (account_type == "Student")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " +
                        student_table_name + " SET TransactionType = " + 21 +
                        ", POSLocation = '" + EscapeForSql(user_name) + "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' ;", myConnection);

                    was_successful = true;
                }
            }
            else if (payment_type == 1)
            {
                string fee_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);
                string general_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);

                if (account_type == "Family")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + fee_table_name +
                        " SET TransactionType = " + 21 + ", Username = '" + EscapeForSql(user_name) +
                        "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' ;", myConnection);

                    was_successful = true;
                }
                else if (account_type == "Student")
                {
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + general_table_name +
                        " SET TransactionType = " + 21 + ", Username = '" + EscapeForSql(user_name) +
                        "', UpdateDate = NOW() WHERE AutoSequenceID = '" + EscapeForSql(auto_sequence_id) + "' ;", myConnection);

                    was_successful = true;
                }
            }

            // Returns true only for payment_type 0 or 1 with "Family" or "Student". For
            // payment_type 3 the flag is still false here.
            return was_successful;
        }
    }
}
