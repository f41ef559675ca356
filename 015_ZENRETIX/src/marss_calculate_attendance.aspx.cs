/*
 * Recomputes the state-reporting membership and attendance figures held in each student's Marss
 * status records for the current building, writes them back and lists every change. The Calculate
 * button runs either the regular-year path or the summer path, depending on the radio list. Both
 * paths read the first and last school day numbers and load each student's Marss rows in sequence
 * order. For each record, they total attendance over its day range through TotalStuAttend or
 * TotalStuAttend_SummerSchool, which pass per-day rows to the shared attendance helpers. The
 * regular path first re-derives status end dates and end codes from the last recorded day through
 * FindLastMembershipDay, then converts the totals into days or into tenths of hours and checks
 * their sum against a whole-span total. Messages collect in three one-column tables bound to
 * repeaters, and each student's records are written back as one batch of UPDATE statements.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using MySql.Data.MySqlClient;


/* 
Notes: 
 * attendance is stored in tenths of an hour
 * rows - all days in range
 * cols - stats for student summed (presT...)
 */

public partial class marss_calculate_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request. The block guarded by IsPostBack does its setup only on the first
    /// load, while the timeout set at the end of the method also covers postbacks such as the
    /// Calculate click, which loops over every selected student.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // see if we're in the state data center. If not, they have to login to it here.
        System.Web.UI.ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 900;
        // IsPostBack is false only on the initial request for the page, so the panel choice and
        // the summer option are fixed then and kept by view state afterwards.
        if (Page.IsPostBack == false)
        {
            // LoggedIntoDistrict decides which panel is shown; after either branch exactly one of
            // pnl_notindistrict and pnl_indistrict is visible.
            if (!Specs.Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            // see if user has priv for this
            if (!(CurrentUserSettings.GetCurrentUserPriv(7)))
            {
                // Redirect with only a URL ends the current response, so no code after this line
                // runs for a user without privilege 7.
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // lic_Number of the current building, the same value the calculations use to filter
            // m.DbBuildingNumber.
            string buildingNum = Specs.Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();
            // The session must hold currentSQLYear; if the key is missing, ToString on the null
            // value throws a NullReferenceException.
            string currYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // The summer-school choice is shown only when IsSummerSchoolAttendanceBuilding returns
            // true for this building and session year.
            ph_attendance_summer.Visible = RalraTo.Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(conn, buildingNum, currYear);
        }
        
        // Because this runs on every request, this later value is the one in effect when Calculate
        // posts back. Processing every student in one request can take long, and this keeps the
        // partial-page request from timing out first.
        ScriptManager.GetCurrent((Page)this).AsyncPostBackTimeout = 1800;
    }

    /// <summary>
    /// Finds the last day in day_from..day_to whose attendance row has an AM code other than 5, and
    /// returns that day number. It also returns the row's DropCode through dropCode, and through
    /// enrolledOnLastDay whether that day is the last attendance day returned for the range. Days
    /// that SysInfo_SpecialAtt codes as DropCode for the student's building, year and grade group
    /// are excluded. The result is 0 when no row qualifies. Example: days 100, 101 and 102 with AM
    /// codes 0, 0 and 5 narrow day_to to 102, return 101 with that row's DropCode, and set
    /// enrolledOnLastDay to false.
    /// </summary>
    protected int FindLastMembershipDay(string stuRef, int gradeLevel, int kgGroup, int stuDBBuildingNum, int day_from, int day_to, out string dropCode, out bool enrolledOnLastDay)
    {
        /*
         * if student left this building within this range, find out when/if they
         * dropped out of this building.
         */
        string marssTablename = SqlTableDefinitions.GetAYearTablename("Marss");
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string attView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        // This table is not year-specific; rows are matched by YearXXYY in the join below, using
        // the session year read next.
        string specAttTablename = "SysInfo_SpecialAtt";
        string mySqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();
        // The grade group comes from the grade and kindergarten group and picks which
        // special-attendance calendar rows apply. An empty result stops the whole calculation with
        // an exception that propagates out of the button handler.
        string gradeGroup = RalraTo.Attendance_thread_safe.GetSpecialAttGradeGroupID(gradeLevel, kgGroup);

        if (gradeGroup.Length == 0)
        {
            throw new System.Exception("An error occurred trying to get Special Attendance Grade Group ID for Grade '" + gradeLevel.ToString() + "' and KGGroup '" + kgGroup.ToString() + "'.  Please call zenretix for assistance.");
        }

        //DayNumber  | YearXXYY | DbBuildingNumber | GradeGroup | AttCode
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT a.StuRefNum " +
                " , s.Grade AS stuGrade " +
                " , m.Grade " +
                " , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                " , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber " +
                " , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode " +
                " , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode " +
                " , (CASE WHEN a.DropCode IS NULL THEN 0 ELSE a.DropCode END) AS DropCode " +
                "FROM " + attView + " a " +
                " LEFT JOIN " + studentTablename + " s ON s.StuRefNum = a.StuRefNum " +
                " LEFT JOIN " + marssTablename + " m ON s.StuRefNum = m.StuRefNum " +
                " LEFT JOIN " + specAttTablename + " sa ON sa.DayNumber = a.DayNumber AND sa.YearXXYY = " + mySqlYear + " AND sa.DbBuildingNumber = " + stuDBBuildingNum + " AND sa.GradeGroup = '" + gradeGroup + "' " +
                "WHERE s.StuRefNum = " + stuRef + " " +
                " AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                " AND (sa.AttCode != " + Convert.ToInt32(RalraTo.Attendance.SpecAttCodes.DropCode) + " OR sa.AttCode IS NULL)" +
                "ORDER BY a.DayNumber;");

        // Out parameters must be assigned on every path; dropCode stays empty unless the loop
        // picks a day earlier than the last row returned.
        dropCode = "";
        int daysAttended = 0;
        // Narrows day_to to the last day actually returned, so enrolledOnLastDay is measured
        // against the student's last recorded day rather than the requested end. With no rows,
        // day_to keeps the caller's value and the result stays 0.
        if (dt_stu.Rows.Count > 0)
        {
            day_to = Convert.ToInt16(dt_stu.Rows[dt_stu.Rows.Count - 1]["DayNumber"]);
        }
        // Walks backward from the latest day and stops at the first row whose AMcode text is not
        // "5". The PMcode column is not examined.
        for (int i = dt_stu.Rows.Count - 1; i >= 0; i--)
        {
            // Find last day with non-absent am or pm
            if (dt_stu.Rows[i]["AMcode"].ToString() != "5")
            {
                // When the chosen row is the last one returned, its day equals day_to. In that
                // case daysAttended already holds day_to, dropCode stays empty and
                // enrolledOnLastDay becomes true. A DayNumber that fails to parse leaves
                // daysAttended at 0.
                if (int.TryParse(dt_stu.Rows[i]["DayNumber"].ToString(), out daysAttended) == false || daysAttended >= day_to)
                {
                    break;
                }

                dropCode = dt_stu.Rows[i]["DropCode"].ToString();
                break;
            }
        }
        // With no rows, or only rows coded 5, the method returns 0 and this is false unless day_to
        // is itself 0.
        enrolledOnLastDay = (daysAttended == day_to);
        return daysAttended;
    }

    /// <summary>
    /// Totals one student's attendance over day_from..day_to in three steps. First it reads per-day
    /// AM and PM codes from the attendance view. Then CalcMarssAttendanceSpecialDaysOneStudent
    /// adjusts them against the preloaded special-day tables using isKGInd_A. Finally
    /// CalcAttendance sums them into a one-row template. Callers read PresT, AbsT and NonmT from
    /// Rows[0]. Only days that have a row in the attendance view take part, unlike the summer
    /// variant, which starts from calendar days.
    /// </summary>
    protected System.Data.DataTable TotalStuAttend(bool isKGInd_A, string stuRef, int day_from, int day_to, DataTable[] dt_allSpecialDays)
    {
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string attView = SqlTableDefinitions.GetAYearTablename("Attendance_View");

        // Null codes become 0, so the helpers always receive integers, and rows come back in day
        // order for the per-day processing.
        DataTable dt_attendanceDays = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                " SELECT DISTINCT a.StuRefNum " +
                " , s.Grade AS stuGrade " +
                " , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                " , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber" +
                " , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode " +
                " , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode " +
                " FROM " + attView + " a " +
                " LEFT JOIN " + studentTablename + " s ON s.StuRefNum = a.StuRefNum " +
                " WHERE s.StuRefNum = " + stuRef + " " +
                " AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                " ORDER BY a.DayNumber;");


        // The adjusted table replaces the raw query result, so CalcAttendance sees per-day rows
        // that already account for the special days.
        dt_attendanceDays = RalraTo.Attendance.CalcMarssAttendanceSpecialDaysOneStudent(isKGInd_A, dt_attendanceDays, dt_allSpecialDays);

        // Builds a template with every total at 0.0 and MemberDays at 0. The LEFT JOIN adds no
        // columns and DISTINCT collapses the joined attendance rows, so one row per student
        // remains for CalcAttendance to fill.
        string sql = " SELECT DISTINCT s.StuRefNum " +
                " , s.StudentID " +
                " , s.Grade " +
                " , 0.0 AS PresT " +
                " , 0.0 AS AbsE " +
                " , 0.0 AS AbsU " +
                " , 0.0 AS AbsT " +
                " , 0.0 AS TdyE " +
                " , 0.0 AS TdyU " +
                " , 0.0 AS TdyT " +
                " , 0.0 AS NonmT " +
                " , 000 as MemberDays" +
                " FROM " + studentTablename + " s " +
                " LEFT JOIN " + attView + " a ON s.StuRefNum = a.StuRefNum " +
                "   AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                " WHERE s.StuRefNum = " + stuRef + ";";

        // Rows[0] of this table is read unguarded by every caller, so the student must exist in
        // the Students table.
        DataTable dt_finalForm = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // reads attendnace from DB and stores totals in dt_finalForm row[stu]
        RalraTo.Attendance_thread_safe.CalcAttendance(dt_attendanceDays, dt_finalForm, day_from, day_to);
        return dt_finalForm;
    }

    /// <summary>
    /// Calculates the aggregate summer school attendance for one student.
    /// </summary>
    /// <param name="isKGInd_A"></param>
    /// <param name="stuRef"></param>
    /// <param name="day_from"></param>
    /// <param name="day_to"></param>
    /// <param name="dt_allSpecialDays"></param>
    /// <returns></returns>
    protected System.Data.DataTable TotalStuAttend_SummerSchool(bool isKGInd_A, string stuRef, int day_from, int day_to, DataTable[] dt_allSpecialDays)
    {
        string studentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string attView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        // The raw Attendance table, not the view used by the regular totals, supplies the codes
        // joined below.
        string attTable = SqlTableDefinitions.GetAYearTablename("Attendance");
        string specAttTablename = "SysInfo_SpecialAtt";
        string mySqlYear = HttpContext.Current.Session["currentSQLYear"].ToString();

        // Crosses the student with every SysInfo_SpecialAtt day of the session year inside the
        // range whose AttCode is not DropCode, with no building or grade-group filter on those
        // days. It then LEFT JOINs the attendance table, so a listed day with no attendance row
        // still appears with AmCode and PmCode set to 0. A student in grade 98 yields no rows.
        DataTable dt_attendanceDays = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                " SELECT DISTINCT x.DayNumber" +
                " , x.Grade AS stuGrade " +
                " , x.StuRefNum" +
                " , CASE WHEN x.Grade=0 THEN x.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                " , IFNULL(a.AmCode, 0) AS AmCode" +
                " , IFNULL(a.PmCode, 0) AS PmCode " +
                " FROM " +
                "    (SELECT DISTINCT s1.StuRefNum, s1.Grade, s1.KindergartenGroup, d1.DayNumber, d1.YearXXYY, d1.DbBuildingNumber " +
                " 	FROM (" + studentTablename + " s1" +
                " 	JOIN " + specAttTablename + " d1)" +
                " 	WHERE s1.Grade <> 98" +
                " 	AND s1.StuRefNum = " + stuRef +
                "	AND d1.YearXXYY = " + mySqlYear +
                " 	AND d1.DayNumber BETWEEN " + day_from + " AND " + day_to +
                " 	AND d1.AttCode <> " + Convert.ToInt32(RalraTo.Attendance.SpecAttCodes.DropCode) + ") x" +
                " LEFT JOIN " + attTable + " a" +
                "  ON x.DayNumber = a.DayNumber" +
                "  AND x.StuRefNum = a.StuRefNum" +
                "  ORDER BY x.StuRefNum, x.DayNumber;");


        // The same special-day adjustment as the regular totals, applied to the calendar-based day
        // list.
        dt_attendanceDays = RalraTo.Attendance.CalcMarssAttendanceSpecialDaysOneStudent(isKGInd_A, dt_attendanceDays, dt_allSpecialDays);

        // The same zero-filled one-row template as in TotalStuAttend, filled by CalcAttendance
        // from the summer day rows.
        string sql = " SELECT DISTINCT " +
                "  s.StuRefNum " +
                " , s.StudentID " +
                " , s.Grade " +
                " , 0.0 AS PresT " +
                " , 0.0 AS AbsE " +
                " , 0.0 AS AbsU " +
                " , 0.0 AS AbsT " +
                " , 0.0 AS TdyE " +
                " , 0.0 AS TdyU " +
                " , 0.0 AS TdyT " +
                " , 0.0 AS NonmT " +
                " , 000 as MemberDays" +
                " FROM " + studentTablename + " s " +
                " LEFT JOIN " + attView + " a ON s.StuRefNum = a.StuRefNum " +
                "   AND a.DayNumber BETWEEN " + day_from + " AND " + day_to + " " +
                " WHERE s.StuRefNum = " + stuRef + ";";

        DataTable dt_finalForm = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        // reads attendnace from DB and stores totals in dt_finalForm row[stu]
        RalraTo.Attendance_thread_safe.CalcAttendance(dt_attendanceDays, dt_finalForm, day_from, day_to);
        return dt_finalForm;
    }

    /// <summary>
    /// Converts a string to an integer. Ignores exceptions.
    /// </summary>
    /// <param name="in_str"></param>
    /// <returns></returns>
    protected int My_atol(string in_str)
    {
        // Text that is not a whole number, such as "12.5" or "abc", or a value beyond int range,
        // yields 0. Every Marss field read through this helper therefore treats those values as 0.
        int tempInt = 0;
        if (int.TryParse(in_str, out tempInt) == false)
        {
            tempInt = 0;
        }
        return tempInt;
    }

    /// <summary>
    /// Returns true if the given state aid category is PreSchool.
    /// </summary>
    /// <param name="in_stateAidCat"></param>
    /// <returns></returns>
    protected bool IsPreSchoolEnrollRecord(int in_stateAidCat)
    {
        // Categories 41 through 45 inclusive return true; every other value, including the 0 that
        // My_atol gives for unparseable text, returns false.
        bool ret_val = false;
        switch (in_stateAidCat)
        {
            case 41:
            case 42:
            case 43:
            case 44:
            case 45:
                ret_val = true;
                break;
            default:
                ret_val = false;
                break;
        }
        return ret_val;
    }

    /// <summary>
    /// Returns true if the given state aid category is Special Ed EC.
    /// </summary>
    /// <param name="in_stateAidCat"></param>
    /// <returns></returns>
    protected bool IsSpecEdECEnrollRecord(int in_stateAidCat)
    {
        // Only category 46 returns true; the caller combines this with the 41–45 and 98 checks to
        // skip records.
        bool ret_val = false;
        switch (in_stateAidCat)
        {
            case 46:
                ret_val = true;
                break;
            default:
                ret_val = false;
                break;
        }
        return ret_val;
    }

    /// <summary>
    /// Returns true if the given state aid category is 98.
    /// </summary>
    /// <param name="in_stateAidCat"></param>
    /// <returns></returns>
    protected bool IsSAC98EnrollRecord(int in_stateAidCat)
    {
        // Only category 98 returns true.
        bool ret_val = false;
        switch (in_stateAidCat)
        {
            case 98:
                ret_val = true;
                break;
            default:
                ret_val = false;
                break;
        }
        return ret_val;
    }


    /// <summary>
    /// Returns true if the specified school is LANDELIX 6013 client.
    /// </summary>
    /// <param name="school_lic_number"></param>
    /// <returns></returns>
    protected bool IsLANDELIX6013_client(int school_lic_number)
    {
        // True for exactly the eight license numbers listed. The caller passes lic_ClientNum of
        // the current building, not lic_Number.
        bool ret_val = false;
        switch (school_lic_number)
        {
            case 696:
            case 1902:
            case 2151:
            case 2558:
            case 2564:
            case 2821:
            case 3048:
            case 3050:
                ret_val = true;
                break;
            default:
                ret_val = false;
                break;
        }
        return ret_val;
    }


    /// <summary>
    /// A radio value of "A" runs the regular-year calculation; any other selection, including none,
    /// runs the summer calculation.
    /// </summary>
    protected void btn_calculate_Click(object sender, EventArgs e)
    {
        if (rbl_attendance.SelectedValue == "A")
        {
            CalculateRegularAttendance();
        }
        else
        {
            CalculateSummerSchoolAttendance();
        }
    }

    /// <summary>
    /// For each reportable student whose Marss record in this building starts inside the school
    /// year, runs four steps in order. It re-derives status end dates and end codes, recomputes
    /// membership and attendance for each record, compares their sum with a whole-span total, and
    /// writes the records back. The order matters because the per-record totals use the
    /// StatusEndDate values already updated in the in-memory rows.
    /// </summary>
    protected void CalculateRegularAttendance()
    {
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string sysSchoolDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string MarssGradeLevelsTablename = "static_marssgradelevels";
        string marssTablename = SqlTableDefinitions.GetAYearTablename("Marss");
        // Used only by the client-number test that lets 998 and 999 records keep their end dates.
        int curLic = Specs.Lic_Specs.CurrentBuildingSpecs().lic_ClientNum;
        // Special Variables
        //  marssstatus
        DataTable marssStatusDT = new DataTable();
        //  status_updated
        DataTable statusUpdatedDT = new DataTable();
        DataTable nonmemberDT = new DataTable();
        //  compare_error
        DataTable compareErrorDT = new DataTable();
        DataColumn MSG_DESC = new DataColumn();

        // A column to track all errors found while outputting the file.
        MSG_DESC = new DataColumn();
        MSG_DESC.DataType = System.Type.GetType("System.String");
        MSG_DESC.ColumnName = "MSG_DESC";
        marssStatusDT.Columns.Add(MSG_DESC);

        // Clone copies only the schema, so all three message tables start empty with the single
        // MSG_DESC string column; marssStatusDT itself serves only as the template.
        statusUpdatedDT = marssStatusDT.Clone();
        nonmemberDT = marssStatusDT.Clone();
        compareErrorDT = marssStatusDT.Clone();

        string admin_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Only a row whose FirstSchoolDayNumber and LastSchoolDayNumber are both non-zero counts
        // as a defined school year.
        string PrepareEOYquery = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + admin_tablename + " WHERE FirstSchoolDayNumber <> 0 AND LastSchoolDayNumber <> 0;";
        DataTable csdDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(PrepareEOYquery);

        // Without such a row nothing is calculated. The two error labels are shown and the update
        // panel is refreshed before returning, so no Marss row is touched.
        if (csdDataTable.Rows.Count == 0)
        {
            lbl_eoy_error.Visible = true;
            lbl_eoy_error.Text = " Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days. " +
                                 "These Errors MUST be fixed before a data file may be created.";
            lbl_error.Visible = true;
            lbl_error.Text = " START AND END OF YEAR MUST BE SET. UNABLE TO REPORT";
            update_panel_student.Update();
            return;
        }

        // When several rows qualify, only the first one supplies the school-year bounds.
        int firstSchoolDayNumber = Convert.ToInt32(csdDataTable.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDayNumber = Convert.ToInt32(csdDataTable.Rows[0]["LastSchoolDayNumber"]);

        // WHERE DayNumber >= FirstSchoolDayNumber AND DayNumber <= LastSchoolDayNumber
        string whereDate = "WHERE DayNumber >= " + firstSchoolDayNumber + " AND DayNumber <= " + lastSchoolDayNumber + " ";

        string nameTablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Every calendar day inside the school year, in day order; the per-student scan below uses
        // it to find the student's first non-dropped day.
        DataTable daynamesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                                                    "SELECT DayNumber, AttCode, DayDate FROM " +
                                                    nameTablename + " " + whereDate +
                                                    "ORDER BY DayNumber ASC;");

        // The same days minus those whose own AttCode is DropCode. The end-date check treats
        // adjacent rows in this list as back-to-back membership days.
        DataTable share_membership_in_dayname = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
            "SELECT DayNumber, DayDate FROM " + nameTablename + " " + whereDate + "AND AttCode <> " + Convert.ToInt32(RalraTo.Attendance.SpecAttCodes.DropCode) + " ORDER BY DayNumber ASC;");

        string local_district_number = Specs.Lic_Specs.CurrentBuildingSpecs().lic_Number;
        // Incremented once for each message added to statusUpdatedDT, so a single record can add
        // several counts in one run.
        int changeCount = 0;

        // Hides errors left from a previous run before the new results are built.
        lbl_error.Visible = false;
        lbl_compare_error.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grade_error.Visible = false;
        lbl_calc_type.Text = "";
        lbl_calc_type.Visible = false;
        /* CALCULATE Only */
        {
            // One row for each Marss status record of a reportable student in this building whose
            // StatusStartDate falls inside the school year. Each row is joined to the grade's
            // school-data row for KindergartenIndicator and the default day length, and to the
            // grade description. Ordering by StuRefNum, then SequenceID, is what lets later code
            // treat index plus one as the next status record.
            string marks_query = "SELECT m.StuRefNum " +
                                       ", m.SequenceID " +
                                       ", m.PercentEnrolled " +
                                       ", m.MinutesPerDay " +
                                       ", m.MembershipDays " +
                                       ", m.DaysAttended " +
                                       ", m.StatusStartDate " +
                                       ", m.StatusEndDate " +
                                       ", m.StateAidCategory " +
                                       ", m.StatusEndCode " +
                                       ", m.IsHomeBound " +
                                       ", m.Grade " +
                                       ", mgl.MarssGradeDescription " +
                                       ", sc.KindergartenIndicator " +
                                       ", sc.SchoolGradeData05 AS SchoolDayLength " +
                                       ", s.LastName " +
                                       ", s.FirstName " +
                                  "FROM " + marssTablename + " m " +
                                       "LEFT JOIN " + stuTableName + " s ON s.StuRefNum = m.StuRefNum " +
                                       "LEFT JOIN " + sysSchoolDataTableName + " sc ON m.Grade = sc.LineNumber  " +
                                       "LEFT JOIN " + MarssGradeLevelsTablename + " mgl ON m.Grade = mgl.MarssGradeType  " +
                                  "WHERE s.IsIncludeInStateReporting = 1 " +
                                       "AND m.DbBuildingNumber = " + local_district_number + " " +
                                       "AND m.StatusStartDate >= " + firstSchoolDayNumber + " AND m.StatusStartDate <= " + lastSchoolDayNumber + " " +
                                       "AND s.Grade != 98 ORDER BY StuRefNum, SequenceID;";


            DataTable dt_marships = TelmeLio.DataAccess.RunSqlQuerywithDataTable(marks_query);

            // One row per student under the same filters as the Marss query. It supplies the
            // building, current grade and kindergarten group used in the special-day lookups;
            // GROUP BY collapses the student's several Marss rows into one.
            DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT m.StuRefNum " +
                "			, s.StudentID " +
                "			, m.DbBuildingNumber " +
                "			, s.Grade AS stuGrade " +
                "			, s.LastName " +
                "			, s.FirstName " +
                "			, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                "		FROM " + marssTablename + " m " +
                "		LEFT JOIN " + stuTableName + " s ON s.StuRefNum = m.StuRefNum " +
                "		WHERE s.IsIncludeInStateReporting = 1 " +
                "		AND m.DbBuildingNumber = " + local_district_number + " " +
                "		AND s.Grade != 98 " +
                "		AND m.StatusStartDate >= " + firstSchoolDayNumber + " AND m.StatusStartDate <= " + lastSchoolDayNumber + " " +
                "		GROUP BY s.StuRefNum;");

            // Every special-attendance calendar is read once into memory and shared by every
            // lookup and every total computed in the student loop.
            DataTable[] allSpecialDays = RalraTo.Attendance.InMemInit_ReadAllSpecialAtt();
            for (int i = 0; i < dt_student.Rows.Count; i++)
            {
                string stuRef = dt_student.Rows[i]["StuRefNum"].ToString();
                string StudentLastName = dt_student.Rows[i]["LastName"].ToString();
                string StudentFirstName = dt_student.Rows[i]["FirstName"].ToString();
                string StudentID = dt_student.Rows[i]["StudentID"].ToString();
                int stuBldg = Convert.ToInt32(dt_student.Rows[i]["DbBuildingNumber"]);
                short row_slg = Convert.ToInt16(dt_student.Rows[i]["stuGrade"]);
                // The query gives 0 here unless the student's grade is 0, so the kindergarten
                // group only affects special-day lookups for that grade.
                short row_kgroup = Convert.ToInt16(dt_student.Rows[i]["KindergartenGroup"]);

                // Select filters the Marss rows already loaded. The returned DataRow objects are
                // the table's own rows, so values assigned to thisStuMarss below change
                // dt_marships, and the UPDATE statements at the end read those values.
                string filter_marks_by_stu = " StuRefNum = " + stuRef;
                DataRow[] thisStuMarss = dt_marships.Select(filter_marks_by_stu);
                int numberOfStatusChanges = thisStuMarss.Length;

                // Falls back to the first school day when every day in the school year is a
                // dropped day for this grade, or when the calendar is empty.
                int firstDayHour = firstSchoolDayNumber;
                /*
                 * In summer school, member days are not all consecutive nor are they at 
                 * the beginning of the school year.
                 * We are getting the first DayNumber, in Student's grade level, to use as firstDayHour,
                 * by LOOPING through special attendance.
                 */
                for (int b = 0; b < daynamesDT.Rows.Count; b++)
                {
                    short dayNumber = Convert.ToInt16(daynamesDT.Rows[b]["DayNumber"]);

                    // Looks up the student's grade and kindergarten group in the preloaded tables.
                    // The first day in calendar order that is not coded DropCode becomes
                    // firstDayHour.
                    int var = RalraTo.Attendance.InMemGet_OneSpecialAttDayValue(row_slg, row_kgroup, dayNumber, allSpecialDays);
                    if (var != (int)RalraTo.Attendance.SpecAttCodes.DropCode)
                    {
                        firstDayHour = dayNumber;
                        break;
                    }
                }

                // student-level student status start time
                int stuFirstDayHr_inMySchool = Specs.Lic_Specs.GetClientFirstDayRegularSession(stuBldg, row_slg, firstDayHour);

                // Set whenever any record is recalculated; only then are the student's rows
                // written back, all of them together.
                bool statusUpdateFlag = false;

                /*
                 * We are finding the last status change record for this student.
                 * First, we find the index of the last non-prek and non-SpedEC record:
                 * The final statusEndDate is set to 0 and then recalculated from attendance.
                 *  Index is: legacyI
                 *  But if it is 998 or 999, and a summerRecord (130), then it may also be prek
                 * (summer grade changes could be 998 or 999 as well) 
                 */
                {
                    // Starts at the last record and moves back past records in the excluded state
                    // aid categories, and past 998 or 999 records whose grade description is EC or
                    // HK. It ends at the latest remaining record, or at -1 when none remains.
                    // Example: two records with categories 12 and then 42 end at index 0, since 42
                    // lies in 41–45.
                    int legacyI = (numberOfStatusChanges - 1);
                    for (;
                            legacyI >= 0 &&
                            (
                            IsPreSchoolEnrollRecord(My_atol(thisStuMarss[legacyI]["StateAidCategory"].ToString())) == true
                            || IsSpecEdECEnrollRecord(My_atol(thisStuMarss[legacyI]["StateAidCategory"].ToString())) == true
                            || IsSAC98EnrollRecord(My_atol(thisStuMarss[legacyI]["StateAidCategory"].ToString())) == true

                            // Prekindergarten, grades that are not K12 (special ed)
                            || (
                                    // not full time, not part time, marss grade level -> EC , HK
                                    (thisStuMarss[legacyI]["PercentEnrolled"].ToString() == "999" || thisStuMarss[legacyI]["PercentEnrolled"].ToString() == "998")
                                    && (thisStuMarss[legacyI]["MarssGradeDescription"].ToString() == "EC" || thisStuMarss[legacyI]["MarssGradeDescription"].ToString() == "HK")
                               )
                            );
                        legacyI--)
                    {
                        // select minus std aid stuff
                    }

                    // looking at a non-special-ed non-prek record, if there is one
                    if ((legacyI >= 0))
                    {
                        // Values are read before the row is changed, so the comparisons below
                        // report differences from what was stored.
                        int statusStartDay = My_atol(thisStuMarss[legacyI]["StatusStartDate"].ToString());
                        int statusEndDay = My_atol(thisStuMarss[legacyI]["StatusEndDate"].ToString());
                        int statusEndCode = My_atol(thisStuMarss[legacyI]["StatusEndCode"].ToString());
                        string marssGradeDescription = thisStuMarss[legacyI]["MarssGradeDescription"].ToString();
                        /*
                         * if status data end day  is zero (0)/ never enrolled etc
                         * then we will use the last day of school to see if the student was actually 
                         * enrolled in the school
                         */
                        bool isStatusEndDayValid = true;
                        // An end day of 0 skips the checks in this block and goes straight to
                        // recalculation unless a later rule clears the flag.
                        if (statusEndDay != 0)
                        {
                            // For the listed client numbers, a 998 or 999 record keeps its stored
                            // end date and is not recalculated.
                            string statusEndDaysMarssFullPartime = thisStuMarss[legacyI]["PercentEnrolled"].ToString();
                            // LANDELIX 6013: 998 or 999 enrollments keep their status end date.
                            if (IsLANDELIX6013_client(curLic) == true
                                && (statusEndDaysMarssFullPartime == "998"
                                || statusEndDaysMarssFullPartime == "999"))  // on LANDELIX 6013 enrollment and 998 or 999 enrollment
                            {
                                isStatusEndDayValid = false;
                            }
                            else if (legacyI != (numberOfStatusChanges - 1))
                            {
                                // We only check if the next record is on the last day of school and it begins on the last day
                                DateTime havingTroubleDate = DateTime.Today;
                                DateTime nextRecordDate = DateTime.Today;
                                // The following record in sequence order. This branch runs only
                                // when legacyI is not the last record, so legacyI + 1 always
                                // exists.
                                int nextRecordStartDate = My_atol(thisStuMarss[legacyI + 1]["StatusStartDate"].ToString());
                                string nextRecordEnrollStatus = thisStuMarss[legacyI + 1]["PercentEnrolled"].ToString();

                                // A record that is neither 998 nor 999, followed by one that is,
                                // keeps its stored end date.
                                if (statusEndDaysMarssFullPartime != "998"
                                        && statusEndDaysMarssFullPartime != "999"
                                        && (nextRecordEnrollStatus == "998"
                                        || nextRecordEnrollStatus == "999"))
                                {
                                    isStatusEndDayValid = false;
                                }
                                // Get the status end's date
                                DataRow[] rows = share_membership_in_dayname.Select("DayNumber = " + statusEndDay);
                                // Each date stays DateTime.Today when its day number is not among
                                // the non-dropped calendar rows.
                                if (rows.Length > 0)
                                {
                                    havingTroubleDate = Convert.ToDateTime(rows[0]["DayDate"]);
                                }
                                // Get the next record's date
                                rows = share_membership_in_dayname.Select("DayNumber = " + nextRecordStartDate);
                                if (rows.Length > 0)
                                {
                                    nextRecordDate = Convert.ToDateTime(rows[0]["DayDate"]);
                                }

                                // Scans adjacent pairs of non-dropped calendar days. When the end
                                // date and the next record's start date are neighbours in that
                                // list, the two records are back to back and the stored end date
                                // is kept. Example: an end on day 50 and a next start on day 53
                                // match when days 51 and 52 are DropCode days missing from the
                                // list.
                                for (int j = 0; j < share_membership_in_dayname.Rows.Count; j++)
                                {
                                    DateTime thisday = Convert.ToDateTime(share_membership_in_dayname.Rows[j]["DayDate"]);
                                    if (j < share_membership_in_dayname.Rows.Count - 1)
                                    {
                                        DateTime nextDay = Convert.ToDateTime(share_membership_in_dayname.Rows[j + 1]["DayDate"]);
                                        if (havingTroubleDate == thisday && nextRecordDate == nextDay)
                                        {
                                            isStatusEndDayValid = false;
                                            break;
                                        }
                                            
                                    }
                                }
                            }	// end is LastStatus
                        } // end not equal to zero, else

                        // A stored end day earlier than the student's first day in this school
                        // keeps its value.
                        if (isStatusEndDayValid
                                && statusEndDay != 0
                                && statusEndDay < stuFirstDayHr_inMySchool)
                        {
                            isStatusEndDayValid = false;
                        }

                        // A 999 record starting after the last school day keeps its end date.
                        if (isStatusEndDayValid
                            && thisStuMarss[legacyI]["PercentEnrolled"].ToString() == "999"
                            && statusStartDay > lastSchoolDayNumber)
                        {
                            isStatusEndDayValid = false;
                        }

                        // A 999 record already closed with end code 99, 50, or 60 through 65
                        // inclusive keeps its end date, even when that date is 0.
                        if (isStatusEndDayValid
                            && thisStuMarss[legacyI]["PercentEnrolled"].ToString() == "999")
                        {
                            if (statusEndCode == 99 || statusEndCode == 50 || (statusEndCode >= 60 && statusEndCode <= 65))
                            {
                                isStatusEndDayValid = false;
                            }
                        }

                        /*
                         * determine the last day the student actually attended ( not transfer )
                         * 's status end day and status end code are recalculated before attendance is calculated.
                         */
                        if (isStatusEndDayValid == true)
                        {
                            // StatusEndDate is cleared to 0 right after this. If
                            // FindLastMembershipDay then returns 0, the record ends up
                            // unterminated rather than keeping its old date.
                            statusUpdateFlag = true; // mark db update true
                                                     // must have a non-zero startDay and non-zero startDayNumber

                            thisStuMarss[legacyI]["StatusEndDate"] = (int)0;

                            string statusEndDropCode;
                            bool statusEndLastDayEnrolled;
                            // The search runs from the record's start day to the last school day,
                            // so the new end date is the student's last recorded day in the year
                            // and is not bounded by the old end date.
                            int lastDayAttended = FindLastMembershipDay(stuRef, row_slg, row_kgroup, Convert.ToInt16(stuBldg), statusStartDay, lastSchoolDayNumber, out statusEndDropCode, out statusEndLastDayEnrolled);

                            if (lastDayAttended != 0)
                            {
                                thisStuMarss[legacyI]["StatusEndDate"] = lastDayAttended;

                                // If the student's last recorded day is that day, an existing end
                                // code is kept and a 0 code becomes 8 for grade description "12",
                                // otherwise 40. If an earlier day was found, the end code is
                                // replaced by that day's DropCode text from the attendance view.
                                if (statusEndLastDayEnrolled == true)
                                {
                                    if (statusEndCode == 0)
                                    {
                                        thisStuMarss[legacyI]["StatusEndCode"] =
                                            (marssGradeDescription == "12" ? (int)8 : (int)40);
                                    }
                                }
                                else
                                {
                                    thisStuMarss[legacyI]["StatusEndCode"] = statusEndDropCode;
                                }
                            }

                            // Both checks compare against the values read before the change; each
                            // difference adds one message and one count.
                            if (statusEndDay != My_atol(thisStuMarss[legacyI]["StatusEndDate"].ToString()))
                            {
                                DataRow newrow = statusUpdatedDT.NewRow();
                                newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                    " SequenceID: " + thisStuMarss[legacyI]["SequenceID"].ToString() +
                                    " - Status End Date changed to : " + thisStuMarss[legacyI]["StatusEndDate"].ToString();
                                statusUpdatedDT.Rows.Add(newrow);
                                changeCount++;
                            }

                            if (statusEndCode != My_atol(thisStuMarss[legacyI]["StatusEndCode"].ToString()))
                            {
                                DataRow newrow = statusUpdatedDT.NewRow();
                                newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                    " SequenceID: " + thisStuMarss[legacyI]["SequenceID"].ToString() +
                                    " - Status End Code changed to : " + thisStuMarss[legacyI]["StatusEndCode"].ToString();
                                statusUpdatedDT.Rows.Add(newrow);
                                changeCount++;
                            }

                        }// if change rulesexist
                    }

                }

                /*
                 * IF a preschool student was never terminated and they continue to the following year,
                 * this program will add their attendance (and membership) to this year. 
                 * This is undesirable for a 90 member day ad.
                 *
                 * If a preschool student was never terminated and they repeat, this will add their attendance
                 * (and membership) to next year's attendance, which is correct.
                 *
                 * If a parent never calculates attendance for year X and year X+1, and one year's attendance
                 * is later calculated and exported, posteriori data will be incorrect: funding lost.
                 *
                 * 12/2015 - since we now encourage early calculation and export for pre-school withholding (cnet 3546)
                 * we have modified the prek as intended cases below so they now only overwrite unterminated (status end day = 0)
                 * records.
                 */

                for (int i2 = 0; i2 < numberOfStatusChanges; i2++)
                {
                    // Applies to every 998 or 999 record with grade description EC or HK,
                    // including the ones the backward scan skipped. The values read here already
                    // reflect any change that scan made to the same row.
                    if (thisStuMarss[i2]["PercentEnrolled"].ToString() == "999"
                            || thisStuMarss[i2]["PercentEnrolled"].ToString() == "998")
                    {
                        if (thisStuMarss[i2]["MarssGradeDescription"].ToString() == "EC"
                                || thisStuMarss[i2]["MarssGradeDescription"].ToString() == "HK")
                        {
                            int statusStartDay = My_atol(thisStuMarss[i2]["StatusStartDate"].ToString());
                            int statusEndDay = My_atol(thisStuMarss[i2]["StatusEndDate"].ToString());
                            int statusEndCode = My_atol(thisStuMarss[i2]["StatusEndCode"].ToString());
                            string marssGradeDescription = thisStuMarss[i2]["MarssGradeDescription"].ToString();
                            // Only unterminated records, with end day 0, are recalculated here.
                            // They must also start no later than the last school day and not hold
                            // end code 99, 50 or 60–65.
                            if (statusEndDay == 0
                                && statusStartDay <= lastSchoolDayNumber
                                && statusEndCode != 99 && statusEndCode != 50 // if marjd or 99 code 
                                && (statusEndCode < 60 || statusEndCode > 65))
                            {
                                string statusEndDropCode;
                                bool statusEndLastDayEnrolled;
                                int lastDayAttended = FindLastMembershipDay(stuRef, row_slg, row_kgroup, Convert.ToInt16(stuBldg), statusStartDay, lastSchoolDayNumber, out statusEndDropCode, out statusEndLastDayEnrolled);
                                if (lastDayAttended != 0)
                                {
                                    // Unlike the earlier block, the write-back flag and the end
                                    // date change only when a last day was found; with a 0 result
                                    // the record stays as it was and no message follows.
                                    statusUpdateFlag = true;
                                    thisStuMarss[i2]["StatusEndDate"] = lastDayAttended;

                                    // account for a break in school in the middle of the year, because middle of the year 
                                    // enrollees in prek on winter program may be  graduating, or nec, we should count in 
                                    // time for those who will stay in prek
                                    if (statusEndLastDayEnrolled == true)
                                    {
                                        if (statusEndCode == 0)
                                        {
                                            thisStuMarss[i2]["StatusEndCode"] =
                                                (marssGradeDescription == "12" ? (int)8 : (int)40);
                                        }
                                    }
                                    else
                                    {
                                        thisStuMarss[i2]["StatusEndCode"] = statusEndDropCode;
                                    }
                                }

                                // statusEndDay is always 0 in this branch, so any day found
                                // produces an end-date message.
                                if (statusEndDay != My_atol(thisStuMarss[i2]["StatusEndDate"].ToString()))
                                {
                                    DataRow newrow = statusUpdatedDT.NewRow();
                                    newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                        " SequenceID: " + thisStuMarss[i2]["SequenceID"].ToString() +
                                        " - Status End Date changed to : " + thisStuMarss[i2]["StatusEndDate"].ToString();
                                    statusUpdatedDT.Rows.Add(newrow);
                                    changeCount++;
                                }

                                if (statusEndCode != My_atol(thisStuMarss[i2]["StatusEndCode"].ToString()))
                                {
                                    DataRow newrow = statusUpdatedDT.NewRow();
                                    newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                        " SequenceID: " + thisStuMarss[i2]["SequenceID"].ToString() +
                                        " - Status End Code changed to : " + thisStuMarss[i2]["StatusEndCode"].ToString();
                                    statusUpdatedDT.Rows.Add(newrow);
                                    changeCount++;
                                }

                            }// if there are no end changes in MARSS but there are in attendance, adjust
                        }
                    }
                }

                int membership_day = 0;
                // Sums the membership days of the regular (non-998/999) records for the whole-span
                // comparison after the loop.
                double total_member_hours = 0;
                // This flag, equalEqualEqual and isWithinSchoolYear must all stay true for the
                // whole-span check. Any excluded category, any 998 or 999 record, or any
                // non-member exception clears isAllGoodData.
                bool isAllGoodData = true;
                bool equalEqualEqual = true;
                string equalEqualEqualGrade = "";
                bool isWithinSchoolYear = true;
                // Ends up holding the kindergarten-indicator test of the last record that reached
                // either calculation branch, and the whole-span total reuses it.
                bool yearOrig = false;


                for (; membership_day < numberOfStatusChanges; membership_day++) // may have different membership grades
                {
                    // Records in the excluded state aid categories are left unchanged and block
                    // the whole-span comparison.
                    if (IsPreSchoolEnrollRecord(My_atol(thisStuMarss[membership_day]["StateAidCategory"].ToString())) == true
                    || IsSpecEdECEnrollRecord(My_atol(thisStuMarss[membership_day]["StateAidCategory"].ToString())) == true
                    || IsSAC98EnrollRecord(My_atol(thisStuMarss[membership_day]["StateAidCategory"].ToString())) == true)
                    {
                        isAllGoodData = false;
                        continue;
                    }

                    // exclude this percentage of membership from date range calculations
                    if (thisStuMarss[membership_day]["PercentEnrolled"].ToString() == "999"
                            || thisStuMarss[membership_day]["PercentEnrolled"].ToString() == "998")
                    {
                        // 998 and 999 records are converted to hours and never take part in the
                        // whole-span comparison.
                        isAllGoodData = false;

                        int statusStartDay = My_atol(thisStuMarss[membership_day]["StatusStartDate"].ToString());
                        int statusEndDay = My_atol(thisStuMarss[membership_day]["StatusEndDate"].ToString());
                        // True when the grade's school-data KindergartenIndicator is "A"; the
                        // special-day adjustment receives it.
                        yearOrig = (thisStuMarss[membership_day]["KindergartenIndicator"].ToString() == "A" ? true : false);
                        // Totals cover the record's own start and end days, using the end date as
                        // updated by the blocks above.
                        DataTable dt_finalForm = TotalStuAttend(yearOrig, stuRef, statusStartDay, statusEndDay, allSpecialDays);
                        bool excepted = false;

                        // student has non-member days
                        if (dt_finalForm.Rows[0]["NonmT"].ToString() != "0")
                        {
                            // Any non-member day in the range stops this record from being
                            // recalculated; it is only reported.
                            DataRow newrow = nonmemberDT.NewRow();
                            newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                  " - Attendance record indicates Nonmember for some days in range.";
                            nonmemberDT.Rows.Add(newrow);
                            excepted = true;
                        }// end non mem days study

                        if (excepted == false)
                        {
                            int schoolDayLength;
                            // The record's own MinutesPerDay takes precedence. A null falls back
                            // to the grade's SchoolGradeData05 value, and a resulting length of 0
                            // leaves the record untouched.
                            if (thisStuMarss[membership_day]["MinutesPerDay"].Equals(DBNull.Value) == false)
                            {
                                schoolDayLength = My_atol(thisStuMarss[membership_day]["MinutesPerDay"].ToString());
                            }
                            else
                            {
                                schoolDayLength = My_atol(thisStuMarss[membership_day]["SchoolDayLength"].ToString());
                            }

                            if (schoolDayLength != 0)
                            {
                                int stu_daysAttend = My_atol(thisStuMarss[membership_day]["DaysAttended"].ToString());
                                int stu_daysMember = My_atol(thisStuMarss[membership_day]["MembershipDays"].ToString());

                                // PresT and AbsT are multiplied by minutes per day and divided by
                                // 60, which turns the day totals into hours.
                                double calcHrsPres = (double)Convert.ToDouble(dt_finalForm.Rows[0]["PresT"]);
                                double calcHrsAbs = (double)Convert.ToDouble(dt_finalForm.Rows[0]["AbsT"]);
                                // Membership hours are rounded to whole hours and attendance to
                                // tenths, with midpoints away from zero. Example: PresT 10, AbsT 2
                                // and 390 minutes give 12*390/60 = 78 membership hours and
                                // 10*390/60 = 65.0 attended hours, stored as MembershipDays 78 and
                                // DaysAttended 650.
                                double memberHours = (double)Math.Round((calcHrsPres + calcHrsAbs) * schoolDayLength / 60.0d, 0, MidpointRounding.AwayFromZero);
                                double attendHours = (double)Math.Round(calcHrsPres * schoolDayLength / 60.0d, 1, MidpointRounding.AwayFromZero);
                                // The two roundings can leave attendance above membership.
                                // Example: PresT 1, AbsT 0 and 80 minutes give 1.333 hours, which
                                // rounds to 1 for membership and 1.3 for attendance, so attendance
                                // is clamped to 1.
                                if (attendHours > memberHours)
                                {
                                    attendHours = memberHours;
                                }
                                thisStuMarss[membership_day]["MembershipDays"] = memberHours;
                                // DaysAttended holds tenths of an hour, and the short cast
                                // truncates any remaining fraction. Home-bound records get 0.
                                thisStuMarss[membership_day]["DaysAttended"] = Convert.ToBoolean(thisStuMarss[membership_day]["IsHomeBound"]) == false ? (short)(10.0d * attendHours) : (short)0;
                                if (My_atol(thisStuMarss[membership_day]["StateAidCategory"].ToString()) == 24)
                                {
                                    //In order to display AdaRate, then you must implicitly set Days Attended of the MARSS Detail Row to Zero.
                                    thisStuMarss[membership_day]["DaysAttended"] = 0;
                                }

                                // Set once the hours are computed, even if nothing differs, so
                                // this student's rows are written back.
                                statusUpdateFlag = true;
                                if (stu_daysAttend != My_atol(thisStuMarss[membership_day]["DaysAttended"].ToString()))
                                {
                                    // The tenths value is divided by 10 again only for the
                                    // message, shown with one decimal.
                                    float tenthHourAttend = (float)(float)Convert.ToDecimal(thisStuMarss[membership_day]["DaysAttended"]) / (float)10.0;
                                    DataRow newrow = statusUpdatedDT.NewRow();
                                    newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                        " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                        " - Attendance Hours changed to : " + tenthHourAttend.ToString("N1");
                                    statusUpdatedDT.Rows.Add(newrow);
                                    changeCount++;
                                }

                                // stu_daysMember came through My_atol, so a stored value that is
                                // not a whole number compares as 0 and produces a message.
                                if (stu_daysMember != My_atol(thisStuMarss[membership_day]["MembershipDays"].ToString()))
                                {
                                    DataRow newrow = statusUpdatedDT.NewRow();
                                    newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                        " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                        " - Membership Hours changed to : " + thisStuMarss[membership_day]["MembershipDays"].ToString();
                                    statusUpdatedDT.Rows.Add(newrow);
                                    changeCount++;
                                }
                            }
                        }// end excepted
                    }// end if 999 or 998
                    else
                    {
                        // Records that are neither excluded nor 998/999 are counted in days rather
                        // than hours.
                        int statusStartDay = My_atol(thisStuMarss[membership_day]["StatusStartDate"].ToString());
                        int statusEndDay = My_atol(thisStuMarss[membership_day]["StatusEndDate"].ToString());
                        yearOrig = (thisStuMarss[membership_day]["KindergartenIndicator"].ToString() == "A" ? true : false);
                        DataTable dt_finalForm = TotalStuAttend(yearOrig, stuRef, statusStartDay, statusEndDay, allSpecialDays);
                        bool excepted = false;

                        if (dt_finalForm.Rows[0]["NonmT"].ToString() != "0")
                        {
                            DataRow newrow = nonmemberDT.NewRow();
                            newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                  " - Attendance record indicates Nonmember for some days in range.";
                            nonmemberDT.Rows.Add(newrow);
                            excepted = true;
                        }// end non mem days study

                        if (excepted == false)
                        {
                            int stu_daysAttend = My_atol(thisStuMarss[membership_day]["DaysAttended"].ToString());
                            int stu_daysMember = My_atol(thisStuMarss[membership_day]["MembershipDays"].ToString());

                            double calcHrsPres = (double)Convert.ToDouble(dt_finalForm.Rows[0]["PresT"]);
                            double calcHrsAbs = (double)Convert.ToDouble(dt_finalForm.Rows[0]["AbsT"]);

                            // Membership days are present plus absent totals, unrounded; for
                            // example PresT 170.5 and AbsT 4.5 give 175.
                            double memberHours = (calcHrsPres + calcHrsAbs);

                            thisStuMarss[membership_day]["MembershipDays"] = memberHours;

                            // Attendance is stored in tenths of a day, so PresT 170.5 becomes
                            // 1705; home-bound records get 0.
                            thisStuMarss[membership_day]["DaysAttended"] = Convert.ToBoolean(thisStuMarss[membership_day]["IsHomeBound"]) == false ? (short)(10.0d * calcHrsPres) : (short)0;


                            // Added before the category-24 override, which changes only
                            // DaysAttended and not the membership total.
                            total_member_hours += memberHours;
                            if (My_atol(thisStuMarss[membership_day]["StateAidCategory"].ToString()) == 24)
                            {
                                //In order to display AdaRate, then you must implicitly set Days Attended of the MARSS Detail Row to Zero.
                                thisStuMarss[membership_day]["DaysAttended"] = 0;
                            }
                            statusUpdateFlag = true;


                            // Check to see if all status records are in the same grade level
                            if (equalEqualEqual == true)
                            {
                                // The first counted record sets the grade, and any later record
                                // with a different description clears equalEqualEqual. A blank
                                // description on the first record leaves the grade unset, so the
                                // next record sets it instead.
                                if (equalEqualEqualGrade == "")
                                {
                                    // First row
                                    equalEqualEqualGrade = (string)thisStuMarss[membership_day]["MarssGradeDescription"].ToString();
                                }
                                else if (thisStuMarss[membership_day]["MarssGradeDescription"].ToString() != equalEqualEqualGrade)
                                {
                                    // Not the same grade level across the whole year
                                    equalEqualEqual = false;
                                }
                            }

                            // Check to see if all status start days and end days are within the same year
                            if (isWithinSchoolYear == true)
                            {
                                // A start or end day earlier than the student's first day in this
                                // school clears isWithinSchoolYear; an end day still at 0 does the
                                // same whenever that first day is positive.
                                if (statusStartDay < stuFirstDayHr_inMySchool
                                || statusEndDay < stuFirstDayHr_inMySchool)
                                {
                                    isWithinSchoolYear = false;
                                }
                            }


                            if (stu_daysAttend != My_atol(thisStuMarss[membership_day]["DaysAttended"].ToString()))
                            {
                                float tenthHourAttend = (float)(float)Convert.ToDecimal(thisStuMarss[membership_day]["DaysAttended"]) / (float)10.0;
                                DataRow newrow = statusUpdatedDT.NewRow();
                                newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                    " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                    " - Attendance Days changed to : " + tenthHourAttend.ToString("N1");
                                statusUpdatedDT.Rows.Add(newrow);
                                changeCount++;
                            }

                            if (stu_daysMember != My_atol(thisStuMarss[membership_day]["MembershipDays"].ToString()))
                            {
                                DataRow newrow = statusUpdatedDT.NewRow();
                                newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                    " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                    " - Membership Days changed to : " + thisStuMarss[membership_day]["MembershipDays"].ToString();
                                statusUpdatedDT.Rows.Add(newrow);
                                changeCount++;
                            }
                        }// end excepted
                        else
                        {
                            // A non-member exception on a regular record also blocks the
                            // whole-span comparison.
                            isAllGoodData = false;
                        }// end inExeccepted sink
                    }
                }

                // With only regular records, a single grade and every day inside the year, the
                // per-record sums should equal one total from the student's first day to the last
                // school day. The doubles are compared exactly, and a mismatch is only reported,
                // never corrected.
                if (numberOfStatusChanges > 0
                    && isAllGoodData == true
                    && equalEqualEqual == true
                    && isWithinSchoolYear == true)
                {
                    // Uses the yearOrig value left by the last record in the loop.
                    DataTable dt_finalForm = TotalStuAttend(yearOrig, stuRef, stuFirstDayHr_inMySchool, lastSchoolDayNumber, allSpecialDays);
                    double calcHrsPres = (double)Convert.ToDouble(dt_finalForm.Rows[0]["PresT"]);
                    double calcHrsAbs = (double)Convert.ToDouble(dt_finalForm.Rows[0]["AbsT"]);

                    if ((calcHrsPres + calcHrsAbs) != total_member_hours)
                    {
                        DataRow newrow = compareErrorDT.NewRow();
                        newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                            " - Attendance and Membership were calculated, but Status dates didn't match attendance record.";
                        compareErrorDT.Rows.Add(newrow);
                    }
                }


                // Every Marss row of the student is rewritten with its current in-memory values,
                // changed or not. Each statement matches on StuRefNum and SequenceID, and all of
                // them go to RunNonQueryTransaction as one batch.
                if (statusUpdateFlag == true)
                {
                    string sql_output = "";

                    for (int up1 = 0; up1 < numberOfStatusChanges; up1++)
                    {
                        sql_output = sql_output + "UPDATE " + marssTablename +
                            " SET  MembershipDays = " + thisStuMarss[up1]["MembershipDays"].ToString() +
                            ", DaysAttended = " + thisStuMarss[up1]["DaysAttended"].ToString() +
                            ", StatusEndDate = " + thisStuMarss[up1]["StatusEndDate"].ToString() +
                            ", StatusEndCode = " + thisStuMarss[up1]["StatusEndCode"].ToString() +
                            " WHERE StuRefNum = " + stuRef +
                            " AND SequenceID = " + thisStuMarss[up1]["SequenceID"].ToString() + ";";
                    }
                    if (sql_output.Length > 0)
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(sql_output);
                    }
                }

            } // end each student loop


            // Each repeater is bound even when its table is empty, which renders only its header
            // and footer.
            rpt_status_updated.DataSource = statusUpdatedDT;
            rpt_status_updated.DataBind();
            if (statusUpdatedDT.Rows.Count > 0)
            {
                lbl_status_updated.Visible = true;
                lbl_status_updated.Text = " MARSS ATTENDANCE RECORD UPDATED ";
            }

            rpt_non_member.DataSource = nonmemberDT;
            rpt_non_member.DataBind();
            if (nonmemberDT.Rows.Count > 0)
            {
                lbl_non_member.Visible = true;
                lbl_non_member.Text = " Attendance record indicates Non-member for some days in range";
            }

            rpt_compare_error.DataSource = compareErrorDT;
            rpt_compare_error.DataBind();
            if (compareErrorDT.Rows.Count > 0)
            {
                lbl_compare_error.Visible = true;
                lbl_compare_error.Text = " Attendance and Membership were calculated, but Status dates didn't match attendance record. ";
            }
            // Reports the number of messages added to statusUpdatedDT, not a count of distinct
            // students.
            lbl_change_count.Text = "There were " + changeCount + " student records changed. ";
            lbl_change_count.Visible = true;

            btn_print.Enabled = true;

        } // end calculate
        // Refreshes the partial-page region so the labels and repeaters set during this postback
        // reach the browser.
        update_panel_student.Update();
    }


    /// <summary>
    /// Recomputes hours only for summer Marss records: those ending before the first school day or
    /// starting after the last, for students flagged IncludeInAttendanceSummer. Only 999 records
    /// with MinutesPerDay above 0 are computed, using totals from TotalStuAttend_SummerSchool. Only
    /// MembershipDays and DaysAttended are written back. End dates and end codes keep their stored
    /// values, and no whole-span comparison is made.
    /// </summary>
    protected void CalculateSummerSchoolAttendance()
    {
        string stuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string sysSchoolDataTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string MarssGradeLevelsTablename = "static_marssgradelevels";
        string marssTablename = SqlTableDefinitions.GetAYearTablename("Marss");
        // Special Variables
        DataTable marssStatusDT = new DataTable();
        DataTable statusUpdatedDT = new DataTable();
        DataTable nonmemberDT = new DataTable();
        DataTable compareErrorDT = new DataTable();
        DataColumn MSG_DESC = new DataColumn();

        // A column to track all errors found while outputting the file.
        MSG_DESC = new DataColumn();
        MSG_DESC.DataType = System.Type.GetType("System.String");
        MSG_DESC.ColumnName = "MSG_DESC";
        marssStatusDT.Columns.Add(MSG_DESC);

        // The same cloned one-column message tables as the regular path.
        statusUpdatedDT = marssStatusDT.Clone();
        nonmemberDT = marssStatusDT.Clone();
        compareErrorDT = marssStatusDT.Clone();

        string admin_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        string PrepareEOYquery = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + admin_tablename + " WHERE FirstSchoolDayNumber <> 0 AND LastSchoolDayNumber <> 0;";
        DataTable csdDataTable = TelmeLio.DataAccess.RunSqlQuerywithDataTable(PrepareEOYquery);

        // The same guard as the regular path: without school-year bounds, nothing is calculated
        // and only the error labels are shown.
        if (csdDataTable.Rows.Count == 0)
        {
            lbl_eoy_error.Visible = true;
            lbl_eoy_error.Text = " Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days. " +
                                 "These Errors MUST be fixed before a data file may be created.";
            lbl_error.Visible = true;
            lbl_error.Text = " START AND END OF YEAR MUST BE SET. UNABLE TO REPORT";
            update_panel_student.Update();
            return;
        }

        int firstSchoolDayNumber = Convert.ToInt32(csdDataTable.Rows[0]["FirstSchoolDayNumber"]);
        int lastSchoolDayNumber = Convert.ToInt32(csdDataTable.Rows[0]["LastSchoolDayNumber"]);

        // WHERE NOT BETWEEN DayNumber >= FirstSchoolDayNumber AND DayNumber <= LastSchoolDayNumber
        string whereDate = "WHERE (DayNumber < " + firstSchoolDayNumber + " OR DayNumber > " + lastSchoolDayNumber + ") ";

        string nameTablename = SqlTableDefinitions.GetAYearTablename("DayNames");

        DataTable daynamesDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable("" +
                                                    "SELECT DayNumber, AttCode, DayDate FROM " +
                                                    nameTablename + " " + whereDate +
                                                    "ORDER BY DayNumber ASC;");
        string local_district_number = Specs.Lic_Specs.CurrentBuildingSpecs().lic_Number;
        int changeCount = 0;

        lbl_error.Visible = false;
        lbl_compare_error.Visible = false;
        lbl_eoy_error.Visible = false;
        lbl_grade_error.Visible = false;
        // Marks the results as coming from the summer calculation; the regular path blanks and
        // hides this label.
        lbl_calc_type.Text = "Summer School records only";
        lbl_calc_type.Visible = true;
        /* CALCULATE Only */
        {
            // A record qualifies when it ends before the first school day or starts after the
            // last. An unterminated record with end day 0 passes the first test whenever the first
            // school day is positive.
            string marks_query = "SELECT m.StuRefNum " +
                                       ", m.SequenceID " +
                                       ", m.PercentEnrolled " +
                                       ", m.MinutesPerDay " +
                                       ", m.MembershipDays " +
                                       ", m.DaysAttended " +
                                       ", m.StatusStartDate " +
                                       ", m.StatusEndDate " +
                                       ", m.StateAidCategory " +
                                       ", m.StatusEndCode " +
                                       ", m.IsHomeBound " +
                                       ", m.Grade " +
                                       ", mgl.MarssGradeDescription " +
                                       ", sc.KindergartenIndicator " +
                                       ", sc.SchoolGradeData05 AS SchoolDayLength " +
                                       ", s.LastName " +
                                       ", s.FirstName " +
                                  "FROM " + marssTablename + " m " +
                                       "LEFT JOIN " + stuTableName + " s ON s.StuRefNum = m.StuRefNum " +
                                       "LEFT JOIN " + sysSchoolDataTableName + " sc ON m.Grade = sc.LineNumber  " +
                                       "LEFT JOIN " + MarssGradeLevelsTablename + " mgl ON m.Grade = mgl.MarssGradeType  " +
                                  "WHERE s.IsIncludeInStateReporting = 1 " +
                                       " AND s.IncludeInAttendanceSummer = 1 " +
                                       "AND m.DbBuildingNumber = " + local_district_number + " " +
                                       "AND (m.StatusEndDate < " + firstSchoolDayNumber + " OR m.StatusStartDate > " + lastSchoolDayNumber + ") " +
                                       "AND s.Grade != 98 ORDER BY StuRefNum, SequenceID;";


            DataTable dt_marships = TelmeLio.DataAccess.RunSqlQuerywithDataTable(marks_query);

            // One row per summer-flagged student under the same filters as the Marss query; GROUP
            // BY collapses the student's several records into one.
            DataTable dt_student = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT m.StuRefNum " +
                "			, s.StudentID " +
                "			, m.DbBuildingNumber " +
                "			, s.Grade AS stuGrade " +
                "			, s.LastName " +
                "			, s.FirstName " +
                "			, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup " +
                "		FROM " + marssTablename + " m " +
                "		LEFT JOIN " + stuTableName + " s ON s.StuRefNum = m.StuRefNum " +
                "		WHERE s.IsIncludeInStateReporting = 1 " +
                "		AND s.IncludeInAttendanceSummer = 1 " +
                "		AND m.DbBuildingNumber = " + local_district_number + " " +
                "		AND s.Grade != 98 " +
                "		AND (m.StatusEndDate < " + firstSchoolDayNumber + " OR m.StatusStartDate > " + lastSchoolDayNumber + ") " +
                "		GROUP BY s.StuRefNum;");

            // The special-attendance calendars are loaded once and shared by every summer total in
            // the loop.
            DataTable[] allSpecialDays = RalraTo.Attendance.InMemInit_ReadAllSpecialAtt();
            for (int i = 0; i < dt_student.Rows.Count; i++)
            {
                string stuRef = dt_student.Rows[i]["StuRefNum"].ToString();
                string StudentLastName = dt_student.Rows[i]["LastName"].ToString();
                string StudentFirstName = dt_student.Rows[i]["FirstName"].ToString();
                string StudentID = dt_student.Rows[i]["StudentID"].ToString();
                int stuBldg = Convert.ToInt32(dt_student.Rows[i]["DbBuildingNumber"]);
                short row_slg = Convert.ToInt16(dt_student.Rows[i]["stuGrade"]);
                short row_kgroup = Convert.ToInt16(dt_student.Rows[i]["KindergartenGroup"]);

                string filter_marks_by_stu = " StuRefNum = " + stuRef;
                DataRow[] thisStuMarss = dt_marships.Select(filter_marks_by_stu);
                int numberOfStatusChanges = thisStuMarss.Length;

                // Set only when a 999 record is computed; until then nothing is written for this
                // student.
                bool statusUpdateFlag = false;

                /*
                 * Calculate membership for student status records that have not been changed yet
                 * and are enrolled. 
                 */
                int membership_day = 0;
                bool yearOrig = false;

                for (; membership_day < numberOfStatusChanges; membership_day++) // may have different membership grades
                {
                    // A null or non-numeric MinutesPerDay gives 0 and skips the record. Unlike the
                    // regular path, there is no fallback to the grade's default day length.
                    int minute_member = My_atol(thisStuMarss[membership_day]["MinutesPerDay"].ToString());
                    // Only 999 records are computed here; 998 and every other value are left as
                    // stored and written back unchanged if another record sets the flag.
                    if (thisStuMarss[membership_day]["PercentEnrolled"].ToString() == "999")
                    {
                        if (minute_member > 0)
                        {

                            int statusStartDay = My_atol(thisStuMarss[membership_day]["StatusStartDate"].ToString());
                            int statusEndDay = My_atol(thisStuMarss[membership_day]["StatusEndDate"].ToString());
                            yearOrig = (thisStuMarss[membership_day]["KindergartenIndicator"].ToString() == "A" ? true : false);
                            // Totals use the record's stored start and end days, since this path
                            // does not recalculate end dates.
                            DataTable dt_finalForm = TotalStuAttend_SummerSchool(yearOrig, stuRef, statusStartDay, statusEndDay, allSpecialDays);
                            bool excepted = false;

                            // student has non-member days
                            if (dt_finalForm.Rows[0]["NonmT"].ToString() != "0")
                            {
                                DataRow newrow = nonmemberDT.NewRow();
                                newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                    " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                      " - Attendance record indicates Nonmember for some days in range.";
                                nonmemberDT.Rows.Add(newrow);
                                excepted = true;
                            }// end non mem days study

                            if (excepted == false && minute_member > 0)
                            {
                                int stu_daysAttend = My_atol(thisStuMarss[membership_day]["DaysAttended"].ToString());
                                int stu_daysMember = My_atol(thisStuMarss[membership_day]["MembershipDays"].ToString());

                                double calcHrsPres = (double)Convert.ToDouble(dt_finalForm.Rows[0]["PresT"]);
                                double calcHrsAbs = (double)Convert.ToDouble(dt_finalForm.Rows[0]["AbsT"]);
                                // Same rounding as the regular 998/999 branch. Example: PresT 20,
                                // AbsT 1 and 300 minutes give 21*300/60 = 105 membership hours and
                                // 100.0 attended hours, stored as DaysAttended 1000.
                                double memberHours = (double)Math.Round((calcHrsPres + calcHrsAbs) * minute_member / 60.0d, 0, MidpointRounding.AwayFromZero);
                                double attendHours = (double)Math.Round(calcHrsPres * minute_member / 60.0d, 1, MidpointRounding.AwayFromZero);
                                if (attendHours > memberHours)
                                {
                                    attendHours = memberHours;
                                }
                                thisStuMarss[membership_day]["MembershipDays"] = memberHours;
                                // Home-bound records get 0. No category-24 override applies on
                                // this path.
                                thisStuMarss[membership_day]["DaysAttended"] = Convert.ToBoolean(thisStuMarss[membership_day]["IsHomeBound"]) == false ? (short)(10.0d * attendHours) : (short)0;

                                // Set once the hours are computed, so every Marss row of this
                                // student is written back even if no value differs.
                                statusUpdateFlag = true;

                                if (stu_daysAttend != My_atol(thisStuMarss[membership_day]["DaysAttended"].ToString()))
                                {
                                    float tenthHourAttend = (float)(float)Convert.ToDecimal(thisStuMarss[membership_day]["DaysAttended"]) / (float)10.0;
                                    DataRow newrow = statusUpdatedDT.NewRow();
                                    newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                        " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                        " - Attendance Hours changed to : " + tenthHourAttend.ToString("N1");
                                    statusUpdatedDT.Rows.Add(newrow);
                                    changeCount++;
                                }

                                if (stu_daysMember != My_atol(thisStuMarss[membership_day]["MembershipDays"].ToString()))
                                {
                                    DataRow newrow = statusUpdatedDT.NewRow();
                                    newrow["MSG_DESC"] = "Student: " + StudentLastName + ", " + StudentFirstName + "  StudentID: " + StudentID +
                                        " SequenceID: " + thisStuMarss[membership_day]["SequenceID"].ToString() +
                                        " - Membership Hours changed to : " + thisStuMarss[membership_day]["MembershipDays"].ToString();
                                    statusUpdatedDT.Rows.Add(newrow);
                                    changeCount++;
                                }
                            }
                        }// end not 0 min of membership time
                    }// end if 999
                }
                // Only MembershipDays and DaysAttended are written on this path, one statement per
                // SequenceID, sent as a single batch.
                if (statusUpdateFlag == true)
                {
                    string sql_output = "";

                    for (int up1 = 0; up1 < numberOfStatusChanges; up1++)
                    {
                        sql_output = sql_output + "UPDATE " + marssTablename +
                            " SET  MembershipDays = " + thisStuMarss[up1]["MembershipDays"].ToString() +
                            ", DaysAttended = " + thisStuMarss[up1]["DaysAttended"].ToString() +
                            " WHERE StuRefNum = " + stuRef +
                            " AND SequenceID = " + thisStuMarss[up1]["SequenceID"].ToString() + ";";
                    }
                    if (sql_output.Length > 0)
                    {
                        TelmeLio.DataAccess.RunNonQueryTransaction(sql_output);
                    }
                }

            } // end each student loop


            rpt_status_updated.DataSource = statusUpdatedDT;
            rpt_status_updated.DataBind();
            if (statusUpdatedDT.Rows.Count > 0)
            {
                lbl_status_updated.Visible = true;
                lbl_status_updated.Text = " MARSS ATTENDANCE RECORD UPDATED ";
            }

            rpt_non_member.DataSource = nonmemberDT;
            rpt_non_member.DataBind();
            if (nonmemberDT.Rows.Count > 0)
            {
                lbl_non_member.Visible = true;
                lbl_non_member.Text = " Attendance record indicates Non-member for some days in range";
            }

            // compareErrorDT gets no rows on this path, so binding it renders an empty list and
            // its label stays hidden.
            rpt_compare_error.DataSource = compareErrorDT;
            rpt_compare_error.DataBind();
            if (compareErrorDT.Rows.Count > 0)
            {
                lbl_compare_error.Visible = true;
                lbl_compare_error.Text = " Attendance and Membership were calculated, but Status dates didn't match attendance record. ";
            }
            // Counts the messages added during the summer run.
            lbl_change_count.Text = "There were " + changeCount + " student records changed. ";
            lbl_change_count.Visible = true;

            btn_print.Enabled = true;

        } // end calculate
        // Sends the updated labels and repeaters of this postback back to the browser.
        update_panel_student.Update();
    }



    /// <summary>
    /// Runs for each repeater item as it binds. Items holds only the data items, and the footer
    /// binds after all of them, so a count below 1 at the footer means the repeater received no
    /// rows and its lbl_no_data is shown.
    /// </summary>
    protected void rpt_main_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;
        // Check Count and set visiblity
        if (rpt.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data");
            lbl_no_data.Visible = true;
        }
    }

    protected void rbl_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
