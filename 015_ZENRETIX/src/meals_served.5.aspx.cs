/*
 * Builds a per-day report of selected transaction types for one price group and an inclusive date
 * range, then binds it to a repeater as summary rows with detail rows under each date. Two passes
 * read the same sources under the same filters. The first pass collects distinct dates, and
 * distinct date-and-person pairs, and creates a zeroed summary row and a zeroed detail row for
 * each. The second pass runs grouped COUNT and SUM queries and adds each result into the row at
 * the matching index. The building value and UseCashAccountAndAdults decide which sources are
 * read: the student transaction table, per-building cash-account tables, or both.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using GalmeNia;
using ZENRETIXFunctions;
using Telerik.Web.UI;

public partial class meals_served : System.Web.UI.Page
{
    /// <summary>
    /// Takes a building selector, a price group, the date range as text, a flag for also reading
    /// cash-account tables, and two raw SQL fragments. Building 0 reads the student table for all
    /// buildings, plus every licensed building's cash table when the flag is set. Building -1 reads
    /// only the cash tables of every licensed building and ignores the flag and both fragments. Any
    /// other value limits students to that DbBuildingnumber and reads the cash table prefixed with
    /// that number. Nothing is returned; the results go into page controls.
    /// </summary>
    protected void ComputeLunchesServedDetail(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter, string tribe_only)
    {
        // The placeholder is switched on before any query runs. It is therefore visible even when
        // the range has no transactions and the repeater binds to zero rows. It also stays visible
        // if a later query throws.
        ph_lunch_detail.Visible = true;

        // Both dates are placed between single quotes in every query below. A null becomes an
        // empty string, each backslash is doubled and each single quote is doubled, so a value
        // ending in x' is sent as x''. No other change is made, so the text must already be in a
        // form the database's DATE() comparison accepts.
        date_from = (date_from ?? "").Replace("\\", "\\\\").Replace("'", "''");
        date_to = (date_to ?? "").Replace("\\", "\\\\").Replace("'", "''");

        // Both names are looked up once and reused by every student query in both passes.
        // Cash-account names are built separately for each building, because they also carry a
        // three-digit prefix.
        string cst_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string cst_StudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        // The summary table has one row per date. It holds the TransactionDate text, then twelve
        // pairs of an Int32 units column and a Double value column, one pair per case of the
        // summary switch, then the two derived totals. Every later read and write uses these
        // column names as strings. A renamed column must therefore be renamed wherever it is
        // zeroed, accumulated and summed, or the access throws at run time.
        DataTable dt_LunchesServedDetail = new DataTable();
        DataColumn myDataColumn;
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.ColumnName = "TransactionDate";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentPaidUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentPaidValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentReducedUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentReducedValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentFreeUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentFreeValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentAlt1PaidUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentAlt1PaidValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentAlt1ReducedUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentAlt1ReducedValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentAlt1FreeUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentAlt1FreeValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentAlt2PaidUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentAlt2PaidValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentAlt2ReducedUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentAlt2ReducedValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentAlt2FreeUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentAlt2FreeValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "AdultPaidUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "AdultPaidValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "StudentSecondUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "StudentSecondValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "ProgramLunchUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "ProgramLunchValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);

        // No query fills these two columns. They are recomputed from the twelve pairs after each
        // date's aggregate rows are added. Any new pair added above must also be added to both
        // sums further down.
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int32");
        myDataColumn.ColumnName = "TotalUnits";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);
        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Double");
        myDataColumn.ColumnName = "TotalValue";
        dt_LunchesServedDetail.Columns.Add(myDataColumn);

        // The detail table has one row per date and person. It has the same twelve categories as
        // the summary, but as Int32 unit counts only, with no value columns. Detail rows therefore
        // show how many transactions fell into each category and never any amounts.
        DataTable dt_LunchesServedDetailStudent = new DataTable();
        DataColumn myDataColumn2;
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.String");
        myDataColumn2.ColumnName = "TransactionDate";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);

        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentPaidUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentReducedUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentFreeUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentAlt1PaidUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentAlt1ReducedUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentAlt1FreeUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentAlt2PaidUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentAlt2ReducedUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentAlt2FreeUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "AdultPaidUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "StudentSecondUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int32");
        myDataColumn2.ColumnName = "ProgramLunchUnits";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);

        // StuRefNum identifies the person a detail row belongs to. Cash-account rows use the fixed
        // keys 0, for AccountType 'Student', and 1, for 'Adult', which the cash queries assign.
        // StudentName is not set when a row is created. It is copied later from the first-pass
        // aggregate rows that match the row.
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.Int64");
        myDataColumn2.ColumnName = "StuRefNum";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);
        myDataColumn2 = new DataColumn();
        myDataColumn2.DataType = System.Type.GetType("System.String");
        myDataColumn2.ColumnName = "StudentName";
        dt_LunchesServedDetailStudent.Columns.Add(myDataColumn2);

        // Before each use it is rebuilt from the base table name plus a prefix. Between uses it
        // only holds the last finished cash table name.
        string cst_CashAccounts = "";

        // dt_Dates collects date rows from every first-pass source, and dt_DatesCashStudent
        // collects date-and-person rows. Both start with no columns and take their schema from the
        // first table merged into them. dt_DateStudent only holds one query result until that
        // result is merged.
        DataTable dt_Dates = new DataTable();
        DataTable dt_DatesCashStudent = new DataTable();
        DataTable dt_DateStudent = new DataTable();
        // dt_QueryCash and dt_QueryCash_Student carry single query results in both passes.
        // dt_Query and dt_Query_Student are used only in the second pass, where they collect
        // grouped counts and sums that are later read by date text.
        DataTable dt_Query, dt_Query_Student, dt_QueryCash, dt_QueryCash_Student;
        DataSet ds;
        DataRelation relation;

        // get the dates first that transaction took place in the selected date range
        // put all the dates in one list in case a child has an transactions on a date but might not have any in the others transactions types 
        // step 1 is to extract all available dates with transactions
        if (building == 0)
        {
            // This branch reads student transactions from all buildings, then each licensed
            // building's cash table. Only tribe_only narrows the student queries here;
            // SQL_grade_filter is not applied. tribe_only is pasted directly in front of the next
            // clause, so it must be empty or a whole "AND condition" that ends in whitespace.
            // Without the trailing space, the following AND or GROUP BY would run into it.
            if (UseCashAccountAndAdults)
            {
                // get all transactions of students
                dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + tribe_only +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                // Merge into a table with no columns copies the source schema and rows. No primary
                // key is set, so later merges append rows instead of replacing them. The same date
                // can therefore appear once per source until the distinct step after the branches.
                dt_Dates.Merge(dt_QueryCash);

                // This query uses the same filter as the date query, but returns one row per date
                // and student with StuRefNum and a "Last, First Middle" name built in SQL. IFNULL
                // keeps a missing middle name from turning the whole CONCAT null. Such a name ends
                // in a trailing space instead.
                dt_DateStudent = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + tribe_only +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                dt_DatesCashStudent.Merge(dt_DateStudent);

                // The building count is read from session state and unboxed directly to Int16. The
                // stored value must therefore be a boxed short. A boxed int, or a missing key,
                // makes this cast throw before any cash table is read.
                int zenretix_buildings = (Int16)Session["numOfZENRETIX_Buildings"];


                // Buildings are visited by zero-based index from 0 to count-1. Lic_Specs turns
                // each index into a license number, and that number names the building's cash
                // table.
                for (int i = 0; i < zenretix_buildings; i++)
                {
                    // get all transactions from cash accounts which includes both students and adults
                    cst_CashAccounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    // The license number is left-padded with zeros to three characters, so "7"
                    // becomes "007" and "12" becomes "012". Values that already have three or more
                    // characters are kept as they are.
                    string str_LicNumber2 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    // The prefix is applied to the base name fetched just above on each pass of
                    // the loop. Prefixing the previous iteration's value would instead stack
                    // prefixes, for example 007_012_ followed by the base name.
                    cst_CashAccounts = str_LicNumber2 + "_" + cst_CashAccounts;
                    // A building whose padded license number is "000" is skipped. No cash table is
                    // queried for it, and it adds neither dates nor persons.
                    if (str_LicNumber2 != "000")
                    {
                        // This query returns the distinct dates that have qualifying rows in this
                        // building's cash table. There is no join and no tribe or grade fragment,
                        // only the transaction type, the deletion flag, the price group and the
                        // date range.
                        dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                        dt_Dates.Merge(dt_QueryCash);

                        // The two halves are joined by UNION. One half is limited to AccountType
                        // 'Student' with StuRefNum 0, the other to 'Adult' with StuRefNum 1, and
                        // the name becomes "Cash Account - Student" or "Cash Account - Adult". The
                        // constant keys keep the halves apart. They also let the detail pass find
                        // these rows with the same date-and-StuRefNum filter it uses for students.
                        // Rows with any other AccountType are not selected.
                        dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                        ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                        ", 0 AS StuRefNum " +
                                                                                        ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                        "FROM " + cst_CashAccounts + " " +
                                                                                        "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " AND AccountType = 'Student' " +
                                                                                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                                        "UNION SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                        ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                        ", 1 AS StuRefNum " +
                                                                                        ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                        "FROM " + cst_CashAccounts + " " +
                                                                                        "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " AND AccountType = 'Adult' " +
                                                                                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");

                        // Rows from different buildings arrive here with the same keys 0 and 1. A
                        // date can therefore repeat once per building until the distinct step
                        // reduces it to one row per date and key.
                        dt_DatesCashStudent.Merge(dt_QueryCash_Student);
                    }
                }
            }
            else
            {
                // get all transactions of students only
                dt_Dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");



                // In the students-only path, both date queries put SQL_grade_filter directly
                // before tribe_only. The grade fragment therefore follows the same rule: empty, or
                // an AND condition ending in whitespace. The summary date list above is assigned,
                // not merged, because it is the only source in this path.
                dt_DateStudent = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                // The merge keeps dt_DatesCashStudent as the one table that the detail rows are
                // built from, in every branch.
                dt_DatesCashStudent.Merge(dt_DateStudent);
            }
        }
        else if (building == -1)
        {
            // This branch reads cash tables only. It ignores UseCashAccountAndAdults and both
            // fragments and reads no student transaction table, so every detail row it creates has
            // key 0 or 1.
            int zenretix_buildings = (Int16)Session["numOfZENRETIX_Buildings"];

            for (int i = 0; i < zenretix_buildings; i++)
            {
                // get all transactions from cash accounts which includes both students and adults
                cst_CashAccounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string str_LicNumber2 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                cst_CashAccounts = str_LicNumber2 + "_" + cst_CashAccounts;
                // As in the other loop, a "000" license number skips the building, and each prefix
                // is applied to a freshly fetched base name.
                if (str_LicNumber2 != "000")
                {
                    dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                    dt_Dates.Merge(dt_QueryCash);

                    // This is the same Student/Adult UNION, giving keys 0 and 1 per account type
                    // for each licensed building.
                    dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    ", 0 AS StuRefNum " +
                                                                                    ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " AND AccountType = 'Student' " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                                    "UNION SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    ", 1 AS StuRefNum " +
                                                                                    ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " AND AccountType = 'Adult' " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");

                    dt_DatesCashStudent.Merge(dt_QueryCash_Student);
                }
            }
        }
        else
        {   // the next two are selective buildings
            // For a single building, students are limited by s.DbBuildingnumber, and the cash
            // table is the one prefixed with the padded building number itself, not a license
            // number from Lic_Specs. Only tribe_only narrows the student queries here;
            // SQL_grade_filter is not applied.
            if (UseCashAccountAndAdults)
            {
                // get all transactions of students
                dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                    "AND s.DbBuildingnumber = " + building.ToString() + " " + tribe_only +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                dt_Dates.Merge(dt_QueryCash);

                // This query returns the per-student dates for this building. They are merged into
                // the same table as the cash-account keys below, so one distinct step handles
                // both.
                dt_DateStudent = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                            "AND s.DbBuildingnumber = " + building.ToString() + " " + tribe_only +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                dt_DatesCashStudent.Merge(dt_DateStudent);

                // get all transactions from cash accounts which includes both students and adults
                cst_CashAccounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The building number is padded like a license number, so building 5 gives the
                // prefix "005_" and building 12 gives "012_".
                cst_CashAccounts = building.ToString().PadLeft(3, '0') + "_" + cst_CashAccounts;

                // Dates found in this building's cash table are added to the same summary date
                // list as the student dates.
                dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                        ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                        "FROM " + cst_CashAccounts + " " +
                                                                        "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                dt_Dates.Merge(dt_QueryCash);

                // This is the same Student/Adult UNION as in the all-buildings loop, applied to
                // the one cash table chosen above.
                dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                ", 0 AS StuRefNum " +
                                                                                ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                "FROM " + cst_CashAccounts + " " +
                                                                                "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " AND AccountType = 'Student' " +
                                                                                "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                                "UNION SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
                                                                                ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                ", 1 AS StuRefNum " +
                                                                                ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                "FROM " + cst_CashAccounts + " " +
                                                                                "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " AND AccountType = 'Adult' " +
                                                                                "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                dt_DatesCashStudent.Merge(dt_QueryCash_Student);
            }
            else
            {
                // get all transactions of students only
                dt_Dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + SQL_grade_filter +
                                                                    "AND s.DbBuildingnumber = " + building.ToString() + " " + tribe_only +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");

                // This query returns the per-student dates for one building. Here the building
                // clause follows both fragments, so each fragment must still be empty or end in
                // whitespace.
                dt_DateStudent = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only +
                                                                            "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
                dt_DatesCashStudent.Merge(dt_DateStudent);
            }
        }
        // Every branch appends rows, so dt_Dates may list a date once per source. The result of
        // SelectDistinct on the two date columns replaces it. The loop below creates exactly one
        // summary row per row of that result, in the same order. From here on, summary row i
        // belongs to dt_Dates row i, and the second pass depends on that.
        dt_Dates = Common_thread_safe.SelectDistinct(dt_Dates.DefaultView.ToTable(), new string[] { "TransactionDate", "TransactionDateString" });
        // fill in the date to the summary
        if (dt_Dates.Rows.Count > 0)
        {
            for (int i = 0; i < dt_Dates.Rows.Count; i++)
            {
                DataRow dr = dt_LunchesServedDetail.NewRow();
                // TransactionDate is stored as the ToString of the DATE value. Detail rows are
                // filled the same way from the same kind of value, so parent and child dates end
                // up as equal text, which the relation at the end compares.
                dr["TransactionDate"] = dt_Dates.Rows[i]["TransactionDate"].ToString();
                dr["StudentPaidUnits"] = 0;
                dr["StudentPaidValue"] = 0.0;
                dr["StudentReducedUnits"] = 0;
                dr["StudentReducedValue"] = 0.0;
                dr["StudentFreeUnits"] = 0;
                dr["StudentFreeValue"] = 0.0;
                dr["StudentAlt1PaidUnits"] = 0;
                dr["StudentAlt1PaidValue"] = 0.0;
                dr["StudentAlt1ReducedUnits"] = 0;
                dr["StudentAlt1ReducedValue"] = 0.0;
                dr["StudentAlt1FreeUnits"] = 0;
                dr["StudentAlt1FreeValue"] = 0.0;
                dr["StudentAlt2PaidUnits"] = 0;
                dr["StudentAlt2PaidValue"] = 0.0;
                dr["StudentAlt2ReducedUnits"] = 0;
                dr["StudentAlt2ReducedValue"] = 0.0;
                dr["StudentAlt2FreeUnits"] = 0;
                dr["StudentAlt2FreeValue"] = 0.0;
                dr["AdultPaidUnits"] = 0;
                dr["AdultPaidValue"] = 0.0;
                dr["StudentSecondUnits"] = 0;
                dr["StudentSecondValue"] = 0.0;
                dr["ProgramLunchUnits"] = 0;
                dr["ProgramLunchValue"] = 0.0;
                dr["TotalUnits"] = 0;
                dr["TotalValue"] = 0.0;
                dt_LunchesServedDetail.Rows.Add(dr);
            }
        }

        // The distinct key is the date, the date text and StuRefNum; StudentName is not part of
        // it. Cash-account rows with the same date and key from different buildings therefore
        // collapse into one. When the table is empty this step is skipped, and no detail rows are
        // created below.
        if (dt_DatesCashStudent.Rows.Count > 0)
        {
            dt_DatesCashStudent = Common_thread_safe.SelectDistinct(dt_DatesCashStudent.DefaultView.ToTable(), new string[] { "TransactionDate", "TransactionDateString", "StuRefNum" });
        }

        // fill in the date and student to the details
        if (dt_DatesCashStudent.Rows.Count > 0)
        {
            // Detail row i is created from row i of dt_DatesCashStudent, and the detail pass later
            // writes to Rows[i] by the same index. No row of either table may be added, removed or
            // reordered in between.
            for (int i = 0; i < dt_DatesCashStudent.Rows.Count; i++)
            {
                DataRow dr2 = dt_LunchesServedDetailStudent.NewRow();
                dr2["TransactionDate"] = dt_DatesCashStudent.Rows[i]["TransactionDate"].ToString();
                // The key is passed as text and converted back to Int64 by the column type. The
                // values 0 and 1 mark cash-account rows.
                dr2["StuRefNum"] = dt_DatesCashStudent.Rows[i]["StuRefNum"].ToString();
                dr2["StudentPaidUnits"] = 0;
                dr2["StudentReducedUnits"] = 0;
                dr2["StudentFreeUnits"] = 0;
                dr2["StudentAlt1PaidUnits"] = 0;
                dr2["StudentAlt1ReducedUnits"] = 0;
                dr2["StudentAlt1FreeUnits"] = 0;
                dr2["StudentAlt2PaidUnits"] = 0;
                dr2["StudentAlt2ReducedUnits"] = 0;
                dr2["StudentAlt2FreeUnits"] = 0;
                dr2["AdultPaidUnits"] = 0;
                dr2["StudentSecondUnits"] = 0;
                dr2["ProgramLunchUnits"] = 0;
                dt_LunchesServedDetailStudent.Rows.Add(dr2);
            }
        }

        // Fill in summary
        dt_Query = new DataTable();
        // Fresh empty tables are created so that the second pass merges into schema-less tables,
        // as the first pass does. Otherwise, second-pass results would be appended to first-pass
        // date lists that have different columns.
        dt_Query_Student = new DataTable();
        dt_QueryCash = new DataTable();
        dt_QueryCash_Student = new DataTable();

        // The second pass has the same branch structure and WHERE clauses as the first, but its
        // queries are grouped. Each row is one date and one TransactionType, with
        // COUNT(AutoSequenceID) as TotalUnits and, in the summary queries, SUM(Amount) as
        // TotalValue. The per-person queries also group by StuRefNum, return StudentName, and have
        // no value column.
        if (building == 0)
        {
            if (UseCashAccountAndAdults)
            {
                // get all transactions of students
                dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    ", t.TransactionType " +
                                                                    ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                    ", SUM(t.Amount) AS TotalValue " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only +
                                                                    "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                // In this mode, student and cash results are merged. dt_Query can therefore hold
                // several rows with the same date and type, one per source, and the accumulation
                // below adds them instead of overwriting.
                dt_Query.Merge(dt_QueryCash);

                // Counts are grouped per date, student and type with no building filter, so
                // students from every building are counted.
                dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", t.TransactionType " +
                                                                            ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only +
                                                                            "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
                dt_Query_Student.Merge(dt_QueryCash_Student);

                // This uses the same session-driven building loop and "000" skip as the first
                // pass. The second pass therefore reads exactly the cash tables the first pass
                // took dates from.
                int zenretix_buildings = (Int16)Session["numOfZENRETIX_Buildings"];

                for (int i = 0; i < zenretix_buildings; i++)
                {
                    // get all transactions from cash accounts which includes both students and adults
                    cst_CashAccounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string str_LicNumber2 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    cst_CashAccounts = str_LicNumber2 + "_" + cst_CashAccounts;
                    if (str_LicNumber2 != "000")
                    {
                        // This is the per-building cash summary: a count and an amount sum for
                        // each date and type, covering both account types in one row.
                        dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    ", TransactionType " +
                                                                                    ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                                    ", SUM(Amount) AS TotalValue " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                                    "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                        dt_Query.Merge(dt_QueryCash);

                        // Per-person cash counts use the same Student/Adult UNION with keys 0 and
                        // 1. The detail pass adds every matching row by key. For example, three
                        // type-200 Student-account rows in one building and two in another give
                        // StudentPaidUnits 5 on that date's key-0 detail row.
                        dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                                        ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                        ", TransactionType " +
                                                                                        ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                                        ", 0 AS StuRefNum " +
                                                                                        ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                        "FROM " + cst_CashAccounts + " " +
                                                                                        "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType = 'Student' " +
                                                                                        "GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType " +
                                                                                        "UNION SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                                        ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                        ", TransactionType " +
                                                                                        ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                                        ", 1 AS StuRefNum " +
                                                                                        ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                        "FROM " + cst_CashAccounts + " " +
                                                                                        "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType = 'Adult' " +
                                                                                        "GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType;");

                        // Merged rows from all buildings share keys 0 and 1. That is why one
                        // detail row per date and key can collect them.
                        dt_Query_Student.Merge(dt_QueryCash_Student);
                    }
                }
            }
            else
            {
                // get all transactions of students only
                dt_Query = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    ", t.TransactionType " +
                                                                    ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                    ", SUM(t.Amount) AS TotalValue " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + SQL_grade_filter + tribe_only +
                                                                    "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

                // These per-student counts use the same grade and tribe fragments as the
                // students-only date query. The persons counted are therefore the persons who
                // received detail rows.
                dt_Query_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", t.TransactionType " +
                                                                            ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + SQL_grade_filter + tribe_only +
                                                                            "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
            }
        }
        else if (building == -1)
        {
            // The cash-only second pass reads the same licensed buildings as the first-pass branch
            // for -1 and again ignores the flag and both fragments.
            int zenretix_buildings = (Int16)Session["numOfZENRETIX_Buildings"];

            for (int i = 0; i < zenretix_buildings; i++)
            {
                // get all transactions from cash accounts which includes both students and adults
                cst_CashAccounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string str_LicNumber2 = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                cst_CashAccounts = str_LicNumber2 + "_" + cst_CashAccounts;
                if (str_LicNumber2 != "000")
                {
                    // Amounts from every building land in dt_Query and are added together per date
                    // and type by the summary loop.
                    dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", TransactionType " +
                                                                            ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                            ", SUM(Amount) AS TotalValue " +
                                                                            "FROM " + cst_CashAccounts + " " +
                                                                            "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                            "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                    dt_Query.Merge(dt_QueryCash);

                    // Per-building counts use keys 0 and 1 for the Student and Adult accounts,
                    // matching the detail rows created for this branch.
                    dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    ", TransactionType " +
                                                                                    ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                                    ", 0 AS StuRefNum " +
                                                                                    ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType = 'Student' " +
                                                                                    "GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType " +
                                                                                    "UNION SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                                    ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                    ", TransactionType " +
                                                                                    ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                                    ", 1 AS StuRefNum " +
                                                                                    ", CONCAT('Cash Account - ', AccountType) AS StudentName " +
                                                                                    "FROM " + cst_CashAccounts + " " +
                                                                                    "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                                    "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType = 'Adult' " +
                                                                                    "GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType;");

                    dt_Query_Student.Merge(dt_QueryCash_Student);
                }
            }
        }
        else
        {   // the next two are selective buildings
            // For one building, that building's student rows come first, then its cash table. Both
            // are merged into dt_Query, so their counts for the same date and type are added
            // together.
            if (UseCashAccountAndAdults)
            {
                // get all transactions of students
                dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    ", t.TransactionType " +
                                                                    ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                    ", SUM(t.Amount) AS TotalValue " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                    "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only +
                                                                    "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                dt_Query.Merge(dt_QueryCash);

                // get all transactions from cash accounts which includes both students and adults
                cst_CashAccounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The same prefix rule as in the first pass applies: building 5 gives "005_".
                cst_CashAccounts = building.ToString().PadLeft(3, '0') + "_" + cst_CashAccounts;

                dt_QueryCash = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate " +
                                                                        ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                        ", TransactionType " +
                                                                        ", COUNT(AutoSequenceID) AS TotalUnits " +
                                                                        ", SUM(Amount) AS TotalValue " +
                                                                        "FROM " + cst_CashAccounts + " " +
                                                                        "WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id.ToString() + " " +
                                                                        "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                        "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                dt_Query.Merge(dt_QueryCash);

                // These are the per-student counts for this building from the student table,
                // grouped by date, student and type, with tribe_only as the only extra filter.
                dt_QueryCash_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                                ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                                ", t.TransactionType " +
                                                                                ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                                ", s.StuRefNum " +
                                                                                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                                "FROM " + cst_StudentLunchTransactions + " t " +
                                                                                "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                                "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " +
                                                                                "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                                                                "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only +
                                                                                "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
                dt_Query_Student.Merge(dt_QueryCash_Student);
            }
            else
            {
                // get all transactions of students only
                dt_Query = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                    ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                    ", t.TransactionType " +
                                                                    ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                    ", SUM(t.Amount) AS TotalValue " +
                                                                    "FROM " + cst_StudentLunchTransactions + " t " +
                                                                    "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only +
                                                                    "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                    "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

                // This counts students only, in one building. The grade and tribe fragments match
                // this path's first-pass queries, so the dates and persons found there are the
                // ones counted here.
                dt_Query_Student = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate " +
                                                                            ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
                                                                            ", t.TransactionType " +
                                                                            ", COUNT(t.AutoSequenceID) AS TotalUnits " +
                                                                            ", s.StuRefNum " +
                                                                            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName " +
                                                                            "FROM " + cst_StudentLunchTransactions + " t " +
                                                                            "JOIN " + cst_Students + " s ON t.StuRefNum = s.StuRefNum " +
                                                                            "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only +
                                                                            "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                                                            "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                            "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
            }
        }

        // When the second pass returns no rows, the loop is skipped and every summary row keeps
        // its zeros, including TotalUnits and TotalValue.
        if (dt_Query.Rows.Count > 0)
        {
            for (int i = 0; i < dt_Dates.Rows.Count; i++)
            {
                // Rows are matched on the month/day/year text built by CONCAT in both passes, not
                // on the DATE value. Month and day are not zero-padded, so both sides must keep
                // producing the text the same way. The text is quoted inside the DataTable filter
                // expression.
                string str_date = dt_Dates.Rows[i]["TransactionDateString"].ToString();
                string str_filter = "TransactionDateString = '" + str_date + "' ";
                // Select returns every aggregate row for this date: one per type and, in the modes
                // that merge sources, one per source.
                DataRow[] drs1 = dt_Query.Select(str_filter);
                foreach (DataRow dr in drs1)
                {
                    int int_TransactionType = Convert.ToInt32(dr["TransactionType"]);
                    // COUNT always yields a number, so the units conversion does not meet DBNull
                    // for a grouped row.
                    int int_TotalUnits = Convert.ToInt32(dr["TotalUnits"]);
                    // The summed Amount is divided by 100 and its sign is flipped. For example, a
                    // sum of -1250 becomes 12.5 and a sum of 300 becomes -3.0.
                    double dbl_TotalValue = Convert.ToDouble(dr["TotalValue"]) / 100.0 * -1.0;
                    // Each of the twelve types in the queries' IN list has exactly one case and
                    // one column pair, so every aggregate row is counted. A type added to the IN
                    // list would also need a case here to be counted.
                    switch (int_TransactionType)
                    {
                        case 200:
                            // The code adds to the running cell instead of assigning, so rows for
                            // the same date and type from several sources are summed. For example,
                            // 5 units from the student table and 3 from a cash table give 8.
                            dt_LunchesServedDetail.Rows[i]["StudentPaidUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentPaidUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentPaidValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentPaidValue"]) + dbl_TotalValue;
                            break;
                        case 201:
                            dt_LunchesServedDetail.Rows[i]["StudentReducedUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentReducedUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentReducedValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentReducedValue"]) + dbl_TotalValue;
                            break;
                        case 202:
                            dt_LunchesServedDetail.Rows[i]["StudentFreeUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentFreeUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentFreeValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentFreeValue"]) + dbl_TotalValue;
                            break;
                        case 204:
                            // Type 204 is the only case that feeds the Adult columns. All other
                            // cases feed the Student or Program pairs.
                            dt_LunchesServedDetail.Rows[i]["AdultPaidUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["AdultPaidUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["AdultPaidValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["AdultPaidValue"]) + dbl_TotalValue;
                            break;
                        case 206:
                            dt_LunchesServedDetail.Rows[i]["StudentAlt1PaidUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt1PaidUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentAlt1PaidValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt1PaidValue"]) + dbl_TotalValue;
                            break;
                        case 207:
                            dt_LunchesServedDetail.Rows[i]["StudentAlt1ReducedUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt1ReducedUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentAlt1ReducedValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt1ReducedValue"]) + dbl_TotalValue;
                            break;
                        case 208:
                            dt_LunchesServedDetail.Rows[i]["StudentAlt1FreeUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt1FreeUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentAlt1FreeValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt1FreeValue"]) + dbl_TotalValue;
                            break;
                        case 209:
                            dt_LunchesServedDetail.Rows[i]["StudentAlt2PaidUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt2PaidUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentAlt2PaidValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt2PaidValue"]) + dbl_TotalValue;
                            break;
                        case 210:
                            dt_LunchesServedDetail.Rows[i]["StudentAlt2ReducedUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt2ReducedUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentAlt2ReducedValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt2ReducedValue"]) + dbl_TotalValue;
                            break;
                        case 211:
                            dt_LunchesServedDetail.Rows[i]["StudentAlt2FreeUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt2FreeUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentAlt2FreeValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt2FreeValue"]) + dbl_TotalValue;
                            break;
                        case 221:
                            dt_LunchesServedDetail.Rows[i]["StudentSecondUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentSecondUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["StudentSecondValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentSecondValue"]) + dbl_TotalValue;
                            break;
                        case 222:
                            // Type 222 fills the Program pair, the last of the twelve pairs.
                            dt_LunchesServedDetail.Rows[i]["ProgramLunchUnits"] = Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["ProgramLunchUnits"]) + int_TotalUnits;
                            dt_LunchesServedDetail.Rows[i]["ProgramLunchValue"] = Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["ProgramLunchValue"]) + dbl_TotalValue;
                            break;
                    }
                }
                // The total is recomputed after all of the date's rows are added, from all twelve
                // unit columns. For example, 5 StudentPaid and 2 AdultPaid with nothing else gives
                // TotalUnits 7.
                dt_LunchesServedDetail.Rows[i]["TotalUnits"] =
                          Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentPaidUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentReducedUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentFreeUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt1PaidUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt1ReducedUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt1FreeUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt2PaidUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt2ReducedUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentAlt2FreeUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["StudentSecondUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["ProgramLunchUnits"])
                        + Convert.ToInt32(dt_LunchesServedDetail.Rows[i]["AdultPaidUnits"]);
                // This is the sum of the twelve value columns of the same row. With StudentPaid at
                // 12.5 and AdultPaid at 9.0, TotalValue is 21.5.
                dt_LunchesServedDetail.Rows[i]["TotalValue"] =
                          Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentPaidValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentReducedValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentFreeValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt1PaidValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt1ReducedValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt1FreeValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt2PaidValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt2ReducedValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentAlt2FreeValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["StudentSecondValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["ProgramLunchValue"])
                        + Convert.ToDouble(dt_LunchesServedDetail.Rows[i]["AdultPaidValue"]);
            }
        }

        // Fill in details for students
        if (dt_Query_Student.Rows.Count > 0)
        {
            // The loop walks dt_DatesCashStudent by index and writes to detail row i, which relies
            // on the row-for-row order set when the detail rows were created. If no per-person
            // counts were found, the guard leaves every detail row at zero and without a name.
            for (int i = 0; i < dt_DatesCashStudent.Rows.Count; i++)
            {
                string str_date = dt_DatesCashStudent.Rows[i]["TransactionDateString"].ToString();
                long lng_StuRefNum = Convert.ToInt64(dt_DatesCashStudent.Rows[i]["StuRefNum"]);
                // A cash-account row is found by its key 0 or 1 in exactly the same way a student
                // is found by StuRefNum. Each key collects every cash row of that account type on
                // that date.
                string str_filter = "TransactionDateString = '" + str_date + "' AND StuRefNum = " + lng_StuRefNum.ToString();
                DataRow[] drs1 = dt_Query_Student.Select(str_filter);
                foreach (DataRow dr in drs1)
                {
                    int int_TransactionType = Convert.ToInt32(dr["TransactionType"]);
                    int int_TotalUnits = Convert.ToInt32(dr["TotalUnits"]);
                    string str_StudentName = Convert.ToString(dr["StudentName"]);
                    // The name is copied from each matching aggregate row, so the last match sets
                    // it. A detail row with no match keeps no name.
                    dt_LunchesServedDetailStudent.Rows[i]["StudentName"] = str_StudentName;
                    // This uses the same type-to-column mapping as the summary switch, but for
                    // counts only; the amount is never read for detail rows.
                    switch (int_TransactionType)
                    {
                        case 200:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentPaidUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentPaidUnits"]) + int_TotalUnits;
                            break;
                        case 201:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentReducedUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentReducedUnits"]) + int_TotalUnits;
                            break;
                        case 202:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentFreeUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentFreeUnits"]) + int_TotalUnits;
                            break;
                        case 204:
                            dt_LunchesServedDetailStudent.Rows[i]["AdultPaidUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["AdultPaidUnits"]) + int_TotalUnits;
                            break;
                        case 206:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentAlt1PaidUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentAlt1PaidUnits"]) + int_TotalUnits;
                            break;
                        case 207:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentAlt1ReducedUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentAlt1ReducedUnits"]) + int_TotalUnits;
                            break;
                        case 208:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentAlt1FreeUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentAlt1FreeUnits"]) + int_TotalUnits;
                            break;
                        case 209:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentAlt2PaidUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentAlt2PaidUnits"]) + int_TotalUnits;
                            break;
                        case 210:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentAlt2ReducedUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentAlt2ReducedUnits"]) + int_TotalUnits;
                            break;
                        case 211:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentAlt2FreeUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentAlt2FreeUnits"]) + int_TotalUnits;
                            break;
                        case 221:
                            dt_LunchesServedDetailStudent.Rows[i]["StudentSecondUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["StudentSecondUnits"]) + int_TotalUnits;
                            break;
                        case 222:
                            dt_LunchesServedDetailStudent.Rows[i]["ProgramLunchUnits"] = Convert.ToInt32(dt_LunchesServedDetailStudent.Rows[i]["ProgramLunchUnits"]) + int_TotalUnits;
                            break;
                    }
                }
            }
        }
        if (dt_LunchesServedDetailStudent.Rows.Count > 0)
        {
            // The Alt1 part is the sum, over every detail row, of the three Alt1 unit columns.
            // Every cell was set to 0 when created, so each column sum is a number.
            int int_TotalAlt1 = Convert.ToInt32(dt_LunchesServedDetailStudent.Compute("SUM(StudentAlt1PaidUnits)", ""))
                         + Convert.ToInt32(dt_LunchesServedDetailStudent.Compute("SUM(StudentAlt1ReducedUnits)", ""))
                         + Convert.ToInt32(dt_LunchesServedDetailStudent.Compute("SUM(StudentAlt1FreeUnits)", ""));

            // The Alt2 part is computed the same way over the three Alt2 unit columns.
            // Cash-account rows are included in both sums.
            int int_TotalAlt2 = Convert.ToInt32(dt_LunchesServedDetailStudent.Compute("SUM(StudentAlt2PaidUnits)", ""))
                         + Convert.ToInt32(dt_LunchesServedDetailStudent.Compute("SUM(StudentAlt2ReducedUnits)", ""))
                         + Convert.ToInt32(dt_LunchesServedDetailStudent.Compute("SUM(StudentAlt2FreeUnits)", ""));

            int int_Total = int_TotalAlt1 + int_TotalAlt2;
            // For example, Alt1 sums of 4, 1 and 0 with Alt2 sums of 2, 0 and 3 give 5 + 5 = 10,
            // stored as text. With no detail rows, this field is left as it was.
            hdn_total_alt_units_lunch_detail.Value = int_Total.ToString();
        }

        // The sort runs only after every index-based write is finished, because ToTable returns a
        // new table in a new order. TransactionDate is a String column, so rows are ordered by the
        // date text and then by name.
        DataView dv = new DataView(dt_LunchesServedDetailStudent);
        dv.Sort = "TransactionDate, StudentName";
        dt_LunchesServedDetailStudent = dv.ToTable();

        // Main holds the summary rows and Detail holds the sorted detail rows. Each table is
        // renamed right after it is added, so indexes 0 and 1 refer to them in that order.
        ds = new DataSet();
        ds.Tables.Add(dt_LunchesServedDetail);
        ds.Tables[0].TableName = "Main";
        ds.Tables.Add(dt_LunchesServedDetailStudent);
        ds.Tables[1].TableName = "Detail";

        // The relation links Main and Detail by equal TransactionDate text, so a Main row can get
        // its detail rows with GetChildRows("TransactionDate"). Passing false creates no unique or
        // foreign-key constraint. Add therefore does not throw when a detail date has no summary
        // row or when Main repeats a date text.
        relation = new DataRelation("TransactionDate", ds.Tables[0].Columns["TransactionDate"], ds.Tables[1].Columns["TransactionDate"], false);
        ds.Relations.Add(relation);

        // The repeater binds to the summary rows in the order SelectDistinct returned them; no
        // sort is applied to Main.
        rpt_lunch_detail.DataSource = ds.Tables[0].DefaultView;
        rpt_lunch_detail.DataBind();

        // This method only ever enables the print button. With no summary rows, the button keeps
        // whatever state it already had.
        if (dt_LunchesServedDetail.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }

    }
}
