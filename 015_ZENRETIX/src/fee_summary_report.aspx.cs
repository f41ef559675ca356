/*
 * Produces a fee summary for a chosen date range: opening balance, charges, payments and closing
 * balance per family or organization account, with student lines, and per-user payment totals when
 * only payments are shown. SearchFeeTrans drives each run. It first loads several contact and
 * student transaction sets from MySQL, both grouped and ungrouped. Two builders then filter those
 * sets in memory with DataTable.Select and fill tables that share the CreateTemplateDataTable
 * schema. The combined table feeds the rpt_contacts repeater, GetTotals, and
 * CreateExportDataTable, which leaves a CSV-ready table in Session for btn_Export_Click. The
 * ddl_accounts ("P" payments, "C" charges, anything else all) and ddl_payment_types selections are
 * read again at each step rather than passed along, so every step sees the same form state.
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
using PrireTia;
using GalmeNia;
using TelmeLio;
using GardeNix;
using ZENRETIXPower;
using JMCSS;
using NorleTros;
using ZENRETIXUsers;
using ZENRETIXEmployees;
using ZENRETIXLocker;
using ZENRETIXFamilies;
using MySql.Data.MySqlClient;

public partial class fee_summary_report : System.Web.UI.Page {
    /// <summary>
    /// On every request the export button is registered for a full postback. On the first request
    /// the page checks district access, fills both date boxes with today's date and hides every
    /// result section until a search runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        System.Web.UI.ScriptManager scriptManager = System.Web.UI.ScriptManager.GetCurrent(Page);
        // A control registered this way posts back the whole page instead of making an
        // asynchronous partial postback, so btn_Export_Click runs inside a normal page response.
        scriptManager.RegisterPostBackControl(btn_Export);

        // Only the initial GET sets these defaults; on later postbacks the text boxes and panels
        // keep the state the user or the last search left.
        if (Page.IsPostBack == false) {
            CurrentUserSettings.GetCurrentUserPriv(14);
            // Without a district login the access section is swapped for a message. The statements
            // after this block still run, so the dates and hidden panels are set in both cases.
            if (Lic_Specs.LoggedIntoDistrict() == false) {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                lbl_no_access.Text = "Log into the district to access the Fee Summary Report.";
            }            

            // Builds the date as month/day/year with no zero padding, for example month 3 and day
            // 5 give "3/5/" followed by the four-digit year. SearchFeeTrans reformats it for MySQL
            // later.
            string date_range = DateTime.Now.Date.Month.ToString() + "/" +
                                DateTime.Now.Date.Day.ToString() + "/" +
                                DateTime.Now.Date.Year.ToString();

            txt_date_from.Text = date_range;
            txt_date_to.Text = date_range;

            // The header, totals and per-user sections stay hidden and printing stays off until
            // SearchFeeTrans finds at least one row.
            ph_header.Visible = false;
            ph_totals.Visible = false;
            ph_user.Visible = false;
            btn_print.Enabled = false;
        }
    }
    /// <summary>
    /// The payment-type filter appears only in payments mode. Its value is still read by
    /// GetBreakdownByUser, but the other builders apply it only when ddl_accounts is "P".
    /// </summary>
    protected void ddl_accounts_Changed(object sender, EventArgs e) {
        if (ddl_accounts.SelectedValue == "P") {
            lbl_payment_types.Visible = true;
            ddl_payment_types.Visible = true;
        } else {
            lbl_payment_types.Visible = false;
            ddl_payment_types.Visible = false;
        }
    }
        

    /// <summary>
    /// Runs the report with the current form values. btn_Export_Click runs the same search before
    /// exporting.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e) {
        SearchFeeTrans();
    }

    /// <summary>
    /// Returns null for null input. Otherwise it returns the text escaped by
    /// MySqlHelper.EscapeString so it can sit inside the single-quoted date literals that the
    /// queries below build by concatenation.
    /// </summary>
    private static string EscapeSqlValue(string value) {
        return (value == null) ? null : MySqlHelper.EscapeString(value);
    }
    
    /// <summary>
    /// Runs the whole report. It builds the criteria caption, loads seven transaction sets once,
    /// builds orphaned-account rows and family or student rows, merges them, and binds the result.
    /// It then refreshes the export data, the totals and the optional per-user breakdown.
    /// </summary>
    protected void SearchFeeTrans() {
        // Both dates go through the MySQL reformatting and escaping before they are used, because
        // every query below embeds them as '...' literals.
        string date_from = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text));
        string date_to = EscapeSqlValue(Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text));
        // The raw text-box values are HTML-encoded for the caption only, because the label renders
        // its text as markup.
        string display_date_from = HttpUtility.HtmlEncode(txt_date_from.Text);
        string display_date_to = HttpUtility.HtmlEncode(txt_date_to.Text);

        // The caption is built from the same selections the builders use. For example, payments
        // mode with payment type "K" gives " - Show Payments Only - Check Only - From <from> to
        // <to>.". Any payment type other than C, K or R adds no type text.
        if (ddl_accounts.SelectedValue == "P") {
            lbl_selected_type.Text = " - Show Payments Only";
            if (ddl_payment_types.SelectedValue == "C") {
                lbl_selected_type.Text += " - Cash Only";
            } else if (ddl_payment_types.SelectedValue == "K") {
                lbl_selected_type.Text += " - Check Only";
            } else if (ddl_payment_types.SelectedValue == "R") {
                lbl_selected_type.Text += " - Credit Only";
            }
            lbl_selected_type.Text += " - From " + display_date_from + " to " + display_date_to +  ".";
        } else if (ddl_accounts.SelectedValue == "C") {
            lbl_selected_type.Text = " - Show Charges Only - From " + display_date_from + " to " + display_date_to + ".";
        } else {
            lbl_selected_type.Text = " - From " + display_date_from + " to " + display_date_to + ".";
        }

        // Three tables with the same schema: the orphan builder fills dt_template, the family
        // builder fills dt_family_data, and dt_combined_data receives both through Merge.
        DataTable dt_template = CreateTemplateDataTable();

        var dt_family_data = CreateTemplateDataTable();

        var dt_combined_data = CreateTemplateDataTable();

        // Every transaction query runs once per search. The builders then filter these tables per
        // account in memory instead of querying for each family or student.
        var dt_trans_amounts = GetContactTransactionsBetweenDates(date_from, date_to);

        var dt_trans_begin_balance_family_g = GetContactTransactionsBeforeFromDate_Grouped(date_from);

        var dt_trans_amounts_contact_only = GetContactTransactionsBetweenDates_Ungrouped(date_from, date_to);

        var dt_trans_amounts_family_g = GetContactTransactionsBetweenDates_Grouped(date_from, date_to);

        var dt_trans_amounts_student_ug = GetStudentTransactionsBetweenDates_UnGrouped(date_from, date_to);

        var dt_trans_amounts_student_g = GetStudentTransactionsBetweenDates_Grouped(date_from, date_to);

        var dt_trans_begin_balance_student_g = GetStudentTransactionsBeforeFromDate_Grouped(date_from);
        
        // The orphan builder receives the grouped before-range family sums, the grouped in-range
        // family sums, and the ungrouped union of contact and student transactions from
        // GetContactTransactionsBetweenDates_Ungrouped.
        var dt_fees_orphaned = GetOrphanedFamilyAccounts(dt_template,
                                                         dt_trans_begin_balance_family_g,
                                                         dt_trans_amounts_family_g,
                                                         dt_trans_amounts_contact_only);

        // The arguments are positional, so the names differ from the parameter names. The
        // contact-only set lands in dt_trans_amounts_contact_only, and the ungrouped contact and
        // student union lands in dt_trans_amounts_family_ug, which the family builder uses for
        // family charges and payments.
        var dt_fees = GetFamilyAccounts(dt_family_data,
                                        dt_trans_begin_balance_family_g,
                                        dt_trans_amounts,
                                        dt_trans_amounts_family_g,
                                        dt_trans_amounts_contact_only,
                                        dt_trans_begin_balance_student_g,
                                        dt_trans_amounts_student_ug,
                                        dt_trans_amounts_student_g);

        // The tables have no primary key, so Merge appends rows. Orphaned accounts therefore come
        // first, in contact-name order, followed by the sorted family and student rows.
        dt_combined_data.Merge(dt_fees_orphaned);
        dt_combined_data.Merge(dt_fees);

        rpt_contacts.DataSource = dt_combined_data;
        rpt_contacts.DataBind();

        // The export table is rebuilt on every search, so the Session copy always matches the most
        // recent results.
        CreateExportDataTable(dt_combined_data);

        // Totals and the per-user breakdown are computed only when there is at least one row.
        // Together with the branch below, this keeps SUM from ever running over an empty table.
        if (dt_combined_data.Rows.Count > 0) {
            GetTotals(dt_combined_data);
            if (ddl_accounts.SelectedValue == "P") {
                GetBreakdownByUser(date_from, date_to);
            } else {
                ph_user.Visible = false;
            }
            ph_totals.Visible = true;
            btn_print.Enabled = true;
            ph_header.Visible = true;
        } else {
            ph_totals.Visible = false;
            ph_user.Visible = false;
        }

        // Both update panels are refreshed so the new caption and the new results reach the
        // browser on a partial postback.
        update_panel_search.Update();
        update_panel_data.Update();
    }

    /// <summary>
    /// Sums the report columns into a single-row table with Compute and writes formatted dollar
    /// amounts to the total labels, showing only the columns that fit the selected mode.
    /// </summary>
    protected void GetTotals(DataTable dt_template) {
        DataTable dt_totals = new DataTable();
        DataColumn col = new DataColumn();

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "BeginBalanceTotal";
        dt_totals.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "ChargesTotal";
        dt_totals.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "PaymentsTotal";
        dt_totals.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "EndBalanceTotal";
        dt_totals.Columns.Add(col);

        DataRow dr_temp = dt_totals.NewRow();

        dr_temp["BeginBalanceTotal"] = dt_template.Compute("SUM(BeginBalance)", "");

        dr_temp["ChargesTotal"] = dt_template.Compute("SUM(Charges)", "");

        // Payment detail rows repeat amounts that are already in their summary row, so they are
        // excluded here. For example, a summary row of 30.00 with detail rows of 10.00 and 20.00
        // adds only 30.00. The other sums need no filter because detail rows carry 0 for opening
        // balance, charges and closing balance.
        dr_temp["PaymentsTotal"] = dt_template.Compute("SUM(Payments)", "IsPaymentDetail=false");

        dr_temp["EndBalanceTotal"] = dt_template.Compute("SUM(EndBalance)", "");

        dt_totals.Rows.Add(dr_temp);

        // Payments mode shows only the payments total and charges mode only the charges total. The
        // other labels are cleared rather than hidden.
        if (ddl_accounts.SelectedValue == "P") { //Payments
            lbl_begin_balance_total.Text = "";
            lbl_charges_total.Text = "";
            lbl_payments_total.Text = String.Format("${0:f2}",
                                          Convert.ToDouble(dt_totals.Rows[0]["PaymentsTotal"]));
            lbl_end_balance_total.Text = "";
        } else if (ddl_accounts.SelectedValue == "C") { //Charges
            lbl_begin_balance_total.Text = "";
            lbl_charges_total.Text = String.Format("${0:f2}",
                                          Convert.ToDouble(dt_totals.Rows[0]["ChargesTotal"]));
            lbl_payments_total.Text = "";
            lbl_end_balance_total.Text = "";
        } else {
            lbl_begin_balance_total.Text = String.Format("${0:f2}",
                                              Convert.ToDouble(dt_totals.Rows[0]["BeginBalanceTotal"]));
            lbl_charges_total.Text = String.Format("${0:f2}",
                                          Convert.ToDouble(dt_totals.Rows[0]["ChargesTotal"]));
            lbl_payments_total.Text = String.Format("${0:f2}",
                                          Convert.ToDouble(dt_totals.Rows[0]["PaymentsTotal"]));
            lbl_end_balance_total.Text = String.Format("${0:f2}",
                                              Convert.ToDouble(dt_totals.Rows[0]["EndBalanceTotal"]));
        }

    }

    /// <summary>
    /// Defines the row shape shared by both builders, the repeater, GetTotals and
    /// CreateExportDataTable. Numeric columns hold dollars, already divided by 100. The Display*
    /// columns hold preformatted "$0.00" text and are left empty on rows that show no balance.
    /// IsChild marks student lines under a family and IsPaymentDetail marks per-deposit lines.
    /// </summary>
    protected DataTable CreateTemplateDataTable() {

        DataTable dt_temp = new DataTable();

        DataColumn col = new DataColumn();

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "FamRefNum";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "ID";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Name";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Int32");
        col.ColumnName = "Grade";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "IsMember";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "IsChild";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Boolean");
        col.ColumnName = "IsPaymentDetail";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "ContactFirstName";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "ContactLastName";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "StudentFirstName";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "StudentLastName";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "BeginBalance";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "DisplayBeginBalance";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "Charges";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "Payments";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "CheckNumber";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.Double");
        col.ColumnName = "EndBalance";
        dt_temp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "DisplayEndBalance";
        dt_temp.Columns.Add(col);

        return dt_temp;
    }

    /// <summary>
    /// Loads each non-deleted contact fee transaction in the range, one row per transaction.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates(string date_from, string date_to) {
        string tbl_fee_trans = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

        // Amount is also selected as AmountSum so that CalculateCostSum, which reads AmountSum,
        // works on these ungrouped rows. DATE() drops the time of day and BETWEEN includes both
        // ends, so every transaction on the end date counts.
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " + 
                                                                "AutoSequenceID , " +
                                                                "Amount AS AmountSum , " +
                                                                "FamRefNum , " +
                                                                "TransactionDate , " +
                                                                "Amount , " +
                                                                "FeeStatus , " +
                                                                "TransactionType , " +
                                                                "CheckNumber " +
                                                            "FROM " + tbl_fee_trans + " " +
                                                            "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                              "AND IsBeenDeleted = 0;");

        return dt_data;
    }

    /// <summary>
    /// Loads each non-deleted student fee transaction in the range, with the student's building,
    /// grade and lunch status. The family builder uses it for student-line charges and payments.
    /// </summary>
    protected DataTable GetStudentTransactionsBetweenDates_UnGrouped(string date_from, string date_to) {
        string tbl_fee_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tbl_lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tbl_stu = SqlTableDefinitions.GetAYearTablename("Students");

        // The inner join to the Students table leaves out transactions whose student is not in
        // that table. The lunch join is a LEFT JOIN, so a student with no lunch row gets status
        // 'P' through IFNULL.
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                "slt.AutoSequenceID , " +
                                                                "slt.Amount AS AmountSum , " +
                                                                "s.DbBuildingNumber , " +
                                                                "s.Grade , " +
                                                                "slt.StuRefNum , " +
                                                                "slt.TransactionDate , " +
                                                                "slt.TransactionType , " +
                                                                "slt.Amount , " +
                                                                "slt.FeeStatus , " +
                                                                "slt.CheckNumber , " +
                                                                "IFNULL(sl.LunchStatus, 'P') AS StudentLunchStatus " +
                                                            "FROM " + tbl_stu + " s " +
                                                            "JOIN " + tbl_fee_trans + " slt " +
                                                              "ON s.StuRefnum = slt.StuRefNum " +
                                                            "LEFT JOIN " + tbl_lunch + " sl " +
                                                              "ON s.StuRefNum = sl.StuRefNum " +
                                                            "WHERE slt.IsBeenDeleted = 0 " +
                                                             "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "';");

        return dt_data;
    }

    /// <summary>
    /// Computes the opening balance per family: the sum of all amounts dated before the start of
    /// the range, from contact transactions plus student transactions of students linked to the
    /// family through record type 8 or 9.
    /// </summary>
    protected DataTable GetContactTransactionsBeforeFromDate_Grouped(string date_from) {
        string tbl_fee_trans = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tbl_student_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tbl_student_contact_ref = "StuContactRef";

        // Each branch of the UNION yields at most one row per FamRefNum, so a family can have two
        // rows. CalculateCostSum adds every row that matches a FamRefNum. Later code reads only
        // FamRefNum and AmountSum from these grouped rows. The sum covers every transaction type,
        // so the stored amounts alone decide how charges and payments offset each other.
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                "COUNT(AutoSequenceID) AS RecordCount, " +
                                                                "SUM(Amount) AS AmountSum, " +
                                                                "FamRefNum , " +
                                                                "TransactionDate , " +
                                                                "Amount , " +
                                                                "FeeStatus , " +
                                                                "TransactionType , " +
                                                                "CheckNumber " +
                                                            "FROM " + tbl_fee_trans + " " +
                                                            "WHERE TransactionDate < '" + date_from + "' " +
                                                            "AND IsBeenDeleted = 0 " +
                                                            "GROUP BY FamRefNum " +
                                                            "UNION " +
                                                                "SELECT " +
                                                                    "COUNT(slt.AutoSequenceID) AS RecordCount, " +
                                                                    "SUM(slt.Amount) AS AmountSum, " +
                                                                    "scr.FamRefNum , " +
                                                                    "slt.TransactionDate , " +
                                                                    "slt.Amount , " +
                                                                    "slt.FeeStatus , " +
                                                                    "slt.TransactionType , " +
                                                                    "slt.CheckNumber " +
                                                                "FROM " + tbl_student_trans + " slt " +
                                                                "JOIN " + tbl_student_contact_ref + " scr " +
                                                                  "ON slt.StuRefNum = scr.StuRefNum " +
                                                                "WHERE DATE(slt.TransactionDate) < '" + date_from + "' " +
                                                                    "AND scr.RecordType IN (8,9) " +
                                                                    "AND slt.IsBeenDeleted = 0 " +
                                                                "GROUP BY scr.FamRefNum " +
                                                            "ORDER BY FamRefNum ASC;");

        return dt_data;
    }

    /// <summary>
    /// Same two sources as the opening-balance query, but limited to the date range and grouped by
    /// family and transaction type. A family therefore gets one row per type per branch.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates_Grouped(string date_from, string date_to) {
        string tbl_fee_trans = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tbl_stu_fee_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tbl_stu_contact_ref = "StuContactRef";

        // Callers sum AmountSum over every row for a FamRefNum to get the total activity in the
        // range. RecordCount gives the number of transactions behind each row.
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                 "COUNT(AutoSequenceID) AS RecordCount, " +
                                                                 "SUM(Amount) AS AmountSum, " + 
                                                                 "FamRefNum , " +
                                                                 "TransactionDate , " +
                                                                 "Amount , " +
                                                                 "FeeStatus , " +
                                                                 "TransactionType , " +
                                                                 "CheckNumber " +
                                                             "FROM " + tbl_fee_trans + " " +
                                                             "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                             "AND IsBeenDeleted = 0 " +
                                                             "GROUP BY FamRefNum, TransactionType " +
                                                             "UNION SELECT " +
                                                                    "COUNT(slt.AutoSequenceID) AS RecordCount, " +
                                                                    "SUM(slt.Amount) AS AmountSum, " +
                                                                    "scr.FamRefNum , " +
                                                                    "slt.TransactionDate , " +
                                                                    "slt.Amount , " +
                                                                    "slt.FeeStatus , " +
                                                                    "slt.TransactionType , " +
                                                                    "slt.CheckNumber " +
                                                                "FROM "+ tbl_stu_fee_trans +" slt " +
                                                                "JOIN " + tbl_stu_contact_ref + " scr " +
                                                                  "ON slt.StuRefNum = scr.StuRefNum " +
                                                                "WHERE DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                    "AND scr.RecordType IN (8,9) " +
                                                                    "AND slt.IsBeenDeleted = 0 " +
                                                                "GROUP BY scr.FamRefNum, TransactionType " +
                                                            "ORDER BY FamRefNum ASC, TransactionType ASC;");

        return dt_data;
    }

    /// <summary>
    /// Lists every in-range transaction of every family, one row each: contact transactions, plus
    /// student transactions of students linked to a family through record type 8 or 9, tagged with
    /// that family's FamRefNum.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates_Ungrouped(string date_from, string date_to) {
        var tbl_con_fee_trans = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        var tbl_stu_fee_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        var tbl_stu_contact_ref = "StuContactRef";

        // StuRefNum is selected in both branches so that callers can tell family-level rows
        // (StuRefNum 0) from student-level rows when picking payments. Amount is also selected as
        // AmountSum, so both cost helpers can read these rows.
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                "AutoSequenceID , " +
                                                                "Amount AS AmountSum , " +
                                                                "FamRefNum , " +
                                                                "TransactionDate , " +
                                                                "Amount , " +
                                                                "FeeStatus , " +
                                                                "TransactionType , " +
                                                                "CheckNumber , " +
                                                                "StuRefNum " +
                                                            "FROM " + tbl_con_fee_trans + " " +
                                                            "WHERE DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                              "AND IsBeenDeleted = 0 " +
                                                            "UNION " +
                                                                "SELECT " +
                                                                    "slt.AutoSequenceID , " +
                                                                    "slt.Amount AS AmountSum , " +
                                                                    "scr.FamRefNum , " +
                                                                    "slt.TransactionDate , " +
                                                                    "slt.Amount , " +
                                                                    "slt.FeeStatus , " +
                                                                    "slt.TransactionType , " +
                                                                    "slt.CheckNumber , " +
                                                                    "slt.StuRefNum " +
                                                                "FROM " + tbl_stu_fee_trans + " slt " +
                                                                "JOIN " + tbl_stu_contact_ref + " scr " +
                                                                   "ON slt.StuRefNum = scr.StuRefNum " +
                                                                "WHERE DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                                    "AND scr.RecordType IN (8,9) " +
                                                                    "AND slt.IsBeenDeleted = 0;");
                                                            
        return dt_data;
    }

    /// <summary>
    /// Computes the opening balance per student: the sum of all non-deleted student transactions
    /// dated before the start of the range. The family builder uses it only for students with no
    /// family link.
    /// </summary>
    protected DataTable GetStudentTransactionsBeforeFromDate_Grouped(string date_from) {
        string tbl_stu_trans_log = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");

        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                "COUNT(AutoSequenceID) AS RecordCount, " +
                                                                "SUM(Amount) AS AmountSum, " +
                                                                "StuRefNum , " +
                                                                "TransactionDate , " +
                                                                "Amount , " +
                                                                "FeeStatus , " +
                                                                "TransactionType , " +
                                                                "CheckNumber " +
                                                            "FROM " + tbl_stu_trans_log + " " +
                                                            "WHERE TransactionDate < '" + date_from + "' " +
                                                              "AND IsBeenDeleted = 0 " +
                                                            "GROUP BY StuRefNum " +
                                                            "ORDER BY StuRefNum ASC;");

        return dt_data;
    }
    
    /// <summary>
    /// Groups in-range student transactions by student and type, plus building, grade and lunch
    /// status. The family builder filters it by StuRefNum, and also by type for charges, for
    /// students with no family link.
    /// </summary>
    protected DataTable GetStudentTransactionsBetweenDates_Grouped(string date_from, string date_to) {
        string tbl_fee_trans = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tbl_lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tbl_stu = SqlTableDefinitions.GetAYearTablename("Students");
        
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                                "COUNT(AutoSequenceID) AS RecordCount, " +
                                                                "SUM(Amount) AS AmountSum, " +
                                                                "slt.AutoSequenceID , " +
                                                                "s.DbBuildingNumber , " +
                                                                "s.Grade , " +
                                                                "slt.StuRefNum , " +
                                                                "slt.TransactionDate , " +
                                                                "slt.TransactionType , " +
                                                                "slt.Amount , " +
                                                                "slt.FeeStatus , " +
                                                                "slt.CheckNumber , " +
                                                                "IFNULL(sl.LunchStatus, 'P') AS StudentLunchStatus " +
                                                            "FROM " + tbl_stu + " s " +
                                                            "JOIN " + tbl_fee_trans + " slt " +
                                                              "ON s.StuRefnum = slt.StuRefNum " +
                                                            "LEFT JOIN " + tbl_lunch + " sl " +
                                                              "ON s.StuRefNum = sl.StuRefNum " +
                                                            "WHERE slt.IsBeenDeleted = 0 " +
                                                            "AND DATE(slt.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                            "GROUP BY StuRefNum, TransactionType, DbBuildingNumber, Grade, StudentLunchStatus " +
                                                            "ORDER BY StuRefNum ASC, TransactionType ASC, DbBuildingNumber ASC, Grade ASC, StudentLunchStatus ASC;");
        
        return dt_data;
    }
    
    /// <summary>
    /// Turns the family-to-student list into report rows. A student with no family link (FamRefNum
    /// 0) gets one standalone row with its own balances. The first row of each family adds a family
    /// header with the balances, then a line for that student. Each later row adds only a student
    /// line. In payments mode, any summary row backed by more than one deposit is followed by one
    /// detail row per deposit.
    /// </summary>
    protected DataTable GetFamilyAccounts(DataTable dt_main,
                                          DataTable dt_trans_begin_balance_family_g,
                                          DataTable dt_trans_amounts_contact_only, 
                                          DataTable dt_trans_amounts_family_g,
                                          DataTable dt_trans_amounts_family_ug,
                                          DataTable dt_trans_begin_balance_student_g,
                                          DataTable dt_trans_amounts_student_ug,
                                          DataTable dt_trans_amounts_student_g) {

        string tbl_contacts = "Contacts";
        string tbl_stu_contact_ref = "StuContactRef";
        string tbl_stu = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_lunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        // Mode flags for the row filters below: payments mode ("P"), charges mode ("C"), or
        // neither, which means all activity.
        bool selected_payments = (ddl_accounts.SelectedValue == "P") ? true : false;
        bool selected_charges = (ddl_accounts.SelectedValue == "C") ? true : false;
        string sql_data = "";

        // Organizations mode lists each contact linked to a student through record type 9, one row
        // per contact and student pair, ordered by FamRefNum so that each family's rows sit next
        // to each other.
        if (rbl_select.SelectedValue == "O") { // Organizations
            sql_data = "SELECT scr.FamRefNum , " +
                                "CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
                                "c.LastName AS ContactLastName , " +
                                "c.FirstName AS ContactFirstName , " +
                                "s.IsMember , " +
                                "s.StudentID , " +
                                "s.StuRefNum , " +
                                "s.LastName AS StudentLastName , " +
                                "s.FirstName AS StudentFirstName , " +
                                "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                "s.Grade , " +
                                "IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                            "FROM " + tbl_contacts + " c " +
                            "JOIN " + tbl_stu_contact_ref + " scr " +
                              "ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 9 " +
                            "JOIN " + tbl_stu + " s " +
                              "ON scr.StuRefNum = s.StuRefNum " +
                            "LEFT JOIN " + tbl_lunch + " sl " +
                              "ON s.StuRefNum = sl.StuRefNum " +
                            "ORDER BY FamRefNum;";
        } else { // Student Accounts
            // Student-accounts mode lists contacts linked through record type 8. It then adds,
            // with FamRefNum 0 and empty contact names, every student that has no record type 8
            // link. The ORDER BY applies to the whole UNION, so those unlinked students sort at
            // FamRefNum 0, ahead of the families.
            sql_data = "SELECT scr.FamRefNum , " +
                            "CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , " +
                            "c.LastName AS ContactLastName , " +
                            "c.FirstName AS ContactFirstName , " +
                            "s.IsMember , " +
                            "s.StudentID , " +
                            "s.StuRefNum , " +
                            "s.LastName AS StudentLastName , " +
                            "s.FirstName AS StudentFirstName , " +
                            "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                            "s.Grade , " +
                            "IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                       "FROM " + tbl_contacts + " c " +
                       "JOIN " + tbl_stu_contact_ref + " scr " +
                         "ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 8 " +
                       "JOIN " + tbl_stu + " s " +
                         "ON scr.StuRefNum = s.StuRefNum " +
                       "LEFT JOIN " + tbl_lunch + " sl " +
                         "ON s.StuRefNum = sl.StuRefNum " +
                           "UNION " +
                               "SELECT 0 AS FamRefNum , " +
                                    "'' AS ContactName , " +
                                    "'' AS ContactLastName , " +
                                    "'' AS ContactFirstName , " +
                                    "s.IsMember , " +
                                    "s.StudentID , " +
                                    "s.StuRefNum , " +
                                    "s.LastName AS StudentLastName , " +
                                    "s.FirstName AS StudentFirstName , " +
                                    "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                    "s.Grade , " +
                                    "IFNULL(sl.LunchStatus, 'P') AS LunchStatus " +
                                "FROM " + tbl_stu + " s " +
                                     "LEFT JOIN " + tbl_lunch + " sl " +
                                      "ON s.StuRefNum = sl.StuRefNum " +
                                     "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tbl_stu_contact_ref + " WHERE RecordType = 8) " +
                           "ORDER BY FamRefNum;";
        }

        var dt_families = DataAccess.RunSqlQuerywithDataTable(sql_data);

        // The filter is added to the deposit selects only in payments mode. For example, payment
        // type "R" adds " AND FeeStatus = 'R'", so only those deposits are counted and listed.
        string split = "";

        if (ddl_accounts.SelectedValue == "P") { //Payments
            if (ddl_payment_types.SelectedValue == "C") {
                split = " AND FeeStatus = 'C'";
            } else if (ddl_payment_types.SelectedValue == "K") {
                split = " AND FeeStatus = 'K'";
            } else if (ddl_payment_types.SelectedValue == "R") {
                split = " AND FeeStatus = 'R'";
            } 
        }

        // The first-row test relies on the ORDER BY FamRefNum above. If rows of one family were
        // not next to each other, that family would get a second header.
        for (int i = 0; i < dt_families.Rows.Count; i++) {
            string orphaned_contact_prefix = "";

            // For the first row, "0" stands in for the previous row. A first row with FamRefNum 0
            // still takes the standalone branch, because that test comes first.
            string previous_FamRefNum = "0";
            if (i == 0) {
                previous_FamRefNum = "0";
            } else {
                previous_FamRefNum = dt_families.Rows[i - 1]["FamRefNum"].ToString();
            }

            string FamRefNum = dt_families.Rows[i]["FamRefNum"].ToString();
            string StuRefNum = dt_families.Rows[i]["StuRefNum"].ToString();
            int Grade = Convert.ToInt32(dt_families.Rows[i]["Grade"]);
            string LunchStatus = dt_families.Rows[i]["LunchStatus"].ToString();

            // Standalone student with no linked family. Its balances come from the per-student
            // tables, and its contact name columns are filled with the student's own name so that
            // it sorts by that name among the families.
            if (FamRefNum == "0") {
                // Grade 98 or lunch status "A" makes the ID "Adult". Any other standalone student
                // shows its StudentID.
                if (Grade == 98 || LunchStatus.CompareTo("A") == 0) {
                    orphaned_contact_prefix = "Adult";
                } else {
                    orphaned_contact_prefix = dt_families.Rows[i]["StudentID"].ToString();
                }

                // The opening balance is the student's sum before the range. The closing balance
                // adds every grouped in-range row of any type. For example, an opening 1500 plus
                // rows of 2000 and -1000 gives a closing 2500, which shows as $25.00.
                var stu_sum_1_select = "StuRefNum = " + StuRefNum;
                var wd_stu_charges_begin_balance = (double)CalculateCostSum(dt_trans_begin_balance_student_g.Select(stu_sum_1_select));

                var wd_stu_charges_sum = (double)CalculateCostSum(dt_trans_amounts_student_g.Select(stu_sum_1_select));
                var wd_stu_charges_not_product = wd_stu_charges_begin_balance + wd_stu_charges_sum;

                // Charges are in-range grouped rows with type 499 or above. Their AmountSum values
                // are added up, and the product flag records whether any such row exists, for the
                // charges-mode filter.
                var wd_select_charges = "StuRefNum = " + StuRefNum + " AND TransactionType >= 499";
                var wd_stu_charges_results = dt_trans_amounts_student_g.Select(wd_select_charges);
                var wd_stu_charges_product = (wd_stu_charges_results.Length != 0) ? true : false;
                var wd_stu_charges_cost_sum = (double)CalculateCostSum(wd_stu_charges_results);

                // Payments are ungrouped in-range rows of types 0, 21, 22 or 23, narrowed by the
                // payment-type filter. They are kept as single rows so that each deposit can get
                // its own detail line.
                var wd_select_deposits = "StuRefNum = " + StuRefNum + " AND TransactionType IN (0,21,22,23)" + split;
                var wd_stu_deposits_results = dt_trans_amounts_student_ug.Select(wd_select_deposits);

                // With no deposit the check column stays empty. With one deposit it gets the label
                // built from that deposit's status and check number. With more than one it shows
                // "Multiple", and the details follow in payments mode.
                var wd_stu_deposits_status_text = "";
                var wd_stu_deposits_count = wd_stu_deposits_results.Length;
                if (wd_stu_deposits_count > 1) {
                    wd_stu_deposits_status_text = "Multiple";
                } else if (wd_stu_deposits_count == 1) {
                    wd_stu_deposits_status_text = Fees.BuildDepositStatusLabel(wd_stu_deposits_results[0]["FeeStatus"].ToString(), wd_stu_deposits_results[0]["CheckNumber"].ToString());
                }

                var wd_stu_deposits_sum = (double)CalculateCostSumUngrouped(wd_stu_deposits_results);
                
                // && binds tighter than ||, so a row is added when payments mode finds a deposit,
                // when charges mode finds a charge, or when the report shows all activity. In
                // all-activity mode a student with no transactions still gets a row of zeros.
                if (selected_payments && wd_stu_deposits_count > 0 || (selected_charges && wd_stu_charges_product || (!selected_payments && !selected_charges))) {
                    DataRow drNew = dt_main.NewRow();

                   
                    drNew["FamRefNum"] = FamRefNum;
                    drNew["ID"] = orphaned_contact_prefix;
                    drNew["Name"] = dt_families.Rows[i]["StudentName"].ToString();
                    drNew["ContactFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                    drNew["ContactLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                    drNew["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                    drNew["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                    // Stored amounts are whole hundredths, so dividing by 100.00 gives dollars.
                    // For example, 12345 becomes 123.45 and displays as "$123.45".
                    drNew["BeginBalance"] = wd_stu_charges_begin_balance / 100.00;
                    drNew["DisplayBeginBalance"] = String.Format("${0:f2}", wd_stu_charges_begin_balance / 100.00);
                    drNew["Charges"] = wd_stu_charges_cost_sum / 100.00;
                    drNew["Payments"] = wd_stu_deposits_sum / 100.00;
                    drNew["CheckNumber"] = wd_stu_deposits_status_text;
                    drNew["EndBalance"] = wd_stu_charges_not_product / 100.00;
                    drNew["DisplayEndBalance"] = String.Format("${0:f2}", wd_stu_charges_not_product / 100.00);
                    drNew["Grade"] = Convert.ToInt32(dt_families.Rows[i]["Grade"]);
                    drNew["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
                    drNew["IsChild"] = false;
                    drNew["IsPaymentDetail"] = false;


                    dt_main.Rows.Add(drNew);

                    // Detail rows are added only in payments mode and only for more than one
                    // deposit. A single deposit is already fully described by its summary row's
                    // label.
                    if (selected_payments && wd_stu_deposits_count > 1) {
                        foreach (var deposit in wd_stu_deposits_results) {
                            DataRow drNewDetail = dt_main.NewRow();

                            
                            drNewDetail["FamRefNum"] = FamRefNum;
                            drNewDetail["ID"] = orphaned_contact_prefix;
                            drNewDetail["Name"] = dt_families.Rows[i]["StudentName"].ToString();
                            drNewDetail["ContactFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                            drNewDetail["ContactLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                            drNewDetail["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                            drNewDetail["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                            // Detail rows carry zeros and empty display text so that GetTotals and
                            // the repeater count and show only their payment amount.
                            drNewDetail["BeginBalance"] = 0;
                            drNewDetail["DisplayBeginBalance"] = "";
                            drNewDetail["Charges"] = 0;
                            drNewDetail["Payments"] = Convert.ToDouble(deposit["Amount"]) / 100.00;
                            drNewDetail["CheckNumber"] = Fees.BuildDepositStatusLabel(deposit["FeeStatus"].ToString(), deposit["CheckNumber"].ToString());
                            drNewDetail["EndBalance"] = 0;
                            drNewDetail["DisplayEndBalance"] = "";
                            drNewDetail["Grade"] = Convert.ToInt32(dt_families.Rows[i]["Grade"]);
                            drNewDetail["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
                            drNewDetail["IsChild"] = false;
                            drNewDetail["IsPaymentDetail"] = true;

                            dt_main.Rows.Add(drNewDetail);
                        }
                    }
                }
            } else if (FamRefNum != previous_FamRefNum) {
                var wd_select = "FamRefNum = " + FamRefNum;
                // The opening balance comes from the grouped sums before the range. The closing
                // balance adds every in-range row for the family from the ungrouped union of
                // contact and linked-student transactions.
                var wd_bf_charges_begin_balance = (double)CalculateCostSum(dt_trans_begin_balance_family_g.Select(wd_select));

                var wd_bf_charges_not_product = wd_bf_charges_begin_balance +
                                                CalculateCostSum(dt_trans_amounts_family_ug.Select(wd_select));

                // Family charges take every union row of type 499 or above for the family,
                // whatever its StuRefNum, so charges on a linked student's account count here as
                // well as on that student's line.
                var wd_select_charges = "FamRefNum = " + FamRefNum + " AND TransactionType >= 499";
                var wd_bf_charges_results = dt_trans_amounts_family_ug.Select(wd_select_charges);
                var wd_bf_charges_product = (wd_bf_charges_results.Length != 0) ? true : false;
                var wd_bf_charges_cost_sum = (double)CalculateCostSum(wd_bf_charges_results);

                // Only rows with StuRefNum 0 count as family payments. Deposits recorded against a
                // student appear on that student's line, which reads dt_trans_amounts_student_ug
                // instead.
                var wd_select_deposits = "FamRefNum = " + FamRefNum + " AND TransactionType IN (0,21,22,23) AND StuRefNum = 0 " + split;
                var wd_bf_deposits_results = dt_trans_amounts_family_ug.Select(wd_select_deposits);
                var wd_bf_deposits_sum = (double)CalculateCostSumUngrouped(wd_bf_deposits_results);

                var wd_stu_deposits_status_text = "";
                var wd_stu_deposits_count = wd_bf_deposits_results.Length;
                if (wd_stu_deposits_count > 1) {
                    wd_stu_deposits_status_text = "Multiple";
                } else if (wd_stu_deposits_count == 1) {
                    wd_stu_deposits_status_text = Fees.BuildDepositStatusLabel(wd_bf_deposits_results[0]["FeeStatus"].ToString(), wd_bf_deposits_results[0]["CheckNumber"].ToString());
                }

                // Same inclusion rule as for standalone students, applied to the family-level
                // charge and payment results.
                if (selected_payments && wd_stu_deposits_count > 0 || (selected_charges && wd_bf_charges_product || (!selected_payments && !selected_charges))) {
                    DataRow drNew = dt_main.NewRow();

                    drNew["FamRefNum"] = FamRefNum;
                    // The header ID is the word "Organization" or "Family" according to the radio
                    // list. The repeater and export treat those words as never non-member.
                    drNew["ID"] = (rbl_select.SelectedValue == "O") ? "Organization" : "Family";
                    drNew["Name"] = dt_families.Rows[i]["ContactName"].ToString();
                    drNew["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
                    drNew["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
                    drNew["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                    drNew["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                    drNew["BeginBalance"] = wd_bf_charges_begin_balance / 100.00;
                    drNew["DisplayBeginBalance"] = String.Format("${0:f2}", wd_bf_charges_begin_balance / 100.00);
                    drNew["Charges"] = wd_bf_charges_cost_sum / 100.00;
                    drNew["Payments"] = wd_bf_deposits_sum / 100.00;
                    drNew["CheckNumber"] = wd_stu_deposits_status_text;
                    drNew["EndBalance"] = wd_bf_charges_not_product / 100.00;
                    drNew["DisplayEndBalance"] = String.Format("${0:f2}", wd_bf_charges_not_product / 100.00);
                    // Headers use grade 0 and take IsMember from the student on the family's first
                    // row.
                    drNew["Grade"] = 0;
                    drNew["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
                    drNew["IsChild"] = false;
                    drNew["IsPaymentDetail"] = false;


                    dt_main.Rows.Add(drNew);

                    // Per-deposit detail lines for the family header, built the same way as for
                    // standalone students.
                    if (selected_payments && wd_stu_deposits_count > 1) {
                        foreach (var deposit in wd_bf_deposits_results) {
                            DataRow drNewDetail = dt_main.NewRow();


                            drNewDetail["FamRefNum"] = FamRefNum;
                            drNewDetail["ID"] = (rbl_select.SelectedValue == "O") ? "Organization" : "Family";
                            drNewDetail["Name"] = dt_families.Rows[i]["ContactName"].ToString();
                            drNewDetail["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
                            drNewDetail["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
                            drNewDetail["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                            drNewDetail["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                            drNewDetail["BeginBalance"] = 0;
                            drNewDetail["DisplayBeginBalance"] = "";
                            drNewDetail["Charges"] = 0;
                            drNewDetail["Payments"] = Convert.ToDouble(deposit["Amount"]) / 100.00;
                            drNewDetail["CheckNumber"] = Fees.BuildDepositStatusLabel(deposit["FeeStatus"].ToString(), deposit["CheckNumber"].ToString());
                            drNewDetail["EndBalance"] = 0;
                            drNewDetail["DisplayEndBalance"] = "";
                            drNewDetail["Grade"] = 0;
                            drNewDetail["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
                            drNewDetail["IsChild"] = false;
                            drNewDetail["IsPaymentDetail"] = true;

                            dt_main.Rows.Add(drNewDetail);
                        }
                    }
                }

                // The student line for the family's first row is checked whatever happened to the
                // header. A family whose header was filtered out can still show student lines.
                var wd_select_charges2 = "StuRefNum = " + StuRefNum + " AND TransactionType >= 499";
                var wd_stu_charges_results = dt_trans_amounts_student_ug.Select(wd_select_charges2);
                var wd_stu_charges_product = (wd_stu_charges_results.Length != 0) ? true : false;
                var wd_stu_charges_cost_sum = (double)CalculateCostSum(wd_stu_charges_results);

                var wd_select_deposits2 = "StuRefNum = " + StuRefNum + " AND TransactionType IN (0,21,22,23)" + split;
                var wd_stu_deposits_results = dt_trans_amounts_student_ug.Select(wd_select_deposits2);

                var wd_stu_deposits_status_text2 = "";
                var wd_stu_deposits_count2 = wd_stu_deposits_results.Length;
                if (wd_stu_deposits_count2 > 1) {
                    wd_stu_deposits_status_text2 = "Multiple";
                } else if (wd_stu_deposits_count2 == 1) {
                    wd_stu_deposits_status_text2 = Fees.BuildDepositStatusLabel(wd_stu_deposits_results[0]["FeeStatus"].ToString(), wd_stu_deposits_results[0]["CheckNumber"].ToString());
                }


                var wd_stu_deposits_sum2 = (double)CalculateCostSumUngrouped(wd_stu_deposits_results);

                
                // Student lines use the same inclusion rule, applied to that student's own charges
                // and payments.
                if (selected_payments && wd_stu_deposits_count2 > 0 || (selected_charges && wd_stu_charges_product || (!selected_payments  && !selected_charges))) {
                    DataRow drStuNew = dt_main.NewRow();

                    drStuNew["FamRefNum"] = FamRefNum;
                    drStuNew["ID"] = dt_families.Rows[i]["StudentID"].ToString();
                    drStuNew["Name"] = dt_families.Rows[i]["StudentName"].ToString();
                    drStuNew["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
                    drStuNew["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
                    drStuNew["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                    drStuNew["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                    // Student lines under a family carry no opening or closing balance, because
                    // the family header holds them. Only charges and payments are filled.
                    drStuNew["BeginBalance"] = 0;
                    drStuNew["DisplayBeginBalance"] = "";
                    drStuNew["Charges"] = wd_stu_charges_cost_sum / 100.00;
                    drStuNew["Payments"] = wd_stu_deposits_sum2 / 100.00;
                    drStuNew["CheckNumber"] = wd_stu_deposits_status_text2;
                    drStuNew["EndBalance"] = 0;
                    drStuNew["DisplayEndBalance"] = "";
                    drStuNew["Grade"] = Convert.ToInt32(dt_families.Rows[i]["Grade"]);
                    drStuNew["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
                    // IsChild true makes these lines sort after their header and get indented in
                    // all-activity mode.
                    drStuNew["IsChild"] = true;
                    drStuNew["IsPaymentDetail"] = false;

                    dt_main.Rows.Add(drStuNew);
                }
            } else {
                // Later rows of the same family produce only a student line, computed exactly as
                // for the first row's student.
                var wd_select_charges = "StuRefNum = " + StuRefNum + " AND TransactionType >= 499";
                var wd_stu_charges_results = dt_trans_amounts_student_ug.Select(wd_select_charges);
                var wd_stu_charges_product = (wd_stu_charges_results.Length != 0) ? true : false;
                var wd_stu_charges_cost_sum = (double)CalculateCostSum(wd_stu_charges_results);

                var wd_select_deposits = "StuRefNum = " + StuRefNum + " AND TransactionType IN (0,21,22,23)" + split;
                var wd_stu_deposits_results = dt_trans_amounts_student_ug.Select(wd_select_deposits);

                var wd_stu_deposits_status_text = "";
                var wd_stu_deposits_count = wd_stu_deposits_results.Length;
                if (wd_stu_deposits_count > 1) {
                    wd_stu_deposits_status_text = "Multiple";
                } else if (wd_stu_deposits_count == 1) {
                    wd_stu_deposits_status_text = Fees.BuildDepositStatusLabel(wd_stu_deposits_results[0]["FeeStatus"].ToString(), wd_stu_deposits_results[0]["CheckNumber"].ToString());
                }


                var wd_stu_deposits_sum = (double)CalculateCostSumUngrouped(wd_stu_deposits_results);

                
                if (selected_payments && wd_stu_deposits_count > 0 || (selected_charges && wd_stu_charges_product || (!selected_payments && !selected_charges))) {
                    DataRow drNew = dt_main.NewRow();

                    drNew["FamRefNum"] = FamRefNum;
                    drNew["ID"] = dt_families.Rows[i]["StudentID"].ToString();
                    drNew["Name"] = dt_families.Rows[i]["StudentName"].ToString();
                    drNew["ContactFirstName"] = dt_families.Rows[i]["ContactFirstName"].ToString();
                    drNew["ContactLastName"] = dt_families.Rows[i]["ContactLastName"].ToString();
                    drNew["StudentFirstName"] = dt_families.Rows[i]["StudentFirstName"].ToString();
                    drNew["StudentLastName"] = dt_families.Rows[i]["StudentLastName"].ToString();
                    drNew["BeginBalance"] = 0;
                    drNew["DisplayBeginBalance"] = "";
                    drNew["Charges"] = wd_stu_charges_cost_sum / 100.00;
                    drNew["Payments"] = wd_stu_deposits_sum / 100.00;
                    drNew["CheckNumber"] = wd_stu_deposits_status_text;
                    drNew["EndBalance"] = 0;
                    drNew["DisplayEndBalance"] = "";
                    drNew["Grade"] = Convert.ToInt32(dt_families.Rows[i]["Grade"]);
                    drNew["IsMember"] = Convert.ToBoolean(dt_families.Rows[i]["IsMember"]);
                    drNew["IsChild"] = true;
                    drNew["IsPaymentDetail"] = false;

                    dt_main.Rows.Add(drNew);
                }
            }
        }

        // Sorting by contact name, then FamRefNum, keeps each family together, and IsChild then
        // IsPaymentDetail put the header first, then its deposit details, then the student lines.
        // Standalone students sort by the student's name because their contact name columns hold
        // it.
        var dt_data = new DataView(dt_main) {
            Sort = "ContactLastName, ContactFirstName, FamRefNum, IsChild, IsPaymentDetail, StudentLastName, StudentFirstName"
        }.ToTable();

        return dt_data;
    }

    /// <summary>
    /// Adds up RecordCount over grouped rows. An empty array gives 0.
    /// </summary>
    private int CalculateRecordSum(DataRow[] resultsArray) {
        var wd_return = 0;
        for (var i = 0; i < resultsArray.Length; i++) {
            wd_return += Convert.ToInt32(resultsArray[i]["RecordCount"]);
        }
        return wd_return;
    }

    /// <summary>
    /// Adds up AmountSum as whole hundredths in an int. It works on grouped rows and on ungrouped
    /// rows that alias Amount as AmountSum. Convert.ToInt32 rounds any fractional value to the
    /// nearest integer, and an empty array gives 0.
    /// </summary>
    private int CalculateCostSum(DataRow[] resultsArray) {
        var wd_return = 0;
        for (var i = 0; i < resultsArray.Length; i++) {
            wd_return += Convert.ToInt32(resultsArray[i]["AmountSum"]);
        }
        return wd_return;
    }

    /// <summary>
    /// Same as CalculateCostSum, but reads the raw Amount column. Callers use it for ungrouped
    /// deposit rows.
    /// </summary>
    private int CalculateCostSumUngrouped(DataRow[] resultsArray) {
        var wd_return = 0;
        for (var i = 0; i < resultsArray.Length; i++) {
            wd_return += Convert.ToInt32(resultsArray[i]["Amount"]);
        }
        return wd_return;
    }

    /// <summary>
    /// Adds rows for contacts that appear in the family fee balance view but have no student linked
    /// through the record type for the selected mode, so those accounts still show in the report.
    /// Their rows have no FamRefNum, grade or contact names, and they are appended to dt_main in
    /// contact-name order.
    /// </summary>
    protected DataTable GetOrphanedFamilyAccounts(DataTable dt_main,
                                                  DataTable dt_trans_begin_balance_family_g,
                                                  DataTable dt_trans_amounts_family_g,
                                                  DataTable dt_trans_amounts_family_ug) {

        string tbl_contacts = "Contacts";
        string tbl_stu_contact_ref = "StuContactRef";
        string tbl_stu = SqlTableDefinitions.GetAYearTablename("Students");        
        string tbl_family_fee_view = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");

        var selected_payments = (ddl_accounts.SelectedValue == "P") ? true : false;
        var selected_charges = (ddl_accounts.SelectedValue == "C") ? true : false;

        // Record type 9 is used in Organizations mode and 8 otherwise, matching the link type
        // GetFamilyAccounts joins on.
        int record_type = 8;

        if (rbl_select.SelectedValue == "O") {
            record_type = 9;
        } else {
            record_type = 8;
        }

        // The LEFT JOIN subquery collects families that have a matching student link, and WHERE
        // tab.FamRefNum IS NULL keeps the contacts missing from it. The inner join to the balance
        // view keeps only contacts present in that view.
        var dt_data = DataAccess.RunSqlQuerywithDataTable("SELECT con.FamRefNum , CONCAT(con.LastName, ', ', con.FirstName) AS ContactName " +
                                                            "FROM " + tbl_contacts + " con " +
                                                            "LEFT JOIN (" +
                                                                "SELECT DISTINCT con.FamRefNum " +
                                                                    "FROM " + tbl_contacts + " con " +
                                                                    "JOIN " + tbl_stu_contact_ref + " scr " +
                                                                      "ON scr.FamRefNum = con.FamRefNum " +
                                                                    "JOIN " + tbl_stu + " stu " +
                                                                      "ON stu.StuRefNum = scr.StuRefNum " +
                                                                    "WHERE scr.RecordType = " + record_type + ") tab " +
                                                              "ON tab.FamRefNum = con.FamRefNum " +
                                                            "JOIN " + tbl_family_fee_view + " cl " +
                                                              "ON cl.FamRefNum = con.FamRefNum " +
                                                            "WHERE tab.FamRefNum IS NULL " +
                                                            "ORDER BY con.LastName ASC, con.FirstName ASC;");

        // The payment-type filter is built the same way as in GetFamilyAccounts and applies only
        // in payments mode.
        string split = "";
        
        if (ddl_accounts.SelectedValue == "P") { //Payments
            if (ddl_payment_types.SelectedValue == "C") {
                split = " AND FeeStatus = 'C'";
            } else if (ddl_payment_types.SelectedValue == "K") {
                split = " AND FeeStatus = 'K'";
            } else if (ddl_payment_types.SelectedValue == "R") {
                split = " AND FeeStatus = 'R'";
            }
        }

        for (int i = 0; i < dt_data.Rows.Count; i++) {
            var FamRefNum = dt_data.Rows[i]["FamRefNum"].ToString();
            var ContactName = dt_data.Rows[i]["ContactName"].ToString();

            // The opening balance uses the grouped sums before the range. The closing balance adds
            // the grouped in-range sums of every type.
            var select_fam_1 = "FamRefNum = " + FamRefNum;
            var wd_charges_begin_balance = (double)CalculateCostSum(dt_trans_begin_balance_family_g.Select(select_fam_1));
            var wd_charges_not_product = wd_charges_begin_balance +
                                         CalculateCostSum(dt_trans_amounts_family_g.Select(select_fam_1));

            // Charges come from the ungrouped union, type 499 or above. The product flag drives
            // the charges-mode filter.
            var wd_select_charges = "FamRefNum = " + FamRefNum + " AND TransactionType >= 499";
            var wd_charges_results = dt_trans_amounts_family_ug.Select(wd_select_charges);
            var wd_charges_product = (wd_charges_results.Length != 0) ? true : false;
            var wd_charges_cost_sum = (double)CalculateCostSum(wd_charges_results);

            // Payments here take every matching deposit for the family, with no StuRefNum test,
            // because these accounts have no student lines to pass any payments to.
            var wd_select_deposits = "FamRefNum = " + FamRefNum + " AND TransactionType IN (0,21,22,23)" + split;            
            var wd_deposits_results = dt_trans_amounts_family_ug.Select(wd_select_deposits);
            var wd_deposits_cost_sum = (double)CalculateCostSumUngrouped(wd_deposits_results);

            var wd_deposits_status_text = "";
            var wd_deposits_count = wd_deposits_results.Length;
            if (wd_deposits_count > 1) {
                wd_deposits_status_text = "Multiple";
            } else if (wd_deposits_count == 1) {
                wd_deposits_status_text = Fees.BuildDepositStatusLabel(wd_deposits_results[0]["FeeStatus"].ToString(), wd_deposits_results[0]["CheckNumber"].ToString());               
            }

            var select_family = "FamRefNum = " + FamRefNum;
            var wd_results_family_g = dt_trans_amounts_family_g.Select(select_family);

            // The inclusion rule differs from GetFamilyAccounts in all-activity mode. An account
            // is listed only if it has in-range rows or a non-zero closing balance. For example,
            // an opening 2500 with no activity gives a closing 2500, so the account is listed at
            // $25.00, while an opening 0 with no activity is left out.
            var wd_family_data_logged = false;
            if (selected_payments) {
                if (wd_deposits_count > 0) {
                    wd_family_data_logged = true;
                }
            } else if (selected_charges) {
                if (wd_charges_product) {
                    wd_family_data_logged = true;
                }
            } else {
                if (wd_results_family_g.Length != 0 || wd_charges_not_product != 0) {
                    wd_family_data_logged = true;
                }
            }

            if (wd_family_data_logged) {
                DataRow drNew = dt_main.NewRow();

                drNew["ID"] = (rbl_select.SelectedValue == "O") ? "Organization" : "Family";
                drNew["Name"] = ContactName;
                drNew["BeginBalance"] = wd_charges_begin_balance / 100.00;
                drNew["DisplayBeginBalance"] = String.Format("${0:f2}", wd_charges_begin_balance / 100.00);
                drNew["Charges"] = wd_charges_cost_sum / 100.00;
                drNew["Payments"] = wd_deposits_cost_sum / 100.00;
                drNew["CheckNumber"] = wd_deposits_status_text;
                drNew["EndBalance"] = wd_charges_not_product / 100.00;
                drNew["DisplayEndBalance"] = String.Format("${0:f2}", wd_charges_not_product / 100.00);
                // Orphaned rows are always non-member, but their ID is "Family" or "Organization",
                // so neither the repeater nor the export marks them.
                drNew["IsMember"] = false;
                drNew["IsChild"] = false;
                drNew["IsPaymentDetail"] = false;

                dt_main.Rows.Add(drNew);

                // Detail rows follow the same rule as in the family builder: payments mode with
                // more than one deposit.
                if (selected_payments && wd_deposits_count > 1) {
                    foreach (var deposit in wd_deposits_results) {
                        DataRow drNewDetail = dt_main.NewRow();

                        drNewDetail["ID"] = (rbl_select.SelectedValue == "O") ? "Organization" : "Family";
                        drNewDetail["Name"] = ContactName;
                        drNewDetail["BeginBalance"] = 0;
                        drNewDetail["DisplayBeginBalance"] = "";
                        drNewDetail["Charges"] = 0;
                        drNewDetail["Payments"] = Convert.ToDouble(deposit["Amount"]) / 100.00;
                        drNewDetail["CheckNumber"] = Fees.BuildDepositStatusLabel(deposit["FeeStatus"].ToString(), deposit["CheckNumber"].ToString());
                        drNewDetail["EndBalance"] = 0;
                        drNewDetail["DisplayEndBalance"] = "";
                        drNewDetail["IsMember"] = false;
                        drNewDetail["IsChild"] = false;
                        drNewDetail["IsPaymentDetail"] = true;

                        dt_main.Rows.Add(drNewDetail);
                    }
                }
            }
        }

        return dt_main;
    }
    
    /// <summary>
    /// Styles each bound row. Non-member student rows are italic and prefixed with "*", student
    /// lines are indented in all-activity mode, and payment detail rows keep only their payment and
    /// check columns. An empty repeater shows the no-data label in the footer.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e) {

        Repeater rpt = (Repeater)sender;

        var payments = (ddl_accounts.SelectedValue == "P") ? true : false;
        var charges = (ddl_accounts.SelectedValue == "C") ? true : false;
        
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
            Label lbl_id = (Label)e.Item.FindControl("lbl_id");
            Label lbl_name = (Label)e.Item.FindControl("lbl_name");
            // The label already holds the bound value when this event runs, so the "*" prefix and
            // the indent are added in front of that text.
            var original_name = lbl_name.Text;

            DataRowView drv = (DataRowView)e.Item.DataItem;
            var is_member = Convert.ToBoolean(drv["IsMember"]);
            var id = drv["ID"].ToString();
            // Only student-style IDs are marked. "Family", "Organization" and an empty ID are
            // skipped, while "Adult" and StudentIDs are marked when IsMember is false.
            if (is_member == false && id != "Family" && id != "" && id != "Organization") {
                lbl_id.Font.Italic = true;
                lbl_name.Font.Italic = true;
                lbl_name.Text = "*" + original_name;
            }
            
            var new_original_name = lbl_name.Text;
            var is_child = Convert.ToBoolean(drv["IsChild"]);
            if (is_child) {
                // Indenting only in all-activity mode means the payments and charges views show
                // student lines flush with the headers. The entities render as spaces because
                // Label text is emitted as markup.
                if (!payments && !charges) {
                    lbl_name.Text = ("&nbsp;&nbsp;&nbsp;" + new_original_name);
                }
            }
            
            // Hiding ID, name and balances leaves just the deposit amount and its status label
            // under the summary row.
            if (Convert.ToBoolean(drv["IsPaymentDetail"])) {
                Label lbl_amt_1 = (Label)e.Item.FindControl("lbl_begin_balance");
                Label lbl_amt_2 = (Label)e.Item.FindControl("lbl_charges");
                Label lbl_amt_3 = (Label)e.Item.FindControl("lbl_end_balance");

                lbl_id.Visible = false;
                lbl_name.Visible = false;
                lbl_amt_1.Visible = false;
                lbl_amt_2.Visible = false;
                lbl_amt_3.Visible = false;
            }            
        }

        // The footer is bound after every item, so Items.Count here is the final number of data
        // rows.
        if (rpt.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer) {
            var lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_a.Visible = true;
        }
    }

    /// <summary>
    /// Turns the report rows into an all-string table with the columns of the CSV and stores it,
    /// along with the file name, delimiter and header-row count, in Session for
    /// Common.ExportFile_To_Text.
    /// </summary>
    private void CreateExportDataTable(DataTable dt_fees) {
        Session["ExportFileName"] = "Fee_Summary.csv";
        Session["ExportFileDelimiter"] = ",";
        DataTable tbTemp = new DataTable();

        DataColumn col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "NumID";
        tbTemp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Last";
        tbTemp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "First";
        tbTemp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Beg_Bal";
        tbTemp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Charges";
        tbTemp.Columns.Add(col);        

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Payments";
        tbTemp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "Check_Num";
        tbTemp.Columns.Add(col);

        col = new DataColumn();
        col.DataType = System.Type.GetType("System.String");
        col.ColumnName = "End_Bal";
        tbTemp.Columns.Add(col);

        // Every row is exported, including payment detail rows, which have their own ID, name and
        // payment amount.
        for (int i = 0; i < dt_fees.Rows.Count; i++) {
            DataRow tbRow = tbTemp.NewRow();

            var wd_is_member = Convert.ToBoolean(dt_fees.Rows[i]["IsMember"]);

            tbRow["NumID"] = dt_fees.Rows[i]["ID"].ToString();
            var wd_id = tbRow["NumID"].ToString();
            
            // Names are split on commas into last and first. "Smith, Ann" gives Last "Smith" and
            // First " Ann", with the leading space kept. Only the first two parts are used, and a
            // name with no comma goes wholly into Last.
            if (dt_fees.Rows[i]["Name"].ToString().Contains(",")) {
                var splitname = dt_fees.Rows[i]["Name"].ToString().Split(',');
                tbRow["Last"] = splitname[0].ToString();
                tbRow["First"] = splitname[1].ToString();
            } else {
                tbRow["Last"] = dt_fees.Rows[i]["Name"].ToString();
            }
            
            // Non-member student rows get the same "*" marker the repeater adds on screen, using
            // the same ID test.
            if (wd_is_member == false && wd_id != "Family" && wd_id != "" && wd_id != "Organization") {
                tbRow["Last"] = "*" + tbRow["Last"];
            }

            // Amounts are written with the Double's default ToString, without "$" or fixed
            // decimals. For example, 12.5 is written as "12.5", and rows that leave a column unset
            // export it as an empty string.
            tbRow["Beg_Bal"] = dt_fees.Rows[i]["BeginBalance"].ToString();
            tbRow["Charges"] = dt_fees.Rows[i]["Charges"].ToString();
            tbRow["Payments"] = dt_fees.Rows[i]["Payments"].ToString();
            tbRow["Check_Num"] = dt_fees.Rows[i]["CheckNumber"].ToString();

            tbRow["End_Bal"] = dt_fees.Rows[i]["EndBalance"].ToString();
            tbTemp.Rows.Add(tbRow);
        }

        Session["ExportFileDataTable"] = tbTemp;
        Session["ExportFileHeaderRowCount"] = "0";
    }

    /// <summary>
    /// The search runs first so that the Session export table reflects the current form values,
    /// even if they changed since the last search.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e) {       
        SearchFeeTrans();

        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Totals payments in the date range by the Username column of the transaction rows, from
    /// student and contact transactions, honoring the payment-type filter. It binds the result to
    /// rpt_user with a grand total. SearchFeeTrans calls it only in payments mode.
    /// </summary>
    protected void GetBreakdownByUser(string date_from, string date_to) {
        string tbl_cons = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tbl_cons_fee = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string tbl_stu = SqlTableDefinitions.GetAYearTablename("Students");

        DataTable dt_tbl_cons = new DataTable();
        DataTable dt_tbl_stu = new DataTable();
        DataTable dt_totals_Logins = new DataTable();

        string split = "";

        // Here the filter follows the payment-type dropdown alone. Any value other than C, K or R
        // adds no FeeStatus condition.
        var trans_type = ddl_payment_types.SelectedValue;

        switch (trans_type) {
            case "C":
                split = " AND FeeStatus = 'C' ";
                break;
            case "K":
                split = " AND FeeStatus = 'K' ";  
                break;
            case "R":
                split = " AND FeeStatus = 'R' ";  
                break;

        }

        // A district login totals all student payments. Otherwise student payments are limited to
        // the current building's number from the license specs. Contact payments are not filtered
        // by building in either branch.
        if (Lic_Specs.LoggedIntoDistrict()) {
            
            // The SQL divides by 100 so that these amounts are already in dollars. For example, a
            // sum of 12345 comes back as 123.45.
            dt_tbl_stu = DataAccess.RunSqlQuerywithDataTable("SELECT Username , SUM(Amount)/100 AS Amount " +
                                            "FROM " + tbl_cons + " slt " +
                                            "JOIN " + tbl_stu + " s ON s.StuRefNum = slt.StuRefNum " +
                                            "WHERE IsBeenDeleted = 0 " +
                                            "AND TransactionType IN (0,21,22,23) " +
                                            "AND DATE(TransactionDate) " +
                                                    "BETWEEN '" + date_from + "' AND '" + date_to + "' " + split + "GROUP BY Username;");

            // The first Merge into the empty table takes the schema of the query result, and the
            // second appends rows with the same columns.
            dt_totals_Logins.Merge(dt_tbl_stu);

            dt_tbl_cons = DataAccess.RunSqlQuerywithDataTable("SELECT Username , SUM(Amount)/100 AS Amount " +
                                                "FROM " + tbl_cons_fee + " " +
                                                "WHERE IsBeenDeleted = 0 " +
                                                "AND TransactionType IN (0,21,22,23) " +
                                                "AND DATE(TransactionDate) " +
                                                        "BETWEEN '" + date_from + "' AND '" + date_to + "' " + split + "GROUP BY Username;");

            dt_totals_Logins.Merge(dt_tbl_cons);

        } else {
            string building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString();
            dt_tbl_stu = DataAccess.RunSqlQuerywithDataTable("SELECT slt.Username , SUM(slt.Amount)/100 AS Amount " +
                                                "FROM " + tbl_cons + " slt " +
                                                "JOIN " + tbl_stu + " s ON s.StuRefNum = slt.StuRefNum " +
                                                "WHERE slt.IsBeenDeleted = 0 " +
                                                "AND slt.TransactionType IN (0,21,22,23) " +
                                                "AND s.DbBuildingNumber = " + building + " " + 
                                                "AND DATE(slt.TransactionDate) " +
                                                        "BETWEEN '" + date_from + "' AND '" + date_to + "' " + split + "GROUP BY slt.Username;");

            dt_totals_Logins.Merge(dt_tbl_stu);

            dt_tbl_cons = DataAccess.RunSqlQuerywithDataTable("SELECT Username , SUM(Amount)/100 AS Amount " +
                                                "FROM " + tbl_cons_fee + " " +
                                                "WHERE IsBeenDeleted = 0 " +
                                                "AND TransactionType IN (0,21,22,23) " +
                                                "AND DATE(TransactionDate) " +
                                                        "BETWEEN '" + date_from + "' AND '" + date_to + "' " + split + "GROUP BY Username;");

            dt_totals_Logins.Merge(dt_tbl_cons);
        
        }

        // Sorting by Username puts the student and contact rows for the same user next to each
        // other, which the first-occurrence test in the loop relies on.
        dt_totals_Logins = new DataView(dt_totals_Logins) {
            Sort = "Username"
        }.ToTable();

        var prev_username = "";
        var username = "";

        // Clone copies the columns without rows, so each collapsed row keeps the Username and
        // Amount types of the merged result.
        var dt_totals_Logins_G = dt_totals_Logins.Clone();

        // At most two rows share a user, one from each query. Each user is summed once, at its
        // first sorted row, and later rows with the same name are skipped.
        for (int i = 0; i < dt_totals_Logins.Rows.Count; i++) {
            username = dt_totals_Logins.Rows[i]["Username"].ToString();
            if (i == 0) {
                prev_username = "0";
            } else {
                prev_username = dt_totals_Logins.Rows[i - 1]["Username"].ToString();
            }

            if (username != prev_username) {                
                // Quotes are doubled so that a name such as O'Neil is a valid DataTable.Select
                // literal: Username = 'O''Neil'.
                var first_select = "Username = '" + username.Replace("'", "''") + "'";
                Double cost_sum = 0;
                foreach (var logged_data in dt_totals_Logins.Select(first_select)) {
                    cost_sum += Convert.ToDouble(logged_data["Amount"]);
                }

                DataRow drNew = dt_totals_Logins_G.NewRow();

                drNew["Username"] = username;
                drNew["Amount"] = cost_sum;

                dt_totals_Logins_G.Rows.Add(drNew);
            }
        }

        // The grand total is the sum of the collapsed per-user amounts, formatted as dollars with
        // two decimals.
        lbl_payment_sum_total.Text = String.Format("${0:f2}",
                                        Convert.ToDouble(dt_totals_Logins_G.Compute("SUM(Amount)", "")));

        rpt_user.DataSource = dt_totals_Logins_G;
        rpt_user.DataBind();

        ph_user.Visible = true;
    }

    /// <summary>
    /// Runs for each per-user repeater item. It finds the id and payment-sum labels on data items,
    /// and header and footer items are skipped.
    /// </summary>
    protected void rpt_user_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        Repeater rpt = (Repeater)sender;
        
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem) {
            Label lbl_id = (Label)e.Item.FindControl("lbl_id");
            Label lbl_amt = (Label)e.Item.FindControl("lbl_payment_sum");
        }
    }
}
