/*
 * Decides whether a grade-sending option is open under the current acceptance settings, gathers
 * the raw tables used to check graduation progress, and prepares a student table for GPA
 * calculation. DisplayTeacherToOfficeLink reads one settings row and combines its acceptance mode,
 * a per-grade-type flag and a date window into a yes/no answer. CheckIfStudentsOnTrackToGraduate
 * runs a series of queries on one caller-supplied connection and returns each result through an
 * out parameter. Before returning, it adjusts rows in memory: weights, overrides and course
 * numbers. GetUnweightedGPACalculations copies the caller's student table, adds three GPA columns
 * and hands the copy to Ralsavio.GetStudentCalculations together with the building numbers it
 * looks up.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Telerik.Web.UI;
using static PrireTia.Common;
using MySql.Data.MySqlClient;
using SolviVex;
using static SolviVex.DataAccess_thread_safe;
using static SqlTableDefinitions;
using static TelmeLio.DataAccess;
using static LoginSecurity.Security;
using static RalraTo.Attendance;
using static ObvaDor.Ralsavio;


namespace DorneNia
{
    public partial class Grades : DorneNia.Grades_thread_safe
    {
        /// <summary>
        /// Returns true only when a matching settings row exists, its acceptance mode permits
        /// sending and the flag for grades_type is set. Any missing row, unrecognised mode or
        /// unrecognised grades_type gives false.
        /// </summary>
        public static bool DisplayTeacherToOfficeLink(string grades_type)
        {
            // The settings table name is resolved per year and building, so the answer depends on
            // the current session's year and building.
            string sql_years_and_building_num_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_GradeAcceptanceSettings");
            DataTable dt = new DataTable();
            // Stays false unless one of the switch branches below sets it; this is the result when
            // the query returns no rows.
            bool currently_allowed_to_send = false;

                // Only settings rows with at least one term flag set are considered. FromDate and
                // ToDate come back as month/day/year text and are converted back to dates in the
                // between-dates case.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                                                    "AcceptanceType , " +
                                                    "DATE_FORMAT(FromDate, '%m/%d/%Y') AS FromDate , " +
                                                    "DATE_FORMAT(ToDate, '%m/%d/%Y') AS ToDate , " +
                                                    "IsGrades , " +
                                                    "IsGradesMidterm , " +
                                                    "IsGradesSB " +
                                                "FROM " + sql_years_and_building_num_tablename + " " +
                                                "WHERE (IsYearSemester = 1 " +
                                                    "OR IsYearTrimester = 1 " +
                                                    "OR IsSemester1 = 1 " +
                                                    "OR IsSemester2 = 1 " +
                                                    "OR IsQuarter1 = 1 " +
                                                    "OR IsQuarter2 = 1 " +
                                                    "OR IsQuarter3 = 1 " +
                                                    "OR IsQuarter4 = 1 " +
                                                    "OR IsTrimester1 = 1 " +
                                                    "OR IsTrimester2 = 1 " +
                                                    "OR IsTrimester3 = 1 " +
                                                    "OR IsHex1 = 1 " +
                                                    "OR IsHex2 = 1 " +
                                                    "OR IsHex3 = 1 " +
                                                    "OR IsHex4 = 1 " +
                                                    "OR IsHex5 = 1 " +
                                                    "OR IsHex6 = 1 " +
                                                    "OR IsSummer = 1);");
                
                // Only the first returned row is used. The query has no ORDER BY, so if several
                // rows match, the database's return order decides which one applies.
                if (dt.Rows.Count > 0)
                {
                    bool is_button_set_properly = false;
                    int acceptanceType = Convert.ToInt32(dt.Rows[0]["AcceptanceType"]);       // 1) None , 2) Always , 3) Between Dates

                    // Selects which of the three per-type columns gates the result. A grades_type
                    // other than the three listed leaves is_button_set_properly false, so modes 2
                    // and 3 then also yield false.
                    switch (grades_type)
                    {
                        case "Grades":
                            is_button_set_properly = Convert.ToBoolean(dt.Rows[0]["IsGrades"]);
                            break;
                        case "GradesMidterm":
                            is_button_set_properly = Convert.ToBoolean(dt.Rows[0]["IsGradesMidterm"]);
                            break;
                        case "GradesSB":
                            is_button_set_properly = Convert.ToBoolean(dt.Rows[0]["IsGradesSB"]);
                            break;
                    }

                    // A mode value outside 1 to 3 matches no case and leaves the result false.
                    switch (acceptanceType)
                    {
                        case 1:
                            currently_allowed_to_send = false;
                            break;
                        case 2:
                            if (is_button_set_properly)
                            {
                                currently_allowed_to_send = true;
                            }
                            else
                            {
                                currently_allowed_to_send = false;
                            }
                            break;
                        case 3:
                            // Both ends of the window are inclusive and time of day is dropped.
                            // With FromDate 05/01 and ToDate 05/10, sending is allowed on 05/10
                            // but not on 05/11.
                            DateTime currentDate = DateTime.Now.Date;
                            DateTime fromDate = Convert.ToDateTime(dt.Rows[0]["FromDate"]);
                            DateTime toDate = Convert.ToDateTime(dt.Rows[0]["ToDate"]);

                            if (is_button_set_properly && currentDate >= fromDate && currentDate <= toDate)
                            {
                                currently_allowed_to_send = true;
                            }
                            else
                            {
                                currently_allowed_to_send = false;
                            }
                            break;
                    }
                }

            return currently_allowed_to_send;
        }




        /// <summary>
        /// Fills nine out tables in a fixed order, all on myConnection, which the caller supplies
        /// and keeps. SQL_filter is pasted directly before ORDER BY in five of the queries, so it
        /// must be empty or a fragment that continues the WHERE clause (for example starting with
        /// AND) and ends with whitespace. Any failing query throws before the later out tables are
        /// assigned.
        /// </summary>
        public static void CheckIfStudentsOnTrackToGraduate(MySqlConnection myConnection,
                                                            string yearXXYY,
                                                            int db_building_number,
                                                            string SQL_filter,
                                                            out DataTable dt_Completed_credits,
                                                            out DataTable dt_prending_credits,
                                                            out DataTable dt_electives_credits,
                                                            out DataTable dt_elective_pending_credits,
                                                            out DataTable dt_non_credits,
                                                            out DataTable dt_subgroups,
                                                            out DataTable dt_subject_areas,
                                                            out DataTable dt_subject_areas_master,
                                                            out DataTable dt_graduation_years_credits)
        {
            // WHAT THIS METHOD/FUNCTION DOES:
            //
            // This method fetches the records from the database needed to check whether students are on track to graduate.


            string sql_years_tablename = "Static_Terms";
            // These requirement tables have fixed names and are not split by year or building, so
            // every call reads the same requirement definitions.
            string sql_required_tables_tablename = "creditrequirements_courses";
            string sql_required_subgroups_tablename = "creditrequirements_subgroups";
            string sql_graduation_years_tablename = "creditrequirements_graduationyears";
            string sql_required_subject_areas_tablename = "creditrequirements_subjectareas";
            // The students table is chosen by yearXXYY, and the three transcript tables are chosen
            // by db_building_number. Transcripts are therefore limited to one building, and only
            // students present in that year's table are joined.
            string sql_students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string sql_transcript_grades_tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_building_number);
            string sql_transcript_courses_tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_building_number);
            string sql_transcripts_tablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_building_number);

            // Requires a live web request with a session holding schoolSpecsYear. With
            // schoolSpecsYear 2023 this gives 2023 + 1 + 12 = 2036. The elective queries then
            // expect GraduationYear = 2036 - Grade, so a grade 10 student matches requirement rows
            // for 2026.
            int current_school_session_year_endyr = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1 + 12;


            // Completed credits are transcript rows whose course and year appear in the
            // requirement courses table and whose grade, course and student are all flagged for
            // GCR. The inner join to crc is not limited to a graduation year, so a course listed
            // under several graduation years yields one row per listing. CourseWeight is
            // weight/divisor as 3-decimal text, so weight 1 and divisor 2 give 0.500;
            // CourseWeightNumber keeps the raw quotient.
            string sql_credits_completed = string.Format(@"SELECT DISTINCT
ts.AutoSequenceID
, ts.StuRefNum
, Convert(ts.CourseNum, SIGNED) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, IFNULL(tgt.IsGradeInGCR, 0) AS IsCredit
, IFNULL(tgt.GradeValue, 0) AS GradeValue
, tc.CourseName
, tc.CourseName As TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) As CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, tg.GradeName
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
, ts.Comment
FROM {0} crc
JOIN {1} ts ON crc.CourseNumber = ts.CourseNum AND crc.TranscriptYear = ts.Year
JOIN " + sql_students_tablename + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + sql_transcript_courses_tablename + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
LEFT JOIN " + sql_years_tablename + @" st ON ts.TermNumber = st.TermCode
LEFT JOIN " + sql_transcript_grades_tablename + @" tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year
LEFT JOIN " + sql_transcript_grades_tablename + @" tgt ON ts.GradeNumber = tgt.GradeNumber AND ts.Year = tgt.Year
WHERE tg.IsGradeInGCR = 1 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1
{2}ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;",
                sql_required_tables_tablename, sql_transcripts_tablename, SQL_filter);

            // All following queries reuse this connection, and each result is then adjusted in
            // memory, not written back to the database.
            dt_Completed_credits = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_credits_completed, myConnection);              //  CompletedStudents <--  

            if (dt_Completed_credits.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_Completed_credits.Rows)
                {
                    // The query fills TwoPartYear with the course name only to create a column;
                    // here it is overwritten with GetTwoPartSchoolYear_NoCentury of the row's
                    // Year.
                    dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));

                    // A grade not counted as credit zeroes both weight columns, and an
                    // earned-credit override is ignored for such rows. For credited rows, an
                    // override of 0.750 on a 0.500-weight course makes both columns 0.750; an
                    // override of 0 keeps the course weight.
                    if (!Convert.ToBoolean(dr["IsCredit"]))
                    {
                        dr["CourseWeight"] = 0;
                        dr["CourseWeightNumber"] = 0;
                    }
                    else
                    {
                        if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                        {
                            dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                            dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                        }
                    }

                    // From Year 2022 on, the displayed CourseNum is replaced by the course's
                    // UserCourseID; earlier years keep the numeric transcript course number.
                    if (Convert.ToInt32(dr["Year"]) >= 2022)
                    {
                        dr["CourseNum"] = dr["UserCourseID"];
                    }
                }
            }


            #region SETUP
            // Pending credits are required-course transcript rows with GradeNumber 0. There is no
            // grade join, so there is no GradeName or IsCredit column, and weights are never
            // zeroed for these rows.
            string sql_pending_credits = string.Format(@"SELECT ts.AutoSequenceID
, ts.StuRefNum
, Convert(ts.CourseNum, SIGNED) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.CourseName AS TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
, ts.Comment
FROM {0} crc
JOIN {1} ts ON crc.CourseNumber = ts.CourseNum AND crc.TranscriptYear = ts.Year
JOIN " + sql_students_tablename + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + sql_transcript_courses_tablename + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
LEFT JOIN " + sql_years_tablename + @" st ON ts.TermNumber = st.TermCode
WHERE ts.GradeNumber = 0 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1
{2}ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;",
                sql_required_tables_tablename, sql_transcripts_tablename, SQL_filter);


            dt_prending_credits = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_pending_credits, myConnection);                //  PendingStudents  <--  

            if (dt_prending_credits.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_prending_credits.Rows)
                {
                    dr["TwoPartYear"] = GalmeNia.Common_thread_safe.GetTwoPartSchoolYear_NoCentury(Convert.ToInt32(dr["Year"]));

                    // Unlike completed rows, any positive earned override replaces the weight
                    // here, because there is no credit flag to check first.
                    if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                    {
                        dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                        dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                    }

                    if (Convert.ToInt32(dr["Year"]) >= 2022)
                    {
                        dr["CourseNum"] = dr["UserCourseID"];
                    }
                }
            }

            // Subgroup requirements are read in full for every graduation year; filtering by year
            // is left to whoever consumes dt_subgroups.
            string sql_graduation_subgroups = "SELECT SubjectID, SubGroupNumber, CreditsRequired, GraduationYear FROM " + sql_required_subgroups_tablename + ";";
            dt_subgroups = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_graduation_subgroups, myConnection);                     //  dt_subgroups  <--

            // Pairs each subgroup with its subject name by matching both SubjectID and
            // GraduationYear. A subgroup without a subject-area row for the same year does not
            // appear in this table.
            string sql_graduation_subject_areas = @"SELECT cra.SubjectName
, crsg.SubGroupNumber
, crsg.SubjectID
, crsg.GraduationYear
, FORMAT(crsg.CreditsRequired, 3) AS SubGroupCredReq
FROM " + sql_required_subject_areas_tablename + " cra JOIN " + sql_required_subgroups_tablename + " crsg ON cra.SubjectID = crsg.SubjectID AND cra.GraduationYear = crsg.GraduationYear;";

            dt_subject_areas = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_graduation_subject_areas, myConnection);           //  dt_subject_areas <--


            // Total credits required per graduation year, unfiltered, returned for the caller to
            // match against each student's graduation year.
            string sql_graduation_years = "SELECT CreditsRequired, GraduationYear FROM " + sql_graduation_years_tablename + ";";
            dt_graduation_years_credits = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_graduation_years, myConnection);        //  dt_graduation_years_credits <--
            #endregion

            // Electives are GCR-credited transcript rows with no requirement-course row for the
            // student's computed graduation year. The LEFT JOIN plus crc.TranscriptYear IS NULL
            // keeps only the unmatched rows, so SubjectID, SubGroupNumber and GraduationYear are
            // always null here. A course required only for a different graduation year still
            // counts as an elective for this student.
            string sql_electives_completed = string.Format(@"SELECT ts.AutoSequenceID
, ts.StuRefNum
, Convert(ts.CourseNum, SIGNED) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, IFNULL(tgt.IsGradeInGCR, 0) AS IsCredit
, IFNULL(tgt.GradeValue, 0) AS GradeValue
, tc.CourseName
, tc.CourseName AS TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, tg.GradeName
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
, ts.Comment
FROM {1} ts
JOIN " + sql_transcript_courses_tablename + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
JOIN " + sql_students_tablename + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN {0} crc ON ts.CourseNum = crc.CourseNumber AND ts.Year = crc.TranscriptYear AND crc.GraduationYear = (" + current_school_session_year_endyr + @"-s.Grade)
LEFT JOIN " + sql_years_tablename + @" st ON ts.TermNumber = st.TermCode
LEFT JOIN " + sql_transcript_grades_tablename + @" tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year
LEFT JOIN " + sql_transcript_grades_tablename + @" tgt ON ts.GradeNumber = tgt.GradeNumber AND ts.Year = tgt.Year
WHERE tg.IsGradeInGCR = 1 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1 AND crc.TranscriptYear IS NULL
{2}ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;",
                sql_required_tables_tablename, sql_transcripts_tablename, SQL_filter);



            dt_electives_credits = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_electives_completed, myConnection);                     // dt_electives_credits <--                    

            if (dt_electives_credits.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_electives_credits.Rows)
                {
                    // Applies the same credit rule as completed credits: no credit means zero
                    // weight, otherwise a positive earned override replaces the weight.
                    if (!Convert.ToBoolean(dr["IsCredit"]))
                    {
                        dr["CourseWeight"] = 0;
                        dr["CourseWeightNumber"] = 0;
                    }
                    else
                    {
                        if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                        {
                            dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                            dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                        }
                    }

                    if (Convert.ToInt32(dr["Year"]) >= 2022)
                    {
                        dr["CourseNum"] = dr["UserCourseID"];
                    }
                }
            }




            // Pending electives use the same unmatched-requirement test as completed electives,
            // but select GradeNumber 0 instead of GCR grades. Weights are adjusted only by a
            // positive override.
            string sql_electives_pending = string.Format(@"SELECT DISTINCT ts.AutoSequenceID
, ts.StuRefNum
, Convert(ts.CourseNum, SIGNED) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.Coursename AS TwoPartYear
, FORMAT((tc.CourseWeight/tc.Divisor),3) AS CourseWeight
, tc.CourseWeight/tc.Divisor AS CourseWeightNumber
, FORMAT(IFNULL(ts.CreditsAttemptedOverride,0),3) AS CreditsAttemptedOverride
, FORMAT(IFNULL(ts.CreditsEarnedOverride,0),3) AS CreditsEarnedOverride
, st.TermCodeDescShort
, crc.SubjectID
, crc.SubGroupNumber
, crc.GraduationYear
, ts.Comment
FROM {1} ts
JOIN " + sql_transcript_courses_tablename + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
JOIN " + sql_students_tablename + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN {0} crc ON ts.CourseNum = crc.CourseNumber AND ts.Year = crc.TranscriptYear AND crc.GraduationYear = (" + current_school_session_year_endyr + @"-s.Grade)
LEFT JOIN " + sql_years_tablename + @" st ON ts.TermNumber = st.TermCode
WHERE ts.GradeNumber = 0 AND tc.IsCourseInGCR = 1 AND ts.IsStudentInGCR = 1 AND crc.TranscriptYear IS NULL
{2}ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;",
                sql_required_tables_tablename, sql_transcripts_tablename, SQL_filter);


            dt_elective_pending_credits = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_electives_pending, myConnection);        //  dt_elective_pending_credits <--

            if (dt_elective_pending_credits.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_elective_pending_credits.Rows)
                {
                    if (Convert.ToDouble(dr["CreditsEarnedOverride"]) > 0)
                    {
                        dr["CourseWeight"] = dr["CreditsEarnedOverride"].ToString();
                        dr["CourseWeightNumber"] = dr["CreditsEarnedOverride"];
                    }

                    if (Convert.ToInt32(dr["Year"]) >= 2022)
                    {
                        dr["CourseNum"] = dr["UserCourseID"];
                    }
                }
            }




            // Non-credit rows are any GCR students' courses whose grade is flagged as not counting
            // toward GCR. The requirement table is not joined, so required and elective courses
            // both appear, and there are no weight columns.
            string sql_non_credits = string.Format(@"SELECT ts.AutoSequenceID
, ts.StuRefNum
, Convert(ts.CourseNum, SIGNED) AS CourseNum
, tc.UserCourseID
, ts.Year
, ts.TermNumber
, ts.GradeNumber
, tc.CourseName
, tc.CourseName AS TwoPartYear
, tg.GradeName
, st.TermCodeDescShort
, ts.Comment
FROM {1} ts
JOIN " + sql_transcript_courses_tablename + @" tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year
JOIN " + sql_students_tablename + @" s ON s.StuRefNum = ts.StuRefNum
LEFT JOIN " + sql_years_tablename + @" st ON ts.TermNumber = st.TermCode
LEFT JOIN " + sql_transcript_grades_tablename + @" tg ON ts.GradeNumber = tg.GradeNumber AND ts.Year = tg.Year
WHERE tg.IsGradeInGCR = 0 AND ts.IsStudentInGCR = 1
{2}ORDER BY ts.Year, ts.TermNumber, ts.CourseNum;", sql_required_tables_tablename, sql_transcripts_tablename, SQL_filter);

            dt_non_credits = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_non_credits, myConnection);               // dt_non_credits  <--
            // Only the CourseNum swap applies here, since these rows carry no weight or override
            // columns.
            if (dt_non_credits.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_non_credits.Rows)
                {
                    if (Convert.ToInt32(dr["Year"]) >= 2022)
                    {
                        dr["CourseNum"] = dr["UserCourseID"];
                    }
                }
            }


            // Subject-area totals straight from the subject areas table, one row per subject and
            // graduation year, with the requirement as 3-decimal text.
            string sql_subject_areas_master = @"SELECT SubjectName
, SubjectID
, GraduationYear
, FORMAT(CreditsRequired, 3) AS SubAreaCredReq
FROM " + sql_required_subject_areas_tablename + ";";

            dt_subject_areas_master = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_subject_areas_master, myConnection);     // dt_subject_areas_master  <--
        }



        /// <summary>
        /// Returns a new table built from dt_students plus three string columns, after passing it
        /// to GetStudentCalculations with a building lookup and a grade filter. It opens its own
        /// connection from the session's year.
        /// </summary>
        public static DataTable GetUnweightedGPACalculations(int first_bldg_client_num, DataTable dt_students, string current_building_num)
        {
            // Working on a copy leaves the caller's dt_students without the added columns. Adding
            // them throws if dt_students already contains a column with any of these names.
            DataTable dt_new_students = dt_students.Copy();
            MySqlConnection gpa_connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Needs a live request whose session holds currentSQLYear as text of at least four
            // characters; Substring throws on anything shorter.
            string year_pre_check = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            // Takes the third and fourth characters and prefixes 20. A value whose third and
            // fourth characters are 24 gives year_check 2024, which is passed along with the
            // untouched session value.
            string year_temp = year_pre_check.Substring(2, 2);
            string year_check = "20" + year_temp;
            string sql_buildings_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", year_pre_check);
            // The building number is escaped before being embedded, and a null
            // current_building_num becomes an empty string, so it matches only rows with an empty
            // DbBuildingNumber.
            string sqlBuildingNumbers2 = @"SELECT DISTINCT
IFNULL(DbBuildingNumber,BuildingNumber) AS BuildingClientNumber
FROM " + sql_buildings_tablename + " WHERE DbBuildingNumber = '" + MySqlHelper.EscapeString(current_building_num ?? "") + "';";

            DataTable buildingsNumbers2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlBuildingNumbers2, gpa_connection);
            // Three string columns are added to the copy before the calculation call; their values
            // start null for every row.
            DataColumn add_columnU = new DataColumn()
            {
                ColumnName = "cumulative_gpa_unweighted",
                DataType = typeof(string)
            };
            dt_new_students.Columns.Add(add_columnU);


            DataColumn add_columnW = new DataColumn()
            {
                ColumnName = "cumulative_gpa_weighted",
                DataType = typeof(string)
            };
            dt_new_students.Columns.Add(add_columnW);

            DataColumn add_currentWeightedGPA = new DataColumn()
            {
                ColumnName = "current_gpa_weighted",
                DataType = typeof(string)
            };
            dt_new_students.Columns.Add(add_currentWeightedGPA);

            int stuGrade2 = -1;          // no grade filter
            // Passed as an extra filter text with a trailing space so it can be joined to further
            // SQL without merging words.
            string additional_filters_gradewise = "Grade <> 98 ";

            // Receives the copied table, the building lookup, the derived four-digit year and the
            // raw session year, all sharing gpa_connection.
            ObvaDor.Ralsavio.GetStudentCalculations(year_check,
                                          "",
                                          first_bldg_client_num,
                                          stuGrade2,
                                          false,
                                          dt_new_students,
                                          buildingsNumbers2,
                                          additional_filters_gradewise,
                                          gpa_connection,
                                          year_pre_check);

            // The caller gets the copy, not its own dt_students, so it must use this return value
            // to see the added columns.
            return dt_new_students;
        }



   }
}
