/*
 * Posts each student's and family's prior-year fee balance into the current school year as an
 * opening deposit transaction. Page_Load enables the import button only when the user is logged
 * into a district, holds privilege 14, has no saved completion record, and the prior-year balance
 * view can be read. The current time must also fall between July 1 of the school year and June 30
 * of the following year, unless a preference lifts the July 1 limit. btn_import_OnClick then runs
 * StopLastYearAutoFeePayments, ImportStudentBalances and ImportFamilyBalances in that order and
 * writes start and end log lines. It also saves a completion preference that SetLastCompletedLabel
 * reads back to show who ran the import and to keep the button disabled.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

using TelmeLio;
using SolviVex;
using BririVio;
using GalmeNia;


public partial class import_fee_account_balances : System.Web.UI.Page
{
    // ====================================================================
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();


    // ============================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs on the first request only; the import click is a postback and relies on the
        // state set here.
        if (!Page.IsPostBack)
        {
            // Outside a district login only the not-in-district placeholder shows, and setup stops
            // before the privilege check.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                ph_notindistrict.Visible = true;
                ph_indistrict.Visible = false;
                return;
            }

            ph_notindistrict.Visible = false;
            ph_indistrict.Visible = true;

            if (!CurrentUserSettings.GetCurrentUserPriv(14))
            {
                // Redirect ends the response, so users without privilege 14 reach none of the
                // setup below.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Gives the import postback 300 seconds, since the import runs several queries for
            // each student and family.
            ScriptManager.GetCurrent(Page).AsyncPostBackTimeout = 300;

            string tName_FeesTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
            txt_effective_date.Text = todays_date;
            lbl_date_info.Text = "Please enter a date for the deposit of last year's balance.";
            // Any non-deleted current-year transaction only triggers a warning; the import stays
            // allowed.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tName_FeesTransactions + " WHERE IsBeenDeleted = 0;").Rows.Count > 0)
            {
                lbl_has_transactions.Text = "*** Some Fee Transactions have already been entered for the year. ***";
                lbl_has_transactions.Visible = true;
            }
            else
            {
                lbl_has_transactions.Visible = false;
            }

            // SetLastCompletedLabel returns true when it shows a completion record, and that
            // disables the button.
            btn_import.Enabled = !SetLastCompletedLabel();
            if (btn_import.Enabled)
            {
                string tName_FeeBalance = SqlTableDefinitions.GetALastYearTablename("StudentFeeBalance_View");
                string sqlcommand = "SELECT * FROM " + tName_FeeBalance + ";";
                try
                {
                    // The result is discarded. The query only serves to throw when the prior-year
                    // balance view does not exist, which is handled by the catch below.
                    DataAccess.RunSqlQuerywithDataTable(sqlcommand);

                    int i_schoolyearstart = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
                    int i_schoolyearend = i_schoolyearstart + 1;
                    // For schoolSpecsYear 2023 the window runs from July 1 of 2023 through June 30
                    // of 2024, both parsed from 'yyyy/M/d' text at midnight.
                    DateTime dt_datebefore = DateTime.Parse(i_schoolyearstart.ToString() + "/7/1");
                    DateTime dt_dateafter = DateTime.Parse(i_schoolyearend.ToString() + "/6/30");
                    DateTime dt_now = DateTime.Now;
                    MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
                    string error_msg = "";
                    // A non-empty value under this key, stored with the school year's end year
                    // (2024 for 2023), lifts only the before-July-1 limit; the June 30 cutoff
                    // still applies.
                    string s_allow = Common_thread_safe.LoadKeyValueFromPreference(i_schoolyearend, -1, "allow_fee_balance_import_before_July1", "", conn, ref error_msg);

                    int result_a = DateTime.Compare(dt_now, dt_datebefore);
                    int result_b = DateTime.Compare(dt_now, dt_dateafter);
                    // DateTime.Compare is negative when now is earlier than the window start.
                    if (result_a < 0 && string.IsNullOrEmpty(s_allow))
                    {
                        lbl_date_info.Text = "This option is available: " + dt_datebefore.ToString();
                        lbl_date_info.Visible = true;
                        lbl_has_transactions.Visible = false;
                        btn_import.Enabled = false;
                    }
                    else if (result_b > 0)
                    {
                        lbl_date_info.Text = "This option is no longer available for this school year.";
                        lbl_date_info.Visible = true;
                        lbl_has_transactions.Visible = false;
                        btn_import.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    lbl_date_info.Text = "No fees data exists for prior year (missing DataView in prior year).";
                    lbl_date_info.Visible = true;
                    lbl_has_transactions.Visible = false;
                    btn_import.Enabled = false;
                }
            }
        }
    }


    // ============================================================
    protected void ImportStudentBalances()
    {
        string tName_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tName_StudentsBalance = SqlTableDefinitions.GetAYearTablename("StudentFeeBalance_View");
        string tName_StudentsBalance_r = SqlTableDefinitions.GetALastYearTablename("StudentFeeBalance_View");
        string tName_FeesTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string tName_StuContactRef = "StuContactRef";
        string UpdateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The date the user entered becomes the TransactionDate of every deposit inserted by this
        // method, after it is reformatted for MySQL.
        string effectivedate = txt_effective_date.Text;
        effectivedate = Common_thread_safe.ReformatDateForMySQL(effectivedate);

        // Students linked to a contact reference with RecordType 8 or 9. These students get no
        // deposit and keep the default status text.
        string s_cmd_a = "SELECT DISTINCT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , s.Grade FROM " + tName_Students + " s JOIN " + tName_StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum WHERE scr.RecordType IN (8,9);";
        DataTable tb_a = DataAccess.RunSqlQuerywithDataTable(s_cmd_a);

        // One row per student in the current-year table, with last-year and current balances. A
        // student missing from either view gets 0.00 through IFNULL, and grade 98 displays as 'A'.
        string s_cmd_b = "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName) AS Name , s.Grade ," +
            " CAST((CASE WHEN s.Grade = 98 THEN 'A' ELSE s.Grade END) AS CHAR) AS DisplayGrade ," +
            " CAST(IFNULL(lyslb.Balance, 0.00) AS DECIMAL(10,2)) AS LYBalance ," +
            " CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS Balance ," +
            " 'LAST YEAR ENDING BALANCE                          ' AS BalanceStatus" +
            " FROM " + tName_Students + " s" +
            " LEFT JOIN " + tName_StudentsBalance + " slb ON s.StuRefNum = slb.StuRefNum" +
            " LEFT JOIN " + tName_StudentsBalance_r + " lyslb ON s.StuRefNum = lyslb.StuRefNum;";
        DataTable tb_b = DataAccess.RunSqlQuerywithDataTable(s_cmd_b);

        for (int x = 0; x < tb_b.Rows.Count; x++)
        {
            long stuRefNum = Convert.ToInt64(tb_b.Rows[x]["StuRefNum"]);
            double lastBalance = Convert.ToDouble(tb_b.Rows[x]["LYBalance"]);

            // A match in tb_a means the student is linked through RecordType 8 or 9 and is
            // skipped.
            if (tb_a.Select("StuRefNum = " + stuRefNum.ToString()).Length == 0)
            {
                int transactionType = 0; // Deposit
                string feestatus = "I"; // Initialized
                // Balances are stored in cents, and Convert.ToInt32 rounds to the nearest integer,
                // so 12.34 becomes 1234 and -5.50 becomes -550. A zero last-year balance gives an
                // amount of 0.
                int amount = Convert.ToInt32(lastBalance*100);

                // Check to see if balance import is already performed for this student
                string s_cmd_check_exists = "SELECT AutoSequenceId FROM " + tName_FeesTransactions + " WHERE StuRefNum = " + stuRefNum.ToString() + " AND Amount = " + amount.ToString() + " AND TransactionType = " + transactionType.ToString() + " AND FeeStatus = '" + feestatus + "' AND IsBeenDeleted = 0;";
                // The match covers student, amount in cents, type 0, status 'I' and not deleted,
                // so a rerun with an unchanged balance finds the earlier deposit and inserts
                // nothing.
                DataTable tb_check_exists = DataAccess.RunSqlQuerywithDataTable(s_cmd_check_exists);

                if (tb_check_exists.Rows.Count == 0)
                {
                    // Importing balance as a deposit to the student
                    DataAccess.RunNonQueryTransaction(
                        "INSERT INTO " + tName_FeesTransactions + " (StuRefNum, TransactionDate, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + stuRefNum.ToString() + ", '" + EscapeSql(effectivedate) + "', " + amount.ToString() + ", " +
                        transactionType.ToString() + ", '" + feestatus + "', NULL, NULL, NULL, 0, NULL, '" + EscapeSql(UpdateUsername) + "', Now());"
                    );

                    // Update report with impact
                    string s_cmd_check_get_balance = "SELECT CAST(IFNULL(Balance, 0.00) AS DECIMAL(10,2)) AS Balance FROM " + tName_StudentsBalance + " WHERE StuRefNum = " + stuRefNum.ToString() + ";";
                    // The current-year view is read after the insert, so the report shows the
                    // balance including the new deposit. Rows[0] requires the view to return a row
                    // for this student.
                    DataTable tb_check_get_balance = DataAccess.RunSqlQuerywithDataTable(s_cmd_check_get_balance);
                    double balance = Convert.ToDouble(tb_check_get_balance.Rows[0]["Balance"]);
                    tb_b.Rows[x]["Balance"] = balance;
                    // Shows the deposited amount with two decimals, e.g. 12.34 gives '$ 12.34
                    // DEPOSITED'.
                    tb_b.Rows[x]["BalanceStatus"] = String.Format("$ {0:f2} DEPOSITED", lastBalance);
                }
                else
                {
                    tb_b.Rows[x]["BalanceStatus"] = String.Format("$ {0:f2} DEPOSIT ALREADY EXISTS", lastBalance);
                }
            }
        }
        // Commits the in-memory balance and status edits before the table is reshaped and bound.
        tb_b.AcceptChanges();

        // Grade is removed before binding; DisplayGrade carries the grade text.
        tb_b.Columns.Remove("Grade");

        DataView sort_students = tb_b.AsDataView();
        // The student list is shown in Name order ('Last, First').
        sort_students.Sort = "Name";

        rpt_students.DataSource = sort_students;
        rpt_students.DataBind();

        // Refreshes the data panel so the student list appears after the async import.
        update_panel_data.Update();
        
    }


    // ============================================================
    protected void ImportFamilyBalances()
    {
        string tName_Contacts = "Contacts";
        string tName_ContactFeesBalance = SqlTableDefinitions.GetAYearTablename("FamilyFeeBalance_View");
        string tName_ContactFeesBalance_r = SqlTableDefinitions.GetALastYearTablename("FamilyFeeBalance_View");
        string tName_FeesTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string UpdateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string effectivedate = txt_effective_date.Text;
        effectivedate = Common_thread_safe.ReformatDateForMySQL(effectivedate);

        // Families whose prior-year balance is non-null and non-zero, ordered by last and first
        // name. A family missing from the current-year view shows 0.00 as Balance, and DISTINCT
        // collapses repeated joined rows.
        string s_cmd_a = "SELECT DISTINCT c.FamRefNum , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS Name ," +
            " CAST(IFNULL(lyclb.Balance, 0.0) AS DECIMAL(10,2)) AS LYBalance ," +
            " CAST(IFNULL(clb.Balance, 0.0) AS DECIMAL(10,2)) AS Balance ," +
            " 'LAST YEAR ENDING BALANCE                          ' AS BalanceStatus" +
            " FROM " + tName_Contacts + " c" +
            " LEFT JOIN " + tName_ContactFeesBalance + " clb ON c.FamRefNum = clb.FamRefNum" +
            " LEFT JOIN " + tName_ContactFeesBalance_r + " lyclb ON c.FamRefNum = lyclb.FamRefNum" +
            " WHERE lyclb.Balance <> 0.0 AND lyclb.Balance IS NOT NULL" +
            " ORDER BY c.LastName, c.FirstName;";
        DataTable tb = DataAccess.RunSqlQuerywithDataTable(s_cmd_a);

        for (int x = 0; x < tb.Rows.Count; x++)
        {
            long famRefNum = Convert.ToInt64(tb.Rows[x]["FamRefNum"]);
            // Family deposits are stored with StuRefNum 0.
            long stuRefNum = 0;
            double ReceivableBalance = Convert.ToDouble(tb.Rows[x]["LYBalance"]);

            if (ReceivableBalance != 0.0)
            {
                // Importing balance as a deposit to the family

                int transactionType = 0; // Deposit
                string feestatus = "I"; // Initialized
                // Same cents conversion as for students, e.g. -20.75 becomes -2075.
                int amount = Convert.ToInt32(ReceivableBalance * 100);

                // Check to see if balance import is already performed for this family
                string s_cmd_check_exists = "SELECT AutoSequenceId FROM " + tName_FeesTransactions + " WHERE FamRefNum = " + famRefNum.ToString() + " AND Amount = " + amount.ToString() + " AND TransactionType = " + transactionType.ToString() + " AND FeeStatus = '" + feestatus + "' AND IsBeenDeleted = 0;";
                // Same duplicate test as for students, keyed by FamRefNum, so an unchanged balance
                // is not deposited twice.
                DataTable tb_check_exists = DataAccess.RunSqlQuerywithDataTable(s_cmd_check_exists);

                if (tb_check_exists.Rows.Count == 0)
                {
                    DataAccess.RunNonQueryTransaction(
                        "INSERT INTO " + tName_FeesTransactions + " (FamRefNum, TransactionDate, StuRefNum, Amount, TransactionType, FeeStatus, Comment, CourseNum, FeeDueDate, IsBeenDeleted, CheckNumber, Username, UpdateDate) " +
                        "VALUES(" + famRefNum.ToString() + ", '" + EscapeSql(effectivedate) + "', " + stuRefNum.ToString() + ", " + amount.ToString() + ", " +
                        transactionType.ToString() + ", '" + feestatus + "', NULL, NULL, NULL, 0, NULL, '" + EscapeSql(UpdateUsername) + "', Now());"
                    );
                    string s_cmd_check_get_balance = "SELECT CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS Balance FROM " + tName_ContactFeesBalance + " clb WHERE clb.FamRefNum = " + famRefNum.ToString() + ";";
                    DataTable tb_check_get_balance = DataAccess.RunSqlQuerywithDataTable(s_cmd_check_get_balance);
                    // Reads the family's current-year balance after the deposit. Rows[0] requires
                    // the view to return a row for this family.
                    double balance = Convert.ToDouble(tb_check_get_balance.Rows[0]["Balance"]);
                    tb.Rows[x]["Balance"] = balance;
                    tb.Rows[x]["BalanceStatus"] = String.Format("$ {0:f2} DEPOSITED", ReceivableBalance);
                }
                else
                {
                    tb.Rows[x]["BalanceStatus"] = String.Format("$ {0:f2} DEPOSIT ALREADY EXISTS", ReceivableBalance);
                }
            }
        }

        DataView sort_contacts = tb.AsDataView();
        sort_contacts.Sort = "Name";

        // tb is bound directly and keeps the query's ORDER BY of last name, first name.
        rpt_contacts.DataSource = tb;
        rpt_contacts.DataBind();
    }



    // ============================================================
    protected void StopLastYearAutoFeePayments()
    {
        // Previous school year is the session year minus one; YearAsOfFall is compared as quoted
        // text.
        int prevYear = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) - 1;

        // Turns off every enabled recurring online fee payment of the previous year before any
        // opening balances are posted.
        DataAccess.RunNonQueryTransaction("UPDATE Onlinepayments_Fees_Recurring SET IsEnabled = 0 WHERE IsEnabled = 1 AND YearAsOfFall='" + prevYear.ToString() + "';");
    }


    // ============================================================
    protected void btn_import_OnClick(object sender, EventArgs e)
    {
        int i_schoolyearstart = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);
        int i_schoolyearend = i_schoolyearstart + 1;
        // Uses the last two digits of each year, e.g. 2023 gives '23-24'.
        string s_schoolyear = String.Format("{0:00}-{1:00}", i_schoolyearstart % 100, i_schoolyearend % 100);

        // Log the action
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing fee account balances for year " + s_schoolyear + ".");

        // Auto payments are stopped first, then students and families are imported; the effective
        // date box must hold a valid date for both imports.
        StopLastYearAutoFeePayments();
        ImportStudentBalances();
        ImportFamilyBalances();

        // Log the action
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Completed importing fee account balances for year " + s_schoolyear + ".");

        // The import cannot be repeated from this page view, and printing of the report becomes
        // available.
        btn_import.Enabled = false;
        btn_print.Enabled = true;
        string currentUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // The short-date text saved here is the value SetLastCompletedLabel later shows as the
        // completion date.
        string today_value = String.Format("{0:d}", DateTime.Now);
        string today_date = Common_thread_safe.ReformatDateTimeForMySQL(DateTime.Now.ToString());
        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        short next_year = (short)((current_year) + 1);

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // Before 2024 the key carries the year as a suffix and is saved under the current year.
        // From 2024 on, the plain key is saved under the next year, e.g. 2023 writes
        // import_fee_account_balances2023 under 2023 and 2024 writes import_fee_account_balances
        // under 2025. SetLastCompletedLabel reads the same key and year, so both branches must
        // change together.
        if (current_year < 2024)
        {
            Common_thread_safe.SaveKeyValueToPreference(current_year, -1, "import_fee_account_balances" + current_year.ToString(), today_value, currentUsername, today_date, conn);
        }
        else
        {
            Common_thread_safe.SaveKeyValueToPreference(next_year, -1, "import_fee_account_balances", today_value, currentUsername, today_date, conn);
        }
        // Shows the new completion record right away.
        SetLastCompletedLabel();
        lbl_has_transactions.Visible = false;
    }


    // ============================================================
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // lbl_balance must exist in the item template. A minus sign in its rendered text marks
            // a negative amount, which is shown in red.
            Label lbl_balance = (Label)e.Item.FindControl("lbl_balance");
            string balance = lbl_balance.Text;
            if (balance.Contains("-"))
            {
                lbl_balance.ForeColor = Color.Red;
            }
        }

        // If no data items were created by the time the footer binds, the source was empty, and
        // the footer's no-data label is shown.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    // ============================================================
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        // Same balance coloring and empty-list handling as the student list, applied to the family
        // list.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lbl_balance = (Label)e.Item.FindControl("lbl_balance");
            string balance = lbl_balance.Text;
            if (balance.Contains("-"))
            {
                lbl_balance.ForeColor = Color.Red;
            }
        }

        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data_a.Visible = true;
            }
        }
    }

    // ============================================================
    private bool SetLastCompletedLabel()
    {
        Int16 Year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        Int16 nextYear = (Int16)(Year + 1);
        // True only for years after 2022. It gates the label in the pre-2024 branch, so for 2022
        // and earlier no record is shown and the method returns false.
        bool isAdminOrCounselorUser = (Year > 2022);

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        string tName_Preferences = "Preferences";

        lbl_last_completed.Visible = false;
        // The two branches read the same keys and years that btn_import_OnClick writes.
        if (Year < 2024)
        {
            string s_cmd_a = "SELECT PreferenceKey, UpdateUsername, UpdateDate, YearAsOfSpring, Value FROM " + tName_Preferences + "  pref" +
            " WHERE  pref.PreferenceKey = 'import_fee_account_balances" + Year.ToString() + "';";

            // Reads the year-suffixed key directly from Preferences on the given connection, then
            // closes it.
            DataTable tb_a = DataAccess_thread_safe.RunSqlQuerywithDataTable(s_cmd_a, conn);
            conn.Close();

            if (tb_a.Rows.Count > 0)
            {
                lbl_last_completed.Text = "Import fee account balance from prior year was done on " + tb_a.Rows[0]["Value"].ToString() + " by the user " + tb_a.Rows[0]["UpdateUsername"].ToString();
                lbl_last_completed.Visible = isAdminOrCounselorUser;
            }
        }
        else
        {
            string error_msg = "";
            // Reads the plain key under next year and fills error_msg; the label text places
            // error_msg after 'by the user'.
            string s_value = Common_thread_safe.LoadKeyValueFromPreference(nextYear, -1, "import_fee_account_balances", "", conn, ref error_msg);

            if (!String.IsNullOrEmpty(s_value))
            {
                lbl_last_completed.Text = "Import fee account balance from prior year was done on " + s_value + " by the user " + error_msg;
                lbl_last_completed.Visible = true;
            }
        }

        // The label's visibility is the result: true means a completion record is shown, and
        // Page_Load then disables the import button.
        return lbl_last_completed.Visible;
    }

    // ============================================================
    private static string EscapeSql(string value)
    {
        // Null becomes an empty string before MySqlHelper.EscapeString escapes quote and backslash
        // characters for use inside a single-quoted SQL literal.
        return MySqlHelper.EscapeString(value ?? "");
    }

}
