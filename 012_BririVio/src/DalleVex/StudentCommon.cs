/*
 * Builds and runs read-only MySQL queries that gather the rows behind five kinds of student
 * alerts: low lunch balance, attendance, missing scores, late scores and grades. Each public
 * method resolves its table names from the school year, and for some tables also from the building
 * number. It then concatenates those names and the caller's values into one SELECT and passes it,
 * with the caller's connection, to DataAccess_thread_safe.RunSqlQuerywithDataTable, returning that
 * DataTable unchanged. The methods share no state. Date strings go through SqlText before being
 * placed between quotes, while integer delays are concatenated directly.
 */
using System.Data;
using MySql.Data.MySqlClient;

using SolviVex;

namespace DalleVex
{
    /// <summary>
    /// Stateless static helpers. The caller supplies the MySqlConnection, which is only passed
    /// through to the data-access call.
    /// </summary>
    public class StudentCommon
    {
        /// <summary>
        /// Returns one row per distinct combination of student, balance, limit, name and emails for
        /// member students who have a lunch balance alert configuration. There is no date window,
        /// so every run returns the full current set.
        /// </summary>
        public static DataTable GetStudentLunchBalanceAlertData(string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // Year-specific table names come from SqlTableDefinitions_Thread_Safe using a base
            // name plus current_school_yearXXYY, so the same query text targets whichever school
            // year the caller passes.
            string tableNameAyear_studentsalertconfigurationlunchbalance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentsAlertConfigurationLunchBalance", current_school_yearXXYY);
            string tableNameAyear_familylunchbalance_view = SqlTableDefinitions_Thread_Safe.GetAYearTablename("FamilyLunchBalance_View", current_school_yearXXYY);
            string tableNameAyear_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            // The contact tables use fixed names with no year or building part, so they are shared
            // across school years.
            string tableNameAyear_stucontactref = "StuContactRef";
            string tableNameAyear_stucontactrefother = "StuContactRefOther";

            // Select students with lunch balance alerts
            string StudentAlertLunchBalance = "SELECT DISTINCT s.StuRefNum , IFNULL(v.Balance, 0) AS Balance , CAST(b.Amount/100 AS DECIMAL) AS LowBalanceLimit , CONCAT(IFNULL(s.FirstName, ''), ' ', IFNULL(s.LastName, '')) AS StudentName , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 FROM " + tableNameAyear_students + " s JOIN " + tableNameAyear_stucontactrefother + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + tableNameAyear_studentsalertconfigurationlunchbalance + " b ON s.StuRefNum = b.StuRefNum JOIN " + tableNameAyear_stucontactref + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tableNameAyear_familylunchbalance_view + " v ON scr.FamRefNum = v.FamRefNum WHERE s.IsMember = 1 AND scr.RecordType = 7;";
            // The balance comes from the family view through the contact row with RecordType 7,
            // and a null Balance is reported as 0. The limit is the configured Amount divided by
            // 100. DISTINCT collapses duplicates produced when the joins match several contact
            // rows. Any empty name part becomes an empty string before concatenation, so
            // StudentName is never null because of one missing part.
            DataTable alertLunchBalanceDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentAlertLunchBalance, myConnection);

            return alertLunchBalanceDataTable;
        }

        /// <summary>
        /// Returns period attendance rows changed after alert_date_attend and before
        /// start_of_work_time minus attendance_email_delay minutes, for students with an attendance
        /// alert configuration. Both time strings must be in a form MySQL can compare with
        /// UpdateDate and pass to DATE_SUB.
        /// </summary>
        public static DataTable GetStudentAttendanceAlertData(string alert_date_attend, string start_of_work_time, int attendance_email_delay, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            // PeriodAttendance is split by building as well as year, so bldgNum selects which
            // building's rows are read.
            string tableNameAyearbuilding_periodattendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", current_school_yearXXYY, bldgNum);
            string tableNameAyear_studentsalertconfigurationattendance = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentsAlertConfigurationAttendance", current_school_yearXXYY);
            // DayNames maps the attendance DayNum to its DayDate through DayNumber.
            string tableNameAyear_daynames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", current_school_yearXXYY);
            string tableNameAyear_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string tableNameAyear_stucontactref = "StuContactRef";
            string tableNameAyear_stucontactrefother = "StuContactRefOther";

            //Select student attendance alert data
            string StudentAlertAttendance = "SELECT pa.DayNum , d.DayDate , pa.Per00AttendCode , pa.Per01AttendCode , pa.Per02AttendCode , pa.Per03AttendCode , pa.Per04AttendCode , pa.Per05AttendCode , pa.Per06AttendCode , pa.Per07AttendCode , pa.Per08AttendCode , pa.Per09AttendCode , pa.Per00Reason , pa.Per01Reason , pa.Per02Reason , pa.Per03Reason , pa.Per04Reason , pa.Per05Reason , pa.Per06Reason , pa.Per07Reason , pa.Per08Reason , pa.Per09Reason , pa.UpdateDate , s.FirstName AS StudentFirstName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , a.StuRefNum , IFNULL(a.IsAbsentExcCheck, 0) AS IsAbsentExcCheck , IFNULL(a.IsAbsentUnexCheck, 0) AS IsAbsentUnexCheck , IFNULL(a.IsTardyExcCheck, 0) AS IsTardyExcCheck , IFNULL(a.IsTardyUnexCheck, 0) AS IsTardyUnexCheck FROM " + tableNameAyearbuilding_periodattendance + " pa JOIN " + tableNameAyear_daynames + " d ON pa.DayNum = d.DayNumber JOIN " + tableNameAyear_students + " s ON s.StuRefNum = pa.StuRefNum JOIN " + tableNameAyear_stucontactrefother + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + tableNameAyear_stucontactref + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tableNameAyear_studentsalertconfigurationattendance + " a ON a.StuRefNum = pa.StuRefNum WHERE pa.UpdateDate > '" + SqlText(alert_date_attend) + "' AND pa.UpdateDate < DATE_SUB('" + SqlText(start_of_work_time) + "', INTERVAL " + attendance_email_delay + " MINUTE) AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY pa.UpdateDate ASC;";
            // Example of the window: with start_of_work_time at 10:00 and a delay of 30, only rows
            // whose UpdateDate falls after alert_date_attend and before 09:30 are returned. Recent
            // edits are held back until they are older than the delay. The four Is...Check flags
            // default to 0 when null. Only contacts with RecordType 1 that are included in
            // mailings qualify. A student with several such contact rows appears once per row,
            // because there is no DISTINCT. Rows come oldest change first.
            DataTable alertAttendanceDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentAlertAttendance, myConnection);

            return alertAttendanceDataTable;
        }

        /// <summary>
        /// Returns published gradebook assignments scored 'M' or 'MI' and updated after
        /// alert_date_missing_scores, for students with a missing-scores alert configuration.
        /// Unlike the attendance and grade queries, there is no delay or upper bound.
        /// </summary>
        public static DataTable GetStudentMissingScoresAlertData(string alert_date_missing_scores, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string tableNameAyear_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            // Teacher and student tables are per year, while the course, section and
            // published-score tables are per year and building.
            string tableNameAyear_sysinfoteachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string tableNameAyearbuilding_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string tableNameAyearbuilding_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string tableNameAyear_studentsalertconfigurationmissingscores = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentsAlertConfigurationMissingScores", current_school_yearXXYY);
            string tableNameAyearbuilding_gradebook_missingscores_publish = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", current_school_yearXXYY, bldgNum);
            string tableNameAyear_stucontactref = "StuContactRef";
            string tableNameAyear_stucontactrefother = "StuContactRefOther";
            // Term description tables use fixed names and are joined by code to add readable term
            // text.
            string fixedTableName_static_terms = "Static_Terms";
            string fixedTableName_static_gradebook_gradeterms = "static_gradebook_gradeterms";

            // Select missing score alert data
            // The UpdateDate field in the DB is time to the minutes.  So it is accurate enough without hitting
            // the DB with second-level requests.
            // Select indicated alert fields, which contain all missing scores. Use for student alert records.
            string StudentAlertMissingScores = "SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.AssignmentName , Date_Format(p.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , p.AssignmentWeight , p.AssignmentPoints , p.AssignmentScore , p.StuRefNum , Date_Format(p.PublishDate, '%m/%d/%Y') AS PublishDate , p.UpdateDate , crs.CourseName , cs.TermCode , x.TermCodeDesc , cs.Period , t.Teacher , t.Email AS TeacherEmail , s.FirstName AS StudentFirstName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , a.StuRefNum , a.IsMissingScoresCheck , a.IsSMSMissingScoresCheck FROM " + tableNameAyearbuilding_gradebook_missingscores_publish + " p JOIN " + tableNameAyearbuilding_coursesections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID JOIN " + tableNameAyearbuilding_courses + " crs ON crs.CourseNum = cs.CourseNum JOIN " + fixedTableName_static_terms + " x ON cs.TermCode = x.TermCode JOIN " + tableNameAyear_sysinfoteachers + " t ON t.TeacherNumber = cs.Teacher JOIN " + tableNameAyear_students + " s ON s.StuRefNum = p.StuRefNum JOIN " + tableNameAyear_stucontactrefother + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + tableNameAyear_stucontactref + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tableNameAyear_studentsalertconfigurationmissingscores + " a ON a.StuRefNum = p.StuRefNum JOIN " + fixedTableName_static_gradebook_gradeterms + " x2 ON p.GradeTermCode = x2.GradeTermCode WHERE p.UpdateDate > '" + SqlText(alert_date_missing_scores) + "' AND p.AssignmentScore IN ('M', 'MI') AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY p.UpdateDate ASC;";
            // Each row joins the published score to its course section by course number and
            // section ID, then adds course name, term, period, teacher name and email, student
            // names and emails, and the student's missing-score email and SMS flags. All joins are
            // inner, so a score with no matching section, teacher, term, contact or alert row is
            // dropped. Dates are returned as month/day/year text, while UpdateDate keeps its
            // stored value. Results are ordered oldest update first.
            DataTable alertMissingScoresDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentAlertMissingScores, myConnection);

            return alertMissingScoresDataTable;
        }

        /// <summary>
        /// Same shape as the missing-scores query, but it keeps scores coded 'LX' or 'LI' after
        /// alert_date_late_scores and returns the late-score email and SMS flags instead.
        /// </summary>
        public static DataTable GetStudentLateScoresAlertData(string alert_date_late_scores, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string tableNameAyear_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string tableNameAyear_sysinfoteachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string tableNameAyearbuilding_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string tableNameAyearbuilding_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            // The late-score flags are read from the same StudentsAlertConfigurationMissingScores
            // table that the missing-scores query uses.
            string tableNameAyear_studentsalertconfigurationmissingscores = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentsAlertConfigurationMissingScores", current_school_yearXXYY);
            string tableNameAyearbuilding_gradebook_missingscores_publish = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish", current_school_yearXXYY, bldgNum);
            string tableNameAyear_stucontactref = "StuContactRef";
            string tableNameAyear_stucontactrefother = "StuContactRefOther";
            string fixedTableName_static_terms = "Static_Terms";
            string fixedTableName_static_gradebook_gradeterms = "static_gradebook_gradeterms";

            // Select late score alert data
            // The UpdateDate field in the DB is time to the minutes.  So it is accurate enough without hitting
            // the DB with second-level requests.
            // Select indicated alert fields, which contain all late scores. Use for student alert records.
            string StudentAlertLateScores = "SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.AssignmentName , Date_Format(p.AssignmentDate, '%m/%d/%Y') AS AssignmentDate , p.AssignmentWeight , p.AssignmentPoints , p.AssignmentScore , p.StuRefNum , DATE_FORMAT(p.PublishDate, '%m/%d/%Y') AS PublishDate , p.UpdateDate , crs.CourseName , cs.TermCode , x.TermCodeDesc , cs.Period , t.Teacher , t.Email AS TeacherEmail , s.FirstName AS StudentFirstName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , a.StuRefNum , a.IsLateScoresCheck , a.IsSMSLateScoresCheck FROM " + tableNameAyearbuilding_gradebook_missingscores_publish + " p JOIN " + tableNameAyearbuilding_coursesections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID JOIN " + tableNameAyearbuilding_courses + " crs ON crs.CourseNum = cs.CourseNum JOIN " + fixedTableName_static_terms + " x ON cs.TermCode = x.TermCode JOIN " + tableNameAyear_sysinfoteachers + " t ON t.TeacherNumber = cs.Teacher JOIN " + tableNameAyear_students + " s ON s.StuRefNum = p.StuRefNum JOIN " + tableNameAyear_stucontactrefother + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + tableNameAyear_stucontactref + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tableNameAyear_studentsalertconfigurationmissingscores + " a ON a.StuRefNum = p.StuRefNum JOIN " + fixedTableName_static_gradebook_gradeterms + " x2 ON p.GradeTermCode = x2.GradeTermCode WHERE p.UpdateDate > '" + SqlText(alert_date_late_scores) + "' AND p.AssignmentScore IN ('LX', 'LI') AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY p.UpdateDate ASC;";
            // Rows come from the same published-score table as missing scores and differ only in
            // the score codes kept and the flag columns selected. The same inner-join dropping,
            // contact filter and oldest-first ordering apply.
            DataTable alertLateScoresDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentAlertLateScores, myConnection);

            return alertLateScoresDataTable;
        }

        /// <summary>
        /// Returns published progress report rows for students with a grading alert set up for that
        /// specific course section. Rows must be updated after alert_date_grade and more than
        /// grade_email_delay minutes before the database server's current time.
        /// </summary>
        public static DataTable GetStudentGradeAlertData(string alert_date_grade, int grade_email_delay, int bldgNum, string current_school_yearXXYY, MySqlConnection myConnection)
        {
            string tableNameAyear_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", current_school_yearXXYY);
            string tableNameAyear_sysinfoteachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", current_school_yearXXYY);
            string tableNameAyearbuilding_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", current_school_yearXXYY, bldgNum);
            string tableNameAyearbuilding_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", current_school_yearXXYY, bldgNum);
            string tableNameAyear_studentsalertconfigurationgrading = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentsAlertConfigurationGrading", current_school_yearXXYY);
            // Progress reports and grade calculation settings are per year and building, so
            // bldgNum selects both.
            string tableNameAyearbuilding_gradebook_progressreports_publish = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish", current_school_yearXXYY, bldgNum);
            string tableNameAyearbuilding_gradebook_gradecalculation = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", current_school_yearXXYY, bldgNum);            
            string tableNameAyear_stucontactref = "StuContactRef";
            string tableNameAyear_stucontactrefother = "StuContactRefOther";
            string fixedTableName_static_terms = "Static_Terms";
            string fixedTableName_static_gradebook_gradeterms = "static_gradebook_gradeterms";

            // Select grading alert data
            // The UpdateDate field in the DB is time to the minutes.  So it is accurate enough without hitting
            // the DB with second-level requests.
            string StudentAlertGrading = "SELECT p.CourseNumber , p.CourseSectionID , p.GradeTermCode , x2.GradeTermCodeDescription , p.PresentGrade , p.PresentPercentage , p.TotalPoints , p.MissingScores , p.StuRefNum , DATE_FORMAT(p.PublishDate, '%m/%d/%Y') AS PublishDate , p.UpdateDate , crs.CourseName , cs.TermCode , x.TermCodeDesc , cs.Period , t.Teacher , t.Email AS TeacherEmail , s.FirstName AS StudentFirstName , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName , scro.EmailAddress AS StudentEmail1 , scro.EmailAddress2 AS StudentEmail2 , a.AlertPercentage , IFNULL(gc.GradeCalculationType, 0) AS GradeCalculationType , IFNULL(gc.IsGradeScaleBased, 0) AS IsGradeScaleBased , IFNULL(gc.GradeScaleMax, 0) AS GradeScaleMax FROM " + tableNameAyearbuilding_gradebook_progressreports_publish + " p JOIN " + tableNameAyearbuilding_coursesections + " cs ON p.CourseNumber = cs.CourseNum AND p.CourseSectionID = cs.SectionID LEFT JOIN " + tableNameAyearbuilding_gradebook_gradecalculation + " gc ON p.TeacherNumber = gc.TeacherNumber AND p.CourseNumber = gc.CourseNumber AND p.CourseSectionID = gc.SectionID AND p.GradeTermCode = gc.GradeTermCode JOIN " + tableNameAyearbuilding_courses + " crs ON crs.CourseNum = cs.CourseNum JOIN " + fixedTableName_static_terms + " x ON cs.TermCode = x.TermCode JOIN " + tableNameAyear_sysinfoteachers + " t ON t.TeacherNumber = cs.Teacher JOIN " + tableNameAyear_students + " s ON s.StuRefNum = p.StuRefNum JOIN " + tableNameAyear_stucontactrefother + " scro ON s.StuRefNum = scro.StuRefNum JOIN " + tableNameAyear_stucontactref + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + tableNameAyear_studentsalertconfigurationgrading + " a ON a.CourseNumber = p.CourseNumber AND a.CourseSectionID = p.CourseSectionID AND a.StuRefNum = p.StuRefNum JOIN " + fixedTableName_static_gradebook_gradeterms + " x2 ON p.GradeTermCode = x2.GradeTermCode WHERE p.UpdateDate > '" + SqlText(alert_date_grade) + "' AND p.UpdateDate < DATE_SUB(NOW(), INTERVAL " + grade_email_delay + " MINUTE) AND scr.RecordType = 1 AND scr.IsIncludeInMailings = 1 ORDER BY p.UpdateDate ASC;";
            // The alert configuration is matched on course number, section ID and student, so
            // AlertPercentage is per class rather than per student. Grade calculation settings are
            // a LEFT JOIN on teacher, course, section and grade term, so a section without
            // settings still returns a row, with 0 for GradeCalculationType, IsGradeScaleBased and
            // GradeScaleMax. The upper bound uses NOW(), so it follows the MySQL server clock,
            // whereas the attendance query uses a caller-supplied time. For example, with a delay
            // of 20, an update made 10 minutes ago is held back and reappears on a later run,
            // provided alert_date_grade has not moved past it.
            DataTable alertGradingDataTable = DataAccess_thread_safe.RunSqlQuerywithDataTable(StudentAlertGrading, myConnection);

            return alertGradingDataTable;
        }

        // Escapes a value for use inside a quoted SQL string literal
        private static string SqlText(string value)
        {
            // A null argument yields an empty string and is not passed to
            // MySqlHelper.EscapeString. The result is only escaped, not quoted, so callers must
            // place it between single quotes as the queries above do.
            return value == null ? string.Empty : MySqlHelper.EscapeString(value);
        }
    }
}
