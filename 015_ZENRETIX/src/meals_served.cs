/*
 * Builds a per-day report of four meal transaction types (types 103, 105, 203 and 205) for one
 * price group and date range, and binds it to two repeaters on the page.
 * ComputeExtraMilksServedSummary first collects the distinct days that have any matching
 * transaction and creates one zeroed row per day. It then runs grouped count and sum queries and
 * adds each day's counts and amounts into that row, after which it derives breakfast, lunch and
 * day totals. The building argument and UseCashAccountAndAdults decide which tables are read: the
 * student transactions joined to students, the per-building cash account tables, or both. Grand
 * totals over all days go into a one-row totals table and from there into hidden fields, and the
 * print button is enabled when at least one day was found.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class meals_served : System.Web.UI.Page
{
   /// <summary>
   /// building selects the sources: 0 means every building, -1 means only the cash account tables
   /// of the licensed buildings, and any other value is a building number used both in
   /// s.DbBuildingnumber and as a table prefix. SQL_grade_filter and tribe_only are pasted into the
   /// SQL text as they are. Because they sit between other clauses, each must be empty or a
   /// complete condition that starts with AND and ends with a space. SQL_grade_filter is used only
   /// when UseCashAccountAndAdults is false, and tribe_only is used only in queries that join the
   /// students table.
   /// </summary>
   protected void ComputeExtraMilksServedSummary(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter, string tribe_only)
   {
      // Both panels are made visible before any query runs, so the repeaters are shown even when
      // no day is found and they bind an empty table.
      ph_milk_summary_units.Visible = true;
      ph_milk_summary_value.Visible = true;

      // A null date becomes an empty string, and escaping lets the value sit inside the single
      // quotes of every BETWEEN clause below. BETWEEN includes both ends, so transactions on
      // date_to are counted.
      date_from = MySql.Data.MySqlClient.MySqlHelper.EscapeString(date_from ?? "");
      date_to = MySql.Data.MySqlClient.MySqlHelper.EscapeString(date_to ?? "");

      // Both year-specific names are reused unchanged by every query that joins transactions to
      // students, in both the day pass and the consumption pass.
      String students_tbl = SqlTableDefinitions.GetAYearTablename("Students");
      String transactions_tbl = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
      // Rebuilt inside each loop pass and branch from the year's cash account table name plus a
      // three-digit building prefix.
      String cash_accounts_tbl = "";

      // Holds one row per distinct day. For each of the four meal types, for the breakfast and
      // lunch subtotals, and for the day total, it has an Int32 count column and a Double money
      // column. Rows are added only in the day loop below.
      DataTable dt = new DataTable();
      DataColumn tmp_col = new DataColumn();
      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.String");
      tmp_col.ColumnName = "TransactionDate";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "StudentBreakfastUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "StudentBreakfastValue";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "AdultBreakfastUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "AdultBreakfastValue";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "BreakfastSubtotalUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "BreakfastSubtotalValue";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "StudentLunchUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "StudentLunchValue";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "AdultLunchUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "AdultLunchValue";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "LunchSubtotalUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "LunchSubtotalValue";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Int32");
      tmp_col.ColumnName = "TotalUnits";
      dt.Columns.Add(tmp_col);

      tmp_col = new DataColumn();
      tmp_col.DataType = System.Type.GetType("System.Double");
      tmp_col.ColumnName = "TotalValue";
      dt.Columns.Add(tmp_col);

      // Mirrors the numeric columns of dt with a Total suffix. It receives at most one row, and
      // only when consumptions and day rows both exist.
      DataTable dt_totals = new DataTable();
      DataColumn tmp_col_totals = new DataColumn();

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "StudentBreakfastUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "StudentBreakfastValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "AdultBreakfastUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "AdultBreakfastValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "BreakfastSubtotalUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "BreakfastSubtotalValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "StudentLunchUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "StudentLunchValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "AdultLunchUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "AdultLunchValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "LunchSubtotalUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "LunchSubtotalValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Int32");
      tmp_col_totals.ColumnName = "TotalUnitsTotal";
      dt_totals.Columns.Add(tmp_col_totals);

      tmp_col_totals = new DataColumn();
      tmp_col_totals.DataType = System.Type.GetType("System.Double");
      tmp_col_totals.ColumnName = "TotalValueTotal";
      dt_totals.Columns.Add(tmp_col_totals);



      //Get ALL the days
      DataTable these_student_accounts_and_their_statuses = new DataTable();
      // Collects the distinct days from every source queried.
      // these_student_accounts_and_their_statuses is only a scratch holder for each query result
      // before it is merged in. In the branches without cash accounts, the whole table is replaced
      // by one query result instead of being merged.
      DataTable clean_found_cash_account_dates = new DataTable();
      // With UseCashAccountAndAdults, this branch reads the student transactions for all buildings
      // (tribe filter only) and then each licensed building's cash account table. Without it, only
      // the student transactions are read, with both the grade and the tribe filters.
      if (building == 0) // ALL Buildings - use students transaction and then for 000 adults 
      {
         /*
                  TransactionType
         Breakfast Student Meal BSM 103
         Breakfast Adult Meal BAM 105
         Reduced Breakfast Meal
         Lunch Student Meal LSM 203
         Lunch Adult Meal LAM 205
         Reduced Lunch Meal
                */

         if (UseCashAccountAndAdults)
         {
            //Same queries as for get the "every day we have extra serving"
            // => ONLY to get all the days
            these_student_accounts_and_their_statuses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DISTINCT " +
               "DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               "FROM "+ transactions_tbl  +" t " +
               "JOIN "+ students_tbl  +" s ON t.StuRefNum = s.StuRefNum " + 
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               tribe_only +
               "ORDER BY DATE(TransactionDate);");

            // The first merge into the empty table brings in both the columns and the rows. The
            // cash account merges in the loop add their rows afterwards, so the same day can
            // appear more than once until the distinct step after the branches.
            clean_found_cash_account_dates.Merge(these_student_accounts_and_their_statuses);

     
            // The unboxing cast needs the session entry to be a boxed short. A missing entry, or
            // one stored as another numeric type, throws here.
            short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
               cash_accounts_tbl = SqlTableDefinitions.GetAYearTablename("CashAccounts");
               // The license number is left-padded to three digits. For example "7" becomes "007",
               // which gives the table name "007_" followed by the year's cash account table name.
               String found_bldg_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3,'0');
               cash_accounts_tbl = found_bldg_num + "_" + cash_accounts_tbl;

               // The building numbered 000 gets no cash account query in this loop. Every other
               // licensed building is read.
               if (found_bldg_num == "000")
               {
                  continue;
               }

               // Cash account rows are not joined to students, so neither tribe_only nor
               // SQL_grade_filter limits them. Only type, the deleted flag, price group and date
               // do.
               these_student_accounts_and_their_statuses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " + 
               "FROM " + cash_accounts_tbl + " " +
               "WHERE TransactionType IN (103,105,203,205) " +
               "AND IsBeenDeleted = 0 " +
               "AND PriceGroup = " + price_group_id + " " +
               "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               "ORDER BY DATE(TransactionDate);");

               clean_found_cash_account_dates.Merge(these_student_accounts_and_their_statuses);
           }
        }
        else
        {
            // Without cash accounts, a single query replaces the table, and the grade filter is
            // applied together with the tribe filter.
            clean_found_cash_account_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DISTINCT " +
               "DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               "FROM " + transactions_tbl + " t " +
               "JOIN " + students_tbl + " s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               SQL_grade_filter +
               tribe_only +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               "ORDER BY DATE(TransactionDate);");
         }
      }
      else if (building == -1) // 000Adults
      {

         // The -1 case reads only the per-building cash account tables, skipping 000. The student
         // tables, SQL_grade_filter, tribe_only and UseCashAccountAndAdults are not used at all.
         // The target table starts with no columns and takes them from the first merge.
         short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
         for (int i = 0; i < numOfBuildings; i++)
         {
            cash_accounts_tbl = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            String found_bldg_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
            cash_accounts_tbl = found_bldg_num + "_" + cash_accounts_tbl;

            if (found_bldg_num == "000")
            {
               continue;
            }

            these_student_accounts_and_their_statuses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
            ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
            "FROM " + cash_accounts_tbl + " " +
            "WHERE TransactionType IN (103,105,203,205) " +
            "AND IsBeenDeleted = 0 " +
            "AND PriceGroup = " + price_group_id + " " +
            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
            "ORDER BY DATE(TransactionDate);");

            clean_found_cash_account_dates.Merge(these_student_accounts_and_their_statuses);
         }
      }
      else // A Building but still with Tribe!!
      {
         // Any other building value limits the student join through s.DbBuildingnumber and then
         // reads the single cash account table whose prefix is that number.
         if (UseCashAccountAndAdults)
         {
            //Same queries as for get the "every day we have extra serving"
            // => ONLY to get all the days
            these_student_accounts_and_their_statuses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DISTINCT " +
               "DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               "FROM "+ transactions_tbl  +" t " +
               "JOIN "+ students_tbl  +" s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               "AND s.DbBuildingnumber = " + building + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               tribe_only +
               "ORDER BY DATE(t.TransactionDate);");

            clean_found_cash_account_dates.Merge(these_student_accounts_and_their_statuses);

            cash_accounts_tbl = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            // For example, building 12 gives "012". Unlike the loops, this path does not look the
            // building up in the license list.
            String found_bldg_num = building.ToString().PadLeft(3, '0');
            cash_accounts_tbl = found_bldg_num + "_" + cash_accounts_tbl;

            these_student_accounts_and_their_statuses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(""+
            "SELECT DISTINCT DATE(TransactionDate) AS TransactionDate " +
            ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
            "FROM "+ cash_accounts_tbl  +" " +
            "WHERE TransactionType IN (103,105,203,205) " +
            "AND IsBeenDeleted = 0 " +
            "AND PriceGroup = " + price_group_id + " " +
            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
            "ORDER BY DATE(TransactionDate);");

            // Days found only in this building's cash account table are added to the days from the
            // student side.
            clean_found_cash_account_dates.Merge(these_student_accounts_and_their_statuses);
         }
         else
         {
            // Without cash accounts, only this building's student transactions are read, with both
            // the grade and the tribe filters.
            clean_found_cash_account_dates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DISTINCT " +
               "DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               "FROM " + transactions_tbl + " t " +
               "JOIN " + students_tbl + " s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               SQL_grade_filter +
               tribe_only +
               "AND s.DbBuildingnumber = " + building + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               "ORDER BY DATE(t.TransactionDate);");
         }
      }
      //Common thread : remove duplicate dates and their textual counterpart (in case when in different accounts there were the same date, but in a different textual format)
      clean_found_cash_account_dates = GalmeNia.Common_thread_safe.SelectDistinct(clean_found_cash_account_dates.DefaultView.ToTable(), new String[] { "TransactionDate", "TransactionDateString" });

      //01.2 - Fill the table with base filtered data => the rows/days are unique
      if (clean_found_cash_account_dates.Rows.Count > 0)
      {
         // dt rows are created in the same order as the rows of clean_found_cash_account_dates, so
         // dt.Rows[i] and clean_found_cash_account_dates.Rows[i] describe the same day. The
         // filling loop further down depends on this match, so nothing may sort, insert or remove
         // rows in either table between the two loops.
         for (int i = 0; i < clean_found_cash_account_dates.Rows.Count; i++)
         {
            DataRow newRow = dt.NewRow();
            // The date value is stored as text in the string column. The textual date column is
            // used only for matching and is not copied.
            newRow["TransactionDate"] = clean_found_cash_account_dates.Rows[i]["TransactionDate"].ToString();
            // Every count and amount starts at zero. This lets the additions below and the
            // subtotal sums read numbers instead of DBNull, and days with no matching consumption
            // still show zeros.
            newRow["StudentBreakfastUnits"] = 0;
            newRow["StudentBreakfastValue"] = 0.0;
            newRow["AdultBreakfastUnits"] = 0;
            newRow["AdultBreakfastValue"] = 0.0;
            newRow["BreakfastSubtotalUnits"] = 0;
            newRow["BreakfastSubtotalValue"] = 0.0;
            newRow["StudentLunchUnits"] = 0;
            newRow["StudentLunchValue"] = 0.0;
            newRow["AdultLunchUnits"] = 0;
            newRow["AdultLunchValue"] = 0.0;
            newRow["LunchSubtotalUnits"] = 0;
            newRow["LunchSubtotalValue"] = 0.0;
            newRow["TotalUnits"] = 0;
            newRow["TotalValue"] = 0.0;
            
            dt.Rows.Add(newRow);
         }
      }



      /*
               TransactionType
      Breakfast Student Meal BSM 103
      Breakfast Adult Meal BAM 105
      Reduced Breakfast Meal
      Lunch Student Meal LSM 203
      Lunch Adult Meal LAM 205
      Reduced Lunch Meal
             */



      //02. Get the list of all the consumptions [Building = 0 => we check ALL the accounts (lunch, breakfast, etc.) : Students then adults in students account (+CafeteriaPlus) and in main registration]
      DataTable these_found_consumptions = new DataTable();
      // Gathers the grouped rows from every source. Each row holds one date string, one
      // transaction type, a count and a summed Amount. The same date and type can occur once for
      // each source table that had such transactions.
      DataTable these_student_consumptions = new DataTable();



      // Each branch here reads the same tables with the same filters as the matching branch in the
      // day pass. This keeps every consumption's date string present among the day rows.
      if (building == 0) // ALL Buildings - use students transaction and then for 000 adults 
      {
         if (UseCashAccountAndAdults)
         {
            // COUNT(t.AutoSequenceID) gives the number of transactions per date and type.
            // SUM(t.Amount) adds their raw amounts, which are scaled and sign-flipped later.
            these_found_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DATE(t.TransactionDate) AS TransactionDate " + 
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               ", t.TransactionType " +
               ", COUNT(t.AutoSequenceID) AS TotalUnits " +
               ", SUM(t.Amount) AS TotalValue " +
               "FROM " + transactions_tbl + " t " +
               "JOIN " + students_tbl + " s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               tribe_only +
               "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

            // The first merge gives the empty collector its columns. The loop then appends each
            // cash account table's groups.
            these_student_consumptions.Merge(these_found_consumptions);

            // This uses the same building count, table naming and 000 skip as the day pass, so
            // both passes read the same cash account tables.
            short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
               cash_accounts_tbl = SqlTableDefinitions.GetAYearTablename("CashAccounts");
               String found_bldg_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
               cash_accounts_tbl = found_bldg_num + "_" + cash_accounts_tbl;

               if (found_bldg_num == "000")
               {
                  continue;
               }

                  these_found_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                  "SELECT DATE(TransactionDate) AS TransactionDate " + 
                  ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
                  ", TransactionType " + 
                  ", COUNT(AutoSequenceID) AS TotalUnits " + 
                  ", SUM(Amount) AS TotalValue " +
                  "FROM " + cash_accounts_tbl + " " +
                  "WHERE TransactionType IN (103,105,203,205) " +
                  "AND IsBeenDeleted = 0 " +
                  "AND PriceGroup = " + price_group_id + " " +
                  "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                  "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");


                  // Groups from different tables are not combined here. Rows with the same date
                  // and type are added together in the filling loop.
                  these_student_consumptions.Merge(these_found_consumptions);
               
            }
         }
         else
         {
            // Without cash accounts, a single query with the grade and tribe filters supplies all
            // the groups.
            these_student_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               ", t.TransactionType " +
               ", COUNT(t.AutoSequenceID) AS TotalUnits " +
               ", SUM(t.Amount) AS TotalValue " +
               "FROM " + transactions_tbl + " t " +
               "JOIN " + students_tbl + " s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               SQL_grade_filter +
               tribe_only +
               "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
         }

      }
      else if (building == -1) // 000Adults
      {
         // The same cash account tables as in the -1 day pass are read, and the 000 building is
         // skipped again.
         short numOfBuildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
         for (int i = 0; i < numOfBuildings; i++)
         {
            cash_accounts_tbl = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            String found_bldg_num = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
            cash_accounts_tbl = found_bldg_num + "_" + cash_accounts_tbl;

            if (found_bldg_num == "000")
            {
               continue;
            }

            these_found_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT DATE(TransactionDate) AS TransactionDate " +
            ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
            ", TransactionType " +
            ", COUNT(AutoSequenceID) AS TotalUnits " +
            ", SUM(Amount) AS TotalValue " +
            "FROM " + cash_accounts_tbl + " " +
            "WHERE TransactionType IN (103,105,203,205) " +
            "AND IsBeenDeleted = 0 " +
            "AND PriceGroup = " + price_group_id + " " +
            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
            "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");


            these_student_consumptions.Merge(these_found_consumptions);

         }
      }
      else // A Building but still with Tribe!!
      {
         if (UseCashAccountAndAdults)
         {
            // The student side is limited to this building and to the tribe filter, matching the
            // day query for this case.
            these_found_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               ", t.TransactionType " +
               ", COUNT(t.AutoSequenceID) AS TotalUnits " +
               ", SUM(t.Amount) AS TotalValue " +
               "FROM " + transactions_tbl + " t " +
               "JOIN " + students_tbl + " s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               "AND s.DbBuildingnumber = " + building + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               tribe_only +
               "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

            these_student_consumptions.Merge(these_found_consumptions);

            // This builds the same three-digit prefixed table name as the day pass for this
            // building.
            cash_accounts_tbl = SqlTableDefinitions.GetAYearTablename("CashAccounts");
            String found_bldg_num = building.ToString().PadLeft(3, '0');
            cash_accounts_tbl = found_bldg_num + "_" + cash_accounts_tbl;

            these_found_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT DATE(TransactionDate) AS TransactionDate " +
            ", CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString " +
            ", TransactionType " +
            ", COUNT(AutoSequenceID) AS TotalUnits " +
            ", SUM(Amount) AS TotalValue " +
            "FROM " + cash_accounts_tbl + " " +
            "WHERE TransactionType IN (103,105,203,205) " +
            "AND IsBeenDeleted = 0 " +
            "AND PriceGroup = " + price_group_id + " " +
            "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
            "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");

            // Student and cash account groups for the same date and type now sit side by side as
            // separate rows.
            these_student_consumptions.Merge(these_found_consumptions);
         }
         else
         {
            // Without cash accounts, only this building's student transactions are grouped, with
            // both the grade and the tribe filters.
            these_student_consumptions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
               "SELECT DATE(t.TransactionDate) AS TransactionDate " +
               ", CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString " +
               ", t.TransactionType " +
               ", COUNT(t.AutoSequenceID) AS TotalUnits " +
               ", SUM(t.Amount) AS TotalValue " +
               "FROM " + transactions_tbl + " t " +
               "JOIN " + students_tbl + " s ON t.StuRefNum = s.StuRefNum " +
               "WHERE t.TransactionType IN (103,105,203,205) " +
               "AND t.IsBeenDeleted = 0 " +
               "AND t.PriceGroup = " + price_group_id + " " +
               SQL_grade_filter +
               tribe_only +
               "AND s.DbBuildingnumber = " + building + " " +
               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
               "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
         }
      }


      //Fill the list of consumptions and create the list of grouped values by day ("TransactionDateString" & not "TransactionDate" because we group by the VARCHAR and not the DATE in the SQL)
      if (these_student_consumptions.Rows.Count > 0)
      {
         // When no consumption rows came back, this block is skipped. The day rows then keep their
         // zeros, and no totals row or hidden field value is written. The loop walks the day list
         // by index, and the same i addresses the matching dt row.
         for (int i = 0; i < clean_found_cash_account_dates.Rows.Count; i++)
         {

            // Every query builds this text as month, day and year joined by slashes, without zero
            // padding. Equal days therefore produce equal strings from any source table.
            String thisDateStringOnly = clean_found_cash_account_dates.Rows[i]["TransactionDateString"].ToString();
            String thisRowConditionForComputedConsumption = "TransactionDateString = '" + thisDateStringOnly + "' ";
            // This returns every group row for the day: one per transaction type for each source
            // table that had transactions on that date.
            DataRow[] rowsMatchingDateStringOnly = these_student_consumptions.Select(thisRowConditionForComputedConsumption);

            // Rows with the same type are added together. For example, if the student table gives
            // type 103 with 10 units and SUM -2500, and a cash account table gives 103 with 2
            // units and SUM -500, StudentBreakfastUnits becomes 12 and StudentBreakfastValue
            // becomes 25.0 + 5.0 = 30.0.
            foreach (DataRow eachRow in rowsMatchingDateStringOnly)
            {
               //BSM : Breakfast Student Meal
               //LSM : Lunch Student Meal
               //BAM : Breakfast Adult Meal
               //LAM : Lunch Adult Meal
               int ln_transactype = Convert.ToInt32(eachRow["TransactionType"]);
               int totalUnits = Convert.ToInt32(eachRow["TotalUnits"]);
               // The summed Amount is divided by 100 and its sign is flipped. For example, -2500
               // becomes 25.0, while a positive sum would produce a negative value.
               double totalValue = Convert.ToDouble(eachRow["TotalValue"])/100.0 * -1;

               // Every query limits TransactionType to these four codes, so no row reaches a case
               // outside them and no default branch is needed.
               switch (ln_transactype)
               {
                  case 103:	//Breakfast Student Meal
                     dt.Rows[i]["StudentBreakfastUnits"] = Convert.ToInt32(dt.Rows[i]["StudentBreakfastUnits"]) + totalUnits;
                     dt.Rows[i]["StudentBreakfastValue"] = Convert.ToDouble(dt.Rows[i]["StudentBreakfastValue"]) + totalValue;
                     break;
                  case 105:	//Breakfast Adult Meal
                     dt.Rows[i]["AdultBreakfastUnits"] = Convert.ToInt32(dt.Rows[i]["AdultBreakfastUnits"]) + totalUnits;
                     dt.Rows[i]["AdultBreakfastValue"] = Convert.ToDouble(dt.Rows[i]["AdultBreakfastValue"]) + totalValue;
                     break;
                  case 203:	//Lunch Student Meal
                     dt.Rows[i]["StudentLunchUnits"] = Convert.ToInt32(dt.Rows[i]["StudentLunchUnits"]) + totalUnits;
                     dt.Rows[i]["StudentLunchValue"] = Convert.ToDouble(dt.Rows[i]["StudentLunchValue"]) + totalValue;
                     break;
                  case 205:	//Lunch Adult Meal
                     dt.Rows[i]["AdultLunchUnits"] = Convert.ToInt32(dt.Rows[i]["AdultLunchUnits"]) + totalUnits;
                     dt.Rows[i]["AdultLunchValue"] = Convert.ToDouble(dt.Rows[i]["AdultLunchValue"]) + totalValue;
                     break;
               }
            }


            // Subtotals are recomputed from the type columns after all the day's rows are added.
            // For example, 12 student breakfasts plus 3 adult breakfasts give 15.
            dt.Rows[i]["BreakfastSubtotalUnits"] = Convert.ToInt32(dt.Rows[i]["StudentBreakfastUnits"]) + Convert.ToInt32(dt.Rows[i]["AdultBreakfastUnits"]);
            dt.Rows[i]["BreakfastSubtotalValue"] = Convert.ToDouble(dt.Rows[i]["StudentBreakfastValue"]) + Convert.ToDouble(dt.Rows[i]["AdultBreakfastValue"]);
            dt.Rows[i]["LunchSubtotalUnits"] = Convert.ToInt32(dt.Rows[i]["StudentLunchUnits"]) + Convert.ToInt32(dt.Rows[i]["AdultLunchUnits"]);
            dt.Rows[i]["LunchSubtotalValue"] = Convert.ToDouble(dt.Rows[i]["StudentLunchValue"]) + Convert.ToDouble(dt.Rows[i]["AdultLunchValue"]);
            // The day total adds the four base type columns directly rather than the two
            // subtotals. The result is the same sum.
            dt.Rows[i]["TotalUnits"] = Convert.ToInt32(dt.Rows[i]["StudentBreakfastUnits"]) + Convert.ToInt32(dt.Rows[i]["AdultBreakfastUnits"]) + Convert.ToInt32(dt.Rows[i]["StudentLunchUnits"]) + Convert.ToInt32(dt.Rows[i]["AdultLunchUnits"]);
            dt.Rows[i]["TotalValue"] = Convert.ToDouble(dt.Rows[i]["StudentBreakfastValue"]) + Convert.ToDouble(dt.Rows[i]["AdultBreakfastValue"]) + Convert.ToDouble(dt.Rows[i]["StudentLunchValue"]) + Convert.ToDouble(dt.Rows[i]["AdultLunchValue"]);
         }

         // Compute and the hidden-field writes run only when at least one day row exists.
         if (dt.Rows.Count > 0)
         {
            DataRow newRow = dt_totals.NewRow();
            // An empty filter makes Compute sum the column over every day row. The returned object
            // is stored in the totals column and converted to that column's type.
            newRow["StudentBreakfastUnitsTotal"] = dt.Compute("SUM(StudentBreakfastUnits)", "");
            newRow["StudentBreakfastValueTotal"] = dt.Compute("SUM(StudentBreakfastValue)", "");
            newRow["AdultBreakfastUnitsTotal"] = dt.Compute("SUM(AdultBreakfastUnits)", "");
            newRow["AdultBreakfastValueTotal"] = dt.Compute("SUM(AdultBreakfastValue)", "");
            newRow["BreakfastSubtotalUnitsTotal"] = dt.Compute("SUM(BreakfastSubtotalUnits)", "");
            newRow["BreakfastSubtotalValueTotal"] = dt.Compute("SUM(BreakfastSubtotalValue)", "");
            newRow["StudentLunchUnitsTotal"] = dt.Compute("SUM(StudentLunchUnits)", "");
            newRow["StudentLunchValueTotal"] = dt.Compute("SUM(StudentLunchValue)", "");
            newRow["AdultLunchUnitsTotal"] = dt.Compute("SUM(AdultLunchUnits)", "");
            newRow["AdultLunchValueTotal"] = dt.Compute("SUM(AdultLunchValue)", "");
            newRow["LunchSubtotalUnitsTotal"] = dt.Compute("SUM(LunchSubtotalUnits)", "");
            newRow["LunchSubtotalValueTotal"] = dt.Compute("SUM(LunchSubtotalValue)", "");
            newRow["TotalUnitsTotal"] = dt.Compute("SUM(TotalUnits)", "");
            newRow["TotalValueTotal"] = dt.Compute("SUM(TotalValue)", "");
            
            dt_totals.Rows.Add(newRow);
            // Unit totals are written as plain integer text.
            hdn_StudentBreakfastUnitsTotal_Milk.Value = dt_totals.Rows[0]["StudentBreakfastUnitsTotal"].ToString();
            hdn_AdultBreakfastUnitsTotal_Milk.Value = dt_totals.Rows[0]["AdultBreakfastUnitsTotal"].ToString();
            hdn_BreakfastSubtotalUnitsTotal_Milk.Value = dt_totals.Rows[0]["BreakfastSubtotalUnitsTotal"].ToString();
            hdn_StudentLunchUnitsTotal_Milk.Value = dt_totals.Rows[0]["StudentLunchUnitsTotal"].ToString();
            hdn_AdultLunchUnitsTotal_Milk.Value = dt_totals.Rows[0]["AdultLunchUnitsTotal"].ToString();
            hdn_LunchSubtotalUnitsTotal_Milk.Value = dt_totals.Rows[0]["LunchSubtotalUnitsTotal"].ToString();
            hdn_TotalUnitsTotal_Milk.Value = dt_totals.Rows[0]["TotalUnitsTotal"].ToString();
            // Money totals are formatted with two decimals, so 30 becomes "30.00". The decimal
            // separator follows the current culture.
            hdn_StudentBreakfastValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["StudentBreakfastValueTotal"]));
            hdn_AdultBreakfastValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["AdultBreakfastValueTotal"]));
            hdn_BreakfastSubtotalValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["BreakfastSubtotalValueTotal"]));
            hdn_StudentLunchValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["StudentLunchValueTotal"]));
            hdn_AdultLunchValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["AdultLunchValueTotal"]));
            hdn_LunchSubtotalValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["LunchSubtotalValueTotal"]));
            hdn_TotalValueTotal_Milk.Value = String.Format("{0:f2}", Convert.ToDouble(dt_totals.Rows[0]["TotalValueTotal"]));
         }
      }


      // Both repeaters bind the same day table, each showing the columns its markup uses. If no
      // day was found they bind an empty table.
      rpt_milk_units.DataSource = dt;
      rpt_milk_units.DataBind();

      rpt_milk_value.DataSource = dt;
      rpt_milk_value.DataBind();

      // The print button is only ever enabled here, never disabled. When dt is empty it keeps
      // whatever state it already had.
      if(dt.Rows.Count > 0)
      {
         btn_print.Enabled = true;
      }
   }
}
