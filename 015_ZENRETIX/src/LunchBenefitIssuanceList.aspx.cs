/*
 * Builds a list of students with free and reduced-price meal benefits, shown on the page in a
 * repeater and also saved in session as a CSV export. Page_Load fills the date boxes, the grade
 * dropdowns and a state-specific priorities table. The search and export handlers then build the
 * same SQL queries from those controls and load a base student list in which every student starts
 * with status 'P'. Each student's latest status, latest eligibility transaction, verification flag
 * and non-member attendance flag are laid over that list by matching StuRefNum, and a per-status
 * pass then works out the Method label. The search keeps F and R rows, sorts and numbers them and
 * nests status changes under each one, while the export deletes P rows and passes the rest to
 * CreateExportDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using GalmeNia;
using TelmeLio;
using DalmeVia;

public partial class Lunch_Benefit_Issuance_List : System.Web.UI.Page
{
    /// <summary>
    /// Built once for each page instance as month/day/year with no leading zeros. Page_Load puts it
    /// in both date boxes on first load, so a fresh visit searches only the current day.
    /// </summary>
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

    #region protected

    /// <summary>
    /// Registers the export button on every request. On first load only, it also sets default
    /// values, wires the client-side date check, restores the saved inactive-students preference
    /// and fills the grade lists and the priorities table. Later postbacks keep the values the user
    /// posted.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The export writes a file to the response, which a partial update-panel postback can't
        // deliver. The button is therefore registered to cause a full postback even when it sits
        // inside an update panel.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_export);

        if (!(this.Page.IsPostBack))
        {
            // This state-reporting value decides at the end whether the priorities section is
            // shown. 4 and 5 are the only values for which BuildMealEligibilityPrioritiesList adds
            // rows.
            int iState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

            CurrentUserSettings.GetCurrentUserPriv(9);
            CurrentUserSettings.GetCurrentUserPriv(12);

            // Both ends of the range start as today, so a search run without edits covers a single
            // day.
            txt_date_from.Text = todays_date;
            txt_date_to.Text = todays_date;

            string sStartDateTextBoxId = txt_date_from.ClientID.ToString();
            // The click handler returns the result of the client-side IsRequiredDate check, so a
            // false result cancels the postback to btn_search_Click.
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + sStartDateTextBoxId + "');");

            string sEndDateTextBoxId = txt_date_to.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + sEndDateTextBoxId + "');");

            // Print stays disabled until btn_search_Click has bound a result, which turns it on.
            btn_print.Enabled = false;

            // The saved preference sets the inactive checkbox before any search runs. The grade
            // lists are filled next, so that IsAllGradesSelected and BuildGradeFilter have items
            // to read on later postbacks.
            Load_Benefit_Issuance_List_Prefs();
            this.LoadGrades();
            BuildMealEligibilityPrioritiesList();

            // Shown only for the two state values that have rows in the priorities table. Any
            // other state never sees an empty grid.
            ph_meal_eligibility_priorities.Visible = (iState == 4 || iState == 5);
        }
    }

    /// <summary>
    /// BuildMealEligibilityPrioritiesList
    /// This function builds the meal eligibility priorities table for the read-only gridview.
    /// </summary>
    protected void BuildMealEligibilityPrioritiesList()
    {
        // Same state-reporting value that Page_Load reads. It picks which ranked list is loaded
        // below.
        int iState = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // IA WIC - Ranked priorities for Free by Direct Cert.
        // IA WIC - Ranked priorities for Red by Direct Cert.
        // WI WIC - Ranked priorities for Free
        // WI WIC - Ranked priorities for Red

        DataTable dtMealEligibilityPriorities = new DataTable();
        // The table has two columns: an Int64 rank and its text. Rows pass the rank as a string,
        // and the DataTable converts it to the column's Int64 type when the row is added.
        DataColumn dc;

        //Create column one: Eligibilty Criteria
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        dc.ColumnName = "MealEligibilityPriority";
        dtMealEligibilityPriorities.Columns.Add(dc);

        //Create column two: Eligibility Criteria Description
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MealEligibilityDescription";
        dtMealEligibilityPriorities.Columns.Add(dc);

        // For value 4, ranks 1 to 6 are the free-eligibility order and 7 to 8 the reduced order.
        // For 5, ranks 1 to 7 are free and 8 to 9 are reduced. Any other value leaves the table
        // with its two columns and no rows.
        if (iState == 4)
        {
            //IA WIC - Ranked priorities for Free by Direct Cert
            dtMealEligibilityPriorities.Rows.Add("1", "Direct Certification by Food Assistance (SNAP)");
            dtMealEligibilityPriorities.Rows.Add("2", "Direct Certification by FIP (TANF)");
            dtMealEligibilityPriorities.Rows.Add("3", "Direct Certification by Foster Status");
            dtMealEligibilityPriorities.Rows.Add("4", "Direct Certification by Migrant Status");
            dtMealEligibilityPriorities.Rows.Add("5", "Direct Certification by Other - Free Status");
            dtMealEligibilityPriorities.Rows.Add("6", "Free eligibility by application");

            //IA WIC - Ranked priorities for Red by Direct Cert
            dtMealEligibilityPriorities.Rows.Add("7", "Direct Certification by Other - Reduced Price");
            dtMealEligibilityPriorities.Rows.Add("8", "Reduced price eligibility by application");
        }
        else if (iState == 5)
        {
            //WI WIC - Ranked priorities for Free
            dtMealEligibilityPriorities.Rows.Add("1", "Direct Certification - Food Share (SNAP) (S)");
            dtMealEligibilityPriorities.Rows.Add("2", "Direct Certification - Food Share and W-2 Cash Benefits (SNAP & TANF) (O)");
            dtMealEligibilityPriorities.Rows.Add("3", "Direct Certification - W-2 Cash Benefits (TANF) (T)");
            dtMealEligibilityPriorities.Rows.Add("4", "Direct Certification - FDPIR (coming soon) (G)");
            dtMealEligibilityPriorities.Rows.Add("5", "Direct Certification - Foster Status (E)");
            dtMealEligibilityPriorities.Rows.Add("6", "Direct Certification - Medicaid-free (M)");
            dtMealEligibilityPriorities.Rows.Add("7", "Free eligibility by application");

            //WI WIC - Ranked priorities for Red
            dtMealEligibilityPriorities.Rows.Add("8", "Direct Certification - Medicaid-reduced (Z)");
            dtMealEligibilityPriorities.Rows.Add("9", "Reduced price eligibility by application");
        }

        // Bound only from the first-load branch of Page_Load, so the grid is filled once and kept
        // across postbacks.
        gv_meal_eligibility_priorities.DataSource = dtMealEligibilityPriorities;
        gv_meal_eligibility_priorities.DataBind();
    }

    //***************************************
    // Search for lunch/school meal free and reduced prices
    //***************************************
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Saves the inactive checkbox preference first. The handler then builds seven queries,
        // runs them one after another and folds their results into dt_master by StuRefNum before
        // splitting free and reduced rows apart.
        Save_Benefit_Issuance_List_Prefs();

        string local_building = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string local_students = SqlTableDefinitions.GetAYearTablename("Students");
        string lunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string attendanceView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string staticLunchTransactionTypesTable = "static_lunchtransactiontypes";
        string studentLunchTransactionsDetailTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string studentContactsTable = "StuContactRefOther";

        // When unchecked, ' AND s.IsMember=1 ' is added to sql1, sql2, sql5, sql6 and the
        // exclusion query. When checked, the fragment stays empty and non-member students are
        // kept.
        bool bIncludeInactives = cb_include_inactives.Checked;

        string dateFrom = txt_date_from.Text;
        string dateTo = txt_date_to.Text;

        dateFrom = Common_thread_safe.ReformatDateForMySQL(dateFrom);
        dateTo = Common_thread_safe.ReformatDateForMySQL(dateTo);

        // The attendance queries filter by day number instead of date, so both ends of the range
        // are mapped through FindClosestDayNumber. The from end passes false and the to end passes
        // true.
        int dateFromDayNum = PrireTia.Common.FindClosestDayNumber(dateFrom, false);
        int dateToDayNum = PrireTia.Common.FindClosestDayNumber(dateTo, true);

        // If the mapped start falls after the mapped end, the start is pulled down to the end, so
        // the BETWEEN ranges in sql9 and sqlExclusions still cover that one day. For example, from
        // 120 and to 118 both become 118.
        if (dateFromDayNum > dateToDayNum)
        {
            dateFromDayNum = dateToDayNum;
        }

        // Escaping happens after the day numbers are found and just before the dates go inside
        // single quotes in sql2, sql5, sql6 and sql7. A null result from the reformat becomes an
        // empty string first.
        dateFrom = MySql.Data.MySqlClient.MySqlHelper.EscapeString(dateFrom ?? "");
        dateTo = MySql.Data.MySqlClient.MySqlHelper.EscapeString(dateTo ?? "");

        // sql1 is the base list: one row per student joined to StuContactRefOther, so students
        // with no row there are left out. It has placeholder columns for everything the later
        // steps fill in, LunchStatus defaults to 'P', and the ORDER BY ignores apostrophes in last
        // names.
        string sql1;
        // sql2 returns every status-change transaction (type 2) up to the end date, oldest first.
        // The merge loop below relies on that order.
        string sql2;
        // sql5 returns transactions of types 4, 5, 6, 7, 10, 11, 12 and 13 up to the end date,
        // newest first, with the sequence id breaking ties on the same date. It also returns the
        // benefit flags from the detail table, and the LEFT JOIN with IFNULL turns every flag into
        // 0 when there is no detail row.
        string sql5;
        // sql6 returns type 14 transactions up to the end date. Only whether a student has any
        // such row is used.
        string sql6;
        // sql7 turns each type 2 change inside the date range into text: the type description, '
        // to ', the new status, ' on ' and the date. These rows become the nested change list
        // under each student in the repeater.
        string sql7;
        // sql9 finds attendance rows in the day range whose AM or PM code is '5'. Grouping by
        // student and code pair trims duplicate rows, and only whether a student appears in the
        // result is used.
        string sql9;
        // sqlExclusions lists students who, in the day range, have a day with both codes '5' and
        // no day where both codes differ from '5'. These students are dropped from the list
        // entirely.
        string sqlExclusions;
        string sqlExcludedStuRefs;
        // Two client numbers each get one extra condition on the base list in sql1; every other
        // client gets an empty string. Like the other fragments, each one starts with AND and ends
        // with a space, so it can be appended straight into the WHERE clause.
        if (Lic_Specs.GetClientNumAsLong() == 288)
            sqlExcludedStuRefs = "AND ResidentStatus <> 1 ";
        else if (Lic_Specs.GetClientNumAsLong() == 1774)
            sqlExcludedStuRefs = "AND KindergartenGroup <> 5 ";
        else sqlExcludedStuRefs = "";

        // Build the grade filter from the UI dropdowns.
        DataTable dtAvailableGrades = GetAvailableGrades();
        // The grade filter is reused in every query of this handler. dtAvailableGrades is kept so
        // the grade totals can turn grade numbers back into labels.
        string gradeFilter = BuildGradeFilter(dtAvailableGrades);

        string studentActiveStatus = "";

        if (bIncludeInactives == false)
        {
            studentActiveStatus = " AND s.IsMember=1 ";
        }

        //Get the list of students who have not had a status changed/transaction through the selected date range.
        sql1 = "SELECT s.StuRefNum , 0 AS Number , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.Grade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " + Utilities.getStateIDColumn(((Lic_Specs_thread_safe.SchoolSpecsData[])Session["Specs"])) +" AS StateID , s.KindergartenGroup , s.BuildingNUmber AS Building , 'P' AS LunchStatus , NULL AS TransactionDate , NULL AS TransDesc , 0 AS NonMember , ' ' AS Method , ' ' AS Verification , 0 AS IsDirectCert " +
               "FROM " + local_students + " s " +
               "JOIN " + studentContactsTable + " scro " +
                    "ON scro.StuRefNum = s.StuRefNum " +
               "WHERE s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
                    gradeFilter +
                    sqlExcludedStuRefs +
               "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        //Get the students lunch status as of the "to" date.
        sql2 = "SELECT s.StuRefNum , t.LunchStatus " +
               "FROM " + local_students + " s JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum " +
               "WHERE t.TransactionType = 2 " +
               gradeFilter +
               "AND s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
               "AND DATE(t.TransactionDate) <= '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate;";

        //Get most recent lunch transaction.
        sql5 = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort , " +
                    "IFNULL(ltd.SNAP, 0) AS SNAP , IFNULL(ltd.SNAPLetterMethod, 0) AS SNAPLetterMethod , IFNULL(ltd.TANF, 0) AS TANF , IFNULL(ltd.FDPIR, 0) AS FDPIR , IFNULL(ltd.Medicaid, 0) AS Medicaid , IFNULL(ltd.Other, 0) AS Other , " +
                    "IFNULL(ltd.HeadStart, 0) AS HeadStart , IFNULL(ltd.EarlyStart, 0) AS EarlyStart , IFNULL(ltd.Migrant, 0) AS Migrant , IFNULL(ltd.Runaway, 0) AS Runaway , IFNULL(ltd.Homeless, 0) AS Homeless , IFNULL(ltd.FosterChild, 0) AS FosterChild , " +
                    "IFNULL(ltd.ApprovedBasedOnIncomeAndOrHouseholdSize, 0) AS ApprovedBasedOnIncomeAndOrHouseholdSize , " +
                    "ltd.CaseNumber , ltd.SNAPCaseNumber , ltd.TANFCaseNumber , ltd.FDPIRCaseNumber , x.LunchTransactionTypeDescription " +
               "FROM " + local_students + " s " +
               "JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum " +
               "JOIN " + staticLunchTransactionTypesTable + " x ON t.TransactionType = x.LunchTransactionType " +
               "LEFT JOIN " + studentLunchTransactionsDetailTable + " ltd ON ltd.DetailID = t.DetailID " +
               "WHERE t.TransactionType IN (4,5,6,7,10,11,12,13) " +
               gradeFilter +
               "AND s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
               "AND DATE(t.TransactionDate) <= '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";

        //Get most recent verification.
        sql6 = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort , " +
                    "x.LunchTransactionTypeDescription " +
               "FROM " + local_students + " s " +
               "JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum " +
               "JOIN " + staticLunchTransactionTypesTable + " x ON t.TransactionType = x.LunchTransactionType " +
               "WHERE t.TransactionType IN (14) " +
               gradeFilter +
               "AND s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
               "AND DATE(t.TransactionDate) <= '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";

        //Get the status change merged together.
        sql7 = "SELECT s.StuRefNum , CONCAT(x.LunchTransactionTypeDescription, ' to ', t.LunchStatus, ' on ', CAST(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS CHAR)) AS StatusChangeDescription " +
               "FROM " + local_students + " s JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum JOIN " + staticLunchTransactionTypesTable + " x ON t.TransactionType = x.LunchTransactionType " +
               "WHERE t.TransactionType = 2 " + gradeFilter +
               "AND s.IncludeInAttendance = 1 AND DATE(t.TransactionDate) BETWEEN '" + dateFrom + "' AND '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate;";

        //Get the students with non-member NSLP attendance codes in the given date range.
        sql9 = "SELECT s.StuRefNum , a.DayNumber , a.AmCode , a.PmCode " +
               "FROM " + local_students + " s JOIN " + attendanceView + " a ON s.StuRefNum = a.StuRefNum " +
               "WHERE s.IncludeInAttendance = 1 " +
                    gradeFilter +
               "AND a.DayNumber BETWEEN " + dateFromDayNum.ToString() + " AND " + dateToDayNum.ToString() + " " +
               "AND (a.AmCode = '5' OR a.PmCode = '5') " +
               "GROUP BY s.StuRefNum, a.AmCode, a.PmCode " +
               "ORDER BY s.StuRefNum ASC, a.AmCode ASC, a.PmCode ASC;";

        //Get the list of students with non-member NSLP units only in given date range.
        sqlExclusions = "SELECT DISTINCT s.StuRefNum " +
                        "FROM " + local_students + " s JOIN " + attendanceView + " a ON s.StuRefNum = a.StuRefNum " +
                        "WHERE s.IncludeInAttendance = 1 " +
                        studentActiveStatus +
                        gradeFilter +
                        "AND a.DayNumber BETWEEN " + dateFromDayNum.ToString() + " AND " + dateToDayNum.ToString() + " " +
                        "AND a.AmCode = '5' AND a.PmCode = '5' " +
                        "AND a.StuRefNum NOT IN (SELECT StuRefNum FROM " + attendanceView + " WHERE AmCode <> '5' AND PmCode <> '5' AND DayNumber BETWEEN " + dateFromDayNum.ToString() + " AND " + dateToDayNum.ToString() + ");";

        // dt_master drives everything that follows. The placeholder columns from sql1 are
        // overwritten in place by the next loops.
        DataTable dt_master = DataAccess.RunSqlQuerywithDataTable(sql1);
            // Run right after the base list so excluded students are removed before any other
            // merge.
            DataTable dtExclusions = DataAccess.RunSqlQuerywithDataTable(sqlExclusions);

        // remove rows with students who got non-member nslp units only
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);
            // Select filters on the numeric StuRefNum, and any match marks the student's row
            // deleted. AcceptChanges below makes the removal final.
            if (dtExclusions.Select("StuRefNum = " + stuRef.ToString()).Length > 0)
            {
                dt_master.Rows[i].Delete();
            }
        }
        // Commits the deletions, so the later loops only see the remaining students. Reading a
        // column of a row still marked deleted would throw.
        dt_master.AcceptChanges();

        DataTable dt_from_date_master = DataAccess.RunSqlQuerywithDataTable(sql2);
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef_1 = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            for (int j = 0; j < dt_from_date_master.Rows.Count; j++)
            {
                long stuRef_2 = Convert.ToInt64(dt_from_date_master.Rows[j]["StuRefNum"]);

                // sql2 is ordered oldest first and every match overwrites LunchStatus, so the
                // value that stays is the last change on or before the end date. For example,
                // changes to F and then to R leave R, and a student with no change keeps 'P'.
                if (stuRef_1 == stuRef_2)
                {
                    dt_master.Rows[i]["LunchStatus"] = Convert.ToString(dt_from_date_master.Rows[j]["LunchStatus"]);
                }
            }
        }

        //Add the reason for the lunch status
        DataTable dt_changes_master = DataAccess.RunSqlQuerywithDataTable(sql5);
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef_1 = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            // sql5 is ordered newest first, and the first match supplies the date and the type
            // description. These therefore show the latest eligibility transaction on or before
            // the end date; students with none keep NULL.
            DataRow[] rows_1 = dt_changes_master.Select("StuRefNum = " + stuRef_1.ToString());

            if (rows_1.Length > 0)
            {
                dt_master.Rows[i]["TransactionDate"] = rows_1[0]["TransactionDate"];
                dt_master.Rows[i]["TransDesc"] = rows_1[0]["LunchTransactionTypeDescription"];
            }
        }

        //Add the verification (requested) if applicable
        DataTable dt_changes_master_2 = DataAccess.RunSqlQuerywithDataTable(sql6);
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef_1 = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            DataRow[] rows_1 = dt_changes_master_2.Select("StuRefNum = " + stuRef_1.ToString());

            if (rows_1.Length > 0)
            {
                // Any type 14 transaction up to the end date sets 'Y'. Otherwise Verification
                // keeps the single space from sql1.
                dt_master.Rows[i]["Verification"] = "Y";
            }
        }

        DataTable dt_size_calc = DataAccess.RunSqlQuerywithDataTable(sql9);

        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            DataRow[] rows_1 = dt_size_calc.Select("StuRefNum = " + stuRef.ToString());
            if (rows_1.Length > 0)
            {
                // Any '5' code in the day range sets NonMember to 1. Students whose whole range
                // was '5' were already removed, so this flags students with only some '5' days.
                dt_master.Rows[i]["NonMember"] = 1;
            }
        }

        // Both are empty copies of dt_master's columns, so they accept the copied values and can
        // be merged into one table later.
        DataTable dt_free = dt_master.Clone();
        DataTable dt_reduced = dt_master.Clone();

        //
        // this is where the stuff gets verified
        //

        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        // The state of the first building picks the SNAP and TANF labels below. IA and WI have
        // their own labels, MN differs only for TANF, and every other state uses the generic
        // names.
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            // The values are read into locals because each kept student is copied field by field
            // into a new row of dt_free or dt_reduced.
            string lunchStatus = Convert.ToString(dt_master.Rows[i]["LunchStatus"]);
            string building = Convert.ToString(dt_master.Rows[i]["Building"]);
            string stateID = Convert.ToString(dt_master.Rows[i]["StateID"]);
            string dateOfBirth = Convert.ToString(dt_master.Rows[i]["DateOfBirth"]);
            long stuRef = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);
            long studentID = Convert.ToInt64(dt_master.Rows[i]["StudentID"]);
                string studentName = Convert.ToString(dt_master.Rows[i]["StudentName"]);
                int grade = Convert.ToInt32(dt_master.Rows[i]["Grade"]);
            string transactionDate = Convert.ToString(dt_master.Rows[i]["TransactionDate"]);
            string transDesc = Convert.ToString(dt_master.Rows[i]["TransDesc"]);
            int nonMember = Convert.ToInt32(dt_master.Rows[i]["NonMember"]);
            int isDirectCert = Convert.ToInt32(dt_master.Rows[i]["IsDirectCert"]);

            string method = Convert.ToString(dt_master.Rows[i]["Method"]);

            // The switch has no default, so any status other than F or R, including the 'P'
            // default, adds nothing to the displayed list. Those students still count in the grade
            // totals built from dt_master.
            switch (lunchStatus)
            {
                case "P":
                    {
                        break;
                    }
                case "R":
                    {
                        // This row goes into dt_reduced. It is added before Method and
                        // IsDirectCert are set, and the later assignments still reach it because
                        // the table holds that same row object.
                        DataRow drFree = dt_reduced.NewRow();
                        drFree["StuRefNum"] = stuRef;
                        drFree["StudentID"] = studentID;
                            drFree["StudentName"] = studentName;
                            drFree["Grade"] = grade;
                        drFree["Building"] = building;
                        drFree["DateOfBirth"] = dateOfBirth;
                        drFree["StateID"] = stateID;
                        // Method starts as sql1's placeholder space and keeps it unless one of the
                        // checks below sets it.
                        drFree["Method"] = method;
                        drFree["LunchStatus"] = lunchStatus;

                        drFree["TransactionDate"] = transactionDate;
                        drFree["TransDesc"] = transDesc;
                        drFree["NonMember"] = nonMember;
                        drFree["IsDirectCert"] = isDirectCert;
                        drFree["Verification"] = Convert.ToString(dt_master.Rows[i]["Verification"]);

                        dt_reduced.Rows.Add(drFree);

                        //Get direct cerified student method
                        DataRow[] dbl_changes = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType = 13");
                        // A type 13 transaction marks a reduced student as directly certified. On
                        // the first matching row the Medicaid flag wins over Other, and if neither
                        // is set Method keeps its placeholder.
                        if (dbl_changes.Length > 0)
                        {
                            drFree["IsDirectCert"] = 1;

                            DataTable dt_rows = dbl_changes.CopyToDataTable();
                            dt_rows.DefaultView.Sort = "TransactionDateSort DESC";

                            if (Convert.ToBoolean(dt_rows.Rows[0]["Medicaid"]) == true)
                            {
                                drFree["Method"] = "Medicaid";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Other"]))
                            {
                                drFree["Method"] = "Other";
                            }
                        }
                        else
                        {
                            // Without a type 13 row, the first type 5 or 12 row is checked. Method
                            // becomes 'Application' only when that row's income-or-household flag
                            // is set.
                            DataRow[] reduced_app_contents = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType IN (5,12)");

                            if (reduced_app_contents.Length > 0)
                            {
                                DataView dv = reduced_app_contents.CopyToDataTable().DefaultView;
                                dv.Sort = "TransactionDateSort DESC";

                                if (Convert.ToBoolean(dv.ToTable().Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                                {
                                    drFree["Method"] = "Application";
                                }
                            }
                        }

                        break;
                    }
                case "F":
                    {
                        // This row goes into dt_free. Method is reset to empty, so a free student
                        // with no matching transaction shows a blank method.
                        DataRow drReduced = dt_free.NewRow();
                        drReduced["StuRefNum"] = stuRef;
                        drReduced["StudentID"] = studentID;
                            drReduced["StudentName"] = studentName;
                            drReduced["Grade"] = grade;
                        drReduced["Building"] = building;
                        drReduced["DateOfBirth"] = dateOfBirth;
                        drReduced["StateID"] = stateID;
                        drReduced["Method"] = "";
                        drReduced["LunchStatus"] = lunchStatus;

                        drReduced["TransactionDate"] = transactionDate;
                        drReduced["TransDesc"] = transDesc;
                        drReduced["NonMember"] = nonMember;
                        drReduced["IsDirectCert"] = isDirectCert;
                        drReduced["Verification"] = Convert.ToString(dt_master.Rows[i]["Verification"]);

                        dt_free.Rows.Add(drReduced);

                        //Get direct cerified student method
                        DataRow[] dbl_changes = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType = 10");
                        // Type 10 marks a free student as directly certified. The first matching
                        // row's flags are tried in this order: SNAP, FDPIR, TANF, FosterChild,
                        // Medicaid, Migrant, SNAPLetterMethod, Homeless. The first flag that is
                        // set names the method, and 'Other' is used when none is set. For example,
                        // a row with both TANF and FosterChild set gives 'FIP' in IA.
                        if (dbl_changes.Length > 0)
                        {
                            drReduced["IsDirectCert"] = 1;

                            DataTable dt_rows = dbl_changes.CopyToDataTable();
                            dt_rows.DefaultView.Sort = "TransactionDateSort DESC";

                            if (Convert.ToBoolean(dt_rows.Rows[0]["SNAP"]))
                            {
                                // The SNAP label depends on the state: 'FoodShare' for WI, 'SNAP'
                                // for IA and for every other state.
                                if (state == "IA")
                                {
                                    drReduced["Method"] = "SNAP";
                                }
                                else if (state == "WI")
                                {
                                    drReduced["Method"] = "FoodShare";
                                }
                                else
                                {
                                    drReduced["Method"] = "SNAP";
                                }
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["FDPIR"]))
                            {
                                drReduced["Method"] = "FDPIR";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["TANF"]))
                            {
                                // The TANF label depends on the state: 'FIP' for IA,
                                // 'W2CashBenefits' for WI, 'MFIP' for MN and 'TANF' otherwise.
                                if (state == "IA")
                                {
                                    drReduced["Method"] = "FIP";
                                }
                                else if (state == "WI")
                                {
                                    drReduced["Method"] = "W2CashBenefits";
                                }
                                else if (state == "MN")
                                {
                                    drReduced["Method"] = "MFIP";
                                }
                                else
                                {
                                    drReduced["Method"] = "TANF";
                                }
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["FosterChild"]))
                            {
                                drReduced["Method"] = "Foster";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Medicaid"]))
                            {
                                drReduced["Method"] = "Medicaid";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Migrant"]))
                            {
                                // In IA a migrant student also gets a fixed TransDesc. It replaces
                                // the transaction type description copied from dt_master.
                                if(state == "IA")
                                {
                                    drReduced["TransDesc"] = "Other Categorically Eligible";
                                }
                                
                                drReduced["Method"] = "Migrant";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["SNAPLetterMethod"]))
                            {
                                drReduced["Method"] = "SNAPLetterMethod";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Homeless"]))
                            {
                                drReduced["Method"] = "Homeless";
                            }
                            else
                            {
                                drReduced["Method"] = "Other";
                            }
                        }
                        else
                        {
                            // Without a type 10 row, the first type 4 or 11 row is used. Its order
                            // differs from the direct-certification chain: Homeless comes before
                            // Medicaid, and the last step is 'Application' when the
                            // income-or-household flag is set. If nothing is set, Method stays
                            // empty.
                            DataRow[] free_cat_contents = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType IN (4,11)");

                            if (free_cat_contents.Length > 0)
                            {
                                DataTable dt_rows = free_cat_contents.CopyToDataTable();
                                dt_rows.DefaultView.Sort = "TransactionDateSort DESC";

                                if (Convert.ToBoolean(dt_rows.Rows[0]["SNAP"]))
                                {
                                    if (state == "IA")
                                        drReduced["Method"] = "SNAP";
                                    else if (state == "WI")
                                        drReduced["Method"] = "FoodShare";
                                    else
                                        drReduced["Method"] = "SNAP";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["FDPIR"]))
                                {
                                    drReduced["Method"] = "FDPIR";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["TANF"]))
                                {
                                    if (state == "IA")
                                        drReduced["Method"] = "FIP";
                                    else if (state == "WI")
                                        drReduced["Method"] = "W2CashBenefits";
                                    else if (state == "MN")
                                        drReduced["Method"] = "MFIP";
                                    else
                                        drReduced["Method"] = "TANF";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["FosterChild"]))
                                {
                                    drReduced["Method"] = "Foster";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["Homeless"]))
                                {
                                    drReduced["Method"] = "Homeless";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["Medicaid"]))
                                {
                                    drReduced["Method"] = "Medicaid";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["Migrant"]))
                                {
                                    if (state == "IA")
                                    {
                                        drReduced["TransDesc"] = "Other Categorically Eligible";
                                    }

                                    drReduced["Method"] = "Migrant";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["SNAPLetterMethod"]))
                                {
                                    drReduced["Method"] = "SNAPLetterMethod";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                                {
                                    drReduced["Method"] = "Application";
                                }
                            }
                        }

                        break;
                    }
            }
        }

        // Totals come from dt_master, which still holds paid students. Total Students therefore
        // counts them too, while the Free and Reduced columns count only F and R.
        lit_grade_totals.Text = this.BuildGradeTotalsHtml(dt_master, dtAvailableGrades);

        // Both tables share dt_master's columns, so Merge appends the reduced rows to the free
        // ones in a single table.
        dt_free.Merge(dt_reduced);

        DataTable dt_changes = DataAccess.RunSqlQuerywithDataTable(sql7);

        DataView myview = dt_free.DefaultView;

        // Sorting by StudentName, the 'Last, First Middle' string, mixes free and reduced rows
        // alphabetically. This is a different order from sql1's, which ignores apostrophes.
        myview.Sort = "StudentName";
        DataTable dt_0 = myview.ToTable();

        DataTable dt_ordered = dt_0.Copy();

        for (int i = 0; i < dt_ordered.Rows.Count; i++)
        {
            // Number is filled after sorting, so it is each row's 1-based position in the
            // displayed list; for three rows it runs 1, 2, 3.
            dt_ordered.Rows[i]["Number"] = i + 1;
        }

        dt_0 = dt_ordered;

        DataSet ds_0 = new DataSet();

        ds_0.Tables.Add(dt_0);
        // Tables[0] is the numbered list and Tables[1] holds the status change text from sql7. The
        // relation below links the two by StuRefNum.
        ds_0.Tables.Add(dt_changes);

        DataRelation relationTop;
        // The relation is named StuRefNum, which is the name rpt_lunch_status_free_ItemDataBound
        // passes to CreateChildView. Passing false creates no constraints, so neither a change row
        // for a student outside the list nor a student with several changes raises an error.
        relationTop = new DataRelation("StuRefNum", ds_0.Tables[0].Columns["StuRefNum"], ds_0.Tables[1].Columns["StuRefNum"], false);
        ds_0.Relations.Add(relationTop);

        // Binding raises ItemDataBound for each row, and that handler binds the student's nested
        // change list.
        rpt_lunch_status_free.DataSource = ds_0.Tables[0].DefaultView;
        rpt_lunch_status_free.DataBind();

        // Printing is allowed once a result has been bound.
        btn_print.Enabled = true;

        // Both update panels are refreshed explicitly, so the partial postback sends back the
        // results and the search area.
        this.update_panel_data.Update();
        this.update_panel_search.Update();
    }

    protected void btn_export_Click(object sender, EventArgs e)
    {
        // The export path leaves the file name, delimiter, header row count and table in session,
        // so it runs before the export call.
        RunBenefitIssuanceListExport();

        PrireTia.Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Copies the processed list into a table whose columns are all strings, in a fixed export
    /// column order, and stores it in session with CSV settings. Grade 98 is written as 'Adult',
    /// and the NonMember flag becomes Active 'N' when set and 'Y' otherwise.
    /// </summary>
    private void CreateExportDataTable(DataTable dt_master)
    {
        Session["ExportFileName"] = "Lunch_Benefit_Issuance_List.csv";
        Session["ExportFileDelimiter"] = ",";
        // The header row count is stored as the string "0", like the other two settings, which are
        // also strings.
        Session["ExportFileHeaderRowCount"] = "0";

        //Create the data table which is being used for export.
        //--------------------------------------------------------------------

        DataTable dt_export = new DataTable();
        int rowCount;
        DataColumn dc;

        //Create column one: Number
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Number";
        dt_export.Columns.Add(dc);

        //Create column two: StudentID
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentID";
        dt_export.Columns.Add(dc);

        //Create column three: StudentName
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StudentName";
        dt_export.Columns.Add(dc);

        //Create column four: Grade
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade";
        dt_export.Columns.Add(dc);

        //Create column five: Building
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Building";
        dt_export.Columns.Add(dc);

        //Create column six: DateOfBirth
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DateOfBirth";
        dt_export.Columns.Add(dc);

        //Create column seven: StateID
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StateID";
        dt_export.Columns.Add(dc);

        //Create column eight: Active
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Active";
        dt_export.Columns.Add(dc);

        //Create column nine: LunchStatus
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LunchStatus";
        dt_export.Columns.Add(dc);

        //Create column ten: TransactionDate
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TransactionDate";
        dt_export.Columns.Add(dc);

        //Create column eleven: TransDesc
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "TransDesc";
        dt_export.Columns.Add(dc);

        //Create column twelve: Method
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Method";
        dt_export.Columns.Add(dc);

        //Create column thirteen: Verification
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Verification";
        dt_export.Columns.Add(dc);

        // Column order comes from the definitions above, not from the order in which values are
        // assigned. Active stays the eighth column even though it is filled last.
        for (rowCount = 0; rowCount < dt_master.Rows.Count; rowCount++)
        {
            //Create a row for the current student's data.
            DataRow dr_export = dt_export.NewRow();

            dr_export["Number"] = dt_master.Rows[rowCount]["Number"].ToString();
            dr_export["StudentID"] = dt_master.Rows[rowCount]["StudentID"].ToString();
            dr_export["StudentName"] = dt_master.Rows[rowCount]["StudentName"].ToString();
            // Grade is compared as text, and only '98' is renamed; every other grade is copied as
            // is.
            if (dt_master.Rows[rowCount]["Grade"].ToString().Equals("98")) dr_export["Grade"] = "Adult";
            else dr_export["Grade"] = dt_master.Rows[rowCount]["Grade"].ToString();
            dr_export["LunchStatus"] = dt_master.Rows[rowCount]["LunchStatus"].ToString();
            dr_export["Building"] = dt_master.Rows[rowCount]["Building"].ToString();
            dr_export["DateOfBirth"] = dt_master.Rows[rowCount]["DateOfBirth"].ToString();
            dr_export["StateID"] = dt_master.Rows[rowCount]["StateID"].ToString();
            dr_export["TransactionDate"] = dt_master.Rows[rowCount]["TransactionDate"].ToString();
            dr_export["TransDesc"] = dt_master.Rows[rowCount]["TransDesc"].ToString();
            dr_export["Method"] = dt_master.Rows[rowCount]["Method"].ToString();
            dr_export["Verification"] = dt_master.Rows[rowCount]["Verification"].ToString();

            // NonMember is 0 or 1 from sql1 and the attendance merge, and Convert.ToBoolean maps 1
            // to true.
            if(Convert.ToBoolean(dt_master.Rows[rowCount]["NonMember"]) == true)
            {
                dr_export["Active"] = "N";
            }
            else
            {
                dr_export["Active"] = "Y";
            }

            dt_export.Rows.Add(dr_export);
        }

        // The finished table goes under the same session key on every export, replacing the
        // previous one.
        Session["ExportFileDataTable"] = dt_export;
    }

    /// <summary>
    /// Builds the same base list and merges as the search on a fresh dt_master, then edits that
    /// table in place instead of copying rows. Paid students are deleted, free and reduced rows get
    /// their Method, and every remaining row keeps sql1's last-name order.
    /// </summary>
    protected void RunBenefitIssuanceListExport()
    {
        // Saves the checkbox preference as the search does, so running only an export also keeps
        // it.
        Save_Benefit_Issuance_List_Prefs();

        string local_building = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string local_students = SqlTableDefinitions.GetAYearTablename("Students");
        string lunchTransactionsTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string attendanceView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string staticLunchTransactionTypesTable = "static_lunchtransactiontypes";
        string studentLunchTransactionsDetailTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string studentContactsTable = "StuContactRefOther";

        string dateFrom = txt_date_from.Text;
        string dateTo = txt_date_to.Text;

        dateFrom = Common_thread_safe.ReformatDateForMySQL(dateFrom);
        dateTo = Common_thread_safe.ReformatDateForMySQL(dateTo);

        int dateFromDayNum = PrireTia.Common.FindClosestDayNumber(dateFrom, false);
        int dateToDayNum = PrireTia.Common.FindClosestDayNumber(dateTo, true);

        if (dateFromDayNum > dateToDayNum)
        {
            dateFromDayNum = dateToDayNum;
        }

        dateFrom = MySql.Data.MySqlClient.MySqlHelper.EscapeString(dateFrom ?? "");
        dateTo = MySql.Data.MySqlClient.MySqlHelper.EscapeString(dateTo ?? "");

        string sql1;
        string sql2;
        string sql5;
        string sql6;
        string sqlExclusions;
        // In this path sql9 also carries the membership filter, and sql5 also returns ErrorProne.
        // No status-change query is built because the export has no nested list.
        string sql9;
        string sqlExcludedStuRefs;
        if (Lic_Specs.GetClientNumAsLong() == 288)
            sqlExcludedStuRefs = "AND ResidentStatus <> 1 ";
        else if (Lic_Specs.GetClientNumAsLong() == 1774)
            sqlExcludedStuRefs = "AND KindergartenGroup <> 5 ";
        else sqlExcludedStuRefs = "";

        // Build the grade filter from the UI dropdowns.
        DataTable dtAvailableGrades = GetAvailableGrades();
        string gradeFilter = this.BuildGradeFilter(dtAvailableGrades);

        bool bIncludeInactives = cb_include_inactives.Checked;

        string studentActiveStatus = "";

        if (bIncludeInactives == false)
        {
            studentActiveStatus = " AND s.IsMember=1 ";
        }

        //Get the list of students who have not had a status changed/transaction through the selected date range.
        sql1 = "SELECT s.StuRefNum , 0 AS Number , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.Grade , DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " + Utilities.getStateIDColumn(((Lic_Specs_thread_safe.SchoolSpecsData[])Session["Specs"])) + " AS StateID , s.KindergartenGroup , s.BuildingNUmber AS Building , 'P' AS LunchStatus , NULL AS TransactionDate , NULL AS TransDesc , 0 AS NonMember , ' ' AS Method , ' ' AS Verification , 0 AS IsDirectCert " +
               "FROM " + local_students + " s " +
               "JOIN " + studentContactsTable + " scro " +
                    "ON scro.StuRefNum = s.StuRefNum " +
               "WHERE s.IncludeInAttendance = 1 " +
                    studentActiveStatus + 
                    gradeFilter + 
                    sqlExcludedStuRefs +
               "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        //Get the students lunch status as of the "to" date.
        sql2 = "SELECT s.StuRefNum , t.LunchStatus " +
               "FROM " + local_students + " s JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum " +
               "WHERE t.TransactionType = 2 " +
               gradeFilter +
               "AND s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
               "AND DATE(t.TransactionDate) <= '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate;";

        //Get most recent lunch transaction.
        sql5 = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort , " +
                    "IFNULL(ltd.SNAP, 0) AS SNAP , IFNULL(ltd.SNAPLetterMethod, 0) AS SNAPLetterMethod , IFNULL(ltd.TANF, 0) AS TANF , IFNULL(ltd.FDPIR, 0) AS FDPIR , IFNULL(ltd.Medicaid, 0) AS Medicaid , IFNULL(ltd.Other, 0) AS Other , " +
                    "IFNULL(ltd.HeadStart, 0) AS HeadStart , IFNULL(ltd.EarlyStart, 0) AS EarlyStart , IFNULL(ltd.Migrant, 0) AS Migrant , IFNULL(ltd.Runaway, 0) AS Runaway , IFNULL(ltd.Homeless, 0) AS Homeless , IFNULL(ltd.FosterChild, 0) AS FosterChild , " +
                    "IFNULL(ltd.ErrorProne, 0) AS ErrorProne , IFNULL(ltd.ApprovedBasedOnIncomeAndOrHouseholdSize, 0) AS ApprovedBasedOnIncomeAndOrHouseholdSize , " +
                    "ltd.CaseNumber , ltd.SNAPCaseNumber , ltd.TANFCaseNumber , ltd.FDPIRCaseNumber , x.LunchTransactionTypeDescription " +
               "FROM " + local_students + " s " +
               "JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum " +
               "JOIN " + staticLunchTransactionTypesTable + " x ON t.TransactionType = x.LunchTransactionType " +
               "LEFT JOIN " + studentLunchTransactionsDetailTable + " ltd ON ltd.DetailID = t.DetailID " +
               "WHERE t.TransactionType IN (4,5,6,7,10,11,12,13) " +
               gradeFilter +
               "AND s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
               "AND DATE(t.TransactionDate) <= '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";

        //Get most recent verification.
        sql6 = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus , t.TransactionType , (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate , (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort , " +
                    "x.LunchTransactionTypeDescription " +
               "FROM " + local_students + " s " +
               "JOIN " + lunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum " +
               "JOIN " + staticLunchTransactionTypesTable + " x ON t.TransactionType = x.LunchTransactionType " +
               "WHERE t.TransactionType IN (14) " +
               gradeFilter +
               "AND s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
               "AND DATE(t.TransactionDate) <= '" + dateTo + "' " +
               "AND t.IsBeenDeleted = 0 " +
               "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";

        //Get the students with non-member NSLP attendance codes in the given date range.
        sql9 = "SELECT s.StuRefNum , a.DayNumber , a.AmCode , a.PmCode " +
               "FROM " + local_students + " s JOIN " + attendanceView + " a ON s.StuRefNum = a.StuRefNum " +
               "WHERE s.IncludeInAttendance = 1 " +
                    studentActiveStatus +
                    gradeFilter +
               "AND a.DayNumber BETWEEN " + dateFromDayNum.ToString() + " AND " + dateToDayNum.ToString() + " " +
               "AND (a.AmCode = '5' OR a.PmCode = '5') " +
               "GROUP BY s.StuRefNum, a.AmCode, a.PmCode " +
               "ORDER BY s.StuRefNum ASC, a.AmCode ASC, a.PmCode ASC;";

        //Get the list of students with non-member NSLP units only in given date range.
        sqlExclusions = "SELECT DISTINCT s.StuRefNum " +
                        "FROM " + local_students + " s JOIN " + attendanceView + " a ON s.StuRefNum = a.StuRefNum " +
                        "WHERE s.IncludeInAttendance = 1 " +
                        studentActiveStatus +
                        gradeFilter +
                        "AND a.DayNumber BETWEEN " + dateFromDayNum.ToString() + " AND " + dateToDayNum.ToString() + " " +
                        "AND a.AmCode = '5' AND a.PmCode = '5' " +
                        "AND a.StuRefNum NOT IN (SELECT StuRefNum FROM " + attendanceView + " WHERE AmCode <> '5' AND PmCode <> '5' AND DayNumber BETWEEN " + dateFromDayNum.ToString() + " AND " + dateToDayNum.ToString() + ");";

        // dt_master here is edited directly and becomes the source of the export table.
        DataTable dt_master = DataAccess.RunSqlQuerywithDataTable(sql1);
        DataTable dtExclusions = DataAccess.RunSqlQuerywithDataTable(sqlExclusions);

        // remove rows with students who got non-member nslp units only
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);
            if (dtExclusions.Select("StuRefNum = " + stuRef.ToString()).Length > 0)
            {
                dt_master.Rows[i].Delete();
            }
        }
        dt_master.AcceptChanges();

        DataTable dt_from_date_master =  DataAccess.RunSqlQuerywithDataTable(sql2);
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef_1 = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            for (int j = 0; j < dt_from_date_master.Rows.Count; j++)
            {
                long stuRef_2 = Convert.ToInt64(dt_from_date_master.Rows[j]["StuRefNum"]);

                // Same oldest-first overwrite as in the search, so the latest change up to the end
                // date wins.
                if (stuRef_1 == stuRef_2)
                {
                    dt_master.Rows[i]["LunchStatus"] = Convert.ToString(dt_from_date_master.Rows[j]["LunchStatus"]);
                }
            }
        }

        //Add the reason for the lunch status
        DataTable dt_changes_master = DataAccess.RunSqlQuerywithDataTable(sql5);
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef_1 = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            DataRow[] rows_1 = dt_changes_master.Select("StuRefNum = " + stuRef_1.ToString());

            if (rows_1.Length > 0)
            {
                dt_master.Rows[i]["TransactionDate"] = rows_1[0]["TransactionDate"];
                dt_master.Rows[i]["TransDesc"] = rows_1[0]["LunchTransactionTypeDescription"];
            }
        }

        //Add the verification (requested) if applicable
        DataTable dt_changes_master_2 = DataAccess.RunSqlQuerywithDataTable(sql6);
        for(int i= 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef_1 = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            DataRow[] rows_1 = dt_changes_master_2.Select("StuRefNum = " + stuRef_1.ToString());

            if (rows_1.Length > 0)
            {
                dt_master.Rows[i]["Verification"] = "Y";
            }
        }

        DataTable dt_size_calc = DataAccess.RunSqlQuerywithDataTable(sql9);

        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            long stuRef = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);

            DataRow[] rows_1 = dt_size_calc.Select("StuRefNum = " + stuRef.ToString());
            if (rows_1.Length > 0)
            {
                dt_master.Rows[i]["NonMember"] = 1;
            }
        }

        //
        // this is where the stuff gets verified
        //

        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        // Each row is either marked deleted ('P') or given its Method. Rows with any other status
        // keep sql1's placeholder method and stay in the export.
        for (int i = 0; i < dt_master.Rows.Count; i++)
        {
            string lunchStatus = Convert.ToString(dt_master.Rows[i]["LunchStatus"]);
            string building = Convert.ToString(dt_master.Rows[i]["Building"]);
            string stateID = Convert.ToString(dt_master.Rows[i]["StateID"]);
            string dateOfBirth = Convert.ToString(dt_master.Rows[i]["DateOfBirth"]);
            long stuRef = Convert.ToInt64(dt_master.Rows[i]["StuRefNum"]);
            long studentID = Convert.ToInt64(dt_master.Rows[i]["StudentID"]);
                string studentName = Convert.ToString(dt_master.Rows[i]["StudentName"]);
                int grade = Convert.ToInt32(dt_master.Rows[i]["Grade"]);
            string transactionDate = Convert.ToString(dt_master.Rows[i]["TransactionDate"]);
            string transDesc = Convert.ToString(dt_master.Rows[i]["TransDesc"]);
            int nonMember = Convert.ToInt32(dt_master.Rows[i]["NonMember"]);
            int isDirectCert = Convert.ToInt32(dt_master.Rows[i]["IsDirectCert"]);

            string method = Convert.ToString(dt_master.Rows[i]["Method"]);

                dt_master.Rows[i]["StudentName"] = studentName;
                dt_master.Rows[i]["StateID"] = stateID;

            switch (lunchStatus)
            {
                case "P":
                    {                       
                        // Deleting is the last use of this row in the iteration. AcceptChanges
                        // after the loop makes the deletion final before numbering.
                        dt_master.Rows[i].Delete();
                        break;

                    }
                case "R":
                    {                      

                        //Get direct cerified student method
                        DataRow[] dbl_changes = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType = 13");
                        if (dbl_changes.Length > 0)
                        {
                            dt_master.Rows[i]["IsDirectCert"] = 1;

                            DataTable dt_rows = dbl_changes.CopyToDataTable();
                            dt_rows.DefaultView.Sort = "TransactionDateSort DESC";

                            if (Convert.ToBoolean(dt_rows.Rows[0]["Medicaid"]) == true)
                            {
                                dt_master.Rows[i]["Method"] = "Medicaid";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Other"]))
                            {
                                dt_master.Rows[i]["Method"] = "Other";
                            }
                        }
                        else
                        {
                            DataRow[] reduced_app_contents = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType IN (5,12)");

                            if (reduced_app_contents.Length > 0)
                            {
                                DataView dv = reduced_app_contents.CopyToDataTable().DefaultView;
                                dv.Sort = "TransactionDateSort DESC";

                                if (Convert.ToBoolean(dv.ToTable().Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                                {
                                    dt_master.Rows[i]["Method"] = "Application";
                                }
                            }
                        }

                        break;
                    }
                case "F":
                    {
                        // Cleared for free students so the placeholder space from sql1 doesn't
                        // reach the export.
                        dt_master.Rows[i]["Method"] = "";

                        //Get direct cerified student method
                        DataRow[] dbl_changes = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType = 10");
                        // Same flag order as the search's direct-certification chain, except there
                        // is no Homeless step before the 'Other' fallback.
                        if (dbl_changes.Length > 0)
                        {
                            dt_master.Rows[i]["IsDirectCert"] = 1;

                            DataTable dt_rows = dbl_changes.CopyToDataTable();
                            dt_rows.DefaultView.Sort = "TransactionDateSort DESC";

                            if (Convert.ToBoolean(dt_rows.Rows[0]["SNAP"]))
                            {
                                if (state == "IA")
                                    dt_master.Rows[i]["Method"] = "SNAP";
                                else if (state == "WI")
                                    dt_master.Rows[i]["Method"] = "FoodShare";
                                else
                                    dt_master.Rows[i]["Method"] = "SNAP";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["FDPIR"]))
                            {
                                dt_master.Rows[i]["Method"] = "FDPIR";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["TANF"]))
                            {
                                if (state == "IA")
                                    dt_master.Rows[i]["Method"] = "FIP";
                                else if (state == "WI")
                                    dt_master.Rows[i]["Method"] = "W2CashBenefits";
                                else if (state == "MN")
                                    dt_master.Rows[i]["Method"] = "MFIP";
                                else
                                    dt_master.Rows[i]["Method"] = "TANF";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["FosterChild"]))
                            {
                                dt_master.Rows[i]["Method"] = "Foster";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Medicaid"]))
                            {
                                dt_master.Rows[i]["Method"] = "Medicaid";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["Migrant"]))
                            {
                                if (state == "IA")
                                {
                                    dt_master.Rows[i]["TransDesc"] = "Other Categorically Eligible";
                                }

                                dt_master.Rows[i]["Method"] = "Migrant";
                            }
                            else if (Convert.ToBoolean(dt_rows.Rows[0]["SNAPLetterMethod"]))
                            {
                                dt_master.Rows[i]["Method"] = "SNAPLetterMethod";
                            }
                            else
                            {
                                dt_master.Rows[i]["Method"] = "Other";
                            }
                        }
                        else
                        {
                            DataRow[] free_cat_contents = dt_changes_master.Select("StuRefNum = " + stuRef.ToString() + " AND TransactionType IN (4,11)");

                            if (free_cat_contents.Length > 0)
                            {
                                DataTable dt_rows = free_cat_contents.CopyToDataTable();
                                dt_rows.DefaultView.Sort = "TransactionDateSort DESC";

                                if (Convert.ToBoolean(dt_rows.Rows[0]["SNAP"]))
                                {
                                    if (state == "IA")
                                        dt_master.Rows[i]["Method"] = "SNAP";
                                    else if (state == "WI")
                                        dt_master.Rows[i]["Method"] = "FoodShare";
                                    else
                                        dt_master.Rows[i]["Method"] = "SNAP";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["FDPIR"]))
                                {
                                    dt_master.Rows[i]["Method"] = "FDPIR";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["TANF"]))
                                {
                                    if (state == "IA")
                                        dt_master.Rows[i]["Method"] = "FIP";
                                    else if (state == "WI")
                                        dt_master.Rows[i]["Method"] = "W2CashBenefits";
                                    else if (state == "MN")
                                        dt_master.Rows[i]["Method"] = "MFIP";
                                    else
                                        dt_master.Rows[i]["Method"] = "TANF";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["FosterChild"]))
                                {
                                    dt_master.Rows[i]["Method"] = "Foster";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["Homeless"]))
                                {
                                    dt_master.Rows[i]["Method"] = "Homeless";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["Medicaid"]))
                                {
                                    dt_master.Rows[i]["Method"] = "Medicaid";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["Migrant"]))
                                {
                                    if (state == "IA")
                                    {
                                        dt_master.Rows[i]["TransDesc"] = "Other Categorically Eligible";
                                    }

                                    dt_master.Rows[i]["Method"] = "Migrant";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["SNAPLetterMethod"]))
                                {
                                    dt_master.Rows[i]["Method"] = "SNAPLetterMethod";
                                }
                                else if (Convert.ToBoolean(dt_rows.Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                                {
                                    dt_master.Rows[i]["Method"] = "Application";
                                }
                            }
                        }                       

                        break;
                    }
            }
        }

        // Removes the deleted paid rows, so the numbering below counts only exported students.
        dt_master.AcceptChanges();

        DataTable dt_ordered = dt_master.Copy();
        for (int i = 0; i < dt_ordered.Rows.Count; i++)
        {
            // Number is the 1-based position in sql1's order after deletion. Three remaining
            // students are numbered 1 to 3, with no gaps left by removed rows.
            dt_ordered.Rows[i]["Number"] = i + 1;
        }
        dt_master = dt_ordered;

        DataView myview = new DataView(dt_master);

        // A DataView with no sort keeps the row order, and ToTable hands CreateExportDataTable a
        // separate copy.
        CreateExportDataTable(myview.ToTable());
    }

    /// <summary>
    /// Fills both grade dropdowns from one query, so their items match one for one. Each item's
    /// text is the grade or kindergarten group description and its value is its GradeNumber. The
    /// widest range, first item to last, is preselected, which IsAllGradesSelected reads as all
    /// grades.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dtAvailableGrades = this.GetAvailableGrades();

        ddl_grade_from.Items.Clear();
        ddl_grade_to.Items.Clear();

        foreach (DataRow row in dtAvailableGrades.Rows)
        {
            string gradeText = Convert.ToString(row["Grade"]);
            string gradeValue = Convert.ToString(row["GradeNumber"]);

            ddl_grade_from.Items.Add(new ListItem(gradeText, gradeValue));
            ddl_grade_to.Items.Add(new ListItem(gradeText, gradeValue));
        }

        if (ddl_grade_from.Items.Count > 0)
        {
            ddl_grade_from.SelectedIndex = 0;
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }
    }

    protected bool IsAllGradesSelected()
    {
        // Empty lists count as all grades, so BuildGradeFilter falls back to its default range.
        if (ddl_grade_from.Items.Count == 0 || ddl_grade_to.Items.Count == 0)
        {
            return true;
        }

        int iGradeFrom = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int iGradeTo = Convert.ToInt32(ddl_grade_to.SelectedValue);

        // The pair is swapped when picked backwards, so the check doesn't depend on which dropdown
        // holds the lower value. For example, with items valued 0 to 12, choosing 12 as From and 0
        // as To gives 0 to 12, which counts as all.
        if (iGradeFrom > iGradeTo)
        {
            int iTemp = iGradeFrom;
            iGradeFrom = iGradeTo;
            iGradeTo = iTemp;
        }

        return iGradeFrom == Convert.ToInt32(ddl_grade_from.Items[0].Value) &&
               iGradeTo == Convert.ToInt32(ddl_grade_to.Items[ddl_grade_to.Items.Count - 1].Value);
    }

    /// <summary>
    /// Gives the grade text for the repeater header: 'All' for the full range, a single grade's
    /// text when both ends show the same text, or 'lower to upper'. For example, From '3' and To
    /// '1' give '1 to 3'.
    /// </summary>
    protected string GetGradeRangeText()
    {
        if (this.IsAllGradesSelected())
        {
            return "All";
        }

        string sGradeFrom = ddl_grade_from.SelectedItem.Text;
        string sGradeTo = ddl_grade_to.SelectedItem.Text;
        int iGradeFrom = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int iGradeTo = Convert.ToInt32(ddl_grade_to.SelectedValue);

        if (iGradeFrom > iGradeTo)
        {
            string sTemp = sGradeFrom;
            sGradeFrom = sGradeTo;
            sGradeTo = sTemp;
        }

        if (sGradeFrom == sGradeTo)
        {
            return sGradeFrom;
        }

        return sGradeFrom + " to " + sGradeTo;
    }

    /// <summary>
    /// With all grades selected this returns the default range, which leaves out grade 98.
    /// Otherwise it collects every available grade whose GradeNumber is in the chosen range. For
    /// example, range 0 to 2, with grades 1 and 2 present and a kindergarten entry of value 0 and
    /// type 3, gives 'AND (s.Grade IN (1,2) OR (s.Grade = 0 AND s.KindergartenGroup IN (3))) '.
    /// </summary>
    protected string BuildGradeFilter(DataTable dt_grades)
    {
        string sGradeFilter = "AND s.Grade BETWEEN 0 AND 12 ";

        if (this.IsAllGradesSelected())
        {
            return sGradeFilter;
        }

        int iGradeFrom = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int iGradeTo = Convert.ToInt32(ddl_grade_to.SelectedValue);

        // Swapped when picked backwards, so choosing 5 and then 2 filters grades 2 to 5.
        if (iGradeFrom > iGradeTo)
        {
            int iTemp = iGradeFrom;
            iGradeFrom = iGradeTo;
            iGradeTo = iTemp;
        }

        List<string> listNumericGrades = new List<string>();
        List<string> listKindergartenGroupTypes = new List<string>();

        foreach (DataRow row in dt_grades.Rows)
        {
            int iGradeNumber = Convert.ToInt32(row["GradeNumber"]);

            if (iGradeNumber >= iGradeFrom && iGradeNumber <= iGradeTo)
            {
                // Values of 1 and up are matched on s.Grade. Lower values are kindergarten
                // entries, which come from grade-0 students, so they are matched on their group
                // type together with Grade 0.
                if (iGradeNumber >= 1)
                {
                    listNumericGrades.Add(iGradeNumber.ToString());
                }
                else
                {
                    listKindergartenGroupTypes.Add(Convert.ToInt32(row["KindergartenGroupType"]).ToString());
                }
            }
        }

        List<string> listFilters = new List<string>();

        if (listNumericGrades.Count > 0)
        {
            listFilters.Add("s.Grade IN (" + string.Join(",", listNumericGrades) + ")");
        }

        if (listKindergartenGroupTypes.Count > 0)
        {
            listFilters.Add("(s.Grade = 0 AND s.KindergartenGroup IN (" + string.Join(",", listKindergartenGroupTypes) + "))");
        }

        // No matching grade gives a condition that is never true, so every query returns no rows.
        if (listFilters.Count == 0)
        {
            return "AND 1 = 0 ";
        }

        return "AND (" + string.Join(" OR ", listFilters) + ") ";
    }

    /// <summary>
    /// Counts students per grade as [total, free, reduced], keyed by grade number in ascending
    /// order. It then renders an HTML table with one row per grade, an All Grades row and a note.
    /// Empty input returns an empty string, so no table appears.
    /// </summary>
    protected string BuildGradeTotalsHtml(DataTable dt_master, DataTable dt_grades)
    {
        if (dt_master.Rows.Count == 0)
        {
            return "";
        }

        SortedDictionary<int, int[]> dictGradeCounts = new SortedDictionary<int, int[]>();
        Dictionary<int, int> dictKindergartenGroupToGrade = new Dictionary<int, int>();

        foreach (DataRow row in dt_master.Rows)
        {
            int iGrade = Convert.ToInt32(row["Grade"]);

            // Grades below 1 are grouped by kindergarten group. The group's GradeNumber below 1
            // from dt_grades becomes the key and is cached per group, and a null or unmatched
            // group falls back to key 0.
            if (iGrade < 1)
            {
                iGrade = 0;

                if (row["KindergartenGroup"] != DBNull.Value)
                {
                    int iKindergartenGroup = Convert.ToInt32(row["KindergartenGroup"]);

                    if (!dictKindergartenGroupToGrade.ContainsKey(iKindergartenGroup))
                    {
                        DataRow[] rowKindergartenGrade = dt_grades.Select("KindergartenGroupType = " + iKindergartenGroup.ToString() + " AND GradeNumber < 1");
                        dictKindergartenGroupToGrade[iKindergartenGroup] = rowKindergartenGrade.Length > 0 ? Convert.ToInt32(rowKindergartenGrade[0]["GradeNumber"]) : 0;
                    }

                    iGrade = dictKindergartenGroupToGrade[iKindergartenGroup];
                }
            }

            if (!dictGradeCounts.ContainsKey(iGrade))
            {
                dictGradeCounts[iGrade] = new int[] { 0, 0, 0 };
            }

            // Index 0 counts every student, 1 the F rows and 2 the R rows; paid rows only raise
            // the total. For example, a grade with 10 students, 4 F and 2 R shows 10, 4, 2 and 6.
            dictGradeCounts[iGrade][0]++;

            string sLunchStatus = Convert.ToString(row["LunchStatus"]);

            if (sLunchStatus == "F")
            {
                dictGradeCounts[iGrade][1]++;
            }
            else if (sLunchStatus == "R")
            {
                dictGradeCounts[iGrade][2]++;
            }
        }

        StringBuilder sb = new StringBuilder();
        sb.Append("<table border=\"0\" cellpadding=\"1\" cellspacing=\"1\" width=\"60%\">");
        // The end-date text is HTML-encoded before it goes into the markup.
        sb.Append("<tr><td class=\"label\" colspan=\"5\">Totals by Grade as of " + Server.HtmlEncode(txt_date_to.Text) + "</td></tr>");
        sb.Append("<tr><td class=\"label\">Grade</td><td class=\"label\">Total Students</td><td class=\"label\">Free</td><td class=\"label\">Reduced</td><td class=\"label\">Free + Reduced</td></tr>");
        sb.Append("<tr><td colspan=\"5\"><hr /></td></tr>");

        int iTotalAll = 0;
        int iTotalFree = 0;
        int iTotalReduced = 0;

        foreach (KeyValuePair<int, int[]> pair in dictGradeCounts)
        {
            DataRow[] rowsGrade = dt_grades.Select("GradeNumber = " + pair.Key.ToString());
            // The label comes from the first available grade with that number. If there is none,
            // the number itself is used, or 'K' for keys below 1.
            string sGradeText = rowsGrade.Length > 0 ? Convert.ToString(rowsGrade[0]["Grade"]) : (pair.Key >= 1 ? pair.Key.ToString() : "K");

            sb.Append("<tr><td class=\"data\">" + Server.HtmlEncode(sGradeText) + "</td><td class=\"data\">" + pair.Value[0].ToString() + "</td><td class=\"data\">" + pair.Value[1].ToString() + "</td><td class=\"data\">" + pair.Value[2].ToString() + "</td><td class=\"data\">" + (pair.Value[1] + pair.Value[2]).ToString() + "</td></tr>");

            iTotalAll += pair.Value[0];
            iTotalFree += pair.Value[1];
            iTotalReduced += pair.Value[2];
        }

        // A single-grade list skips the All Grades row, which would only repeat that grade's
        // counts.
        if (dictGradeCounts.Count > 1)
        {
            sb.Append("<tr><td colspan=\"5\"><hr /></td></tr>");
            sb.Append("<tr><td class=\"label\">All Grades</td><td class=\"label\">" + iTotalAll.ToString() + "</td><td class=\"label\">" + iTotalFree.ToString() + "</td><td class=\"label\">" + iTotalReduced.ToString() + "</td><td class=\"label\">" + (iTotalFree + iTotalReduced).ToString() + "</td></tr>");
        }

        sb.Append("<tr><td class=\"data\" colspan=\"5\">Total Students counts everyone on this list (free, reduced and paid).</td></tr>");
        sb.Append("</table><br />");

        return sb.ToString();
    }
    #endregion

    /// <summary>
    /// Returns one row per grade found in the students table. Numeric grades other than 0 and 98
    /// come with KindergartenGroupType 0, and each kindergarten group held by grade-0 students
    /// comes with its description and grade value. UNION removes duplicate rows, and the result is
    /// ordered by GradeNumber, the order LoadGrades shows.
    /// </summary>
    protected DataTable GetAvailableGrades()
    {
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartenGroupsTable = "static_kindergartengroups";

        string sql1 = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , Grade AS GradeNumber , 0 AS KindergartenGroupType " +
                      "FROM " + studentsTable + " " +
                      "WHERE Grade NOT IN (0, 98) " +
                      "UNION " +
                      "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , x.KindergartenGroupGradeValue AS GradeNumber , x.KindergartenGroupType " +
                      "FROM " + studentsTable + " s JOIN " + kindergartenGroupsTable + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                      "WHERE s.Grade = 0 " +
                      "ORDER BY GradeNumber;";

        return DataAccess.RunSqlQuerywithDataTable(sql1);
    }

    /// <summary>
    /// Runs for each repeater part. The header gets the date range and the grade range text, the
    /// footer shows the no-data label when nothing was bound, and each data item binds its nested
    /// repeater.
    /// </summary>
    protected void rpt_lunch_status_free_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from_free = (Label)e.Item.FindControl("lbl_date_from_free");
            lbl_date_from_free.Text = txt_date_from.Text;

            Label lbl_date_to_free = (Label)e.Item.FindControl("lbl_date_to_free");
            lbl_date_to_free.Text = txt_date_to.Text;

            Label lbl_pricing_group_free = (Label)e.Item.FindControl("lbl_pricing_group_free");
            lbl_pricing_group_free.Text = this.GetGradeRangeText();
        }

        // By the time the footer binds, Items holds every bound data item, so a count below 1
        // there means the list is empty.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {            
                Label lbl_no_data_a = (Label)(e.Item.FindControl("lbl_no_data_a"));
                lbl_no_data_a.Visible = true;
          
            }
        }

        // The single | evaluates both comparisons and gives the same result as || for these two
        // bools.
        if (e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_status_changes = (Repeater)e.Item.FindControl("rpt_status_changes");

            // CreateChildView follows the StuRefNum relation set up in btn_search_Click. It yields
            // only that student's change rows from sql7.
            rpt_status_changes.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            rpt_status_changes.DataBind();
        }
    }

    protected void rpt_lunch_status_discrepancy_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;
    }

    protected void Load_Benefit_Issuance_List_Prefs()
    {
        // The saved flag defaults to false, so non-member students are left out until the user
        // checks the box and runs a search or an export.
        bool bIncludeInactives = PrireTia.Common.LoadPreference("LunchBenefitList_Inactives", false);
        cb_include_inactives.Checked = bIncludeInactives;
    }

    protected void Save_Benefit_Issuance_List_Prefs()
    {
        // Called at the start of both search and export, so the checkbox state is stored whenever
        // either one runs.
        PrireTia.Common.SavePreference("LunchBenefitList_Inactives", cb_include_inactives.Checked);
    }
}
