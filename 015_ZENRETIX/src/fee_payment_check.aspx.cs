/*
 * Builds a report of accounts and their students whose counted fee payments within a date range
 * are at or below a minimum that the user types in, shows it in a repeater, and stages it for CSV
 * export. Page_Load hides the report area from users who are not logged into the district. A
 * search runs SearchFeeTrans, which creates an empty report table, loads contact and student fee
 * transactions for the range, and hands all three to GetFamilyAccounts, which walks the
 * account-student rows and appends the rows that qualify. The repeater is bound to that table
 * first, because CreateExportDataTable then rewrites the same table in place and stores it in
 * Session. The export button reruns the whole search before calling the shared export routine.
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
using System.Xml.Linq;
using TelmeLio;
using MySql.Data.MySqlClient;
using PrireTia;
using System.Data.OleDb;
using GalmeNia;

public class fee_payment_check : System.Web.UI.Page
{
    /// <summary>
    /// Page_Load hides ph_access and shows this placeholder, with lbl_no_access, when the user is
    /// not logged into the district.
    /// </summary>
    protected PlaceHolder ph_no_access;
    protected Label lbl_no_access;
    protected PlaceHolder ph_access;
    protected UpdatePanel update_panel_search;
    protected Label lbl_select;
    /// <summary>
    /// GetFamilyAccounts reads the value "O" as organization accounts; any other value means family
    /// accounts plus students that have no family link.
    /// </summary>
    protected RadioButtonList rbl_select;
    protected Label lbl_date_from;
    protected TextBox txt_date_from;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_date_to;
    protected TextBox txt_date_to;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Label lbl_payments1;
    /// <summary>
    /// GetFamilyAccounts parses this with Convert.ToInt32 as the largest payment count still
    /// reported, so an empty or non-numeric entry makes the search throw.
    /// </summary>
    protected TextBox txt_payments;
    protected Label lbl_payments2;
    protected Button btn_search;
    /// <summary>
    /// Disabled on first load; SearchFeeTrans enables it only when a search returns at least one
    /// row.
    /// </summary>
    protected Button btn_print;
    /// <summary>
    /// Page_Load registers this as a full postback control so its click is not handled as a partial
    /// update, which would block the file response.
    /// </summary>
    protected Button btn_Export;
    protected progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected PlaceHolder ph_header;
    protected Label lbl_fee_summary_report_label;
    protected Label lbl_selected_type;
    /// <summary>
    /// Bound to the report table; rpt_contacts_ItemDataBound adjusts the ID and name labels of each
    /// row.
    /// </summary>
    protected Repeater rpt_contacts;

    /// <summary>
    /// Sets up the access message and default form values on the first request only; later
    /// postbacks keep whatever the user entered.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Needed so the Export button will work
        System.Web.UI.ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_Export);

        // ******** Page Load *********
        if (!Page.IsPostBack)
        {
            int n_feature_user = CurrentUserSettings.GetCurrentUserPriv(14);
            // Only the district login is checked; other users still receive the page, but with the
            // report area hidden.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // No Security Issues - Proceed
            }
            else
            {
                // Everyone else will see the page but they will not be able to view any data
                    ph_access.Visible = false; //  Hide all of the data.
                    ph_no_access.Visible = true;
                    lbl_no_access.Text = "Log into the district to access the Fee Payment Check Report.";
            }
            // ~~~ Set the Start and the End dates to today ~~~
            string date_today = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
            // Both dates are written as month/day/year with no zero padding, so the default search
            // covers the current day only.
            txt_date_from.Text = date_today;
            txt_date_to.Text = date_today;
            // The header stays hidden and printing stays off until a search produces rows.
            ph_header.Visible = false;
            btn_print.Enabled = false;
        }
    }
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Rebuilds the report from the current form values on every click.
        SearchFeeTrans();
    }
    /// <summary>
    /// Runs the full report pipeline and refreshes both update panels. Order matters: the repeater
    /// must bind before CreateExportDataTable, because that method adds asterisks to names and
    /// drops columns from the same DataTable instance.
    /// </summary>
    protected void SearchFeeTrans()
    {
        // Convert the date to the format that MySQL expects
        string date_from = Common_thread_safe.ReformatDateForMySQL(txt_date_from.Text);
        string date_to = Common_thread_safe.ReformatDateForMySQL(txt_date_to.Text);

        // ~~~ Create a Template for the report ~~~
        DataTable dt_main = CreateTemplateDataTable();

        // Get all transactions between the dates
        DataTable dt_trans_contact = GetContactTransactionsBetweenDates(date_from, date_to);
        // Both transaction tables are loaded once and then filtered in memory by GetFamilyAccounts
        // with DataTable.Select, instead of being queried once per account.
        DataTable dt_trans_student = GetStudentTransactionsBetweenDates(date_from, date_to);

        // Get the Contact information that will be included in the report
        GetFamilyAccounts(dt_main, dt_trans_contact, dt_trans_student);
        
        // GetFamilyAccounts returns a sorted copy, but the call above discards it, so dt_main,
        // bound here, keeps the order in which rows were appended.
        rpt_contacts.DataSource = dt_main; 
        rpt_contacts.DataBind();

        // Called after binding and even when there are no rows, so Session always holds the latest
        // search for the export button.
        CreateExportDataTable(dt_main);
        if (dt_main.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }

        // Both panels are refreshed so the new report and the enabled print button reach the
        // browser after the partial postback.
        update_panel_search.Update();
        update_panel_data.Update();

    }
    /// <summary>
    /// Defines the eleven-column shape shared by the repeater rows and the export;
    /// GetFamilyAccounts fills every column for each row it adds.
    /// </summary>
    protected DataTable CreateTemplateDataTable()
    {
        DataTable dt_fee = new DataTable();
        DataColumn dc_dt_fee = new DataColumn();

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "FamRefNum";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "ID";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "Name";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        // Family and organization rows store 0 here; student rows copy the grade from the Students
        // table.
        dc_dt_fee.DataType = System.Type.GetType("System.Int32");
        dc_dt_fee.ColumnName = "Grade";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.Boolean");
        dc_dt_fee.ColumnName = "IsMember";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.Boolean");
        dc_dt_fee.ColumnName = "IsChild";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "ContactFirstName";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "ContactLastName";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "StudentFirstName";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        dc_dt_fee.DataType = System.Type.GetType("System.String");
        dc_dt_fee.ColumnName = "StudentLastName";
        dt_fee.Columns.Add(dc_dt_fee);

        dc_dt_fee = new DataColumn();
        // Holds an integer count of qualifying transactions, even though the column is typed
        // Double.
        dc_dt_fee.DataType = System.Type.GetType("System.Double");
        dc_dt_fee.ColumnName = "Payments";
        dt_fee.Columns.Add(dc_dt_fee);


        return dt_fee;
    }
    /// <summary>
    /// Returns all rows from the contact fee transaction table whose date part falls inclusively
    /// between the two MySQL-formatted dates, leaving out rows flagged as deleted.
    /// </summary>
    protected DataTable GetContactTransactionsBetweenDates(string date_from, string date_to)
    {
        // The physical table name is resolved through GetAYearTablename, so the query reads
        // whichever table that helper picks for the base name.
        string contact_trans_table = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");

        string select_trans = "SELECT AutoSequenceID "
                                + ", FamRefNum "
                                + ", TransactionDate "
                                + ", Amount "
                                + ", TransactionType "
                                + ", CheckNumber "
                                + ", FeeStatus "

                            + "FROM " + contact_trans_table + " "

                            + "WHERE DATE(TransactionDate) BETWEEN '" + MySqlHelper.EscapeString(date_from ?? "") + "' AND '" + MySqlHelper.EscapeString(date_to ?? "") + "' "
                            + "AND IsBeenDeleted = 0;"
                            ;
        // Both dates are escaped and a null date becomes an empty string before being quoted into
        // the SQL text.
        return DataAccess.RunSqlQuerywithDataTable(select_trans);
    }

    /// <summary>
    /// Returns the range's non-deleted student fee transactions together with each student's
    /// building, grade and lunch status; GetFamilyAccounts later filters these by StuRefNum.
    /// </summary>
    protected DataTable GetStudentTransactionsBetweenDates(string date_from, string date_to)
    {
        string student_trans_table = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string student_lunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");

        // The inner join drops transactions whose StuRefNum has no Students row, and the left join
        // keeps students with no lunch row, giving them the status 'P'.
        string select_trans = "SELECT slt.AutoSequenceID "
                            + ", s.DbBuildingNumber "
                            + ", s.Grade "
                            + ", slt.StuRefNum "
                            + ", slt.TransactionDate "
                            + ", slt.TransactionType "
                            + ", slt.Amount "
                            + ", slt.CheckNumber "
                            + ", slt.FeeStatus "
                            + ", IFNULL(sl.LunchStatus, 'P') AS StudentLunchStatus "  
                        + "FROM " + student_table + " s "
                            + "JOIN " + student_trans_table + " slt "
                            + "ON s.StuRefnum = slt.StuRefNum "
                            + "LEFT JOIN " + student_lunch_table + " sl "
                            + "ON s.StuRefNum = sl.StuRefNum "
                        + "WHERE slt.IsBeenDeleted = 0 "
                        + "AND DATE(slt.TransactionDate) BETWEEN '" + MySqlHelper.EscapeString(date_from ?? "") + "' AND '" + MySqlHelper.EscapeString(date_to ?? "") + "';"
                        ;

        return DataAccess.RunSqlQuerywithDataTable(select_trans);
    }
    /// <summary>
    /// Fills dt_main with one row per qualifying account and per qualifying student and returns a
    /// sorted copy. It relies on the query's ORDER BY FamRefNum, because the loop finds the first
    /// row of each account by comparing a row's FamRefNum with the row before it.
    /// </summary>
    protected DataTable GetFamilyAccounts(DataTable dt_main, DataTable dt_trans_contact, DataTable dt_trans_student)
    {
        // ~~~ Get Family Accounts and Student Rows at the same time
        // Variables Needed
        string contact_table = "Contacts";
        string contact_rel_table = "StuContactRef";
        string student_table = SqlTableDefinitions.GetAYearTablename("Students");
        string student_lunch_table = SqlTableDefinitions.GetAYearTablename("StudentLunch");

        // This is an inclusive ceiling: an account or student is listed when its payment count is
        // less than or equal to this value.
        int n_payments_min = Convert.ToInt32(txt_payments.Text);


        // ~~~ First Get All Family Accounts and the Students that are tied to that Family Account
        string select_sql_contact = "";
        // Organization mode lists only students linked by RecordType 9 rows, so students with no
        // such link do not appear at all.
        if (rbl_select.SelectedValue == "O")
        {
            select_sql_contact = "SELECT scr.FamRefNum "
                                    + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
                                    + ", c.LastName AS ContactLastName "
                                    + ", c.FirstName AS ContactFirstName "
                                    + ", s.IsMember "
                                    + ", s.StudentID "
                                    + ", s.StuRefNum "
                                    + ", s.LastName AS StudentLastName "
                                    + ", s.FirstName AS StudentFirstName "
                                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                    + ", s.Grade "
                                    + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                                + "FROM " + contact_table + " c "
                                    + "JOIN " + contact_rel_table + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 9 "
                                    + "JOIN " + student_table + " s ON scr.StuRefNum = s.StuRefNum "
                                        + "LEFT JOIN " + student_lunch_table + " sl ON s.StuRefNum = sl.StuRefNum "
                                + "ORDER BY FamRefNum;"
                                ;
        } else
        {
            // Family mode takes students linked by RecordType 8 rows and unions in every student
            // with no RecordType 8 link under FamRefNum 0. The loop treats those rows as
            // standalone students.
            select_sql_contact = "SELECT scr.FamRefNum "
                                    + ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName "
                                    + ", c.LastName AS ContactLastName "
                                    + ", c.FirstName AS ContactFirstName "
                                    + ", s.IsMember "
                                    + ", s.StudentID "
                                    + ", s.StuRefNum "
                                    + ", s.LastName AS StudentLastName "
                                    + ", s.FirstName AS StudentFirstName "
                                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                    + ", s.Grade "
                                    + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                                + "FROM " + contact_table + " c "
                                    + "JOIN " + contact_rel_table + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 8 "
                                    + "JOIN " + student_table + " s ON scr.StuRefNum = s.StuRefNum "
                                        + "LEFT JOIN " + student_lunch_table + " sl ON s.StuRefNum = sl.StuRefNum "

                                + "UNION "

                                + "SELECT 0 AS FamRefNum "
                                    + ", '' AS ContactName "
                                    + ", '' AS ContactLastName "
                                    + ", '' AS ContactFirstName "
                                    + ", s.IsMember "
                                    + ", s.StudentID "
                                    + ", s.StuRefNum "
                                    + ", s.LastName AS StudentLastName "
                                    + ", s.FirstName AS StudentFirstName "
                                    + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                                    + ", s.Grade "
                                    + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                                + "FROM " + student_table + " s "
                                    + "LEFT JOIN " + student_lunch_table + " sl ON s.StuRefNum = sl.StuRefNum "
                                + "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contact_rel_table + " WHERE RecordType = 8) "
                                + "ORDER BY FamRefNum;"
                                ;
        }

        // Each row pairs one account with one student, so an account with three students yields
        // three consecutive rows with the same FamRefNum.
        DataTable dt_cells = DataAccess.RunSqlQuerywithDataTable(select_sql_contact);
        for (int n_contact = 0; n_contact < dt_cells.Rows.Count; n_contact++)
        {
            string stu_name = "";
            // For the first row, the previous id is "0", so a first row with a real FamRefNum
            // always counts as the start of a new account.
            string cell_id_prev = "0";
            if (n_contact == 0)
            {
                cell_id_prev = "0";
            } else
            {
                cell_id_prev = dt_cells.Rows[n_contact - 1]["FamRefNum"].ToString();
            }
            string cell_id_current = dt_cells.Rows[n_contact]["FamRefNum"].ToString();
            string stu_ref_num = dt_cells.Rows[n_contact]["StuRefNum"].ToString();
            // Convert.ToInt32 throws on a NULL Grade, so every selected student needs a grade
            // value.
            int n_grade_student = Convert.ToInt32(dt_cells.Rows[n_contact]["Grade"]);
            string lunch_status = dt_cells.Rows[n_contact]["LunchStatus"].ToString();

            // ~~~ If the FamRefNum = "0", then the contact/family for the 
            // ~~~ student is NOT in the Contacts table OR the StuContactsRef table
            // ~~~ So, this is a student that has NO Contact Number
           
            if (cell_id_current == "0")
            {
                // ~~~ First get the numbers for each Student and the Contact
                // ~~~ NOTE: IF the Student is the Contact then the numbers will as well.
                if ((n_grade_student == 98) || (lunch_status.CompareTo("A") == 0))
                {
                    // A grade of 98 or a lunch status of "A" labels the row "Adult" instead of
                    // showing the student ID.
                    stu_name = "Adult";
                } else
                {
                    stu_name = dt_cells.Rows[n_contact]["StudentID"].ToString();
                }

                string where_sc = "StuRefNum = " + stu_ref_num;
                DataRow[] dr_contact_student_numbers = dt_trans_student.Select(where_sc);
                // This branch requires more than one transaction in the range, so a standalone
                // student with exactly one transaction is never listed.
                if (dr_contact_student_numbers.Length > 1)
                {
                    // Count the payments for the student.
                    string where_student = "StuRefNum = " + stu_ref_num + " AND TransactionType IN (0,21,22,23) AND FeeStatus IN ('C', 'K')";
                    // Only transactions of type 0, 21, 22 or 23 with fee status C or K count as
                    // payments. For example, with a minimum of 1 and transactions of (21,'C'),
                    // (5,'C') and (22,'X'), the count is 1 and the student is listed.
                    int n_payments1 = dt_trans_student.Select(where_student).Length;

                    if (n_payments1 <= n_payments_min)
                    {
                        DataRow dr1 = dt_main.NewRow();
                        dr1["FamRefNum"] = cell_id_current;
                        dr1["ID"] = stu_name;
                        dr1["Name"] = dt_cells.Rows[n_contact]["StudentName"].ToString();
                        dr1["ContactFirstName"] = dt_cells.Rows[n_contact]["StudentFirstName"].ToString(); 
                        dr1["ContactLastName"] = dt_cells.Rows[n_contact]["StudentLastName"].ToString(); 
                        dr1["StudentFirstName"] = dt_cells.Rows[n_contact]["StudentFirstName"].ToString();
                        dr1["StudentLastName"] = dt_cells.Rows[n_contact]["StudentLastName"].ToString();
                        dr1["Payments"] = n_payments1;
                        dr1["Grade"] = Convert.ToInt32(dt_cells.Rows[n_contact]["Grade"]);
                        dr1["IsMember"] = Convert.ToBoolean(dt_cells.Rows[n_contact]["IsMember"]);
                        // The student stands in for its own contact, so the contact name columns
                        // take the student's names and the row is not indented as a child.
                        dr1["IsChild"] = false; // This is the Contact AND the Student record for the student.
                        dt_main.Rows.Add(dr1);
                    }
                }

            } else if (cell_id_current != cell_id_prev) // Is the FamRefNum different than the last time through the loop?
            {
                // Get the transactions for the contact and the student.
                string where_contact = "FamRefNum = " + cell_id_current;
                // On the first row of an account, both the account's own transactions and those of
                // the account's first student are looked up.
                DataRow[] dr_contact_numbers = dt_trans_contact.Select(where_contact);

                string where_student = "StuRefNum = " + stu_ref_num;
                DataRow[] dr_student_numbers = dt_trans_student.Select(where_student);

                // ~~~ NOTE: This if statement is needed to get rid of additional records ~~~
                if ((dr_contact_numbers.Length != 0) || (dr_student_numbers.Length != 0))
                {
                    // The account's payment count uses only contact transactions; the students'
                    // payments are not added to it.
                    string where_cp = "FamRefNum = " + cell_id_current + " AND TransactionType IN (0,21,22,23) AND FeeStatus IN ('C', 'K')";
                    int n_payments_cp = dt_trans_contact.Select(where_cp).Length;

                    // The account row can be skipped while its students are still added below, so
                    // children may appear without their account row.
                    if (n_payments_cp <= n_payments_min)
                    {
                        // ~~~ First add all of the family accounts
                        // Create a new row for the Contacts Repeater
                        DataRow dr = dt_main.NewRow();
                        dr["FamRefNum"] = cell_id_current;
                        if (rbl_select.SelectedValue == "O")
                        {
                            dr["ID"] = "Organization";
                        }
                        else
                        {
                            dr["ID"] = "Family";
                        }
                        dr["Name"] = dt_cells.Rows[n_contact]["ContactName"].ToString();
                        dr["ContactFirstName"] = dt_cells.Rows[n_contact]["ContactFirstName"].ToString();
                        dr["ContactLastName"] = dt_cells.Rows[n_contact]["ContactLastName"].ToString();
                        dr["StudentFirstName"] = dt_cells.Rows[n_contact]["StudentFirstName"].ToString();
                        dr["StudentLastName"] = dt_cells.Rows[n_contact]["StudentLastName"].ToString();
                        dr["Payments"] = n_payments_cp;
                        // Grade 0 and IsChild false make this the account row; the sort on IsChild
                        // places it before its students within the same FamRefNum.
                        dr["Grade"] = 0;
                        dr["IsMember"] = Convert.ToBoolean(dt_cells.Rows[n_contact]["IsMember"]);
                        dr["IsChild"] = false;
                        dt_main.Rows.Add(dr);
                    }

                    // The first student is checked here even if it has no transactions, as long as
                    // the account has some; its count is then 0, which passes any minimum of 0 or
                    // more.
                    string where_s = "StuRefNum = " + stu_ref_num + " AND TransactionType IN (0,21,22,23) AND FeeStatus IN ('C', 'K')";
                    int n_payments_p = dt_trans_student.Select(where_s).Length;

                    if (n_payments_p <= n_payments_min)
                    {
                        // ~~~ Now add all of the child accounts (Which are ALL Students)
                        // Create a new row for the Contacts Repeater
                        DataRow dr1 = dt_main.NewRow();
                        dr1["FamRefNum"] = cell_id_current;
                        dr1["ID"] = dt_cells.Rows[n_contact]["StudentID"].ToString();
                        dr1["Name"] = dt_cells.Rows[n_contact]["StudentName"].ToString();
                        dr1["ContactFirstName"] = dt_cells.Rows[n_contact]["ContactFirstName"].ToString();
                        dr1["ContactLastName"] = dt_cells.Rows[n_contact]["ContactLastName"].ToString();
                        dr1["StudentFirstName"] = dt_cells.Rows[n_contact]["StudentFirstName"].ToString();
                        dr1["StudentLastName"] = dt_cells.Rows[n_contact]["StudentLastName"].ToString();
                        dr1["Payments"] = n_payments_p;
                        dr1["Grade"] = Convert.ToInt32(dt_cells.Rows[n_contact]["Grade"]);
                        dr1["IsMember"] = Convert.ToBoolean(dt_cells.Rows[n_contact]["IsMember"]);
                        dr1["IsChild"] = true;
                        dt_main.Rows.Add(dr1);
                    }
                    
                }
            }
            else
            {
                // ~~~ If the cell_id is NOT 0 and the cell_id is the same as the
                // ~~~ last time through the loop then this is src records for 
                // ~~~ a student that has a family account
                // ~~~ I use the StuRefNum here to find the transactions
                string where_sc = "StuRefNum = " + stu_ref_num;
                // Each later student of the same account needs at least one transaction of its own
                // in the range before it is considered.
                DataRow[] dr_contact_student_numbers = dt_trans_student.Select(where_sc);
                if (dr_contact_student_numbers.Length != 0)
                {
                    string where_student = "StuRefNum = " + stu_ref_num + " AND TransactionType IN (0,21,22,23) AND FeeStatus IN ('C', 'K')";
                    int n_payments1 = dt_trans_student.Select(where_student).Length;

                    // Example: with a minimum of 0, only students with no qualifying payments are
                    // listed, and a student with one paid transaction is left out.
                    if (n_payments1 <= n_payments_min)
                    {
                        // Create a new row for the Contacts Repeater
                        DataRow dr1 = dt_main.NewRow();
                        dr1["FamRefNum"] = cell_id_current;
                        dr1["ID"] = dt_cells.Rows[n_contact]["StudentID"].ToString();
                        dr1["Name"] = dt_cells.Rows[n_contact]["StudentName"].ToString();
                        dr1["ContactFirstName"] = dt_cells.Rows[n_contact]["ContactFirstName"].ToString();
                        dr1["ContactLastName"] = dt_cells.Rows[n_contact]["ContactLastName"].ToString();
                        dr1["StudentFirstName"] = dt_cells.Rows[n_contact]["StudentFirstName"].ToString();
                        dr1["StudentLastName"] = dt_cells.Rows[n_contact]["StudentLastName"].ToString();
                        dr1["Payments"] = n_payments1;
                        dr1["Grade"] = Convert.ToInt32(dt_cells.Rows[n_contact]["Grade"]);
                        dr1["IsMember"] = Convert.ToBoolean(dt_cells.Rows[n_contact]["IsMember"]);
                        dr1["IsChild"] = true;
                        dt_main.Rows.Add(dr1);
                    }
                }
            }
        }

        // Sort the table
        var sortableView = new DataView(dt_main);
        // FamRefNum is a string column, so accounts with equal contact names sort as text, with
        // "10" before "9". IsChild false sorts before true, which puts each account row ahead of
        // its students.
        sortableView.Sort = "ContactLastName, ContactFirstName, FamRefNum, IsChild, StudentLastName, StudentFirstName";

        // ToTable returns a new table; dt_main itself is not reordered.
        DataTable dt_sorted_data = sortableView.ToTable();

        return dt_sorted_data;
    }
    /// <summary>
    /// Styles each report row from its bound data and shows the empty message in the footer when
    /// nothing was bound.
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_id = (Label)e.Item.FindControl("lbl_id");
            Label lbl_name = (Label)e.Item.FindControl("lbl_name");

            // The label already holds the bound name here, so the changes below build on that
            // text.
            string name = lbl_name.Text;
            
            // ~~~ Needed to get the record type
            DataRowView drv1 = (DataRowView)e.Item.DataItem;

            bool is_member = Convert.ToBoolean(drv1["IsMember"]);
            string is_id = drv1["ID"].ToString();

            // Any non-member row that is not an account row gets italics and a leading asterisk,
            // including "Adult" and standalone student rows, which are not child rows.
            if ((is_member == false) && (is_id != "Family") && (is_id != "") && (is_id != "Organization"))
            {
                lbl_id.Font.Italic = true;
                lbl_name.Font.Italic = true;
                lbl_name.Text = "*" + name;
            }

            string my_name = lbl_name.Text;

            if (Convert.ToBoolean(drv1["IsChild"]) == true)
            {
                // Student rows are indented with three non-breaking spaces, added after the
                // asterisk, so a non-member child renders as spaces followed by *Name.
                lbl_name.Text = "&nbsp;&nbsp;&nbsp;" + my_name;
            }

        }

        // The footer is created after every item, so an Items count of zero at this point means
        // the search returned no rows.
        if ((rpt.Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            Label lbl_no_data_A = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_A.Visible = true;
        }
    }

    /// <summary>
    /// Prepares the export in Session: the file name, a comma delimiter, a header row count of "0",
    /// and the table itself. The rows are changed in place, so the caller's table is altered as
    /// well.
    /// </summary>
    private void CreateExportDataTable(DataTable dt) 
    {
        // Set up the export file
        Session["ExportFileName"] = "Fee_Payment_Check.csv";
        // The values are stored as strings, including the header row count.
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        // ~~~ Change the Name Column to display (*) next to all of the non-member students ~~~
        for (int n = 0; n < dt.Rows.Count; n++)
        {
            bool is_member = Convert.ToBoolean(dt.Rows[n]["IsMember"]);
            bool is_child = Convert.ToBoolean(dt.Rows[n]["IsChild"]);

            // Unlike the on-screen marking, only non-member child rows get the asterisk, so
            // standalone non-member students are exported without it.
            if ((is_member == false) && (is_child == true))
            {
                dt.Rows[n]["Name"] = "*" + dt.Rows[n]["Name"].ToString();
            }
        }

        // Remove unneeded columns
        dt.Columns.Remove("FamRefNum");
        // After these removals only ID, Name and Payments remain, in that column order.
        dt.Columns.Remove("Grade");
        dt.Columns.Remove("IsMember");
        dt.Columns.Remove("IsChild");
        dt.Columns.Remove("ContactFirstName");
        dt.Columns.Remove("ContactLastName");
        dt.Columns.Remove("StudentFirstName");
        dt.Columns.Remove("StudentLastName");        

        // The same table object the repeater was bound to is kept in Session until the next search
        // replaces it.
        Session["ExportFileDataTable"] = dt; 
    }
    /// <summary>
    /// Exports what the current form values produce rather than what was last displayed.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        // Running the search again refreshes the Session export entries just before the export
        // call.
        SearchFeeTrans();

        // Called only after SearchFeeTrans has stored the export file name, delimiter, header
        // count and table in Session.
        Common.ExportFile_To_Text();
    }
}
