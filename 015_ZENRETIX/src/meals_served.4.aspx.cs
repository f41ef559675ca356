/*
 * Builds a per-date summary of lunch transactions for one price group and date range, then binds
 * it to two repeaters and fills hidden fields with grand totals. The method works in two passes.
 * The first pass collects the distinct transaction dates and creates one zero-filled row per date
 * in a table with one units/value column pair per lunch category. The second pass fetches counts
 * and amount sums grouped by date and transaction type, and adds each group into the matching row
 * and column pair. The data comes from the year's student transaction table joined to students,
 * from per-building cash-account tables, or from both, depending on the building selector and the
 * flag. The filled table then yields one totals row, which feeds the hidden fields.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.IO.Compression;
using Newtonsoft.Json;

using System.Drawing.Imaging;
using System.Drawing.Printing;
using Telerik.Web.UI;

using GalmeNia;
using TelmeLio;
using JMCOSv4.data_adapters;
using JMCOSv4.data_models;
using JMCOSv4.lib;
using Newtonsoft.Json.Linq;
using Telerik.Web.UI.Upload;
using MySql.Data.MySqlClient;

public partial class meals_served : System.Web.UI.Page
{
    /// <summary>
    /// Fills the lunch summary for a building selector and a price group. A building of 0 covers
    /// the branch commented "All but I.D.", -1 covers "Only I.D.", and any other value is treated
    /// as a building number. SQL_grade_filter and tribe_only are pasted into the SQL text as they
    /// are. Each one must therefore be empty, or a condition that starts with AND and ends with
    /// whitespace, because the code places the next keyword (AND, ORDER BY, GROUP BY) directly
    /// after them. The grade filter is applied only when UseCashAccountAndAdults is false.
    /// tribe_only is applied only to the student-join queries.
    /// </summary>
    protected void ComputeLunchesServedSummary(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter, string tribe_only)
    {
        // Both placeholders are shown before any data is read. They stay visible even when the
        // range has no transactions and the repeaters bind an empty table.
        ph_lunch_summary_units.Visible = true;
        ph_lunch_summary_value.Visible = true;

        // A null date stays null. C# string concatenation turns null into empty text, so the
        // BETWEEN clause then receives two empty quoted values. Non-null dates are passed through
        // the MySQL escaping helper before they are inlined into the queries below.
        date_from = date_from == null ? null : MySqlHelper.EscapeString(date_from);
        date_to = date_to == null ? null : MySqlHelper.EscapeString(date_to);

        // These are the two year-specific tables that every student-join query uses. The
        // transactions are joined to students on StuRefNum, so the building, grade and tribe
        // fragments can filter on columns of the students table, aliased s.
        string t_transactions_a = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string t_students_a = SqlTableDefinitions.GetAYearTablename("Students");

        //LUNCHES tables
        DataTable dtbl_col_lunch_units = new DataTable();
        DataColumn dcol_lunch_units = new DataColumn();
        dcol_lunch_units = new DataColumn();
        // The per-date table has a string TransactionDate, followed by units (Int32) and value
        // (Double) column pairs. These names are the keys used later by the zero-fill, the type
        // switch, the row totals and every Compute call. Renaming a column means changing all of
        // those string literals together.
        dcol_lunch_units.DataType = System.Type.GetType("System.String");
        dcol_lunch_units.ColumnName = "TransactionDate";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentPaidUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentPaidValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentReducedUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentReducedValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentFreeUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentFreeValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);

        // This is the first alternate group: paid, reduced and free pairs that the switch later
        // fills from transaction types 206, 207 and 208.
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentAlt1PaidUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentAlt1PaidValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentAlt1ReducedUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentAlt1ReducedValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentAlt1FreeUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentAlt1FreeValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);

        // This is the second alternate group: paid, reduced and free pairs that the switch later
        // fills from transaction types 209, 210 and 211.
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentAlt2PaidUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentAlt2PaidValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentAlt2ReducedUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentAlt2ReducedValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentAlt2FreeUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentAlt2FreeValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);

        // These pairs receive transaction types 204 (adult paid), 221 (student second) and 222
        // (program lunch), following the case comments in the switch.
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "AdultPaidUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "AdultPaidValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "StudentSecondUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "StudentSecondValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "ProgramLunchUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "ProgramLunchValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        
        // TotalUnits and TotalValue are not filled from the database. They are recomputed for each
        // row from the twelve category pairs after all grouped rows for that date have been added.
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units.ColumnName = "TotalUnits";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);
        dcol_lunch_units = new DataColumn();
        dcol_lunch_units.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units.ColumnName = "TotalValue";
        dtbl_col_lunch_units.Columns.Add(dcol_lunch_units);

        // The totals table mirrors the per-date layout, with each name suffixed by "Total" and
        // without a date column. It receives at most one row, and the hidden fields read that row
        // at index 0.
        DataTable dtbl_col_lunch_units_totals = new DataTable();
        DataColumn dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentPaidUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentPaidValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentReducedUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentReducedValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentFreeUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentFreeValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);

        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentAlt1PaidUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentAlt1PaidValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentAlt1ReducedUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentAlt1ReducedValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentAlt1FreeUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentAlt1FreeValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);

        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentAlt2PaidUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentAlt2PaidValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentAlt2ReducedUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentAlt2ReducedValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentAlt2FreeUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentAlt2FreeValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);

        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "AdultPaidUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "AdultPaidValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "StudentSecondUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "StudentSecondValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "ProgramLunchUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "ProgramLunchValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);

        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Int32");
        dcol_lunch_units_totals.ColumnName = "TotalUnitsTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);
        dcol_lunch_units_totals = new DataColumn();
        dcol_lunch_units_totals.DataType = System.Type.GetType("System.Double");
        dcol_lunch_units_totals.ColumnName = "TotalValueTotal";
        dtbl_col_lunch_units_totals.Columns.Add(dcol_lunch_units_totals);

        // This variable holds the per-building cash-account table name. Each time, it is rebuilt
        // from the year table name plus a three-digit building prefix and an underscore, so it
        // never carries over a value from the previous loop iteration.
        string dynamic_cash_acct_table = "";
        DataTable dtbl_pending_lunch_dates = new DataTable();
        DataTable dtbl_pending_lunch_dates_temp = new DataTable();
        // The first pass gathers only distinct dates, as both a DATE value and a month/day/year
        // string without zero padding. The string form is what the second pass uses to match its
        // grouped rows to a date.
        if( building == 0 ) // All but I.D.
        {
            if( UseCashAccountAndAdults )
            {
                // This covers student-join transactions across all buildings. With the flag set,
                // no grade filter is applied here, and tribe_only must end in whitespace because
                // ORDER BY follows it directly.
                dtbl_pending_lunch_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "ORDER BY DATE(TransactionDate);");

                // Merge appends these rows to the accumulating table. Because that table has no
                // primary key, the same date can appear several times once the cash-account
                // results are added. The SelectDistinct call after all branches collapses those
                // repeats.
                dtbl_pending_lunch_dates_temp.Merge(dtbl_pending_lunch_dates);

                // The cast unboxes the session value as a short. If the session stored it as
                // another numeric type, the cast throws InvalidCastException, and if the key is
                // missing it throws NullReferenceException, before any cash-account query runs.
                short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // Buildings are walked by index from 0 up to the session count. Each index is
                // turned into a license number through Lic_Specs, and that number becomes the
                // prefix of that building's cash-account table.
                for ( int i = 0; i < numOfZENRETIX_Buildings; i++ )
                {
                    dynamic_cash_acct_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    // The license number is left-padded with zeros to three characters. For
                    // example, "7" becomes "007", giving the table name "007_" followed by the
                    // year table name. A number that is already three or more characters long is
                    // kept as it is.
                    string temp_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    dynamic_cash_acct_table = temp_num + "_" + dynamic_cash_acct_table;
                    // A padded number of "000" is skipped, so no query is issued for that index
                    // and nothing is merged from it.
                    if( temp_num != "000" )
                    {
                        // Cash-account tables are queried on their own, with no join to students.
                        // Building, grade and tribe filters cannot apply to these rows. Only the
                        // transaction types, the deleted flag, the price group and the date range
                        // restrict them.
                        dtbl_pending_lunch_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString FROM " + dynamic_cash_acct_table + " WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ORDER BY DATE(TransactionDate);");

                        dtbl_pending_lunch_dates_temp.Merge(dtbl_pending_lunch_dates);
                    }
                }
            }
            else
            {
                // Without the flag, only the student-join query runs, and its result replaces the
                // table instead of being merged into it. This is the only first-pass variant that
                // uses SQL_grade_filter. The filter is placed before the date condition, so it
                // must end with whitespace before "AND DATE".
                dtbl_pending_lunch_dates_temp = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + SQL_grade_filter + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ORDER BY DATE(TransactionDate);");
            }
        }
        else if( building == -1 ) // Only I.D.
        {
            // The -1 selector reads only the per-building cash-account tables, using the same
            // index loop, the same "000" skip and the same merge as the building 0 branch. The
            // student transaction table is not queried here.
            short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            for ( int i = 0; i < numOfZENRETIX_Buildings; i++ )
            {
                dynamic_cash_acct_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string temp_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                dynamic_cash_acct_table = temp_num + "_" + dynamic_cash_acct_table;
                if( temp_num != "000" )
                {
                    dtbl_pending_lunch_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString FROM " + dynamic_cash_acct_table + " WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ORDER BY DATE(TransactionDate);");
                    dtbl_pending_lunch_dates_temp.Merge(dtbl_pending_lunch_dates);
                }
            }
        }
        else
        {
            if( UseCashAccountAndAdults )
            {
                // For a specific building, the student rows are limited with s.DbBuildingnumber
                // equal to the selector value. As in the building 0 branch with the flag set,
                // tribe_only is applied but the grade filter is not.
                dtbl_pending_lunch_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " AND s.DbBuildingnumber = " + building + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "ORDER BY DATE(t.TransactionDate);");
                dtbl_pending_lunch_dates_temp.Merge(dtbl_pending_lunch_dates);
                dynamic_cash_acct_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // In this branch the cash-account prefix comes directly from the building number,
                // not from a license lookup. For example, a building of 12 becomes "012_" followed
                // by the year table name. No "000" check is made here.
                dynamic_cash_acct_table = building.ToString().PadLeft(3, '0') + "_" + dynamic_cash_acct_table;

                dtbl_pending_lunch_dates = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString FROM " + dynamic_cash_acct_table + " WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ORDER BY DATE(TransactionDate);");
                dtbl_pending_lunch_dates_temp.Merge(dtbl_pending_lunch_dates);
            }
            else
            {
                // Without the flag, a single student-join query runs, filtered by grade, tribe and
                // building, and it replaces the table. No cash-account table is read in this case.
                dtbl_pending_lunch_dates_temp = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM "+ t_transactions_a + " t JOIN "+ t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber = " + building + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ORDER BY DATE(t.TransactionDate);");
            }
        }

        // All first-pass branches meet here. DefaultView.ToTable() produces a copy, which is
        // passed to Common_thread_safe.SelectDistinct keyed on both date columns. The rows of the
        // result define the date list. Their order decides the row order of the summary table and
        // of both repeaters.
        dtbl_pending_lunch_dates_temp = Common_thread_safe.SelectDistinct(dtbl_pending_lunch_dates_temp.DefaultView.ToTable(), new string[] { "TransactionDate", "TransactionDateString" });

        // One summary row is created for each date in the list, in the same order. The second pass
        // writes into the summary by position i, so the two tables must keep the same count and
        // order.
        if( dtbl_pending_lunch_dates_temp.Rows.Count > 0 )
        {
            for ( int i = 0; i < dtbl_pending_lunch_dates_temp.Rows.Count; i++ )
            {
                DataRow dr = dtbl_col_lunch_units.NewRow();
                // The date is stored as text through ToString() on whatever value the query
                // returned for DATE(...). The string form used for matching lives only in the
                // pending-dates table, not in the summary row.
                dr["TransactionDate"] = dtbl_pending_lunch_dates_temp.Rows[i]["TransactionDate"].ToString();
                dr["StudentPaidUnits"] = 0;
                dr["StudentPaidValue"] = 0.00;
                dr["StudentReducedUnits"] = 0;
                dr["StudentReducedValue"] = 0.00;
                dr["StudentFreeUnits"] = 0;
                dr["StudentFreeValue"] = 0.00;

                dr["StudentAlt1PaidUnits"] = 0;
                dr["StudentAlt1PaidValue"] = 0.00;
                dr["StudentAlt1ReducedUnits"] = 0;
                dr["StudentAlt1ReducedValue"] = 0.00;
                dr["StudentAlt1FreeUnits"] = 0;
                dr["StudentAlt1FreeValue"] = 0.00;

                dr["StudentAlt2PaidUnits"] = 0;
                dr["StudentAlt2PaidValue"] = 0.00;
                dr["StudentAlt2ReducedUnits"] = 0;
                dr["StudentAlt2ReducedValue"] = 0.00;
                dr["StudentAlt2FreeUnits"] = 0;
                dr["StudentAlt2FreeValue"] = 0.00;

                dr["AdultPaidUnits"] = 0;
                dr["AdultPaidValue"] = 0.00;
                dr["StudentSecondUnits"] = 0;
                dr["StudentSecondValue"] = 0.00;
                dr["ProgramLunchUnits"] = 0;
                dr["ProgramLunchValue"] = 0.00;
                dr["TotalUnits"] = 0;
                dr["TotalValue"] = 0.00;
                dtbl_col_lunch_units.Rows.Add(dr);
            }
        }

        // The second pass mirrors the three selector branches and their filters, but it returns
        // grouped rows: one row per date, date string and transaction type, with COUNT as units
        // and SUM(Amount) as value.
        DataTable dtbl_lunch_units = new DataTable();
        DataTable dtbl_lunch_temp = new DataTable();
        if( building == 0 ) // All but I.D.
        {
            if( UseCashAccountAndAdults )
            {
                // Student-join groups across all buildings. The cash-account groups merged in
                // below can repeat the same date and type, and the switch adds such repeats
                // together rather than overwriting them.
                dtbl_lunch_units = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

                dtbl_lunch_temp.Merge(dtbl_lunch_units);

                short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                for ( int i = 0; i < numOfZENRETIX_Buildings; i++ )
                {
                    dynamic_cash_acct_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string temp_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    dynamic_cash_acct_table = temp_num + "_" + dynamic_cash_acct_table;
                    if( temp_num != "000" )
                    {
                        // This is the per-building cash-account grouping, built and skipped
                        // exactly as in the first pass, so its dates are already in the date list.
                        // Each result is merged into dtbl_lunch_temp.
                        dtbl_lunch_units = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , COUNT(AutoSequenceID) AS TotalUnits , SUM(Amount) AS TotalValue FROM " + dynamic_cash_acct_table + " WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                        dtbl_lunch_temp.Merge(dtbl_lunch_units);
                    }
                }
            }
            else
            {
                // Without the flag, the grouped student-join result replaces dtbl_lunch_temp. Here
                // the grade and tribe fragments come after the date condition and before GROUP BY,
                // so they must end with whitespace.
                dtbl_lunch_temp = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + SQL_grade_filter + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
            }
        }
        else if( building == -1 ) // Only I.D.
        {
            short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            for ( int i = 0; i < numOfZENRETIX_Buildings; i++ )
            {
                dynamic_cash_acct_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string temp_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                dynamic_cash_acct_table = temp_num + "_" + dynamic_cash_acct_table;
                if( temp_num != "000" )
                {
                    // For the -1 selector, the grouped rows come only from cash-account tables,
                    // one merge per building whose padded license number is not "000".
                    dtbl_lunch_units = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , COUNT(AutoSequenceID) AS TotalUnits , SUM(Amount) AS TotalValue FROM " + dynamic_cash_acct_table + " WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                    dtbl_lunch_temp.Merge(dtbl_lunch_units);
                }
            }
        }
        else
        {
            if( UseCashAccountAndAdults )
            {
                // These are the building-filtered student-join groups when the flag is set.
                // Merging them first and then the cash-account groups means both sources land in
                // dtbl_lunch_temp.
                dtbl_lunch_units = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " AND s.DbBuildingnumber = " + building + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

                dtbl_lunch_temp.Merge(dtbl_lunch_units);

                dynamic_cash_acct_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                dynamic_cash_acct_table = building.ToString().PadLeft(3, '0') + "_" + dynamic_cash_acct_table;

                // These are the grouped rows from the cash-account table of the selected building,
                // named with the directly padded building number as in the first pass.
                dtbl_lunch_units = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate , CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , COUNT(AutoSequenceID) AS TotalUnits , SUM(Amount) AS TotalValue FROM " + dynamic_cash_acct_table + " WHERE TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND IsBeenDeleted = 0 AND PriceGroup = " + price_group_id + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
                dtbl_lunch_temp.Merge(dtbl_lunch_units);
            }
            else
            {
                // Without the flag, a single grouped student-join query runs, filtered by grade,
                // tribe and building, and its result replaces dtbl_lunch_temp.
                dtbl_lunch_temp = DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , COUNT(t.AutoSequenceID) AS TotalUnits , SUM(t.Amount) AS TotalValue FROM " + t_transactions_a + " t JOIN " + t_students_a + " s ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) AND t.IsBeenDeleted = 0 AND t.PriceGroup = " + price_group_id + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber = " + building + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
            }
        }

        // If no grouped rows exist, the zero rows are left as they are, the totals row is never
        // built, and every hidden total field keeps whatever value it already had.
        if( dtbl_lunch_temp.Rows.Count > 0 )
        {
            // The loop runs over the pending dates, not over the grouped rows. Index i addresses
            // both the date list and dtbl_col_lunch_units, which were filled in the same order
            // above.
            for ( int i = 0; i < dtbl_pending_lunch_dates_temp.Rows.Count; i++ )
            {
                string curr_transaction_date = dtbl_pending_lunch_dates_temp.Rows[i]["TransactionDateString"].ToString();
                // The filter compares the month/day/year string form, so it depends on both passes
                // producing the same CONCAT text for the same date. Grouped rows whose date string
                // matches no listed date are never read.
                string sql_str = "TransactionDateString = '" + curr_transaction_date + "' ";
                DataRow[] rows_by_date = dtbl_lunch_temp.Select(sql_str);
                foreach ( DataRow buy in rows_by_date )
                {
                    // For each grouped row, units is the COUNT. The value is the amount sum
                    // divided by 100 with its sign flipped. For example, a sum of -1250 becomes
                    // 12.5, while a positive sum would come out negative.
                    int type = Convert.ToInt32(buy["TransactionType"]);
                    int units = Convert.ToInt32(buy["TotalUnits"]);
                    double value = ( Convert.ToDouble(buy["TotalValue"]) / 100 ) * -1.00;

                    // Each type in the queries' IN list has a case here. Each case adds the
                    // group's units and value to the current cell, so repeated groups for the same
                    // date and type (one from each merged table) are summed. For example, 3 units
                    // at 7.50 from the student table plus 2 units at 5.00 from a cash-account
                    // table give 5 units and 12.50.
                    switch ( type )
                    {
                        case 200: // PAID COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentPaidUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentPaidUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentPaidValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentPaidValue"]) + value;
                            break;

                        case 201: // REDUCED COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentReducedUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentReducedUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentReducedValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentReducedValue"]) + value;
                            break;

                        case 202: // FREE COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentFreeUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentFreeUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentFreeValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentFreeValue"]) + value;
                            break;

                        // Type 204 is counted in the adult pair, but its units and value are still
                        // part of the row's TotalUnits and TotalValue computed below.
                        case 204: // Adult Paid COLUMN
                            dtbl_col_lunch_units.Rows[i]["AdultPaidUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["AdultPaidUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["AdultPaidValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["AdultPaidValue"]) + value;
                            break;

                        case 206: // PAID ALT 1 COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentAlt1PaidUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt1PaidUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentAlt1PaidValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt1PaidValue"]) + value;
                            break;

                        case 207: // REDUCED ALT 1 COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentAlt1ReducedUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt1ReducedUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentAlt1ReducedValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt1ReducedValue"]) + value;
                            break;

                        case 208: // FREE ALT 1 COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentAlt1FreeUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt1FreeUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentAlt1FreeValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt1FreeValue"]) + value;
                            break;

                        case 209: // PAID ALT 2 COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentAlt2PaidUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt2PaidUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentAlt2PaidValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt2PaidValue"]) + value;
                            break;

                        case 210: // REDUCED ALT 2 COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentAlt2ReducedUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt2ReducedUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentAlt2ReducedValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt2ReducedValue"]) + value;
                            break;

                        case 211: // FREE ALT 2 COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentAlt2FreeUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt2FreeUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentAlt2FreeValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt2FreeValue"]) + value;
                            break;

                        case 221: // STUDENT SECOND COLUMN
                            dtbl_col_lunch_units.Rows[i]["StudentSecondUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentSecondUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["StudentSecondValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentSecondValue"]) + value;
                            break;

                        case 222: // PROG LUNCH COLUMN
                            dtbl_col_lunch_units.Rows[i]["ProgramLunchUnits"] = Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["ProgramLunchUnits"]) + units;
                            dtbl_col_lunch_units.Rows[i]["ProgramLunchValue"] = Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["ProgramLunchValue"]) + value;
                            break;

                        // Because every queried type has its own case, this branch receives no
                        // rows from the queries above. Any other type would be ignored without
                        // changing the row.
                        default:
                            break;
                    }
                }

                // The row total adds all twelve unit columns: base paid/reduced/free, both
                // alternate groups, second, program lunch and adult. For example, 40 paid + 5
                // reduced + 10 free + 2 adult gives 57. This runs once per date, after that date's
                // groups have been added.
                dtbl_col_lunch_units.Rows[i]["TotalUnits"] = (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentPaidUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentReducedUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentFreeUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt1PaidUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt1ReducedUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt1FreeUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt2PaidUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt2ReducedUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentAlt2FreeUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["StudentSecondUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["ProgramLunchUnits"])) + (Convert.ToInt32(dtbl_col_lunch_units.Rows[i]["AdultPaidUnits"]));
                // The value total adds the twelve value columns in the same way. Since it is
                // computed from doubles, it can carry binary rounding error. It is formatted to
                // two decimals only when written to the hidden fields.
                dtbl_col_lunch_units.Rows[i]["TotalValue"] = (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentPaidValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentReducedValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentFreeValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt1PaidValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt1ReducedValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt1FreeValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt2PaidValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt2ReducedValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentAlt2FreeValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["StudentSecondValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["ProgramLunchValue"])) + (Convert.ToDouble(dtbl_col_lunch_units.Rows[i]["AdultPaidValue"]));
            }

            // Compute returns DBNull for a SUM over no rows. This guard ensures that the Convert
            // calls and the totals row only run when at least one date row exists.
            if( dtbl_col_lunch_units.Rows.Count > 0 )
            {
                DataRow dr_totals = dtbl_col_lunch_units_totals.NewRow();

                // An empty filter string makes Compute aggregate every row of the summary table.
                int temp_StudentAlt1PaidUnitsTotal = Convert.ToInt32(dtbl_col_lunch_units.Compute("SUM(StudentAlt1PaidUnits)", ""));
                int temp_StudentAlt1ReducedUnitsTotal = Convert.ToInt32(dtbl_col_lunch_units.Compute("SUM(StudentAlt1ReducedUnits)", ""));
                int temp_StudentAlt1FreeUnitsTotal = Convert.ToInt32(dtbl_col_lunch_units.Compute("SUM(StudentAlt1FreeUnits)", ""));
                int temp_StudentAlt2PaidUnits = Convert.ToInt32(dtbl_col_lunch_units.Compute("SUM(StudentAlt2PaidUnits)", ""));
                int temp_StudentAlt2ReducedUnits = Convert.ToInt32(dtbl_col_lunch_units.Compute("SUM(StudentAlt2ReducedUnits)", ""));
                int temp_StudentAlt2FreeUnits = Convert.ToInt32(dtbl_col_lunch_units.Compute("SUM(StudentAlt2FreeUnits)", ""));

                // The alternate total is the sum of the six alternate unit columns. For example,
                // 3+1+0 in the first group and 2+0+4 in the second gives 10. It is stored
                // separately from the per-category hidden fields.
                int alt_total = temp_StudentAlt1PaidUnitsTotal + temp_StudentAlt1ReducedUnitsTotal + temp_StudentAlt1FreeUnitsTotal + temp_StudentAlt2PaidUnits + temp_StudentAlt2ReducedUnits + temp_StudentAlt2FreeUnits;
                hdn_total_alt_units_lunch_summary.Value = alt_total.ToString();

                // Each totals cell is the column sum over all date rows. The results are assigned
                // as the objects Compute returns, and the DataRow converts them to the totals
                // column types on assignment.
                dr_totals["StudentPaidUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentPaidUnits)", "");
                dr_totals["StudentPaidValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentPaidValue)", "");
                dr_totals["StudentReducedUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentReducedUnits)", "");
                dr_totals["StudentReducedValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentReducedValue)", "");
                dr_totals["StudentFreeUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentFreeUnits)", "");
                dr_totals["StudentFreeValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentFreeValue)", "");

                dr_totals["StudentAlt1PaidUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt1PaidUnits)", "");
                dr_totals["StudentAlt1PaidValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt1PaidValue)", "");
                dr_totals["StudentAlt1ReducedUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt1ReducedUnits)", "");
                dr_totals["StudentAlt1ReducedValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt1ReducedValue)", "");
                dr_totals["StudentAlt1FreeUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt1FreeUnits)", "");
                dr_totals["StudentAlt1FreeValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt1FreeValue)", "");

                dr_totals["StudentAlt2PaidUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt2PaidUnits)", "");
                dr_totals["StudentAlt2PaidValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt2PaidValue)", "");
                dr_totals["StudentAlt2ReducedUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt2ReducedUnits)", "");
                dr_totals["StudentAlt2ReducedValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt2ReducedValue)", "");
                dr_totals["StudentAlt2FreeUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt2FreeUnits)", "");
                dr_totals["StudentAlt2FreeValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentAlt2FreeValue)", "");

                dr_totals["AdultPaidUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(AdultPaidUnits)", "");
                dr_totals["AdultPaidValueTotal"] = dtbl_col_lunch_units.Compute("SUM(AdultPaidValue)", "");
                dr_totals["StudentSecondUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentSecondUnits)", "");
                dr_totals["StudentSecondValueTotal"] = dtbl_col_lunch_units.Compute("SUM(StudentSecondValue)", "");
                dr_totals["ProgramLunchUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(ProgramLunchUnits)", "");
                dr_totals["ProgramLunchValueTotal"] = dtbl_col_lunch_units.Compute("SUM(ProgramLunchValue)", "");

                // These are sums of the per-row totals, so they equal the sum of all category
                // totals, adult included.
                dr_totals["TotalUnitsTotal"] = dtbl_col_lunch_units.Compute("SUM(TotalUnits)", "");
                dr_totals["TotalValueTotal"] = dtbl_col_lunch_units.Compute("SUM(TotalValue)", "");
                // The totals row has to be added before the lines below read Rows[0]. Reading
                // Rows[0] from a new totals table that is still empty would throw.
                dtbl_col_lunch_units_totals.Rows.Add(dr_totals);

                // Unit totals are written as plain integer text into hidden fields, one per
                // category plus the grand total.
                hdn_StudentPaidUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentPaidUnitsTotal"].ToString();
                hdn_StudentReducedUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentReducedUnitsTotal"].ToString();
                hdn_StudentFreeUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentFreeUnitsTotal"].ToString();
                hdn_StudentAlt1PaidUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentAlt1PaidUnitsTotal"].ToString();
                hdn_StudentAlt1ReducedUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentAlt1ReducedUnitsTotal"].ToString();
                hdn_StudentAlt1FreeUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentAlt1FreeUnitsTotal"].ToString();
                hdn_StudentAlt2PaidUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentAlt2PaidUnitsTotal"].ToString();
                hdn_StudentAlt2ReducedUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentAlt2ReducedUnitsTotal"].ToString();
                hdn_StudentAlt2FreeUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentAlt2FreeUnitsTotal"].ToString();
                hdn_AdultPaidUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["AdultPaidUnitsTotal"].ToString();
                hdn_StudentSecondUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["StudentSecondUnitsTotal"].ToString();
                hdn_ProgramLunchUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["ProgramLunchUnitsTotal"].ToString();
                hdn_TotalUnitsTotal_Lunch.Value = dtbl_col_lunch_units_totals.Rows[0]["TotalUnitsTotal"].ToString();

                // Value totals use the "f2" format, which always gives two decimal places in the
                // current culture. For example, 12.5 becomes "12.50" and 3 becomes "3.00".
                hdn_StudentPaidValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentPaidValueTotal"]));
                hdn_StudentReducedValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentReducedValueTotal"]));
                hdn_StudentFreeValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentFreeValueTotal"]));
                hdn_StudentAlt1PaidValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentAlt1PaidValueTotal"]));
                hdn_StudentAlt1ReducedValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentAlt1ReducedValueTotal"]));
                hdn_StudentAlt1FreeValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentAlt1FreeValueTotal"]));
                hdn_StudentAlt2PaidValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentAlt2PaidValueTotal"]));
                hdn_StudentAlt2ReducedValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentAlt2ReducedValueTotal"]));
                hdn_StudentAlt2FreeValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentAlt2FreeValueTotal"]));
                hdn_AdultPaidValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["AdultPaidValueTotal"]));
                hdn_StudentSecondValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["StudentSecondValueTotal"]));
                hdn_ProgramLunchValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["ProgramLunchValueTotal"]));
                hdn_TotalValueTotal_Lunch.Value = String.Format("{0:f2}", Convert.ToDouble(dtbl_col_lunch_units_totals.Rows[0]["TotalValueTotal"]));
            }
        }

        // Both repeaters bind to the same per-date table, presumably with one showing the units
        // columns and the other the value columns. They are bound even when the table has no rows.
        rpt_lunch_units.DataSource = dtbl_col_lunch_units;
        rpt_lunch_units.DataBind();

        rpt_lunch_value.DataSource = dtbl_col_lunch_units;
        rpt_lunch_value.DataBind();

        // This method only enables the print button. When there are no date rows, it leaves the
        // button's state unchanged rather than disabling it.
        if (dtbl_col_lunch_units.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
    }
}
