/*
 * Builds and runs MySQL queries for fee screens: contact pick lists, the current year's fee price
 * list, a transaction count, and family or student balances. It also has plain string builders for
 * deposit labels. The contact and price loaders get year-specific table names from
 * SqlTableDefinitions and run through TelmeLio.DataAccess. The balance methods take an explicit
 * yearXXYY and a MySqlConnection from the caller and run through SolviVex.DataAccess_thread_safe.
 * Stored amounts are divided by 100 before they are summed or formatted, and the import checks
 * read a per-year preference key.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using MySql.Data.MySqlClient;
using System.Data;

namespace GardeNix
{
    public class Fees
    {
        /// <summary>
        /// Validates the text that the filtered loaders paste after ORDER BY. It accepts forms like
        /// "LIMIT 50", "LIMIT 20, 10" or "LIMIT 10 OFFSET 20", in any case and with surrounding
        /// spaces, and throws ArgumentException for anything else. Null, empty or whitespace-only
        /// input is returned as is; when concatenated, a null adds nothing, so the query is
        /// unlimited.
        /// </summary>
        private static string CheckedLimitClause(string limit)
        {
            if (string.IsNullOrWhiteSpace(limit))
            {
                return limit;
            }
            if (!Regex.IsMatch(limit, @"^\s*LIMIT\s+\d+(\s*,\s*\d+|\s+OFFSET\s+\d+)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("limit must be a LIMIT clause with numeric values", "limit");
            }
            return limit;
        }

        /// <summary>
        /// Returns FamRefNum, a "Last, First" ContactName, FirstName and LastName from two sources
        /// combined by UNION, which drops rows repeated across them. The first source is contacts
        /// linked through StuContactRef with RecordType 8 to a student in this year's Students
        /// table, with a non-empty first or last name. The second is contacts with any row in this
        /// year's ContactFeeTransactions, with no name check. Rows are sorted by LastName with
        /// apostrophes removed, so O'Brien sorts as OBrien, then by FirstName. A missing first name
        /// yields "Smith, ".
        /// </summary>
        public static DataTable LoadFeeContacts()
        {
            //contacts
            string cont_tbl = "Contacts";

            //link tables
            string stu_cont_tbl = "StuContactRef";

            //School year tables
            string stu_tbl_yr = SqlTableDefinitions.GetAYearTablename("Students");
            string fee_tbl_yr = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

            //get all contacts associated with students
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + stu_cont_tbl + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + stu_tbl_yr + " s ON s.StuRefNum = sc.StuRefNum WHERE (c.LastName <> '' OR c.FirstName <> '') AND sc.RecordType = 8 UNION SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + fee_tbl_yr + " cft ON c.FamRefNum = cft.FamRefNum ORDER BY REPLACE(LastName, '''', ''), FirstName;");

            return dt;
        }

        /// <summary>
        /// Same two-source union as the parameterless overload, narrowed by a name filter and an
        /// optional LIMIT. Both are prepared before the query text is built.
        /// </summary>
        public static DataTable LoadFeeContacts(string limit, string filterString)
        {
            //contacts
            string cont_tbl = "Contacts";

            //link tables
            string stu_cont_tbl = "StuContactRef";

            //School year tables
            string stu_tbl_yr = SqlTableDefinitions.GetAYearTablename("Students");
            string fee_tbl_yr = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

            // Cleaned before it is placed inside the quoted LIKE pattern.
            filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
            // The pattern is matched against "Last, First *", so "smi" becomes LIKE '%smi%' and
            // matches "Smith, Ann *". LastName has no IFNULL, so a null last name makes the CONCAT
            // null and that row never matches. An empty filter gives '%%', which matches every
            // other row. The clause is added to both branches; in the second branch it extends the
            // JOIN's ON condition, since that branch has no WHERE.
            string filter_string = " AND (CONCAT(c.LastName, ', ', IFNULL(c.FirstName,''), ' ', '*') LIKE '%" + filterString + "%')";
            // Checked before the query is built, so a bad limit throws without touching the
            // database. The clause follows the final ORDER BY, so it limits the whole union result
            // rather than one branch.
            limit = CheckedLimitClause(limit);

            //get all contacts associated with students
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + stu_cont_tbl + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + stu_tbl_yr + " s ON s.StuRefNum = sc.StuRefNum WHERE (c.LastName <> '' OR c.FirstName <> '') AND sc.RecordType = 8 " + filter_string + "UNION SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + fee_tbl_yr + " cft ON c.FamRefNum = cft.FamRefNum " + filter_string + "ORDER BY REPLACE(LastName, '''', ''), FirstName " + limit + ";");

            return dt;
        }

        /// <summary>
        /// Identical to LoadFeeContacts(limit, filterString) except that the student-linked branch
        /// requires RecordType 9 instead of 8. The fee-transaction branch is unchanged, so a
        /// contact with fee rows appears in both lists.
        /// </summary>
        public static DataTable LoadFeeOrganizationContacts(string limit, string filterString)
        {
            //organization contacts
            string cont_tbl = "Contacts";

            //link tables
            string stu_cont_tbl = "StuContactRef";

            //School year tables
            string stu_tbl_yr = SqlTableDefinitions.GetAYearTablename("Students");
            string fee_tbl_yr = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

            filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);
            string filter_string = " AND (CONCAT(c.LastName, ', ', IFNULL(c.FirstName,''), ' ', '*') LIKE '%" + filterString + "%')";
            limit = CheckedLimitClause(limit);

            //get all contacts associated with students
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + stu_cont_tbl + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + stu_tbl_yr + " s ON s.StuRefNum = sc.StuRefNum WHERE (c.LastName <> '' OR c.FirstName <> '') AND sc.RecordType = 9 " + filter_string + "UNION SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + fee_tbl_yr + " cft ON c.FamRefNum = cft.FamRefNum " + filter_string + "ORDER BY REPLACE(LastName, '''', ''), FirstName " + limit + ";");

            return dt;
        }
        /// <summary>
        /// Unfiltered, unlimited form of the RecordType 9 list, with the same columns and sort
        /// order as the parameterless LoadFeeContacts.
        /// </summary>
        public static DataTable LoadFeeOrganizationContacts()
        {
            //organization contacts
            string cont_tbl = "Contacts";

            //link tables
            string stu_cont_tbl = "StuContactRef";

            //School year tables
            string stu_tbl_yr = SqlTableDefinitions.GetAYearTablename("Students");
            string fee_tbl_yr = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

            //get all contacts associated with students
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + stu_cont_tbl + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + stu_tbl_yr + " s ON s.StuRefNum = sc.StuRefNum WHERE (c.LastName <> '' OR c.FirstName <> '') AND sc.RecordType = 9 UNION SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.FirstName , c.LastName FROM " + cont_tbl + " c JOIN " + fee_tbl_yr + " cft ON c.FamRefNum = cft.FamRefNum ORDER BY REPLACE(LastName, '''', ''), FirstName;");
            return dt;
        }

        /// <summary>
        /// Reads every fee in this year's Fees table, ordered by SortOrder then FeeName. Each of
        /// the three costs has null treated as 0, is divided by 100 and is formatted as text by
        /// FORMAT, so 1250 becomes "12.50" and 123456 becomes "1,234.56". The matching name columns
        /// read like "Lunch - $12.50". UpdateDate shows month/day/year without leading zeros, then
        /// 24-hour time and AM or PM.
        /// </summary>
        public static DataTable LoadFeePrices()
        {
            string year_tbl = SqlTableDefinitions.GetAYearTablename("Fees");

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FeeID , FeeName , FORMAT(IFNULL(FeeCost,0)/100, 2) AS FeeCost , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCost,0)/100, 2) AS CHAR)) AS FeeNameCost , FORMAT(IFNULL(FeeCostReduced,0)/100, 2) AS FeeCostReduced , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCostReduced,0)/100, 2) AS CHAR)) AS FeeNameCostReduced , FORMAT(IFNULL(FeeCostFree,0)/100, 2) AS FeeCostFree , CONCAT(FeeName, ' - ', '$', CAST(FORMAT(IFNULL(FeeCostFree,0)/100, 2) AS CHAR)) AS FeeNameCostFree , FeeAccountID , IsParentSelfAssign , IsOnlineStore , IsRecurringFee , FeeDescription , IFNULL(FeeImage,'') as FeeImage , SortOrder , Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + year_tbl + " ORDER BY SortOrder,FeeName;");

            return dt;
        }

        // Get transaction count
        public static int GetFeeTransactionCount()
        {
            string year_tbl = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

            // Loads every AutoSequenceID in this year's StudentFeeTransactions and returns the row
            // count. There is no IsBeenDeleted filter, so rows flagged as deleted are counted too.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID FROM " + year_tbl + ";");

            return dt.Rows.Count;
        }

        /// <summary>
        /// BuildDepositLabel switches on the same numbers as plain ints rather than on these
        /// members, so renumbering them here would not change its output.
        /// </summary>
        public enum FeeTransactionTypes
        {
            Deposit = 0,
            PendingDeposit = 21,
            OnlinePendingRefund = 22,
            OnlineRefund = 23
        }

        /// <summary>
        /// Status "I" returns "Carryover from last year" and ignores every other argument.
        /// Otherwise the label is built in this order: an optional "Student Account ", a kind
        /// chosen by transaction_type, a method suffix chosen by status, then "# " and check_number
        /// when check_number is not empty.
        /// </summary>
        public static string BuildDepositLabel(bool isStuAcct, int transaction_type, bool isRefund, string status, string check_number, string fee_name, bool isDeleted)
        {
            string lbl = "";

            if (status == "I")
            {
                lbl = "Carryover from last year";
            }
            else
            {
                lbl = isStuAcct ? "Student Account " : "";

                // Types 21 and 22 read as failed when isDeleted is set, and 23 is always a refund.
                // Any other type, including 0, is labelled by isRefund.
                switch (transaction_type)
                {
                    case 21:
                        lbl += isDeleted ? "Failed Payment " : "Pending Payment ";
                        break;
                    case 22:
                        lbl += isDeleted ? "Failed Refund " : "Pending Refund ";
                        break;
                    case 23:
                        lbl += "Refund ";
                        break;
                    default:
                        lbl += isRefund ? "Refund " : "Payment ";
                        break;
                }

                // At most one of these matches. "Z" appends fee_name with no trailing space, and
                // an unlisted status adds no suffix.
                if (status == "C")
                {
                    lbl += "- Cash ";
                }
                if (status == "K")
                {
                    lbl += "- Check ";
                }
                if (status == "R")
                {
                    lbl += "- Credit ";
                }
                if (status == "Z")
                {
                    lbl += "- " + fee_name;
                }
                if (status == "O")
                {
                    lbl += "- Online ";
                }

                // Example: isStuAcct true, type 21, isDeleted false, status "K" and check_number
                // "1001" give "Student Account Pending Payment - Check # 1001".
                if (check_number != "")
                {
                    lbl += "# " + check_number;
                }
            }

            return lbl;
        }

        /// <summary>
        /// Shorter form with only the payment method and the check number. "Z" and unlisted
        /// statuses give just the check part, so "K" with "204" gives "Check # 204", and "C" with
        /// an empty check_number gives "Cash ".
        /// </summary>
        public static string BuildDepositStatusLabel(string status, string check_number)
        {
            string lbl = "";

            if (status == "I")
            {
                lbl += "Carryover ";
            }
            if (status == "C")
            {
                lbl += "Cash ";
            }
            if (status == "K")
            {
                lbl += "Check ";
            }
            if (status == "R")
            {
                lbl += "Credit ";
            }
            if (status == "O")
            {
                lbl += "Online ";
            }

            if (check_number != "")
            {
                lbl += "# " + check_number;
            }

            return lbl;
        }

        /// <summary>
        /// Returns one row with FamRefNum and Balance for year yearXXYY. The balance is the
        /// family's non-deleted student fee transactions, over students linked through RecordType 8
        /// or 9, plus its own non-deleted contact fee transactions. The connection is the caller's,
        /// and this method neither opens nor closes it.
        /// </summary>
        public static DataTable GetFamilyFeeBalance(string famRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            //WO years
            string stu_tbl_yr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string fee_trans_tbl_yr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);
            string contact_fee_trans_tbl_yr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactFeeTransactions", yearXXYY);

            //associate tables
            string fam_stu_tbl = "StuContactRef";

            //only a number may go into the query
            long fam_ref_num;
            // A non-numeric famRefNum becomes NULL, and "= NULL" matches no row. Both sub-sums are
            // then null, the outer IFNULL makes Balance 0.00, and FamRefNum comes back null.
            string fam_ref_sql = long.TryParse(famRefNum, out fam_ref_num) ? fam_ref_num.ToString() : "NULL";

            // UNION ALL keeps both sub-balances even when they are equal; plain UNION would
            // collapse 25.00 and 25.00 into one row, giving 25.00 instead of 50.00. Example:
            // student amounts summing to 2500 and contact amounts summing to -1000 give 25.00 +
            // -10.00 = 15.00.
            string query = "SELECT a.FamRefNum AS 'FamRefNum' , CAST(IFNULL(SUM(a.Balance), 0.00) AS DECIMAL(10,2)) AS 'Balance' FROM (SELECT scr.FamRefNum AS 'FamRefNum' , SUM(slt.Amount) / 100 AS 'Balance' FROM " + stu_tbl_yr + " s JOIN " + fam_stu_tbl + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType IN (8,9) JOIN " + fee_trans_tbl_yr + " slt ON slt.StuRefNum = s.StuRefNum AND slt.IsBeenDeleted = 0 WHERE scr.FamRefNum = " + fam_ref_sql + " UNION ALL SELECT clt.FamRefNum AS 'FamRefNum' , SUM(clt.Amount) / 100 AS 'Balance' FROM " + contact_fee_trans_tbl_yr + " clt WHERE clt.IsBeenDeleted = 0 AND clt.FamRefNum = " + fam_ref_sql + " ) a;";

            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        }

        /// <summary>
        /// Single-student form: sums the student's non-deleted Amount rows in yearXXYY's
        /// StudentFeeTransactions, divides by 100 and casts to two decimals, so 12345 yields
        /// 123.45. No matching rows give 0.00.
        /// </summary>
        public static DataTable GetStudentFeeBalance(string stuRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            //WO years
            string fee_trans_tbl_yr = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentFeeTransactions", yearXXYY);

            //only a number may go into the query
            long stu_ref_num;
            // Same numeric guard as in GetFamilyFeeBalance; non-numeric input matches no rows.
            string stu_ref_sql = long.TryParse(stuRefNum, out stu_ref_num) ? stu_ref_num.ToString() : "NULL";

            string query = "SELECT StuRefNum AS 'StuRefNum' , CAST(IFNULL(SUM(Amount) / 100, 0.00) AS DECIMAL(10,2)) AS 'Balance' FROM " + fee_trans_tbl_yr + " WHERE IsBeenDeleted = 0 AND StuRefNum = " + stu_ref_sql + ";";

            return SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        }

        //see if our import has been run; years before 2023 count as imported
        public static bool HaveFeeAccountBalancesBeenImportedFromPriorYear(int curent_year_as_of_spring)
        {
            // The lookup receives a new connection built from the shared connection string,
            // together with the year, -1 and the key "import_fee_account_balances".
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string val = "";
            // Any non-empty value for the key counts as imported. The lookup runs first, so it is
            // made even for years that the year check alone would pass.
            return !string.IsNullOrEmpty(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(curent_year_as_of_spring, -1, "import_fee_account_balances", "", myConnection, out val)) || curent_year_as_of_spring < 2023;
        }

        //see if our import has been run in the next year; years before 2023 count as imported
        public static bool HaveFeeAccountBalancesBeenImportedInTheNextYear(int curent_year_as_of_spring)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

            string val = "";
            // Looks up the key under the following year, so passing N checks the key stored for N
            // + 1. The cutoff is still compared with N itself.
            return !string.IsNullOrEmpty(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(curent_year_as_of_spring + 1, -1, "import_fee_account_balances", "", myConnection, out val)) || curent_year_as_of_spring < 2023;
        }
    }
}
