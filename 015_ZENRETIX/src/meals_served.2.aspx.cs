/*
 * Builds a per-day breakfast report of units served and their value for one price group and date
 * range, and shows it on the page. It first collects the days that have matching transactions,
 * then builds one zeroed row per day. It then collects per-day, per-type counts and amount sums,
 * and adds them into those rows. The `building` argument picks the sources. Zero means every site:
 * student transactions, plus every site's cash table when `UseCashAccountAndAdults` is set. Minus
 * one means only the cash tables of every site, and any other value means one building's student
 * transactions plus, optionally, its own cash table. Grand totals are written into hidden fields,
 * and both repeaters are bound to the same daily table.
 */
using GalmeNia;
using TelmeLio;
using System;
using System.Data;
using System.Web;

public partial class meals_served : System.Web.UI.Page
{
    /// <summary>
    /// Fills `dt_breakfasts_served` with one row per transaction day, ten unit/value pairs and a
    /// per-day total, then pushes grand totals to hidden fields and binds two repeaters.
    /// `SQL_grade_filter` and `tribe_only` are pasted straight into the SQL text, so each must be
    /// empty or a complete clause starting with AND and ending in a space. For example, in the date
    /// query the text after `tribe_only` begins with ORDER BY, with no separating space.
    /// `date_from` and `date_to` land inside single quotes as BETWEEN bounds, so they must be in a
    /// form the database compares as dates.
    /// </summary>
    protected void ComputeBreakfastsServedSummary(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter, string tribe_only)
    {
        // Both summary placeholders are shown before any query runs. This happens even when no
        // days are found, in which case the repeaters end up bound to an empty table.
        ph_breakfast_summary_units.Visible = true;
        ph_breakfast_summary_value.Visible = true;

        // Table names are resolved per year by `GetAYearTablename`, so every query below reads
        // whichever year that helper picks. The transactions table is joined to the students table
        // on `StuRefNum`.
        string strStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string strStudentLunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        // The daily table has ten unit/value pairs: paid, reduced and free for the base group; the
        // same three for Alt 1 and for Alt 2; and adult paid. It also has `TotalUnits` and
        // `TotalValue` summing across all ten. Units are Int32 and values are Double. The column
        // names must match the strings used in the switch, in `Compute` and by the repeater
        // templates.
        DataTable dt_breakfasts_served = new DataTable();
        DataColumn TransactionDate = new DataColumn();
        TransactionDate.DataType = System.Type.GetType("System.String");
        TransactionDate.ColumnName = "TransactionDate";
        dt_breakfasts_served.Columns.Add(TransactionDate);

        // paid fields
        DataColumn StudentPaidUnits = new DataColumn();
        // Each unit column is Int32 so `Compute("SUM(...)")` and `Convert.ToInt32` work on it
        // directly. Each value column is Double to hold the scaled amounts built later.
        StudentPaidUnits.DataType = System.Type.GetType("System.Int32");
        StudentPaidUnits.ColumnName = "StudentPaidUnits";
        dt_breakfasts_served.Columns.Add(StudentPaidUnits);

        DataColumn StudentPaidValue = new DataColumn();
        StudentPaidValue.DataType = System.Type.GetType("System.Double");
        StudentPaidValue.ColumnName = "StudentPaidValue";
        dt_breakfasts_served.Columns.Add(StudentPaidValue);

        // Reduced
        DataColumn StudentReducedUnits = new DataColumn();
        StudentReducedUnits.DataType = System.Type.GetType("System.Int32");
        StudentReducedUnits.ColumnName = "StudentReducedUnits";
        dt_breakfasts_served.Columns.Add(StudentReducedUnits);

        DataColumn StudentReducedValue = new DataColumn();
        StudentReducedValue.DataType = System.Type.GetType("System.Double");
        StudentReducedValue.ColumnName = "StudentReducedValue";
        dt_breakfasts_served.Columns.Add(StudentReducedValue);

        // Free
        DataColumn StudentFreeUnits = new DataColumn();
        StudentFreeUnits.DataType = System.Type.GetType("System.Int32");
        StudentFreeUnits.ColumnName = "StudentFreeUnits";
        dt_breakfasts_served.Columns.Add(StudentFreeUnits);

        DataColumn StudentFreeValue = new DataColumn();
        StudentFreeValue.DataType = System.Type.GetType("System.Double");
        StudentFreeValue.ColumnName = "StudentFreeValue";
        dt_breakfasts_served.Columns.Add(StudentFreeValue);


        /*
         * Alt 1  PRICE GROUPS 
         * Paid
         * 
         */
        DataColumn StudentAlt1PaidUnits = new DataColumn();
        StudentAlt1PaidUnits.DataType = System.Type.GetType("System.Int32");
        StudentAlt1PaidUnits.ColumnName = "StudentAlt1PaidUnits";
        dt_breakfasts_served.Columns.Add(StudentAlt1PaidUnits);

        DataColumn StudentAlt1PaidValue = new DataColumn();
        StudentAlt1PaidValue.DataType = System.Type.GetType("System.Double");
        StudentAlt1PaidValue.ColumnName = "StudentAlt1PaidValue";
        dt_breakfasts_served.Columns.Add(StudentAlt1PaidValue);

        // Reduced
        DataColumn StudentAlt1ReducedUnits = new DataColumn();
        StudentAlt1ReducedUnits.DataType = System.Type.GetType("System.Int32");
        StudentAlt1ReducedUnits.ColumnName = "StudentAlt1ReducedUnits";
        dt_breakfasts_served.Columns.Add(StudentAlt1ReducedUnits);

        DataColumn StudentAlt1ReducedValue = new DataColumn();
        StudentAlt1ReducedValue.DataType = System.Type.GetType("System.Double");
        StudentAlt1ReducedValue.ColumnName = "StudentAlt1ReducedValue";
        dt_breakfasts_served.Columns.Add(StudentAlt1ReducedValue);

        // Free
        DataColumn StudentAlt1FreeUnits = new DataColumn();
        StudentAlt1FreeUnits.DataType = System.Type.GetType("System.Int32");
        StudentAlt1FreeUnits.ColumnName = "StudentAlt1FreeUnits";
        dt_breakfasts_served.Columns.Add(StudentAlt1FreeUnits);

        DataColumn StudentAlt1FreeValue = new DataColumn();
        StudentAlt1FreeValue.DataType = System.Type.GetType("System.Double");
        StudentAlt1FreeValue.ColumnName = "StudentAlt1FreeValue";
        dt_breakfasts_served.Columns.Add(StudentAlt1FreeValue);

        /*
        * Alt 2  PRICE GROUPS 
        * Paid
        * 
        */
        DataColumn StudentAlt2PaidUnits = new DataColumn();
        StudentAlt2PaidUnits.DataType = System.Type.GetType("System.Int32");
        StudentAlt2PaidUnits.ColumnName = "StudentAlt2PaidUnits";
        dt_breakfasts_served.Columns.Add(StudentAlt2PaidUnits);

        DataColumn StudentAlt2PaidValue = new DataColumn();
        StudentAlt2PaidValue.DataType = System.Type.GetType("System.Double");
        StudentAlt2PaidValue.ColumnName = "StudentAlt2PaidValue";
        dt_breakfasts_served.Columns.Add(StudentAlt2PaidValue);

        // Reduced
        DataColumn StudentAlt2ReducedUnits = new DataColumn();
        StudentAlt2ReducedUnits.DataType = System.Type.GetType("System.Int32");
        StudentAlt2ReducedUnits.ColumnName = "StudentAlt2ReducedUnits";
        dt_breakfasts_served.Columns.Add(StudentAlt2ReducedUnits);

        DataColumn StudentAlt2ReducedValue = new DataColumn();
        StudentAlt2ReducedValue.DataType = System.Type.GetType("System.Double");
        StudentAlt2ReducedValue.ColumnName = "StudentAlt2ReducedValue";
        dt_breakfasts_served.Columns.Add(StudentAlt2ReducedValue);

        // Free
        DataColumn StudentAlt2FreeUnits = new DataColumn();
        StudentAlt2FreeUnits.DataType = System.Type.GetType("System.Int32");
        StudentAlt2FreeUnits.ColumnName = "StudentAlt2FreeUnits";
        dt_breakfasts_served.Columns.Add(StudentAlt2FreeUnits);

        DataColumn StudentAlt2FreeValue = new DataColumn();
        StudentAlt2FreeValue.DataType = System.Type.GetType("System.Double");
        StudentAlt2FreeValue.ColumnName = "StudentAlt2FreeValue";
        dt_breakfasts_served.Columns.Add(StudentAlt2FreeValue);




        // Adults
        DataColumn AdultPaidUnits = new DataColumn();
        AdultPaidUnits.DataType = System.Type.GetType("System.Int32");
        AdultPaidUnits.ColumnName = "AdultPaidUnits";
        dt_breakfasts_served.Columns.Add(AdultPaidUnits);

        DataColumn AdultPaidValue = new DataColumn();
        AdultPaidValue.DataType = System.Type.GetType("System.Double");
        AdultPaidValue.ColumnName = "AdultPaidValue";
        dt_breakfasts_served.Columns.Add(AdultPaidValue);

        // Total Units/Value
        DataColumn TotalUnits = new DataColumn();
        TotalUnits.DataType = System.Type.GetType("System.Int32");
        TotalUnits.ColumnName = "TotalUnits";
        dt_breakfasts_served.Columns.Add(TotalUnits);

        DataColumn TotalValue = new DataColumn();
        TotalValue.DataType = System.Type.GetType("System.Double");
        TotalValue.ColumnName = "TotalValue";
        dt_breakfasts_served.Columns.Add(TotalValue);

        // totals
        DataTable dtbreakfasts_served_Totals = new DataTable();
        // The totals table mirrors the daily columns with a `Total` suffix. It only ever gets one
        // row, which the hidden-field code reads as `Rows[0]`.
        DataColumn field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentPaidUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentPaidValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentReducedUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentReducedValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentFreeUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentFreeValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);



        /*
        * Alt 1
        * 
        */
        field = new DataColumn();
        // Alt 1 totals keep the same paid/reduced/free, units/value order as the daily Alt 1
        // columns.
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentAlt1PaidUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentAlt1PaidValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentAlt1ReducedUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentAlt1ReducedValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentAlt1FreeUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentAlt1FreeValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        /*
        * Alt 2
        * 
        */
        field = new DataColumn();
        // Alt 2 totals follow the same layout as Alt 1.
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentAlt2PaidUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentAlt2PaidValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentAlt2ReducedUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentAlt2ReducedValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "StudentAlt2FreeUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "StudentAlt2FreeValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

    

        // Adult totals come from a single paid pair, since the daily table has no reduced or free
        // adult columns.
        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "AdultPaidUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "AdultPaidValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);


        // `TotalUnitsTotal` and `TotalValueTotal` are sums of the per-day totals, so they equal
        // the sum of all ten category totals.
        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Int32");
        field.ColumnName = "TotalUnitsTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        field = new DataColumn();
        field.DataType = System.Type.GetType("System.Double");
        field.ColumnName = "TotalValueTotal";
        dtbreakfasts_served_Totals.Columns.Add(field);

        // `Alt_CashTableName` is rebuilt from `GetAYearTablename` on every use, because each build
        // prefixes it with a site number. Reusing it without the reset would stack prefixes.
        string Alt_CashTableName = "";
        // `dt_Alt_dates` is created here but not read anywhere in this method.
        DataTable dt_Alt_dates = new DataTable();

        // `dt_dates` starts with no columns. When `Merge` is the first thing to fill it, the
        // default schema handling adds the incoming columns. Because there is no primary key, rows
        // from several sources are appended rather than matched.
        DataTable dt_dates = new DataTable();
        DataTable dt_cash_dates = new DataTable();

        // First pass collects transaction days; the same three-way branch on `building` is
        // repeated for the type totals further down. The two branches must stay in step, or a day
        // may be listed with no data, or data may fall on no listed day.
        if (building == 0) // if the selected building is the "Total of Sites" then add all the buildings!!!
        {
            // With cash and adults on, the student query here drops `SQL_grade_filter` but keeps
            // `tribe_only`. The grade filter therefore applies only on the student-only path.
            if (UseCashAccountAndAdults)
            {
                // Type codes 100–102, 104 and 106–111 are the same ten codes the switch below
                // handles, so every row fetched lands in a column. `IsBeenDeleted = 0` leaves out
                // deleted transactions. `TransactionDateString` is built as month/day/year without
                // zero padding, and that exact text is the key later used to match type rows to
                // days.
                dt_cash_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "ORDER BY DATE(TransactionDate);");
                // The student days are merged first, then each site's cash days are appended after
                // them.
                dt_dates.Merge(dt_cash_dates);

                // Get teh number of buildings...
                int numofsites = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // Loops over site indexes 0 to `numofsites - 1`, asking `Lic_Specs` for each
                // site's record by index.
                for (int i = 0; i < numofsites; i++) // add the cash
                {
                    // tableName = Get the Cash Table YEAR name...
                    Alt_CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                    // The licence number is left-padded to three digits to form the table prefix.
                    // A licence of "7" gives "007_" followed by the year cash table name. Longer
                    // numbers are not cut.
                    string CurrentLicNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    Alt_CashTableName = (CurrentLicNumber) + "_" + Alt_CashTableName;

                    // A padded licence of "000" is skipped, so no query is run for a zero licence,
                    // or for an empty one, which also pads to "000".
                    if (CurrentLicNumber != "000")
                    {
                        // Cash tables are queried on their own, without the students join, so
                        // their columns are unprefixed. Neither the grade filter nor `tribe_only`
                        // applies to them.
                        dt_cash_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + Alt_CashTableName + " " + "WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " " + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "ORDER BY DATE(TransactionDate);");
                        dt_dates.Merge(dt_cash_dates);
                    }

                }
            }
            else
            {
                // Without cash and adults, `dt_dates` is replaced outright by the single student
                // query, so nothing is merged. The grade and tribe clauses sit right after the
                // price group test and before the date range.
                dt_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + SQL_grade_filter + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "ORDER BY DATE(TransactionDate);");
            }

        }
        else if (building == -1)
        {

            // Get teh number of buildings...
            int numofsites = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // With building -1 only the cash tables of every site are read; there is no student
            // query. Otherwise the loop matches the one in the all-sites branch.
            for (int i = 0; i < numofsites; i++) // add the cash
            {
                // tableName = Get the Cash Table YEAR name...
                Alt_CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                // The same three-digit padding and "000" skip rule apply as in the all-sites loop.
                string CurrentLicNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                Alt_CashTableName = (CurrentLicNumber) + "_" + Alt_CashTableName;
                if (CurrentLicNumber != "000")
                {
                    // Every non-zero site adds its own distinct days, so the same day can appear
                    // once per site until the de-duplication below.
                    dt_cash_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + Alt_CashTableName + " " + "WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " " + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "ORDER BY DATE(TransactionDate);");
                    dt_dates.Merge(dt_cash_dates);
                }

            }

        }
        else
        {
            // For one building, the student rows are limited by `s.DbBuildingnumber`. With cash
            // on, the building's own cash table is read as well.
            if (UseCashAccountAndAdults)
            {
                // This query also skips `SQL_grade_filter` but keeps `tribe_only`, the same as the
                // all-sites cash path.
                dt_cash_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + "AND s.DbBuildingnumber = " + building + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "ORDER BY DATE(t.TransactionDate);");
                dt_dates.Merge(dt_cash_dates);
                Alt_CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // Here the prefix comes from the `building` number itself, not from a licence
                // record. Building 12 gives "012_" before the year cash table name. The "000"
                // check is not used on this path.
                Alt_CashTableName = building.ToString().PadLeft(3, '0') + "_" + Alt_CashTableName; // for a particular building

                // The building's cash days are appended after its student days, so a day present
                // in both appears twice in `dt_dates` at this point.
                dt_cash_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + Alt_CashTableName + " " + "WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " " + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "ORDER BY DATE(TransactionDate);");
                dt_dates.Merge(dt_cash_dates);
            }
            else
            {
                // In the student-only single-building query, the grade and tribe clauses come
                // before the building test. Both must therefore end with a space so the following
                // AND stays separate.
                dt_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber = " + building + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "ORDER BY DATE(t.TransactionDate);");
            }

        }

        // The merged list is passed to `SelectDistinct` on the two columns used later. Each source
        // query sorts only its own rows, and `Merge` appends source after source. Row positions in
        // the returned table become the row positions in `dt_breakfasts_served`.
        dt_dates = Common_thread_safe.SelectDistinct(dt_dates.DefaultView.ToTable(), new string[] { "TransactionDate", "TransactionDateString" });
        // With no days, no daily rows are made and the repeaters bind to an empty table later.
        if (dt_dates.Rows.Count > 0)
        {
            for (int i = 0; i < dt_dates.Rows.Count; i++)
            {
                // One daily row is added per `dt_dates` row in the same order. So
                // `dt_breakfasts_served.Rows[i]` and `dt_dates.Rows[i]` describe the same day, and
                // the accumulation loop relies on this.
                DataRow row = dt_breakfasts_served.NewRow();
                // The stored date is the `ToString()` of whatever the provider returns for
                // `DATE(...)`, so its shown form follows the server culture. Matching uses the
                // separate `TransactionDateString` instead.
                row["TransactionDate"] = dt_dates.Rows[i]["TransactionDate"].ToString();

                row["StudentPaidUnits"] = 0;
                row["StudentPaidValue"] = 0.0;

                row["StudentReducedUnits"] = 0;
                row["StudentReducedValue"] = 0.0;

                row["StudentFreeUnits"] = 0;
                row["StudentFreeValue"] = 0.0;

                /*
             *  ALT 1 PRICE GROUPS 
             * 
             */

                row["StudentAlt1PaidUnits"] = 0;
                // Alt 1 columns start at zero too, so a day with no Alt 1 sales still shows 0
                // instead of an empty cell.
                row["StudentAlt1PaidValue"] = 0.0;

                row["StudentAlt1ReducedUnits"] = 0;
                row["StudentAlt1ReducedValue"] = 0.0;

                row["StudentAlt1FreeUnits"] = 0;
                row["StudentAlt1FreeValue"] = 0.0;



                /*
           *  ALT 2 PRICE GROUPS 
           * 
           */

                row["StudentAlt2PaidUnits"] = 0;
                // Alt 2 columns are zeroed for the same reason.
                row["StudentAlt2PaidValue"] = 0.0;

                row["StudentAlt2ReducedUnits"] = 0;
                row["StudentAlt2ReducedValue"] = 0.0;

                row["StudentAlt2FreeUnits"] = 0;
                row["StudentAlt2FreeValue"] = 0.0;



                // Adults
                row["AdultPaidUnits"] = 0;
                // Adult columns start at zero, which matters on paths where adult type 104 never
                // comes back.
                row["AdultPaidValue"] = 0.0;

                // Totals
                row["TotalUnits"] = 0;
                // Per-day totals start at zero and are overwritten once the type rows for the day
                // have been added in.
                row["TotalValue"] = 0.0;

                // Rows are added one at a time inside the loop, so their index matches the loop
                // counter `i`.
                dt_breakfasts_served.Rows.Add(row);

            }
        }


        // The second pass fetches, for each source, one row per day and type with a count of
        // transactions and a sum of `Amount`. The source choice copies the day query branch by
        // branch.
        DataTable dt_transaction_types = new DataTable();
        DataTable dt_cash_types = new DataTable();

        // The sources must match those used for `dt_dates`. A type row whose day string is missing
        // from `dt_dates` is never read.
        if (building == 0) // if the selected building is the "Total of Sites" then add all the buildings!!!
        {
            if (UseCashAccountAndAdults)
            {
                // Grouping by day string and type means one source can give at most one row per
                // day per type. Several sources can give several rows for the same day and type,
                // which is why the switch adds rather than assigns.
                dt_cash_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                // Student type rows are appended first; cash rows for each site follow in site
                // order.
                dt_transaction_types.Merge(dt_cash_types);

                // Get teh number of buildings...
                int numofsites = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // The site loop and its "000" skip match the day pass, so the cash tables read
                // here are the same ones whose days were collected.
                for (int i = 0; i < numofsites; i++) // add the cash
                {

                    // tableName = Get the Cash Table YEAR name...
                    Alt_CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                    // The licence is padded to three digits exactly as in the day pass, and the
                    // prefix is rebuilt from a fresh year name each time.
                    string CurrentLicNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    Alt_CashTableName = (CurrentLicNumber) + "_" + Alt_CashTableName;
                    // Sites whose padded licence is "000" add no type rows, just as they added no
                    // days.
                    if (CurrentLicNumber != "000")
                    {
                        // Each site's counts and sums are merged into `dt_transaction_types` with
                        // no key, so rows for the same day and type from different sites stay
                        // separate.
                        dt_cash_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , COUNT(AutoSequenceID) AS TotalUnits , SUM(Amount) AS TotalValue " + " " + "FROM " + Alt_CashTableName + " " + "WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " " + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                        dt_transaction_types.Merge(dt_cash_types);
                    }

                }
            }
            else
            {
                // In the student-only all-sites case the result replaces `dt_transaction_types`.
                // Here the grade and tribe clauses come after the date range and right before
                // GROUP BY.
                dt_transaction_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + SQL_grade_filter + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
            }
        }
        else if (building == -1)
        {

            // Get teh number of buildings...
            int numofsites = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Building -1 reads only the cash tables here too, matching the day pass.
            for (int i = 0; i < numofsites; i++) // add the cash
            {

                // tableName = Get the Cash Table YEAR name...
                Alt_CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");

                // Same three-digit licence prefix and "000" rule as everywhere else.
                string CurrentLicNumber = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                Alt_CashTableName = (CurrentLicNumber) + "_" + Alt_CashTableName;
                if (CurrentLicNumber != "000")
                {
                    // Each site contributes its own per-day, per-type counts and amount sums.
                    dt_cash_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , COUNT(AutoSequenceID) AS TotalUnits , SUM(Amount) AS TotalValue " + " " + "FROM " + Alt_CashTableName + " " + "WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " " + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                    dt_transaction_types.Merge(dt_cash_types);

                }

            }
        }
        else
        {
            if (UseCashAccountAndAdults)
            {
                // The single building's student rows are filtered by `s.DbBuildingnumber`, with
                // `tribe_only` but without the grade filter, as in the day pass.
                dt_cash_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + "AND s.DbBuildingnumber = " + building + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                dt_transaction_types.Merge(dt_cash_types);


                // The year cash name is fetched again because `Alt_CashTableName` still holds the
                // prefixed name from the day pass.
                Alt_CashTableName = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The prefix comes from the building number, padded to three digits, so it names
                // the same cash table the day pass read.
                Alt_CashTableName = building.ToString().PadLeft(3, '0') + "_" + Alt_CashTableName; // for a particular building

                // The building's cash counts are appended after its student counts. On a shared
                // day and type the two rows are added together by the switch.
                dt_cash_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , COUNT(AutoSequenceID) AS TotalUnits , SUM(Amount) AS TotalValue " + " " + "FROM " + Alt_CashTableName + " " + "WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " " + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                dt_transaction_types.Merge(dt_cash_types);
            }
            else
            {
                // In the student-only single-building query, the grade and tribe clauses come
                // before the building test and the date range.
                dt_transaction_types = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue " + " " + "FROM " + strStudentLunchTransactionsTable + " t JOIN " + strStudentsTable + " s " + " " + "ON t.StuRefNum = s.StuRefNum " + " " + "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber = " + building + " " + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
            }
        }

        // When no type rows come back, the daily rows stay zeroed, no totals row is built and the
        // hidden fields keep their previous values.
        if (dt_transaction_types.Rows.Count > 0)
        {
            // Walks days by index, so the writes into `dt_breakfasts_served.Rows[i]` hit the row
            // built for the same `dt_dates` row.
            for (int i = 0; i < dt_dates.Rows.Count; i++) // for all the types of date
            {
                // The string day key is used because it is the text column both passes build the
                // same way.
                string transaction_date_string = dt_dates.Rows[i]["TransactionDateString"].ToString();

                // This builds a `DataTable.Select` filter with the day string in single quotes.
                // For the month/day/year digits produced by the query, the quote never needs
                // escaping.
                string filter = "TransactionDateString = '" + transaction_date_string + "' " + "";

                // `Select` returns every type row for this day from every source. Without a sort
                // argument, their order does not change the sums.
                foreach (DataRow row2 in dt_transaction_types.Select(filter))
                {
                    // get the transaction type...
                    int transaction_type = Convert.ToInt32(row2["TransactionType"]);
                    // `TotalUnits` is the query's `COUNT(AutoSequenceID)`, the number of non-null
                    // transaction ids in the group.
                    int total_units = Convert.ToInt32(row2["TotalUnits"]);
                    // The summed `Amount` is divided by 100 and its sign flipped. A summed Amount
                    // of -450 becomes 4.5, and a positive sum would come out negative.
                    double total_value = (Convert.ToDouble(row2["TotalValue"]) / 100.0) * -1.0;

                    // Each of the ten fetched type codes has a case. The count and value for the
                    // day are added into that category's columns, so rows from several sources
                    // pile up.
                    switch (transaction_type)
                    {
                        // Code 100 goes to the base paid columns. With student rows of 20 units /
                        // 50.0 and cash rows of 3 / 7.5, the day ends at 23 and 57.5.
                        case 100: // full price:
                            dt_breakfasts_served.Rows[i]["StudentPaidUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentPaidUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentPaidValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentPaidValue"]) + total_value;
                            break;
                        // Code 101 goes to the base reduced columns, added the same way.
                        case 101: // reduced
                            dt_breakfasts_served.Rows[i]["StudentReducedUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentReducedUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentReducedValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentReducedValue"]) + total_value;
                            break;
                        // Code 102 goes to the base free columns.
                        case 102: // Free
                            dt_breakfasts_served.Rows[i]["StudentFreeUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentFreeUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentFreeValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentFreeValue"]) + total_value;
                            break;
                        // Code 104 is the only one that fills the adult columns.
                        case 104 : // Adults
                            dt_breakfasts_served.Rows[i]["AdultPaidUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["AdultPaidUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["AdultPaidValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["AdultPaidValue"]) + total_value;
                            break;
                        /*
                         *  ALT 1 PRICE GROUPS 
                         * 
                         */
                        case 106:
                            // Code 106 goes to the Alt 1 paid columns; 107 and 108 fill Alt 1
                            // reduced and free.
                            dt_breakfasts_served.Rows[i]["StudentAlt1PaidUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt1PaidUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentAlt1PaidValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt1PaidValue"]) + total_value;
                            break;
                        case 107: // reduced
                            dt_breakfasts_served.Rows[i]["StudentAlt1ReducedUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt1ReducedUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentAlt1ReducedValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt1ReducedValue"]) + total_value;
                            break;
                        case 108: // Free
                            dt_breakfasts_served.Rows[i]["StudentAlt1FreeUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt1FreeUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentAlt1FreeValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt1FreeValue"]) + total_value;
                            break;

                        /*
                         *  ALT 2 PRICE GROUPS 
                         * 
                         */
                        case 109:
                            // Code 109 goes to the Alt 2 paid columns; 110 and 111 fill Alt 2
                            // reduced and free.
                            dt_breakfasts_served.Rows[i]["StudentAlt2PaidUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt2PaidUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentAlt2PaidValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt2PaidValue"]) + total_value;
                            break;
                        case 110: // reduced
                            dt_breakfasts_served.Rows[i]["StudentAlt2ReducedUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt2ReducedUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentAlt2ReducedValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt2ReducedValue"]) + total_value;
                            break;
                        case 111: // Free
                            dt_breakfasts_served.Rows[i]["StudentAlt2FreeUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt2FreeUnits"]) + total_units;
                            dt_breakfasts_served.Rows[i]["StudentAlt2FreeValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt2FreeValue"]) + total_value;
                            break;
                    } 
                }

                // Runs after every type row for the day has been added. The day's units are the
                // sum of all ten unit columns, e.g. 23 paid + 4 reduced + 10 free + 2 adult = 39
                // when the Alt columns are zero.
                dt_breakfasts_served.Rows[i]["TotalUnits"] = Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentPaidUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentReducedUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentFreeUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt1PaidUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt1ReducedUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt1FreeUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt2PaidUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt2ReducedUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["StudentAlt2FreeUnits"]) +
                                                             Convert.ToInt32(dt_breakfasts_served.Rows[i]["AdultPaidUnits"]);

                // The day's value is the sum of the ten value columns, built the same way as the
                // unit total. Free and reduced values count toward it as they were scaled.
                dt_breakfasts_served.Rows[i]["TotalValue"] = Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentPaidValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentReducedValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentFreeValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt1PaidValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt1ReducedValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt1FreeValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt2PaidValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt2ReducedValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["StudentAlt2FreeValue"]) +
                                                             Convert.ToDouble(dt_breakfasts_served.Rows[i]["AdultPaidValue"]);
            }

            // The totals row is built only when there is at least one day. With rows present,
            // every `SUM` below has numbers to add, since no column was left DBNull.
            if (dt_breakfasts_served.Rows.Count > 0)
            {
                // Only one totals row is made, and the hidden-field code reads it back as
                // `Rows[0]`.
                DataRow breakfasts_served_Totals_row = dtbreakfasts_served_Totals.NewRow();

                // The six Alt unit totals are computed once into locals. They feed both the
                // combined Alt count and the matching cells of the totals row.
                int StudentAlt1PaidUnitsTotal = Convert.ToInt32(dt_breakfasts_served.Compute("SUM(StudentAlt1PaidUnits)", ""));
                int StudentAlt1ReducedUnitsTotal = Convert.ToInt32(dt_breakfasts_served.Compute("SUM(StudentAlt1ReducedUnits)", ""));
                int StudentAlt1FreeUnitsTotal = Convert.ToInt32(dt_breakfasts_served.Compute("SUM(StudentAlt1FreeUnits)", ""));
                int StudentAlt2PaidUnitsTotal = Convert.ToInt32(dt_breakfasts_served.Compute("SUM(StudentAlt2PaidUnits)", ""));
                int StudentAlt2ReducedUnitsTotal = Convert.ToInt32(dt_breakfasts_served.Compute("SUM(StudentAlt2ReducedUnits)", ""));
                int StudentAlt2FreeUnitsTotal = Convert.ToInt32(dt_breakfasts_served.Compute("SUM(StudentAlt2FreeUnits)", ""));
                // The combined Alt count adds the six Alt unit totals. With Alt 1 paid 5 and Alt 2
                // free 3 and the rest zero, it is 8.
                int alt_units = StudentAlt1PaidUnitsTotal + StudentAlt1ReducedUnitsTotal + StudentAlt1FreeUnitsTotal + StudentAlt2PaidUnitsTotal + StudentAlt2ReducedUnitsTotal + StudentAlt2FreeUnitsTotal;
                // Only this hidden field carries the combined Alt figure; the base and adult
                // categories are not summed this way.
                hdn_total_alt_units_breakfast_summary.Value = alt_units.ToString();
                // Each `Compute` call with an empty filter sums the named column over every daily
                // row.
                breakfasts_served_Totals_row["StudentPaidUnitsTotal"] = dt_breakfasts_served.Compute("SUM(StudentPaidUnits)", "");
                breakfasts_served_Totals_row["StudentPaidValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentPaidValue)", "");
                breakfasts_served_Totals_row["StudentReducedUnitsTotal"] = dt_breakfasts_served.Compute("SUM(StudentReducedUnits)", "");
                breakfasts_served_Totals_row["StudentReducedValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentReducedValue)", "");
                breakfasts_served_Totals_row["StudentFreeUnitsTotal"] = dt_breakfasts_served.Compute("SUM(StudentFreeUnits)", "");
                breakfasts_served_Totals_row["StudentFreeValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentFreeValue)", "");

                /*
                   *  ALT 1 PRICE GROUPS 
                   * 
                   */

                breakfasts_served_Totals_row["StudentAlt1PaidUnitsTotal"] = StudentAlt1PaidUnitsTotal;
                // Alt 1 value totals come from `Compute`, while the matching unit totals reuse the
                // locals from above.
                breakfasts_served_Totals_row["StudentAlt1PaidValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentAlt1PaidValue)", "");
                breakfasts_served_Totals_row["StudentAlt1ReducedUnitsTotal"] = StudentAlt1ReducedUnitsTotal;
                breakfasts_served_Totals_row["StudentAlt1ReducedValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentAlt1ReducedValue)", "");
                breakfasts_served_Totals_row["StudentAlt1FreeUnitsTotal"] = StudentAlt1FreeUnitsTotal;
                breakfasts_served_Totals_row["StudentAlt1FreeValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentAlt1FreeValue)", "");

                // Alt 2 totals are filled the same way as Alt 1.
                breakfasts_served_Totals_row["StudentAlt2PaidUnitsTotal"] = StudentAlt2PaidUnitsTotal;
                breakfasts_served_Totals_row["StudentAlt2PaidValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentAlt2PaidValue)", "");
                breakfasts_served_Totals_row["StudentAlt2ReducedUnitsTotal"] = StudentAlt2ReducedUnitsTotal;
                breakfasts_served_Totals_row["StudentAlt2ReducedValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentAlt2ReducedValue)", "");
                breakfasts_served_Totals_row["StudentAlt2FreeUnitsTotal"] = StudentAlt2FreeUnitsTotal;
                breakfasts_served_Totals_row["StudentAlt2FreeValueTotal"] = dt_breakfasts_served.Compute("SUM(StudentAlt2FreeValue)", "");

                // The grand totals are sums of the per-day `TotalUnits` and `TotalValue`, so they
                // match the category totals added together.
                breakfasts_served_Totals_row["AdultPaidUnitsTotal"] = dt_breakfasts_served.Compute("SUM(AdultPaidUnits)", "");
                breakfasts_served_Totals_row["AdultPaidValueTotal"] = dt_breakfasts_served.Compute("SUM(AdultPaidValue)", "");
                breakfasts_served_Totals_row["TotalUnitsTotal"] = dt_breakfasts_served.Compute("SUM(TotalUnits)", "");
                breakfasts_served_Totals_row["TotalValueTotal"] = dt_breakfasts_served.Compute("SUM(TotalValue)", "");
                dtbreakfasts_served_Totals.Rows.Add(breakfasts_served_Totals_row);

                // Unit totals go to hidden fields as plain integer text, with no formatting.
                hdn_StudentPaidUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentPaidUnitsTotal"].ToString();
                hdn_StudentReducedUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentReducedUnitsTotal"].ToString();
                hdn_StudentFreeUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentFreeUnitsTotal"].ToString();

                /*
                 * ALT1 Total Hidden Fields
                 */
                hdn_StudentAlt1PaidUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentAlt1PaidUnitsTotal"].ToString();
                hdn_StudentAlt1ReducedUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentAlt1ReducedUnitsTotal"].ToString();
                hdn_StudentAlt1FreeUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentAlt1FreeUnitsTotal"].ToString();

                /*
                 * ALT2 Total Hidden Fields
                 */
                hdn_StudentAlt2PaidUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentAlt2PaidUnitsTotal"].ToString();
                hdn_StudentAlt2ReducedUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentAlt2ReducedUnitsTotal"].ToString();
                hdn_StudentAlt2FreeUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["StudentAlt2FreeUnitsTotal"].ToString();


                hdn_AdultPaidUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["AdultPaidUnitsTotal"].ToString();
                hdn_TotalUnitsTotal_Breakfast.Value = dtbreakfasts_served_Totals.Rows[0]["TotalUnitsTotal"].ToString();

                // Value totals are written with two decimals in the current culture, so 57.5
                // becomes "57.50". The decimal separator depends on the server culture.
                hdn_StudentPaidValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentPaidValueTotal"]));
                hdn_StudentReducedValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentReducedValueTotal"]));
                hdn_StudentFreeValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentFreeValueTotal"]));

                /*
                 * ALT1 Total Hidden Fields
                 */
                hdn_StudentAlt1PaidValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentAlt1PaidValueTotal"]));
                hdn_StudentAlt1ReducedValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentAlt1ReducedValueTotal"]));
                hdn_StudentAlt1FreeValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentAlt1FreeValueTotal"]));

                /*
                 * ALT2 Total Hidden Fields
                 */
                hdn_StudentAlt2PaidValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentAlt2PaidValueTotal"]));
                hdn_StudentAlt2ReducedValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentAlt2ReducedValueTotal"]));
                hdn_StudentAlt2FreeValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["StudentAlt2FreeValueTotal"]));
          

                // The adult and grand value totals use the same format as the rest.
                hdn_AdultPaidValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["AdultPaidValueTotal"]));
                hdn_TotalValueTotal_Breakfast.Value = String.Format("{0:f2}", Convert.ToDouble(dtbreakfasts_served_Totals.Rows[0]["TotalValueTotal"]));

            }

        }

        // The units repeater and the value repeater share one `DataTable`, each showing its own
        // columns of the same daily rows.
        rpt_breakfast_units.DataSource = dt_breakfasts_served;
        rpt_breakfast_units.DataBind();
        // This binding runs even when the table is empty, so the value repeater is refreshed in
        // every case.
        rpt_breakfast_value.DataSource = dt_breakfasts_served;
        rpt_breakfast_value.DataBind();

        // The print button is only switched on here when at least one day exists. Nothing in this
        // method switches it off.
        if (dt_breakfasts_served.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
    }
}
