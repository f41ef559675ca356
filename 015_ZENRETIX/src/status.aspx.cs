/*
 * Builds a lunch-status report for one building or all buildings over a date range: the first load
 * fills the building list and date boxes, and the search button runs a set of year-table queries
 * and merges their results in memory. Each non-adult student starts as P, takes the status of
 * their last type-2 transaction up to the end date and the newest of several other transaction
 * types as date and description, and is marked with an asterisk when attendance rows in the day
 * range carry code '5'. The students are split into free, reduced and pay tables. Each table is
 * nested with its type-2 changes inside the range and bound to its own repeater, while adults
 * (grade 98) and the mismatch list from FindStatusDiscrepancies get plain repeaters. Footer count
 * text travels through hidden fields, which must be filled before each DataBind because the
 * ItemDataBound handlers read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TelmeLio;
using PrireTia;
using static PrireTia.Common;
using GalmeNia;

public partial class status : System.Web.UI.Page
{
    /// <summary>
    /// Built once per page instance as month/day/year with no zero padding (month 3 gives "3", not
    /// "03"), and used as the default text of both date boxes.
    /// </summary>
    string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request sets up the list and defaults; on postbacks view state keeps the
        // user's building and dates, which btn_search_Click reads.
        if (!Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(12);

            // Value "0" is the "All" choice; FindStatusDiscrepancies and btn_search_Click treat a
            // selected value of 0 as no building filter.
            ddl_building.Items.Add(new ListItem("All", "0"));
            // Unboxing cast: the session entry must hold a boxed Int16 or the cast throws; it sets
            // how many buildings are read by index below.
            Int16 numOfZenretixBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (var i = 0; i < numOfZenretixBuildings; i++)
            {
                // Text is "number - name" while the value is the number alone, which the search
                // later converts to an int for the DbBuildingNumber filter, so a value such as
                // "012" compares as 12.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }
            // Takes out the entry whose value is "000", so that number is never offered as a
            // choice.
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));
            // Restores the remembered choice by position, counted after the removal above; a
            // missing session value converts to 0 and selects "All".
            ddl_building.SelectedIndex = Convert.ToInt32(Session["buildingIndex"]);

            // The building chooser is shown only when logged into the district, and the data panel
            // is 30 pixels shorter to make room for it.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                ph_building.Visible = true;
                pnl_data.Height = Unit.Pixel(600);
            }
            else
            {
                pnl_data.Height = Unit.Pixel(630);
            }

            txt_date_from.Text = todays_date;
            txt_date_to.Text = todays_date;

            string textBoxIdFrom = txt_date_from.ClientID.ToString();
            // Wires the client-side IsRequiredDate check to the search button, passing the text
            // box's client id so the script can find it.
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + textBoxIdFrom + "');");
            string textBoxIdTo = txt_date_to.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + textBoxIdTo + "');");

            // Print stays off until a search has bound the repeaters; btn_search_Click turns it
            // on.
            btn_print.Enabled = false;
        }
    }

    /// <summary>
    /// Lists students whose stored lunch status is R or F but whose newest non-deleted type-2
    /// transaction says something else. It looks at the selected building but not at the date
    /// boxes, and returns a four-column table (StudentID, StudentName, Grade, Discrepancy) for the
    /// discrepancy repeater.
    /// </summary>
    protected DataTable FindStatusDiscrepancies()
    {
        // Names come from GetAYearTablename, so both queries below read the same year's tables.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string studentLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string lunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

        // 0 means all buildings; any other value becomes a DbBuildingNumber filter in both
        // queries.
        int buildingIndex = Convert.ToInt32(ddl_building.SelectedValue);

        DataTable dtStudentDiscrepancies = new DataTable();

        DataColumn dc;

        // Column types are Int64 for StudentID, Int32 for Grade and string for the rest; values
        // stored later must convert to these.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "StudentID";
        dtStudentDiscrepancies.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        dtStudentDiscrepancies.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "Grade";
        dtStudentDiscrepancies.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Discrepancy";
        dtStudentDiscrepancies.Columns.Add(dc);

        string statusQuery = "";
        string transactionQuery = "";

        if (buildingIndex == 0)    // All
        {
            statusQuery = "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , Grade , sl.LunchStatus FROM " + studentsTable + " s JOIN " + studentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum WHERE sl.LunchStatus IN ('R', 'F') ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            // Sorted by student and then newest first, so the first row matched per student below
            // is taken as that student's latest status change.
            transactionQuery = "SELECT s.StuRefNum , t.LunchStatus , t.TransactionDate FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum WHERE t.TransactionType = 2 AND t.IsBeenDeleted = 0 ORDER BY t.StuRefNum, t.TransactionDate DESC;";
        }
        else
        {
            statusQuery = "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , Grade , sl.LunchStatus FROM " + studentsTable + " s JOIN " + studentLunchTable + " sl ON s.StuRefNum = sl.StuRefNum WHERE sl.LunchStatus IN ('R', 'F') AND s.DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
            transactionQuery = "SELECT s.StuRefNum , t.LunchStatus , t.TransactionDate FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum WHERE t.TransactionType = 2 AND t.IsBeenDeleted = 0 AND s.DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY t.StuRefNum, t.TransactionDate DESC;";
        }

        // Both result sets are loaded up front; the loop below only matches rows in memory.
        DataTable dtStatus = DataAccess.RunSqlQuerywithDataTable(statusQuery);
        DataTable dtTransaction = DataAccess.RunSqlQuerywithDataTable(transactionQuery);

        for (Int32 i = 0; i < dtStatus.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dtStatus.Rows[i]["StuRefNum"]);
            Int64 studentId = Convert.ToInt64(dtStatus.Rows[i]["StudentID"]);
            string studentName = dtStatus.Rows[i]["StudentName"].ToString();
            Int32 grade = Convert.ToInt32(dtStatus.Rows[i]["Grade"]);
            string lunchStatus = dtStatus.Rows[i]["LunchStatus"].ToString();

            // Row 0 of the matches is treated as the latest, following the query's date-descending
            // order.
            DataRow[] foundRows = dtTransaction.Select("StuRefNum = " + stuRefNum.ToString());
            if (foundRows.Length != 0)
            {
                // Example: stored status R with latest type-2 record F adds "Lunch status is R but
                // latest status change record indicates F"; equal values add nothing.
                string latestTransactionLunchStatus = Convert.ToString(foundRows[0]["LunchStatus"]);
                if (lunchStatus != latestTransactionLunchStatus)
                {
                    DataRow newDataRow = dtStudentDiscrepancies.NewRow();
                    newDataRow["StudentID"] = studentId;
                    newDataRow["StudentName"] = studentName;
                    newDataRow["Grade"] = grade;
                    newDataRow["Discrepancy"] = "Lunch status is " + lunchStatus + " but latest status change record indicates " + latestTransactionLunchStatus;
                    dtStudentDiscrepancies.Rows.Add(newDataRow);
                }
            }
            else
            {
                // Having no type-2 record counts as P, the same default btn_search_Click gives
                // students without one, so an R or F student with no history is always listed.
                DataRow newDataRow = dtStudentDiscrepancies.NewRow();
                newDataRow["StudentID"] = studentId;
                newDataRow["StudentName"] = studentName;
                newDataRow["Grade"] = grade;
                newDataRow["Discrepancy"] = "Lunch status is " + lunchStatus + " but latest status change record indicates P";
                dtStudentDiscrepancies.Rows.Add(newDataRow);
            }
        }

        return dtStudentDiscrepancies;
    }

    /// <summary>
    /// Keeps only digits, '-', '/', ':', '.' and spaces, so the dates placed inside quoted SQL
    /// literals carry nothing else; for example "1a2b-3" becomes "12-3". Null is handed back
    /// unchanged and an empty string stays empty.
    /// </summary>
    private static string KeepDateCharacters(string value)
    {
        if (value == null) return value;
        return new string(value.Where(ch => char.IsDigit(ch) || ch == '-' || ch == '/' || ch == ':' || ch == '.' || ch == ' ').ToArray());
    }

    /// <summary>
    /// Runs the report: builds six queries for the chosen building and dates, then merges them in a
    /// fixed order (drop students, set status, set last change, mark partial attendance, split by
    /// status) before counting, binding every repeater and refreshing the panels.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string lunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string attendanceTable = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        // Lookup table joined to turn a transaction type number into its description; unlike the
        // others its name carries no year.
        string transactionTypes = "static_lunchtransactiontypes";

        int buildingIndex = Convert.ToInt32(ddl_building.SelectedValue);

        string dateFrom = txt_date_from.Text;
        string dateTo = txt_date_to.Text;

        // Dates are reformatted first and then stripped of other characters; dateFrom is used only
        // by the description query, dateTo by every date filter.
        dateFrom = Common_thread_safe.ReformatDateForMySQL(dateFrom);
        dateTo = Common_thread_safe.ReformatDateForMySQL(dateTo);

        dateFrom = KeepDateCharacters(dateFrom);
        dateTo = KeepDateCharacters(dateTo);

        // Turns the dates into day numbers for the attendance view; the flag differs for start and
        // end, and the attendance queries filter DayNumber between the two results.
        Int32 dayOfStatusFrom = FindClosestDayNumber(dateFrom, false);
        Int32 dayOfStatusTo = FindClosestDayNumber(dateTo, true);

        // A reversed range collapses onto the end day, e.g. from 52 and to 50 become 50 and 50, so
        // BETWEEN still covers one day.
        if (dayOfStatusFrom > dayOfStatusTo) dayOfStatusFrom = dayOfStatusTo;

        string allStudentsQuery = "";
        string latestTransactionQuery = "";
        string statusChangeDescriptionQuery = "";
        string statusChangesQuery = "";
        string attendanceSummaryQuery = "";
        string nonMembersQuery = "";

        if (buildingIndex == 0)    // All
        {
            // Grade 98 rows are left out here and counted as adults further down. Each student
            // starts with LunchStatus 'P' and empty TransactionDate, TransDesc and NonMember
            // columns, which the loops below fill in.
            allStudentsQuery = "SELECT StuRefNum , StudentID , CONCAT(LastName, ', ', FirstName, ' ' , IFNULL(MiddleName, '')) AS StudentName , Grade , 'P' AS LunchStatus , NULL AS TransactionDate , NULL AS TransDesc , 0 AS NonMember FROM " + studentsTable + " WHERE IncludeInAttendance = 1 AND Grade <> 98 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
            // Ascending by date so that, in the matching loop, a later transaction overwrites an
            // earlier one.
            latestTransactionQuery = "SELECT s.StuRefNum , t.LunchStatus FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum WHERE t.TransactionType = 2 AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) <= '" + dateTo + "' AND t.IsBeenDeleted = 0 ORDER BY t.TransactionDate;";
            // Newest first, with AutoSequenceID breaking ties on one date, so the first row per
            // student is that student's most recent change of these types.
            statusChangesQuery = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , x.LunchTransactionTypeDescription FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum JOIN " + transactionTypes + " x ON t.TransactionType = x.LunchTransactionType WHERE t.TransactionType IN (4,5,6,7,10,11,12,13,14) AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) <= '" + dateTo + "' AND t.IsBeenDeleted = 0 ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";
            // Only type-2 changes dated between the two boxes; these become the child rows listed
            // under each student.
            statusChangeDescriptionQuery = "SELECT s.StuRefNum , CONCAT(x.LunchTransactionTypeDescription, ' to ', t.LunchStatus, ' on ', CAST(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS CHAR)) AS StatusChangeDescription FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum JOIN " + transactionTypes + " x ON t.TransactionType = x.LunchTransactionType WHERE t.TransactionType = 2 AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) BETWEEN '" + dateFrom + "' AND '" + dateTo + "' AND t.IsBeenDeleted = 0 ORDER BY t.TransactionDate;";
            // One day in range with code '5' in either half is enough to list a student; the
            // grouping only cuts repeated rows.
            attendanceSummaryQuery = "SELECT s.StuRefNum , a.DayNumber , a.AmCode , a.PmCode FROM " + studentsTable + " s JOIN " + attendanceTable + " a ON s.StuRefNum = a.StuRefNum WHERE s.IncludeInAttendance = 1 AND a.DayNumber BETWEEN " + dayOfStatusFrom.ToString() + " AND " + dayOfStatusTo.ToString() + " AND (a.AmCode = '5' OR a.PmCode = '5') GROUP BY StuRefNum, AmCode, PmCode ORDER BY StuRefNum ASC, AmCode ASC, PmCode ASC;";
            // Students with a day in range coded '5' in both halves, minus those with any day in
            // range coded otherwise in both halves; the inner list has no building filter. These
            // students are removed from the report.
            nonMembersQuery = "SELECT DISTINCT s.StuRefNum FROM " + studentsTable + " s JOIN " + attendanceTable + " a ON s.StuRefNum = a.StuRefNum WHERE s.IncludeInAttendance = 1 AND a.DayNumber BETWEEN " + dayOfStatusFrom.ToString() + " AND " + dayOfStatusTo.ToString() + " AND a.AmCode = '5' AND a.PmCode = '5' AND a.StuRefNum NOT IN (SELECT StuRefNum FROM " + attendanceTable + " WHERE AmCode <> '5' AND PmCode <> '5' AND DayNumber BETWEEN " + dayOfStatusFrom.ToString() + " AND " + dayOfStatusTo.ToString() + ");";
        }
        else
        {
            // Same six queries as the "All" branch, each with a DbBuildingNumber filter added.
            allStudentsQuery = "SELECT StuRefNum , StudentID , CONCAT(LastName, ', ', FirstName, ' ' , IFNULL(MiddleName, '')) AS StudentName , Grade , 'P' AS LunchStatus , NULL AS TransactionDate , NULL AS TransDesc , 0 AS NonMember FROM " + studentsTable + " WHERE IncludeInAttendance = 1 AND Grade <> 98 AND DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
            latestTransactionQuery = "SELECT s.StuRefNum , t.LunchStatus FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum WHERE t.TransactionType = 2 AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) <= '" + dateTo + "' AND t.IsBeenDeleted = 0 AND s.DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY t.TransactionDate;";
            statusChangesQuery = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , x.LunchTransactionTypeDescription FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum JOIN " + transactionTypes + " x ON t.TransactionType = x.LunchTransactionType WHERE t.TransactionType IN (4,5,6,7,10,11,12,13,14) AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) <= '" + dateTo + "' AND t.IsBeenDeleted = 0 AND s.DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";
            statusChangeDescriptionQuery = "SELECT s.StuRefNum , CONCAT(x.LunchTransactionTypeDescription, ' to ', t.LunchStatus, ' on ', CAST(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS CHAR)) AS StatusChangeDescription FROM " + studentsTable + " s JOIN " + lunchTransactions + " t ON s.StuRefNum = t.StuRefNum JOIN " + transactionTypes + " x ON t.TransactionType = x.LunchTransactionType WHERE t.TransactionType = 2 AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) BETWEEN '" + dateFrom + "' AND '" + dateTo + "' AND t.IsBeenDeleted = 0 AND s.DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY t.TransactionDate;";
            attendanceSummaryQuery = "SELECT s.StuRefNum , a.DayNumber , a.AmCode , a.PmCode FROM " + studentsTable + " s JOIN " + attendanceTable + " a ON s.StuRefNum = a.StuRefNum WHERE s.IncludeInAttendance = 1 AND s.DbBuildingNumber = " + buildingIndex.ToString() + " AND a.DayNumber BETWEEN " + dayOfStatusFrom.ToString() + " AND " + dayOfStatusTo.ToString() + " AND (a.AmCode = '5' OR a.PmCode = '5') GROUP BY StuRefNum, AmCode, PmCode ORDER BY StuRefNum ASC, AmCode ASC, PmCode ASC;";
            nonMembersQuery = "SELECT DISTINCT s.StuRefNum FROM " + studentsTable + " s JOIN " + attendanceTable + " a ON s.StuRefNum = a.StuRefNum WHERE s.IncludeInAttendance = 1 AND s.DbBuildingNumber = " + buildingIndex.ToString() + " AND a.DayNumber BETWEEN " + dayOfStatusFrom.ToString() + " AND " + dayOfStatusTo.ToString() + " AND a.AmCode = '5' AND a.PmCode = '5' AND a.StuRefNum NOT IN (SELECT StuRefNum FROM " + attendanceTable + " WHERE AmCode <> '5' AND PmCode <> '5' AND DayNumber BETWEEN " + dayOfStatusFrom.ToString() + " AND " + dayOfStatusTo.ToString() + ");";
        }

        DataTable dtAllStudents = DataAccess.RunSqlQuerywithDataTable(allStudentsQuery);
        DataTable dtNonMembers = DataAccess.RunSqlQuerywithDataTable(nonMembersQuery);

        for (Int32 i = 0; i < dtAllStudents.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dtAllStudents.Rows[i]["StuRefNum"]);
            // Each student found in the non-member result is marked for removal.
            if (dtNonMembers.Select("StuRefNum = " + stuRefNum.ToString()).Length != 0)
            {
                dtAllStudents.Rows[i].Delete();
            }
        }
        // Commits the deletions so the later loops, which read every row by index, never meet a
        // row marked deleted.
        dtAllStudents.AcceptChanges();

        DataTable dtLatestTransaction = DataAccess.RunSqlQuerywithDataTable(latestTransactionQuery);

        // Scans every latest-transaction row for each student; since rows come sorted by date, the
        // last match wins. Example: type-2 rows R then F before the end date leave F; a student
        // with none keeps P.
        for (Int32 i = 0; i < dtAllStudents.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dtAllStudents.Rows[i]["StuRefNum"]);
            for (Int32 j = 0; j < dtLatestTransaction.Rows.Count; j++)
            {
                Int64 stuRefNumLT = Convert.ToInt64(dtLatestTransaction.Rows[j]["StuRefNum"]);
                if (stuRefNum == stuRefNumLT)
                {
                    dtAllStudents.Rows[i]["LunchStatus"] = Convert.ToString(dtLatestTransaction.Rows[j]["LunchStatus"]);
                }
            }
        }

        DataTable dtStatusChanges = DataAccess.RunSqlQuerywithDataTable(statusChangesQuery);

        for (Int32 i = 0; i < dtAllStudents.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dtAllStudents.Rows[i]["StuRefNum"]);
            // Only the first match is used, which the descending sort makes the newest; students
            // with no match keep null date and description.
            DataRow[] foundRows = dtStatusChanges.Select("StuRefNum = " + stuRefNum.ToString());
            if (foundRows.Length != 0)
            {
                dtAllStudents.Rows[i]["TransactionDate"] = foundRows[0]["TransactionDate"];
                dtAllStudents.Rows[i]["TransDesc"] = foundRows[0]["LunchTransactionTypeDescription"];
            }
        }

        DataTable dtAttendanceSummary = DataAccess.RunSqlQuerywithDataTable(attendanceSummaryQuery);

        for (Int32 i = 0; i < dtAllStudents.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dtAllStudents.Rows[i]["StuRefNum"]);
            // Any student in the attendance summary gets NonMember 1; they stay in the report but
            // are marked.
            if (dtAttendanceSummary.Select("StuRefNum = " + stuRefNum.ToString()).Length != 0)
            {
                dtAllStudents.Rows[i]["NonMember"] = 1;
            }
        }

        // Clone copies only the column layout, so each status table starts empty with the same
        // columns as dtAllStudents.
        DataTable dtStudentsPay = dtAllStudents.Clone();
        DataTable dtStudentsReduced = dtAllStudents.Clone();
        DataTable dtStudentsFree = dtAllStudents.Clone();

        for (Int32 i = 0; i < dtAllStudents.Rows.Count; i++)
        {
            // The status picks the target table; any value other than P, R or F falls to default
            // and the student appears in none of the three lists.
            string status = Convert.ToString(dtAllStudents.Rows[i]["LunchStatus"]);
            Int64 stuRefNum = Convert.ToInt64(dtAllStudents.Rows[i]["StuRefNum"]);
            Int64 studentId = Convert.ToInt64(dtAllStudents.Rows[i]["StudentID"]);
            string studentName = Convert.ToString(dtAllStudents.Rows[i]["StudentName"]);
            Int32 grade = Convert.ToInt32(dtAllStudents.Rows[i]["Grade"]);
            string transactionDate = Convert.ToString(dtAllStudents.Rows[i]["TransactionDate"]);
            string transDesc = Convert.ToString(dtAllStudents.Rows[i]["TransDesc"]);
            Int32 nonMember = Convert.ToInt32(dtAllStudents.Rows[i]["NonMember"]);

            switch (status)
            {
                case "P":
                    DataRow studentRow = dtStudentsPay.NewRow();
                    studentRow["StuRefNum"] = stuRefNum;
                    studentRow["StudentID"] = studentId;
                    if (nonMember == 1)
                    {
                        // Marked students get an asterisk before their name, matching the "*" in
                        // the footer text.
                        studentRow["StudentName"] = "*" + studentName;
                    }
                    else
                    {
                        studentRow["StudentName"] = studentName;
                    }
                    studentRow["Grade"] = grade;
                    studentRow["LunchStatus"] = status;
                    studentRow["TransactionDate"] = transactionDate;
                    studentRow["TransDesc"] = transDesc;
                    studentRow["NonMember"] = nonMember;
                    dtStudentsPay.Rows.Add(studentRow);
                    break;
                case "R":
                    DataRow studentRow2 = dtStudentsReduced.NewRow();
                    studentRow2["StuRefNum"] = stuRefNum;
                    studentRow2["StudentID"] = studentId;
                    if (nonMember == 1)
                    {
                        studentRow2["StudentName"] = "*" + studentName;
                    }
                    else
                    {
                        studentRow2["StudentName"] = studentName;
                    }
                    studentRow2["Grade"] = grade;
                    studentRow2["LunchStatus"] = status;
                    studentRow2["TransactionDate"] = transactionDate;
                    studentRow2["TransDesc"] = transDesc;
                    studentRow2["NonMember"] = nonMember;
                    dtStudentsReduced.Rows.Add(studentRow2);
                    break;
                case "F":
                    DataRow studentRow3 = dtStudentsFree.NewRow();
                    studentRow3["StuRefNum"] = stuRefNum;
                    studentRow3["StudentID"] = studentId;
                    if (nonMember == 1)
                    {
                        studentRow3["StudentName"] = "*" + studentName;
                    }
                    else
                    {
                        studentRow3["StudentName"] = studentName;
                    }
                    studentRow3["Grade"] = grade;
                    studentRow3["LunchStatus"] = status;
                    studentRow3["TransactionDate"] = transactionDate;
                    studentRow3["TransDesc"] = transDesc;
                    studentRow3["NonMember"] = nonMember;
                    dtStudentsFree.Rows.Add(studentRow3);
                    break;
                default:
                    break;
            }
        }

        // Footer text for each status table: total rows, split into rows with NonMember 0 and 1.
        // Example: 10 pay rows with 3 marked gives "10 students. (7 enrolled for the entire date
        // span / 3 not enrolled at some time during date span *)"; with none marked the "all 10"
        // wording is used.
        Int32 stuPayCount = dtStudentsPay.Rows.Count;

        string query = "NonMember = 1";
        Int32 nonMemberPayCount = dtStudentsPay.Select(query).Length;
        Int32 stuPayCount2 = stuPayCount - nonMemberPayCount;

        if (nonMemberPayCount > 0)
        {
            hdn_attendance_string_pay.Value = stuPayCount.ToString() + " students. (" + stuPayCount2.ToString() + " enrolled for the entire date span / " + nonMemberPayCount.ToString() + " not enrolled at some time during date span *)";
        }
        else
        {
            hdn_attendance_string_pay.Value = stuPayCount.ToString() + " students. (all " + stuPayCount.ToString() + " enrolled for the entire date span )";
        }

        // Same count and wording for the free table.
        Int32 stuFreeCount = dtStudentsFree.Rows.Count;
        string query1 = "NonMember = 1";
        Int32 nonMemberFreeCount = dtStudentsFree.Select(query1).Length;
        Int32 stuFreeCount2 = stuFreeCount - nonMemberFreeCount;

        if (nonMemberFreeCount > 0)
        {
            hdn_attendance_string_free.Value = stuFreeCount.ToString() + " students. (" + stuFreeCount2.ToString() + " enrolled for the entire date span / " + nonMemberFreeCount.ToString() + " not enrolled at some time during date span *)";
        }
        else
        {
            hdn_attendance_string_free.Value = stuFreeCount.ToString() + " students. (all " + stuFreeCount.ToString() + " enrolled for the entire date span )";
        }

        // Same count and wording for the reduced table.
        Int32 stuReducedCount = dtStudentsReduced.Rows.Count;
        string query2 = "NonMember = 1";
        Int32 nonMemberReducedCount = dtStudentsReduced.Select(query2).Length;
        Int32 stuReducedCount2 = stuReducedCount - nonMemberReducedCount;

        if (nonMemberReducedCount > 0)
        {
            hdn_attendance_string_reduced.Value = stuReducedCount.ToString() + " students. (" + stuReducedCount2.ToString() + " enrolled for the entire date span / " + nonMemberReducedCount.ToString() + " not enrolled at some time during date span *)";
        }
        else
        {
            hdn_attendance_string_reduced.Value = stuReducedCount.ToString() + " students. (all " + stuReducedCount.ToString() + " enrolled for the entire date span )";
        }

        string adultsQuery = "";
        if (buildingIndex == 0)    // All
        {
            // Adults are the grade 98 rows of the year table, with no IncludeInAttendance or date
            // filter; only names and a count are shown.
            adultsQuery = "SELECT StuRefNum , StudentID , CONCAT(LastName, ', ', FirstName) AS StudentName , Grade FROM " + studentsTable + " WHERE Grade = 98 ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        else
        {
            adultsQuery = "SELECT StuRefNum , StudentID , CONCAT(LastName, ', ', FirstName) AS StudentName , Grade FROM " + studentsTable + " WHERE Grade = 98 AND DbBuildingNumber = " + buildingIndex.ToString() + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName;";
        }
        DataTable dtAdultStudents = DataAccess.RunSqlQuerywithDataTable(adultsQuery);

        Int32 stuAdultCount = dtAdultStudents.Rows.Count;

        // Stored before binding, since the adult footer copies this value during DataBind.
        hdn_attendance_string_adult.Value = stuAdultCount.ToString() + " adults.";

        DataTable dtStatusChanges2 = DataAccess.RunSqlQuerywithDataTable(statusChangeDescriptionQuery);
        // A DataTable can belong to only one DataSet, so each of the three nested sets gets its
        // own copy of the change rows.
        DataTable dtStatusChanges3 = dtStatusChanges2.Copy();
        DataTable dtStatusChanges4 = dtStatusChanges2.Copy();

        DataSet freeDataSetNested = new DataSet();
        freeDataSetNested.Tables.Add(dtStudentsFree);
        freeDataSetNested.Tables.Add(dtStatusChanges2);

        // Links parent StuRefNum to child StuRefNum under the name "StuRefNum", which the
        // ItemDataBound handlers pass to CreateChildView; false skips constraints, so parents need
        // not be unique and change rows for students missing from this table are allowed.
        DataRelation r = new DataRelation("StuRefNum", freeDataSetNested.Tables[0].Columns["StuRefNum"], freeDataSetNested.Tables[1].Columns["StuRefNum"], false);
        freeDataSetNested.Relations.Add(r);

        // Binding raises rpt_lunch_status_free_ItemDataBound for each item, which reads the count
        // field set above.
        rpt_lunch_status_free.DataSource = freeDataSetNested.Tables[0].DefaultView;
        rpt_lunch_status_free.DataBind();

        DataSet reducedDataSetNested = new DataSet();
        reducedDataSetNested.Tables.Add(dtStudentsReduced);
        reducedDataSetNested.Tables.Add(dtStatusChanges3);

        DataRelation r2 = new DataRelation("StuRefNum", reducedDataSetNested.Tables[0].Columns["StuRefNum"], reducedDataSetNested.Tables[1].Columns["StuRefNum"], false);
        reducedDataSetNested.Relations.Add(r2);

        rpt_lunch_status_reduced.DataSource = reducedDataSetNested.Tables[0].DefaultView;
        rpt_lunch_status_reduced.DataBind();

        DataSet payDataSetNested = new DataSet();
        payDataSetNested.Tables.Add(dtStudentsPay);
        payDataSetNested.Tables.Add(dtStatusChanges4);

        DataRelation r3 = new DataRelation("StuRefNum", payDataSetNested.Tables[0].Columns["StuRefNum"], payDataSetNested.Tables[1].Columns["StuRefNum"], false);
        payDataSetNested.Relations.Add(r3);

        rpt_lunch_status_pay.DataSource = payDataSetNested.Tables[0].DefaultView;
        rpt_lunch_status_pay.DataBind();

        rpt_lunch_status_adult.DataSource = dtAdultStudents;
        rpt_lunch_status_adult.DataBind();

        // Enabled only now, once the repeaters hold data.
        btn_print.Enabled = true;

        // The mismatch list runs its own queries and uses the building but not the dates.
        DataTable dtStudentDiscrepancies = FindStatusDiscrepancies();
        Int32 discrepancyCount = dtStudentDiscrepancies.Rows.Count;

        // Set before the discrepancy repeater is bound, since its footer reads this field.
        hdn_student_discrepancy_string.Value = discrepancyCount.ToString() + " student(s) with a lunch status mismatch.";

        rpt_lunch_status_discrepancy.DataSource = dtStudentDiscrepancies;
        rpt_lunch_status_discrepancy.DataBind();

        // Re-renders both update panels in the partial response, so the new data and the enabled
        // print button reach the browser.
        update_panel_data.Update();
        update_panel_search.Update();
    }

    /// <summary>
    /// Fills the header with the dates as typed and the building text, shows either the no-data
    /// message or the count text in the footer, and binds each student's nested repeater to that
    /// student's related change rows.
    /// </summary>
    protected void rpt_lunch_status_free_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater masterRpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label dateFrom = (Label)e.Item.FindControl("lbl_date_from_free");
            dateFrom.Text = txt_date_from.Text;
            Label dateTo = (Label)e.Item.FindControl("lbl_date_to_free");
            dateTo.Text = txt_date_to.Text;
            Label building = (Label)e.Item.FindControl("lbl_building_free");
            building.Text = ddl_building.SelectedItem.Text;
        }

        // When the footer is bound every data item already exists, so a count under 1 then means
        // the table was empty.
        if (masterRpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // FindControl searches inside this footer item, so each repeater finds its own
                // "lbl_no_data_a" even though the id repeats.
                Label noDataMessage = (Label)e.Item.FindControl("lbl_no_data_a");
                noDataMessage.Visible = true;
                PlaceHolder countMessage = (PlaceHolder)e.Item.FindControl("ph_total_students_free");
                countMessage.Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label countMessage = (Label)e.Item.FindControl("lbl_student_attendance_free");
                // Text set in btn_search_Click; it must be stored before DataBind or the footer
                // shows an older value.
                countMessage.Text = hdn_attendance_string_free.Value;
            }
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater masterRpt2 = (Repeater)e.Item.FindControl("rpt_status_changes");
            // Child rows come from the "StuRefNum" relation of the DataSet built in
            // btn_search_Click, so each item lists only its own student's type-2 changes within
            // the dates.
            masterRpt2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            masterRpt2.DataBind();
        }
    }

    /// <summary>
    /// Same steps as the free handler, with the reduced list's control ids and count field.
    /// </summary>
    protected void rpt_lunch_status_reduced_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater masterRpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label dateFrom = (Label)e.Item.FindControl("lbl_date_from_reduced");
            dateFrom.Text = txt_date_from.Text;
            Label dateTo = (Label)e.Item.FindControl("lbl_date_to_reduced");
            dateTo.Text = txt_date_to.Text;
            Label building = (Label)e.Item.FindControl("lbl_building_reduced");
            building.Text = ddl_building.SelectedItem.Text;
        }

        if (masterRpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label noDataMessage = (Label)e.Item.FindControl("lbl_no_data_a");
                noDataMessage.Visible = true;
                PlaceHolder countMessage = (PlaceHolder)e.Item.FindControl("ph_total_students_reduced");
                countMessage.Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label countMessage = (Label)e.Item.FindControl("lbl_student_attendance_reduced");
                countMessage.Text = hdn_attendance_string_reduced.Value;
            }
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater masterRpt2 = (Repeater)e.Item.FindControl("rpt_status_changes");
            masterRpt2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            masterRpt2.DataBind();
        }
    }

    /// <summary>
    /// Same steps as the free handler, with the pay list's control ids and count field.
    /// </summary>
    protected void rpt_lunch_status_pay_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater masterRpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label dateFrom = (Label)e.Item.FindControl("lbl_date_from_pay");
            dateFrom.Text = txt_date_from.Text;
            Label dateTo = (Label)e.Item.FindControl("lbl_date_to_pay");
            dateTo.Text = txt_date_to.Text;
            Label building = (Label)e.Item.FindControl("lbl_building_pay");
            building.Text = ddl_building.SelectedItem.Text;
        }

        if (masterRpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label noDataMessage = (Label)e.Item.FindControl("lbl_no_data_a");
                noDataMessage.Visible = true;
                PlaceHolder countMessage = (PlaceHolder)e.Item.FindControl("ph_total_students_pay");
                countMessage.Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label countMessage = (Label)e.Item.FindControl("lbl_student_attendance_pay");
                countMessage.Text = hdn_attendance_string_pay.Value;
            }
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater masterRpt2 = (Repeater)e.Item.FindControl("rpt_status_changes");
            masterRpt2.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            masterRpt2.DataBind();
        }
    }

    /// <summary>
    /// Like the handlers above but with no nested repeater, since adult rows come from a plain
    /// DataTable without a relation.
    /// </summary>
    protected void rpt_lunch_status_adult_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater masterRpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label dateFrom = (Label)e.Item.FindControl("lbl_date_from_adult");
            dateFrom.Text = txt_date_from.Text;
            Label dateTo = (Label)e.Item.FindControl("lbl_date_to_adult");
            dateTo.Text = txt_date_to.Text;
            Label building = (Label)e.Item.FindControl("lbl_building_adult");
            building.Text = ddl_building.SelectedItem.Text;
        }

        if (masterRpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label noDataMessage = (Label)e.Item.FindControl("lbl_no_data_a");
                noDataMessage.Visible = true;
                PlaceHolder countMessage = (PlaceHolder)e.Item.FindControl("ph_total_students_adult");
                countMessage.Visible = false;

                return;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label countMessage = (Label)e.Item.FindControl("lbl_student_attendance_adult");
                countMessage.Text = hdn_attendance_string_adult.Value;
            }
        }
    }

    /// <summary>
    /// Fills only the building in the header, as the mismatch list ignores the dates; the footer
    /// shows the no-data message or the text from hdn_student_discrepancy_string.
    /// </summary>
    protected void rpt_lunch_status_discrepancy_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater masterRpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label building = (Label)e.Item.FindControl("lbl_building_discrepancy");
            building.Text = ddl_building.SelectedItem.Text;
        }

        if (masterRpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label noDataMessage = (Label)e.Item.FindControl("lbl_no_data_a");
                noDataMessage.Visible = true;
                PlaceHolder countMessage = (PlaceHolder)e.Item.FindControl("ph_total_students_discrepancy");
                countMessage.Visible = false;

                return;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label countMessage = (Label)e.Item.FindControl("lbl_student_discrepancy");
                countMessage.Text = hdn_student_discrepancy_string.Value;
            }
        }
    }
}
