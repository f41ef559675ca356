/*
 * Shows an attendance summary for the student reference numbers stored in session, unless the
 * user's attendance privilege hides it. Page_Load fills the two day-range lists, picks a default
 * range and calls QuickViewAttendance. That method queries student, attendance and contact rows
 * for the range. It builds membership-period totals through LoadMembershipFooter from unfiltered
 * copies, then prunes the attendance table. The four tables are joined in one DataSet by StuRefNum
 * relations, and the parent repeater's ItemDataBound handler binds the nested repeaters from those
 * relations.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using MySql.Data.MySqlClient;

using PrireTia;
using BririVio;
using TelmeLio;
using NorleTro;

using RalraTo;

public partial class controls_QuickViewAttendance : System.Web.UI.UserControl
{
    /// <summary>
    /// Backed by ViewState so the value survives postbacks; returns an empty string rather than
    /// null when nothing has been stored yet.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string text = (string)ViewState["StuRefNum"];
            if (text != null)
            {
                return text;
            }
            return string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        ph_access.Visible = true;
        ph_no_access.Visible = false;

        #region User Privileges
        // A privilege level of 3 swaps to the no-access placeholder and returns before any session
        // read or query runs.
        if (CurrentUserSettings.GetCurrentUserSettings().AttendancePriv == 3)
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            return;
        }
        #endregion

        // Requires the session entry to be set, since ToString on a missing entry throws a
        // NullReferenceException; the text is later placed directly in the SQL IN list.
        pStuRefNum = Session["studentQuickViewRefNum"].ToString();

        // There is no postback check, so every load rebinds both lists and reapplies the default
        // range before querying.
        LoadDays();
        ddl_days_from.SelectedValue = "1";
        // Today's date is passed as month/day/year without zero padding, for example month 3 and
        // day 5 give "3/5/" followed by the year.
        ddl_days_to.SelectedValue = Common.FindClosestDayNumber((DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString()), false).ToString();

        // When the closest day number is the first day, the end of the range moves to the last
        // listed day, so the range covers more than that single day.
        if (ddl_days_to.SelectedValue == "1")
        {
            ddl_days_to.SelectedValue = ddl_days_to.Items[ddl_days_to.Items.Count - 1].Value.ToString();
        }

        QuickViewAttendance();
    }
    /// <summary>
    /// Header and footer items carry no DataItem, so only data rows bind their two nested
    /// repeaters. Each nested repeater gets a child view through a relation name added in
    /// QuickViewAttendance, so those names must match.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_membership_overview_nested = (Repeater)e.Item.FindControl("rpt_membership_overview");
            DataRowView data_row = (DataRowView)e.Item.DataItem;

            rpt_membership_overview_nested.DataSource = data_row.CreateChildView("membership_student");
            rpt_membership_overview_nested.DataBind();

            Repeater rpt_attendance_child_nested = (Repeater)e.Item.FindControl("rpt_attendance_child");
            DataRowView data_row_again = (DataRowView)e.Item.DataItem;

            rpt_attendance_child_nested.DataSource = data_row_again.CreateChildView("StuRefNum2");
            rpt_attendance_child_nested.DataBind();
        }
    }
    /// <summary>
    /// The footer is bound after all items, so Items.Count is final here and the no-data label
    /// appears only for a student with no attendance rows.
    /// </summary>
    protected void rpt_attendance_child_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        if ((((Repeater)sender).Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            ((Label)e.Item.FindControl("lbl_no_data_s")).Visible = true;
        }
    }
    /// <summary>
    /// Moving the start day snaps the end list to the same index, giving a one-day range until the
    /// user changes the end.
    /// </summary>
    protected void lbox_days_from_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        ddl_days_to.SelectedIndex = ddl_days_from.SelectedIndex;
    }

    /// <summary>
    /// Both lists bind to the same table from Common.LoadDays, with DayNumber as the value and
    /// DayName as the text, so their indexes line up.
    /// </summary>
    protected void LoadDays()
    {
        #region Get Table
        DataTable table = Common.LoadDays();

        #endregion

        #region Days From
        ddl_days_from.DataValueField = "DayNumber";
        ddl_days_from.DataTextField = "DayName";
        ddl_days_from.DataSource = table;
        ddl_days_from.DataBind();

        ddl_days_from.SelectedIndex = 0;
        #endregion

        #region Days To
        ddl_days_to.DataValueField = "DayNumber";
        ddl_days_to.DataTextField = "DayName";
        ddl_days_to.DataSource = table;
        ddl_days_to.DataBind();
        #endregion
    }

    /// <summary>
    /// Builds and binds the whole report for the selected range. Nothing is rendered when either
    /// list has no selected value.
    /// </summary>
    protected void QuickViewAttendance()
    {
        // This connection is only handed to the thread-safe building and special-day helpers. The
        // queries themselves run through DataAccess.
        MySqlConnection DBconn = new MySqlConnection(DataAccess.ConnectionString());

        // Year-specific table names come from GetAYearTablename, while the contact tables use
        // fixed names.
        string tbl_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_Attendance_View = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        string tbl_Contacts = "Contacts";
        string tbl_StuContactRef = "StuContactRef";

        string tbl_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        string dbYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        DataTable dtBuildingSpecs = Lic_Specs_thread_safe.GetBuildings(
            dbYear,
            DBconn);

        string days_from = ddl_days_from.SelectedValue;
        string days_to = ddl_days_to.SelectedValue;

        if (days_from != "" && days_to != "")
        {
            // Round-tripping through short.Parse means only invariant integer text reaches the
            // BETWEEN clauses. Non-numeric text throws FormatException, and values outside the
            // short range throw OverflowException.
            days_from = short.Parse(days_from, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            days_to = short.Parse(days_to, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);

            string where_conditionStuRefNum_sa = "AND s.StuRefNum IN (" + pStuRefNum + ") ";

            string sqlQueryStudentEnd = "ORDER BY s.StudentID;";

            ph_student_output.Visible = true;

            bool debugging = true;

            // No attendance columns are selected, so DISTINCT collapses the repeated rows that the
            // LEFT JOIN produces for each attendance day in range. KindergartenGroup is reported
            // as 0 for any grade other than 0.
            string sqlQueryStudent = "SELECT DISTINCT " +
                "s.StuRefNum " +
                ", s.StudentID " +
                ", s.FirstName " +
                ", s.LastName " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth " +
                ", s.Grade " +
                ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                ", s.Homeroom " +
                "FROM " +
                tbl_Students + " s " +
                "LEFT JOIN " +
                tbl_Attendance_View + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from + " AND " + days_to + " " +
                "WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 " + where_conditionStuRefNum_sa + sqlQueryStudentEnd;

            string tbl_static_attendanceampmcodes = "static_attendanceampmcodes";

            // Null AM or PM codes become 0. The WHERE test on the codes keeps only days where at
            // least one half is non-zero, so a student with no such day in range yields no rows
            // here. Day is shown as a three-letter weekday plus m/d/Y.
            string sqlQueryAttendance = "SELECT s.StuRefNum , CONCAT(SUBSTRING(DayName(DayDate),1,3), ' ', DATE_FORMAT(DayDate, '%m/%d/%Y')) AS Day , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , x1.AmPmDescription AS AM_code_desc , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode , x2.AmPmDescription AS PM_code_desc , s.Homeroom , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.DbBuildingNumber , a.DayNumber FROM " + tbl_Students + " s LEFT JOIN " + tbl_Attendance_View + " a ON s.StuRefNum = a.StuRefNum AND a.DayNumber BETWEEN " + days_from + " AND " + days_to + " LEFT JOIN " + tbl_DayNames + " d ON a.DayNumber = d.DayNumber LEFT JOIN " + tbl_static_attendanceampmcodes + " x1 ON a.AmCode = x1.AmPmCode LEFT JOIN " + tbl_static_attendanceampmcodes + " x2 ON a.PmCode = x2.AmPmCode WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND (a.AMcode <> 0 OR a.PMcode <> 0) " + where_conditionStuRefNum_sa + sqlQueryStudentEnd;

            DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(sqlQueryStudent);
            DataTable dt_attendance = DataAccess.RunSqlQuerywithDataTable(sqlQueryAttendance);

            // The copies are taken before any pruning, so LoadMembershipFooter still sees the
            // code-5 rows that close membership periods, which
            // RemoveNonmemberRecordsAndPresentText later deletes from the original.
            DataTable dt_students_copy = dt_students.Copy();
            DataTable dt_attendance_copy = dt_attendance.Copy();

            DataTable dt_membershipOverview = LoadMembershipFooter(dt_students_copy, dt_attendance_copy, days_from, days_to);

            // AcceptChanges runs only when a helper reports removals. It commits the deletions so
            // the deleted rows leave the Rows collection before binding.
            if (Attendance_thread_safe.RemoveNonPresentRecordsDueToSpecialDaysCalendar(
                ref dt_attendance, 1, DBconn, dtBuildingSpecs, dbYear))
            {
                dt_attendance.AcceptChanges();
            }

            if (RemoveNonmemberRecordsAndPresentText(ref dt_attendance))
            {
                dt_attendance.AcceptChanges();
            }

            // Only contacts whose link row has IsIncludeInReports = 1 and RecordType = 1 are
            // returned, for the same building and student filter as the other queries.
            string sqlQueryContact = "SELECT s.StuRefNum , c.FamRefNum , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName , c.Address , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip FROM " + tbl_Contacts + " c JOIN " + tbl_StuContactRef + " sc ON c.FamRefNum = sc.FamRefNum JOIN " + tbl_Students + " s ON sc.StuRefNum = s.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber=" + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND sc.IsIncludeInReports = 1 AND sc.RecordType = 1 " + where_conditionStuRefNum_sa;

            DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable(sqlQueryContact);

            if (debugging)
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.Tables.Add(dt_students);
                ds.Tables[0].TableName = "Student";
                ds.Tables.Add(dt_contacts);
                ds.Tables[1].TableName = "Contact";
                ds.Tables.Add(dt_attendance);
                ds.Tables[2].TableName = "Attendance";
                ds.Tables.Add(dt_membershipOverview);
                ds.Tables[3].TableName = "MembershipOverview";

                // Adding these relations also adds constraints by default. StuRefNum must be
                // unique in the student table, and every StuRefNum in the contact, attendance and
                // membership tables must appear there, or Relations.Add throws.
                DataRelation relation_STU_CONTACT_REF = new DataRelation("StuRefNum1", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);
                DataRelation relation_STU_ATTEND_REF = new DataRelation("StuRefNum2", ds.Tables[0].Columns["StuRefNum"], ds.Tables[2].Columns["StuRefNum"]);
                DataRelation relation_membership_overview = new DataRelation("membership_student", ds.Tables[0].Columns["StuRefNum"], ds.Tables[3].Columns["StuRefNum"]);

                ds.Relations.Add(relation_STU_CONTACT_REF);
                ds.Relations.Add(relation_STU_ATTEND_REF);
                ds.Relations.Add(relation_membership_overview);

                // Only the student table is bound at the top level; the other three reach the page
                // through the nested repeaters.
                rpt_student_parent.DataSource = ds.Tables[0].DefaultView;
                rpt_student_parent.DataBind();
            }

            // The labels echo the chosen range using the display text of the selected days.
            lbl_day_from_s.Text = ddl_days_from.SelectedItem.Text;
            lbl_day_to_s.Text = ddl_days_to.SelectedItem.Text;
        }

    }

    /// <summary>
    /// Deletes every row where either half has code 5 and blanks the description of a half whose
    /// code is 0. It returns true if any row was deleted, so the caller knows to call
    /// AcceptChanges.
    /// </summary>
    protected bool RemoveNonmemberRecordsAndPresentText(ref DataTable dt_attendance)
    {
        short Code_am;
        short Code_pm;

        bool removedRows = false;

        for (short i = 0; i < dt_attendance.Rows.Count; i++)
        {
            DataRow row = dt_attendance.Rows[i];

            Code_am = Convert.ToInt16(row["AmCode"]);

            Code_pm = Convert.ToInt16(row["PmCode"]);

            if (Code_am == 5 || Code_pm == 5) /* Non-Member is 5 */
            {
                // For a row in the Unchanged state, Delete only marks it, so the index keeps
                // pointing at the next row. The caller's AcceptChanges then removes it.
                dt_attendance.Rows[i].Delete();
                removedRows = true;
            }
            else
            {
                // The else-if checks only one half. Since the query excludes rows where both codes
                // are 0, AM 0 with PM 2 blanks the AM text and keeps the PM text.
                if (Code_am == 0)
                {
                    dt_attendance.Rows[i]["AM_code_desc"] = "";
                }
                else if (Code_pm == 0)
                {
                    dt_attendance.Rows[i]["PM_code_desc"] = "";
                }
            }
        }

        return removedRows;
    }

    /// <summary>
    /// Returns one row per membership period for each student, walking every day in the range. A
    /// period starts on a day without code 5 and ends the day before a code-5 day, or at the range
    /// end. Days with no attendance row count as fully present.
    /// </summary>
    protected DataTable LoadMembershipFooter(DataTable dt_students, DataTable dt_attendance, string day_from, string day_to)
    {
        string tbl_DayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Maps each day number to its date for the Start_Date and End_Date columns.
        DataTable dt_DayNames = DataAccess.RunSqlQuerywithDataTable("SELECT DayNumber , DayDate FROM " + tbl_DayNames + ";");

        DataColumn myDataColumn;
        DataTable myDataTable = new DataTable();

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.Int64");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "StuRefNum";
        myDataColumn.Caption = "StuRefNum";
        myDataTable.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "Days_Absent";
        myDataColumn.Caption = "Days Absent";
        myDataTable.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "Days_Present";
        myDataColumn.Caption = "Days Present";
        myDataTable.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "Days_Enrolled";
        myDataColumn.Caption = "Days Enrolled";
        myDataTable.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "Days_Tardy";
        myDataColumn.Caption = "Days Tardy";
        myDataTable.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "Start_Date";
        myDataColumn.Caption = "Start Date";
        myDataTable.Columns.Add(myDataColumn);

        myDataColumn = new DataColumn();
        myDataColumn.DataType = System.Type.GetType("System.String");
        myDataColumn.DefaultValue = null;
        myDataColumn.ColumnName = "End_Date";
        myDataColumn.Caption = "End Date";
        myDataTable.Columns.Add(myDataColumn);



        DataRow[] result;
        DataRow row;

        long StuRefNum;
        short AM_code;
        short PM_code;

        short rows_membershipOverview = 0;

        short l;
        short member_count = 0;
        double days_enrolled, count_full_day, count_excused, count_unexcused, count_T_excused, count_T_unexcused;

        short l_n = 0;

        short DayNumberMax = 0;

        bool InMembershipPeriod;
        bool altertSV = false;

        short student_grade;
        short student_daily_attend_code;
        short sa_day;

        // The special-attendance tables are read once and reused for every student and day.
        DataTable[] SpecialAtt = RalraTo.Attendance.InMemInit_ReadAllSpecialAtt();

        // The day strings were already normalised to integers by the caller, so these conversions
        // reproduce the range bounds.
        short startDayNum = Convert.ToInt16(day_from);
        short endDayNum = Convert.ToInt16(day_to);

        // Period state and all counters restart for each student, so totals never carry between
        // students.
        for (short j = 0; j < dt_students.Rows.Count; j++)
        {
            StuRefNum = Convert.ToInt64(dt_students.Rows[j]["StuRefNum"]);

            InMembershipPeriod = false;
            member_count = 0;
            days_enrolled = count_excused = count_full_day = count_unexcused = count_T_excused = count_T_unexcused = 0;

            // FOR ONE KID
            for (short i = startDayNum; i <= endDayNum; i++)
            {
                student_grade = Convert.ToInt16(dt_students.Rows[j]["Grade"]);
                student_daily_attend_code = Convert.ToInt16(dt_students.Rows[j]["KindergartenGroup"]);
                // The special-day value depends on grade, the zeroed-or-kept KindergartenGroup and
                // the day number. Below, values 1 and 3 skip the AM half and values 2 and 3 skip
                // the PM half.
                sa_day = RalraTo.Attendance.InMemGet_OneSpecialAttDayValue(student_grade, student_daily_attend_code, i, SpecialAtt);

                // The filter reads the unfiltered copy, so code-5 rows are still found here.
                result = dt_attendance.Select("StuRefNum = " + StuRefNum + " AND DayNumber = " + i);

                // A day with no row is treated as present. If no period is open, it opens one, and
                // DayNumberMax records the period's first day rather than a maximum.
                if (result.Length == 0) //(default would be PRESENT unless otherwise stipulated)
                {
                    if (!InMembershipPeriod)
                    {
                        member_count = 0;
                        days_enrolled = count_excused = count_full_day = count_unexcused = count_T_excused = count_T_unexcused = 0;

                        InMembershipPeriod = true;
                        DayNumberMax = i;
                    }

                    // Worked counts: special value 0 adds 1.0 present, 2 adds 0.5 for AM only, 1
                    // adds 0.5 for PM only, and 3 adds nothing. member_count still rises in every
                    // case.
                    if (sa_day == 1 || sa_day == 3)
                    {
                        // NON-ENROLLMENT DAY - DON'T ADD this up in enrollment
                    }
                    else
                        count_full_day += 0.5;
                    if ((sa_day != 2) && (sa_day != 3))
                        count_full_day += 0.5;
                    member_count += 1;
                }
                else if (result.Length == 1)
                {
                    AM_code = Convert.ToInt16(result[0]["AmCode"]);
                    PM_code = Convert.ToInt16(result[0]["PmCode"]);

                    if (InMembershipPeriod)
                    {
                        // Code 5 on either half closes the open period. The row is written after
                        // this if-chain, ending on the previous day.
                        if ((AM_code == 5) || (PM_code == 5)) /* NON-ENROLLED */
                        {
                            altertSV = true;
                            InMembershipPeriod = false;
                        }
                        else
                        {
                            if (sa_day == 1 || sa_day == 3)
                            {
                                // NON-ENROLLMENT DAY - DON'T ADD this up in enrollment
                            }
                            else
                            {
                                // AM mapping: 0 adds 0.5 present, 1 adds 0.5 excused, 2 adds 0.5
                                // unexcused, and 3 or 4 add one tardy plus 0.5 present. Any other
                                // code adds nothing. For example, AM 3 and PM 0 on a normal day
                                // give 1.0 present and one excused tardy.
                                if (AM_code == 0) { count_full_day += 0.5; }
                                else if (AM_code == 1) { count_excused += 0.5; }
                                else if (AM_code == 2) { count_unexcused += 0.5; }
                                else if (AM_code == 3) { count_T_excused += 1; count_full_day += 0.5; }
                                else if (AM_code == 4) { count_T_unexcused += 1; count_full_day += 0.5; }
                            }
                            // Same mapping for the PM half, skipped when the special-day value is
                            // 2 or 3.
                            if ( (sa_day != 2) && (sa_day != 3) )
                            {
                                if (PM_code == 0) { count_full_day += 0.5; }
                                else if (PM_code == 1) { count_excused += 0.5; }
                                else if (PM_code == 2) { count_unexcused += 0.5; }
                                else if (PM_code == 3) { count_T_excused += 1; count_full_day += 0.5; }
                                else if (PM_code == 4) { count_T_unexcused += 1; count_full_day += 0.5; }
                            }
                            member_count += 1;
                        }
                    }
                    else if ((AM_code != 5) && (PM_code != 5))
                    {
                        // With no period open, a day without code 5 starts a new period here,
                        // resetting the counters and tallying this day. A code-5 day outside a
                        // period changes nothing.
                        member_count = 0;
                        days_enrolled = count_excused = count_full_day = count_unexcused = count_T_excused = count_T_unexcused = 0;

                        InMembershipPeriod = true;
                        DayNumberMax = i;
                        if (sa_day == 1 || sa_day == 3)
                        {
                            // NON-ENROLLMENT DAY - DON'T ADD this up in enrollment
                        }
                        else
                        {
                            if (AM_code == 0) { count_full_day += 0.5; }
                            else if (AM_code == 1) { count_excused += 0.5; }
                            else if (AM_code == 2) { count_unexcused += 0.5; }
                            else if (AM_code == 3) { count_T_excused += 1; count_full_day += 0.5; }
                            else if (AM_code == 4) { count_T_unexcused += 1; count_full_day += 0.5; }
                        }
                        if ((sa_day != 2) && (sa_day != 3)) 
                        {
                            if (PM_code == 0) { count_full_day += 0.5; }
                            else if (PM_code == 1) { count_excused += 0.5; }
                            else if (PM_code == 2) { count_unexcused += 0.5; }
                            else if (PM_code == 3) { count_T_excused += 1; count_full_day += 0.5; }
                            else if (PM_code == 4) { count_T_unexcused += 1; count_full_day += 0.5; }
                        }
                        member_count += 1;
                    }
                }
                else
                {
                    // A day with more than one matching row is reported and not counted.
                    SqlGenericFunctions.PromptProgrammer("Too many records found HERE.");
                }

                if (altertSV)
                {
                    // The period ends the day before the code-5 day. For example, a period that
                    // starts on day 3 with code 5 on day 8 gives Start 3 and End 7.
                    l = (short)(i - 1);

                    // Assumes each day number used has a DayNames row, since indexing [0] on an
                    // empty Select result throws.
                    string start_date_val = Convert.ToString((dt_DayNames.Select("DayNumber = " + DayNumberMax.ToString())[0]["DayDate"].ToString()));

                    string end_date_val = Convert.ToString((dt_DayNames.Select("DayNumber = " + l.ToString())[0]["DayDate"].ToString()));

                    // Enrolled equals present plus absent half-days. Tardies are not added again
                    // because codes 3 and 4 already add to present. For example, present 4.5,
                    // excused 0.5 and unexcused 1 give 6.
                    days_enrolled = count_full_day + count_excused + count_unexcused;

                    row = myDataTable.NewRow();

                    row["StuRefNum"] = StuRefNum;
                    // Formatted as total then breakdown, for example "1.5 (0.5 Ex, 1 Un)". Tardy
                    // uses the same pattern.
                    row["Days_Absent"] = (count_excused + count_unexcused).ToString() + " (" + count_excused.ToString() + " Ex, " + count_unexcused.ToString() + " Un)";
                    row["Days_Present"] = count_full_day;
                    row["Days_Enrolled"] = days_enrolled;
                    row["Days_Tardy"] = (count_T_excused + count_T_unexcused).ToString() + " (" + count_T_excused.ToString() + " Ex, " + count_T_unexcused.ToString() + " Un)";
                    row["Start_Date"] = start_date_val;
                    row["End_Date"] = end_date_val;

                    myDataTable.Rows.Add(row);
                    rows_membershipOverview += 1;

                    // The reset keeps later code-5 days from emitting rows. Counting resumes only
                    // when a later day opens a new period.
                    member_count = 0;
                    days_enrolled = count_excused = count_full_day = count_unexcused = count_T_excused = count_T_unexcused = 0;

                    altertSV = false;
                }
            }

            // A period still open at the range end is written ending on the last day. An open
            // period always has member_count of at least 1, because the opening day increments it.
            if (member_count > 0)
            {
                l_n = endDayNum;

                string start_date_val = Convert.ToString((dt_DayNames.Select("DayNumber = " + DayNumberMax.ToString())[0]["DayDate"].ToString()));

                string end_date_val = Convert.ToString((dt_DayNames.Select("DayNumber = " + l_n.ToString())[0]["DayDate"].ToString()));

                days_enrolled = count_full_day + count_excused + count_unexcused;
                row = myDataTable.NewRow();

                row["StuRefNum"] = StuRefNum;
                row["Days_Absent"] = (count_excused + count_unexcused).ToString() + " (" + count_excused.ToString() + " Ex, " + count_unexcused.ToString() + " Un)";
                row["Days_Present"] = count_full_day;
                row["Days_Enrolled"] = days_enrolled;
                row["Days_Tardy"] = (count_T_excused + count_T_unexcused).ToString() + " (" + count_T_excused.ToString() + " Ex, " + count_T_unexcused.ToString() + " Un)";
                row["Start_Date"] = start_date_val;
                row["End_Date"] = end_date_val;

                myDataTable.Rows.Add(row);
                rows_membershipOverview += 1;
            }
        }
        return myDataTable;
    }

    /// <summary>
    /// Reruns the report with whatever the two lists hold when the click event runs.
    /// </summary>
    protected void btn_search_Click(System.Object sender, System.EventArgs e)
    {
        QuickViewAttendance();
    }
}
