/*
 * Manages school meal accounts. Static helpers build MySQL text against year-specific tables, read
 * prices, students, contacts, balances and transaction histories into DataTables, and write status
 * changes that reprice earlier meals. The transaction tables hold amounts as integer cents, with
 * purchases stored as negative values. Transaction types below 100 come from
 * LunchTransactionTypes; meals use 100–111 (breakfast) and 200–211 (lunch), and a la carte items
 * use 120 and up or 220 and up. StudentLunchStatusChange ties the pieces together: it calls
 * GetNewMealTransactionType and GetNewMealPrice for each meal row and
 * BuildRepriceStatusPricedAlaCartesSql for a la carte rows, then sends every statement in one
 * call. Methods taking yearXXYY and a MySqlConnection use the thread-safe data layer, and two
 * iTextSharp helpers measure and then draw nondiscrimination text on a PDF canvas.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using iTextSharp.text.pdf;
using iTextSharp.text;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using static GalmeNia.Common_thread_safe;

namespace SelroTro
{
    /// <summary>
    /// Every method is static, so calls share no state except the public statement strings at the
    /// end of the class; each call builds its own table names and SQL text.
    /// </summary>
    public class Lunch
    {
        #region "Public Constants"

        /// <summary>
        /// Exclusive upper bound on AlaCarteID in every a la carte load here. Breakfast item types
        /// are AlaCarteID + 121, so the highest breakfast item type is 59 + 121 = 180, the top of
        /// the range GetPOSUserDayTransactions scans.
        /// </summary>
        public const Int16 MAX_ALACARTE_ITEMS = 60;

        #endregion

        #region "Public Enums"

        /// <summary>
        /// Codes stored in the TransactionType column of student and contact transaction rows. Meal
        /// purchases (100–111, 200–211) and a la carte purchases (120 and up, 220 and up) have no
        /// member here. Queries below turn members into SQL text with
        /// Convert.ToInt16(...).ToString(), so StatusChange appears as 2.
        /// </summary>
        public enum LunchTransactionTypes // DO NOT CHANGE THESE WITHOUT WORKING THROUGH POS - WEB TOUCH SCREENS DONE THROUGH MYSQL CODE INSTEAD OF .NET. The values are used in .NET in many places like laLunchHistoryGrid
        {
            /// <summary>
            /// GetPOSUserDayTransactions labels a row of this type as a refund when its amount is
            /// negative, through BuildDepositLabel.
            /// </summary>
            Deposit = 0,
            /// <summary>
            /// Left out of the POS day list and described through static_lunchtransactiontypes in
            /// the student history.
            /// </summary>
            Transfer = 1,
            /// <summary>
            /// Several queries also use a literal 2 for this type: the status history,
            /// GetStudentLunchStatus and the cleanup in StudentLunchStatusChange.
            /// </summary>
            StatusChange = 2,
            ApplicationReceived = 3,
            DeterminationFree = 4, // <-- determination includes setting status to Free and creating a new line in static_lunchtransactiontypes table
            DeterminationRed = 5,  // <-- determination includes setting status to Red and creating a new line in static_lunchtransactiontypes table
            DeterminationDenyEarn = 6,
            DeterminationDenyOther = 7,
            LetterGenerated = 8,
            LetterSent = 9,
            DirectCertifyFree = 10, // <-- set determination to free, change status and create a record in static_lunchtransactiontypes table
            /// <summary>
            /// LunchStatusChangeIsNeeded allows a repeated F or R only when exactly one row of the
            /// matching last-year type exists.
            /// </summary>
            DeterminationFree_LastYear = 11,
            DeterminationRed_LastYear = 12,
            /// <summary>
            /// Together with DirectCertifyFree, this blocks most status moves in
            /// LunchStatusChangeIsNeeded.
            /// </summary>
            DirectCertifyRed = 13,
            ApplIncludedInVerification = 14,
            ApplicationReceivedButWasAtHigherBenefit = 15,
            ParentWaivedBenefit = 16,
            SNAPCaseNumberInvalid = 17,
            /// <summary>
            /// No members take 18 or 19. LoadLunchStatusTransactionTypes offers this type only when
            /// the state is IA.
            /// </summary>
            HawkiInsuranceDecline = 20,

            /// <summary>
            /// The three codes from here on are grouped with Deposit wherever deposits are shown,
            /// labeled or excluded, and BuildDepositLabel gives each its own wording.
            /// </summary>
            PendingDeposit = 21,
            OnlinePendingRefund = 22,
            OnlineRefund = 23,
        }

        /// <summary>
        /// Payment-method codes kept in the LunchStatus column of deposit and refund rows rather
        /// than a meal status. BuildDepositLabel and BuildDepositStatusLabel compare against them
        /// exactly, case included.
        /// </summary>
        public const string Status_Cash = "C";
        public const string Status_Check = "K";
        /// <summary>
        /// BuildDepositLabel gives a row with this code a fixed carryover label, whatever its type,
        /// check number or deletion flag.
        /// </summary>
        public const string Status_Carryover = "I";
        public const string Status_OnlinePayment = "O";


        #endregion


        #region "Public Methods"

        /// <summary>
        /// Returns one row per contact, drawn from two sets. The first set is contacts linked to a
        /// student with RecordType 1 or 7 who have at least one non-empty name part. The second is
        /// contacts with any row in the ContactLunchTransactions year table, whatever their name.
        /// UNION removes duplicates, so a contact in both sets appears once.
        /// </summary>
        public static DataTable LoadLunchContacts()
        {
            // Contacts and StuContactRef are used under fixed names, while Students and the
            // transaction table are year tables resolved by GetAYearTablename.
            string tablenameContacts = "Contacts";
            string tablenameStuContactRef = "StuContactRef";
            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameContactLunchTrans = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

            // The ORDER BY follows the last SELECT, so it sorts the whole union. Apostrophes are
            // removed from LastName first, so such names sort as if written without them.
            return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum " +
            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
            ", c.FirstName" +
            ", c.LastName " +
            "FROM " + tablenameContacts + " c " +
            "JOIN " + tablenameStuContactRef + " sc " +
                "ON c.FamRefNum = sc.FamRefNum " +
            "JOIN " + tablenameStudents + " s " +
                "ON s.StuRefNum = sc.StuRefNum " +
            "WHERE (c.LastName <> '' OR c.FirstName <> '') " +
            "AND sc.RecordType IN (1, 7) " +
            "UNION " +
            "SELECT DISTINCT c.FamRefNum " +
            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
            ", c.FirstName" +
            ", c.LastName " +
            "FROM " + tablenameContacts + " c " +
            "JOIN " + tablenameContactLunchTrans + " clt ON c.FamRefNum = clt.FamRefNum " +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName;");
        }

        /// <summary>
        /// Same two-part union as the parameterless overload, narrowed by a substring filter on the
        /// displayed name and optionally cut by a LIMIT clause.
        /// </summary>
        public static DataTable LoadLunchContacts(string limit, string filterString)
        {
            // escape the filter string
            filterString = Common_thread_safe.StringCleaner(filterString);

            string tablenameContacts = "Contacts";
            string tablenameStuContactRef = "StuContactRef";
            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameContactLunchTrans = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
            // The filter is matched against the text "Last, First *" built for each row. For
            // example, filter "kes, Br" matches LastName "Oakes" with FirstName "Brin". c.LastName
            // is not wrapped in IFNULL, so a contact with a NULL last name makes CONCAT return
            // NULL and LIKE never matches it.
            string filter_stringWhere_1 = "AND (CONCAT(c.LastName, ', ', IFNULL(c.FirstName,''), ' ', '*') LIKE '%" + filterString + "%') ";
            // Two forms are needed because the first SELECT already has a WHERE and needs AND,
            // while the contact-transaction SELECT has none.
            string filter_stringWhere_2 = "WHERE (CONCAT(c.LastName, ', ', IFNULL(c.FirstName,''), ' ', '*') LIKE '%" + filterString + "%') ";

            // SqlLimitClause returns an empty string for a blank limit and throws
            // ArgumentException for anything other than LIMIT n, LIMIT n, m or LIMIT n OFFSET m.
            // The clause follows the last SELECT, so it limits the combined, sorted result rather
            // than either half.
            return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum " +
            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
            ", c.FirstName" +
            ", c.LastName " +
            "FROM " + tablenameContacts + " c " +
            "JOIN " + tablenameStuContactRef + " sc " +
                "ON c.FamRefNum = sc.FamRefNum " +
            "JOIN " + tablenameStudents + " s " +
                "ON s.StuRefNum = sc.StuRefNum " +
            "WHERE (c.LastName <> '' OR c.FirstName <> '') " +
            "AND sc.RecordType IN (1, 7) " + filter_stringWhere_1 +
            "UNION " +
            "SELECT DISTINCT c.FamRefNum " +
            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
            ", c.FirstName" +
            ", c.LastName " +
            "FROM " + tablenameContacts + " c " +
            "JOIN " + tablenameContactLunchTrans + " clt ON c.FamRefNum = clt.FamRefNum " + filter_stringWhere_2 +
            "ORDER BY REPLACE(LastName, '''', ''), FirstName " + SqlLimitClause(limit) + ";");
        }



        /// <summary>
        /// PricingGroupNumber is PricingGroupID plus one, so ID 0 is shown as 1. Unlike
        /// LoadPricingGroups, groups with null grade bounds are kept and no order is requested.
        /// </summary>
        public static DataTable LoadPricingGroupsAll()
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
            return DataAccess.RunSqlQuerywithDataTable("SELECT (PricingGroupID + 1) AS PricingGroupNumber" +
            ", PricingGroupID" +
            ", FromGrade" +
            ", FromGradeDescription" +
            ", ToGrade" +
            ", ToGradeDescription " +
            "FROM " + tablename + ";");
        }


        /// <summary>
        /// Moves a student to lunch_status_code from effective_date onward. Nothing is written
        /// until the end: the method reads StudentLunch and the affected meal rows, builds every
        /// statement as one string, then runs them together. effective_date is compared as text
        /// with TransactionDate, so it must be in a form MySQL can compare with that column.
        /// </summary>
        public static void StudentLunchStatusChange(Int64 StuRefNum, string lunch_status_code, string effective_date, string login_user)
        {
            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

            // Escaped once and reused in every statement built here. The a la carte repricing gets
            // the status through LunchStatusSqlLiteral instead.
            string status_sql = SqlEscape(lunch_status_code);
            string date_sql = SqlEscape(effective_date);
            string user_sql = SqlEscape(login_user);


            // *** check to see if the record already exsists in the studentlunch table - if not add it cause it is needed for future
            DataTable dt1 = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum " +
                "FROM " + tablenameStudentLunch + " " +
                "WHERE StuRefNum = " + StuRefNum.ToString() + ";");

            // Upsert of the StudentLunch row. A new row starts with IsAllowedCharges = 1; an
            // existing row keeps its other columns and gets only the status and the update user
            // and time.
            string sql_update_record = "";
            if (dt1.Rows.Count == 0)
                sql_update_record = "INSERT INTO " + tablenameStudentLunch + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" +
                    StuRefNum.ToString() + ", '" + status_sql + "', 1, '" + user_sql + "', NOW());";
            else
                sql_update_record = "UPDATE " + tablenameStudentLunch + " SET LunchStatus = '" + status_sql + "', UpdateUsername = '" + user_sql + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum.ToString() + ";";


            // *** check to see if the record already exsists in the studentlunchtransactions table - if so update - cash out applies here
            string sql_update_current = "UPDATE " + tablenameStudentLunchTrans + " SET LunchStatus = '" + status_sql + "' , POSLocation = '" + user_sql + "' , UpdateDate = Now() " +
                    "WHERE TransactionType NOT IN (" + Convert.ToInt16(LunchTransactionTypes.DeterminationFree_LastYear).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DeterminationRed_LastYear).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.Deposit).ToString() + ", " +
                                               Convert.ToInt16(LunchTransactionTypes.HawkiInsuranceDecline).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.Transfer).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.StatusChange).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.ApplicationReceived).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DeterminationFree).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DeterminationRed).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DeterminationDenyEarn).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DeterminationDenyOther).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.LetterGenerated).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.LetterSent).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.ApplIncludedInVerification).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.ApplicationReceivedButWasAtHigherBenefit).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.ParentWaivedBenefit).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.PendingDeposit).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.OnlinePendingRefund).ToString() + "," +
                                               Convert.ToInt16(LunchTransactionTypes.OnlineRefund).ToString() + ") " +
                    "AND TransactionDate >= '" + date_sql + "' " +
                        "AND StuRefNum = " + StuRefNum.ToString() + ";";

            // Resets a la carte rows on or after the date to the price for the new status, but
            // only for items that have a reduced or free price; other items keep their recorded
            // amount. The filter refers to alias t because BuildRepriceStatusPricedAlaCartesSql
            // names the transaction table t.
            var sql_update_priced_alacartes = BuildRepriceStatusPricedAlaCartesSql(
                tablenameStudentLunchTrans,
                "t.StuRefNum = " + StuRefNum.ToString() + " AND t.TransactionDate >= '" + date_sql + "'",
                LunchStatusSqlLiteral(lunch_status_code),
                login_user);

            // ** add a row to the StudentLunchTransactions table with the new status code
            Int32 adjustment_amt = 0;
            // Values for the status-change row inserted last: zero amount, type StatusChange (2),
            // not deleted, not POS-processed, price group 0, and CheckNumber as SQL NULL. Booleans
            // are written as the text True or False, which MySQL reads as 1 and 0.
            Int32 transaction_code = Convert.ToInt16(LunchTransactionTypes.StatusChange);
            Int32 POSLocation = 0;
            string CheckNumber = "NULL";
            Boolean IsBeenDeleted = false;
            Boolean isPOSBeenProcessed = false;
            Int32 priceGroup = 0;
            string sql_insert_new_status = "";
            // An A status gets no new StatusChange row, so no type 2 row records the move to A.
            if (lunch_status_code != "A") //but not necessary to have an A status for the free, reduced, paid statuses
                sql_insert_new_status = "INSERT INTO " + tablenameStudentLunchTrans + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, UpdateDate) " +
                    "VALUES(" + StuRefNum.ToString() + ", '" + date_sql + "', " + adjustment_amt.ToString() + ", " + transaction_code.ToString() + ", '" + status_sql + "', " + IsBeenDeleted.ToString() + ", '" + user_sql + "', " + isPOSBeenProcessed.ToString() + ", " + priceGroup.ToString() + ", " + POSLocation.ToString() + ", " + CheckNumber + ", Now());";

            // find meal transactions on or after the change effective date that need the price adjusted based on the new lunch status
            DataTable changeTransDates = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID " +
                ", StuRefNum " +
                ", TransactionDate	" +
                ", Amount	" +
                ", TransactionType	" +
                ", LunchStatus " +
                ", PriceGroup " +
                "FROM " + tablenameStudentLunchTrans + " " +
                "WHERE StuRefNum = " + StuRefNum.ToString() + " " +
                    "AND TransactionDate >= '" + date_sql + "' " +
                        "AND IsBeenDeleted = 0 " +
                        "AND TransactionType IN (" +
                                                   "100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211);");

            // The meal rows were read before any update runs, so each loop step starts from the
            // stored type and price group. Because this is a per-row loop, GetNewMealPrice runs
            // one price query for every meal row found.
            string sql_updateTrans = "";
            for (int ct = 0; ct < changeTransDates.Rows.Count; ct++)
            {
                Int32 recordid = Convert.ToInt32(changeTransDates.Rows[ct]["AutoSequenceID"]);
                Int32 transaction_type = Convert.ToInt32(changeTransDates.Rows[ct]["TransactionType"]);
                Int32 priceGrp = Convert.ToInt32(changeTransDates.Rows[ct]["PriceGroup"]);
                // Example: a type 200 lunch in price group 1 moved to F becomes type 202, and its
                // Amount becomes minus the StuCost of MealTimeID 1, MealID 2 in group 1.
                Int32 new_transaction_type = GetNewMealTransactionType(transaction_type, lunch_status_code);
                // GetNewMealPrice throws if the group has no MealDefs row for the new type.
                // Because the batch has not run yet, such an exception stops the method before any
                // statement is written.
                Int32 mealPrice = GetNewMealPrice(new_transaction_type, priceGrp);

                // *** purchases are stored as a negative number
                mealPrice = (mealPrice * -1);

                // Each statement ends with a semicolon and they are appended in a chain. When no
                // meal rows are found, this string stays empty and adds nothing to the batch.
                sql_updateTrans = sql_updateTrans +
                    "UPDATE " + tablenameStudentLunchTrans + " " +
                    "SET Amount = " + mealPrice.ToString() + " " +
                        ", TransactionType = " + new_transaction_type.ToString() + " " +
                        ", LunchStatus = '" + status_sql + "' " +
                        ", POSLocation = '" + user_sql + "' " +
                        ", UpdateDate = Now() " +
                    "WHERE AutoSequenceID = " + recordid.ToString() + ";";
            }


            // find any yesterday type transactions and delete them due to the lunch status change
            string sql_delete_yesterdayies = "UPDATE " + tablenameStudentLunchTrans + " SET IsBeenDeleted = 1 " +
                ", POSLocation = '" + user_sql + "' " +
                ", UpdateDate = Now() " +
                "WHERE StuRefNum = " + StuRefNum.ToString() + " " +
                "AND TransactionDate >= '" + date_sql + "' AND TransactionType = 2;";

            // The order of the parts matters. First comes the StudentLunch upsert, then the
            // restamping of rows of all types not in the excluded list (every enum value except
            // SNAPCaseNumberInvalid is listed, so meal and a la carte rows are reached). Next come
            // the a la carte repricing, the meal repricing, and the marking of existing type 2
            // rows on or after the date as deleted. The new StatusChange row is inserted last, so
            // that marking step cannot catch it.
            string sql_all = sql_update_record + sql_update_current + sql_update_priced_alacartes + sql_updateTrans + sql_delete_yesterdayies + sql_insert_new_status;

            // All parts go to RunNonQueryTransaction in a single call.
            if (sql_all != "")
                DataAccess.RunNonQueryTransaction(sql_all);
        }

        /// <summary>
        /// Only groups with both grade bounds are returned, highest FromGrade first.
        /// GroupDescription reads, for example, "Grades K to 5" when the descriptions are K and 5.
        /// </summary>
        public static DataTable LoadPricingGroups()
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
            return DataAccess.RunSqlQuerywithDataTable("SELECT (PricingGroupID + 1) AS PricingGroupNumber" +
                ", PricingGroupID" +
                ", FromGrade" +
                ", FromGradeDescription" +
                ", ToGrade" +
                ", ToGradeDescription " +
                ", CONCAT('Grades ', FromGradeDescription, ' to ', ToGradeDescription) AS GroupDescription " +
                "FROM " + tablename + " " +
                "WHERE FromGrade IS NOT NULL AND ToGrade IS NOT NULL " +
                "ORDER BY FromGrade DESC;");
        }


        /// <summary>
        /// MealTimeId 0 is breakfast and 1 is lunch, matching the 100s and 200s transaction types.
        /// StuCost is stored in cents and returned as text with two decimals, so 275 becomes
        /// "2.75". StateCost and FedCost are divided by 10000 and shown with four decimals. Meals
        /// with an empty MealDescription are left out.
        /// </summary>
        public static DataTable LoadBreakfastPrices(int price_group_id)
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
            return DataAccess.RunSqlQuerywithDataTable("SELECT MealID" +
                ", MealName" +
                ", MealDescription" +
                ", FORMAT(StuCost/100, 2) AS StuCost" +
                ", FORMAT(StateCost/10000, 4) AS StateCost" +
                ", FORMAT(FedCost/10000, 4) AS FedCost" +
                " FROM " + tablename + " WHERE MealTimeId = 0 AND PriceGroupID = " + price_group_id.ToString() + " AND MealDescription != '' ORDER BY MealID;");
        }

        /// <summary>
        /// Returns a SQL CASE expression in cents, not a value. lunch_status_sql is inserted as raw
        /// SQL, such as a quoted literal from LunchStatusSqlLiteral. F uses StuCostFree and R uses
        /// StuCostReduced when those are set; any other status, or an unset override, falls back to
        /// StuCost, and a null StuCost gives 0. Example with status 'R': StuCost 300 and
        /// StuCostReduced 40 yields 40, while a null StuCostReduced yields 300.
        /// </summary>
        public static string AlaCarteStatusCostSql(string alias, string lunch_status_sql)
        {
            // An empty alias leaves the column names unqualified.
            string prefix = alias == "" ? "" : alias + ".";
            return "(CASE WHEN " + lunch_status_sql + " = 'F' AND " + prefix + "StuCostFree IS NOT NULL THEN " + prefix + "StuCostFree " +
                   "WHEN " + lunch_status_sql + " = 'R' AND " + prefix + "StuCostReduced IS NOT NULL THEN " + prefix + "StuCostReduced " +
                   "ELSE IFNULL(" + prefix + "StuCost, 0) END)";
        }

        /// <summary>
        /// Yields 1 when the item has either override price and 0 otherwise.
        /// BuildRepriceStatusPricedAlaCartesSql uses the same test to choose which rows to reprice.
        /// </summary>
        public static string AlaCarteIsStatusPricedSql(string alias)
        {
            string prefix = alias == "" ? "" : alias + ".";
            return "(CASE WHEN " + prefix + "StuCostReduced IS NOT NULL OR " + prefix + "StuCostFree IS NOT NULL THEN 1 ELSE 0 END)";
        }

        /// <summary>
        /// Removes single quotes and backslashes, trims, and wraps the result in single quotes.
        /// Null becomes '' and " F " becomes 'F'.
        /// </summary>
        public static string LunchStatusSqlLiteral(string lunch_status)
        {
            return "'" + (lunch_status ?? "").Replace("'", "").Replace("\\", "").Trim() + "'";
        }

        /// <summary>
        /// Returns one UPDATE joining each transaction row to its a la carte definition by price
        /// group and type. Breakfast items are AlaCarteID + 121 and lunch items AlaCarteID + 221,
        /// so lunch item 3 is type 224. Only non-deleted rows whose item has a reduced or free
        /// price are changed; with a status cost of 40, Amount becomes -40. trans_filter_sql is
        /// appended as raw SQL after AND and must refer to the table as t.
        /// </summary>
        public static string BuildRepriceStatusPricedAlaCartesSql(string student_lunch_trans_table, string trans_filter_sql, string lunch_status_sql, string login_user)
        {
            // The a la carte table name comes from GetAYearTablename with no year argument,
            // independently of the student_lunch_trans_table passed in.
            string alacarte_table = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
            return "UPDATE " + student_lunch_trans_table + " t " +
                   "JOIN " + alacarte_table + " a ON a.PriceGroupID = t.PriceGroup " +
                   "AND ((a.MealTimeID = 0 AND t.TransactionType = a.AlaCarteID + 121) " +
                   "OR (a.MealTimeID = 1 AND t.TransactionType = a.AlaCarteID + 221)) " +
                   "SET t.Amount = " + AlaCarteStatusCostSql("a", lunch_status_sql) + " * -1 " +
                   ", t.POSLocation = '" + SqlEscape(login_user) + "' " +
                   ", t.UpdateDate = Now() " +
                   "WHERE t.IsBeenDeleted = 0 " +
                   "AND (a.StuCostReduced IS NOT NULL OR a.StuCostFree IS NOT NULL) " +
                   "AND " + trans_filter_sql + ";";
        }

        /// <summary>
        /// Table name is built for yearXXYY and the query runs on the caller's connection. Prices
        /// come back as two-decimal text. A missing reduced or free price is an empty string rather
        /// than NULL, and IsUsed is a constant 0 column for the caller to fill. Only items with
        /// AlaCarteID below MAX_ALACARTE_ITEMS are read.
        /// </summary>
        public static DataTable LoadBreakfastAlaCartePrices(int price_group_id, string yearXXYY, MySqlConnection myConnection)
        {
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_AlaCarteDefs", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlaCarteID" +
                ", ItemName" +
                ", FORMAT(StuCost/100, 2) AS StuCost" +
                ", IFNULL(FORMAT(StuCostReduced/100, 2), '') AS StuCostReduced" +
                ", IFNULL(FORMAT(StuCostFree/100, 2), '') AS StuCostFree" +
                ", 0 AS IsUsed " +
                "FROM " + tablename + " WHERE MealTimeId = 0 AND AlaCarteID < " + MAX_ALACARTE_ITEMS.ToString() + " AND PriceGroupID = " + price_group_id.ToString() + " " +
                "ORDER BY AlaCarteID;"
                , myConnection);
        }


        /// <summary>
        /// Lunch counterpart of LoadBreakfastPrices: MealTimeId 1, with the same cents-to-text
        /// formatting and the same rule that skips blank descriptions.
        /// </summary>
        public static DataTable LoadLunchPrices(int price_group_id)
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
            return DataAccess.RunSqlQuerywithDataTable("SELECT MealID" +
                ", MealName" +
                ", MealDescription" +
                ", FORMAT(StuCost/100, 2) AS StuCost" +
                ", FORMAT(StateCost/10000, 4) AS StateCost" +
                ", FORMAT(FedCost/10000, 4) AS FedCost" +
                " FROM " + tablename + " WHERE MealTimeId = 1 AND PriceGroupID = " + price_group_id.ToString() +
                " AND MealDescription != '' ORDER BY MealID;");
        }



        /// <summary>
        /// Lunch counterpart of LoadBreakfastAlaCartePrices. AlaCarteIDs 0 and 1 get fixed names in
        /// place of ItemName, matching the names GetPOSUserDayTransactions gives types 221 and 222.
        /// </summary>
        public static DataTable LoadLunchAlaCartePrices(int price_group_id, string yearXXYY, MySqlConnection myConnection)
        {
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_AlaCarteDefs", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AlaCarteID" +
                ", (CASE WHEN AlaCarteID = 0 THEN 'Student Second Lunch' WHEN AlaCarteID = 1 THEN 'Program Lunch' ELSE ItemName END) AS ItemName" +
                ", FORMAT(StuCost/100, 2) AS StuCost" +
                ", IFNULL(FORMAT(StuCostReduced/100, 2), '') AS StuCostReduced" +
                ", IFNULL(FORMAT(StuCostFree/100, 2), '') AS StuCostFree" +
                ", 0 AS IsUsed " +
                "FROM " + tablename + " WHERE MealTimeId = 1 AND AlaCarteID < " + MAX_ALACARTE_ITEMS.ToString() + " AND PriceGroupID = " + price_group_id.ToString() + " " +
                "ORDER BY AlaCarteID;", myConnection);
        }

        /// <summary>
        /// Returns the PricingGroupID for a student, or null when the query yields no row. That
        /// happens for an unknown or non-numeric StuRefNum, since SqlNumber turns it into NULL,
        /// which matches nothing. It also happens when the student's KindergartenGroup has no
        /// static_kindergartengroups row, because that join is inner.
        /// </summary>
        public static Nullable<int> LoadStudentPriceGroupID(string StuRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            Nullable<int> ret_prgroup_id = null;

            string tablenameStudentLunch = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunch", yearXXYY);
            string tablenamePricing = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_PricingGroups", yearXXYY);
            string tablenameKindergartenXRef = "static_kindergartengroups";
            string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);


            // Grade 0 is replaced by the kindergarten group's grade value before the range lookup.
            // Grade 98 or lunch status A takes AdultPriceGroupID. Otherwise the lowest
            // PricingGroupID whose FromGrade..ToGrade covers the grade is used; for example, grade
            // 4 with groups 0 (grades 0–5) and 1 (6–12) gives 0.
            DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  " +
                "(CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS PriceGroupGradeVal " +
                ", (CASE WHEN s.Grade = 98 OR sl.LunchStatus = 'A' THEN s.AdultPriceGroupID ELSE " +
                    "(SELECT PricingGroupID FROM " + tablenamePricing + " WHERE FromGrade <= PriceGroupGradeVal AND ToGrade >= PriceGroupGradeVal order by PricingGroupID limit 1) " +
                    "END) AS PriceGroupID " +
                "FROM " + tablenameStudents + " s " +
                "LEFT JOIN " + tablenameStudentLunch + " sl ON sl.StuRefNum = s.StuRefNum " +
                "JOIN " + tablenameKindergartenXRef + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                "WHERE s.StuRefNum = " + SqlNumber(StuRefNum) + ";", myConnection);
            if (dt1.Rows.Count > 0)
            {
                // Convert.ToInt16 throws on a NULL PriceGroupID, so a grade with no covering range
                // raises an exception here rather than returning null.
                ret_prgroup_id = (Int32)Convert.ToInt16(dt1.Rows[0]["PriceGroupID"]);
            }

            return ret_prgroup_id;
        }


        /// <summary>
        /// Builds one student's item list for the POS. BorL "B" means breakfast (MealTimeId 0) and
        /// any other value means lunch. Each list starts with a Misc row (AlacarteID 0, price 0.00,
        /// type 120 or 220), and real items are shifted up by one. Item 3 therefore appears as 4
        /// with type 3 + 1 + 120 = 124 at breakfast or 224 at lunch, the same types
        /// BuildRepriceStatusPricedAlaCartesSql joins on.
        /// </summary>
        public static DataTable LoadStudentAlaCartePrices(string BorL, string stuRefNum, int price_group_id, string lunch_status, string yearXXYY, MySqlConnection myConnection)
        {
            string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_AlaCarteDefs", yearXXYY);
            string tablename_allowed = "LunchPOSAllowedAlaCartes";
            // Prices follow the given status: F or R use their override price when set, and every
            // other status uses the full price. IsStatusPriced flags items that have an override.
            string chargeFieldSql = AlaCarteStatusCostSql("mpa", LunchStatusSqlLiteral(lunch_status));
            string isStatusPricedSql = AlaCarteIsStatusPricedSql("mpa");
            string sql_query = "";
            // A non-numeric stuRefNum becomes NULL, so the LEFT JOIN finds no per-student settings
            // and every item reports Allowed = 1.
            stuRefNum = SqlNumber(stuRefNum);

            if (BorL == "B")
            {
                // Items with a blank or null name are skipped. Allowed defaults to 1 when
                // LunchPOSAllowedAlaCartes has no row for this student, item and meal time.
                sql_query = "SELECT 0 AS 'AlacarteID', " +
                    "120 AS 'TransactionType', " +
                    "'Misc' AS ItemName, " +
                    "0.00 AS StuCost, " +
                    "1 AS Allowed, " +
                    "0 AS IsStatusPriced " +
                    "UNION " +
                    "SELECT mpa.AlacarteID+1, " +
                    "mpa.AlacarteID+1+120, " +
                    "IFNULL(mpa.ItemName,'') AS ItemName, " +
                    "FORMAT(" + chargeFieldSql + "/100, 2) AS StuCost, " +
                    "IFNULL(aa.IsItemAllowed, 1) AS Allowed, " +
                    isStatusPricedSql + " AS IsStatusPriced " +
                    "FROM " + tablename + " mpa " +
                    "LEFT JOIN " + tablename_allowed + " aa ON " +
                    "aa.AlaCarteID = mpa.AlaCarteID AND " +
                    "aa.MealTimeID = mpa.MealTimeID " +
                    "AND aa.StuRefNum = " + stuRefNum + " " +
                    "WHERE mpa.MealTimeId = 0 AND mpa.AlaCarteID < " + MAX_ALACARTE_ITEMS.ToString() + " AND mpa.PriceGroupID = " + price_group_id.ToString() +
                    " AND TRIM(mpa.ItemName) <> '' AND mpa.ItemName IS NOT NULL" +
                    " ORDER BY AlaCarteID;";
            }
            else
            {
                // Lunch is split into two SELECTs. IDs 0 and 1 are always listed under fixed
                // names, even with an empty ItemName; IDs above 1 need a non-blank name. ORDER BY
                // sorts on the shifted ID, so Misc comes first.
                sql_query = "SELECT 0 AS 'AlacarteID', " +
                    "220 AS 'TransactionType', " +
                    "'Misc' AS ItemName, " +
                    "0.00 AS StuCost, " +
                    "1 AS Allowed, " +
                    "0 AS IsStatusPriced " +
                    "UNION " +
                    "SELECT mpa.AlacarteID+1, " +
                    "mpa.AlacarteID+1+220, " +
                    "CASE WHEN mpa.AlaCarteID = 0 THEN 'Student Second Lunch' WHEN mpa.AlaCarteID = 1 THEN 'Program Lunch' ELSE IFNULL(mpa.ItemName,'') END AS ItemName, " +
                    "FORMAT(" + chargeFieldSql + "/100, 2) AS StuCost, " +
                    "IFNULL(aa.IsItemAllowed, 1) AS Allowed, " +
                    isStatusPricedSql + " AS IsStatusPriced " +
                    "FROM " + tablename + " mpa " +
                    "LEFT JOIN " + tablename_allowed + " aa ON " +
                    "aa.AlaCarteID = mpa.AlaCarteID AND " +
                    "aa.MealTimeID = mpa.MealTimeID " +
                    "AND aa.StuRefNum = " + stuRefNum + " " +
                    "WHERE mpa.MealTimeId = 1 AND mpa.AlaCarteID < " + MAX_ALACARTE_ITEMS.ToString() + " AND mpa.PriceGroupID = " + price_group_id.ToString() +
                    " AND mpa.AlaCarteID IN (0,1) " +
                    "UNION " +
                    "SELECT mpa.AlacarteID+1, " +
                    "mpa.AlacarteID+1+220, " +
                    "mpa.ItemName, " +
                    "FORMAT(" + chargeFieldSql + "/100, 2) AS StuCost, " +
                    "IFNULL(aa.IsItemAllowed, 1) AS Allowed, " +
                    isStatusPricedSql + " AS IsStatusPriced " +
                    "FROM " + tablename + " mpa " +
                    "LEFT JOIN " + tablename_allowed + " aa ON " +
                    "aa.AlaCarteID = mpa.AlaCarteID AND " +
                    "aa.MealTimeID = mpa.MealTimeID " +
                    "AND aa.StuRefNum = " + stuRefNum + " " +
                    "WHERE mpa.MealTimeId = 1 AND mpa.AlaCarteID < " + MAX_ALACARTE_ITEMS.ToString() + " AND mpa.PriceGroupID = " + price_group_id.ToString() +
                    " AND mpa.AlaCarteID > 1 AND TRIM(mpa.ItemName) <> '' AND mpa.ItemName IS NOT NULL" +
                    " ORDER BY AlaCarteID;";
            }

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_query, myConnection);
        }

        /// <summary>
        /// History of one student's StatusChange (type 2) rows, oldest first. Each row shows the
        /// student's current status from StudentLunch and the status recorded on that row, both
        /// described through static_lunchstatus. Deleted rows are included and flagged both as text
        /// and as a number. The joins are inner, so a student without a StudentLunch row, or a
        /// status code missing from static_lunchstatus, drops out.
        /// </summary>
        public static DataTable LoadStudentLunchStatusTransactions(string StuRefNum)
        {
            string tablenameStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string tablenameStackLunchStatus = "static_lunchstatus";
            return DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID, " +
                "Date_Format(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
                "t.Amount, " +
                "t.TransactionType, " +

                "l.LunchStatus AS LunchStatusCurrent, " +
                "x.LunchStatusCodeDescription  AS LunchStatusDescriptionCurrent, " +

                "(CASE WHEN t.IsBeenDeleted = 1 THEN 'True' ELSE 'False' END) AS IsBeenDeleted, " + // change for kendo grid conversion jan 2020 and was hidden
                "t.IsBeenDeleted AS IsBeenDeletedNumeric, " +
                "t.POSLocation, " +
                "t.IsPOSBeenProcessed, " +
                "t.PriceGroup, " +
                "t.RecordID, " +
                "t.CheckNumber, " +

                "Date_Format(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate, " +

                "t.LunchStatus AS LunchStatusHistory, " +
                " x1.LunchStatusCodeDescription  AS LunchStatusDescriptionHistory " +
                "FROM " + tablenameStudentLunch + " l " +
                "JOIN " + tablenameStudentLunchTrans + " t " +
                "ON l.StuRefNum = t.StuRefNum " +

                "JOIN " + tablenameStackLunchStatus + " x " +
                    "ON l.LunchStatus = x.LunchStatusCode " +

                "JOIN " + tablenameStackLunchStatus + " x1 " +
                    "ON t.LunchStatus = x1.LunchStatusCode " +

                "WHERE l.StuRefNum = " + SqlNumber(StuRefNum) + " " +
                "AND t.TransactionType = 2 " +
                "ORDER BY t.TransactionDate ASC, t.TransactionType;");
        }


        /// <summary>
        /// Returns Value/Text pairs of the application and determination types a user may record,
        /// sorted by description. State "IA" adds HawkiInsuranceDecline. Deposit, transfer, status
        /// change, SNAPCaseNumberInvalid and the online or pending types are never offered.
        /// </summary>
        public static DataTable LoadLunchStatusTransactionTypes(string state)
        {
            string tablenameStaticLunchTrans = "static_lunchtransactiontypes";

            string sql = "";
            if (state == "IA") //IA also has a hwai insurance decline choice
            {
                sql = "SELECT LunchTransactionType AS Value, LunchTransactionTypeDescription AS Text FROM " + tablenameStaticLunchTrans +
                " WHERE LunchTransactionType IN (" +
                    Convert.ToInt16(LunchTransactionTypes.ApplicationReceived).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DeterminationFree).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationRed).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DeterminationDenyEarn).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationDenyOther).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.LetterGenerated).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.LetterSent).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DeterminationFree_LastYear).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationRed_LastYear).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.ApplIncludedInVerification).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.ApplicationReceivedButWasAtHigherBenefit).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.ParentWaivedBenefit).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.HawkiInsuranceDecline).ToString() +
                    ") " +
                "ORDER BY LunchTransactionTypeDescription;";
            }
            else
            {
                sql = "SELECT LunchTransactionType AS Value, LunchTransactionTypeDescription AS Text FROM " + tablenameStaticLunchTrans +
                " WHERE LunchTransactionType IN (" +
                    Convert.ToInt16(LunchTransactionTypes.ApplicationReceived).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DeterminationFree).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationRed).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DeterminationDenyEarn).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationDenyOther).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.LetterGenerated).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.LetterSent).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DeterminationFree_LastYear).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationRed_LastYear).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.ApplIncludedInVerification).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.ApplicationReceivedButWasAtHigherBenefit).ToString() +
                    "," + Convert.ToInt16(LunchTransactionTypes.ParentWaivedBenefit).ToString() +
                    ") " +
                "ORDER BY LunchTransactionTypeDescription;";
            }

            return DataAccess.RunSqlQuerywithDataTable(sql);
        }

        // For Transactions for students run the cods beginning with Student
        public static DataTable LoadStudentLunchTransactions(string StuRefNum)
        {
            // Returns the full transaction history of one student, oldest first, with several
            // columns computed from the type.
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string tablenameStackLunchStatus = "static_lunchstatus";
            string tablenameStackLunchTrans = "static_lunchtransactiontypes";

            // Deposit-type, transfer, status-change and meal rows (100–111, 200–211) take their
            // description from static_lunchtransactiontypes. Every other type, a la carte
            // purchases included, gets an empty description and the word Purchase instead. The
            // computed LunchStatus is filled only for meal types. The inner join to
            // static_lunchstatus drops rows whose status code has no entry there.
            return DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID, " +
            "Date_Format(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
            "t.Amount, " +
            "t.TransactionType, " +
            "(CASE WHEN t.TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.Deposit).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.PendingDeposit).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.OnlinePendingRefund).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.OnlineRefund).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.Transfer).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.StatusChange).ToString() + "," +
                  "100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN x2.LunchTransactionTypeDescription ELSE '' END) AS TransactionTypeDescription, " +
            "(CASE WHEN t.TransactionType NOT IN (" + Convert.ToInt16(LunchTransactionTypes.Deposit).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.PendingDeposit).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.OnlinePendingRefund).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.OnlineRefund).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.Transfer).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.StatusChange).ToString() + "," +
                  "100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN 'Purchase' ELSE '' END) AS Purchase, " +
            "(CASE WHEN t.TransactionType IN (100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN t.LunchStatus ELSE '' END) AS LunchStatus, " +

            "t.LunchStatus, " +
            "x.LunchStatusCodeDescription  AS LunchStatusDescription, " +

            "(CASE WHEN t.IsBeenDeleted = 1 THEN 'True' ELSE 'False' END) AS IsBeenDeleted, " + // change for kendo grid conversion jan 2020 and was hidden
            "t.POSLocation, " +
            "t.IsPOSBeenProcessed, " +
            "t.PriceGroup, " +
            "t.RecordID, " +
            "t.CheckNumber, " +
            "Date_Format(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            "FROM " + tablenameStudentLunchTrans + " t " +
            "JOIN " + tablenameStackLunchStatus + " x " + "ON t.LunchStatus = x.LunchStatusCode " +
            "LEFT JOIN " + tablenameStackLunchTrans + " x2 ON x2.LunchTransactionType = t.TransactionType " +
            "WHERE t.StuRefNum = " + SqlNumber(StuRefNum) + " " +
            "ORDER BY t.TransactionDate ASC, t.TransactionType;");
        }


        /// <summary>
        /// True once the import_lunch_balances_prior_year preference holds a non-empty value for
        /// the given year, and always true for years below a fixed cutoff. The lookup gets a new
        /// connection built from DataAccess.ConnectionString().
        /// </summary>
        public static Boolean HaveLunchBalancesBeenImportedFromPriorYear(int curent_year_as_of_spring)
        {
            MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
            string keyvalue;
            return ((!string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(curent_year_as_of_spring, -1, "import_lunch_balances_prior_year", "", myCon, out keyvalue))) || (curent_year_as_of_spring < 2023));
        }

        /// <summary>
        /// Same test against the following year's preference (curent_year_as_of_spring + 1); the
        /// cutoff still compares the year passed in.
        /// </summary>
        public static Boolean HaveLunchBalancesBeenImportedInTheNextYear(int curent_year_as_of_spring)
        {
            MySqlConnection myCon = new MySqlConnection(DataAccess.ConnectionString());
            string keyvalue;
            return ((!string.IsNullOrEmpty(Common_thread_safe.LoadKeyValueFromPreference(curent_year_as_of_spring + 1, -1, "import_lunch_balances_prior_year", "", myCon, out keyvalue))) || (curent_year_as_of_spring < 2023));
        }

            /// <summary>
            /// Maps a meal type to the type for the same meal under a new status. Each family has
            /// one type per status: full price for P or any unmatched status, one for R, one for F,
            /// and, for the standard meals only, one for A. Examples: 101 with P gives 100; 207
            /// with F gives 208; 106 with A gives 106, because alternate meals have no adult type.
            /// Types in no family, a la carte items included, return 200.
            /// </summary>
            public static Int32 GetNewMealTransactionType(Int32 transType, string newStatus)
        {
            // Returned unchanged when transType is in none of the families below, even if it is a
            // breakfast type.
            Int32 new_transType = 200;
            // current status = Paid
            if (transType == 100 || transType == 101 || transType == 102 || transType == 104)
            {
                // The families tested by the if blocks do not overlap, so at most one block
                // changes new_transType.
                if (newStatus == "F")
                    new_transType = 102;
                else if (newStatus == "R")
                    new_transType = 101;
                else if (newStatus == "A")
                    new_transType = 104;
                else
                    new_transType = 100;
            }
            // current status = Alt Breakfast 1
            if (transType == 106 || transType == 107 || transType == 108)
            {
                if (newStatus == "F")
                    new_transType = 108;
                else if (newStatus == "R")
                    new_transType = 107;
                else
                    new_transType = 106;
            }
            // current status = Alt Breakfast 2
            if (transType == 109 || transType == 110 || transType == 111)
            {
                if (newStatus == "F")
                    new_transType = 111;
                else if (newStatus == "R")
                    new_transType = 110;
                else
                    new_transType = 109;
            }

            // current status = Paid
            if (transType == 200 || transType == 201 || transType == 202 || transType == 204)
            {
                if (newStatus == "F")
                    new_transType = 202;
                else if (newStatus == "R")
                    new_transType = 201;
                else if (newStatus == "A")
                    new_transType = 204;
                else
                    new_transType = 200;
            }
            // current status = Alt Lunch 1
            if (transType == 206 || transType == 207 || transType == 208)
            {
                if (newStatus == "F")
                    new_transType = 208;
                else if (newStatus == "R")
                    new_transType = 207;
                else
                    new_transType = 206;
            }
            // current status = Alt Lunch 2
            if (transType == 209 || transType == 210 || transType == 211)
            {
                if (newStatus == "F")
                    new_transType = 211;
                else if (newStatus == "R")
                    new_transType = 210;
                else
                    new_transType = 209;
            }

            // respective milk options - not done for alt breakfast 1 or Alt breakfast 2 as of mar 2018 not carryd in our customers
            // breakfast milk
            if (transType == 103 || transType == 105)
            {
                // Milk has two prices only: A gives the adult milk type (105 or 205) and every
                // other status the student milk type, so a move to R or F leaves milk unchanged.
                if (newStatus == "A")
                    new_transType = 105;
                else
                    new_transType = 103;
            }
            // lunch milk
            if (transType == 203 || transType == 205)
            {
                if (newStatus == "A")
                    new_transType = 205;
                else
                    new_transType = 203;
            }

            return new_transType;
        }
        /// <summary>
        /// Returns the StuCost in cents for a meal type in a price group. The hundreds digit picks
        /// the meal time (1xx gives MealTimeID 0, 2xx gives 1) and the remainder is the MealID; for
        /// example, 207 gives MealTimeID 1, MealID 7. A type outside 100–111 and 200–211 returns 0.
        /// A type with no matching MealDefs row throws, because Select returns an empty array
        /// before [0] is read.
        /// </summary>
        public static Int32 GetNewMealPrice(Int32 newTransType, Int32 priceGroup)
        {
            string tablename = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");
            Int32 amt = 0;
            // Reads every price of the group and then filters in memory with DataTable.Select. The
            // query runs on each call, so StudentLunchStatusChange repeats it once per repriced
            // meal row.
            DataTable prices = DataAccess.RunSqlQuerywithDataTable("SELECT MealTimeID, MealID, StuCost FROM " + tablename + " WHERE PriceGroupID = " + priceGroup.ToString() + ";");

            string query = "";
            switch (newTransType)
            {
                case 100: // student breakfast
                    query = "MealTimeID = 0 AND MealID = 0";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 101: // student breakfast - Paid Reduced Status Change
                    query = "MealTimeID = 0 AND MealID = 1";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 102: // student breakfast - Pad Free Status Change
                    query = "MealTimeID = 0 AND MealID = 2";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 103: // breakfast milk
                    query = "MealTimeID = 0 AND MealID = 3";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 104: // student breakfast - Paid Adult Status Change
                    query = "MealTimeID = 0 AND MealID = 4";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;

                case 105: // breakfast milk adult status -- Milk is different for adults so need a separate one here
                    query = "MealTimeID = 0 AND MealID = 5";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 106: //alt breakfast1 student
                    query = "MealTimeID = 0 AND MealID = 6";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 107: //alt breakfast1  Paid Recued
                    query = "MealTimeID = 0 AND MealID = 7";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 108: //alt breakfast1  Paid Free
                    query = "MealTimeID = 0 AND MealID = 8";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 109: //alt breakfast2 student
                    query = "MealTimeID = 0 AND MealID = 9";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 110: //alt breakfast2   Paid Recued
                    query = "MealTimeID = 0 AND MealID = 10";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 111: //alt breakfast2   Paid Free
                    query = "MealTimeID = 0 AND MealID = 11";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 200: // student lunch
                    query = "MealTimeID = 1 AND MealID = 0";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 201: // student lunch - Paid Reduced Status Change
                    query = "MealTimeID = 1 AND MealID = 1";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 202: // student lunch - Paid Free Status Change
                    query = "MealTimeID = 1 AND MealID = 2";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 203: // lunch milk
                    query = "MealTimeID = 1 AND MealID = 3";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 204: // student lunch - Paid Adult Status Change
                    query = "MealTimeID = 1 AND MealID = 4";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 205: // lunch milk adult status -- Milk is different for adults so need a separate one here
                    query = "MealTimeID = 1 AND MealID = 5";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 206: //alt lunch1 student
                    query = "MealTimeID = 1 AND MealID = 6";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 207: //alt lunch1  Paid Recued
                    query = "MealTimeID = 1 AND MealID = 7";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 208: //alt lunch1  Paid Free
                    query = "MealTimeID = 1 AND MealID = 8";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 209: //alt lunch2 student
                    query = "MealTimeID = 1 AND MealID = 9";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 210: //alt lunch2   Paid Recued
                    query = "MealTimeID = 1 AND MealID = 10";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
                case 211: //alt lunch2   Paid Free
                    query = "MealTimeID = 1 AND MealID = 11";
                    amt = Convert.ToInt16(prices.Select(query)[0]["StuCost"]);
                    break;
            }
            return amt;
        }


        //*** ************************* lunch CHECKING BALANCES METHODS *********************************************************
        public static DataTable GetFamilyLunchBalance(string famRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            // Balance of a family account in dollars: the non-deleted transactions of every
            // student linked to the family with RecordType 7, plus the family's own contact
            // transactions. Each inner SELECT aggregates without GROUP BY and so yields one row,
            // with a NULL sum when nothing matches. The outer SUM skips NULLs and IFNULL turns an
            // empty total into 0.00. Example: student rows totalling -450 cents and contact rows
            // totalling 2000 give -4.50 + 20.00 = 15.50.
            string tablenameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string tablenameStudentLunchTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
            string tablenameContactLunchTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
            string tablenameContactsRef = "StuContactRef";

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT a.FamRefNum AS 'FamRefNum', " +
                "CAST(IFNULL(SUM(a.Balance), 0.00) AS DECIMAL(10,2)) AS 'Balance' " +
                "FROM (" +
                "SELECT scr.FamRefNum AS 'FamRefNum', " +
                "SUM(slt.Amount) / 100 AS 'Balance' " +
                "FROM " + tablenameStudents + " s " +
                "JOIN " + tablenameContactsRef + " scr ON scr.StuRefNum = s.StuRefNum AND scr.RecordType = 7 " +
                "JOIN " + tablenameStudentLunchTrans + " slt ON slt.StuRefNum = s.StuRefNum AND slt.IsBeenDeleted = 0 " +
                "WHERE FamRefNum = " + SqlNumber(famRefNum) + " " +
                "UNION ALL " +
                "SELECT clt.FamRefNum AS 'FamRefNum', " +
                "SUM(clt.Amount) / 100 AS 'Balance' " +
                "FROM " + tablenameContactLunchTrans + " clt " +
                "WHERE clt.IsBeenDeleted = 0 " +
                "AND FamRefNum = " + SqlNumber(famRefNum) + " " +
                ") a; ", myConnection);
        }

        /// <summary>
        /// Contact-only balance: the sum of non-deleted contact transactions in cents, divided by
        /// 100 and cast to DECIMAL(10,2). It is an aggregate without GROUP BY, so it returns one
        /// row even for an unknown family, with 0.00 when nothing matches.
        /// </summary>
        public static DataTable GetContactLunchBalance(string famRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            string tablenameContactLunchTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ContactLunchTransactions", yearXXYY);
            return DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT clt.FamRefNum AS 'FamRefNum', " +
                "CAST(IFNULL(SUM(clt.Amount) / 100, 0.00) AS DECIMAL(10,2)) AS 'Balance' " +
                "FROM " + tablenameContactLunchTrans + " clt " +
                "WHERE clt.IsBeenDeleted = 0 " +
                "AND clt.FamRefNum = " + SqlNumber(famRefNum) + " ; ", myConnection);
        }



        /// <summary>
        /// Student counterpart of GetContactLunchBalance over non-deleted StudentLunchTransactions,
        /// with the same single row and 0.00 when empty.
        /// </summary>
        public static DataTable GetStudentLunchBalance(string stuRefNum, string yearXXYY, MySqlConnection myConnection)
        {
            string tablenameStudentLunchTrans = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);

            return DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT slt.StuRefNum AS 'StuRefNum', " +
                "CAST(IFNULL(SUM(slt.Amount) / 100, 0.00) AS DECIMAL(10,2)) AS 'Balance' " +
                "FROM " + tablenameStudentLunchTrans + " slt " +
                "WHERE slt.IsBeenDeleted = 0 " +
                "AND slt.StuRefNum = " + SqlNumber(stuRefNum) + " ; ", myConnection);
        }



        /// <summary>
        /// Returns the LunchStatus of the most recent StatusChange (type 2) row by TransactionDate,
        /// or P when the student has none. A non-numeric StuRefNum matches no rows and so also
        /// yields P.
        /// </summary>
        public static string GetStudentLunchStatus(string StuRefNum)
        {
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT LunchStatus AS LunchStatusCurrent " +
                ", (DATE_FORMAT(TransactionDate, '%m/%d/%Y')) AS TransactionDate " +
            "FROM " + tablenameStudentLunchTrans + " " +
            "WHERE " +
                "TransactionType = " + Convert.ToInt16(LunchTransactionTypes.StatusChange).ToString() +
                " AND StuRefNum = " + SqlNumber(StuRefNum) + " " +
            "ORDER BY TransactionDate DESC " +
            ";");

            string lunchstatus = "P";

            if (dt.Rows.Count > 0)
            {
                lunchstatus = dt.Rows[0]["LunchStatusCurrent"].ToString();
            }
            return lunchstatus;
        }

        /// <summary>
        /// Decides whether a move from current_lunch_status to new_lunch_status calls for a new
        /// record, given the student's non-deleted direct-certification and last-year determination
        /// rows. A move into F is blocked only by a DirectCertifyFree row; every other move between
        /// P, R and F is blocked by either direct-certification type. Repeating R or F is needed
        /// only when exactly one matching last-year row exists. Any other pair, such as P to P or a
        /// current status outside P, R and F, returns false.
        /// </summary>
        public static Boolean LunchStatusChangeIsNeeded(string stuRefNum, string current_lunch_status, string new_lunch_status)
        {
            Boolean is_needed = false;

            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string tablenameStackLunchTrans = "static_lunchtransactiontypes";

            // grab any listing of a direct cert or a last year determination for this student
            DataTable dt_make_sure_its_not_there_already = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                    " t.AutoSequenceID " +
                    ", s.StuRefNum " + 
                    ", t.LunchStatus " +
                    ", t.TransactionType " +
                    ", (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate " +
                    ", (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort " +
                    ", x.LunchTransactionTypeDescription " +
                    "FROM " + tablenameStudents + " s " +
                    " JOIN " + tablenameStudentLunchTrans + " t ON s.StuRefNum = t.StuRefNum " +
                    " JOIN " + tablenameStackLunchTrans + " x ON t.TransactionType = x.LunchTransactionType " +
                    "WHERE t.TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() + "," +
                                                          Convert.ToInt16(LunchTransactionTypes.DeterminationFree_LastYear).ToString() + "," +
                                                          Convert.ToInt16(LunchTransactionTypes.DeterminationRed_LastYear).ToString() + "," +
                                                            Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() + ") " +
                    "AND s.StuRefNum = " + SqlNumber(stuRefNum) + " " +
                    "AND t.IsBeenDeleted = 0 " +
                    "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;");

            // The query already narrowed rows to four types; each branch filters that table again
            // in memory with DataTable.Select.
            switch (current_lunch_status)
            {
                case "P":
                    if (new_lunch_status == "R")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                            "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                            ")").Length == 0)
                            is_needed = true;
                    }
                    else if (new_lunch_status == "F")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                            ")").Length == 0)
                            is_needed = true;
                    }
                    break;
                // Example: current R, new F, with only a DirectCertifyRed row. The F check looks
                // for DirectCertifyFree only, finds none, and returns true.
                case "R":
                    if (new_lunch_status == "F")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                            ")").Length == 0)
                            is_needed = true;
                    }
                    else if (new_lunch_status == "P")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                            "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                            ")").Length == 0)
                            is_needed = true;
                    }
                    else if (new_lunch_status == "R")
                    {
                        // Needs exactly one matching row, so zero rows, or two or more last-year
                        // red determinations, give false.
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DeterminationRed_LastYear).ToString() +
                            ")").Length == 1)
                            is_needed = true; // here we are allowing for an RE-add of a Red listing
                    }
                    break;
                case "F":
                    if (new_lunch_status == "P")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                            "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                            ")").Length == 0)
                            is_needed = true;
                    }
                    else if (new_lunch_status == "R")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                            "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                            ")").Length == 0)
                            is_needed = true;
                    }
                    else if (new_lunch_status == "F")
                    {
                        if (dt_make_sure_its_not_there_already.Select("TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.DeterminationFree_LastYear).ToString() +
                            ")").Length == 1)
                            is_needed = true; // here we are allowing for an RE-add of a Free listing
                    }
                    break;
                default:
                    break;
            }

            return is_needed;
        }

        /// <summary>
        /// True when the COUNT of students in the building linked with RecordType 7 is above zero.
        /// The JOIN has no ON clause and pairs rows through the WHERE condition, which gives the
        /// same inner join. A non-numeric building_number becomes NULL and counts nothing.
        /// </summary>
        public static Boolean BuildingHasFamilyLunchAccounts(string building_number)
        {
            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameStuContactsRef = "StuContactRef";
            Boolean has_family_accounts = false;

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                    "COUNT(s.StuRefNum) AS StuCount " +
                    "FROM " + tablenameStudents + " s " +
                    "JOIN " + tablenameStuContactsRef + " scr " +
                "WHERE s.StuRefNum = scr.StuRefNum " +
                    "AND s.DbBuildingNumber = " + SqlNumber(building_number) + " " +
                    "AND scr.RecordType = 7;");

            if (dt.Rows.Count == 1 && Convert.ToInt32(dt.Rows[0]["StuCount"]) > 0)
            {
                has_family_accounts = true;
            }
            return has_family_accounts;
        }

        /// <summary>
        /// District-wide form of BuildingHasFamilyLunchAccounts, without the building filter.
        /// </summary>
        public static Boolean DistrictHasFamilyLunchAccounts()
        {
            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameStuContactsRef = "StuContactRef";
            Boolean has_family_accounts = false;

            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                    "COUNT(s.StuRefNum) AS StuCount " +
                    "FROM " + tablenameStudents + " s " +
                    "JOIN " + tablenameStuContactsRef + " scr " +
                "WHERE s.StuRefNum = scr.StuRefNum " +
                    "AND scr.RecordType = 7;");

            if (dt.Rows.Count == 1 && Convert.ToInt32(dt.Rows[0]["StuCount"]) > 0)
            {
                has_family_accounts = true;
            }
            return has_family_accounts;
        }


        /// <summary>
        /// Counts rows with TransactionType 100 or higher, which covers meal and a la carte
        /// purchases and includes deleted rows. It does so by loading every matching ID and taking
        /// the row count.
        /// </summary>
        public static int GetPurchaseTransactionCount()
        {
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            DataTable dtTransactions = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                    "AutoSequenceID " +
                    "FROM " + tablenameStudentLunchTrans + " " +
                    "WHERE TransactionType >= 100; ");
            return dtTransactions.Rows.Count;
        }
        //*** ********************** *********************************************************************************************




        public static float FederalNonDiscriminationStatement_PDF(PdfContentByte canvas, Rectangle pageSize, float in_bottom, MySqlConnection myConnection, string yearXXYY, Boolean simulate = false)
        {
            //**  PDF FOOTER
            float font_size = 10;
            // Draws the statement as a left-aligned block whose bottom sits at in_bottom and
            // returns the height it needs, so callers can place other content above it. With
            // simulate true, the height is still measured but nothing is drawn. The text is
            // 10-point Times Roman with leading of 1.0 times the size.
            Font small_font = FontFactory.GetFont(FontFactory.TIMES_ROMAN, font_size, Font.NORMAL);
            // Descent of lowercase letters at this size; the real column's bottom and top edges
            // are both shifted by this value.
            float descent = small_font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font_size);
            float core_leading = 1.0F; // changed this from 1.1 to fit the additional signature block & photo on a single plate
            // Left indent in points; pageSize.GetRight(fLeft) applies the same indent on the
            // right.
            float fLeft = 30;
            string s_footer = "";

            // The state comes from the first building's license specs (index 0), and only WI takes
            // the branch that consults a preference.
            if (Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, yearXXYY, myConnection).lic_State != "WI")
            {
                s_footer = Lunch.NonDiscriminationStatementEnglish_1 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_2 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_3 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_4 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_5 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_6 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_7;
            }
            else // in wi 7 must be removed
            {
                // The first two characters of yearXXYY plus 2000; a yearXXYY beginning "31" gives
                // 2031. This value is both the year for the preference lookup and the suffix of
                // its key.
                int curentCalendaryear_asof_spring = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

                string english_yr_spring = curentCalendaryear_asof_spring.ToString();


                string keyValue_from_db; // use this amount value from the prefs - is bool stored as 0/1

                // The preference is read as an integer with default "0". Exactly 1 selects the
                // six-paragraph _2015 set, and any other number the standard seven. A non-numeric
                // stored value makes Convert.ToInt32 throw.
                if (Convert.ToInt32(Common_thread_safe.LoadKeyValueFromPreference(curentCalendaryear_asof_spring, -1, "UseReligiousExemptionNonDiscriminationStatement" + english_yr_spring, "0", myConnection, out keyValue_from_db)) == 1)
                {
                    s_footer = Lunch.NonDiscriminationStatementEnglish_1_2015 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_2_2015 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_3_2015 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_4_2015 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_5_2015 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_6_2015;
                }
                else
                {

                    s_footer = Lunch.NonDiscriminationStatementEnglish_1 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_2 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_3 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_4 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_5 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_6 + Environment.NewLine
                        + Lunch.NonDiscriminationStatementEnglish_7;
                }
            }

            // goal: do a simulation of the footer to determine how much vertical space it will need, then write it there (inside of the rights and responsibilities table if required)
            ColumnText ct = new ColumnText(canvas);
            // Measuring pass: the text is laid into a column the full height of the page, starting
            // at the top, and Go(true) advances YLine without drawing.
            ct.SetSimpleColumn(new Phrase(s_footer, small_font), fLeft, pageSize.GetBottom(0), pageSize.GetRight(fLeft), pageSize.GetTop(0), core_leading * font_size, Element.ALIGN_LEFT);
            ct.Go(true);
            // Example: if the text ends with YLine 680 on a page whose top is 792, the height is
            // 792 − 680 + 1 = 113 points.
            float footer_height = pageSize.GetTop(0) - ct.YLine + 1; // the + 1 is so we are just slightly above the text and not smack dab against it

            // real deal
            ColumnText ct2 = new ColumnText(canvas);
            // A separate ColumnText does the real output. Its column runs from in_bottom up to
            // in_bottom plus the measured height, both shifted by the descent.
            ct2.SetSimpleColumn(new Phrase(s_footer, small_font), fLeft, pageSize.GetBottom(in_bottom) - descent, pageSize.GetRight(fLeft), pageSize.GetBottom(in_bottom + footer_height) - descent, core_leading * font_size, Element.ALIGN_LEFT);
            // In simulate mode only the height is returned and the canvas is left untouched.
            if (!simulate)
                ct2.Go();

            return footer_height;
        }


        /// <summary>
        /// Same measure-then-draw steps as FederalNonDiscriminationStatement_PDF, applied to the
        /// fixed Iowa notice. There is no state check and no simulate option, so the notice is
        /// always drawn. One ColumnText is used for both passes, with the phrase given again before
        /// drawing.
        /// </summary>
        public static float IowaNonDiscriminationStatement_PDF(PdfContentByte canvas, Rectangle pageSize, float in_bottom)
        {
            // GOAL: send the working canvas in (attachment - or any document) and apply the notice to it, and return the height used
            //**  PDF FOOTER
            float font_size = 10;
            Font small_font = FontFactory.GetFont(FontFactory.TIMES_ROMAN, font_size, Font.NORMAL);
            float descent = small_font.GetCalculatedBaseFont(false).GetDescentPoint("abcdefghijklmnopqrstuvwxyz", font_size);
            float core_leading = 1.0F; // changed this from 1.1 to fit the additional signature block & photo on a single plate
            float fLeft = 30; // left side indent rights and responsibilities
            string s_footer3 = Lunch.IowaNonDiscriminationNoticeEnglish;

            ColumnText ct = new ColumnText(canvas);
            ct.SetSimpleColumn(new Phrase(s_footer3, small_font), fLeft, pageSize.GetBottom(0), pageSize.GetRight(fLeft), pageSize.GetTop(0), core_leading * font_size, Element.ALIGN_LEFT);
            ct.Go(true);
            float footer_height = pageSize.GetTop(0) - ct.YLine + 1; // the + 1 is so we are just slightly above the text and not smack dab against it

            ct.SetSimpleColumn(new Phrase(s_footer3, small_font), fLeft, pageSize.GetBottom(in_bottom) - descent, pageSize.GetRight(fLeft), pageSize.GetBottom(in_bottom + footer_height) - descent, core_leading * font_size, Element.ALIGN_LEFT);
            ct.Go();

            return footer_height;
        }


        /// <summary>
        /// True when the student has at least one non-deleted meal on the given date. Breakfast
        /// ("B") counts full, reduced, free, adult and alternate types but not milk (103, 105). Any
        /// other BorL counts the lunch equivalents plus 222 (Program Lunch), but not 221 (Student
        /// Second Lunch) or milk.
        /// </summary>
        public static Boolean GetStudentServedFirstMeal(string BorL, string stuRefNum, string date, MySqlConnection myConnection)
        {
            Boolean ret_bool = false;

            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string mealTransactionTypes;
            if (BorL == "B")
                mealTransactionTypes = "(100,101,102,104,106,107,108,109,110,111)";
            else
                mealTransactionTypes = "(200,201,202,204,206,207,208,209,210,211,222)";

            // date is reformatted by ReformatDateForMySQL and compared with DATE(TransactionDate),
            // so the time of day plays no part.
            string date_mysql = SqlEscape(Common_thread_safe.ReformatDateForMySQL(date));
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT COUNT(slt.TransactionType) AS Count " +
                "FROM " + tablenameStudentLunchTrans + " slt " +
                "WHERE slt.StuRefNum=" + SqlNumber(stuRefNum) + " " +
                "AND DATE(slt.TransactionDate)='" + date_mysql + "' " +
                "AND slt.TransactionType IN " + mealTransactionTypes + " " +
                "AND slt.IsBeenDeleted = 0;", myConnection);

            if ((dt.Rows.Count == 1) && (Convert.ToInt32(dt.Rows[0]["Count"]) > 0))
            {
                ret_bool = true;
            }

            return ret_bool;
        }

        /// <summary>
        /// Number of non-deleted meals a POS user recorded on a date, matched on POSLocation. Lunch
        /// counts 221 and 222 here, unlike GetStudentServedFirstMeal. Returns 0 when nothing
        /// matches.
        /// </summary>
        public static int GetCountOfMealsServed(string BorL, string posUsername, string date, MySqlConnection myConnection)
        {
            int meals_served = 0;

            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string mealTransactionTypes;
            if (BorL == "B")
                mealTransactionTypes = "(100,101,102,104,106,107,108,109,110,111)";
            else
                mealTransactionTypes = "(200,201,202,204,206,207,208,209,210,211,221,222)";


            string date_mysql = SqlEscape(Common_thread_safe.ReformatDateForMySQL(date));
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT COUNT(slt.TransactionType) AS Count " +
                "FROM " + tablenameStudentLunchTrans + " slt " +
                "WHERE slt.POSLocation='" + SqlEscape(posUsername) + "' " +
                "AND DATE(slt.TransactionDate)='" + date_mysql + "' " +
                "AND slt.TransactionType IN " + mealTransactionTypes + " " +
                "AND slt.IsBeenDeleted = 0;", myConnection);

            // COUNT always yields one row, so only a positive count replaces the 0 default.
            if ((dt.Rows.Count == 1))
            {
                int appr = Convert.ToInt32(dt.Rows[0]["Count"]);
                if (appr > 0)
                {
                    meals_served = appr;
                }
            }

            return meals_served;
        }


        /// <summary>
        /// Builds one POS user's rows for a day, newest first. Transfers, status changes and the
        /// application and determination types are left out, so deposits, refunds, meals and a la
        /// carte rows remain. Descriptions are then overwritten from two a la carte lookups and
        /// from deposit labels, and Amount is turned from cents into dollars.
        /// </summary>
        public static DataTable GetPOSUserDayTransactions(string posUsername, string date, MySqlConnection myConnection)
        {
            string tablenameStudents = SqlTableDefinitions.GetAYearTablename("Students");
            string tablenameMealPrices_ALC = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
            string tablenameStudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string tablenameContactLunchTrans = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
            string tablenameLunchTransTypes = "static_lunchtransactiontypes";

            posUsername = SqlEscape(posUsername);

            string date_mysql = SqlEscape(Common_thread_safe.ReformatDateForMySQL(date));
            // Reduced and free meals (x01, x02, x07, x08, x10, x11) are described with the plain
            // meal name, and other types use static_lunchtransactiontypes. LunchStatus_DepRefCar
            // carries the payment-method code only on deposit-type rows.
            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                "t.AutoSequenceID, " +
                "DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate, " +
                "DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime, " +
                "DATE_FORMAT(t.TransactionDate, '%T') AS TransactionTime, " +
                "CAST(t.Amount AS Decimal) AS Amount, " +

                "t.TransactionType, " +
                "CONCAT(s.FirstName, ' ', s.LastName) AS StudentName, " +
                "s.StudentID, " +

                "(CASE WHEN t.TransactionType IN (101,102) THEN 'Student Breakfast' WHEN t.TransactionType IN (107,108) THEN 'Alt Breakfast 1' WHEN t.TransactionType IN (110,111) THEN 'Alt Breakfast 2' " +
                      "WHEN t.TransactionType IN (201,202) THEN 'Student Lunch' WHEN t.TransactionType IN (207,208) THEN 'Alt Lunch 1' WHEN t.TransactionType IN (210,211) THEN 'Alt Lunch 2' " +
                      "ELSE x.LunchTransactionTypeDescription END) AS TransactionTypeDescription, " +

                "(CASE WHEN t.TransactionType IN (" + Convert.ToInt16(LunchTransactionTypes.Deposit).ToString() + ", " + Convert.ToInt16(LunchTransactionTypes.PendingDeposit).ToString() + ", " + Convert.ToInt16(LunchTransactionTypes.OnlinePendingRefund).ToString() + ", " + Convert.ToInt16(LunchTransactionTypes.OnlineRefund).ToString() + ") THEN t.LunchStatus ELSE '' END) AS LunchStatus_DepRefCar, " +

                "t.IsBeenDeleted, " +
                "t.PriceGroup, " +
                "t.CheckNumber " +
                "FROM " + tablenameStudentLunchTrans + " t " +
                "JOIN " + tablenameStudents + " s ON t.StuRefNum = s.StuRefNum " +
                "LEFT JOIN " + tablenameLunchTransTypes + " x ON x.LunchTransactionType = t.TransactionType " +
                "WHERE t.POSLocation='" + posUsername + "' " +
                "AND DATE(t.TransactionDate)='" + date_mysql + "' " +
                "AND t.TransactionType NOT IN (" + Convert.ToInt16(LunchTransactionTypes.Transfer).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.StatusChange).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.ApplicationReceived).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.DeterminationFree).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationRed).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.DeterminationDenyEarn).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationDenyOther).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.LetterGenerated).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.LetterSent).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyFree).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.DeterminationFree_LastYear).ToString() + "," + Convert.ToInt16(LunchTransactionTypes.DeterminationRed_LastYear).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.DirectCertifyRed).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.ApplIncludedInVerification).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.ApplicationReceivedButWasAtHigherBenefit).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.ParentWaivedBenefit).ToString() +
                "," + Convert.ToInt16(LunchTransactionTypes.HawkiInsuranceDecline).ToString() +
                ") " +
                "ORDER BY t.AutoSequenceID DESC;", myConnection);

            //****** attach any alacartes cost labels
            string alcartepriceSql = "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, a.MealTimeID, a.AlaCarteID, (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName " +
                    "FROM " + tablenameStudentLunchTrans + " t " +
                    "LEFT JOIN " + tablenameMealPrices_ALC + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                    "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                    "AND t.POSLocation='" + posUsername + "' " +
                    "AND DATE(t.TransactionDate)='" + date_mysql + "' ;";

            // Breakfast a la carte rows are types 120–180. 120 is labeled Miscellaneous, and 121
            // up to 121 + 59 = 180 join to their item by AlaCarteID + 121 within the same price
            // group, matching the MAX_ALACARTE_ITEMS bound.
            DataTable dt_alacarteprices = DataAccess_thread_safe.RunSqlQuerywithDataTable(alcartepriceSql, myConnection);
            // Lunch rows start at 220 with no upper bound. 220 is Miscellaneous, 221 and 222 get
            // fixed names, and the rest join by AlaCarteID + 221.
            alcartepriceSql = "SELECT t.AutoSequenceID, t.TransactionDate, t.TransactionType, a.MealTimeID, a.AlaCarteID, (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN t.TransactionType = 221 THEN 'Student Second Lunch' WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName " +
                "FROM " + tablenameStudentLunchTrans + " t " +
                "LEFT JOIN " + tablenameMealPrices_ALC + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                "WHERE t.TransactionType >= 220 " +
                "AND t.POSLocation='" + posUsername + "' " +
                "AND DATE(t.TransactionDate)='" + date_mysql + "' ;";

            DataTable dt_alacarteprices2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(alcartepriceSql, myConnection);


            // For each row, an item name found by either lookup replaces the description, and the
            // lunch lookup wins if both match. Deposit-type rows then get a label from
            // BuildDepositLabel, and finally the amount is converted from cents to dollars.
            for (int ct = 0; ct < dt.Rows.Count; ct++)
            {
                int recordid = Convert.ToInt32(dt.Rows[ct]["AutoSequenceID"]);
                // Read before Amount is rewritten; its sign tells BuildDepositLabel whether a
                // plain Deposit row is a refund.
                int transamt = Convert.ToInt32(dt.Rows[ct]["Amount"]);
                // query the table

                string query = "AutoSequenceID = " + recordid.ToString();
                DataRow[] foundRowsBList = dt_alacarteprices.Select(query);
                if (foundRowsBList.Length > 0)
                {
                    dt.Rows[ct]["TransactionTypeDescription"] = foundRowsBList[0]["ItemName"].ToString();
                }
                DataRow[] foundRowsLList = dt_alacarteprices2.Select(query);
                if (foundRowsLList.Length > 0)
                {
                    dt.Rows[ct]["TransactionTypeDescription"] = foundRowsLList[0]["ItemName"].ToString();
                }


                // setup descriptor codes on deposit transactions
                // deposit cash  Pending deposit cash
                // deposit check  Pending deposit check
                // deposit online   Pending deposit online
                // same for refunds - refund cash
                // 21  Pending Deposit
                // 22  Pending Refund
                // 23  Refund

                int tTrans = Convert.ToInt32(dt.Rows[ct]["TransactionType"]);
                string CheckNumber = dt.Rows[ct]["CheckNumber"].ToString();
                string LunchStatus = dt.Rows[ct]["LunchStatus_DepRefCar"].ToString();
                Boolean isDeleted = Convert.ToBoolean(dt.Rows[ct]["IsBeenDeleted"]);
                // Casting the enum members to int gives the case labels 0, 21, 22 and 23.
                switch (tTrans)
                {
                    case (int)LunchTransactionTypes.Deposit:
                    case (int)LunchTransactionTypes.PendingDeposit:
                    case (int)LunchTransactionTypes.OnlinePendingRefund:
                    case (int)LunchTransactionTypes.OnlineRefund:
                        // isStuAcct is false, so these labels carry no Student Account prefix.
                        dt.Rows[ct]["TransactionTypeDescription"] = BuildDepositLabel(false, tTrans, (transamt < 0), LunchStatus, CheckNumber, isDeleted);
                        // Cleared because the payment method is now part of the description.
                        dt.Rows[ct]["LunchStatus_DepRefCar"] = "";
                        break;
                    default:
                        if (tTrans == Convert.ToInt16(LunchTransactionTypes.Transfer))
                            dt.Rows[ct]["TransactionTypeDescription"] = "Transfer";
                        break;
                }


                // Example: -275 cents becomes -2.75.
                double amt_double = Math.Round((Convert.ToDouble(transamt) / 100), 2, MidpointRounding.AwayFromZero);
                dt.Rows[ct]["Amount"] = amt_double;
            }

            return dt;
        }


        /// <summary>
        /// Builds a deposit or refund description. A carryover status overrides everything else.
        /// Otherwise the label is an optional Student Account prefix, then a type word, then the
        /// payment method and any check number. Example: (true, 21, false, "K", "512", false) gives
        /// "Student Account Pending Deposit - Check # 512", and the same call with isDeleted true
        /// reads "Failed Deposit".
        /// </summary>
        public static string BuildDepositLabel(Boolean isStuAcct, Int32 transaction_type, Boolean isRefund, string status, string check_number, Boolean isDeleted)
        {
            string ret_label = "";

            if (status == Status_Carryover)
                ret_label = "Carryover from last year";
            else
            {
                ret_label = isStuAcct ? "Student Account " : ""; // if this is on the student account table it needs an indicator
                switch (transaction_type)
                {
                    case (int)LunchTransactionTypes.PendingDeposit:
                        ret_label = ret_label + (isDeleted ? "Failed Deposit " : "Pending Deposit ");
                        break;
                    case (int)LunchTransactionTypes.OnlinePendingRefund:
                        ret_label = ret_label + (isDeleted ? "Failed Refund " : "Pending Refund ");
                        break;
                    case (int)LunchTransactionTypes.OnlineRefund:
                        ret_label += "Refund ";
                        break;
                    default:
                        // Deposit and any type not listed above end up here, and only here does
                        // isRefund change the wording.
                        ret_label += isRefund ? "Refund " : "Deposit ";
                        break;
                }
                if (status == Status_Cash) ret_label = ret_label + "- Cash ";
                if (status == Status_Check) ret_label = ret_label + "- Check ";
                if (status == Status_OnlinePayment) ret_label = ret_label + "- Online ";
                // Any non-empty check number is appended, whatever the payment method.
                if (check_number != "") ret_label = ret_label + "# " + check_number;
            }
            return ret_label;
        }


        /// <summary>
        /// Shorter label with only the payment method and check number. ("C", "") gives "Cash " and
        /// ("K", "88") gives "Check # 88". An unknown code with no check number gives an empty
        /// string. The codes are distinct, so at most one method word appears.
        /// </summary>
        public static string BuildDepositStatusLabel(string status, string check_number)
        {
            string ret_label = "";

            if (status == Status_Carryover)
                ret_label = ret_label + "Carryover ";
            if (status == Status_Cash)
                ret_label = ret_label + "Cash ";
            if (status == Status_Check)
                ret_label = ret_label + "Check ";
            if (status == Status_OnlinePayment)
                ret_label = ret_label + "Online ";
            if (check_number != "")
                ret_label = ret_label + "# " + check_number;
            return ret_label;
        }
        #endregion

        #region "Public Properties"

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Null becomes an empty string before MySqlHelper.EscapeString escapes it. Callers place
        /// the result between single quotes in the SQL text.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// Returns the parsed long as text, or the SQL keyword NULL when parsing fails. Because "=
        /// NULL" is never true, a bad id makes a query return no rows instead of failing. "42"
        /// gives 42 and "4x" gives NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>
        /// Accepts only LIMIT n, LIMIT n, m or LIMIT n OFFSET m, in any case, and returns it
        /// trimmed; " limit 25 offset 50 " returns "limit 25 offset 50". Null or blank input
        /// returns an empty string, and anything else throws ArgumentException naming the limit
        /// parameter.
        /// </summary>
        private static string SqlLimitClause(string limit)
        {
            if (string.IsNullOrWhiteSpace(limit))
                return "";
            Match m = Regex.Match(limit, @"^\s*LIMIT\s+[0-9]+(\s*,\s*[0-9]+|\s+OFFSET\s+[0-9]+)?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("Invalid LIMIT clause.", "limit");
            return m.Value.Trim();
        }

        #endregion

        #region "NonDiscriminationStatement"
        /// <summary>
        /// Seven paragraphs that FederalNonDiscriminationStatement_PDF joins in order with
        /// Environment.NewLine. They are public static fields, not readonly, so assigning one
        /// changes every PDF built afterwards in the same process.
        /// </summary>
        public static string NonDiscriminationStatementEnglish_1 = "In accordance with Federal civil rights law and U.S. Department of Agriculture (USDA) civil rights regulations and policies, the USDA, its Agencies, offices, and employees, and institutions participating in or administering USDA programs are prohibited from discriminating based on race, color, national origin, religion, sex, disability, age, marital status, family/parental status, income derived from a public assistance program, political beliefs, or reprisal or retaliation for prior civil rights activity, in any program or activity conducted or funded by USDA (not all bases apply to all programs). Remedies and complaint filing deadlines vary by program or incident.";
        public static string NonDiscriminationStatementEnglish_2 = "Persons with disabilities who require alternative means of communication for program information (e.g., Braille, large print, audiotape, American Sign Language, etc.) should contact the State or local Agency that administers the program or contact USDA through the Telecommunications Relay Service at 711 (voice and TTY). Additionally, program information may be made available in languages other than English.";
        public static string NonDiscriminationStatementEnglish_3 = "To file a program discrimination complaint, complete the USDA Program Discrimination Complaint Form, AD-3027, found online at 'https://www.usda.gov/about-usda/general-information/staff-offices/office-assistant-secretary-civil-rights/how-file-usda-discrimination-complaint/how-file-program-discrimination-complaint' and at any USDA office or write a letter addressed to USDA and provide in the letter all of the information requested in the form. To request a copy of the complaint form, call (866) 632-9992. Submit your completed form or letter to USDA by: ";
        /// <summary>
        /// The embedded \n breaks this paragraph onto a second line, on top of the break placed
        /// between paragraphs.
        /// </summary>
        public static string NonDiscriminationStatementEnglish_4 = "(1) Mail: \n U.S.Department of Agriculture Office of the Assistant Secretary for Civil Rights 1400 Independence Avenue, SW, Mail Stop 9410, Washington, DC 20250-9410; or";
        public static string NonDiscriminationStatementEnglish_5 = "(2) Fax: (202) 690-7442; or";
        public static string NonDiscriminationStatementEnglish_6 = "(3) Email: Program.Intake@usda.gov";
        public static string NonDiscriminationStatementEnglish_7 = "USDA is an equal opportunity provider, employer, and lender.";

        /// <summary>
        /// Set chosen only for WI when the preference equals 1, and the PDF method joins parts 1
        /// through 6 of it.
        /// </summary>
        public static string NonDiscriminationStatementEnglish_1_2015 = "In accordance with Federal civil rights law and U.S. Department of Agriculture (USDA) civil rights regulations and policies, the USDA, its Agencies, offices, and employees, and institutions participating in or administering USDA programs are prohibited from discriminating based on race, color, national origin, sex, disability, age, or reprisal or retaliation for prior civil rights activity in any program or activity conducted or funded by USDA.";
        public static string NonDiscriminationStatementEnglish_2_2015 = "Persons with disabilities who require alternative means of communication for program information (e.g., Braille, large print, audiotape, American Sign Language, etc.), should contact the Agency (State or local) where they applied for benefits. Individuals who are deaf, hard of hearing or have speech disabilities may contact USDA through the Federal Relay Service at (800) 877-8339. Additionally, program information may be made available in languages other than English.";
        public static string NonDiscriminationStatementEnglish_3_2015 = "To file a program complaint of discrimination, complete the USDA Program Discrimination Complaint Form, (AD-3027) found online at https://www.usda.gov/sites/default/files/documents/ad-3027.pdf, and at any USDA office, or write a letter addressed to USDA and provide in the letter all of the information requested in the form. To request a copy of the complaint form, call (866) 632-9992. Submit your completed form or letter to USDA by: ";
        public static string NonDiscriminationStatementEnglish_4_2015 = "(1) Mail: \n U.S. Department of Agriculture Office of the Assistant Secretary for Civil Rights 1400 Independence Avenue, SW Washington, D.C. 20250-9410; or";
        public static string NonDiscriminationStatementEnglish_5_2015 = "(2) Fax: (202) 690-7442; or";
        public static string NonDiscriminationStatementEnglish_6_2015 = "(3) Email: Program.Intake@usda.gov";
        public static string NonDiscriminationStatementEnglish_7_2015 = "This institution is an equal opportunity provider.";

        /// <summary>
        /// Drawn by IowaNonDiscriminationStatement_PDF, which applies no state condition of its
        /// own.
        /// </summary>
        public static string IowaNonDiscriminationNoticeEnglish = "It is the policy of this CNP provider not to discriminate on the basis of race, creed, color, sex, sexual orientation, national origin, disability, age, or religion in its programs, activities, or employment practices as required by the Iowa Code 216.6, 216.7, and 216.9. If you have questions or grievances related to compliance with this policy by this CNP Provider, contact the Iowa Civil Rights Commission, 6200 Park Ave, Suite 100, Des Moines, IA 50321; phone number 515-281-4121 or 800-457-4416; website: https://icrc.iowa.gov/.";
        #endregion
    }
}
