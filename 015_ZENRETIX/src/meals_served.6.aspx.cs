/*
 * Builds a day-by-day report of four meal transaction types (103, 105, 203, 205) for one price
 * group and an inclusive date range, then binds it to rpt_milk_detail. The `building` argument and
 * the `UseCashAccountAndAdults` flag choose the sources. With 0, the student transaction table is
 * read for all buildings, plus every building's cash-account table when the flag is set. With -1,
 * only the cash-account tables are read. Any other number reads that building's students, plus its
 * cash table when the flag is set. A first pass collects the distinct dates and date/account pairs
 * and creates zero-filled rows for them. A second pass runs grouped COUNT/SUM queries and adds
 * their figures into those rows by matching the date string. The per-day "Main" table and the
 * per-account "Detail" table are then joined by a `DataRelation` on `TransactionDate` and bound.
 */
using System;

using System.Data;

using System.Web;

using System.Web.SessionState;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;

using MySql.Data.MySqlClient;

using TelmeLio;

using GalmeNia;


public partial class meals_served : System.Web.UI.Page
{
	#region ComputeExtraMilksServedDetail()

	/// <summary>
	/// `building` takes three kinds of value: 0 for all buildings, -1 for cash-account tables only,
	/// or a building number. `price_group_id` and `building` are placed into the SQL as numbers.
	/// `date_from` and `date_to` become the inclusive bounds of a BETWEEN on DATE(TransactionDate),
	/// so they must be in a form MySQL compares as a date. `SQL_grade_filter` is used only when
	/// `UseCashAccountAndAdults` is false. `tribe_only` is appended to every query on the student
	/// tables but to none of the cash-account queries. Both are inserted verbatim, so each must be
	/// empty or a fragment that starts with AND.
	/// </summary>
	protected void ComputeExtraMilksServedDetail(int building,
    int price_group_id, string date_from, string date_to,
    bool UseCashAccountAndAdults, string SQL_grade_filter, string tribe_only)
    {
        #region Local Variables
        /* SAMPLE DATA

        TransactionDate     StudentBreakfastUnits    StudentBreakfastValue	AdultBreakfastUnits	AdultBreakfastValue	TransactionDateString
        4/7/2016            1                        0.00                    25                  50.00                   4/7/2016

        StudentLunchUnits   StudentLunchValue   AdultLunchUnits	AdultLunchValue	LunchSubtotalUnits	LunchSubtotalValue	TransactionDateString
        5                   0.00                24              94.50           29                  94.50               4/8/2016

        TransactionDateString   StuRefNum         StudentName
        4/7/2016                201400000022660   Account One, A.

        TransactionDateString	StudentBreakfastUnits	AdultBreakfastUnits	BreakfastSubtotalUnits	StudentLunchUnits	AdultLunchUnits	LunchSubtotalUnits	StuRefNum	StudentName
        4/8/2016                0                       0                   0                       1                   0               1                   201400000022660	Account One, A.
        4/8/2016                0                       0                   0                       4                   24              28                  0	Cash Account - Adult
        4/7/2016                1                       0                   1                       0                   1               1                   0	Cash Account - Adult
        4/8/2016                0                       0                   0                       0                   0               0                   0	Cash Account - Child
        */

        //****************************
        // Include detail rows by date
        //****************************

        ph_milk_detail.Visible = true;

        // Every student query joins this table to the transaction table named on the next line,
        // matching on StuRefNum. The join also supplies the names and the DbBuildingnumber used by
        // the building filter.
        string TableName = SqlTableDefinitions.GetAYearTablename("Students");
        // This transaction table supplies TransactionType, PriceGroup, IsBeenDeleted, Amount,
        // AutoSequenceID and TransactionDate for the student-side queries. Cash accounts live in
        // separate per-building tables that are named inside the loops below.
        string SL_TableName = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        // Holds one row per distinct transaction date. Each meal (breakfast or lunch) and audience
        // (student or adult) gets an Int32 unit count and a Double value, followed by subtotals
        // per meal and grand totals. Rows are created with zeros before any figures are known and
        // are later filled in place by row index.
        DataTable dt_temp_main = new DataTable();

        // A single variable is reused, but a new `DataColumn` is created before each Add. A column
        // object can belong to only one table and cannot be added twice, so reusing the same
        // instance would throw.
        DataColumn column;
        column = new DataColumn();
        // `Type.GetType` with a core type name such as "System.String" resolves to the same type
        // as `typeof(string)`. This sets the column type that later assignments are converted to.
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TransactionDate";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentBreakfastUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        // The value columns are Double because values come from `Amount` divided by 100 and can
        // carry fractions.
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "StudentBreakfastValue";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AdultBreakfastUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "AdultBreakfastValue";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        // The subtotal columns hold no data of their own. After the accumulation loop they are
        // recomputed from the student and adult columns of the same meal.
        column.ColumnName = "BreakfastSubtotalUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastSubtotalValue";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentLunchUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "StudentLunchValue";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AdultLunchUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "AdultLunchValue";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchSubtotalUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchSubtotalValue";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        // `TotalUnits` and `TotalValue` are likewise derived after accumulation, as the sum of the
        // four meal/audience columns.
        column.ColumnName = "TotalUnits";
        dt_temp_main.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "TotalValue";
        dt_temp_main.Columns.Add(column);


        // Holds one row per date and account, where the account is a student or a cash-account
        // kind. Only the unit columns and `StudentName` are written later. Its `TransactionDate`
        // is filled the same way as in the main table, so the two can be related by that column at
        // the end.
        DataTable dt_temp_detail = new DataTable();

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.ColumnName = "TransactionDate";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentBreakfastUnits";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "StudentBreakfastValue";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AdultBreakfastUnits";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "AdultBreakfastValue";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "BreakfastSubtotalUnits";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "BreakfastSubtotalValue";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "StudentLunchUnits";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "StudentLunchValue";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "AdultLunchUnits";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "AdultLunchValue";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "LunchSubtotalUnits";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Double");
        column.ColumnName = "LunchSubtotalValue";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int32");
        column.ColumnName = "TotalUnits";
        dt_temp_detail.Columns.Add(column);

        // Int64 is needed because student reference numbers can exceed the Int32 range.
        // Cash-account rows use the constants 0 (Student account type) and 1 (Adult account type)
        // in this column.
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Int64");
        column.ColumnName = "StuRefNum";
        dt_temp_detail.Columns.Add(column);

        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        // Starts unset and is filled during the detail accumulation from the matching item rows. A
        // detail row with no matching item rows keeps no name.
        column.ColumnName = "StudentName";
        dt_temp_detail.Columns.Add(column);


        // `sqlCommand` is rebuilt before every query. `BldgNum` and `CashTableName` are recomputed
        // on each building iteration.
        string sqlCommand;
        string BldgNum = "";
        string CashTableName = "";

        // `dtq` receives the result of each date-level query and `dtq2` the result of each
        // date-plus-account query. Each is only a holding place before its rows are merged into a
        // working or items table.
        DataTable dtq = new DataTable();
        // `WorkingDT1` starts with no columns. The first Merge gives it the schema of the query
        // result, and later merges append rows, so one date can appear once per source until
        // deduplicated.
        DataTable WorkingDT1 = new DataTable();
        // `WorkingDT2` gathers date/account keys (date, date string, StuRefNum, StudentName) from
        // every source in the same way.
        DataTable WorkingDT2 = new DataTable();

        DataTable dtq2 = new DataTable();

        #endregion

        // A null date becomes an empty string, and quotes and backslashes are escaped because the
        // value is placed inside single-quoted SQL literals.
        date_from = MySqlHelper.EscapeString(date_from ?? "");
        date_to = MySqlHelper.EscapeString(date_to ?? "");


        // The same four-way split (all buildings, -1, a building with cash accounts, a building
        // without) is repeated in the units phase below. The keys created here and the figures
        // added there therefore come from the same sources.
        if (building == 0)
        {
            //************************************
            // FILTERED BY ALL BUILDINGS
            //************************************

            if (UseCashAccountAndAdults == true)
            {
                //**************************
                // STUDENTS + CASH ACCOUNTS
                //**************************

                #region STUDENTS + CASH ACCOUNTS

                //****************************
                // SPECIAL CASE - PRICE GROUP ADULTS

                sqlCommand = ""
                + "SELECT  DISTINCT "
                + "        DATE(t.TransactionDate)"
                + "                                                            AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + " " + tribe_only
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + ";";

                // Returns one row per distinct calendar day with a matching student transaction.
                // The date string is built as Month/Day/Year without zero padding, for example
                // 4/7/2016.
                dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                // Merge appends because no primary key is defined. Duplicate dates from the later
                // cash-account merges are left for the deduplication step.
                WorkingDT1.Merge(dtq);

                // The detail key adds `StuRefNum` and a "Last, First Middle" name. IFNULL is
                // needed because MySQL's CONCAT yields NULL when any argument is NULL, which would
                // blank the whole name of a student without a middle name.
                sqlCommand = ""
                + "SELECT  DISTINCT "
                + "        DATE(t.TransactionDate)"
                + "                                                            AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
                + "       ,s.StuRefNum"
                + "       ,CONCAT( s.LastName"
                + "               ,', '"
                + "               ,s.FirstName"
                + "               ,' '"
                + "               ,IFNULL( s.MiddleName, '')"
                + "              )                                             AS StudentName"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + " " + tribe_only
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + ";";

                // One row per day and student who had a matching transaction. The grade filter is
                // not applied in this branch, only `tribe_only`.
                dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                // The student keys go into `WorkingDT2` first, and the cash-account keys from the
                // loop below are appended after them.
                WorkingDT2.Merge(dtq2);

                #endregion


                #region CASH ACCOUNTS

                // The session entry must hold a boxed short, since unboxing to any other type
                // throws. A missing entry fails on the cast as well.
                short numOfBldgs = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

                // `i` is a building index passed to `Lic_Specs`, not a building number. The number
                // itself is read from the returned specs.
                for (int i = 0; i < numOfBldgs; i++) //includes wait lists
                {
                    // The base name is fetched again on every pass so that each building prefix is
                    // applied to the plain name, not to the previous building's prefixed name.
                    CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                    // Pads the number to three digits, so "7" becomes "007" and "12" becomes
                    // "012", giving a table name such as 007_ followed by the base name.
                    BldgNum = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    CashTableName = BldgNum + "_" + CashTableName;

                    // A building number of "000" is skipped, so no query is run against a 000_
                    // prefixed table.
                    if (BldgNum != "000")
                    {
                        //**************************
                        // SELECT QUERY - MAIN
                        //**************************

                        sqlCommand = ""
                        + "SELECT  DISTINCT "
                        + "        DATE(TransactionDate)"
                        + "                                                         AS TransactionDate"
                        + "       ,CAST(CONCAT(Month(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Day(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                        + " FROM " + CashTableName + ""
                        + " WHERE TransactionType       IN (103,105,203,205)"
                        + "   AND IsBeenDeleted         = 0"
                        + "   AND PriceGroup            = " + price_group_id + ""
                        + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                        + ";";

                        // One row per day with a matching cash-account transaction in this
                        // building. There is no student join, so neither the grade filter nor
                        // `tribe_only` applies.
                        dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                        // Appends this building's dates. A date already found in the student table
                        // or in another building now appears more than once until deduplicated.
                        WorkingDT1.Merge(dtq);

                        //**************************
                        // SELECT QUERY - DETAIL
                        //**************************

                        sqlCommand = ""
                        + "SELECT  DISTINCT "
                        + "        DATE(TransactionDate)"
                        + "                                                         AS TransactionDate"
                        + "       ,CAST(CONCAT(Month(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Day(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                        + "       ,0                                                AS StuRefNum"
                        + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                        + " FROM " + CashTableName + ""
                        + " WHERE TransactionType       IN (103,105,203,205)"
                        + "   AND IsBeenDeleted         = 0"
                        + "   AND PriceGroup            = " + price_group_id + ""
                        + "   AND AccountType           = 'Student'"
                        + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                        + " UNION"
                        + " SELECT  DISTINCT "
                        + "        DATE(TransactionDate)"
                        + "                                                         AS TransactionDate"
                        + "       ,CAST(CONCAT(Month(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Day(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                        + "       ,1                                                AS StuRefNum"
                        + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                        + " FROM " + CashTableName + ""
                        + " WHERE TransactionType       IN (103,105,203,205)"
                        + "   AND IsBeenDeleted         = 0"
                        + "   AND PriceGroup            = " + price_group_id + ""
                        + "   AND AccountType           = 'Adult'"
                        + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                        + ";";

                        // The UNION returns cash-account keys for both account types. The Student
                        // halves carry StuRefNum 0 and the Adult halves carry 1, so the two never
                        // collide. Every building produces the same 0 and 1 keys for a shared
                        // date, so after deduplication there is one "Cash Account - Student" and
                        // one "Cash Account - Adult" detail row per date for all buildings
                        // together.
                        dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                        // Appends this building's cash keys after the student keys already in
                        // `WorkingDT2`.
                        WorkingDT2.Merge(dtq2);
                    }
                }

                #endregion
            }
            else
            {
                //****************
                // STUDENTS ONLY
                //****************

                #region STUDENTS ONLY

                sqlCommand = ""
                + "SELECT  DISTINCT "
                + "        DATE(t.TransactionDate)"
                + "                                                            AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + " " + SQL_grade_filter + tribe_only
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + ";";

                // Students-only variant: the same date query with `SQL_grade_filter` inserted
                // ahead of `tribe_only` in the WHERE clause.
                dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                // This is the only source in this branch, so the working table receives just these
                // dates.
                WorkingDT1.Merge(dtq);

                sqlCommand = ""
                + "SELECT  DISTINCT "
                + "        DATE(t.TransactionDate)"
                + "                                                            AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
                + "       ,s.StuRefNum"
                + "       ,CONCAT( s.LastName"
                + "               ,', '"
                + "               ,s.FirstName"
                + "               ,' '"
                + "               ,IFNULL( s.MiddleName, '')"
                + "              )                                             AS StudentName"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + " " + SQL_grade_filter + tribe_only
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + ";";

                // Per-student keys restricted by both the grade filter and `tribe_only`.
                dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                // In this branch `WorkingDT2` holds only student keys, with no 0/1 cash entries.
                WorkingDT2.Merge(dtq2);

                #endregion
            }
        }
        else if (building == -1)
        {
            #region //***** WAIT LIST BUILDING ONLY

            //***************************************
            // FILTERED BY WAIT LIST BUILDING OPTION
            //***************************************

            //**********************
            // CASH ACCOUNTS ONLY
            //**********************

            short numOfBldgs = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

            // This branch reads no student tables. It visits every building index and takes
            // cash-account dates and keys from each building whose number is not "000".
            for (int i = 0; i < numOfBldgs; i++) //includes wait lists
            {
                // The base name is refetched on each pass so the prefix from the previous building
                // is not carried over.
                CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                // Same three-digit padding as in the all-buildings loop, for example "3" becomes
                // "003".
                BldgNum = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                CashTableName = BldgNum + "_" + CashTableName;

                // Indexes whose building number pads to "000" are skipped.
                if (BldgNum != "000")
                {
                    //**************************
                    // SELECT QUERY - MAIN
                    //**************************

                    sqlCommand = ""
                    + "SELECT  DISTINCT "
                    + "        DATE(TransactionDate)"
                    + "                                                         AS TransactionDate"
                    + "       ,CAST(CONCAT(Month(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Day(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                    + " FROM " + CashTableName + ""
                    + " WHERE TransactionType       IN (103,105,203,205)"
                    + "   AND IsBeenDeleted         = 0"
                    + "   AND PriceGroup            = " + price_group_id + ""
                    + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                    + ";";

                    // Dates with cash-account transactions of the four types in this building's
                    // table.
                    dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                    // Dates repeated across buildings are collapsed later by the deduplication
                    // step.
                    WorkingDT1.Merge(dtq);

                    //**************************
                    // SELECT QUERY - DETAIL
                    //**************************

                    sqlCommand = ""
                    + "SELECT  DISTINCT "
                    + "        DATE(TransactionDate)"
                    + "                                                         AS TransactionDate"
                    + "       ,CAST(CONCAT(Month(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Day(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                    + "       ,0                                                AS StuRefNum"
                    + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                    + " FROM " + CashTableName + ""
                    + " WHERE TransactionType       IN (103,105,203,205)"
                    + "   AND IsBeenDeleted         = 0"
                    + "   AND PriceGroup            = " + price_group_id + ""
                    + "   AND AccountType           = 'Student'"
                    + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                    + " UNION"
                    + " SELECT  DISTINCT "
                    + "        DATE(TransactionDate)"
                    + "                                                         AS TransactionDate"
                    + "       ,CAST(CONCAT(Month(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Day(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                    + "       ,1                                                AS StuRefNum"
                    + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                    + " FROM " + CashTableName + ""
                    + " WHERE TransactionType       IN (103,105,203,205)"
                    + "   AND IsBeenDeleted         = 0"
                    + "   AND PriceGroup            = " + price_group_id + ""
                    + "   AND AccountType           = 'Adult'"
                    + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                    + ";";

                    // Cash-account keys for this building, split into StuRefNum 0 for Student and
                    // 1 for Adult account types.
                    dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                    // All buildings' cash keys accumulate here and are deduplicated on date, date
                    // string and StuRefNum before detail rows are built.
                    WorkingDT2.Merge(dtq2);
                }
            }

            #endregion
        }
        else if (UseCashAccountAndAdults == true)
        {
            //*************************
            // STUDENTS + CASH ACCOUNTS
            //*************************

            #region STUDENTS + CASH ACCOUNTS

            //****************************
            // SPECIAL CASE - PRICE GROUP ADULTS

            sqlCommand = ""
            + "SELECT  DISTINCT "
            + "        DATE(t.TransactionDate)"
            + "                                                            AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType       IN (103,105,203,205)"
            + "   AND t.IsBeenDeleted         = 0"
            + "   AND t.PriceGroup            = " + price_group_id + ""
            + "   AND s.DbBuildingnumber      = " + building + " " + tribe_only
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + ";";

            // Restricts to students whose `DbBuildingnumber` equals the chosen building. The grade
            // filter is not applied when cash accounts are included.
            dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Student dates for the selected building. The cash table dates for the same building
            // are merged in below.
            WorkingDT1.Merge(dtq);

            sqlCommand = ""
            + "SELECT  DISTINCT "
            + "        DATE(t.TransactionDate)"
            + "                                                            AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
            + "       ,s.StuRefNum"
            + "       ,CONCAT( s.LastName"
            + "               ,', '"
            + "               ,s.FirstName"
            + "               ,' '"
            + "               ,IFNULL( s.MiddleName, '')"
            + "              )                                             AS StudentName"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType    IN (103,105,203,205)"
            + "   AND t.IsBeenDeleted      = 0"
            + "   AND t.PriceGroup         = " + price_group_id + ""
            + "   AND s.DbBuildingnumber   = " + building + " " + tribe_only
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + ";";

            // Per-student keys for the selected building, with the name built the same way as in
            // the other branches.
            dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Student keys come first, and the selected building's cash keys are appended after
            // them.
            WorkingDT2.Merge(dtq2);

            #endregion

            #region CASH ACCOUNTS (SELECTED BUILDING)

            // Only one cash table is read here, named from the building argument itself rather
            // than from the `Lic_Specs` lookup.
            CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            // The building argument is padded the same way as in the loops, so building 7 reads
            // the table prefixed 007_.
            CashTableName = building.ToString().PadLeft(3, '0') + "_" + CashTableName;

            //**************************
            // SELECT QUERY - MAIN
            //**************************

            sqlCommand = ""
            + "SELECT  DISTINCT "
            + "        DATE(TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
            + " FROM " + CashTableName + ""
            + " WHERE TransactionType       IN (103,105,203,205)"
            + "   AND IsBeenDeleted         = 0"
            + "   AND PriceGroup            = " + price_group_id + ""
            + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + ";";

            // Dates with matching cash-account transactions in the selected building's table.
            dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Merged with the student dates. A day present in both sources is collapsed later.
            WorkingDT1.Merge(dtq);

            //**************************
            // SELECT QUERY - DETAIL
            //**************************

            sqlCommand = ""
            + "SELECT  DISTINCT "
            + "        DATE(TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
            + "       ,0                                                AS StuRefNum"
            + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
            + " FROM " + CashTableName + ""
            + " WHERE TransactionType       IN (103,105,203,205)"
            + "   AND IsBeenDeleted         = 0"
            + "   AND PriceGroup            = " + price_group_id + ""
            + "   AND AccountType           = 'Student'"
            + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + " UNION"
            + " SELECT  DISTINCT "
            + "        DATE(TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
            + "       ,1                                                AS StuRefNum"
            + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
            + " FROM " + CashTableName + ""
            + " WHERE TransactionType       IN (103,105,203,205)"
            + "   AND IsBeenDeleted         = 0"
            + "   AND PriceGroup            = " + price_group_id + ""
            + "   AND AccountType           = 'Adult'"
            + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + ";";

            // Cash keys for the selected building: StuRefNum 0 for the Student account type and 1
            // for the Adult account type.
            dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Completes the key set for this branch before deduplication.
            WorkingDT2.Merge(dtq2);

            #endregion
        }
        else
        {
            //**********************
            // STUDENTS ONLY
            //**********************

            //*********************
            // FILTERED BY BUILDING
            //*********************

            //*********************
            // STUDENTS ONLY
            //*********************

            #region STUDENTS ONLY

            sqlCommand = ""
            + "SELECT  DISTINCT "
            + "        DATE(t.TransactionDate)"
            + "                                                            AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType    IN (103,105,203,205)"
            + "   AND t.IsBeenDeleted      = 0"
            + "   AND t.PriceGroup         = " + price_group_id + " " + SQL_grade_filter + tribe_only
            + "   AND s.DbBuildingnumber   = " + building
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + ";";

            // Students-only query for one building, combining the grade filter, `tribe_only` and
            // the building restriction.
            dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // The only date source in this branch.
            WorkingDT1.Merge(dtq);

            sqlCommand = ""
            + "SELECT  DISTINCT "
            + "        DATE(t.TransactionDate)"
            + "                                                            AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)      AS TransactionDateString"
            + "       ,s.StuRefNum"
            + "       ,CONCAT( s.LastName"
            + "               ,', '"
            + "               ,s.FirstName"
            + "               ,' '"
            + "               ,IFNULL( s.MiddleName, '')"
            + "              )                                             AS StudentName"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType    IN (103,105,203,205)"
            + "   AND t.IsBeenDeleted      = 0"
            + "   AND t.PriceGroup         = " + price_group_id + " " + SQL_grade_filter + tribe_only
            + "   AND s.DbBuildingnumber   = " + building
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + ";";

            // Per-student keys with the same three restrictions as the date query above.
            dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // The only key source in this branch.
            WorkingDT2.Merge(dtq2);

            #endregion
        }


        //**********************
        // FINALE
        //**********************

        #region DEDUPE & MAIN / DETAIL DATA CALCULATIONS

        WorkingDT1 = Common_thread_safe.SelectDistinct(WorkingDT1.DefaultView.ToTable(), new String[] { "TransactionDate", "TransactionDateString" });

        // Row i of `dt_temp_main` is created from row i of the deduplicated `WorkingDT1`. This
        // index pairing is relied on later, when figures found through `WorkingDT1` are written
        // into `dt_temp_main.Rows[i]`.
        if (WorkingDT1.Rows.Count > 0)
        {
            for (int i = 0; i < WorkingDT1.Rows.Count; i++)
            {
                DataRow dr = dt_temp_main.NewRow();
                // The DATE value is stored as text. The detail table uses the same ToString
                // conversion, so the two tables' keys have the same text and the final relation
                // can match them.
                dr["TransactionDate"] = WorkingDT1.Rows[i]["TransactionDate"].ToString();

                dr["StudentBreakfastUnits"] = 0;
                dr["StudentBreakfastValue"] = 0.00;

                dr["AdultBreakfastUnits"] = 0;
                dr["AdultBreakfastValue"] = 0.00;

                dr["BreakfastSubtotalUnits"] = 0;
                dr["BreakfastSubtotalValue"] = 0.00;

                dr["StudentLunchUnits"] = 0;
                // Assigning the integer 0 to a Double column stores 0.0, so these rows start out
                // the same as the breakfast values above.
                dr["StudentLunchValue"] = 0;

                dr["AdultLunchUnits"] = 0;
                dr["AdultLunchValue"] = 0;

                dr["LunchSubtotalUnits"] = 0;
                dr["LunchSubtotalValue"] = 0;

                dr["TotalUnits"] = 0;
                dr["TotalValue"] = 0;

                // Every date gets a row even if no figures are later added to it, so such a day
                // appears with all zeros.
                dt_temp_main.Rows.Add(dr);
            }
        }


        // Deduplication is skipped when there are no keys, and the empty table simply leads to no
        // detail rows.
        if (WorkingDT2.Rows.Count > 0)
        {
            // Keys are unique on date, date string and StuRefNum. A student, or a cash 0/1 key,
            // that appears in several sources for the same day becomes one row.
            WorkingDT2 = Common_thread_safe.SelectDistinct(WorkingDT2.DefaultView.ToTable(), new String[] { "TransactionDate", "TransactionDateString", "StuRefNum" });
        }

        if (WorkingDT2.Rows.Count > 0)
        {
            for (int i = 0; i < WorkingDT2.Rows.Count; i++)
            {
                // As with the main table, row i of `dt_temp_detail` pairs with row i of the
                // deduplicated `WorkingDT2`. The accumulation loop below depends on this.
                DataRow dr = dt_temp_detail.NewRow();
                dr["TransactionDate"] = WorkingDT2.Rows[i]["TransactionDate"].ToString();
                // The reference number is passed as text and converted back to Int64 by the
                // column's type. Cash keys become 0 or 1.
                dr["StuRefNum"] = WorkingDT2.Rows[i]["StuRefNum"].ToString();

                // Only unit columns are zeroed. Value columns in the detail table remain unset,
                // because the detail queries below return counts but no sums.
                dr["StudentBreakfastUnits"] = 0;
                dr["AdultBreakfastUnits"] = 0;
                dr["BreakfastSubtotalUnits"] = 0;
                dr["StudentLunchUnits"] = 0;
                dr["AdultLunchUnits"] = 0;
                dr["LunchSubtotalUnits"] = 0;

                dt_temp_detail.Rows.Add(dr);
            }
        }

        #endregion

        #region CALCULATE UNITS

        // These tables receive the grouped figures: one row per date and transaction type for
        // main, and per date, account and type for detail. They are matched back to the prepared
        // rows by date string.
        DataTable dt_temp_main_items = new DataTable();

        DataTable dt_temp_detail_items = new DataTable();


        // The branches mirror the key-collection phase, so every figure row belongs to a date or
        // account key that was created there.
        if (building == 0)
        {
            if (UseCashAccountAndAdults == true)
            {

                //******************************
                // STUDENTS + CASH ACCOUNTS
                //******************************

                #region STUDENTS + CASH ACCOUNTS

                sqlCommand = ""
                + "SELECT  DATE(t.TransactionDate)"
                + "                                                         AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
                + "       ,t.TransactionType"
                + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
                + "       ,SUM(t.Amount)                                    AS TotalValue"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum "
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + ""
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + " " + tribe_only 
                + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
                + ";";

                // Counts transactions (`AutoSequenceID`) and sums `Amount` per day and type. A day
                // with both student breakfasts and student lunches gives two rows, one for 103 and
                // one for 203.
                dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                // Merging lets the cash-account rows from the loop below be added alongside. One
                // date and type can then have several rows, which are summed in the accumulation
                // loop.
                dt_temp_main_items.Merge(dtq);


                // The same grouping split further by student. It has only a count and no sum,
                // which is why the detail table carries units but no values.
                sqlCommand = ""
                + "SELECT  DATE(t.TransactionDate)"
                + "                                                         AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
                + "       ,t.TransactionType"
                + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
                + "       ,s.StuRefNum"
                + "       ,CONCAT( s.LastName"
                + "               ,', '"
                + "               ,s.FirstName"
                + "               ,' '"
                + "               ,IFNULL( s.MiddleName, '')"
                + "              )                                          AS StudentName"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum "
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + ""
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + " " + tribe_only 
                + " GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType"
                + ";";

                // `StudentName` is returned with each grouped row, so the detail loop can copy it
                // onto the matching prepared row.
                dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                dt_temp_detail_items.Merge(dtq2);

                #endregion


                #region CASH ACCOUNTS

                //******************************
                // CASH ACCOUNTS
                //******************************

                short numOfBldgs = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

                // Loops over the same building indexes as the key phase, so each cash table read
                // there is read here too.
                for (int i = 0; i < numOfBldgs; i++)
                {
                    // The plain base name is reloaded each pass before the building prefix is
                    // added.
                    CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                    BldgNum = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    // Forms the prefixed cash table name for this building index, such as 004_
                    // followed by the base name.
                    CashTableName = BldgNum + "_" + CashTableName;

                    // The same "000" exclusion as the key phase, so no figures arrive for a table
                    // that produced no keys.
                    if (BldgNum != "000")
                    {
                        // Per-day, per-type count and sum from this building's cash table, in the
                        // same shape as the student figures so the rows can be merged together.
                        sqlCommand = ""
                        + "SELECT  DATE(TransactionDate)"
                        + "                                                         AS TransactionDate"
                        + "       ,CAST(CONCAT(Month(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Day(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                        + "       ,TransactionType"
                        + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
                        + "       ,SUM(Amount)                                      AS TotalValue"
                        + " FROM " + CashTableName + ""
                        + " WHERE TransactionType       IN (103,105,203,205)"
                        + "   AND IsBeenDeleted         = 0"
                        + "   AND PriceGroup            = " + price_group_id + ""
                        + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                        + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
                        + ";";

                        // Runs the grouped cash query for the current building.
                        dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                        // Rows from several buildings with the same date and type sit side by
                        // side. The accumulation loop adds all of them into that day's row.
                        dt_temp_main_items.Merge(dtq);


                        // The Student/Adult split again uses constants 0 and 1. Every building's
                        // figures therefore match the single 0 or 1 detail row for the date, and
                        // their counts are added together.
                        sqlCommand = ""
                        + "SELECT  DATE(TransactionDate)"
                        + "                                                         AS TransactionDate"
                        + "       ,CAST(CONCAT(Month(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Day(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                        + "       ,TransactionType"
                        + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
                        + "       ,0                                                AS StuRefNum"
                        + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                        + " FROM " + CashTableName + ""
                        + " WHERE TransactionType       IN (103,105,203,205)"
                        + "   AND IsBeenDeleted         = 0"
                        + "   AND PriceGroup            = " + price_group_id + ""
                        + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                        + "   AND AccountType           = 'Student'"
                        + " GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType"
                        + " UNION"
                        + " SELECT  DATE(TransactionDate)"
                        + "                                                         AS TransactionDate"
                        + "       ,CAST(CONCAT(Month(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Day(TransactionDate)"
                        + "                    ,'/'"
                        + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                        + "       ,TransactionType"
                        + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
                        + "       ,1                                                AS StuRefNum"
                        + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                        + " FROM " + CashTableName + ""
                        + " WHERE TransactionType       IN (103,105,203,205)"
                        + "   AND IsBeenDeleted         = 0"
                        + "   AND PriceGroup            = " + price_group_id + ""
                        + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                        + "   AND AccountType           = 'Adult'"
                        + " GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType"
                        + ";";

                        // Runs the grouped cash detail query for the current building.
                        dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                        // Adds this building's cash detail figures to the shared items table.
                        dt_temp_detail_items.Merge(dtq2);
                    }
                }

                #endregion
            }
            else
            {
                //**********************
                // STUDENTS ONLY
                //**********************

                #region STUDENTS ONLY

                sqlCommand = ""
                + "SELECT  DATE(t.TransactionDate)"
                + "                                                         AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
                + "       ,t.TransactionType"
                + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
                + "       ,SUM(t.Amount)                                    AS TotalValue"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + ""
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + "   " + SQL_grade_filter + tribe_only
                + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
                + ";";

                // Only one source feeds this branch, so the result is assigned rather than merged,
                // replacing the empty table created earlier.
                dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
                // After this assignment `dt_temp_main_items` is the query's own table.
                dt_temp_main_items = dtq;

                sqlCommand = ""
                + "SELECT  DATE(t.TransactionDate)"
                + "                                                         AS TransactionDate"
                + "       ,CAST(CONCAT(Month(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Day(t.TransactionDate)"
                + "                    ,'/'"
                + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
                + "       ,t.TransactionType"
                + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
                + "       ,s.StuRefNum"
                + "       ,CONCAT( s.LastName"
                + "               ,', '"
                + "               ,s.FirstName"
                + "               ,' '"
                + "               ,IFNULL( s.MiddleName, '')"
                + "              )                                          AS StudentName"
                + " FROM " + SL_TableName + " t"
                + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
                + " WHERE t.TransactionType    IN (103,105,203,205)"
                + "   AND t.IsBeenDeleted      = 0"
                + "   AND t.PriceGroup         = " + price_group_id + ""
                + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                + "   " + SQL_grade_filter + tribe_only
                + " GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType"
                + ";";

                // Per-student grouped counts under the grade and `tribe_only` filters used for the
                // keys in this branch.
                dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
                // Replaces the empty detail items table with the query result.
                dt_temp_detail_items = dtq2;

                #endregion
            }
        }
        else if (building == -1)
        {
            #region //***** WAIT LIST BUILDING ONLY

            //**********************
            // CASH ACCOUNTS ONLY
            //**********************

            #region CASH ACCOUNTS

            short numOfBldgs = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            // Cash-only figures for every building index, mirroring the -1 key phase.
            for (int i = 0; i < numOfBldgs; i++)
            {
                // The base name is refreshed each pass so prefixes do not accumulate.
                CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                // Same three-digit padding of the licensed building number.
                BldgNum = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                CashTableName = BldgNum + "_" + CashTableName;

                // Indexes whose building number pads to "000" are skipped, as in the key phase.
                if (BldgNum != "000")
                {
                    // Per-day, per-type count and sum for this building's cash table.
                    sqlCommand = ""
                    + "SELECT  DATE(TransactionDate)"
                    + "                                                         AS TransactionDate"
                    + "       ,CAST(CONCAT(Month(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Day(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                    + "       ,TransactionType"
                    + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
                    + "       ,SUM(Amount)                                      AS TotalValue"
                    + " FROM " + CashTableName + ""
                    + " WHERE TransactionType       IN (103,105,203,205)"
                    + "   AND IsBeenDeleted         = 0"
                    + "   AND PriceGroup            = " + price_group_id + ""
                    + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                    + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
                    + ";";

                    // Runs the grouped cash main query for the current building.
                    dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                    // Appends the rows, so several buildings can each contribute rows for one date
                    // and type.
                    dt_temp_main_items.Merge(dtq);


                    // Detail counts split into StuRefNum 0 for Student and 1 for Adult account
                    // types, matching the keys built for the -1 branch.
                    sqlCommand = ""
                    + "SELECT  DATE(TransactionDate)"
                    + "                                                         AS TransactionDate"
                    + "       ,CAST(CONCAT(Month(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Day(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                    + "       ,TransactionType"
                    + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
                    + "       ,0                                                AS StuRefNum"
                    + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                    + " FROM " + CashTableName + ""
                    + " WHERE TransactionType       IN (103,105,203,205)"
                    + "   AND IsBeenDeleted         = 0"
                    + "   AND PriceGroup            = " + price_group_id + ""
                    + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                    + "   AND AccountType           = 'Student'"
                    + " GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType"
                    + " UNION"
                    + " SELECT  DATE(TransactionDate)"
                    + "                                                         AS TransactionDate"
                    + "       ,CAST(CONCAT(Month(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Day(TransactionDate)"
                    + "                    ,'/'"
                    + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
                    + "       ,TransactionType"
                    + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
                    + "       ,1                                                AS StuRefNum"
                    + "       ,CONCAT('Cash Account - ' , AccountType)          AS StudentName"
                    + " FROM " + CashTableName + ""
                    + " WHERE TransactionType       IN (103,105,203,205)"
                    + "   AND IsBeenDeleted         = 0"
                    + "   AND PriceGroup            = " + price_group_id + ""
                    + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
                    + "   AND AccountType           = 'Adult'"
                    + " GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType"
                    + ";";

                    // Runs the grouped cash detail query for the current building.
                    dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

                    // Adds this building's cash detail counts to the shared items table.
                    dt_temp_detail_items.Merge(dtq2);
                }
            }

            #endregion

            #endregion
        }
        else if (UseCashAccountAndAdults == true)
        {
            #region //***** UseCashAccountAndAdults == true

            //**********************
            // STUDENTS + CASH ACCOUNTS
            //**********************

            #region STUDENTS + CASH ACCOUNTS

            sqlCommand = ""
            + "SELECT  DATE(t.TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
            + "       ,t.TransactionType"
            + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
            + "       ,SUM(t.Amount)                                    AS TotalValue"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType    IN (103,105,203,205) "
            + "   AND t.IsBeenDeleted      = 0"
            + "   AND t.PriceGroup         = " + price_group_id + ""
            + "   AND s.DbBuildingnumber   = " + building + " " + tribe_only 
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
            + ";";

            // Student figures for the selected building, restricted by `DbBuildingnumber` and
            // `tribe_only`.
            dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Merged so the cash table figures below can join them.
            dt_temp_main_items.Merge(dtq);

            #endregion

            #region CASH ACCOUNTS (SELECTED BUILDING)

            // The cash table for the selected building is named from the argument, as in the key
            // phase.
            CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            // Building 7 again maps to the 007_ prefixed table.
            CashTableName = building.ToString().PadLeft(3, '0') + "_" + CashTableName;

            // Grouped count and sum per day and type from the selected building's cash table.
            sqlCommand = ""
            + "SELECT  DATE(TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(TransactionDate)) AS CHAR)     AS TransactionDateString"
            + "       ,TransactionType"
            + "       ,COUNT(AutoSequenceID)                            AS TotalUnits"
            + "       ,SUM(Amount)                                      AS TotalValue"
            + " FROM " + CashTableName + ""
            + " WHERE TransactionType       IN (103,105,203,205)"
            + "   AND IsBeenDeleted         = 0"
            + "   AND PriceGroup            = " + price_group_id + ""
            + "   AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
            + ";";

            // Runs the grouped cash main query for the selected building.
            dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // For one date and type there can now be a student row and a cash row. Both are added
            // into the same day's totals.
            dt_temp_main_items.Merge(dtq);


            // Per-student grouped counts for the selected building. The detail items in this
            // branch are read from this student query.
            sqlCommand = ""
            + "SELECT  DATE(t.TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
            + "       ,t.TransactionType"
            + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
            + "       ,s.StuRefNum"
            + "       ,CONCAT( s.LastName"
            + "               ,', '"
            + "               ,s.FirstName"
            + "               ,' '"
            + "               ,IFNULL( s.MiddleName, '')"
            + "              )                                          AS StudentName"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType  IN (103,105,203,205)"
            + "   AND t.IsBeenDeleted    = 0"
            + "   AND t.PriceGroup       = " + price_group_id + ""
            + "   AND s.DbBuildingnumber = " + building + " " + tribe_only
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + " GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType"
            + ";";

            // Runs the per-student detail query for the selected building.
            dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);

            // Merged into the empty detail items table, which then takes this result's schema.
            dt_temp_detail_items.Merge(dtq2);

            #endregion

            #endregion
        }
        else
        {
            #region //***** SELECTED BUILDING - STUDENTS ONLY

            //**********************
            // STUDENTS ONLY
            //**********************

            #region STUDENTS ONLY

            sqlCommand = ""
            + "SELECT  DATE(t.TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
            + "       ,t.TransactionType"
            + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
            + "       ,SUM(t.Amount)                                    AS TotalValue"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType    IN (103,105,203,205) "
            + "   AND t.IsBeenDeleted      = 0"
            + "   AND t.PriceGroup         = " + price_group_id + ""
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + "   " + SQL_grade_filter + tribe_only
            + "   AND s.DbBuildingnumber   = " + building + ""
            + " GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType"
            + ";";

            // Students-only figures for one building, using the same filters as this branch's key
            // queries.
            dtq = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
            // Assigned directly because this branch has a single source.
            dt_temp_main_items = dtq;


            // Per-student counts for the selected building under the same filters.
            sqlCommand = ""
            + "SELECT  DATE(t.TransactionDate)"
            + "                                                         AS TransactionDate"
            + "       ,CAST(CONCAT(Month(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Day(t.TransactionDate)"
            + "                    ,'/'"
            + "                    ,Year(t.TransactionDate)) AS CHAR)   AS TransactionDateString"
            + "       ,t.TransactionType"
            + "       ,COUNT(t.AutoSequenceID)                          AS TotalUnits"
            + "       ,s.StuRefNum"
            + "       ,CONCAT( s.LastName"
            + "               ,', '"
            + "               ,s.FirstName"
            + "               ,' '"
            + "               ,IFNULL( s.MiddleName, '')"
            + "              )                                          AS StudentName"
            + " FROM " + SL_TableName + " t"
            + " JOIN " + TableName + " s   ON t.StuRefNum = s.StuRefNum"
            + " WHERE t.TransactionType    IN (103,105,203,205) "
            + "   AND t.IsBeenDeleted      = 0"
            + "   AND t.PriceGroup         = " + price_group_id + ""
            + "   AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "'"
            + "   " + SQL_grade_filter + tribe_only
            + "   AND s.DbBuildingnumber   = " + building + ""
            + " GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType"
            + ";";

            // Runs the per-student detail query.
            dtq2 = DataAccess.RunSqlQuerywithDataTable(sqlCommand);
            // Replaces the empty detail items table with this result.
            dt_temp_detail_items = dtq2;

            #endregion

            #endregion
        }


        #endregion

        #region GET UNITS / VALUES

        // When no figures came back, this block is skipped and every prepared main row keeps its
        // zeros, including subtotals and totals.
        if (dt_temp_main_items.Rows.Count > 0)
        {
            // The loop runs over `WorkingDT1`, not `dt_temp_main`, and writes to
            // `dt_temp_main.Rows[i]`. This works only because both tables were built in the same
            // order with the same row count.
            for (int i = 0; i < WorkingDT1.Rows.Count; i++)
            {
                string whereClause;

                string temp_DateStr = WorkingDT1.Rows[i]["TransactionDateString"].ToString();


                // The filter compares text to text, for example TransactionDateString =
                // '4/8/2016'. The date string contains only digits and slashes, so the single
                // quotes are never broken.
                whereClause = "TransactionDateString = '";
                whereClause += temp_DateStr + "' ";
                // Returns every figure row for that day across all sources and types. The switch
                // below routes each one to its column.
                DataRow[] drs = dt_temp_main_items.Select(whereClause);

                foreach (DataRow dtr1 in drs)
                {
                    // The type decides which pair of unit and value columns receives the figures.
                    int TransactionType = Convert.ToInt32(dtr1["TransactionType"]);

                    int TotalUnits = Convert.ToInt32(dtr1["TotalUnits"]);
                    // Divides the summed `Amount` by 100 and flips its sign. A sum of -250 becomes
                    // 2.50, and a sum of 300 becomes -3.00.
                    double TotalValue = (Convert.ToDouble(dtr1["TotalValue"])) / 100 * -1;

                    // Only the four types selected by the queries are handled. Any other type
                    // would be skipped silently.
                    switch (TransactionType)
                    {
                        case 103: //BREAK STUDENT
                            // Adds to the existing count instead of overwriting it. If the student
                            // table reports 4 student lunches for a day and one cash table reports
                            // 1, the pattern here gives 5 in total.
                            dt_temp_main.Rows[i]["StudentBreakfastUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["StudentBreakfastUnits"]) + TotalUnits;
                            dt_temp_main.Rows[i]["StudentBreakfastValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["StudentBreakfastValue"]) + TotalValue;
                            break;

                        case 105: //BREAK ADULT
                            // Adds this item row's adult breakfast count and value to the day's
                            // running figures.
                            dt_temp_main.Rows[i]["AdultBreakfastUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["AdultBreakfastUnits"]) + TotalUnits;
                            dt_temp_main.Rows[i]["AdultBreakfastValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["AdultBreakfastValue"]) + TotalValue;
                            break;

                        case 203: //LUNCH STUDENT
                            // Adds this item row's student lunch count and value to the day's
                            // running figures.
                            dt_temp_main.Rows[i]["StudentLunchUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["StudentLunchUnits"]) + TotalUnits;
                            dt_temp_main.Rows[i]["StudentLunchValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["StudentLunchValue"]) + TotalValue;
                            break;

                        case 205: //LUNCH ADULT
                            // Adds this item row's adult lunch count and value to the day's
                            // running figures.
                            dt_temp_main.Rows[i]["AdultLunchUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["AdultLunchUnits"]) + TotalUnits;
                            dt_temp_main.Rows[i]["AdultLunchValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["AdultLunchValue"]) + TotalValue;
                            break;
                    }
                }


                // Computed only after all item rows for the day are added. For 2 student and 3
                // adult breakfasts this gives 5.
                dt_temp_main.Rows[i]["BreakfastSubtotalUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["StudentBreakfastUnits"])
                                                                + Convert.ToInt32(dt_temp_main.Rows[i]["AdultBreakfastUnits"]);

                // Breakfast value subtotal, which is the student value plus the adult value.
                dt_temp_main.Rows[i]["BreakfastSubtotalValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["StudentBreakfastValue"])
                                                                + Convert.ToDouble(dt_temp_main.Rows[i]["AdultBreakfastValue"]);

                // Lunch unit subtotal, calculated the same way from the two lunch unit columns.
                dt_temp_main.Rows[i]["LunchSubtotalUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["StudentLunchUnits"])
                                                                + Convert.ToInt32(dt_temp_main.Rows[i]["AdultLunchUnits"]);

                // Lunch value subtotal, which is the student lunch value plus the adult lunch
                // value.
                dt_temp_main.Rows[i]["LunchSubtotalValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["StudentLunchValue"])
                                                                + Convert.ToDouble(dt_temp_main.Rows[i]["AdultLunchValue"]);


                // The grand total adds the four base columns directly, which equals the breakfast
                // subtotal plus the lunch subtotal. For example, 5 breakfasts and 7 lunches give
                // 12.
                dt_temp_main.Rows[i]["TotalUnits"] = Convert.ToInt32(dt_temp_main.Rows[i]["StudentBreakfastUnits"])
                            + Convert.ToInt32(dt_temp_main.Rows[i]["AdultBreakfastUnits"])
                            + Convert.ToInt32(dt_temp_main.Rows[i]["StudentLunchUnits"])
                            + Convert.ToInt32(dt_temp_main.Rows[i]["AdultLunchUnits"]);

                // Value grand total across both meals and both audiences.
                dt_temp_main.Rows[i]["TotalValue"] = Convert.ToDouble(dt_temp_main.Rows[i]["StudentBreakfastValue"])
                            + Convert.ToDouble(dt_temp_main.Rows[i]["AdultBreakfastValue"])
                            + Convert.ToDouble(dt_temp_main.Rows[i]["StudentLunchValue"])
                            + Convert.ToDouble(dt_temp_main.Rows[i]["AdultLunchValue"]);
            }
        }

        // When no detail figures exist, the prepared detail rows keep zero counts and no name.
        if (dt_temp_detail_items.Rows.Count > 0)
        {
            // Walks `WorkingDT2` by index and writes `dt_temp_detail.Rows[i]`, relying on the same
            // one-to-one row order set up when the detail rows were created.
            for (int i = 0; i < WorkingDT2.Rows.Count; i++)
            {
                string whereClause;

                string temp_DateStr = WorkingDT2.Rows[i]["TransactionDateString"].ToString();
                // The value is converted to Int64 so the filter can compare it as a number,
                // matching both 15-digit student numbers and the cash constants 0 and 1.
                long temp_RefNum = Convert.ToInt64(WorkingDT2.Rows[i]["StuRefNum"]);


                whereClause = "TransactionDateString = '";
                // Produces, for example, TransactionDateString = '4/8/2016' AND StuRefNum = 0,
                // which selects the Student cash-account figures of every building for that day.
                whereClause += temp_DateStr + "' "
                            + "AND StuRefNum = " + temp_RefNum.ToString();

                // Returns one row per transaction type, and for cash keys one per building as
                // well. Each row's count is added in.
                DataRow[] drs = dt_temp_detail_items.Select(whereClause);

                foreach (DataRow dtr1 in drs)
                {
                    int TransactionType = Convert.ToInt32(dtr1["TransactionType"]);

                    int TotalUnits = Convert.ToInt32(dtr1["TotalUnits"]);

                    // Each matching item row writes its name. The rows for one key carry the same
                    // name in practice, so the last write leaves that name.
                    string StudentName = Convert.ToString(dtr1["StudentName"]);
                    dt_temp_detail.Rows[i]["StudentName"] = StudentName;


                    // The detail table tracks counts only, so each case adds units without a
                    // value.
                    switch (TransactionType)
                    {
                        case 103: //BREAK STUDENT
                            // Adds this item row's student breakfast count to the detail row.
                            dt_temp_detail.Rows[i]["StudentBreakfastUnits"] = Convert.ToInt32(dt_temp_detail.Rows[i]["StudentBreakfastUnits"]) + TotalUnits;
                            break;

                        case 105: //BREAK ADULT
                            // Adds this item row's adult breakfast count to the detail row.
                            dt_temp_detail.Rows[i]["AdultBreakfastUnits"] = Convert.ToInt32(dt_temp_detail.Rows[i]["AdultBreakfastUnits"]) + TotalUnits;
                            break;

                        case 203: //LUNCH STUDENT
                            // Adds this item row's student lunch count to the detail row.
                            dt_temp_detail.Rows[i]["StudentLunchUnits"] = Convert.ToInt32(dt_temp_detail.Rows[i]["StudentLunchUnits"]) + TotalUnits;
                            break;

                        case 205: //LUNCH ADULT
                            // Adds this item row's adult lunch count to the detail row.
                            dt_temp_detail.Rows[i]["AdultLunchUnits"] = Convert.ToInt32(dt_temp_detail.Rows[i]["AdultLunchUnits"]) + TotalUnits;
                            break;
                    }

                }
            }

        }
        #endregion

        #region BINDING

        //****************************
        // SORTING FOR DETAIL
        //****************************

        DataView mySortedView = new DataView(dt_temp_detail);
        // `TransactionDate` is a string column here, so the sort follows the text of the dates,
        // then the names within each date.
        mySortedView.Sort = "TransactionDate, StudentName";
        // `ToTable` returns a new table in sorted order. It is done before the table is added to
        // the DataSet, because the relation must refer to the columns of the final table.
        dt_temp_detail = mySortedView.ToTable();


        //******************************
        // FINALE - MAIN & DETAIL COMBINED
        //******************************

        DataSet dsResults = new DataSet();

        // The table names "Main" and "Detail" identify the two levels inside the DataSet.
        dsResults.Tables.Add(dt_temp_main);
        dsResults.Tables[0].TableName = "Main";

        dsResults.Tables.Add(dt_temp_detail);
        // The detail table placed in the DataSet is the sorted copy.
        dsResults.Tables[1].TableName = "Detail";

        DataRelation relCustOrder;
        // Links each Main row to the Detail rows with the same date text, so a Main row's child
        // rows can be retrieved through the relation named "TransactionDate". Passing false
        // creates no constraints, so unmatched detail rows and duplicate date keys do not throw.
        relCustOrder = new DataRelation("TransactionDate",
                    dsResults.Tables[0].Columns["TransactionDate"],
                    dsResults.Tables[1].Columns["TransactionDate"],
                    false);

        // The relation must be added to the DataSet before binding, so that child-row lookups
        // through it are available while the repeater renders.
        dsResults.Relations.Add(relCustOrder);

        // The repeater is bound to the main table's default view, so it iterates days in the order
        // of the deduplicated date list.
        rpt_milk_detail.DataSource = dsResults.Tables[0].DefaultView;
        rpt_milk_detail.DataBind();

        // Printing is enabled only when at least one day was found. It is never disabled here, so
        // otherwise the button keeps its previous state.
        if (dt_temp_main.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }


        #endregion
	}

	#endregion

    


}
