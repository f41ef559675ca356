/*
 * Saves teacher-entered attendance comments for one student, a grade range, an activity roster, a
 * set of course sections, or several students across several days, as a single web page method
 * called from client script. Raw request values are first narrowed by three private helpers:
 * number lists, quoted string lists and alphanumeric grade codes. The selected mode picks the
 * target students and the period code picks the comment column. UPDATE or upsert statements for
 * every matching student and day are appended into one string and sent as a single transaction at
 * the end. Only the single-student mode creates a missing attendance row; the bulk modes touch
 * students who already have a row for the day.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class edit_period_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Static page method with session enabled. The selected code picks the target set: S one
    /// student, G a grade range, A an activity roster, C course sections, M several students by
    /// several days, and D nothing. The period value chooses the column: "0" to "9" pick one
    /// PerNNComment, "All" covers several periods, and "99" writes GeneralComment. Any other
    /// selected or period value leaves the command empty, so no batch is sent. comments must not be
    /// null, because its Trim call throws before any other work happens.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void SaveComments(string selected, string grade_from, string grade_to, string daynumber, string student_id, string activity_sequence_id, int school_periods, int school_specs_year, string period, string comments, string StuRefNum, string login_username, string course_numbers, string course_sections)
    {
        #region Update Notes
        // A blank or whitespace-only comment becomes the bare word NULL, so each later SET clause
        // clears the column instead of storing an empty string.
        if (comments.Trim() == "")
        {
            comments = "NULL";
        }
        else
        {
            // A non-blank comment goes through StringCleaner and is wrapped in single quotes, so
            // every statement below can splice it in directly as a SQL string literal.
            comments = "'" + GalmeNia.Common_thread_safe.StringCleaner(comments) + "'";
        }

        // The cleaned username is always placed inside single quotes in the statements below, to
        // fill UpdateUsername.
        login_username = GalmeNia.Common_thread_safe.StringCleaner(login_username);

        // Each numeric input keeps only digits, commas, hyphens and spaces. daynumber and
        // StuRefNum may therefore be one number or a comma list, and mode M relies on them being
        // lists.
        daynumber = SqlNumberList(daynumber);
        StuRefNum = SqlNumberList(StuRefNum);
        activity_sequence_id = SqlNumberList(activity_sequence_id);
        // Grade codes keep only letters and digits, so "K-2" arrives at the G branch as "K2".
        grade_from = SqlAlphanumeric(grade_from);
        grade_to = SqlAlphanumeric(grade_to);
        // Course numbers and sections become quoted, comma-separated lists, ready to drop into the
        // IN (...) clauses of mode C.
        course_numbers = SqlQuotedList(course_numbers);
        course_sections = SqlQuotedList(course_sections);

        // Each physical table name comes from SqlTableDefinitions for a base name. The attendance
        // table uses a different helper from the students, schedule and day-name tables, and the
        // activity table uses a third one.
        string attendance_TableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string students_TableName = SqlTableDefinitions.GetAYearTablename("Students");
        string activities_Student_TableName = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string scheduleGrades_TableName = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string dayNames_TableName = SqlTableDefinitions.GetAYearTablename("DayNames");

        // The batch text is built up here and run once at the end. The single-period cases of mode
        // S assign to it, while the bulk modes append one statement per student (or per student
        // and day).
        string sqlcommand = "";
        switch (selected)
        {
            case "S":
                // Creates an attendance row for the day when the lookup returns no rows, so the
                // updates below have something to change. The lookup is passed student_id, but the
                // insert uses StuRefNum. The insert runs at once in its own transaction, so the
                // row remains even if the period is unrecognised and no batch follows.
                if (checkStudentsByDayforRows(daynumber, student_id).Rows.Count == 0)
                {
                    // mysql command to insert if attendance table does not have single student id record per specific day.
                    TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + attendance_TableName + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", NULL, '" + login_username + "', NOW());");
                }

                // Only mode S branches on period outside a per-student loop, so its statements are
                // built exactly once.
                switch (period)
                {
                    case "All":
                        // The two "All" branches treat columns differently. A real comment is
                        // written only to periods whose attendance code is nonzero, checked per
                        // period. NULL clears all ten comment columns unconditionally.
                        if (comments != "NULL")
                        {
                            // Ten separate statements are needed because each has its own
                            // PerNNAttendCode <> 0 condition. With codes 0 in period 3 and 2 in
                            // period 4, only Per04Comment changes. school_periods is not consulted
                            // here.
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per00AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per01Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per01AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per02Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per02AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per03Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per03AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per04Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per04AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per05Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per05AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per06Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per06AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per07Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per07AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per08Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per08AttendCode <> 0 AND DayNum = " + daynumber + ";";
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per09Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND Per09AttendCode <> 0 AND DayNum = " + daynumber + ";";
                        }
                        else
                        {
                            // Clearing ignores attendance codes and school_periods, and resets
                            // Per00 through Per09 in one statement.
                            sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + ", Per01Comment = " + comments + ", Per02Comment = " + comments + ", Per03Comment = " + comments + ", Per04Comment = " + comments + ", Per05Comment = " + comments + ", Per06Comment = " + comments + ", Per07Comment = " + comments + ", Per08Comment = " + comments + ", Per09Comment = " + comments + ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        }
                        break;
                    case "0":
                        // Single-period updates replace the command rather than append, since mode
                        // S yields at most one statement.
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "1":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per01Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "2":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per02Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "3":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per03Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "4":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per04Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "5":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per05Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "6":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per06Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "7":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per07Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "8":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per08Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    case "9":
                        sqlcommand = "UPDATE " + attendance_TableName + " SET Per09Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
                        break;
                    // Period "99" stores the general comment for the day. ON DUPLICATE KEY UPDATE
                    // makes it insert when no row exists and overwrite GeneralComment when one
                    // already does, which depends on a unique key over the day and student.
                    case "99":
                        sqlcommand = "INSERT INTO " + attendance_TableName + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + "," + comments + ",'" + login_username + "', NOW()) ON DUPLICATE KEY UPDATE GeneralComment =" + comments + ", UpdateUsername ='" + login_username + "', UpdateDate = NOW();";
                        break;
                    default:
                        break;
                }
                break;
            // Mode D builds nothing, so the final check sees an empty command and sends no batch.
            case "D":
                sqlcommand = "";
                break;
            case "G":
                // grade_range is either empty or begins with AND, so it can be appended directly
                // after the fixed WHERE conditions of the student query.
                string grade_range = "";
                // Kindergarten codes are tested with a case-sensitive Contains. After
                // SqlAlphanumeric, "k2" does not count as a kindergarten code.
                if ((grade_from.Contains("K")) && (grade_to.Contains("K")))
                {
                    // The group digit is the second character of the code ("K3" gives "3"). A code
                    // shorter than two characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    string gF = grade_from.Substring(1, 1);
                    string gT = grade_to.Substring(1, 1);
                    // An upper bound of group 0 is read as wrapping past group 6 back to group 0.
                    // For example, "K4" to "K0" selects groups 4, 5, 6 and 0, all with Grade = 0.
                    if ((gF != "0") && (gT == "0"))
                    {
                        grade_range = "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN " + gF + " AND 6) AND Grade = 0 ";
                    }
                    else
                    {
                        // Ordinary kindergarten span, for example "K1" to "K3": KindergartenGroup
                        // BETWEEN 1 AND 3 with Grade = 0. If gF is larger than a nonzero gT,
                        // BETWEEN matches nothing.
                        grade_range = "AND KindergartenGroup BETWEEN " + gF + " AND " + gT + " AND Grade = 0 ";
                    }
                }
                else
                {
                    // A range that starts in kindergarten and ends in a numbered grade combines
                    // kindergarten rows with Grade BETWEEN 1 AND grade_to.
                    if ((grade_from.Contains("K")) && (grade_to.Contains("K") == false))
                    {
                        string gF = grade_from.Substring(1, 1);
                        if (gF != "0")
                        {
                            // Example: "K5" to "3" selects kindergarten groups 5, 6 and 0 (each
                            // with Grade = 0) plus grades 1 through 3.
                            grade_range = "AND (((KindergartenGroup BETWEEN " + gF + " AND 6 AND Grade = 0) OR (KindergartenGroup = 0 AND Grade = 0)) OR (Grade BETWEEN 1 AND " + grade_to + ")) ";
                        }
                        else
                        {
                            // From "K0", only group 0 of kindergarten is added to grades 1 through
                            // grade_to.
                            grade_range = "AND ((KindergartenGroup = " + gF + " AND Grade = 0) OR (Grade BETWEEN 1 AND " + grade_to + ")) ";
                        }
                    }
                    else { grade_range = "AND Grade BETWEEN " + grade_from + " AND " + grade_to + " "; }
                }
                // Candidates are limited to the current building (lic_Number) and to students
                // flagged IncludeInAttendance, then narrowed by grade_range.
                DataTable dtgstudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID FROM " + students_TableName + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND IncludeInAttendance = 1 " + grade_range + ";");
                // All attendance rows for the day are fetched once and searched in memory with
                // DataTable.Select. This avoids one existence query per candidate student.
                DataTable dtgAttend = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + attendance_TableName + " WHERE DayNum = " + daynumber + ";");
                for (int i = 0; i < dtgstudents.Rows.Count; i++)
                {
                    long strefnum = Convert.ToInt64(dtgstudents.Rows[i]["StuRefNum"]);
                    long studentid = Convert.ToInt64(dtgstudents.Rows[i]["StudentID"]);
                    // A student is written to only if StudentISMemberOfDay returns true and an
                    // attendance row already exists for the day. Mode G never inserts rows, so
                    // students without one are skipped.
                    if (((StudentISMemberOfDay(studentid.ToString(), daynumber))
                        && (dtgAttend.Select("StuRefNum = " + strefnum.ToString()).Length > 0)))
                    {
                        switch (period)
                        {
                            case "All":
                                // For "All", Per00 is always set and Per01 through Per09 are added
                                // up to school_periods. For example, 6 covers Per00 to Per06,
                                // seven columns. Values of 9 or more stop at Per09, and 0 or less
                                // leaves only Per00. Unlike mode S, this ignores attendance codes.
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments;
                                if (school_periods >= 1) { sqlcommand += ", Per01Comment = " + comments; }
                                if (school_periods >= 2) { sqlcommand += ", Per02Comment = " + comments; }
                                if (school_periods >= 3) { sqlcommand += ", Per03Comment = " + comments; }
                                if (school_periods >= 4) { sqlcommand += ", Per04Comment = " + comments; }
                                if (school_periods >= 5) { sqlcommand += ", Per05Comment = " + comments; }
                                if (school_periods >= 6) { sqlcommand += ", Per06Comment = " + comments; }
                                if (school_periods >= 7) { sqlcommand += ", Per07Comment = " + comments; }
                                if (school_periods >= 8) { sqlcommand += ", Per08Comment = " + comments; }
                                if (school_periods >= 9) { sqlcommand += ", Per09Comment = " + comments; }
                                // The closing clause ties the statement to this student and the
                                // single day, and adds the semicolon that separates it from the
                                // next statement in the batch.
                                sqlcommand += ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "0":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "1":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per01Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "2":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per02Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "3":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per03Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "4":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per04Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "5":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per05Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "6":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per06Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "7":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per07Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "8":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per08Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "9":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per09Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "99":
                                // This upsert is only reached for students whose row already
                                // exists, so in practice it updates GeneralComment.
                                sqlcommand += "INSERT INTO " + attendance_TableName + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + strefnum.ToString() + "," + comments + ",'" + login_username + "', NOW()) ON DUPLICATE KEY UPDATE GeneralComment =" + comments + ", UpdateUsername ='" + login_username + "', UpdateDate = NOW();";
                                break;
                            default:
                                break;
                        }
                    }
                }
                break;
            // Mode A targets students enrolled in one activity sequence for school_specs_year.
            // Grade 98 is excluded here, which modes G and M do not do.
            case "A":
                // The join can list a student more than once, and DISTINCT collapses that to one
                // row per student, so each student gets a single statement.
                DataTable dtastudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + students_TableName + " s JOIN " + activities_Student_TableName + " act ON s.StuRefNum = act.StuRefNum WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 AND act.Year = " + school_specs_year + " AND act.ActivityCodeSequenceID = " + activity_sequence_id + ";");
                DataTable dtaAttend = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + attendance_TableName + " WHERE DayNum = " + daynumber + ";");
                for (int i = 0; i < dtastudents.Rows.Count; i++)
                {
                    long strefnum = Convert.ToInt64(dtastudents.Rows[i]["StuRefNum"]);
                    long studentid = Convert.ToInt64(dtastudents.Rows[i]["StudentID"]);
                    // Same gate as mode G: day membership plus an existing attendance row for the
                    // day.
                    if (((StudentISMemberOfDay(studentid.ToString(), daynumber))
                        && (dtaAttend.Select("StuRefNum = " + strefnum.ToString()).Length > 0)))
                    {
                        switch (period)
                        {
                            case "All":
                                // Builds the same capped column list as mode G: Per00 plus Per01
                                // to Per09 up to school_periods.
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments;
                                if (school_periods >= 1) { sqlcommand += ", Per01Comment = " + comments; }
                                if (school_periods >= 2) { sqlcommand += ", Per02Comment = " + comments; }
                                if (school_periods >= 3) { sqlcommand += ", Per03Comment = " + comments; }
                                if (school_periods >= 4) { sqlcommand += ", Per04Comment = " + comments; }
                                if (school_periods >= 5) { sqlcommand += ", Per05Comment = " + comments; }
                                if (school_periods >= 6) { sqlcommand += ", Per06Comment = " + comments; }
                                if (school_periods >= 7) { sqlcommand += ", Per07Comment = " + comments; }
                                if (school_periods >= 8) { sqlcommand += ", Per08Comment = " + comments; }
                                if (school_periods >= 9) { sqlcommand += ", Per09Comment = " + comments; }
                                sqlcommand += ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "0":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "1":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per01Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "2":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per02Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "3":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per03Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "4":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per04Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "5":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per05Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "6":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per06Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "7":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per07Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "8":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per08Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "9":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per09Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "99":
                                // Upsert of the general comment; as in mode G, it is only reached
                                // when the row exists.
                                sqlcommand += "INSERT INTO " + attendance_TableName + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + strefnum.ToString() + "," + comments + ",'" + login_username + "', NOW()) ON DUPLICATE KEY UPDATE GeneralComment =" + comments + ", UpdateUsername ='" + login_username + "', UpdateDate = NOW();";
                                break;
                            default:
                                break;
                        }
                    }
                }
                break;
            // Mode C targets students scheduled in any of the listed courses and any of the listed
            // sections. The two IN lists are matched independently, so course and section are not
            // paired position by position.
            case "C":
                // Relies on SqlQuotedList having produced non-empty quoted lists. A blank
                // course_numbers or course_sections is passed through unchanged into IN (...).
                DataTable dtcstudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + students_TableName + " s JOIN " + scheduleGrades_TableName + " sg ON s.StuRefNum = sg.StuRefNum WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 AND sg.Courses IN (" + course_numbers + ") AND sg.Sections IN (" + course_sections + ");");
                DataTable dtcAttend = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + attendance_TableName + " WHERE DayNum = " + daynumber + ";");
                for (int i = 0; i < dtcstudents.Rows.Count; i++)
                {
                    long strefnum = Convert.ToInt64(dtcstudents.Rows[i]["StuRefNum"]);
                    long studentid = Convert.ToInt64(dtcstudents.Rows[i]["StudentID"]);
                    // Same membership and existing-row gate as the other bulk modes.
                    if (((StudentISMemberOfDay(studentid.ToString(), daynumber))
                        && (dtcAttend.Select("StuRefNum = " + strefnum.ToString()).Length > 0)))
                    {
                        switch (period)
                        {
                            case "All":
                                // Same capped column list driven by school_periods.
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments;
                                if (school_periods >= 1) { sqlcommand += ", Per01Comment = " + comments; }
                                if (school_periods >= 2) { sqlcommand += ", Per02Comment = " + comments; }
                                if (school_periods >= 3) { sqlcommand += ", Per03Comment = " + comments; }
                                if (school_periods >= 4) { sqlcommand += ", Per04Comment = " + comments; }
                                if (school_periods >= 5) { sqlcommand += ", Per05Comment = " + comments; }
                                if (school_periods >= 6) { sqlcommand += ", Per06Comment = " + comments; }
                                if (school_periods >= 7) { sqlcommand += ", Per07Comment = " + comments; }
                                if (school_periods >= 8) { sqlcommand += ", Per08Comment = " + comments; }
                                if (school_periods >= 9) { sqlcommand += ", Per09Comment = " + comments; }
                                sqlcommand += ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "0":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "1":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per01Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "2":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per02Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "3":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per03Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "4":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per04Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "5":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per05Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "6":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per06Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "7":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per07Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "8":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per08Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "9":
                                sqlcommand += "UPDATE " + attendance_TableName + " SET Per09Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynumber + ";";
                                break;
                            case "99":
                                // General-comment upsert for each qualifying student in the
                                // sections.
                                sqlcommand += "INSERT INTO " + attendance_TableName + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + strefnum.ToString() + "," + comments + ",'" + login_username + "', NOW()) ON DUPLICATE KEY UPDATE GeneralComment =" + comments + ", UpdateUsername ='" + login_username + "', UpdateDate = NOW();";
                                break;
                            default:
                                break;
                        }
                    }
                }
                break;
            case "M":
                // In mode M, StuRefNum and daynumber are comma lists, for example "101,102" and
                // "45,46". They are used directly in the IN clauses below.
                string selected_students = StuRefNum;                
                string selected_dates = daynumber;
                // Only listed students who belong to the current building and are flagged
                // IncludeInAttendance are kept. Unknown reference numbers simply drop out.
                DataTable dtmstudents = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID , 0 AS DayNumber FROM " + students_TableName + " WHERE DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND IncludeInAttendance = 1 AND StuRefNum IN (" + selected_students + ");");
                // Existing attendance rows for all selected days are loaded at once. Each row is
                // later matched on both student and day.
                DataTable dtmAttend = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + attendance_TableName + " WHERE DayNum IN (" + selected_dates + ");");
                // Days are taken from the day-name table, so a listed day with no DayNames entry
                // is silently skipped.
                DataTable dtmDays = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DayNumber FROM " + dayNames_TableName + " WHERE DayNumber IN (" + selected_dates + ");");

                for (int i = 0; i < dtmstudents.Rows.Count; i++)
                {
                    long strefnum = Convert.ToInt64(dtmstudents.Rows[i]["StuRefNum"]);
                    long studentid = Convert.ToInt64(dtmstudents.Rows[i]["StudentID"]);

                    // Every kept student is paired with every kept day. With 2 students and 2
                    // days, up to 4 statements are appended.
                    for (int k = 0; k < dtmDays.Rows.Count; k++)
                    {
                        int daynum = Convert.ToInt32(dtmDays.Rows[k]["DayNumber"]);
                        // Membership is checked per day, and the in-memory filter must match both
                        // the student and that specific day.
                        if (((StudentISMemberOfDay(studentid.ToString(), daynum.ToString())) && (dtmAttend.Select("StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString()).Length > 0)))
                        {
                            switch (period)
                            {
                                case "All":
                                    // Capped column list for "All", applied to the current student
                                    // and day pair.
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments;
                                    if (school_periods >= 1) { sqlcommand += ", Per01Comment = " + comments; }
                                    if (school_periods >= 2) { sqlcommand += ", Per02Comment = " + comments; }
                                    if (school_periods >= 3) { sqlcommand += ", Per03Comment = " + comments; }
                                    if (school_periods >= 4) { sqlcommand += ", Per04Comment = " + comments; }
                                    if (school_periods >= 5) { sqlcommand += ", Per05Comment = " + comments; }
                                    if (school_periods >= 6) { sqlcommand += ", Per06Comment = " + comments; }
                                    if (school_periods >= 7) { sqlcommand += ", Per07Comment = " + comments; }
                                    if (school_periods >= 8) { sqlcommand += ", Per08Comment = " + comments; }
                                    if (school_periods >= 9) { sqlcommand += ", Per09Comment = " + comments; }
                                    // The WHERE uses the loop's day rather than the raw daynumber
                                    // list, so each statement touches exactly one day.
                                    sqlcommand += ", UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "0":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per00Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "1":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per01Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "2":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per02Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "3":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per03Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "4":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per04Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "5":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per05Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "6":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per06Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "7":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per07Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "8":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per08Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "9":
                                    sqlcommand += "UPDATE " + attendance_TableName + " SET Per09Comment = " + comments + " , UpdateUsername = '" + login_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + strefnum.ToString() + " AND DayNum = " + daynum.ToString() + ";";
                                    break;
                                case "99":
                                    // Upsert of the general comment for this student and day;
                                    // reached only when the row exists.
                                    sqlcommand += "INSERT INTO " + attendance_TableName + " (DayNum, StuRefNum, GeneralComment, UpdateUsername, UpdateDate) VALUES (" + daynum.ToString() + ", " + strefnum.ToString() + "," + comments + ",'" + login_username + "', NOW()) ON DUPLICATE KEY UPDATE GeneralComment =" + comments + ", UpdateUsername ='" + login_username + "', UpdateDate = NOW();";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                break;
            default:
                break;
        }
        // An empty command means no mode produced statements: D, an unknown mode or period, or no
        // qualifying students. In that case no database call is made here. Otherwise the whole
        // concatenated batch runs as one transaction.
        if (sqlcommand != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(sqlcommand);
        }
        #endregion
    }

    /// <summary>
    /// Narrows a numeric input to characters valid in a number or comma list. Null is returned
    /// unchanged, and an empty string stays empty.
    /// </summary>
    private static string SqlNumberList(string value)
    {
        if (value == null)
        {
            return null;
        }
        // For example, "12, 15;x" becomes "12, 15" and "-3" keeps its sign. Letters, quotes and
        // semicolons are removed.
        return Regex.Replace(value, @"[^0-9,\- ]", "");
    }

    /// <summary>
    /// Turns a comma-separated list into a list of single-quoted SQL string literals. Null or
    /// whitespace-only input is returned as given, not as an empty list.
    /// </summary>
    private static string SqlQuotedList(string value)
    {
        if (value == null || value.Trim() == "")
        {
            return value;
        }
        // Splitting keeps empty entries, so "A,,B" yields three items and the middle one becomes
        // ''.
        string[] items = value.Split(',');
        for (int i = 0; i < items.Length; i++)
        {
            // Whitespace and any leading or trailing single or double quotes are stripped before
            // cleaning, so " 'MA101' " and "MA101" both end up as 'MA101'.
            string item = items[i].Trim().Trim('\'', '"');
            items[i] = "'" + GalmeNia.Common_thread_safe.StringCleaner(item) + "'";
        }
        // Items are rejoined with commas and no spaces, for example "'MA101','ENG2'".
        return string.Join(",", items);
    }

    /// <summary>
    /// Keeps only ASCII letters and digits, which is enough for grade codes such as "K2" or "10".
    /// Null is returned unchanged.
    /// </summary>
    private static string SqlAlphanumeric(string value)
    {
        if (value == null)
        {
            return null;
        }
        // For example, "K-1 " becomes "K1" and "0 5" becomes "05".
        return Regex.Replace(value, @"[^0-9A-Za-z]", "");
    }
}
