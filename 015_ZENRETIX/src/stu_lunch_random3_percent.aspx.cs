/*
 * Draws a random 3 percent sample of free/reduced lunch accounts and lists it in a repeater.
 * Page_Load fills the default date and adds a client-side check to the search button. The search
 * click runs Run_Random3_Percent, which loads candidate student rows and narrows them in a fixed
 * order of passes: attendance codes, latest dated status change, transaction types and finally F
 * or R status. The surviving rows are merged into one row per account, each account gets a random
 * key, and the lowest keys are kept. The counts go into hidden fields before binding, so
 * rpt_main_ItemDataBound can write the header. OLD_Way_random3_Percent makes a similar selection
 * from the stored lunch status and ignores the date box.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;

using TelmeLio;
using BririVio;
using PrireTia;
using GalmeNia;

public class lunch_random3_percent : System.Web.UI.Page
{
    /// <summary>
    /// Set once per page instance from the server clock, as month/day/year with no zero padding.
    /// Page_Load uses it as the default date outside MN. Run_Random3_Percent declares a local of
    /// the same name that hides this field inside that method.
    /// </summary>
    private string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

    /// <summary>
    /// ASP.NET assigns these protected fields from the page markup by matching control IDs, so a
    /// rename on either side breaks the link. The two hidden fields carry the account counts from a
    /// selection run to the repeater header.
    /// </summary>
    protected UpdatePanel update_panel_search;
    protected Label lbl_instructions;
    protected Label lbl_date_to;
    protected TextBox txt_date_to;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button btn_search;
    protected Button btn_print;
    protected progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected HiddenField hdn_available_count;
    protected HiddenField hdn_three_percent_count;
    protected Repeater rpt_main;

    /// <summary>
    /// The two privilege calls run on every request, postbacks included. Only the first GET fills
    /// the date box and adds the onclick script, so a date typed by the user is not overwritten
    /// when the page posts back.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(9);
        CurrentUserSettings.GetCurrentUserPriv(12);

        if (!this.Page.IsPostBack)
        {
            // For an MN building the default is "10/1/" followed by the numeric school year that
            // GetCurrentYearVars writes to its second out parameter; the string form of the year
            // is not used. Every other state starts at todays_date.
            if(Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                MySqlConnection cnnMn = new MySqlConnection(DataAccess.ConnectionString());
                string sCurrentSchoolYear = "";
                short iCurrentSchoolYear = 0;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out sCurrentSchoolYear, out iCurrentSchoolYear, cnnMn);
                txt_date_to.Text = "10/1/" + iCurrentSchoolYear.ToString();
            }
            else
            {
                txt_date_to.Text = todays_date;
            }

            // The script needs the rendered ClientID to find the input element. Because onclick
            // returns the function's result, a false result stops the postback and
            // btn_search_Click never runs.
            string date_to = txt_date_to.ClientID.ToString();
            
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + date_to + "');");
        }
    }

    /// <summary>
    /// Takes candidates straight from the stored lunch status (F or R) and IsMember in SQL, with no
    /// date, attendance or dated status-change steps. It then applies the same transaction-type
    /// filters plus one extra pass over RecordType 1 rows. Finally it merges the rows into accounts
    /// and binds the random 3 percent in the same way as Run_Random3_Percent.
    /// </summary>
    protected void OLD_Way_random3_Percent()
    {
        // GetAYearTablename resolves the year-specific tables. Contacts and StuContactRef are used
        // under fixed names.
        string sDBStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string sDBStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sDBParents = "Contacts";
        string sDBParentStudentsLink = "StuContactRef";
        string sDBStudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string sDBContactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        string license = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        // randomTable gets one row per account: a random sort key, the account type and the
        // display name. The repeater output is a copy of these columns.
        DataTable randomTable = new DataTable();
        DataColumn thisColumn = new DataColumn();
        thisColumn = new DataColumn();
        thisColumn.DataType = System.Type.GetType("System.Int64");
        thisColumn.ColumnName = "RandomNumber";
        randomTable.Columns.Add(thisColumn);
        thisColumn = new DataColumn();
        thisColumn.DataType = System.Type.GetType("System.String");
        thisColumn.ColumnName = "AccountType";
        randomTable.Columns.Add(thisColumn);
        thisColumn = new DataColumn();
        thisColumn.DataType = System.Type.GetType("System.String");
        thisColumn.ColumnName = "AccountName";
        randomTable.Columns.Add(thisColumn);

        string sFRLsql = "";
        // With license "000" the query has no building filter. Any other license adds
        // s.DbBuildingNumber = license, with the license text placed unquoted into the SQL.
        if (license == "000")
        {
            // Each student falls into exactly one of the three UNION parts. Students with a
            // RecordType 7 link take that family. Students with no RecordType 7 link take each
            // RecordType 1 family. Students with neither link become a Student account with
            // FamRefNum 0 and RecordType 0. UNION drops exact duplicate rows, and ORDER BY
            // FamRefNum keeps each family's rows next to each other, which the grouping loop below
            // depends on.
            sFRLsql = "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", scr.RecordType " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 7 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.IsMember = 1 " +
                                "AND sl.LunchStatus IN ('F', 'R') " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", scr.RecordType " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 1 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (7)) " +
                                "AND s.IsMember = 1 " +
                                "AND sl.LunchStatus IN ('F', 'R') " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT 0 AS FamRefNum " +
                                ", 'Student' AS AccountType " +
                                ", '' AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", 0 AS RecordType " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (1, 7)) " +
                                "AND s.IsMember = 1 " +
                                "AND sl.LunchStatus IN ('F', 'R') " +
                                "AND s.Grade <> 98 " +
                                "ORDER BY FamRefNum;";
        }
        else
        {
            // The same three-part query, with every part also limited to students whose
            // DbBuildingNumber equals the license.
            sFRLsql = "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", scr.RecordType " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 7 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.IsMember = 1 " +
                                "AND sl.LunchStatus IN ('F', 'R') " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", scr.RecordType " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 1 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (7)) " +
                                "AND s.IsMember = 1 " +
                                "AND sl.LunchStatus IN ('F', 'R') " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT 0 AS FamRefNum " +
                                ", 'Student' AS AccountType " +
                                ", '' AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", 0 AS RecordType " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (1, 7)) " +
                                "AND s.IsMember = 1 " +
                                "AND sl.LunchStatus IN ('F', 'R') " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND s.Grade <> 98 " +
                                "ORDER BY FamRefNum;";
        }

        // Select all Free/Reduced students/contacts
        DataTable frlTable = DataAccess.RunSqlQuerywithDataTable(sFRLsql);

        // Select all students with commited (but non-deleted) transactions of CHANGE LUNCH STATUS
        DataTable frlChangedFrom = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sDBStudentLunchTransactions + " WHERE TransactionType IN (10,13) AND IsBeenDeleted = 0;");

        // Remove changed FR account students/contacts from query
        for (int j = 0; j < frlChangedFrom.Rows.Count; j++)
        {
            long lStuRefNum = Convert.ToInt64(frlChangedFrom.Rows[j]["StuRefNum"]);
            // Select skips rows already marked deleted, so the full scan and the AcceptChanges
            // only run while some row for this student is still present.
            if (frlTable.Select("StuRefNum = " + lStuRefNum).Count() != 0)
            {

                // Every row for the student is removed, because one student can appear under
                // several families. AcceptChanges then drops the marked rows before the next
                // transaction is checked.
                foreach (DataRow row in frlTable.Rows)
                {
                    long ltrans_stu_ref = Convert.ToInt64(row["StuRefNum"]);
                    if (lStuRefNum == ltrans_stu_ref)
                    {
                        row.Delete();
                    }
                }
                frlTable.AcceptChanges();
            }
        }

        // Students with commited transactions of household changes from family/student lunch accounts

        // Select all families with commited (but non-deleted) transactions of CID,AID
        DataTable HasFrlTransfersStudents = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + sDBContactLunchTransactions + " WHERE IsBeenDeleted = 0 AND TransactionType IN (4,5);");
        // Select all students in the current table with commited (but non-deleted) CID,AID
        DataTable HasFrlTransfersAccounts = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sDBStudentLunchTransactions + " WHERE IsBeenDeleted = 0 AND TransactionType IN (4,5);");

        // If there are CIDs/AIDs, make sure that the student OR the family account the student is assigned to is still in the title 
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            long lFamRefNum = Convert.ToInt64(frlTable.Rows[j]["FamRefNum"]);
            long lStuRefNum = Convert.ToInt64(frlTable.Rows[j]["StuRefNum"]);
            int iRecordType = Convert.ToInt32(frlTable.Rows[j]["RecordType"]);
            // A family row survives if either the family or the student has a non-deleted type 4
            // or 5 transaction. For example, family 12 with one type 4 contact transaction keeps
            // all of its students' rows, even when none of those students has a transaction of its
            // own.
            if (iRecordType == 7 || iRecordType == 1) // Below statement checks for students with "family accounts"
            {
                DataRow[] filterFamily = HasFrlTransfersStudents.Select("FamRefNum = " + lFamRefNum);
                DataRow[] filterStudent = HasFrlTransfersAccounts.Select("StuRefNum = " + lStuRefNum);
                if (filterFamily.Length == 0 && filterStudent.Length == 0)
                {
                    // Delete only marks the row, so index j still points at the same rows for the
                    // rest of this loop.
                    frlTable.Rows[j].Delete();
                }
            }
            // Check for students with individual accounts - We don't care if the assigned family has a CID/AID
            else if (HasFrlTransfersAccounts.Select("StuRefNum = " + lStuRefNum).Length == 0)
            {
                frlTable.Rows[j].Delete();
            }
        }
        // Committing here removes the marked rows, so the next pass never reads values from a
        // deleted row.
        frlTable.AcceptChanges();

        // Recheck transaction logInfo for the main assigner. only need to perform this check if a CID
        DataTable HasFrlTransfers = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sDBContactLunchTransactions + " WHERE IsBeenDeleted = 0 AND TransactionType IN (4,5);");
        // Looks at RecordType 1 rows only, and checks the students from the
        // ContactLunchTransactions types 4 and 5. Rows already deleted in this pass are left out
        // of Select, so a row is deleted only while the student still has more than one live
        // RecordType 1 row. Example: a student under families 12 and 15 with no match. At the
        // first row Select finds 2 rows, so that row is deleted. At the second row it finds 1, so
        // that row stays.
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            long lStuRefNum = Convert.ToInt64(frlTable.Rows[j]["StuRefNum"]);
            int iRecordType = Convert.ToInt32(frlTable.Rows[j]["RecordType"]);
            if (iRecordType == 1)
            {
                DataRow[] filterCID = HasFrlTransfers.Select("StuRefNum = " + lStuRefNum);
                DataRow[] filterFamily = frlTable.Select("RecordType = 1 AND StuRefNum = " + lStuRefNum);
                if (filterCID.Length == 0 && filterFamily.Length > 1)
                {
                    frlTable.Rows[j].Delete();
                }
            }
        }
        frlTable.AcceptChanges();

        // One Random instance supplies every key. Keys run from 0 to 9999, so two accounts can get
        // the same key.
        Random rnd = new Random();

        // Rows are merged into accounts by comparing each FamRefNum with the row before it. The
        // first row is compared with 0. Example: FamRefNums 0, 0, 12, 12, 15 give two Student
        // accounts, family 12 and family 15, which is four accounts in all.
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            long lFamRefNum = Convert.ToInt64(frlTable.Rows[j]["FamRefNum"]);
            long lFamRefNumOld = 0;
            if (j > 0)
            {
                lFamRefNumOld = Convert.ToInt64(frlTable.Rows[(j - 1)]["FamRefNum"]);
            }

            // FamRefNum 0 marks a Student account. These never merge, so every such row is its own
            // account even when the previous row is also 0.
            if (lFamRefNum != lFamRefNumOld || lFamRefNum == 0)
            {
                DataRow thisRow = randomTable.NewRow();
                thisRow["RandomNumber"] = rnd.Next(10000);
                thisRow["AccountType"] = frlTable.Rows[j]["AccountType"].ToString();
                // A Student account shows the student's name. A family account shows the contact
                // name taken from its first row.
                if (lFamRefNum == 0)
                {
                    thisRow["AccountName"] = frlTable.Rows[j]["StudentName"].ToString();
                }
                else
                {
                    thisRow["AccountName"] = frlTable.Rows[j]["ContactName"].ToString();
                }
                randomTable.Rows.Add(thisRow);
            }
        }

        int available_count = randomTable.Rows.Count;
        // The count is rounded up, so any non-zero pool yields at least one account. Examples: 10
        // accounts give 0.3, which becomes 1; 250 accounts give 7.5, which becomes 8; 0 accounts
        // give 0.
        int three_percent_count = Convert.ToInt32(Math.Ceiling((double)0.03 * available_count));

        hdn_available_count.Value = available_count.ToString();
        hdn_three_percent_count.Value = three_percent_count.ToString();

        // Sorting by the random key and taking the first rows gives a random sample. The loop
        // cannot run past the end, because ceiling(3% of n) is never more than n.
        DataTable sortedTable = new DataView(randomTable) { Sort = "RandomNumber" }.ToTable();
        DataTable outputTable = sortedTable.Clone();
        for (int j = 0; j < three_percent_count; j++)
        {
            outputTable.ImportRow(sortedTable.Rows[j]);
        }

        // The hidden fields are already set at this point, and rpt_main_ItemDataBound reads them
        // while the header binds. Print becomes available only after a run, and the data panel is
        // refreshed so the new rows reach the browser.
        rpt_main.DataSource = outputTable;
        rpt_main.DataBind();
        btn_print.Enabled = true;
        update_panel_data.Update();
    }

    /// <summary>
    /// Selects candidates as of the date in txt_date_to. Every IncludeInAttendance student starts
    /// with a placeholder status. Students with attendance code '5' in the day range are removed.
    /// The latest type 2 status on or before the date is copied in. Then come the transaction-type
    /// filters, and only F and R rows are kept. The rest matches OLD_Way_random3_Percent: merge
    /// into accounts, assign random keys, keep 3 percent and bind.
    /// </summary>
    protected void Run_Random3_Percent()
    {
        string sDBStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string sDBStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sDBParents = "Contacts";
        string sDBParentStudentsLink = "StuContactRef";
        string sDBStudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        string license = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        DataTable randomTable = new DataTable();
        DataColumn thisColumn = new DataColumn();
        thisColumn = new DataColumn();
        thisColumn.DataType = System.Type.GetType("System.Int64");
        thisColumn.ColumnName = "RandomNumber";
        randomTable.Columns.Add(thisColumn);
        thisColumn = new DataColumn();
        thisColumn.DataType = System.Type.GetType("System.String");
        thisColumn.ColumnName = "AccountType";
        randomTable.Columns.Add(thisColumn);
        thisColumn = new DataColumn();
        thisColumn.DataType = System.Type.GetType("System.String");
        thisColumn.ColumnName = "AccountName";
        randomTable.Columns.Add(thisColumn);

        // Extra table names for attendance, transaction types and contact transactions. The
        // transaction types table is used under a fixed name.
        string sDBAttendanceView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string sDBLunchTransactionTypes = "static_lunchtransactiontypes";
        string sDBStudentLunchTransactionsDetail = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string sDBContactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");

        // begin_date and todays_date both start from the one date box. Both are converted to the
        // MySQL date form before they are used in any query.
        string begin_date = txt_date_to.Text;

        string todays_date = begin_date;
        todays_date = Common_thread_safe.ReformatDateForMySQL(todays_date);
        begin_date = Common_thread_safe.ReformatDateForMySQL(begin_date);

        // FindClosestDayNumber turns the date into an attendance day number, once with false and
        // once with true. If the first result is larger it is lowered to the second. SQL BETWEEN
        // with a lower bound above the upper bound matches nothing, and the attendance queries
        // would then remove nobody.
        int sun_off_num = Common.FindClosestDayNumber(todays_date, false);
        int off_num = Common.FindClosestDayNumber(begin_date, true);

        if(sun_off_num > off_num)
        {
            sun_off_num = off_num;
        }

        // Escaping comes after reformatting, and the ?? "" turns a null from the reformatter into
        // an empty string. These values go inside quoted SQL date literals.
        todays_date = MySqlHelper.EscapeString(todays_date ?? "");
        begin_date = MySqlHelper.EscapeString(begin_date ?? "");


        #region "Currently On FR"
        string sFRLsql = "";
        string sFrlStatusChange = "";
        string sOffForTheDay = "";
        string sWentOffBeforeDate = "";
        if (license == "000")
        {
            // Unlike the query in OLD_Way_random3_Percent, this one does not filter on lunch
            // status. Every row gets LunchStatus 'P' as a placeholder, the copy loop below
            // replaces it from dated transactions, and rows that are not F or R are dropped near
            // the end. The three UNION parts split the students by link type in the same way as
            // before, and the ORDER BY FamRefNum still feeds the grouping loop.
            sFRLsql = "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.DbBuildingNumber " +
                                ", scr.RecordType " +
                                ", 'P' AS LunchStatus " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 7 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.IncludeInAttendance = 1 " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.DbBuildingNumber " +
                                ", scr.RecordType " +
                                ", 'P' AS LunchStatus " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 1 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (7)) " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT 0 AS FamRefNum " +
                                ", 'Student' AS AccountType " +
                                ", '' AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.DbBuildingNumber " +
                                ", 0 AS RecordType " +
                                ", 'P' AS LunchStatus " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (1, 7)) " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.Grade <> 98 " +
                                "ORDER BY FamRefNum;";
            // Type 2 transactions dated on or before the chosen date, oldest first. The order
            // matters, because the copy loop lets the last match for each student win.
            sFrlStatusChange = "SELECT s.StuRefNum , t.LunchStatus " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBStudentLunchTransactions + " t " +
                                "ON s.StuRefNum = t.StuRefNum " +
                                "WHERE t.TransactionType = 2 " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND DATE(t.TransactionDate) <= '" + todays_date + "' " +
                                "AND t.IsBeenDeleted = 0 " +
                                "ORDER BY t.TransactionDate;";
            // Builds one text line per type 2 transaction between begin_date and todays_date. The
            // line joins the type's description, the new status and the date formatted as
            // month/day/year.
            string sFrlStatusChangeDescription = "SELECT s.StuRefNum , " +
                                                "CONCAT(x.LunchTransactionTypeDescription, ' to ', t.LunchStatus, ' on ', CAST(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS CHAR)) AS StatusChangeDescription " +
                                                "FROM " + sDBStudents + " s " +
                                                "JOIN " + sDBStudentLunchTransactions + " t " +
                                                "ON s.StuRefNum = t.StuRefNum " +
                                                "JOIN " + sDBLunchTransactionTypes + " x " +
                                                "ON t.TransactionType = x.LunchTransactionType " +
                                                "WHERE t.TransactionType = 2 " +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) BETWEEN '" + begin_date + "' AND '" + todays_date + "' " +
                                                "AND t.IsBeenDeleted = 0 " +
                                                "ORDER BY t.TransactionDate;";
            // Attendance rows in the day range where either half of the day has code '5'. GROUP BY
            // folds repeated days with the same codes into one row per student and code pair. Any
            // student returned here is later removed.
            sOffForTheDay = "SELECT s.StuRefNum , a.DayNumber , a.AmCode , a.PmCode " +
                            "FROM " + sDBStudents + " s " +
                            "JOIN " + sDBAttendanceView + " a " +
                            "ON s.StuRefNum = a.StuRefNum " +
                            "WHERE s.IncludeInAttendance = 1 " +
                            "AND a.DayNumber BETWEEN " + sun_off_num + " AND " + off_num + " " +
                            "AND (a.AmCode = '5' OR a.PmCode = '5') " +
                            "GROUP BY s.StuRefNum, a.AmCode, a.PmCode " +
                            "ORDER BY s.StuRefNum ASC, a.AmCode ASC, a.PmCode ASC;";
            // Students with a day in the range where both codes are '5', and with no day in the
            // range where both codes differ from '5'.
            sWentOffBeforeDate = "SELECT DISTINCT s.StuRefNum " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBAttendanceView + " a " +
                                "ON s.StuRefNum = a.StuRefNum " +
                                "WHERE s.IncludeInAttendance = 1 " +
                                "AND a.DayNumber BETWEEN " + sun_off_num + " AND " + off_num + " " +
                                "AND a.AmCode = '5' " +
                                "AND a.PmCode = '5' " +
                                "AND a.StuRefNum NOT IN " +
                                    "(SELECT StuRefNum FROM " + sDBAttendanceView + " " +
                                    "WHERE AmCode <> '5' " +
                                    "AND PmCode <> '5' " +
                                    "AND DayNumber BETWEEN " + sun_off_num + " AND " + off_num + ");";
        }
        else
        {
            // The same five queries as the branch above, each also restricted to students with
            // DbBuildingNumber equal to the license.
            sFRLsql = "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.DbBuildingNumber " +
                                ", scr.RecordType " +
                                ", 'P' AS LunchStatus " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 7 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.IncludeInAttendance = 1 " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT scr.FamRefNum " +
                                ", 'Family' AS AccountType " +
                                ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.DbBuildingNumber " +
                                ", scr.RecordType " +
                                ", 'P' AS LunchStatus " +
                                "FROM " + sDBParents + " c " +
                                "JOIN " + sDBParentStudentsLink + " scr " +
                                "ON c.FamRefNum = scr.FamRefNum " +
                                "AND scr.RecordType = 1 " +
                                "JOIN " + sDBStudents + " s " +
                                "ON scr.StuRefNum = s.StuRefNum " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (7)) " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND s.Grade <> 98 " +
                                "UNION " +
                                "SELECT 0 AS FamRefNum " +
                                ", 'Student' AS AccountType " +
                                ", '' AS ContactName " +
                                ", s.StuRefNum " +
                                ", CONCAT(s.FirstName, ' ', s.LastName) AS StudentName " +
                                ", s.DbBuildingNumber " +
                                ", 0 AS RecordType " +
                                ", 'P' AS LunchStatus " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBStudentLunch + " sl " +
                                "ON sl.StuRefNum = s.StuRefNum " +
                                "WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + sDBParentStudentsLink + " WHERE RecordType IN (1, 7)) " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND s.Grade <> 98 " +
                                "ORDER BY FamRefNum;";
            // Here the building filter also applies to the status query, so only transactions of
            // this building's students can overwrite LunchStatus.
            sFrlStatusChange = "SELECT s.StuRefNum , t.LunchStatus " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBStudentLunchTransactions + " t " +
                                "ON s.StuRefNum = t.StuRefNum " +
                                "WHERE t.TransactionType = 2 " +
                                "AND s.IncludeInAttendance = 1 " +
                                "AND DATE(t.TransactionDate) <= '" + todays_date + "' " +
                                "AND t.IsBeenDeleted = 0 " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "ORDER BY t.TransactionDate;";
            string sFrlStatusChangeDescription = "SELECT s.StuRefNum , " +
                                                "CONCAT(x.LunchTransactionTypeDescription, ' to ', t.LunchStatus, ' on ', CAST(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS CHAR)) AS StatusChangeDescription " +
                                                "FROM " + sDBStudents + " s " +
                                                "JOIN " + sDBStudentLunchTransactions + " t " +
                                                "ON s.StuRefNum = t.StuRefNum " +
                                                "JOIN " + sDBLunchTransactionTypes + " x " +
                                                "ON t.TransactionType = x.LunchTransactionType " +
                                                "WHERE t.TransactionType = 2 " +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) BETWEEN '" + begin_date + "' AND '" + todays_date + "' " +
                                                "AND t.IsBeenDeleted = 0 " +
                                                "AND s.DbBuildingNumber = " + license + " " +
                                                "ORDER BY t.TransactionDate;";
            sOffForTheDay = "SELECT s.StuRefNum , a.DayNumber , a.AmCode , a.PmCode " +
                                "FROM " + sDBStudents + " s " +
                                "JOIN " + sDBAttendanceView + " a " +
                                "ON s.StuRefNum = a.StuRefNum " +
                                "WHERE s.IncludeInAttendance = 1 " +
                                "AND s.DbBuildingNumber = " + license + " " +
                                "AND a.DayNumber BETWEEN " + sun_off_num + " AND " + off_num + " " +
                                "AND (a.AmCode = '5' OR a.PmCode = '5') " +
                                "GROUP BY s.StuRefNum, a.AmCode, a.PmCode " +
                                "ORDER BY s.StuRefNum ASC, a.AmCode ASC, a.PmCode ASC;";
            sWentOffBeforeDate = "SELECT DISTINCT s.StuRefNum " +
                                                "FROM " + sDBStudents + " s " +
                                                "JOIN " + sDBAttendanceView + " a " +
                                                "ON s.StuRefNum = a.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " +
                                                "AND s.DbBuildingNumber = " + license + " " +
                                                "AND a.DayNumber BETWEEN " + sun_off_num + " AND " + off_num + " " +
                                                "AND a.AmCode = '5' " +
                                                "AND a.PmCode = '5' " +
                                                "AND a.StuRefNum NOT IN " +
                                                    "(SELECT StuRefNum FROM " + sDBAttendanceView + " " +
                                                    "WHERE AmCode <> '5' " +
                                                    "AND PmCode <> '5' " +
                                                    "AND DayNumber BETWEEN " + sun_off_num + " AND " + off_num + ");";
        }

        // Select all Free/Reduced students/contacts
        DataTable frlTable = DataAccess.RunSqlQuerywithDataTable(sFRLsql);

        // Select all students who were off for whole days in the date range
        DataTable wentOff = DataAccess.RunSqlQuerywithDataTable(sWentOffBeforeDate);

        // Remove students who were off for whole days in the date range
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            // The deleted rows stay in Rows until the AcceptChanges below, so j keeps stepping
            // through the original rows.
            long lStuRefNum = Convert.ToInt64(frlTable.Rows[j]["StuRefNum"]);
            if (wentOff.Select("StuRefNum = " + lStuRefNum).Count() != 0)
            {
                frlTable.Rows[j].Delete();
            }
        }
        frlTable.AcceptChanges();

        // Select all off FR/FREE accounts by date of transactionDate <= begin_date
        DataTable frlChanged = DataAccess.RunSqlQuerywithDataTable(sFrlStatusChange);

        //Select the current lunch status of off FR/FREE accounts
        for (int k = 0; k < frlTable.Rows.Count; k++)
        {
            // Every type 2 transaction of the same student overwrites LunchStatus in date order,
            // so the latest one on or before the chosen date is kept. Example: a change to F
            // followed by a change to P leaves P. A student with no type 2 transaction keeps the
            // placeholder P. The F/R pass below drops both.
            long stu_ref = Convert.ToInt64(frlTable.Rows[k]["StuRefNum"]);

            for (int l = 0; l < frlChanged.Rows.Count; l++)
            {
                long changed_stu_ref = Convert.ToInt64(frlChanged.Rows[l]["StuRefNum"]);

                if (stu_ref == changed_stu_ref)
                {
                    frlTable.Rows[k]["LunchStatus"] = Convert.ToString(frlChanged.Rows[l]["LunchStatus"]);
                }
            }
        }

        // Select all students who were absent the whole day prior to the dates specified
        DataTable absent = DataAccess.RunSqlQuerywithDataTable(sOffForTheDay);

        // Remove students who didn't come to school at all
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            // A student is removed if the range has any day with code '5' in either the AM or the
            // PM slot.
            long lStuRefNum = Convert.ToInt64(frlTable.Rows[j]["StuRefNum"]);
            if (absent.Select("StuRefNum = " + lStuRefNum).Count() != 0)
            {
                frlTable.Rows[j].Delete();
            }
        }
        frlTable.AcceptChanges();

        // Select all students with commited (but non-deleted) transactions of CHANGE LUNCH STATUS
        DataTable frlChangedFrom = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sDBStudentLunchTransactions + " WHERE TransactionType IN (10,13) AND IsBeenDeleted = 0;");

        // Remove changed FR account students/contacts from query
        for (int j = 0; j < frlChangedFrom.Rows.Count; j++)
        {
            // Every row of each student with a non-deleted type 10 or 13 transaction is removed.
            // As in OLD_Way_random3_Percent, Select avoids the full scan once the student is
            // already gone.
            long lStuRefNum = Convert.ToInt64(frlChangedFrom.Rows[j]["StuRefNum"]);
            if (frlTable.Select("StuRefNum = " + lStuRefNum).Count() != 0)
            {

                foreach (DataRow row in frlTable.Rows)
                {
                    long ltrans_stu_ref = Convert.ToInt64(row["StuRefNum"]);
                    if (lStuRefNum == ltrans_stu_ref)
                    {
                        row.Delete();
                    }
                }
                frlTable.AcceptChanges();
            }
        }

        // Students with commited transactions of household changes from family/student lunch accounts

        // Select all families with commited (but non-deleted) transactions of CID,AID
        DataTable HasFrlTransfersStudents = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + sDBContactLunchTransactions + " WHERE IsBeenDeleted = 0 AND TransactionType IN (4,5);");
        // Select all students in the current table with commited (but non-deleted) CID,AID
        DataTable HasFrlTransfersAccounts = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + sDBStudentLunchTransactions + " WHERE IsBeenDeleted = 0 AND TransactionType IN (4,5);");

        // If there are CIDs/AIDs, make sure that the student OR the family account the student is assigned to is still in the title 
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            long lFamRefNum = Convert.ToInt64(frlTable.Rows[j]["FamRefNum"]);
            long lStuRefNum = Convert.ToInt64(frlTable.Rows[j]["StuRefNum"]);
            int iRecordType = Convert.ToInt32(frlTable.Rows[j]["RecordType"]);
            // This is the same survival rule as in OLD_Way_random3_Percent. A row with FamRefNum
            // 0, for example, stays only if the student has its own type 4 or 5 student
            // transaction; a matching family transaction does not help it.
            if (iRecordType == 7 || iRecordType == 1) // Below statement checks for students with "family accounts"
            {
                DataRow[] filterFamily = HasFrlTransfersStudents.Select("FamRefNum = " + lFamRefNum);
                DataRow[] filterStudent = HasFrlTransfersAccounts.Select("StuRefNum = " + lStuRefNum);
                if (filterFamily.Length == 0 && filterStudent.Length == 0)
                {
                    frlTable.Rows[j].Delete();
                }
            }
            // Check for students with individual accounts - We don't care if the assigned family has a CID/AID
            else if (HasFrlTransfersAccounts.Select("StuRefNum = " + lStuRefNum).Length == 0)
            {
                frlTable.Rows[j].Delete();
            }
        }
        // Commits the deletions before the status pass reads LunchStatus by index.
        frlTable.AcceptChanges();

        // Remove students that do not qualify for FRL
        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            // Only F and R rows survive. The placeholder P and any other status copied in from a
            // transaction are removed. This pass runs last, on a table that is already narrowed.
            string student_lunch_status = Convert.ToString(frlTable.Rows[j]["LunchStatus"]);
            if (student_lunch_status != "R" && student_lunch_status != "F")
            {
                frlTable.Rows[j].Delete();
            }
        }
        frlTable.AcceptChanges();

        Random rnd = new Random();

        for (int j = 0; j < frlTable.Rows.Count; j++)
        {
            // Rows are still in FamRefNum order after the deletions. Example: FamRefNums 0, 7, 7,
            // 7 give one Student account and one account for family 7.
            long lFamRefNum = Convert.ToInt64(frlTable.Rows[j]["FamRefNum"]);
            long lFamRefNumOld = 0;
            if (j > 0)
            {
                lFamRefNumOld = Convert.ToInt64(frlTable.Rows[(j - 1)]["FamRefNum"]);
            }

            if (lFamRefNum != lFamRefNumOld || lFamRefNum == 0)
            {
                DataRow thisRow = randomTable.NewRow();
                // The key only decides the sort order. Its value is not shown in the output.
                thisRow["RandomNumber"] = rnd.Next(10000);
                thisRow["AccountType"] = frlTable.Rows[j]["AccountType"].ToString();
                if (lFamRefNum == 0)
                {
                    thisRow["AccountName"] = frlTable.Rows[j]["StudentName"].ToString();
                }
                else
                {
                    thisRow["AccountName"] = frlTable.Rows[j]["ContactName"].ToString();
                }
                randomTable.Rows.Add(thisRow);
            }
        }

        int available_count = randomTable.Rows.Count;
        // Example: 34 accounts give 1.02, which rounds up to 2.
        int three_percent_count = Convert.ToInt32(Math.Ceiling((double)0.03 * available_count));

        hdn_available_count.Value = available_count.ToString();
        hdn_three_percent_count.Value = three_percent_count.ToString();

        // Clone copies the columns but not the rows, and ImportRow then copies only the chosen
        // rows into outputTable.
        DataTable sortedTable = new DataView(randomTable) { Sort = "RandomNumber" }.ToTable();
        DataTable outputTable = sortedTable.Clone();
        for (int j = 0; j < three_percent_count; j++)
        {
            outputTable.ImportRow(sortedTable.Rows[j]);
        }

        #endregion

        // Binding raises rpt_main_ItemDataBound, which reads the hidden fields set above.
        rpt_main.DataSource = outputTable;
        rpt_main.DataBind();
        btn_print.Enabled = true;
        update_panel_data.Update();
    }


    /// <summary>
    /// This runs only when the client check returned true. It always runs the date-based selection,
    /// never OLD_Way_random3_Percent.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        Run_Random3_Percent();
    }

    /// <summary>
    /// The header text is built from the hidden-field counts stored by the last selection run. The
    /// footer shows a no-data label when no account rows were bound.
    /// </summary>
    protected void rpt_main_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        string available_count = hdn_available_count.Value;
        string three_percent_count = hdn_three_percent_count.Value;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_header = (Label)e.Item.FindControl("lbl_header");
            // The count is rounded up, so it is 0 only when there were no accounts at all. In that
            // case the else branch reports 0 accounts.
            if (Convert.ToInt32(three_percent_count) > 0)
            {
                lbl_header.Text = "Random 3% (" + three_percent_count + ") of " + available_count + " Free/Reduced accounts.";
            }
            else
            {
                lbl_header.Text = "There were only " + available_count + " Free/Reduced accounts.";
            }
        }

        // Items holds only data items. When the footer binds, all rows are already added, so a
        // count below 1 means nothing was selected.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
                lbl_no_data.Visible = true;
            }
        }
    }
}
