/*
 * Records an absence-reason code on period attendance rows for one student, a grade range, an
 * activity group, a course and section set, or a list of students over a list of days; the
 * selected flag picks which. For each targeted student and day, it first makes sure an attendance
 * row exists, inserting a bare one right away if needed. It then builds UPDATE text that sets
 * either one period's reason column or, for "All", the columns from period 0 up to the school's
 * period count. For the group and list selections, the statements are concatenated and sent in a
 * single transaction call at the end. After that, each affected student and day is passed to
 * RalraTo.Attendance.UpdateAMPM.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using BririVio;
using sssCommon = GalmeNia.Common_thread_safe;
using RalraTo;
using System.Web.Services;
using System.Configuration.Provider;

public partial class edit_period_attendance : System.Web.UI.Page
{
    #region webmethods
    /// <summary>
    /// Static page method that client script can call, with session access enabled. selected picks
    /// the branch: "S" or "D" for one student, "G" for a grade range, "A" for an activity, "C" for
    /// courses and sections, and "M" for a student list crossed with a day list. Any other value
    /// builds no SQL and returns without touching the database. period is expected to be a single
    /// digit "0" to "9" or the word "All". daynumber, StuRefNum, reason_value and the id parameters
    /// are concatenated into SQL without quotes, so they must already be numeric SQL text.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static void SaveReasonValue(string selected, string grade_from, string grade_to, string daynumber, string student_id, string activity_sequence_id, int school_periods, int school_specs_year, string period, string reason_value, string StuRefNum, string login_username, string course_numbers, string course_sections)
    {
        // Table names are resolved per school year and/or building; the attendance table depends
        // on both, so reads and writes go to the current year-and-building table.
        string period_attend_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string students_table = SqlTableDefinitions.GetAYearTablename("Students");
        string activity_table = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string grades_table = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string day_name_table = SqlTableDefinitions.GetAYearTablename("DayNames");
        // Client number handed to every UpdateAMPM call made after the updates run.
        int clientnum = Lic_Specs.GetClientNumAsLong();
        // login_username is the only value written inside quotes in the SQL below. It goes through
        // StringCleaner once here, and that result is used in every insert and update and is also
        // passed to UpdateAMPM.
        login_username = sssCommon.StringCleaner(login_username);

        // Collects the students, and for "M" also the days, that passed the membership check and
        // got processed, so the AMPM pass at the end walks only those. In the single-student
        // branch it stays empty because that pass uses StuRefNum directly.
        DataTable dt = new DataTable();
        // Accumulates all SQL text; an empty string at the end means no statement was built.
        string command = "";
        if(selected == "S" || selected == "D")
        {
            #region selected student
            // The existing-row lookup takes student_id, while the insert and update below key on
            // StuRefNum, so both parameters must refer to the same student. A row is inserted only
            // when the lookup returns none, so a repeat call for the same day goes straight to the
            // update.
            if(checkStudentsByDayforRows(daynumber, student_id).Rows.Count == 0)
            {
                // Runs immediately, on its own and before the update, so the UPDATE built below
                // has a row to match. GeneralComment starts as NULL and the audit fields are
                // filled.
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + period_attend_table
                    + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) "
                    + "VALUES (" + daynumber + ", " + StuRefNum + ", NULL, '" + login_username + "', NOW());");
            }
            if(period != null)
            {
                // One character means a single period digit and three characters means "All"; any
                // other length matches no case.
                switch(period.Length)
                {
                    case 1:
                        // Each digit maps to its two-digit column, e.g. period "4" sets
                        // Per04Reason; a single non-digit character matches no branch. Only the
                        // SET part is built here, and the audit fields and WHERE clause are
                        // appended after the switch.
                        if(period[0] == '0') { command = "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value + " "; }
                        else if(period[0] == '1') { command = "UPDATE " + period_attend_table + " SET Per01Reason = " + reason_value + " "; }
                        else if(period[0] == '2') { command = "UPDATE " + period_attend_table + " SET Per02Reason = " + reason_value + " "; }
                        else if(period[0] == '3') { command = "UPDATE " + period_attend_table + " SET Per03Reason = " + reason_value + " "; }
                        else if(period[0] == '4') { command = "UPDATE " + period_attend_table + " SET Per04Reason = " + reason_value + " "; }
                        else if(period[0] == '5') { command = "UPDATE " + period_attend_table + " SET Per05Reason = " + reason_value + " "; }
                        else if(period[0] == '6') { command = "UPDATE " + period_attend_table + " SET Per06Reason = " + reason_value + " "; }
                        else if(period[0] == '7') { command = "UPDATE " + period_attend_table + " SET Per07Reason = " + reason_value + " "; }
                        else if(period[0] == '8') { command = "UPDATE " + period_attend_table + " SET Per08Reason = " + reason_value + " "; }
                        else if(period[0] == '9') { command = "UPDATE " + period_attend_table + " SET Per09Reason = " + reason_value + " "; }
                        break;
                    case 3:
                        // Per00Reason is always set, then each further column is added while
                        // school_periods reaches its number. Example: school_periods = 3 gives
                        // Per00 through Per03, four columns; 0 gives Per00 only; any value above 9
                        // still stops at Per09.
                        if(period == "All") { command = "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value;
                            if(school_periods >= 1) { command = command + ", Per01Reason = " + reason_value; }
                            if(school_periods >= 2) { command = command + ", Per02Reason = " + reason_value; }
                            if(school_periods >= 3) { command = command + ", Per03Reason = " + reason_value; }
                            if(school_periods >= 4) { command = command + ", Per04Reason = " + reason_value; }
                            if(school_periods >= 5) { command = command + ", Per05Reason = " + reason_value; }
                            if(school_periods >= 6) { command = command + ", Per06Reason = " + reason_value; }
                            if(school_periods >= 7) { command = command + ", Per07Reason = " + reason_value; }
                            if(school_periods >= 8) { command = command + ", Per08Reason = " + reason_value; }
                            if(school_periods >= 9) { command = command + ", Per09Reason = " + reason_value; }
                        }
                        break;
                }
            }
            // Closes the single statement with the audit fields and limits it to this student's
            // row for this day. The leading comma relies on a SET clause having been built in the
            // switch above.
            command = command + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
            #endregion selected student
        }
        else if(selected == "G")
        {
            string selected_grades = "";
            #region selected grades
            // A grade value starting with K carries a kindergarten group in its second character,
            // read by Substring(1, 1), e.g. "K2" gives group "2". This branch handles a range
            // whose both ends are kindergarten groups.
            if(grade_from.Contains('K') && grade_to.Contains('K'))
            {
                //searching K to K
                string kfrom = grade_from.Substring(1, 1);
                string kto = grade_to.Substring(1, 1);
                // A nonzero start with an end group of 0 selects group 0 plus the start group
                // through 6, all in grade 0; e.g. "K3" to "K0" selects groups 0, 3, 4, 5 and 6.
                if(kfrom != "0" && kto == "0")
                {
                    selected_grades = "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN " + kfrom + " AND 6) AND Grade = 0 ";
                }
                else
                {

                    // Otherwise the group range is inclusive as given, e.g. "K1" to "K4" selects
                    // groups 1 through 4 in grade 0.
                    selected_grades = "AND KindergartenGroup BETWEEN " + kfrom + " AND " + kto + " AND Grade = 0 ";
                }
            }
            else if(grade_from.Contains('K') && !grade_to.Contains('K'))
            {
                //Grade 0 and Grade 1 may be in the same class
                string kf = grade_from.Substring(1, 1);
                // Range starting in kindergarten and ending at a numbered grade. A nonzero start
                // group selects that group through 6 and group 0, all in grade 0, plus grades 1
                // through grade_to; e.g. "K2" to "3" gives groups 0 and 2 to 6 plus grades 1, 2
                // and 3.
                if(kf != "0")
                {
                    selected_grades = "AND (((KindergartenGroup BETWEEN " + kf + " AND 6 AND Grade = 0) OR (KindergartenGroup = 0 AND Grade = 0)) OR (Grade BETWEEN 1 AND " + grade_to + ")) ";
                }
                else
                {
                    // A start of "K0" selects only group 0 of grade 0 plus grades 1 through
                    // grade_to.
                    selected_grades = "AND ((KindergartenGroup = " + kf + " AND Grade = 0) OR (Grade BETWEEN 1 AND " + grade_to + ")) ";
                }
            }
            else
            {
                // Any range whose start has no K lands here as an inclusive grade range, e.g. "2"
                // to "5" selects grades 2, 3, 4 and 5.
                selected_grades = "AND Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
            }
            #endregion selected grades
            // Candidates are limited to the current building and to students with
            // IncludeInAttendance = 1, then narrowed by the grade clause built above; DISTINCT
            // keeps one row per StuRefNum and StudentID pair.
            DataTable dt_student_refnums = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID FROM " + students_table + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND IncludeInAttendance = 1 " + selected_grades + ";");
            // DataTable.Clone copies only the column layout, so dt starts empty and receives just
            // the students processed in the loop.
            dt = dt_student_refnums.Clone();
            for(int i = 0; i < dt_student_refnums.Rows.Count; i++)
            {
                long student_refnum = Convert.ToInt64(dt_student_refnums.Rows[i]["StuRefNum"]);
                long studentid = Convert.ToInt64(dt_student_refnums.Rows[i]["StudentID"]);
                // A student not belonging to this day is skipped completely: no insert, no
                // statement and no entry in dt.
                if(StudentISMemberOfDay(studentid.ToString(), daynumber))
                {
                    DataTable hasrows1 = checkStudentsByDayforRows(daynumber, studentid.ToString());
                    DataRow dr1 = dt.NewRow();

                    if(hasrows1.Rows.Count == 0)
                    {
                        // Inserted at once for each student, before the batched updates run, so
                        // every UPDATE in the batch finds its row.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + period_attend_table
                                + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) "
                                + "VALUES (" + daynumber + ", " + student_refnum.ToString() + ", NULL, '" + login_username + "', NOW());");
                    }
                    if(period != null)
                    {
                        switch(period.Length)
                        {
                            case 1:
                                // Unlike the single-student branch, each student gets a complete
                                // statement ending in ';' that is appended to command; e.g. three
                                // member students produce three UPDATEs that run together at the
                                // end.
                                if(period[0] == '0') { command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '1') { command = command + "UPDATE " + period_attend_table + " SET Per01Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '2') { command = command + "UPDATE " + period_attend_table + " SET Per02Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '3') { command = command + "UPDATE " + period_attend_table + " SET Per03Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '4') { command = command + "UPDATE " + period_attend_table + " SET Per04Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '5') { command = command + "UPDATE " + period_attend_table + " SET Per05Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '6') { command = command + "UPDATE " + period_attend_table + " SET Per06Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '7') { command = command + "UPDATE " + period_attend_table + " SET Per07Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '8') { command = command + "UPDATE " + period_attend_table + " SET Per08Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '9') { command = command + "UPDATE " + period_attend_table + " SET Per09Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                break;
                            case 3:
                                if(period == "All")
                                {
                                    // Same column rule as the single-student "All" case, but the
                                    // statement is closed with its own WHERE clause for this
                                    // student.
                                    command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value;
                                    if(school_periods >= 1) { command = command + ", Per01Reason = " + reason_value; }
                                    if(school_periods >= 2) { command = command + ", Per02Reason = " + reason_value; }
                                    if(school_periods >= 3) { command = command + ", Per03Reason = " + reason_value; }
                                    if(school_periods >= 4) { command = command + ", Per04Reason = " + reason_value; }
                                    if(school_periods >= 5) { command = command + ", Per05Reason = " + reason_value; }
                                    if(school_periods >= 6) { command = command + ", Per06Reason = " + reason_value; }
                                    if(school_periods >= 7) { command = command + ", Per07Reason = " + reason_value; }
                                    if(school_periods >= 8) { command = command + ", Per08Reason = " + reason_value; }
                                    if(school_periods >= 9) { command = command + ", Per09Reason = " + reason_value; }
                                    command = command + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";";
                                }
                                break;
                        }
                    }

                    // The student is recorded whether or not the period matched a case, so the
                    // AMPM pass covers each member of the day.
                    dr1["StuRefNum"] = student_refnum;
                    dr1["StudentID"] = studentid;
                    dt.Rows.Add(dr1);
                }
            }
        }
        else if(selected == "A")
        {
            #region selected student activities (all)
            // Selects students of the current building who are included in attendance, are not in
            // Grade 98, and have an activity row for school_specs_year with the given
            // ActivityCodeSequenceID. DISTINCT collapses a student who appears in several matching
            // activity rows.
            DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + students_table + " s JOIN " + activity_table + " act ON s.StuRefNum = act.StuRefNum WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 AND act.Year = " + school_specs_year.ToString() + " AND act.ActivityCodeSequenceID = " + activity_sequence_id + ";");
            // Empty copy of the two-column layout, filled only with students who belong to the
            // day.
            dt = dt1.Clone();
            for(int i = 0; i < dt1.Rows.Count; i++)
            {
                long student_refnum = Convert.ToInt64(dt1.Rows[i]["StuRefNum"]);
                long studentid = Convert.ToInt64(dt1.Rows[i]["StudentID"]);
                // Same day-membership gate as the grade branch, so non-members get neither an
                // insert nor an update.
                if(StudentISMemberOfDay(studentid.ToString(), daynumber))
                {
                    DataTable hasrows1 = checkStudentsByDayforRows(daynumber, studentid.ToString());
                    DataRow dr1 = dt.NewRow();

                    if(hasrows1.Rows.Count == 0)
                    {
                        // Immediate insert of a bare row, so the batched UPDATE for this student
                        // has something to change.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + period_attend_table
                                + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) "
                                + "VALUES (" + daynumber + ", " + student_refnum.ToString() + ", NULL, '" + login_username + "', NOW());");
                    }
                    if(period != null)
                    {
                        switch(period.Length)
                        {
                            case 1:
                                // Every statement in this branch is keyed by the student's
                                // StuRefNum and the single daynumber shared by the whole
                                // selection.
                                if(period[0] == '0') { command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '1') { command = command + "UPDATE " + period_attend_table + " SET Per01Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '2') { command = command + "UPDATE " + period_attend_table + " SET Per02Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '3') { command = command + "UPDATE " + period_attend_table + " SET Per03Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '4') { command = command + "UPDATE " + period_attend_table + " SET Per04Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '5') { command = command + "UPDATE " + period_attend_table + " SET Per05Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '6') { command = command + "UPDATE " + period_attend_table + " SET Per06Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '7') { command = command + "UPDATE " + period_attend_table + " SET Per07Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '8') { command = command + "UPDATE " + period_attend_table + " SET Per08Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '9') { command = command + "UPDATE " + period_attend_table + " SET Per09Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                break;
                            case 3:
                                if(period == "All")
                                {
                                    // Builds the per-student "All" statement: Per00Reason always,
                                    // then the higher columns up to school_periods, closed with
                                    // this student's WHERE clause.
                                    command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value;
                                    if(school_periods >= 1) { command = command + ", Per01Reason = " + reason_value; }
                                    if(school_periods >= 2) { command = command + ", Per02Reason = " + reason_value; }
                                    if(school_periods >= 3) { command = command + ", Per03Reason = " + reason_value; }
                                    if(school_periods >= 4) { command = command + ", Per04Reason = " + reason_value; }
                                    if(school_periods >= 5) { command = command + ", Per05Reason = " + reason_value; }
                                    if(school_periods >= 6) { command = command + ", Per06Reason = " + reason_value; }
                                    if(school_periods >= 7) { command = command + ", Per07Reason = " + reason_value; }
                                    if(school_periods >= 8) { command = command + ", Per08Reason = " + reason_value; }
                                    if(school_periods >= 9) { command = command + ", Per09Reason = " + reason_value; }
                                    command = command + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";";
                                }
                                break;
                        }
                    }

                    // Added after the statement is built; these rows drive the AMPM refresh once
                    // the batch has run.
                    dr1["StuRefNum"] = student_refnum;
                    dr1["StudentID"] = studentid;
                    dt.Rows.Add(dr1);
                }
            }
            #endregion selected student activities
        }
        else if(selected == "C")
        {
            #region selected by course and section
            string selectedstudents = "";
            // Both lists go inside IN (...) as given, so each must be comma-separated numeric
            // text. A single schedule row must match one listed course and one listed section;
            // e.g. courses "101,102" with sections "1,2" match a row for course 102, section 1.
            selectedstudents = "AND sg.Courses IN (" + course_numbers + ") AND sg.Sections IN (" + course_sections + ")";
            // Joins students to their schedule rows with the same building, attendance and Grade
            // 98 filters as the activity branch; DISTINCT collapses students with several matching
            // schedule rows.
            DataTable dt1 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + students_table + " s JOIN " + grades_table + " sg ON s.StuRefNum = sg.StuRefNum WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 " + selectedstudents + ";");
            dt = dt1.Clone();
            for(int i = 0; i < dt1.Rows.Count; i++)
            {
                long student_refnum = Convert.ToInt64(dt1.Rows[i]["StuRefNum"]);
                long studentid = Convert.ToInt64(dt1.Rows[i]["StudentID"]);
                // Only students belonging to the day get processed and recorded.
                if(StudentISMemberOfDay(studentid.ToString(), daynumber))
                {
                    DataTable hasrows1 = checkStudentsByDayforRows(daynumber, studentid.ToString());
                    DataRow dr1 = dt.NewRow();

                    if(hasrows1.Rows.Count == 0)
                    {
                        // Inserted immediately so the batched UPDATE has a row for this student
                        // and day.
                        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + period_attend_table
                                + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) "
                                + "VALUES (" + daynumber + ", " + student_refnum.ToString() + ", NULL, '" + login_username + "', NOW());");
                    }
                    if(period != null)
                    {
                        switch(period.Length)
                        {
                            case 1:
                                // Statements are appended per student into one batch, keyed by
                                // StuRefNum and the shared daynumber.
                                if(period[0] == '0') { command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '1') { command = command + "UPDATE " + period_attend_table + " SET Per01Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '2') { command = command + "UPDATE " + period_attend_table + " SET Per02Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '3') { command = command + "UPDATE " + period_attend_table + " SET Per03Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '4') { command = command + "UPDATE " + period_attend_table + " SET Per04Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '5') { command = command + "UPDATE " + period_attend_table + " SET Per05Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '6') { command = command + "UPDATE " + period_attend_table + " SET Per06Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '7') { command = command + "UPDATE " + period_attend_table + " SET Per07Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '8') { command = command + "UPDATE " + period_attend_table + " SET Per08Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                else if(period[0] == '9') { command = command + "UPDATE " + period_attend_table + " SET Per09Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";"; }
                                break;
                            case 3:
                                if(period == "All")
                                {
                                    // "All" sets Per00Reason plus each column up to school_periods
                                    // for this student.
                                    command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value;
                                    if(school_periods >= 1) { command = command + ", Per01Reason = " + reason_value; }
                                    if(school_periods >= 2) { command = command + ", Per02Reason = " + reason_value; }
                                    if(school_periods >= 3) { command = command + ", Per03Reason = " + reason_value; }
                                    if(school_periods >= 4) { command = command + ", Per04Reason = " + reason_value; }
                                    if(school_periods >= 5) { command = command + ", Per05Reason = " + reason_value; }
                                    if(school_periods >= 6) { command = command + ", Per06Reason = " + reason_value; }
                                    if(school_periods >= 7) { command = command + ", Per07Reason = " + reason_value; }
                                    if(school_periods >= 8) { command = command + ", Per08Reason = " + reason_value; }
                                    if(school_periods >= 9) { command = command + ", Per09Reason = " + reason_value; }
                                    command = command + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynumber + ";";
                                }
                                break;
                        }
                    }
                    // Records the processed student for the AMPM pass after the batch runs.
                    dr1["StuRefNum"] = student_refnum;
                    dr1["StudentID"] = studentid;
                    dt.Rows.Add(dr1);
                }
            }
            #endregion selected by course
        }
        else if(selected == "M")
        {
            // In this branch StuRefNum and daynumber hold comma-separated lists rather than single
            // values, and both are used inside IN clauses.
            string student_list = StuRefNum;
            string day_list = daynumber;
            // The constant DayNumber column is selected only so the layout cloned into dt has a
            // DayNumber column; each row added below fills it with the real day.
            DataTable temp_dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID , 0 AS DayNumber FROM " + students_table + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND IncludeInAttendance = 1 AND StuRefNum IN (" + student_list + ");");
            // Days are narrowed to those present in the day-name table, so list entries with no
            // row there are dropped.
            DataTable temp_dt_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DayNumber FROM " + day_name_table + " WHERE DayNumber IN (" + day_list + ");");
            // Empty three-column copy that collects each processed student and day pair.
            dt = temp_dt_students.Clone();

            for(int i = 0; i < temp_dt_students.Rows.Count; i++)
            {
                long student_refnum = Convert.ToInt64(temp_dt_students.Rows[i]["StuRefNum"]);
                long studentid = Convert.ToInt64(temp_dt_students.Rows[i]["StudentID"]);

                // Every student is paired with every day; e.g. 2 students and 3 days give up to 6
                // pairs, each checked for membership on its own.
                for(int j = 0; j < temp_dt_days.Rows.Count; j++)
                {
                    // From here on the loop's daynum is used everywhere in place of the daynumber
                    // parameter.
                    int daynum = Convert.ToInt32(temp_dt_days.Rows[j]["DayNumber"]);
                    if(StudentISMemberOfDay(studentid.ToString(), daynum.ToString()))
                    {
                        // The existing-row lookup uses the loop day, so each pair gets its own
                        // insert decision.
                        DataTable hasrows1 = checkStudentsByDayforRows(daynum.ToString(), studentid.ToString());
                        DataRow dr1 = dt.NewRow();

                        if(hasrows1.Rows.Count == 0)
                        {
                            // Immediate insert for this student and this loop day, run before the
                            // batched updates.
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + period_attend_table
                                    + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) "
                                    + "VALUES (" + daynum.ToString() + ", " + student_refnum.ToString() + ", NULL, '" + login_username + "', NOW());");
                        }
                        if(period != null)
                        {
                            switch(period.Length)
                            {
                                case 1:
                                    // Each statement is keyed by this student and this loop day,
                                    // so one call can update many days.
                                    if(period[0] == '0') { command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '1') { command = command + "UPDATE " + period_attend_table + " SET Per01Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '2') { command = command + "UPDATE " + period_attend_table + " SET Per02Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '3') { command = command + "UPDATE " + period_attend_table + " SET Per03Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '4') { command = command + "UPDATE " + period_attend_table + " SET Per04Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '5') { command = command + "UPDATE " + period_attend_table + " SET Per05Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '6') { command = command + "UPDATE " + period_attend_table + " SET Per06Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '7') { command = command + "UPDATE " + period_attend_table + " SET Per07Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '8') { command = command + "UPDATE " + period_attend_table + " SET Per08Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    else if(period[0] == '9') { command = command + "UPDATE " + period_attend_table + " SET Per09Reason = " + reason_value + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";"; }
                                    break;
                                case 3:
                                    if(period == "All")
                                    {
                                        // Builds the "All" statement for this pair, with columns
                                        // up to school_periods.
                                        command = command + "UPDATE " + period_attend_table + " SET Per00Reason = " + reason_value;
                                        if(school_periods >= 1) { command = command + ", Per01Reason = " + reason_value; }
                                        if(school_periods >= 2) { command = command + ", Per02Reason = " + reason_value; }
                                        if(school_periods >= 3) { command = command + ", Per03Reason = " + reason_value; }
                                        if(school_periods >= 4) { command = command + ", Per04Reason = " + reason_value; }
                                        if(school_periods >= 5) { command = command + ", Per05Reason = " + reason_value; }
                                        if(school_periods >= 6) { command = command + ", Per06Reason = " + reason_value; }
                                        if(school_periods >= 7) { command = command + ", Per07Reason = " + reason_value; }
                                        if(school_periods >= 8) { command = command + ", Per08Reason = " + reason_value; }
                                        if(school_periods >= 9) { command = command + ", Per09Reason = " + reason_value; }
                                        command = command + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + student_refnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    }
                                    break;
                            }
                        }

                        // The stored day lets the AMPM pass refresh each pair with its own day.
                        dr1["StuRefNum"] = student_refnum;
                        dr1["StudentID"] = studentid;
                        dr1["DayNumber"] = daynum;
                        dt.Rows.Add(dr1);
                    }
                }
            }
        }
        // If no statement text was built, e.g. for an unknown selected value or a group with no
        // members for the day, nothing runs and the AMPM step is skipped too.
        if(command != "")
        {
            // The accumulated text, possibly many ';'-separated UPDATEs, goes to a single
            // RunNonQueryTransaction call after all the inserts above have already run.
            TelmeLio.DataAccess.RunNonQueryTransaction(command);

            // The grade, activity and course branches share one daynumber, so each recorded
            // student is refreshed for that day, and membership is checked again before each
            // refresh.
            if(selected == "G" || selected == "A" || selected == "C")
            {
                for(int i = 0; i < dt.Rows.Count; i++)
                {
                    long student_refnum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    long studentid = Convert.ToInt64(dt.Rows[i]["StudentID"]);
                    if(StudentISMemberOfDay(studentid.ToString(), daynumber))
                    {
                        // The refresh for one student and day uses the row from
                        // getStudentForAMPMUpdate, along with the client number and the cleaned
                        // login name.
                        RalraTo.Attendance.UpdateAMPM(getStudentForAMPMUpdate(student_refnum.ToString(), daynumber), clientnum, login_username);
                    }
                }
            }
            else if(selected == "M")
            {
                // The list branch refreshes each recorded student with the day stored on that row.
                for(int i = 0; i < dt.Rows.Count; i++)
                {
                    long student_refnum = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    long studentid = Convert.ToInt64(dt.Rows[i]["StudentID"]);
                    int daynum = Convert.ToInt32(dt.Rows[i]["DayNumber"]);
                    if(StudentISMemberOfDay(studentid.ToString(), daynum.ToString()))
                    {
                        RalraTo.Attendance.UpdateAMPM(getStudentForAMPMUpdate(student_refnum.ToString(), daynum.ToString()), clientnum, login_username);
                    }
                }
            }
            else
            {
                // "S" and "D" refresh the single StuRefNum for daynumber without a membership
                // check.
                RalraTo.Attendance.UpdateAMPM(getStudentForAMPMUpdate(StuRefNum, daynumber), clientnum, login_username);
            }
        }
    }
    #endregion webmethods
    
}
