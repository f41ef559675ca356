/*
 * Builds a breakfast report for one price group and date range: one summary row per transaction
 * date, and under each date one row per student or cash-account bucket, both broken down by
 * transaction type. ComputeBreakfastsServedDetail first collects the dates, and the
 * date-and-student keys, that have matching transactions. It creates zero-filled rows in dtmain
 * and dtdetail in that same order, then runs grouped count and sum queries and adds their results
 * into those rows by index. The building argument picks the sources: 0 means all buildings, -1
 * means cash-account tables only, and any other value means that single building. The two tables
 * are joined in a DataSet by TransactionDate and bound to rpt_breakfast_detail, and the hidden
 * field receives the total of the alternate-meal units.
 */
using System;
using System.Data;
using System.Web;
using MySql.Data.MySqlClient;

public partial class meals_served : System.Web.UI.Page {
  /// <summary>
  /// Takes dates as strings spliced into quoted SQL literals. SQL_grade_filter and tribe_only are
  /// pasted straight into WHERE clauses, and the next text often starts with "AND" and no space, so
  /// each must be empty or a fragment ending in a space. SQL_grade_filter is only applied when
  /// UseCashAccountAndAdults is false and building is not -1. The -1 branch ignores both filters
  /// and the flag.
  /// </summary>
  protected void ComputeBreakfastsServedDetail(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter, string tribe_only) {
    // Shows the breakfast detail placeholder before any query runs, so it is visible even when no
    // rows come back.
    ph_breakfast_detail.Visible = true;
    // Escapes the date text so it can sit inside the single-quoted BETWEEN literals below. A null
    // date stays null, and string concatenation then turns it into an empty literal.
    date_from = date_from == null ? null : MySqlHelper.EscapeString(date_from);
    date_to = date_to == null ? null : MySqlHelper.EscapeString(date_to);
    // Resolves the year-specific table names once. Every query below, for either table, uses these
    // two strings.
    string str_ayearstudents = SqlTableDefinitions.GetAYearTablename("Students");
    string str_ayearstudentlunchtransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
    // dtmain holds one row per transaction date. For each category (student paid, reduced and
    // free, the two alternate groups, and adult paid) it has an Int32 unit count and a Double
    // money value, plus grand totals across all ten categories.
    DataTable dtmain = new DataTable();
    DataColumn dc = new DataColumn();
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.String");
    dc.ColumnName = "TransactionDate";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentPaidUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentPaidValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentReducedUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentReducedValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentFreeUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentFreeValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentAlt1PaidUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentAlt1PaidValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentAlt1ReducedUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentAlt1ReducedValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentAlt1FreeUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentAlt1FreeValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentAlt2PaidUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentAlt2PaidValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentAlt2ReducedUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentAlt2ReducedValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "StudentAlt2FreeUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "StudentAlt2FreeValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "AdultPaidUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "AdultPaidValue";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Int32");
    dc.ColumnName = "TotalUnits";
    dtmain.Columns.Add(dc);
    dc = new DataColumn();
    dc.DataType = System.Type.GetType("System.Double");
    dc.ColumnName = "TotalValue";
    dtmain.Columns.Add(dc);
    // dtdetail holds one row per date and per StuRefNum, with unit counts only. StuRefNum is 0 for
    // a cash account of type Student and 1 for one of type Adult, as set in the cash-account
    // queries below.
    DataTable dtdetail = new DataTable();
    DataColumn dc2 = new DataColumn();
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.String");
    dc2.ColumnName = "TransactionDate";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentPaidUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentReducedUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentFreeUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentAlt1PaidUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentAlt1ReducedUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentAlt1FreeUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentAlt2PaidUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentAlt2ReducedUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "StudentAlt2FreeUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int32");
    dc2.ColumnName = "AdultPaidUnits";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.Int64");
    dc2.ColumnName = "StuRefNum";
    dtdetail.Columns.Add(dc2);
    dc2 = new DataColumn();
    dc2.DataType = System.Type.GetType("System.String");
    dc2.ColumnName = "StudentName";
    dtdetail.Columns.Add(dc2);
    // Reused by every branch. Each time it is rebuilt from the year table name with a three-digit
    // building prefix.
    string cashaccount_table = "";
    #region "Get Dates to show"
    // dtdates and dtdates_detail gather keys from several queries through Merge. dtdates1 and
    // dtdates2 hold the result of one query at a time.
    DataTable dtdates = new DataTable();
    DataTable dtdates1 = new DataTable();
    DataTable dtdates2 = new DataTable();
    DataTable dtdates_detail = new DataTable();
    DataTable dt = new DataTable();
    DataTable dtdetail2 = new DataTable();
    DataSet ds;
    // First phase: gather the distinct date keys, and the date-and-student keys, that will become
    // rows. The same source choice is repeated in the data phase, so the keys and the data line
    // up.
    if (building == 0) // All buildings
    {
      // With cash accounts included, results from several tables are appended with Merge. That is
      // why duplicate dates are possible here and are removed further down.
      if (UseCashAccountAndAdults) {
        // The inner join drops any transaction whose StuRefNum has no row in the students table.
        // Only the ten transaction types handled by the switches below are selected, and deleted
        // rows are excluded.
        dtdates1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates.Merge(dtdates1);
        // Same filter as the date query, but it also yields StuRefNum and a "Last, First Middle"
        // name. This gives one key per student per date.
        dtdates2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, s.StuRefNum, CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates_detail.Merge(dtdates2);

        // The building count comes from session state. Convert.ToInt16 on a missing value yields
        // 0, and then no cash-account table is read.
        for (short i = 0; i < Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]); i++) {
          cashaccount_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
          // Pads the license number to three digits, so "7" becomes "007" and the table becomes
          // "007_" followed by the year table name.
          string str_building = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');

          cashaccount_table = str_building + "_" + cashaccount_table;
          // A padded number of "000" is skipped, so no "000_" cash-account table is ever queried.
          if (str_building != "000") {
            // Cash-account tables have no student join and no building, grade or tribe filter.
            // Only type, deletion flag, price group and date range apply.
            dtdates1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
            dtdates.Merge(dtdates1);
            // The UNION gives at most two key rows per date per table: StuRefNum 0 for AccountType
            // 'Student' and 1 for 'Adult'. The name is labeled with the account type.
            dtdates2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, 0 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND AccountType='Student' AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' UNION SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, 1 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND AccountType='Adult' AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
            dtdates_detail.Merge(dtdates2);
          }
        }
      } else {
        // Without cash accounts there is a single source, so the results are assigned directly
        // instead of merged. The grade filter applies only in this form.
        dtdates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates_detail = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, s.StuRefNum, CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
      }
    } else if (building == -1) // cash account
    {
      // Cash-account-only mode walks the same building list and skips "000" in the same way as the
      // all-buildings branch, but never touches the student tables.
      for (short i = 0; i < Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]); i++) {
        cashaccount_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
        string str_building = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');

        cashaccount_table = str_building + "_" + cashaccount_table;
        if (str_building != "000") {
          dtdates1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
          dtdates.Merge(dtdates1);
          dtdates2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, 0 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND AccountType='Student' AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' UNION SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, 1 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND AccountType='Adult' AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
          dtdates_detail.Merge(dtdates2);
        }
      }
    } else // particular building
    {
      // For a single building, student rows are limited by s.DbBuildingnumber, and only that
      // building's cash-account table is added.
      if (UseCashAccountAndAdults) {
        dtdates1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND s.DbBuildingnumber=" + building.ToString() + " " + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates.Merge(dtdates1);
        dtdates2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, s.StuRefNum, CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND s.DbBuildingnumber=" + building.ToString() + " " + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates_detail.Merge(dtdates2);

        // get cash account
        cashaccount_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
        // The building number itself supplies the prefix, so building 5 reads "005_" followed by
        // the year table name.
        cashaccount_table = building.ToString().PadLeft(3, '0') + "_" + cashaccount_table;
        dtdates1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates.Merge(dtdates1);
        dtdates2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, 0 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND AccountType='Student' AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' UNION SELECT DISTINCT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, 1 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND AccountType='Adult' AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates_detail.Merge(dtdates2);
      } else {
        // The grade and tribe filters sit before the building condition here, and after it in the
        // detail query below. Either way each must end in a space, since "AND" follows directly.
        dtdates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + SQL_grade_filter + "AND s.DbBuildingnumber=" + building.ToString() + " " + tribe_only + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
        dtdates_detail = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, s.StuRefNum, CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber=" + building.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");
      }
    }
    // The merged date list is reduced over TransactionDate and TransactionDateString. Its rows, in
    // this order, become dtmain's rows, and the main-data loop relies on that index match.
    dtdates = GalmeNia.Common_thread_safe.SelectDistinct(dtdates.DefaultView.ToTable(), new string[] {
		"TransactionDate",
		"TransactionDateString"
	});
    // Each date gets a row with every counter set to zero. The later additions read the current
    // value with Convert, so the row must never hold DBNull there.
    if (dtdates.Rows.Count > 0) {
      for (int i = 0; i < dtdates.Rows.Count; i++) {
        DataRow dr = dtmain.NewRow();
        // TransactionDate is stored as the string form of the database date. The detail rows use
        // the same conversion, so the relation at the end can match them by equal text.
        dr["TransactionDate"] = dtdates.Rows[i]["TransactionDate"].ToString();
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
        dr["TotalUnits"] = 0;
        dr["TotalValue"] = 0.00;
        dtmain.Rows.Add(dr);
      }
    }
    // Merged detail keys can repeat the same date and StuRefNum from several sources, so they are
    // reduced over the date, date string and StuRefNum before rows are created.
    if (dtdates_detail.Rows.Count > 0) {
      dtdates_detail = GalmeNia.Common_thread_safe.SelectDistinct(dtdates_detail.DefaultView.ToTable(), new string[] {
        "TransactionDate",
        "TransactionDateString",
        "StuRefNum"
      });
    }
    // dtdetail gets one zero-filled row per key, in the same order as dtdates_detail. The
    // detail-data loop writes into dtdetail.Rows[i] using that index, so nothing may reorder
    // either table before then.
    if (dtdates_detail.Rows.Count > 0) {
      for (int i = 0; i < dtdates_detail.Rows.Count; i++) {
        DataRow dr = dtdetail.NewRow();
        dr["TransactionDate"] = dtdates_detail.Rows[i]["TransactionDate"].ToString();
        // The string value is converted to Int64 by the column type when it is stored.
        dr["StuRefNum"] = dtdates_detail.Rows[i]["StuRefNum"].ToString();
        dr["StudentPaidUnits"] = 0;
        dr["StudentReducedUnits"] = 0;
        dr["StudentFreeUnits"] = 0;
        dr["StudentAlt1PaidUnits"] = 0;
        dr["StudentAlt1ReducedUnits"] = 0;
        dr["StudentAlt1FreeUnits"] = 0;
        dr["StudentAlt2PaidUnits"] = 0;
        dr["StudentAlt2ReducedUnits"] = 0;
        dr["StudentAlt2FreeUnits"] = 0;
        dr["AdultPaidUnits"] = 0;
        dtdetail.Rows.Add(dr);
      }
    }
    #endregion
    #region "Get data to show"
    // Second phase: fetch counts and sums grouped by date and transaction type from the same
    // sources as the first phase. temp_adult_counted_das feeds the summary and
    // temp_adult_counted_das_detail feeds the per-student rows.
    dt = new DataTable();
    dtdetail2 = new DataTable();
    DataTable temp_adult_counted_das = new DataTable();
    DataTable temp_adult_counted_das_detail = new DataTable();
    if (building == 0) // All buildings
    {
      if (UseCashAccountAndAdults) {
        // COUNT of AutoSequenceID gives the number of transactions and SUM of Amount their raw
        // total, for each date and type. Both are converted into units and money in the "get main
        // data" section.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits, SUM(t.Amount) AS TotalValue FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
        temp_adult_counted_das.Merge(dt);
        // Same filter, grouped also by StuRefNum. Only counts are taken, since the detail rows
        // carry no money columns.
        dtdetail2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits,s.StuRefNum,CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
        temp_adult_counted_das_detail.Merge(dtdetail2);
        // Each cash-account table adds its own grouped rows. One date and type can therefore
        // appear once per source, and the summing loop adds them together rather than overwriting.
        for (short i = 0; i < Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]); i++) {
          cashaccount_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
          string str_building = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');

          cashaccount_table = str_building + "_" + cashaccount_table;
          if (str_building != "000") {
            // Grouped totals from this building's cash-account table, appended to the student
            // totals already merged.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, SUM(Amount) AS TotalValue FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
            temp_adult_counted_das.Merge(dt);
            // Per-bucket counts for cash accounts, using the same 0 and 1 StuRefNum values as the
            // detail keys, so the later lookup by StuRefNum finds them.
            dtdetail2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, 0 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType='Student' GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType UNION SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, 1 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType='Adult' GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType;");
            temp_adult_counted_das_detail.Merge(dtdetail2);
          }
        }
      } else {
        // Single-source case: the query result replaces the empty table directly, with the grade
        // and tribe filters applied.
        temp_adult_counted_das = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits, SUM(t.Amount) AS TotalValue FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + SQL_grade_filter + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
        temp_adult_counted_das_detail = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits,s.StuRefNum,CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + SQL_grade_filter + tribe_only + "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
      }
    } else if (building == -1) // cash account
    {
      // Cash-account-only data, gathered with the same loop and "000" skip as the key phase, so
      // each date found there has data here.
      for (short i = 0; i < Convert.ToInt16(HttpContext.Current.Session["numOfZENRETIX_Buildings"]); i++) {
        cashaccount_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
        string str_building = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');

        cashaccount_table = str_building + "_" + cashaccount_table;
        if (str_building != "000") {
          dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, SUM(Amount) AS TotalValue FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
          temp_adult_counted_das.Merge(dt);
          dtdetail2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, 0 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType='Student' GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType UNION SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, 1 AS StuRefNum, CONCAT('Cash Account - ', AccountType) AS StudentName FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND AccountType='Adult' GROUP BY DATE(TransactionDate), StuRefNum, TransactionDateString, TransactionType;");
          temp_adult_counted_das_detail.Merge(dtdetail2);
        }
      }
    } else {
      if (UseCashAccountAndAdults) {
        // Student totals for the chosen building are taken first, then that building's
        // cash-account totals are merged into the same table.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits, SUM(t.Amount) AS TotalValue FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND s.DbBuildingnumber=" + building.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
        temp_adult_counted_das.Merge(dt);

        // The prefix is rebuilt here because this phase recomputes every table name itself instead
        // of reusing the first phase's value.
        cashaccount_table = SqlTableDefinitions.GetAYearTablename("CashAccounts");
        cashaccount_table = building.ToString().PadLeft(3, '0') + "_" + cashaccount_table;
        // Appended to the student rows. A date present in both sources gives two rows per type,
        // and the main loop sums them.
        dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(TransactionDate) AS TransactionDate, CAST(CONCAT(Month(TransactionDate), '/', Day(TransactionDate), '/', Year(TransactionDate)) AS CHAR) AS TransactionDateString, TransactionType, COUNT(AutoSequenceID) AS TotalUnits, SUM(Amount) AS TotalValue FROM " + cashaccount_table + " WHERE TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND IsBeenDeleted=0 AND PriceGroup=" + price_group_id.ToString() + " AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
        temp_adult_counted_das.Merge(dt);
        // Only the student detail query runs in this branch. No cash-account detail rows are
        // merged into temp_adult_counted_das_detail here.
        dtdetail2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits,s.StuRefNum,CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " AND s.DbBuildingnumber=" + building.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " + tribe_only + "GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
        temp_adult_counted_das_detail.Merge(dtdetail2);
      } else {
        // Single building without cash accounts: both grouped queries read only the joined student
        // tables, filtered by grade, tribe and building.
        temp_adult_counted_das = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits, SUM(t.Amount) AS TotalValue FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber=" + building.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), TransactionDateString, TransactionType;");
        temp_adult_counted_das_detail = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE(t.TransactionDate) AS TransactionDate, CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString, t.TransactionType, COUNT(t.AutoSequenceID) AS TotalUnits,s.StuRefNum,CONCAT(s.LastName,', ',s.FirstName,' ',IFNULL(s.Middlename,'')) AS StudentName FROM " + str_ayearstudentlunchtransactions + " t  INNER JOIN " + str_ayearstudents + " s  ON t.StuRefNum = s.StuRefNum WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) AND t.IsBeenDeleted=0 AND t.PriceGroup=" + price_group_id.ToString() + " " + SQL_grade_filter + tribe_only + "AND s.DbBuildingnumber=" + building.ToString() + " AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' GROUP BY DATE(TransactionDate), s.StuRefNum, TransactionDateString, TransactionType;");
      }
    }
    #endregion
    #region "get main data"
    // When no grouped rows came back, every dtmain row keeps its zeros and the totals stay 0.
    if (temp_adult_counted_das.Rows.Count > 0) {
      // Walks the dates by index. Row i of dtdates and row i of dtmain describe the same date,
      // because dtmain was filled from dtdates in order.
      for (int i = 0; i < dtdates.Rows.Count; i++) {
        string temp_date_str = dtdates.Rows[i]["TransactionDateString"].ToString();
        // Filters on the M/D/YYYY text built in SQL, the same expression that every query above
        // produces, so all sources for one date match the same string.
        string sel_cmd = "TransactionDateString = '" + temp_date_str + "' ";
        DataRow[] dr = temp_adult_counted_das.Select(sel_cmd);
        foreach (DataRow row in dr) {
          // Each of the ten selected transaction types maps to exactly one pair of unit and value
          // columns. Units and values are added to what is already there, so rows from several
          // sources for the same type add up.
          int transtype = Convert.ToInt32(row["TransactionType"]);
          switch (transtype) {
            case 100: // student paid
              dtmain.Rows[i]["StudentPaidUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentPaidUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              // Amount sums are divided by 100 and negated. A SUM of -750 becomes 7.50 in
              // StudentPaidValue, and a positive sum would come out negative.
              dtmain.Rows[i]["StudentPaidValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentPaidValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 101: // student reduced
              dtmain.Rows[i]["StudentReducedUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentReducedUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentReducedValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentReducedValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 102: // student free
              dtmain.Rows[i]["StudentFreeUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentFreeUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentFreeValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentFreeValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 104: // adult paid
              dtmain.Rows[i]["AdultPaidUnits"] = Convert.ToInt32(dtmain.Rows[i]["AdultPaidUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["AdultPaidValue"] = Convert.ToDouble(dtmain.Rows[i]["AdultPaidValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 106: // student alt 1 paid
              dtmain.Rows[i]["StudentAlt1PaidUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentAlt1PaidUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentAlt1PaidValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentAlt1PaidValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 107: // student alt 1 reduced
              dtmain.Rows[i]["StudentAlt1ReducedUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentAlt1ReducedUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentAlt1ReducedValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentAlt1ReducedValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 108: // student alt 1 free
              dtmain.Rows[i]["StudentAlt1FreeUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentAlt1FreeUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentAlt1FreeValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentAlt1FreeValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 109: // student alt 2 paid
              dtmain.Rows[i]["StudentAlt2PaidUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentAlt2PaidUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentAlt2PaidValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentAlt2PaidValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 110: // student alt 2 reduced
              dtmain.Rows[i]["StudentAlt2ReducedUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentAlt2ReducedUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentAlt2ReducedValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentAlt2ReducedValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
            case 111: // student alt 2 free
              dtmain.Rows[i]["StudentAlt2FreeUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentAlt2FreeUnits"]) + Convert.ToInt32(row["TotalUnits"]);
              dtmain.Rows[i]["StudentAlt2FreeValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentAlt2FreeValue"]) + (Convert.ToDouble(row["TotalValue"]) / 100.00 * -1.00);
              break;
          }
        } // foreach (DataRow row in dr)
        // After all rows for the date are added, the grand unit total is the sum of all ten unit
        // columns. For example, 40 paid, 12 reduced and 3 adult give 55.
        dtmain.Rows[i]["TotalUnits"] = Convert.ToInt32(dtmain.Rows[i]["StudentPaidUnits"]) + Convert.ToInt32(dtmain.Rows[i]["StudentReducedUnits"]) + Convert.ToInt32(dtmain.Rows[i]["StudentFreeUnits"]) +
                                        Convert.ToInt32(dtmain.Rows[i]["StudentAlt1PaidUnits"]) + Convert.ToInt32(dtmain.Rows[i]["StudentAlt1ReducedUnits"]) + Convert.ToInt32(dtmain.Rows[i]["StudentAlt1FreeUnits"]) +
                                        Convert.ToInt32(dtmain.Rows[i]["StudentAlt2PaidUnits"]) + Convert.ToInt32(dtmain.Rows[i]["StudentAlt2ReducedUnits"]) + Convert.ToInt32(dtmain.Rows[i]["StudentAlt2FreeUnits"]) + Convert.ToInt32(dtmain.Rows[i]["AdultPaidUnits"]);
        // The money total is the sum of the ten value columns, including free categories, which
        // are added exactly like paid ones.
        dtmain.Rows[i]["TotalValue"] = Convert.ToDouble(dtmain.Rows[i]["StudentPaidValue"]) + Convert.ToDouble(dtmain.Rows[i]["StudentReducedValue"]) + Convert.ToDouble(dtmain.Rows[i]["StudentFreeValue"]) +
                                        Convert.ToDouble(dtmain.Rows[i]["StudentAlt1PaidValue"]) + Convert.ToDouble(dtmain.Rows[i]["StudentAlt1ReducedValue"]) + Convert.ToDouble(dtmain.Rows[i]["StudentAlt1FreeValue"]) +
                                        Convert.ToDouble(dtmain.Rows[i]["StudentAlt2PaidValue"]) + Convert.ToDouble(dtmain.Rows[i]["StudentAlt2ReducedValue"]) + Convert.ToDouble(dtmain.Rows[i]["StudentAlt2FreeValue"]) + Convert.ToDouble(dtmain.Rows[i]["AdultPaidValue"]);
      }
    }
    #endregion
    #region "get detail data"
    // When no grouped detail rows came back, every detail row keeps zero counts and StudentName
    // stays empty.
    if (temp_adult_counted_das_detail.Rows.Count > 0) {
      // Walks the detail keys by index. Row i of dtdates_detail and row i of dtdetail are the same
      // date and StuRefNum, since dtdetail was built from it in order.
      for (int i = 0; i < dtdates_detail.Rows.Count; i++) {
        string temp_date_str = dtdates_detail.Rows[i]["TransactionDateString"].ToString();
        long temp_stu_ref_num = Convert.ToInt64(dtdates_detail.Rows[i]["StuRefNum"]);

        // Matches on both the date text and StuRefNum. For a cash account, StuRefNum is 0 or 1, so
        // the Student and Adult buckets pick up only their own grouped rows.
        string sel_cmd = "TransactionDateString = '" + temp_date_str + "' AND StuRefNum = " + temp_stu_ref_num.ToString();
        DataRow[] dr = temp_adult_counted_das_detail.Select(sel_cmd);
        foreach (DataRow row in dr) {
          int transtype = Convert.ToInt32(row["TransactionType"]);
          int totalunits = Convert.ToInt32(row["TotalUnits"]);
          // The name is taken from the grouped rows, so it is only set when at least one matching
          // row exists. Each matching row writes the same value again.
          string studentname = Convert.ToString(row["StudentName"]);
          dtdetail.Rows[i]["StudentName"] = studentname;
          // The same ten type codes as the summary, but only unit counts are added. No money is
          // kept per student.
          switch (transtype) {
            case 100: // student paid
              dtdetail.Rows[i]["StudentPaidUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentPaidUnits"]) + totalunits;
              break;
            case 101: // student reduced
              dtdetail.Rows[i]["StudentReducedUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentReducedUnits"]) + totalunits;
              break;
            case 102: // student free
              dtdetail.Rows[i]["StudentFreeUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentFreeUnits"]) + totalunits;
              break;
            case 104: // adult paid
              dtdetail.Rows[i]["AdultPaidUnits"] = Convert.ToInt32(dtdetail.Rows[i]["AdultPaidUnits"]) + totalunits;
              break;
            case 106: // student alt 1 paid
              dtdetail.Rows[i]["StudentAlt1PaidUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentAlt1PaidUnits"]) + totalunits;
              break;
            case 107: // student alt 1 reduced
              dtdetail.Rows[i]["StudentAlt1ReducedUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentAlt1ReducedUnits"]) + totalunits;
              break;
            case 108: // student alt 1 free
              dtdetail.Rows[i]["StudentAlt1FreeUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentAlt1FreeUnits"]) + totalunits;
              break;
            case 109: // student alt 2 paid
              dtdetail.Rows[i]["StudentAlt2PaidUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentAlt2PaidUnits"]) + totalunits;
              break;
            case 110: // student alt 2 reduced
              dtdetail.Rows[i]["StudentAlt2ReducedUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentAlt2ReducedUnits"]) + totalunits;
              break;
            case 111: // student alt 2 free
              dtdetail.Rows[i]["StudentAlt2FreeUnits"] = Convert.ToInt32(dtdetail.Rows[i]["StudentAlt2FreeUnits"]) + totalunits;
              break;
          }
        } // foreach (DataRow row in dr)
      }
    }
    // Sums the six alternate-meal unit columns over every detail row. All rows were zero-filled,
    // so Compute never sums a DBNull, and adult units are left out.
    if (dtdetail.Rows.Count > 0) {
      int total_stud_alt1paidunits = Convert.ToInt32(dtdetail.Compute("SUM(StudentAlt1PaidUnits)", ""));
      int total_stud_alt1reducedunits = Convert.ToInt32(dtdetail.Compute("SUM(StudentAlt1ReducedUnits)", ""));
      int total_stud_alt1freeunits = Convert.ToInt32(dtdetail.Compute("SUM(StudentAlt1FreeUnits)", ""));
      int total_stud_alt2paidunits = Convert.ToInt32(dtdetail.Compute("SUM(StudentAlt2PaidUnits)", ""));
      int total_stud_alt2reducedunits = Convert.ToInt32(dtdetail.Compute("SUM(StudentAlt2ReducedUnits)", ""));
      int total_stud_alt2freeunits = Convert.ToInt32(dtdetail.Compute("SUM(StudentAlt2FreeUnits)", ""));
      // The hidden field receives one number. For example, alt1 counts of 4, 0, 1 and alt2 counts
      // of 2, 0, 0 give 7. It keeps its previous value when dtdetail has no rows.
      int total_stud_altunits = total_stud_alt1paidunits + total_stud_alt1reducedunits + total_stud_alt1freeunits + total_stud_alt2paidunits + total_stud_alt2reducedunits + total_stud_alt2freeunits;

      hdn_total_alt_units_breakfast_detail.Value = total_stud_altunits.ToString();
    }
    // Sorting happens only after the index-based filling above; sorting earlier would break the
    // row-to-key match. Both keys are strings, so dates sort by their text form.
    dtdetail = new DataView(dtdetail) {
		Sort = "TransactionDate, StudentName"
	}.ToTable();
    #endregion
    // The summary becomes table 0, "Main", and the detail becomes table 1, "Detail". The table
    // order matters, because the relation and the binding below refer to them by index.
    ds = new DataSet();
    ds.Tables.Add(dtmain);
    ds.Tables[0].TableName = "Main";
    ds.Tables.Add(dtdetail);
    ds.Tables[1].TableName = "Detail";

    // Links each summary date to its detail rows by equal TransactionDate text. Passing false
    // skips creating constraints, so the parent column needs no uniqueness and detail rows with no
    // matching date are still accepted.
    DataRelation group_drrelationship = new DataRelation("TransactionDate", ds.Tables[0].Columns["TransactionDate"], ds.Tables[1].Columns["TransactionDate"], false);
    ds.Relations.Add(group_drrelationship);

    // The repeater is bound to the summary rows. Each row's child detail rows can be reached
    // through the relation named "TransactionDate".
    rpt_breakfast_detail.DataSource = ds.Tables[0].DefaultView;
    rpt_breakfast_detail.DataBind();

    // Print is enabled only when at least one date row exists. This method never disables it.
    if (dtmain.Rows.Count > 0) {
      btn_print.Enabled = true;
    }
  }
}
