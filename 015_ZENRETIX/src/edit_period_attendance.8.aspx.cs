/*
 * Records an attendance code for one period or for all periods, either for one student or for a
 * whole group of students, and then refreshes each affected student's sign-in and sign-out
 * summary. SaveAttendanceValue first cleans its text inputs with the three private helpers at the
 * bottom and resolves the table names. Depending on the selector, it then builds one long string
 * of semicolon-terminated INSERT and UPDATE statements. That string runs once through
 * DataAccess.RunNonQueryTransaction, and only after that is Attendance.UpdateAMPM called per
 * student. A local DataTable carries the touched students from the build phase to the refresh
 * phase.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;
using RalraTo;

public partial class edit_period_attendance : System.Web.UI.Page
{
    /// <summary>
    /// The WebMethod attribute with EnableSession lets page script call this static method directly
    /// while the session stays available. selected picks whose rows change: S and D change the
    /// single student in StuRefNum. G changes a grade range, A the members of an activity sequence,
    /// C the students in course and section lists, and M a list of students over a list of days.
    /// period is "0" to "9" for one period column, or "All" for Per00 up to the count in
    /// school_periods. Nothing is returned; all results go to the database.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void SaveAttendanceValue(string selected, string grade_from, string grade_to, string daynumber, string student_id, string activity_sequence_id, int school_periods, int school_specs_year, string period, int attendance_value, string StuRefNum, string login_username, string course_numbers, string course_sections)
    {
        // Every query and statement below reads and writes only through these five names, and none
        // of them is resolved again later. So the tables these helpers return decide the scope of
        // every change. The attendance table is the only one written to; the other four are only
        // read to choose students and days.
        string ATTENDANCE_DB_TABLE_NAME = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");
        string print_student_db_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        string activities_student_db_table_name = SqlTableDefinitions.GetABuildingNumTablename("Activities_Student");
        string schedulegrades_db_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string daynames_int_table_db_table_name = SqlTableDefinitions.GetAYearTablename("DayNames");
        // The client number is used only in the final refresh pass, where it goes to
        // Attendance.UpdateAMPM together with each student's row set and the user name.
        int i_license = Lic_Specs.GetClientNumAsLong();
        // In the G, A and C cases this table holds the attendance rows already stored for the
        // chosen day, as StuRefNum and DayNum pairs. Each candidate student is looked up in it in
        // memory to choose between an INSERT and an UPDATE.
        DataTable dt_professional_development_programs;
        // Holds the distinct students linked to the requested activity sequence in the A case; the
        // loop over it builds that case's statements.
        DataTable dt_studenms_in_day_session;
        // Reused for each row added to dt. A fresh row is created per student, or per student and
        // day, before it is filled and appended.
        DataRow newRow;
        // daynumber, StuRefNum and activity_sequence_id keep only digits, commas and spaces. A
        // list such as "40, 41" therefore survives intact for the IN clauses of the M case, while
        // any other character is dropped; for example "40;x" becomes "40". A null input stays
        // null.
        daynumber = CleanSqlNumberList(daynumber);
        StuRefNum = CleanSqlNumberList(StuRefNum);
        activity_sequence_id = CleanSqlNumberList(activity_sequence_id);
        // Grades keep only letters and digits, so "K-3" becomes "K3". The G case later depends on
        // the capital K and on the character at index 1 of the cleaned text.
        grade_from = CleanSqlGrade(grade_from);
        grade_to = CleanSqlGrade(grade_to);
        // Course numbers and sections become quoted, escaped lists for the IN clauses of the C
        // case. For example, 101, "A" becomes '101', 'A'. An empty or null input is returned
        // unchanged.
        course_numbers = ToSqlInList(course_numbers);
        course_sections = ToSqlInList(course_sections);
        // The row count of this result decides, for S and D only, whether the single student's row
        // is updated or a new one is inserted. It is fetched for every selector, but no other
        // branch reads it.
        DataTable dt_check_if_students_at_daynum = checkStudentsByDayforRows(daynumber, student_id);
        // dt collects one row per student, or per student and day in the M case, handled by the G,
        // A, C or M loops. After the batch runs, the final switch walks it to refresh each
        // summary. For S and D it stays empty, because those selectors take the default case of
        // the final switch.
        DataTable dt = new DataTable();
        // sSQL accumulates the whole batch. If it is still empty at the end, the database call is
        // skipped entirely.
        string sSQL = "";
        string logged_in_username = login_username;
        // The cleaned user name is placed between single quotes as UpdateUsername in every INSERT
        // and UPDATE built below. It is also passed to each UpdateAMPM call.
        logged_in_username = Common_thread_safe.StringCleaner(logged_in_username);
        // The single-student update path is taken only when selected is S or D and the day check
        // found at least one row. Every other combination falls to the else branch, including S or
        // D with no rows; there S and D insert a new row instead.
        if (dt_check_if_students_at_daynum.Rows.Count > 0 && (selected == "S" || selected == "D"))
        {
            // Builds the SET list of one UPDATE. A numbered period writes only its own column and
            // leaves the other periods' codes in that row untouched.
            switch (period)
            {
                case "0":
                    // attendance_value is an int, so it is written as a bare numeric literal. For
                    // example, period "0" with value 2 starts the statement as UPDATE <table> SET
                    // Per00AttendCode = 2, and the shared tail after the switch completes it.
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value + " ";
                    // Only a code of 0 triggers the reset. Without it, a reason or comment stored
                    // for an earlier code would stay on the row next to the new 0. A non-zero code
                    // leaves the period's reason and comment exactly as they were.
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                    }
                    break;
                case "1":
                    // Periods 1 through 9 repeat the period-0 pattern and differ only in the
                    // two-digit column prefix, Per01 to Per09. Any change to the reset rule has to
                    // be made in every one of these cases and in the All case.
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per01AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                    }
                    break;
                case "2":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per02AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                    }
                    break;
                case "3":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per03AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                    }
                    break;
                case "4":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per04AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                    }
                    break;
                case "5":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per05AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                    }
                    break;
                case "6":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per06AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                    }
                    break;
                case "7":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per07AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                    }
                    break;
                case "8":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per08AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                    }
                    break;
                case "9":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per09AttendCode = " + attendance_value + " ";
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                    }
                    break;
                // All always sets Per00, then Per01 up to the count in school_periods. For
                // example, school_periods = 3 sets Per00, Per01, Per02 and Per03. A count of 0 or
                // below sets only Per00, and any count of 9 or more sets all ten columns.
                case "All":
                    sSQL = "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                    if (attendance_value == 0)
                    {
                        // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                        sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                    }
                    // Each threshold is tested on its own with >=, so a count n includes every
                    // period from 1 to n with no gaps. With value 0 and school_periods = 2, the
                    // SET list holds three codes, three reasons and three comments.
                    if (school_periods >= 1)
                    {
                        sSQL = sSQL + ", Per01AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                        }
                    }
                    if (school_periods >= 2)
                    {
                        sSQL = sSQL + ", Per02AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                        }
                    }
                    if (school_periods >= 3)
                    {
                        sSQL = sSQL + ", Per03AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                        }
                    }
                    if (school_periods >= 4)
                    {
                        sSQL = sSQL + ", Per04AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                        }
                    }
                    if (school_periods >= 5)
                    {
                        sSQL = sSQL + ", Per05AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                        }
                    }
                    if (school_periods >= 6)
                    {
                        sSQL = sSQL + ", Per06AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                        }
                    }
                    if (school_periods >= 7)
                    {
                        sSQL = sSQL + ", Per07AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                        }
                    }
                    if (school_periods >= 8)
                    {
                        sSQL = sSQL + ", Per08AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                        }
                    }
                    if (school_periods >= 9)
                    {
                        sSQL = sSQL + ", Per09AttendCode = " + attendance_value;
                        if (attendance_value == 0)
                        {
                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                            sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                        }
                    }
                    break;
                default:
                    break;
            }

            // This is the common tail of every single-student update. It stamps UpdateUsername and
            // UpdateDate and limits the statement to the row for this StuRefNum on this DayNum.
            // Both values went through the digit-only cleaning, so they appear as numeric
            // literals. With StuRefNum 501 and day 40, the clause reads WHERE StuRefNum = 501 AND
            // DayNum = 40.
            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum + " AND DayNum = " + daynumber + ";";
        }
        else
        {
            // Dispatches on the selector. S and D build a single INSERT. G, A, C and M each query
            // their group of students and append one complete statement per student, choosing
            // INSERT or UPDATE against the attendance rows already stored. Any other selector
            // leaves sSQL empty, so nothing is executed.
            switch (selected)
            {
                // S and D reach this point only when the day check returned no rows. A fresh
                // attendance row is then created for StuRefNum on daynumber, holding the requested
                // period's code.
                case "S":
                case "D":
                    switch (period)
                    {
                        case "0":
                            // The INSERT names only DayNum, StuRefNum, the one period column and
                            // the two stamp columns, so every other column of the new row is left
                            // to the table's defaults. The statement is left open after the code
                            // value; it is closed after the switch by appending the user name and
                            // NOW().
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per00AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "1":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per01AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "2":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per02AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "3":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per03AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "4":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per04AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "5":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per05AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "6":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per06AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "7":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per07AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "8":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per08AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "9":
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per09AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            break;
                        case "All":
                            // For All, the column list and the VALUES list are built by two
                            // separate runs of the same thresholds, so the two runs must stay
                            // paired. With school_periods = 2, the columns are Per00, Per01 and
                            // Per02, and the values are three copies of attendance_value.
                            sSQL = "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum, Per00AttendCode ";
                            if (school_periods >= 1)
                            {
                                sSQL += ", Per01AttendCode";
                            }
                            if (school_periods >= 2)
                            {
                                sSQL += ", Per02AttendCode";
                            }
                            if (school_periods >= 3)
                            {
                                sSQL += ", Per03AttendCode";
                            }
                            if (school_periods >= 4)
                            {
                                sSQL += ", Per04AttendCode";
                            }
                            if (school_periods >= 5)
                            {
                                sSQL += ", Per05AttendCode";
                            }
                            if (school_periods >= 6)
                            {
                                sSQL += ", Per06AttendCode";
                            }
                            if (school_periods >= 7)
                            {
                                sSQL += ", Per07AttendCode";
                            }
                            if (school_periods >= 8)
                            {
                                sSQL += ", Per08AttendCode";
                            }
                            if (school_periods >= 9)
                            {
                                sSQL += ", Per09AttendCode";
                            }
                            // Closes the column list with the two stamp columns and opens VALUES
                            // with the day, the student and the Per00 value. The thresholds that
                            // follow add one more value for each extra period column named above.
                            sSQL = sSQL + ", UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum + ", " + attendance_value;
                            // These tests must match the column tests above exactly. Otherwise the
                            // number of values differs from the number of columns and MySQL
                            // rejects the INSERT.
                            if (school_periods >= 1)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 2)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 3)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 4)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 5)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 6)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 7)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 8)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            if (school_periods >= 9)
                            {
                                sSQL = sSQL + ", " + attendance_value;
                            }
                            break;
                        default:
                            break;
                    }
                    // Closes every S/D INSERT with the quoted user name and NOW(). They fill
                    // UpdateUsername and UpdateDate, the last two names in each column list built
                    // above.
                    sSQL = sSQL + ", '" + logged_in_username + "', NOW());";
                    break;
                // G covers a grade range. sSQL is reset and then grows by one statement per
                // qualifying student, each ending in a semicolon. A range of thirty students who
                // all pass the day check therefore yields thirty statements in one batch.
                case "G":
                    sSQL = "";
                    string grade_sSQL = "";
                    string grade_from_sSQL = "";
                    string grade_to_sSQL = "";
                    // A grade containing a capital K is read as a kindergarten group, and the
                    // character at index 1 is the group number. The test is case-sensitive, so a
                    // lower-case k goes to the numeric branch. The text must have a second
                    // character, because Substring throws if it has only one.
                    if ((grade_from.Contains("K") == true) && (grade_to.Contains("K") == true)) //Student is in Elementary School
                    {
                        // Only one character is taken, so a cleaned grade such as K3 yields "3". A
                        // longer text such as K12 yields "1".
                        grade_from_sSQL = grade_from.Substring(1, 1);
                        grade_to_sSQL = grade_to.Substring(1, 1);
                        // When the range starts at a non-zero group and ends at group 0, group 0
                        // counts as part of the span instead of its upper bound. For K3 to K0, the
                        // filter keeps group 0 and groups 3 through 6, all with Grade = 0.
                        if ((grade_from_sSQL != "0") && (grade_to_sSQL == "0"))
                        {
                            grade_sSQL = "AND (KindergartenGroup = 0 OR KindergartenGroup BETWEEN " + grade_from_sSQL + " AND 6) AND Grade = 0 ";
                        }
                        else
                        {
                            // Otherwise the two digits form a plain inclusive range: K1 to K4
                            // keeps groups 1, 2, 3 and 4 with Grade = 0. If the start digit is
                            // greater than the end digit, BETWEEN matches no rows, so the G case
                            // builds no statements.
                            grade_sSQL = "AND KindergartenGroup BETWEEN " + grade_from_sSQL + " AND " + grade_to_sSQL + " AND Grade = 0 ";
                        }
                    }
                    else if ((grade_from.Contains("K") == true) && (grade_to.Contains("K") == false)) // Student is in Middle School, elemetnary groups are at high school
                    {
                        // A kindergarten start with a numbered end spans both kinds of rows.
                        // grade_to is compared with Grade directly, so it must be a plain number
                        // here.
                        grade_from_sSQL = grade_from.Substring(1, 1);
                        if (grade_from_sSQL != "0")
                        {
                            // For K2 to 5, the filter keeps groups 2 through 6 with Grade = 0,
                            // group 0 with Grade = 0, and every student in Grades 1 through 5.
                            grade_sSQL = "AND (((KindergartenGroup BETWEEN " + grade_from_sSQL + " AND 6 AND Grade = 0) OR (KindergartenGroup = 0 AND Grade = 0)) OR (Grade BETWEEN 1 AND " + grade_to + ")) ";
                        }
                        else
                        {
                            // A start of K0 keeps only group 0 among kindergarten rows, then
                            // numbered grades from 1 up to grade_to. For K0 to 3, that is group 0
                            // with Grade = 0 or Grades 1, 2 and 3.
                            grade_sSQL = "AND ((KindergartenGroup = " + grade_from_sSQL + " AND Grade = 0) OR (Grade BETWEEN 1 AND " + grade_to + ")) ";
                        }
                    }
                    else
                    {
                        // Neither bound holds a capital K, so both bounds are compared with Grade
                        // directly. A range of 6 to 8 selects Grades 6, 7 and 8.
                        grade_sSQL = "AND Grade BETWEEN " + grade_from + " AND " + grade_to + " ";
                    }
                    // Candidates are limited to the current building's license number and to rows
                    // with IncludeInAttendance = 1. DISTINCT keeps one row per StuRefNum and
                    // StudentID pair, so the loop does not build two statements for the same
                    // student from this query.
                    DataTable dt_students_in_grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID FROM " + print_student_db_table_name + " WHERE DbBuildingNumber = " +
                        Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND IncludeInAttendance = 1 " + grade_sSQL + ";");

                    // Loads once every StuRefNum that already has an attendance row on this day.
                    // Each student is then checked against this in-memory table instead of with a
                    // query per student. Because the table holds a single DayNum, matching on
                    // StuRefNum alone is enough in this case.
                    dt_professional_development_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + ATTENDANCE_DB_TABLE_NAME + " WHERE DayNum = " + daynumber + ";");
                    // Clone copies only the columns, StuRefNum and StudentID, and no rows. The
                    // rows added below can then be read back by those names in the refresh pass.
                    dt = dt_students_in_grades.Clone();
                    // Each student in the range is handled on its own, and statements are appended
                    // in the order the query returned the students.
                    for (int x = 0; x < dt_students_in_grades.Rows.Count; x++)
                    {
                        // Both identifiers are converted to long. A DBNull in either column makes
                        // Convert.ToInt64 throw, which ends the method before the batch is
                        // executed, so nothing is written.
                        long StuRefNum_test = Convert.ToInt64(dt_students_in_grades.Rows[x]["StuRefNum"]);
                        long student_id_test = Convert.ToInt64(dt_students_in_grades.Rows[x]["StudentID"]);
                        // A student for whom StudentISMemberOfDay returns false gets no statement
                        // and no row in dt. That student is therefore left out of both the batch
                        // and the refresh pass.
                        if (StudentISMemberOfDay(student_id_test.ToString(), daynumber))
                        {
                            // The filter expression holds the numeric StuRefNum. Zero matches
                            // means no row is stored for this student on this day yet, so an
                            // INSERT is built; one or more matches leads to an UPDATE.
                            DataRow[] selectedrows = dt_professional_development_programs.Select("StuRefNum = " + StuRefNum_test.ToString());
                            // A row is created for every student who passes the day check,
                            // whichever branch runs, and it is appended to dt at the end of that
                            // branch.
                            newRow = dt.NewRow();
                            //Student does not alrady exist insert new into the attendance table
                            if (selectedrows.Length == 0)
                            {
                                // Same column choices as the single-student INSERT, but each
                                // statement here is complete, including the stamp values and the
                                // semicolon. Several students' statements are concatenated
                                // directly one after another.
                                switch (period)
                                {
                                    case "0":
                                        // For example, period 0, day 40, student 501 and value 1
                                        // append INSERT INTO <table> (DayNum, StuRefNum,
                                        // Per00AttendCode, UpdateUsername, UpdateDate) VALUES (40,
                                        // 501, 1, '<user>', NOW()); after the statements of
                                        // earlier students.
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per00AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "1":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per01AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "2":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per02AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "3":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per03AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "4":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per04AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "5":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per05AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "6":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per06AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "7":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per07AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "8":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per08AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "9":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per09AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "All":
                                        // For All, the per-student INSERT uses the same paired
                                        // column and value thresholds as the single-student path.
                                        // Here the student's own StuRefNum_test goes into VALUES
                                        // instead of the StuRefNum parameter.
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum, Per00AttendCode ";
                                        if (school_periods >= 1)
                                        {
                                            sSQL += ", Per01AttendCode";
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL += ", Per02AttendCode";
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL += ", Per03AttendCode";
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL += ", Per04AttendCode";
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL += ", Per05AttendCode";
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL += ", Per06AttendCode";
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL += ", Per07AttendCode";
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL += ", Per08AttendCode";
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL += ", Per09AttendCode";
                                        }
                                        // Opens VALUES with this student's reference and the Per00
                                        // value. The thresholds below must add exactly as many
                                        // values as the thresholds above added columns.
                                        sSQL = sSQL + ", UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value;
                                        if (school_periods >= 1)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        // The closing semicolon separates this student's statement
                                        // from the next one in the same batch string.
                                        sSQL = sSQL + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    default:
                                        break;
                                }
                                //add new row to data table
                                newRow["StuRefNum"] = StuRefNum_test;
                                // The row is recorded even when period matched none of the cases
                                // and no statement was added. Such a student still receives the
                                // AMPM refresh after the batch.
                                newRow["StudentID"] = student_id_test;
                                dt.Rows.Add(newRow);

                            }
                            else
                            //Student already exist so update the existing record
                            {
                                // This UPDATE path is for a student who already has a row on this
                                // day. Each case builds a full UPDATE with its own WHERE clause,
                                // because in the batch there is no shared tail to append after the
                                // switch.
                                switch (period)
                                {
                                    case "0":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                        // As in the single-student path, a zero code also resets
                                        // this period's reason to 0 and its comment to NULL. A
                                        // non-zero code leaves them as they are, and periods 1
                                        // through 9 follow the same rule.
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                        }
                                        // The WHERE clause names the same student and day that
                                        // matched in the existing-rows table, so the statement
                                        // updates that stored row, with the user stamp and the
                                        // current time.
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "1":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per01AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "2":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per02AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "3":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per03AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "4":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per04AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "5":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per05AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "6":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per06AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "7":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per07AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "8":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per08AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "9":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per09AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "All":
                                        // For All, the UPDATE sets Per00 and then each period up
                                        // to school_periods, with the reset for every column when
                                        // the code is 0. With school_periods = 4 and value 0, that
                                        // is five codes, five reasons and five comments in one SET
                                        // list.
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                        }
                                        if (school_periods >= 1)
                                        {
                                            sSQL = sSQL + ", Per01AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL = sSQL + ", Per02AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL = sSQL + ", Per03AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL = sSQL + ", Per04AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL = sSQL + ", Per05AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL = sSQL + ", Per06AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL = sSQL + ", Per07AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL = sSQL + ", Per08AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL = sSQL + ", Per09AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                            }
                                        }
                                        // Closes this student's UPDATE with the stamp and the
                                        // WHERE on this student and the requested day. The
                                        // semicolon lets the next student's statement follow.
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    default:
                                        break;
                                }
                                //add new row to data table to this should be an update
                                newRow["StuRefNum"] = StuRefNum_test;
                                // The updated student is recorded in dt the same way as an
                                // inserted one, so both kinds are refreshed alike after the batch.
                                newRow["StudentID"] = student_id_test;
                                dt.Rows.Add(newRow);
                            }
                        }
                    }
                    // When the loop ends, sSQL holds the statements for all qualifying students in
                    // range, and dt lists the same students. Both are used after the outer switch.
                    break;
                // A covers students linked through the activity table to the given
                // ActivityCodeSequenceID for the year in school_specs_year. The same building and
                // IncludeInAttendance filters apply, and rows with Grade 98 are left out.
                case "A":
                    // DISTINCT collapses a student listed more than once for the activity into one
                    // row. That keeps the loop from appending two statements for the same student
                    // and day.
                    dt_studenms_in_day_session = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + print_student_db_table_name +
                            " s JOIN " + activities_student_db_table_name + " act ON s.StuRefNum = act.StuRefNum WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number +
                            " AND s.IncludeInAttendance = 1 AND s.Grade <> 98 AND act.Year = " + school_specs_year + " AND act.ActivityCodeSequenceID = " + activity_sequence_id + ";");
                    // This is the same single-day lookup of existing attendance rows as in the G
                    // case. Each activity member therefore gets an INSERT or an UPDATE, depending
                    // on whether the member already has a stored row on this day.
                    dt_professional_development_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + ATTENDANCE_DB_TABLE_NAME + " WHERE DayNum = " + daynumber + ";");
                    //while building table check for rows that have already been inserted or updated so I do not create duplicate update or insert statemnts of the same student for the same ..........
                    dt = dt_studenms_in_day_session.Clone();
                    // The loop body follows the G case statement for statement; only the source of
                    // the students differs. A change to the per-period SQL needs to be made in the
                    // G, A, C and M loops alike.
                    for (int z = 0; z < dt_studenms_in_day_session.Rows.Count; z++)
                    {
                        long StuRefNum_test = Convert.ToInt64(dt_studenms_in_day_session.Rows[z]["StuRefNum"]);
                        long student_id_test = Convert.ToInt64(dt_studenms_in_day_session.Rows[z]["StudentID"]);

                        // Members for whom the day check fails get neither a statement nor a row
                        // in dt, just as in the grade range case.
                        if (StudentISMemberOfDay(student_id_test.ToString(), daynumber))
                        {
                            // Matching on StuRefNum alone is enough, because the existing-rows
                            // table holds only the one requested day.
                            DataRow[] selectedrows = dt_professional_development_programs.Select("StuRefNum = " + StuRefNum_test.ToString());
                            newRow = dt.NewRow();
                            //Student does not alrady exist insert new into the attendance table
                            if (selectedrows.Length == 0)
                            {
                                // Each INSERT is built complete with its stamp values and
                                // semicolon, because it is appended after any statements built for
                                // earlier members.
                                switch (period)
                                {
                                    case "0":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per00AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "1":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per01AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "2":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per02AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "3":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per03AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "4":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per04AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "5":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per05AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "6":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per06AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "7":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per07AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "8":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per08AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "9":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per09AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "All":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum, Per00AttendCode ";
                                        if (school_periods >= 1)
                                        {
                                            sSQL += ", Per01AttendCode";
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL += ", Per02AttendCode";
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL += ", Per03AttendCode";
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL += ", Per04AttendCode";
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL += ", Per05AttendCode";
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL += ", Per06AttendCode";
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL += ", Per07AttendCode";
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL += ", Per08AttendCode";
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL += ", Per09AttendCode";
                                        }
                                        sSQL = sSQL + ", UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value;
                                        if (school_periods >= 1)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        sSQL = sSQL + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    default:
                                        break;
                                }
                                //add new row to data table
                                newRow["StuRefNum"] = StuRefNum_test;
                                newRow["StudentID"] = student_id_test;
                                // The new member is recorded in dt, so the refresh pass after the
                                // batch covers this member for daynumber.
                                dt.Rows.Add(newRow);
                            }
                            else
                            //Student already exist so update the existing record
                            {
                                // A member with a stored row on this day is updated in place, with
                                // the same reset of reason and comment for a code of 0 as in every
                                // other update path.
                                switch (period)
                                {
                                    case "0":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "1":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per01AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "2":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per02AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "3":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per03AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "4":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per04AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "5":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per05AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "6":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per06AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "7":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per07AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "8":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per08AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "9":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per09AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "All":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                        }
                                        if (school_periods >= 1)
                                        {
                                            sSQL = sSQL + ", Per01AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL = sSQL + ", Per02AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL = sSQL + ", Per03AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL = sSQL + ", Per04AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL = sSQL + ", Per05AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL = sSQL + ", Per06AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL = sSQL + ", Per07AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL = sSQL + ", Per08AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL = sSQL + ", Per09AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                            }
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    default:
                                        break;
                                }
                                //add new row to data table to this should be an update
                                newRow["StuRefNum"] = StuRefNum_test;
                                newRow["StudentID"] = student_id_test;
                                // The member is recorded in dt whether or not the period matched a
                                // case, so the refresh still runs for every member who passed the
                                // day check.
                                dt.Rows.Add(newRow);
                            }
                        }
                    }
                    break;
                // C covers students with a ScheduleGrades row whose Courses value is in the course
                // list and whose Sections value is in the section list. The two IN tests are
                // applied separately to each row rather than as pairs in matching positions.
                case "C":
                    // The same building, IncludeInAttendance and Grade 98 filters as in the A case
                    // apply. DISTINCT keeps a student enrolled in several matching sections from
                    // appearing twice.
                    DataTable dt_studenms_in_course = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID FROM " + print_student_db_table_name +
                                                                                                    " s JOIN " + schedulegrades_db_table_name + " sg ON s.StuRefNum = sg.StuRefNum WHERE s.DbBuildingNumber = " +
                                                                                                    Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 AND s.Grade <> 98" +
                                                                                                    " AND sg.Courses IN (" + course_numbers + ") AND sg.Sections IN (" + course_sections + ");");
                    // The existing rows are loaded once for the single requested day, so the
                    // per-student check below can match on StuRefNum alone.
                    dt_professional_development_programs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " + ATTENDANCE_DB_TABLE_NAME + " WHERE DayNum = " + daynumber + ";");
                    //while building table check for rows that have already been added or updated so I do not create duplicate update or insert statemnts of the same student for the same ..........
                    dt = dt_studenms_in_course.Clone();
                    // The loop body follows the G and A cases; only the source of the students
                    // differs.
                    for (int y = 0; y < dt_studenms_in_course.Rows.Count; y++)
                    {
                        long StuRefNum_test = Convert.ToInt64(dt_studenms_in_course.Rows[y]["StuRefNum"]);
                        long student_id_test = Convert.ToInt64(dt_studenms_in_course.Rows[y]["StudentID"]);
                        // Students in the course list who fail the day check are skipped entirely
                        // and receive no AMPM refresh.
                        if (StudentISMemberOfDay(student_id_test.ToString(), daynumber))
                        {
                            DataRow[] selectedrows = dt_professional_development_programs.Select("StuRefNum = " + StuRefNum_test.ToString());
                            newRow = dt.NewRow();
                            //Student does not alrady exist insert new into the attendance table
                            if (selectedrows.Length == 0)
                            {
                                // The per-period INSERT shapes are the same as in the other group
                                // cases. Each one ends in its own semicolon, so the batch can keep
                                // growing.
                                switch (period)
                                {
                                    case "0":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per00AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "1":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per01AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "2":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per02AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "3":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per03AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "4":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per04AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "5":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per05AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "6":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per06AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "7":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per07AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "8":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per08AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "9":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per09AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                        break;
                                    case "All":
                                        sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum, Per00AttendCode ";
                                        if (school_periods >= 1)
                                        {
                                            sSQL += ", Per01AttendCode";
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL += ", Per02AttendCode";
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL += ", Per03AttendCode";
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL += ", Per04AttendCode";
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL += ", Per05AttendCode";
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL += ", Per06AttendCode";
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL += ", Per07AttendCode";
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL += ", Per08AttendCode";
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL += ", Per09AttendCode";
                                        }
                                        sSQL = sSQL + ", UpdateUsername, UpdateDate) VALUES (" + daynumber + ", " + StuRefNum_test + ", " + attendance_value;
                                        if (school_periods >= 1)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL = sSQL + ", " + attendance_value;
                                        }
                                        sSQL = sSQL + ", '" + logged_in_username + "', NOW());";
                                        // Closes the All INSERT for this student with the stamp
                                        // values, matching the last two column names.
                                        break;
                                    default:
                                        break;
                                }
                                //add new row for data table filter
                                newRow["StuRefNum"] = StuRefNum_test;
                                newRow["StudentID"] = student_id_test;
                                // The inserted student is added to dt, so the refresh pass covers
                                // this student after the batch runs.
                                dt.Rows.Add(newRow);
                            }
                            else
                            //Student already exist so update the existing record
                            {
                                // Students who already have a row on this day are updated. For a
                                // code of 0, the period's reason and comment are reset together
                                // with the code.
                                switch (period)
                                {
                                    case "0":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "1":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per01AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "2":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per02AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "3":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per03AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "4":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per04AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "5":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per05AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "6":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per06AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "7":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per07AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "8":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per08AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "9":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per09AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    case "All":
                                        sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                        if (attendance_value == 0)
                                        {
                                            // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                            sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                        }
                                        if (school_periods >= 1)
                                        {
                                            sSQL = sSQL + ", Per01AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 2)
                                        {
                                            sSQL = sSQL + ", Per02AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 3)
                                        {
                                            sSQL = sSQL + ", Per03AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 4)
                                        {
                                            sSQL = sSQL + ", Per04AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 5)
                                        {
                                            sSQL = sSQL + ", Per05AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 6)
                                        {
                                            sSQL = sSQL + ", Per06AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 7)
                                        {
                                            sSQL = sSQL + ", Per07AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 8)
                                        {
                                            sSQL = sSQL + ", Per08AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                            }
                                        }
                                        if (school_periods >= 9)
                                        {
                                            sSQL = sSQL + ", Per09AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                            }
                                        }
                                        sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber + ";";
                                        break;
                                    default:
                                        break;
                                }
                                //add new row for data table filter
                                newRow["StuRefNum"] = StuRefNum_test;
                                newRow["StudentID"] = student_id_test;
                                // The updated student is added to dt just like an inserted one, so
                                // no student in the course list who passed the day check misses
                                // the refresh.
                                dt.Rows.Add(newRow);
                            }
                        }
                    }
                    break;
                // M covers a list of students over a list of days. StuRefNum and daynumber were
                // cleaned to digits, commas and spaces, so here they serve as IN lists such as
                // 501, 502 and 40, 41.
                case "M":
                    //get all attendance students on different days
                    string student_db_id = StuRefNum;
                    // Named copies of the two cleaned lists, used as they are inside the three IN
                    // clauses below.
                    string daynumber_sSQL = daynumber;
                    // The constant 0 AS DayNumber gives the result, and so the clone dt, a
                    // DayNumber column. Each row added below can then record which day its
                    // statement was built for.
                    DataTable dt_master_students_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , StudentID , 0 AS DayNumber FROM " +
                                                                                                            print_student_db_table_name + " WHERE DbBuildingNumber = " +
                                                                                                            Lic_Specs.CurrentBuildingSpecs().lic_Number +
                                                                                                            " AND IncludeInAttendance = 1 AND StuRefNum IN (" + student_db_id + ");");
                    // Existing attendance rows are loaded for all requested days at once. Unlike
                    // the single-day cases, the per-student check must therefore match on both
                    // StuRefNum and DayNum.
                    DataTable dt_professional_development_programs_master_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT StuRefNum , DayNum FROM " +
                                                                                                                                    ATTENDANCE_DB_TABLE_NAME + " WHERE DayNum IN (" +
                                                                                                                                    daynumber_sSQL + ");");
                    // Only day numbers found in the DayNames table are used. A number in the list
                    // with no DayNames row gets no statements for any student.
                    DataTable dt_master_days_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT DayNumber FROM " + daynames_int_table_db_table_name +
                                                                                                    " WHERE DayNumber IN (" + daynumber_sSQL + ");");
                    //while building table check for rows that have already been added or updated so I do not create duplicate mass update or insert statemnts of the same student for the same ..........
                    dt = dt_master_students_table.Clone();
                    // The outer loop runs over students and the inner loop over days. With 2
                    // students and 3 days, up to 6 statements are built, one for each student and
                    // day pair that passes the day check.
                    for (int z = 0; z < dt_master_students_table.Rows.Count; z++)
                    {
                        long StuRefNum_test = Convert.ToInt64(dt_master_students_table.Rows[z]["StuRefNum"]);
                        long student_id_test = Convert.ToInt64(dt_master_students_table.Rows[z]["StudentID"]);
                        for (int v = 0; v < dt_master_days_table.Rows.Count; v++)
                        {
                            // Each statement and each dt row below uses this single day number
                            // instead of the raw daynumber list.
                            int daynumber_test = Convert.ToInt32(dt_master_days_table.Rows[v]["DayNumber"]);
                            // Membership is checked per day, so one student can be written on some
                            // of the listed days and skipped on others.
                            if (StudentISMemberOfDay(student_id_test.ToString(), daynumber_test.ToString()))
                            {
                                // Matching on both the student and the day decides INSERT versus
                                // UPDATE for this exact pair. A student stored on day 40 but not
                                // on day 41 gets an UPDATE for 40 and an INSERT for 41.
                                DataRow[] selectedrows = dt_professional_development_programs_master_table.Select("StuRefNum = " + StuRefNum_test.ToString() + " AND DayNum = " + daynumber_test.ToString());
                                newRow = dt.NewRow();
                                //Student does not alrady exist insert new into the attendance table
                                if (selectedrows.Length == 0)
                                {
                                    // Every INSERT here names a single day through daynumber_test,
                                    // so a list of days becomes one statement per day rather than
                                    // one statement with several days.
                                    switch (period)
                                    {
                                        case "0":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per00AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "1":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per01AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "2":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per02AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "3":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per03AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "4":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per04AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "5":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per05AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "6":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per06AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "7":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per07AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "8":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per08AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "9":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum , Per09AttendCode , UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        case "All":
                                            sSQL = sSQL + "INSERT INTO " + ATTENDANCE_DB_TABLE_NAME + " (DayNum, StuRefNum, Per00AttendCode ";
                                            if (school_periods >= 1)
                                            {
                                                sSQL += ", Per01AttendCode";
                                            }
                                            if (school_periods >= 2)
                                            {
                                                sSQL += ", Per02AttendCode";
                                            }
                                            if (school_periods >= 3)
                                            {
                                                sSQL += ", Per03AttendCode";
                                            }
                                            if (school_periods >= 4)
                                            {
                                                sSQL += ", Per04AttendCode";
                                            }
                                            if (school_periods >= 5)
                                            {
                                                sSQL += ", Per05AttendCode";
                                            }
                                            if (school_periods >= 6)
                                            {
                                                sSQL += ", Per06AttendCode";
                                            }
                                            if (school_periods >= 7)
                                            {
                                                sSQL += ", Per07AttendCode";
                                            }
                                            if (school_periods >= 8)
                                            {
                                                sSQL += ", Per08AttendCode";
                                            }
                                            if (school_periods >= 9)
                                            {
                                                sSQL += ", Per09AttendCode";
                                            }
                                            // Opens VALUES with the day from the inner loop, the
                                            // student and the Per00 value. The thresholds below
                                            // add one value per extra period column.
                                            sSQL = sSQL + ", UpdateUsername, UpdateDate) VALUES (" + daynumber_test + ", " + StuRefNum_test + ", " + attendance_value;
                                            if (school_periods >= 1)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 2)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 3)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 4)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 5)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 6)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 7)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 8)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            if (school_periods >= 9)
                                            {
                                                sSQL = sSQL + ", " + attendance_value;
                                            }
                                            sSQL = sSQL + ", '" + logged_in_username + "', NOW());";
                                            break;
                                        default:
                                            break;
                                    }
                                    //add new row for data table filter
                                    newRow["StuRefNum"] = StuRefNum_test;
                                    newRow["StudentID"] = student_id_test;
                                    // Storing the day lets the refresh pass update the summary for
                                    // the exact student and day pair written here, rather than for
                                    // the raw list.
                                    newRow["DayNumber"] = daynumber_test;
                                    // dt can hold the same student several times, once for each
                                    // day that produced a statement.
                                    dt.Rows.Add(newRow);
                                }
                                else
                                //Student already exist so update the existing record
                                {
                                    // A student with a stored row on this day is updated in place.
                                    // The WHERE clause of each case names the student and
                                    // daynumber_test.
                                    switch (period)
                                    {
                                        case "0":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                            }
                                            // The WHERE clause uses the inner-loop day, so updates
                                            // for different days of the same student stay separate
                                            // statements in the batch.
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "1":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per01AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "2":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per02AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "3":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per03AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "4":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per04AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "5":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per05AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "6":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per06AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "7":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per07AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "8":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per08AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "9":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per09AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                            }
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "', UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        case "All":
                                            sSQL = sSQL + "UPDATE " + ATTENDANCE_DB_TABLE_NAME + " SET Per00AttendCode = " + attendance_value;
                                            if (attendance_value == 0)
                                            {
                                                // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                sSQL = sSQL + ", Per00Reason = 0, Per00Comment = NULL";
                                            }
                                            if (school_periods >= 1)
                                            {
                                                sSQL = sSQL + ", Per01AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per01Reason = 0, Per01Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 2)
                                            {
                                                sSQL = sSQL + ", Per02AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per02Reason = 0, Per02Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 3)
                                            {
                                                sSQL = sSQL + ", Per03AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per03Reason = 0, Per03Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 4)
                                            {
                                                sSQL = sSQL + ", Per04AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per04Reason = 0, Per04Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 5)
                                            {
                                                sSQL = sSQL + ", Per05AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per05Reason = 0, Per05Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 6)
                                            {
                                                sSQL = sSQL + ", Per06AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per06Reason = 0, Per06Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 7)
                                            {
                                                sSQL = sSQL + ", Per07AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per07Reason = 0, Per07Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 8)
                                            {
                                                sSQL = sSQL + ", Per08AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per08Reason = 0, Per08Comment = NULL";
                                                }
                                            }
                                            if (school_periods >= 9)
                                            {
                                                sSQL = sSQL + ", Per09AttendCode = " + attendance_value;
                                                if (attendance_value == 0)
                                                {
                                                    // SET DEFAULT PERIOD REASON 00 MANUALLY FOR UNEXCUSED STUDENT TO FIX DCM #92374  
                                                    sSQL = sSQL + ", Per09Reason = 0, Per09Comment = NULL";
                                                }
                                            }
                                            // Closes the All update for this student and day. The
                                            // semicolon separates it from the next pair's
                                            // statement.
                                            sSQL = sSQL + ", UpdateUsername = '" + logged_in_username + "' , UpdateDate = NOW() WHERE StuRefNum = " + StuRefNum_test + " AND DayNum = " + daynumber_test + ";";
                                            break;
                                        default:
                                            break;
                                    }
                                    //add new row for data table filter
                                    newRow["StuRefNum"] = StuRefNum_test;
                                    newRow["StudentID"] = student_id_test;
                                    // As in the insert branch, the day is recorded so the refresh
                                    // pass works per student and day.
                                    newRow["DayNumber"] = daynumber_test;
                                    dt.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        // The batch runs only when at least one statement was built. A G range with no qualifying
        // students, or an unknown selector in the else branch, leaves sSQL empty and skips the
        // call.
        if (sSQL != "")
        {
            // All concatenated statements go to the database in one call. Because the batch is
            // complete before the refresh switch starts, every UpdateAMPM call below runs against
            // the rows just written.
            DataAccess.RunNonQueryTransaction(sSQL);
        }

        // The second pass refreshes the sign-in and sign-out summary for each student whose
        // attendance was handled. The group cases walk dt; the default refreshes only the single
        // student passed in.
        switch (selected)
        {
            // G refreshes each grade-range student recorded in dt, for the single day in
            // daynumber.
            case "G":
                //update latest sign in sing out field
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // StuRefNum is read back from dt as a long and passed to
                    // getStudentForAMPMUpdate as text.
                    long StuRefNum_ampm = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    // The day check is repeated with the same student and day as in the build
                    // loop, so a student recorded in dt normally passes it again.
                    if (StudentISMemberOfDay(Convert.ToInt64(dt.Rows[i]["StudentID"]).ToString(), daynumber))
                    {
                        // The result of getStudentForAMPMUpdate for this student and day goes to
                        // UpdateAMPM with the client number and the cleaned user name. That makes
                        // one call per recorded student.
                        Attendance.UpdateAMPM(getStudentForAMPMUpdate(StuRefNum_ampm.ToString(), daynumber), i_license, logged_in_username);
                    }
                }
                break;
            // A refreshes each recorded activity member for daynumber, the same way as the
            // grade-range case.
            case "A":
                //update latest sign in sing out field
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long StuRefNum_ampm = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    if (StudentISMemberOfDay(Convert.ToInt64(dt.Rows[i]["StudentID"]).ToString(), daynumber))
                    {
                        Attendance.UpdateAMPM(getStudentForAMPMUpdate(StuRefNum_ampm.ToString(), daynumber), i_license, logged_in_username);
                    }
                }
                break;
            // C refreshes each recorded course student for daynumber, the same way as the
            // grade-range and activity cases.
            case "C":
                //update latest sign in sing out field
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long StuRefNum_ampm = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    if (StudentISMemberOfDay(Convert.ToInt64(dt.Rows[i]["StudentID"]).ToString(), daynumber))
                    {
                        Attendance.UpdateAMPM(getStudentForAMPMUpdate(StuRefNum_ampm.ToString(), daynumber), i_license, logged_in_username);
                    }
                }
                break;
            // M refreshes each recorded student and day pair. A student who appears several times
            // in dt is refreshed once for each day.
            case "M":
                //update latest sign in sing out field
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long StuRefNum_ampm = Convert.ToInt64(dt.Rows[i]["StuRefNum"]);
                    long StudentID_ampm = Convert.ToInt64(dt.Rows[i]["StudentID"]);
                    // The day stored in the row is used instead of the daynumber list, so the
                    // check and the refresh each address a single day.
                    int DayNumber_ampm = Convert.ToInt32(dt.Rows[i]["DayNumber"]);
                    //run update if student is in the correct school attendance
                    if (StudentISMemberOfDay(StudentID_ampm.ToString(), DayNumber_ampm.ToString()))
                    {
                        // Both the day check and getStudentForAMPMUpdate receive the stored day as
                        // text, keeping this refresh aligned with the statement built for that
                        // pair.
                        Attendance.UpdateAMPM(getStudentForAMPMUpdate(StuRefNum_ampm.ToString(), DayNumber_ampm.ToString()), i_license, logged_in_username);
                    }
                }
                break;
            default:
                // S, D and any other selector refresh only the single StuRefNum on daynumber. This
                // happens even when no statement was built.
                Attendance.UpdateAMPM(getStudentForAMPMUpdate(StuRefNum, daynumber), i_license, logged_in_username);
                break;
        }

    }

    /// <summary>
    /// Strips everything except digits, commas and spaces, so both a single number and a
    /// comma-separated list stay usable. For example, " 12, 13a" becomes " 12, 13". A null input is
    /// returned as null rather than as an empty string.
    /// </summary>
    private static string CleanSqlNumberList(string value)
    {
        if (value == null)
        {
            return null;
        }
        // The pattern removes every character outside the class, so letters, minus signs, periods
        // and semicolons all disappear. "4.5" becomes "45" and "-3" becomes "3".
        return Regex.Replace(value, "[^0-9, ]", "");
    }

    /// <summary>
    /// Turns a comma-separated text list into a SQL IN list of single-quoted, escaped strings. For
    /// example, 101, "A" becomes '101', 'A'.
    /// </summary>
    private static string ToSqlInList(string value)
    {
        // Null, empty or all-whitespace input is returned as it came, without any quotes.
        if (value == null || value.Trim().Length == 0)
        {
            return value;
        }
        // Splitting on commas means an item cannot itself contain a comma. An empty item between
        // two commas, as in "a,,b", becomes '' in the result.
        string[] items = value.Split(',');
        for (int i = 0; i < items.Length; i++)
        {
            // Spaces around each item are trimmed before the quote test, so " 'A' " is still
            // recognised as quoted.
            string item = items[i].Trim();
            // A matching pair of single or double quotes around the item is removed first, so the
            // item is not quoted twice. A lone quote character of length 1 does not count as a
            // pair and is kept.
            if (item.Length >= 2 && ((item[0] == '\'' && item[item.Length - 1] == '\'') || (item[0] == '"' && item[item.Length - 1] == '"')))
            {
                // Drops the first and last characters. For example, "ENG" becomes ENG and later
                // 'ENG'.
                item = item.Substring(1, item.Length - 2);
            }
            // MySqlHelper.EscapeString escapes quote and backslash characters inside the item
            // before it is wrapped in single quotes.
            items[i] = "'" + MySqlHelper.EscapeString(item) + "'";
        }
        // The items are rejoined with a comma and a space, giving a list ready to sit inside IN (
        // ).
        return string.Join(", ", items);
    }

    /// <summary>
    /// Keeps only ASCII letters and digits from a grade, so K-2 becomes K2 and 07 stays 07. A null
    /// input stays null. The result feeds the K tests and BETWEEN bounds of the G case.
    /// </summary>
    private static string CleanSqlGrade(string value)
    {
        if (value == null)
        {
            return null;
        }
        // Case is preserved, so a lower-case k stays lower-case and does not match the capital K
        // test in the G case.
        return Regex.Replace(value, "[^0-9A-Za-z]", "");
    }
}
