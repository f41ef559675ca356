/*
 * Records API sync activity as rows in the RalvoBex_Events MySQL table, classifies result codes,
 * and reads the log back for display. The batch loggers take a DataTable of call results with an
 * ERROR_CODE column. They tally errors and processed records through IsHttpError and insert one
 * summary row tagged with event type, resource type, spring year and a status letter. The realtime
 * loggers store an escaped caller comment instead of tallies. A scheduled run is bracketed by
 * LogRalvoBexBeginScheduledUpdate, whose returned row id must be passed to
 * LogRalvoBexEndScheduledUpdate, and LoadRalvoBexEvents reads one year's rows and builds a
 * readable Comment for each.
 */
using System;
using System.Data;
using SolviVex;
using System.Collections.Generic;
using System.Web;
using MySql.Data.MySqlClient;
using GalmeNia;
using static IxteZa.Reporting;

namespace PrinoTec
{
    /// <summary>
    /// Stateless holder of static helpers; every member that touches the database takes an open
    /// MySqlConnection from the caller, except Insert_RalvoBex_DeleteEvent, which goes through
    /// TelmeLio.DataAccess without one.
    /// </summary>
    public class RalvoBexEvents
    {
        /// <summary>
        /// DELETE and ADD take the implicit values 0 and 1, CHANGE is pinned to 3, and the members
        /// after it continue from there (UPDATE 4 through JMCCACHE 9), so no member has the value
        /// 2. Enum.GetName on these gives the upper-case member text, as
        /// LogRalvoBexGradeLevelEventNew relies on.
        /// </summary>
        public enum EventTypes { DELETE, ADD, CHANGE = 3, UPDATE, GET, POST, SEND, NONE, JMCCACHE }
        /// <summary>
        /// Each member carries an explicit numeric value that is not in declaration order, so
        /// reordering or inserting members does not shift existing values; code that stores or
        /// compares the numbers depends on these exact assignments.
        /// </summary>
        public enum ResourceTypes 
        {
            Calendar = 3, Course = 9, Parent = 28, SCTEPA = 52, SELPA = 58, SEOA = 59, SEORA = 60, SHPA = 62, 
            SPA = 67, SSA = 71, SSEPA = 78, SSEPEA = 79, SSFSPA = 73, ST1PA = 80, Staff = 39, Student = 45, 
            StudentAcademicRecord = 47, Cohort = 6, StaffCohortAssociation = 40, StudentCohortAssociation = 51, 
            StudentParentAssociation = 66, StudentSchoolAttendance = 72, StudentSectionAssociation = 76, StudentSectionAttendance = 77, 
            DisciplineIncidents = 16, DisciplineActions = 15, SDIA = 53, SDIBA = 54 
        }

        public RalvoBexEvents(){}
        
        /// <summary>
        /// Returns false only for the nine listed success codes and true for everything else, so an
        /// unknown, blank or malformed code counts as an error. The code is trimmed first, so " 201
        /// " is treated as "201"; a null code throws at Trim.
        /// </summary>
        public static bool IsHttpError(string http_code)
        {
            bool error = true;
            // The explicit error cases give the same result as the default branch; they list known
            // failures but do not change the outcome.
            switch (http_code.Trim())
            {
                case "200":
                case "201":
                case "001":
                case "202":
                case "002":
                case "204":
                case "004":
                case "003":
                case "005":
                    error = false;
                    break;
                case "400":
                case "500":
                case "000":
                case "401":
                case "412":
                case "304":
                case "404":
                case "403":
                case "409":
                case "0":
                    error = true;
                    break;
                // Example: "302" is in neither list and falls through here, so it counts as an
                // error.
                default:
                    error = true; 
                    break;

            }
            return error;
        }
        /// <summary>
        /// True only when the resource is one of the six attendance names and the code is not a
        /// success code; any other resource returns false whatever the code is. For example,
        /// ("404", "StudentSchoolAttendance") gives true, while ("404", "Student") gives false.
        /// </summary>
        public static bool IsNightlyAttendanceRelatedError(string http_code, string resource_type)
        {
            // Lower-casing makes the resource match case-insensitive, so
            // "StudentSectionAttendance" matches the lower-case names below; a null resource_type
            // throws here.
            resource_type = resource_type.ToLower();
            bool error = false;
            // Accepts both the singular and plural "event" spellings for section and school
            // attendance.
            if (resource_type == "studentsectionattendance" || resource_type == "studentsectionattendanceevent" || resource_type == "studentsectionattendanceevents" || resource_type == "studentschoolattendance" || resource_type == "studentschoolattendanceevent" || resource_type == "studentschoolattendanceevents")
            {
                switch (http_code.Trim())
                {
                    case "200":
                    case "201":
                    case "001":
                    case "202":
                    case "002":
                    case "204":
                    case "004":
                    case "003":
                    case "005": 
                        error = false;
                        break;
                    case "400":
                    case "500":
                    case "000":
                    case "401":
                    case "412":
                    case "304":
                    case "404":
                    case "403":
                    case "409":
                    case "0":
                        error = true;
                        break;
                    default:
                        error = true;
                        break;

                }
            }
            else
                error = false;
            return error;
        }
        /// <summary>
        /// Despite the local name, the result marks a successful attendance POST. It returns true
        /// only when api_action is "post", the resource is one of the six attendance names, and the
        /// trimmed code is 200, 201 or 202. Example: ("201", "studentsectionattendance", "POST")
        /// gives true, while ("204", same, "POST") and ("201", same, "GET") give false.
        /// </summary>
        public static bool IsNightlyAttendanceRelatedRecord(string http_code, string resource_type, string api_action)
        {
            api_action = api_action.ToLower();
            resource_type = resource_type.ToLower();
            bool error = false;
            // Both action and resource were lower-cased above, so "POST" and "Post" reach the
            // "post" case.
            switch (api_action)
            {
                case "post":
                    if (resource_type == "studentsectionattendance" || resource_type == "studentsectionattendanceevent" || resource_type == "studentsectionattendanceevents" || resource_type == "studentschoolattendance" || resource_type == "studentschoolattendanceevent" || resource_type == "studentschoolattendanceevents")
                    {
                        // Only the first three codes select a record; 204 and the three-digit
                        // codes starting with zero, which IsHttpError counts as success, are
                        // excluded here, as are all failures.
                        switch (http_code.Trim())
                        {
                            case "200":
                            case "201":
                            case "202":
                                error = true;
                                break;
                            case "204":
                            case "001":
                            case "002":
                            case "003":
                            case "004":
                            case "304":
                            case "400":
                            case "401":
                            case "403":
                            case "404":
                            case "409":
                            case "412":
                            case "500":
                            case "000":
                                error = false;
                                break;
                            default:
                                error = false;
                                break;

                        }
                    }
                    else
                        error = false;
                break;
                case "delete":
                error = false;
                break;
                case "get":
                error = false;
                break;
                default:
                error = false;
                break;
            }
            return error;
        }
        /// <summary>
        /// Summarises one batch without any identifying key columns. Each ERROR_CODE is classified,
        /// and one row with the counts in CommentWhenProcessed is written through
        /// DataAccess_thread_safe on the caller's connection.
        /// </summary>
        public static void LogRalvoBexEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            // yearXXYY must have at least four characters, and its third and fourth become the
            // year: "2324" gives "2024". A shorter string throws ArgumentOutOfRangeException. The
            // value is later written unquoted, so it must be numeric.
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            // An empty detail table leaves both counts at zero, and the row is still written with
            // "Record Count: 0  Error count: 0".
            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                // Error codes raise error_count; non-error codes other than "001", "002" and "004"
                // raise processed_count, and those three are counted in neither. Example: codes
                // 201, 001, 404 and 003 give processed 2 (201, 003) and errors 1 (404).
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            // The leading spaces are part of the stored text; LogRalvoBexAllCoursesEvent builds
            // the same text without them.
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            // Status is "A" when the row is flagged for processing and "P" otherwise; the
            // scheduled-update pair uses "C" and "P".
            string status = toBeProcessed == true ? "A" : "P";
            // Event type, resource type, status, comment and user are wrapped in quotes, while the
            // year is inserted as a bare number; UpdateDate comes from the server's Now().
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        public static void LogRalvoBexStudentEvent_realTime(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string student_state_id,  string stu_ref_num,  string login_user, string yearXXYY, string comment)
        {
        }
        public static void LogRalvoBexStudentScheduleEvent_realTime(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string student_state_id, string stu_ref_num, string course_number, string section_id, string login_user, string yearXXYY, string comment)
        {
        }

        public static void LogRalvoBexStaffEvent_realTime(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string teacher_number, string student_state_id, string BuildingNumber, string login_user, string yearXXYY, string comment)
        {
        }


        /// <summary>
        /// Like LogRalvoBexEvent, but it also records the student reference number and state id.
        /// stu_ref_num is placed unquoted, so its default "NULL" becomes the SQL NULL literal, and
        /// a supplied value must be a numeric literal.
        /// </summary>
        public static void LogRalvoBexStudentEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string student_state_id, string login_user, string yearXXYY, DataTable dt_detail, string stu_ref_num = "NULL")
        {
            // An empty state id writes nothing at all, so the caller gets no row and no error.
            if (student_state_id != "")
            {
                string sqlTable = "RalvoBex_Events";
                string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
                int error_count = 0;
                int processed_count = 0;

                for (int i = 0; i < dt_detail.Rows.Count; i++)
                {
                    string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                    if (RalvoBexEvents.IsHttpError(http_code))
                        error_count += 1;
                    else if (http_code != "001" && http_code != "002" && http_code != "004")
                        processed_count += 1;
                }
                string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
                string status = toBeProcessed == true ? "A" : "P";
                // StuStateID is quoted as text while StuRefNum is not, so the state id may contain
                // non-digits but the reference number may not.
                SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                            " ( EventType, ResourceType, StuRefNum, StuStateID, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                            " VALUES ( '" + event_type + "', '" + resource_type + "', " + stu_ref_num  + ", '" + student_state_id + "' , " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

            }


        }

        /// <summary>
        /// Same tally-and-insert sequence as LogRalvoBexEvent with the same columns; the
        /// resource_type argument is the only thing that separates session rows from others.
        /// </summary>
        public static void LogRalvoBexSessionEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Adds CourseNum and SectionID to the batch summary. Both are inserted unquoted, so they
        /// must be numeric literals or the statement will not parse.
        /// </summary>
        public static void LogRalvoBexCourseSectionEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string course_num, string section_id, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            // Unlike LogRalvoBexCourseEvent, the course number here is not quoted.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, CourseNum, SectionID , YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + course_num + ", " + section_id + ", " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }
        /// <summary>
        /// Writes one course row from a caller-supplied comment instead of a result table. The
        /// comment goes to CommentWhenLogged rather than CommentWhenProcessed, and no counts are
        /// computed.
        /// </summary>
        public static void LogRalvoBexCourseEvent_realTime(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string course_num, string building_number, string login_user, string yearXXYY, string comment)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            string status = toBeProcessed == true ? "A" : "P";

            // MySqlHelper.EscapeString escapes quotes and backslashes so that text such as "can't"
            // does not end the quoted literal early.
            string error_message = MySqlHelper.EscapeString(comment);

            // course_num and building_number are inserted unquoted and must be numeric.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, CourseNum, BuildingNumber, YearAsOfSpring, Status, CommentWhenLogged, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + course_num + ", " + building_number + ", " + yearAsOfSpring + ", '" + status + "', '" + error_message + "', '" + login_user + "', Now());", myConnection);

        }
        /// <summary>
        /// Realtime variant that also carries a section; the escaped comment lands in
        /// CommentWhenLogged.
        /// </summary>
        public static void LogRalvoBexCourseSectionEvent_realTime(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string course_num, string section_id, string building_number, string login_user, string yearXXYY, string comment)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            string status = toBeProcessed == true ? "A" : "P";

            string error_message = MySqlHelper.EscapeString(comment);

            // Here the course number is quoted while the section and building numbers are bare, so
            // only the course number may be non-numeric.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, CourseNum, SectionID, BuildingNumber, YearAsOfSpring, Status, CommentWhenLogged, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', '" + course_num + "', " + section_id + ", " + building_number + ", " + yearAsOfSpring + ", '" + status + "', '" + error_message + "', '" + login_user + "', Now());", myConnection);

        }
        /// <summary>
        /// Batch summary keyed by course and building. The course number is quoted and the building
        /// number is bare, so the building must be numeric.
        /// </summary>
        public static void LogRalvoBexCourseEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string course_number, string building_number, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            // The tallies computed above are stored in CommentWhenProcessed.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, CourseNum, BuildingNumber, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', '" + course_number + "', " + building_number + ", " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Summary for a run over every course, with no key columns. The detail table is passed by
        /// ref but is only read here. The comment text lacks the three leading spaces used
        /// elsewhere.
        /// </summary>
        public static void LogRalvoBexAllCoursesEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed,  string login_user, string yearXXYY, ref DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            // Example: 10 processed and 2 failed rows give "Record Count: 10  Error count: 2".
            string comment_string = "Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Batch summary keyed by staff member; staff_id is written into TeacherNumber unquoted, so
        /// it must be numeric.
        /// </summary>
        public static void LogRalvoBexStaffEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string staff_id, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            // TeacherNumber is the column LoadRalvoBexEvents later shows as "Teacher #".
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, TeacherNumber, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + staff_id + ", " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Writes one calendar row from a comment rather than a result table. The date is
        /// reformatted, and the escaped comment is stored in CommentWhenProcessed, unlike the other
        /// comment-based loggers, which use CommentWhenLogged.
        /// </summary>
        public static void LogRalvoBexCalendarEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string attendance_date, string grade, string building_number, string login_user, string yearXXYY, string comment)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            string status = toBeProcessed == true ? "A" : "P";
            // The reformatted value is quoted into AttendanceDate, so its form must be one MySQL
            // accepts as a date.
            attendance_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(attendance_date);

            // Escaping keeps quotes in the comment from breaking the string literal.
            string error_message = MySqlHelper.EscapeString(comment);

            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, YearAsOfSpring, AttendanceDate, GradeLevel, BuildingNumber, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + yearAsOfSpring + ", '" + attendance_date + "', '" + grade + "', '" + building_number + "', '" + status + "', '" + error_message + "', '" + login_user + "', Now());", myConnection);

        }
        /// <summary>
        /// Batch summary keyed by building; building_number is inserted unquoted and must be
        /// numeric.
        /// </summary>
        public static void LogRalvoBexBuildingEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string building_number, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, BuildingNumber, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + building_number + ", " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Realtime grade-level row: the grade is quoted, so values with letters are accepted, and
        /// the escaped comment goes to CommentWhenLogged.
        /// </summary>
        public static void LogRalvoBexGradeLevelEvent_realTime(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string grade_level, string login_user, string yearXXYY, string comment)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            string status = toBeProcessed == true ? "A" : "P";

            string error_message = MySqlHelper.EscapeString(comment);

            // No counts are involved; the row records only what the caller passed in.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, GradeLevel, YearAsOfSpring, Status, CommentWhenLogged, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', '" + grade_level + "', " + yearAsOfSpring + ", '" + status + "', '" + error_message + "', '" + login_user + "', Now());", myConnection);

        }
        /// <summary>
        /// Batch summary keyed by grade level, with the grade quoted as text and the tallies in
        /// CommentWhenProcessed.
        /// </summary>
        public static void LogRalvoBexGradeLevelEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string grade_level, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, GradeLevel, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', '" + grade_level + "', " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Batch summary keyed by attendance date and building. The date is reformatted after
        /// counting, and the building number is parsed to an integer before insertion.
        /// </summary>
        public static void LogRalvoBexBuildingAttendanceEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string attendance_date, string building_number, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            // Runs after the tally loop, so a failure here happens only after the detail rows have
            // been read.
            attendance_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(attendance_date);
            string status = toBeProcessed == true ? "A" : "P";
            // Convert.ToInt32 throws FormatException for a non-numeric building number such as
            // "A12", so nothing is inserted in that case.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, AttendanceDate, BuildingNumber, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', '" + attendance_date + "', " + Convert.ToInt32(building_number) + ", " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Batch summary keyed by attendance date and student state id; the state id is quoted, and
        /// the date is reformatted before use.
        /// </summary>
        public static void LogRalvoBexStudentAttendanceEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string attendance_date, string student_state_id , string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" &&http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            attendance_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(attendance_date);
            string status = toBeProcessed == true ? "A" : "P";
            // The state id is written as text, so leading zeros survive.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, AttendanceDate, StuStateID, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', '" + attendance_date + "', '" + student_state_id + "' , " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Batch summary keyed by discipline incident; incident_id is inserted unquoted and must be
        /// numeric.
        /// </summary>
        public static void LogRalvoBexDisciplineEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string incident_id, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            // DisciplineIncidentID is one of the columns LoadRalvoBexEvents uses to label rows.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, DisciplineIncidentID, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + incident_id + ", " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Same as LogRalvoBexDisciplineEvent, but it also stores the building number, unquoted,
        /// after the year.
        /// </summary>
        public static void LogRalvoBexDisciplineBuildingEvent(MySqlConnection myConnection, string event_type, string resource_type, bool toBeProcessed, string building_number, string incident_id, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;

            for (int i = 0; i < dt_detail.Rows.Count; i++)
            {
                string http_code = dt_detail.Rows[i]["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, DisciplineIncidentID, YearAsOfSpring, BuildingNumber, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + incident_id + ", " + yearAsOfSpring + ", " + building_number + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

        }

        /// <summary>
        /// Typed variant that counts only the detail rows whose RESOURCE_TYPE and API_ACTION match
        /// the enum names. Other rows in the table are ignored rather than counted.
        /// </summary>
        public static void LogRalvoBexGradeLevelEventNew(MySqlConnection myConnection, EventTypes event_type, RalvoBexResourceTypes resource_type, bool toBeProcessed, string grade_level, string login_user, string yearXXYY, DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            int error_count = 0;
            int processed_count = 0;
            // The enum member names become both the filter text and the stored EventType and
            // ResourceType values; EventTypes.POST, for example, becomes "POST".
            string resourceTypeString = Enum.GetName(typeof(RalvoBexResourceTypes), resource_type);
            string eventTypeString = Enum.GetName(typeof(EventTypes), event_type);

            // DataTable.Select compares strings case-insensitively unless the table's
            // CaseSensitive is set, so "POST" also matches rows stored as "post". The matched rows
            // are held in favorites.
            var favorites = dt_detail.Select("RESOURCE_TYPE='" + resourceTypeString + "' AND API_ACTION='" + eventTypeString + "'");

            // With no matching rows, the loop does nothing and the row records zero counts.
            foreach (var row in favorites)
            {
                string http_code = row["ERROR_CODE"].ToString();
                if (RalvoBexEvents.IsHttpError(http_code))
                    error_count += 1;
                else if (http_code != "001" && http_code != "002" && http_code != "004")
                    processed_count += 1;
            }
            string comment_string = "   Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString();
            string status = toBeProcessed == true ? "A" : "P";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, GradeLevel, YearAsOfSpring, Status, CommentWhenProcessed, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + eventTypeString + "', '" + resourceTypeString + "', '" + grade_level + "', " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);
        }
        /// <summary>
        /// Writes one row for a whole page. It finds each distinct action and resource pair in the
        /// detail table, tallies that pair's codes, and stores the joined per-pair summaries in
        /// CommentDetails. EventType is fixed to 'unknown', and the page name goes into
        /// ResourceType.
        /// </summary>
        public static void LogRalvoBexPageEventNewest(MySqlConnection myConnection, string Page, string login_user, string yearXXYY, DataTable dt_detail, bool toBeProcessed = false)
        {
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            // ToTable(true, ...) keeps only distinct API_ACTION and RESOURCE_TYPE combinations, so
            // each pair is summarised exactly once.
            DataTable groupByActionTable = dt_detail.AsDataView().ToTable(true, new string[] {"API_ACTION", "RESOURCE_TYPE"});
            List<string> comment_string_list = new List<string>();
            foreach (DataRow row in groupByActionTable.Rows)
            {
                int error_count = 0;
                int processed_count = 0;
                string resource = row["RESOURCE_TYPE"].ToString();
                string action = row["API_ACTION"].ToString();
                // Re-selects the full detail rows for this pair so that every row with these
                // values is counted, not just the distinct one.
                var favorites = dt_detail.Select("RESOURCE_TYPE='" + resource + "' AND API_ACTION='" + action + "'");

                foreach (var frow in favorites)
                {
                    string http_code = frow["ERROR_CODE"].ToString();
                    if (RalvoBexEvents.IsHttpError(http_code))
                        error_count += 1;
                    else if (http_code != "001" && http_code != "002" && http_code != "004")
                        processed_count += 1;
                }
                // Example: three rows for post/Student with codes 201, 201 and 404 add "post
                // Student: Record Count: 2  Error count: 1".
                comment_string_list.Add(action + " " + resource + ": Record Count: " + processed_count.ToString() + "  Error count: " + error_count.ToString());
            }
            string status = toBeProcessed == true ? "A" : "P";
            // Entries are joined with commas. An empty detail table yields an empty CommentDetails
            // but still writes the row.
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + sqlTable + " ( EventType, ResourceType, YearAsOfSpring, Status, CommentDetails, UpdateUser, UpdateDate)  VALUES ( 'unknown', '" + Page + "', " + yearAsOfSpring + ", '" + status + "', '" + string.Join(",", comment_string_list) + "', '" + login_user + "', Now());", myConnection);
        }
        /// <summary>
        /// Logs a deletion for a student without a caller connection. The spring year is taken from
        /// the web session, and the insert goes through TelmeLio.DataAccess.
        /// </summary>
        public static void Insert_RalvoBex_DeleteEvent(string  stu_ref_num, string student_state_id, string dbBldgNum, string event_type, string resource_type, string status, string comment)
        {
            
            // A null or empty state id skips the insert entirely.
            if(student_state_id != null && student_state_id != "" )
            {
                // The session year is incremented: a stored 2023 gives "2024". Convert.ToInt16
                // maps a missing session value to 0, which gives "1". This runs outside the try
                // block, so a missing HttpContext throws to the caller.
                string year_as_of_spring = (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"])+1).ToString();                   
                string strTable = "RalvoBex_Events";
                // stu_ref_num is bare in the statement, so it must be numeric or NULL. The comment
                // is escaped, and a null comment becomes an empty string. No UpdateUser is
                // written.
                string strInsert = "INSERT INTO " + strTable + " (StuRefNum, StuStateID, YearAsOfSpring, EventType, ResourceType, Status, CommentWhenLogged, UpdateDate) VALUES (" + stu_ref_num + ", '" + student_state_id + "' ," + year_as_of_spring + ",'" + event_type + "','" + resource_type + "','" + status + "','" + MySqlHelper.EscapeString(comment ?? "") + "', NOW());";
                // Any exception from the insert is caught and discarded, so callers cannot tell
                // whether the row was written.
                try
                {                        
                    TelmeLio.DataAccess.RunNonQueryTransaction(strInsert);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starts a scheduled run by inserting a row with status "C" and returning its identity.
        /// That id is the key LogRalvoBexEndScheduledUpdate needs, so Begin must run first and its
        /// result must be kept.
        /// </summary>
        public static int LogRalvoBexBeginScheduledUpdate(MySqlConnection myConnection, string yearXXYY)
        {
            string event_type = "Scheduled";
            string resource_type = "ScheduledUpdate";
            string sqlTable = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            string status = "C";
            string comment_string = "Scheduled Ralvobex Update Started";
            // The resource type doubles as the user name, so these rows show "ScheduledUpdate" as
            // UpdateUser.
            string login_user = resource_type;

            // RunInsertTranReturnIdentity returns the new row's AutoSequenceID, which is used
            // later to find this row again.
            int rowID = SolviVex.DataAccess_thread_safe.RunInsertTranReturnIdentity("INSERT INTO " + sqlTable +
                                        " ( EventType, ResourceType, YearAsOfSpring, Status, CommentWhenLogged, UpdateUser, UpdateDate) " +
                                        " VALUES ( '" + event_type + "', '" + resource_type + "', " + yearAsOfSpring + ", '" + status + "', '" + comment_string + "', '" + login_user + "', Now());", myConnection);

            return rowID;
        }

        /// <summary>
        /// Closes the run whose id Begin returned. It sets Status to "P", refreshes UpdateDate, and
        /// passes the completion text together with the existing CommentWhenLogged to Concatenate
        /// in the SQL. The detail table is not read.
        /// </summary>
        public static void LogRalvoBexEndScheduledUpdate(MySqlConnection myConnection, int logId, ref DataTable dt_detail)
        {
            string sqlTable = "RalvoBex_Events";
            string status = "P";
            
            string comment_string = "; Schedule Ralvobex Update call completed. " ;
            
            comment_string += "; Schedule Ralvobex Update call completed. ";

            // Unlike the inserts in this class, this statement uses parameters, so the text and id
            // are sent as values rather than spliced into the SQL.
            MySqlCommand sqlCommand = new MySqlCommand("UPDATE " + sqlTable + " SET Status = @status, UpdateDate = Now(), CommentWhenLogged = Concatenate(CommentWhenLogged,@comment )  WHERE AutoSequenceID = @logid");
            sqlCommand.Parameters.AddWithValue("@status", status);
            sqlCommand.Parameters.AddWithValue("@comment", comment_string);
            sqlCommand.Parameters.AddWithValue("@logid", logId);            
            SolviVex.DataAccess_thread_safe.SendMySQLCommand(sqlCommand,
                                myConnection);

        }
        /// <summary>
        /// Returns up to 1000 event rows for one spring year, newest first. A computed Comment
        /// column labels each row with whichever identifying fields it has.
        /// </summary>
        public static DataTable LoadRalvoBexEvents(MySqlConnection myConnection, string yearXXYY, string where_clause = " 1=1 ", int offset = 0, int limit = 1000)        
        {
            string sqlTable = "RalvoBex_Events";
            string YearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            // where_clause is added as raw SQL after AND, and the default " 1=1 " matches every
            // row. UpdateDateSort formats the date year-first, so descending text order follows
            // time order. AttendanceDate uses month and day without leading zeros, for example
            // 3/7/2024. Comment starts as a blank placeholder and is filled in below.
            DataTable dt_ralvobex_events = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT AutoSequenceID, EventType, ResourceType, YearAsOfSpring, GradeLevel, DisciplineIncidentID , CourseNum , SectionID , StuStateID , TeacherNumber , ' ' AS Comment , Status, HttpCode, CommentWhenProcessed, UpdateUser , Date_Format(AttendanceDate, '%c/%e/%Y') AS AttendanceDate , Date_Format(UpdateDate, '%m/%d/%Y %T %p') AS UpdateDate , Date_Format(UpdateDate, '%Y/%m/%d %T %p') AS UpdateDateSort , SchoolId , CommentDetails , CommentWhenLogged  FROM " + sqlTable + " WHERE YearAsOfSpring = " + YearAsOfSpring + " AND " + where_clause + " ORDER BY UpdateDateSort DESC, EventType DESC, ResourceType LIMIT 1000;", myConnection);
            // Each identifier is trimmed, so a value of only spaces counts as empty and adds no
            // label.
            for (int i = 0; i < dt_ralvobex_events.Rows.Count; i++)
            {
                string grade_level = dt_ralvobex_events.Rows[i]["GradeLevel"].ToString().Trim();
                string incident_id = dt_ralvobex_events.Rows[i]["DisciplineIncidentID"].ToString().Trim();
                string course_number = dt_ralvobex_events.Rows[i]["CourseNum"].ToString().Trim();
                string section_id = dt_ralvobex_events.Rows[i]["SectionID"].ToString().Trim();
                string student_state_id = dt_ralvobex_events.Rows[i]["StuStateID"].ToString().Trim();
                string teacher_number = dt_ralvobex_events.Rows[i]["TeacherNumber"].ToString().Trim();
                string school_id = dt_ralvobex_events.Rows[i]["SchoolId"].ToString().Trim();
                string comment = "";
                // Labels are appended in a fixed order, each with a leading space. A row with
                // StuStateID "123" and GradeLevel "05" gets " Student State ID: 123 Grade: 05".
                if (!string.IsNullOrEmpty(student_state_id))
                    comment = comment + " Student State ID: " + student_state_id;
                if (!string.IsNullOrEmpty(teacher_number))
                    comment = comment + " Teacher #: " + teacher_number;
                if (!string.IsNullOrEmpty(grade_level))
                    comment = comment + " Grade: " + grade_level;
                if (!string.IsNullOrEmpty(course_number))
                    comment = comment + " Course: " + course_number;
                if (!string.IsNullOrEmpty(section_id))
                    comment = comment + " Section: " + section_id;
                if (!string.IsNullOrEmpty(incident_id))
                    comment = comment + " Incident #: " + incident_id;
                if (!string.IsNullOrEmpty(incident_id))
                    comment = comment + " School Id #: " + school_id;
                // This overwrites the placeholder selected as ' ' AS Comment.
                dt_ralvobex_events.Rows[i]["Comment"] = comment;
            }
            // AcceptChanges marks the Comment edits as unchanged, so the returned table shows no
            // pending modifications to anything that later checks its row states.
            dt_ralvobex_events.AcceptChanges();
            return dt_ralvobex_events;
        }

    }
}
