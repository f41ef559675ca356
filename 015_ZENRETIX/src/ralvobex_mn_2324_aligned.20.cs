/*
 * Builds and posts final grades for one course in one building to a remote grades API, and records
 * every result in a caller-owned report table. SendOneCourseGrades first finds which of the
 * course's grading schemes are inverted. It then runs one combined grade query: non-inverted
 * sections come straight from the grade rows, and inverted sections are fanned out by UNION
 * branches over a computed range of term codes. Each result row is resolved against grade labels,
 * term dates and scheme detail, and only terms the scheme detail marks "Final" are posted.
 * RunCourseQueryWithDataTable binds the @course_code and @building_number parameters that both
 * course queries share.
 */
using ZENRETIXAutoPost.SubCoreApps.Classes;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.IO.Compression;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using ZENRETIXBusinessLogic;
using IxteZa;
using KellermanSoftware.NetFTPLibrary;
using KellermanSoftware.NetSFTPLibrary;
using System.Web.Http;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Twilio;
using Twilio.Converters;
using Twilio.Http;
using Twilio.TwiML;
using System.ServiceProcess;
using System.Transactions;

using MySql.Data.MySqlClient;
using System.Diagnostics.Eventing.Reader;

using Google.Apis.Auth.OAuth2;
using Google.Apis;

using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;


using PushSharp;
using PushSharp.Google;
using PushSharp.Apple;
using PushSharp.Core;
using Microsoft.IdentityModel.Tokens;
using Ical.Net.Utility;

using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Posts are sent one student-term row at a time, and each attempt or reason for not posting
    /// adds a row to dt_detail through the reporting helper. Rows with an empty or "0" state course
    /// code, or with grade number 0, are skipped without a report row. Only ApiException is caught
    /// around the post, so any other exception leaves the method and stops the remaining rows.
    /// </summary>
    public static void SendOneCourseGrades(MySqlConnection myConnection, string local_course_code, string building_number, int dbBldgNum, String yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // The first two digits of yearXXYY give the starting year, for example "2324" gives 2023.
        // Years before 2021 match the course on CourseNum instead of UserCourseID, through
        // where_clause below.
        Int16 age = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string vSQL;

        // Year-specific and year-plus-building table names come from the shared helper, while the
        // contact, term, scheme and crosswalk tables use fixed names across years.
        string students_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string contacts_tbl = "StuContactRefOther";
        string grades_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string courses_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string sections_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string teachers_tbl = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string rooms_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        string terms_tbl = "Static_Terms";
        string term_dates_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
        string grades_names_tbl = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, dbBldgNum);
        string grade_schemes_tbl = "static_gradingschemes";
        string gradeScheme_Detail_tbl = "static_GradingSchemesDetail";
        string terms_crosswalk_tbl = "static_GradingTermCrosswalk";

        // The same where_clause is reused by the scheme query, the base grade query and every
        // UNION branch, so all of them filter on the same course column.
        string where_clause = " WHERE c.UserCourseID = @course_code";

        if (age < 2021)
        {
            where_clause = " WHERE c.CourseNum = @course_code";
        }

        // Lists the distinct grading scheme and section term code pairs for this course whose
        // scheme detail is flagged inverted. The join on gs.TermType = c.CourseTermType keeps only
        // scheme rows for the course's own term type. An empty result means no UNION branches are
        // added.
        DataTable dt_course_schemes = RunCourseQueryWithDataTable(
                " " +
                " SELECT DISTINCT c.GradingSchemeID " +
                " , cs.TermCode " +
                " , gs.TermType" +
                " , gs.IsYearSem1Gr" +
                " , gs.YearSem1GrDesc" +
                " , gs.IsTermGrade" +
                " , gs.TermGradeDesc" +
                " , gs.IsSubTerm1Gr" +
                " , gs.SubTerm1GrDesc" +
                " , gs.IsSubTerm2Gr" +
                " , gs.SubTerm2GrDesc" +
                " , gs.IsSubTerm3Gr" +
                " , gs.SubTerm3GrDesc" +
                ", gs.Divisor " +
                " FROM " + courses_tbl + " c " +
                " JOIN " + gradeScheme_Detail_tbl + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID " +
                " JOIN " + sections_tbl + " cs ON cs.CourseNum = c.CourseNum " +
                " JOIN " + grade_schemes_tbl + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
                where_clause +
                " AND sgsd.IsInvertedScheme = 1 " +
                " ", myConnection, local_course_code, building_number);

        // The base query returns one row per student grade record for the course in this building,
        // leaving out students in grade 98. Because IsInvertedScheme must be non-null and 0,
        // sections whose scheme detail is inverted, or has no matching detail row, drop out here
        // and are covered only by the UNION branches. The crosswalk join on the section's term
        // code supplies ColumnName, which later picks the grade column to read.
        vSQL = " " +
        " SELECT c.CourseNum " +
        " , c.UserCourseID " +
        " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
        " , s.Grade AS GradeLevel " +
        " , c.CourseName " +
        " , c.CourseTermType " +
        " , c.Weight AS CourseWeight " +
        " , c.ScedCode " +
        " , c.ScedCode AS StateCourseCode " +
        " , c.GradingSchemeID AS GradingScheme " +
        " , c.RecordType " +
        " , c.CourseLevel " +
        " , cs.SectionID " +
        " , cs.TermCode " +
        " , tcc.RalvoBexTermDescriptorName_Alt" +
        " , tc.TermCodeDescShort" +
        " , tcc.RalvoBexTermDescriptor_V3" +
        " , cs.IsMarkingIndicator " +
        " , cs.Period " +
        " , cs.Teacher" +
        ", cs.Room" +
        ", rm.room AS Classroom " +
        " , td.TermCode as TermCodeAlt " +
        " , s.LastName " +
        " , s.FirstName " +
        " , s.BuildingNumber " +
        " , scro.MarssAlternateID AS StateId " +
        " , Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate " +
        " , Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate " +
        " , gs.TermType " +
        " , gs.IsYearSem1Gr " +
        " , gs.IsTermGrade " +
        " , gs.IsSubTerm1Gr " +
        " , gs.IsSubTerm2Gr " +
        " , gs.IsSubTerm3Gr " +
        " , gs.Divisor " +
        " , sg.ExamGrade " +
        " , sg.YearGrade " +
        " , sg.Qtr1Grade " +
        " , sg.Qtr2Grade " +
        " , sg.Qtr3Grade " +
        " , sg.Qtr4Grade " +
        " , sg.Sem1Grade " +
        " , sg.Sem2Grade " +
        " , sg.Tri1Grade " +
        " , sg.Tri2Grade " +
        " , sg.Tri3Grade " +
        " , sg.Hex1Grade " +
        " , sg.Hex2Grade " +
        " , sg.Hex3Grade " +
        " , sg.Hex4Grade " +
        " , sg.Hex5Grade " +
        " , sg.Hex6Grade " +
        " , sg.SummerGrade " +
        " , sg.CollegeGradeEarned " +
        " , sg.CollegeCreditEarned " +
        " , sgsd.IsInvertedScheme" +
        " , tcc.ColumnName" +
        " , tcc.ZENRETIXTermCode" +
        " , tcc.RalvoBexTermDescriptor_MN" +
        " , tcc.ColumnNameShort " +
        " FROM " + grades_tbl + " sg " +
        " JOIN " + students_tbl + " s ON sg.StuRefNum = s.StuRefNum " +
        " JOIN " + sections_tbl + " cs " +
        " ON sg.Courses = cs.CourseNum " +
        " AND sg.Sections = cs.SectionID " +
        " JOIN " + courses_tbl + " c " +
        " ON cs.CourseNum = c.CourseNum " +
        " JOIN " + grade_schemes_tbl + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
        " JOIN " + terms_crosswalk_tbl + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
        " LEFT JOIN " + rooms_tbl + " rm ON cs.Room = rm.RoomNumber " +
        " LEFT JOIN " + teachers_tbl + " tch ON cs.Teacher = tch.TeacherNumber" +
        " LEFT JOIN " + terms_tbl + " tc on tc.TermCode = cs.TermCode " +
        " LEFT JOIN " + term_dates_tbl + " td on td.TermCode = cs.TermCode " +
        " LEFT JOIN " + contacts_tbl + " scro on scro.StuRefNum = s.StuRefNum " +
        " LEFT JOIN " + gradeScheme_Detail_tbl + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" +
        where_clause +
        // use these terms and don't care if courses are active or not, that's the data entry staff's business
        " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +

        // keep it to 1 building from which I'm Posting
        " AND s.BuildingNumber = @building_number" +

        " AND s.Grade!=98 " +
        " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";

        // Create a unioned query for any inverted grading schemes
        // Where an inverted grading scheme is in use, we have to create grade records for each term for each course/section/student
        string unionQueryStr = "";
        // Each inverted scheme and term pair turns into inc consecutive synthetic term codes.
        // Every one of those codes becomes a separate UNION branch, so each student gets one row
        // per derived term.
        foreach (DataRow course_scheme_r in dt_course_schemes.Rows)
        {
            // cnt is the upper bound of the loop index, inc is the number of branches, and
            // termCodeStart is the term code that index 1 maps to.
            int cnt = 0;
            int inc = 0;
            int gradingSchemeId = Convert.ToInt32(course_scheme_r["GradingSchemeID"]);
            int startTerm = Convert.ToInt32(course_scheme_r["TermCode"]);
            int termCodeStart = 0;
            // Worked examples: scheme 4 with startTerm 3 gives inc 2 and cnt (3-2)*2+2 = 4, so i
            // runs 3..4 and x is 6 and 7. Scheme 8 with startTerm 2 gives inc 3 and cnt 3, so i
            // runs 1..3 and x is 11, 12 and 13.
            switch (gradingSchemeId)
            {
                case 4:
                    inc = 2;
                    cnt = ((startTerm - 2) * inc) + inc;
                    termCodeStart = 4;
                    break;
                case 8:
                    inc = 3;
                    cnt = ((startTerm - 2) * inc) + inc;
                    termCodeStart = 11;
                    break;
                case 13:
                    inc = 2;
                    cnt = ((startTerm - 2) * inc) + inc;
                    termCodeStart = 4;
                    break;
                case 15:
                    inc = 3;
                    cnt = ((startTerm - 2) * inc) + inc;
                    termCodeStart = 11;
                    break;
                // Schemes 19 and 25 subtract 8 from startTerm. For example, startTerm 9 gives cnt
                // (9-8)*2+2 = 4, so i runs 3..4 and x is 11+2 = 13 and 11+3 = 14.
                case 19:
                    inc = 2;
                    cnt = ((startTerm - 8) * inc) + inc;
                    termCodeStart = 11;
                    break;
                case 25:
                    inc = 2;
                    cnt = ((startTerm - 8) * inc) + inc;
                    termCodeStart = 11;
                    break;
                // Scheme IDs not listed above add no UNION branch, so their inverted sections
                // produce no grade rows at all.
                default:
                    continue;
            }

            // The index starts at cnt-inc+1, so the loop always covers exactly inc values ending
            // at cnt.
            for (int i = 1 + (cnt - inc); i <= cnt; i++)
            {
                // x is the synthetic term code for this branch. It is written into the SQL as a
                // literal, not as a parameter.
                int x = termCodeStart + (i - 1);
                string unionQuery = " UNION ";

                // The column list and order must match the base query exactly, or the UNION fails.
                // TermCode is replaced by the literal x, and the crosswalk, term and term date
                // joins use x instead of the section's own term code. The branch is restricted to
                // this scheme and to sections still stored under the original startTerm, and it
                // carries no IsInvertedScheme filter.
                unionQuery += " " +
                " SELECT c.CourseNum " +
                " , c.UserCourseID " +
                " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                " , s.Grade AS GradeLevel " +
                " , c.CourseName " +
                " , c.CourseTermType " +
                " , c.Weight AS CourseWeight " +
                " , c.ScedCode " +
                " , c.ScedCode AS StateCourseCode " +
                " , c.GradingSchemeID AS GradingScheme " +
                " , c.RecordType " +
                " , c.CourseLevel " +
                " , cs.SectionID " +
                " , " + x + " as TermCode " +
                " , tcc.RalvoBexTermDescriptorName_Alt" +
                " , tc.TermCodeDescShort" +
                " , tcc.RalvoBexTermDescriptor_V3" +
                " , cs.IsMarkingIndicator " +
                " , cs.Period " +
                " , cs.Teacher" +
                ", cs.Room" +
                ", rm.room AS Classroom " +
                " , td.TermCode as TermCodeAlt " +
                " , s.LastName " +
                " , s.FirstName " +
                " , s.BuildingNumber " +
                " , scro.MarssAlternateID AS StateId " +
                " , Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate " +
                " , Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate " +
                " , gs.TermType " +
                " , gs.IsYearSem1Gr " +
                " , gs.IsTermGrade " +
                " , gs.IsSubTerm1Gr " +
                " , gs.IsSubTerm2Gr " +
                " , gs.IsSubTerm3Gr " +
                " , gs.Divisor " +
                " , sg.ExamGrade " +
                " , sg.YearGrade " +
                " , sg.Qtr1Grade " +
                " , sg.Qtr2Grade " +
                " , sg.Qtr3Grade " +
                " , sg.Qtr4Grade " +
                " , sg.Sem1Grade " +
                " , sg.Sem2Grade " +
                " , sg.Tri1Grade " +
                " , sg.Tri2Grade " +
                " , sg.Tri3Grade " +
                " , sg.Hex1Grade " +
                " , sg.Hex2Grade " +
                " , sg.Hex3Grade " +
                " , sg.Hex4Grade " +
                " , sg.Hex5Grade " +
                " , sg.Hex6Grade " +
                " , sg.SummerGrade " +
                " , sg.CollegeGradeEarned " +
                " , sg.CollegeCreditEarned " +
                " , sgsd.IsInvertedScheme" +
                " , tcc.ColumnName" +
                " , tcc.ZENRETIXTermCode" +
                " , tcc.RalvoBexTermDescriptor_MN" +
                " , tcc.ColumnNameShort " +
                " FROM " + grades_tbl + " sg " +
                " JOIN " + students_tbl + " s ON sg.StuRefNum = s.StuRefNum " +
                " JOIN " + sections_tbl + " cs " +
                " ON sg.Courses = cs.CourseNum " +
                " AND sg.Sections = cs.SectionID " +
                " JOIN " + courses_tbl + " c " +
                " ON cs.CourseNum = c.CourseNum " +
                " JOIN " + grade_schemes_tbl + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                " JOIN " + terms_crosswalk_tbl + " tcc ON tcc.ZENRETIXTermCode = " + x + " " +
                " LEFT JOIN " + rooms_tbl + " rm ON cs.Room = rm.RoomNumber " +
                " LEFT JOIN " + teachers_tbl + " tch ON cs.Teacher = tch.TeacherNumber" +
                " LEFT JOIN " + terms_tbl + " tc on tc.TermCode = " + x + " " +
                " LEFT JOIN " + term_dates_tbl + " td on td.TermCode = " + x + " " +
                " LEFT JOIN " + contacts_tbl + " scro on scro.StuRefNum = s.StuRefNum " +
                " LEFT JOIN " + gradeScheme_Detail_tbl + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" +
                where_clause +
                // use these terms and don't care if courses are active or not, that's the data entry staff's business
                " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +

                // keep it to 1 building from which I'm Posting
                " AND s.BuildingNumber = @building_number" +

                " AND s.Grade!=98 " +
                " AND c.GradingSchemeID = " + gradingSchemeId.ToString() +
                " AND cs.TermCode = " + startTerm.ToString() + " ";
                // Branches are appended with a leading " UNION ", which also removes duplicate
                // rows across the combined result.
                unionQueryStr += unionQuery;
            }
        }

        // The base query is run on its own when no inverted scheme produced a branch.
        if (unionQueryStr.Length > 0) { vSQL += unionQueryStr; }

        // One command runs the base query and all UNION branches together, and its two named
        // parameters are bound once and shared by every branch.
        DataTable dt_course_grades = RunCourseQueryWithDataTable(vSQL, myConnection, local_course_code, building_number);

        // Get the grade labels
        DataTable dt_grade_names = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
        "LineNumber as GradeNumber" +
        " , StateReportingGrade as GradeName" +
        " , IsCredit FROM " + grades_names_tbl + ";", myConnection);

        // Get the grade labels
        DataTable dt_grade_nameValues = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
        "LineNumber" +
        " , Name" +
        ", Value" +
        ", RaisedValue" +
        ", LoweredValue" +
        " , IsCredit FROM " + grades_names_tbl + ";", myConnection);

        // Get the gradingscheme detail
        DataTable dt_gradingScheme_fields = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + gradeScheme_Detail_tbl + "", myConnection);

        // Get the term dates
        DataTable dt_term_dates = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + term_dates_tbl + "", myConnection);

        // The last two digits of yearXXYY give the school year sent to the API, for example "2324"
        // gives 2024.
        int schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // schoolId is used in the section reference, the grading period reference, the section's
        // course code prefix and the report text.
        int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(building_number.ToString(), myConnection, yearXXYY);
        // A single API client is built from the caller's configuration and reused for every post
        // in the loop.
        GradesApi mnProfileApi = new GradesApi(clientConfigV7);

        // Rows are handled in query order, and each row posts at most one grade.
        for (int r = 0; r < dt_course_grades.Rows.Count; r++)
        {
            string fullName = dt_course_grades.Rows[r]["FullName"].ToString();
            string stateId = dt_course_grades.Rows[r]["StateID"].ToString();
            // The query aliases the column as StateId. DataTable column lookup falls back to a
            // case-insensitive match, so "StateID" still finds it, and a NULL from the LEFT JOIN
            // reads as an empty string.
            if (stateId != "")
            {
                string course_number = dt_course_grades.Rows[r]["StateCourseCode"].ToString();

                if (course_number != "" && course_number != "0")
                {
                    Int64 student_stateId = Convert.ToInt64(stateId);
                    // ColumnName from the crosswalk names the grade column that holds this term's
                    // value, for example a quarter or semester grade column. The indexer on the
                    // next line reads that column dynamically.
                    string columnName = dt_course_grades.Rows[r]["ColumnName"].ToString();
                    string zenretixTermCode = dt_course_grades.Rows[r]["ZENRETIXTermCode"].ToString();
                    string ralvobexTermDescriptor = dt_course_grades.Rows[r]["RalvoBexTermDescriptor_MN"].ToString();

                    int grade_num = Convert.ToInt16(dt_course_grades.Rows[r][columnName]);

                    // do not post the NOT sent grade 0
                    if (grade_num != 0)
                    {
                        double earned = 0;

                        bool isCredit = false;

                        // Looks up the state reporting label for the grade number, and returns
                        // through isCredit whether that grade value earns credit.
                        string grade_name = GetGradeName(dt_grade_names, grade_num, out isCredit);

                        DataTable dt_grade_values = new DataTable();
                        DataColumn dc = new DataColumn();

                        dc = new DataColumn();
                        dc.DataType = System.Type.GetType("System.String");
                        dc.ColumnName = "StartDate";
                        dt_grade_values.Columns.Add(dc);

                        string student_lastName = dt_course_grades.Rows[r]["LastName"].ToString();
                        string student_firstName = dt_course_grades.Rows[r]["FirstName"].ToString();
                        string period = dt_course_grades.Rows[r]["Period"].ToString();
                        string termDescriptor = dt_course_grades.Rows[r]["ColumnNameShort"].ToString();
                        string gradingScheme = dt_course_grades.Rows[r]["GradingScheme"].ToString();
                        string sectionId = dt_course_grades.Rows[r]["SectionID"].ToString();
                        string ralvobexTermDescriptor_v3 = dt_course_grades.Rows[r]["RalvoBexTermDescriptor_V3"].ToString();
                        string termCodeDescShort = dt_course_grades.Rows[r]["TermCodeDescShort"].ToString();
                        string courseLevel = dt_course_grades.Rows[r]["CourseLevel"].ToString();
                        string recordType = dt_course_grades.Rows[r]["RecordType"].ToString();

                        // Is MarkingIndicator true?
                        bool isMarkingIndicator = Convert.ToBoolean(dt_course_grades.Rows[r]["IsMarkingIndicator"]);

                        // Uses the DataTable filter expression to find the term-dates row for the
                        // row's own term code, which for UNION rows is the synthetic code x.
                        DataRow[] d_dataRows = dt_term_dates.Select("TermCode=" + zenretixTermCode + "");
                        if (d_dataRows.Length > 0)
                        {
                            // The unformatted start date from the term-dates table is what
                            // GetDayNumber receives. The formatted StartDate from the grade query
                            // is used separately for the section date.
                            string dayNumberStr = d_dataRows[0]["StartDate"].ToString();

                            // Builds the session key from course, section and short term name, for
                            // example course 101, section 2 and term Q1 give "C101_S2_Q1".
                            string sessionKeyName = "C" + local_course_code + "_S" + sectionId + "_" + termCodeDescShort;

                            string date1 = dt_course_grades.Rows[r]["StartDate"].ToString();
                            // StartDate comes from a LEFT JOIN formatted as month/day/year, so a
                            // missing term-date row yields an empty string and the else branch
                            // reports it.
                            if (!string.IsNullOrWhiteSpace(date1))
                            {
                                var dayNumberDate = DateTime.Parse(date1);

                                // Record types 3 and 4 send "Unscheduled" as the section's term
                                // descriptor, while every other record type sends the crosswalk
                                // descriptor.
                                string resolvedTermDescriptor = ralvobexTermDescriptor;
                                if (recordType == "3" || recordType == "4")
                                {
                                    resolvedTermDescriptor = "Unscheduled";
                                }
                                // The section reference identifies the enrollment by begin date, a
                                // course code of schoolId and local course code joined with "-",
                                // school, year, session key, term descriptor and the student's
                                // state ID.
                                var sectionIdentifier = new RalvoBexStudentSectionAssociationReference(
                                    dayNumberDate,
                                    schoolId + "-" + local_course_code,
                                    schoolId,
                                    schoolYear,
                                    sessionKeyName,
                                    resolvedTermDescriptor,
                                    stateId
                                );

                                string gradingSchemeType = "";
                                // The scheme detail row is found by GradingSchemeID, and its
                                // column named by the term's short name holds the grading type.
                                // When no row matches, gradingSchemeType stays empty and the row
                                // is skipped without a report row.
                                DataRow[] dr_schemes = dt_gradingScheme_fields.Select("GradingSchemeID=" + gradingScheme + "");
                                if (dr_schemes.Length > 0)
                                {
                                    // the scheme detail has a column per term short name, something like 'Q1'
                                    gradingSchemeType = dr_schemes[0][termDescriptor].ToString();
                                    bool isInvertedScheme = Convert.ToBoolean(dr_schemes[0]["IsInvertedScheme"]);
                                }

                                // Only terms whose scheme detail column reads exactly "Final" are
                                // posted, and all other types pass silently.
                                if (gradingSchemeType == "Final")
                                {
                                    // A day number of 0 for the term start date blocks the post
                                    // and is reported in the else branch below.
                                    int dayNumber = ralvobex_zenretix.GetDayNumber(myConnection, yearXXYY, dayNumberStr);
                                    if (dayNumber != 0)
                                    {
                                        int gradingPeriodNumber = 1;
                                        // "A" and "SU" descriptors use period 1. Otherwise the
                                        // second character is parsed as the period number, for
                                        // example "Q3" gives 3 and "S2" gives 2.
                                        if (ralvobexTermDescriptor_v3 == "A" || ralvobexTermDescriptor_v3 == "SU")
                                        {
                                            gradingPeriodNumber = 1; //assuming one summer session value...
                                        }
                                        else
                                        {
                                            gradingPeriodNumber = Convert.ToInt16(ralvobexTermDescriptor_v3.Substring(1, 1));
                                        }

                                        // The grade type descriptor is fixed to the final-grade
                                        // code for every posted record.
                                        string gradegradeID = "uri://education.mn.gov/GradeTypeDescriptor#FG";

                                        // The grading period reference combines the crosswalk
                                        // descriptor, the parsed period number, the school and the
                                        // school year.
                                        var standardporting = new RalvoBexGradingPeriodReference(
                                                "uri://education.mn.gov/GradingPeriodDescriptor#" + ralvobexTermDescriptor,
                                                Convert.ToInt16(gradingPeriodNumber),
                                                schoolId,
                                                schoolYear);

                                        string letterGradeEarned = grade_name;
                                        double credit = 0.0;

                                        // Local credit equals the course weight only when the
                                        // grade label is credit-bearing. An empty weight, or a
                                        // non-credit grade, leaves it at 0.0.
                                        if (isCredit)
                                        {
                                            string courseWeight = dt_course_grades.Rows[r]["CourseWeight"].ToString();
                                            if (courseWeight != "")
                                            {
                                                credit = Convert.ToDouble(courseWeight);
                                            }
                                        }

                                        // College credit is read for every row but is sent only in
                                        // the college branch below.
                                        string collegeCreditEarned = dt_course_grades.Rows[r]["CollegeCreditEarned"].ToString();
                                        if (collegeCreditEarned != "")
                                        {
                                            earned = Convert.ToDouble(collegeCreditEarned);
                                        }

                                        // Grade extensions start empty, and the state extension
                                        // fields are filled only when the conditions below hold.
                                        GradeExtensions grade_extensions = new GradeExtensions(null);
                                        MnGradeExtension MnExtension_grade_record = new MnGradeExtension();
                                        // Local credit is sent only for marking sections whose
                                        // course level is not 7 and whose record type is not 4.
                                        if (isMarkingIndicator)
                                        {
                                            if (courseLevel != "7" && recordType != "4")
                                            {
                                                MnExtension_grade_record.LocalCreditEarned = credit;
                                            }
                                        }

                                        // College grade and credit are sent for record type 1 at
                                        // course levels 4 or 5, and for any record type 4.
                                        if (((recordType == "1" && (courseLevel == "4" || courseLevel == "5"))) || recordType == "4")
                                        {
                                            string collegeGradeEarned = dt_course_grades.Rows[r]["CollegeGradeEarned"].ToString();
                                            MnExtension_grade_record.CollegeCreditEarned = earned;
                                            MnExtension_grade_record.CollegeGradeEarned = collegeGradeEarned;
                                        }

                                        grade_extensions.MN = MnExtension_grade_record;

                                        // The eight null arguments leave the grade record's
                                        // optional fields unset, and the extensions object is
                                        // passed last.
                                        var MN_grade_record = new RalvoBexGrade(
                                             new Guid().ToString(),
                                             gradegradeID,
                                             standardporting,
                                             sectionIdentifier,
                                             null,
                                             null,
                                             null,
                                             null,
                                             null,
                                             null,
                                             null,
                                             null,
                                            grade_extensions
                                        );

                                        // The letter grade is set only for marking sections whose
                                        // course level is not 14 and whose record type is not 4.
                                        // This uses course level 14, unlike the level 7 check for
                                        // local credit.
                                        if (isMarkingIndicator)
                                        {
                                            if (courseLevel != "14" && recordType != "4")
                                            {
                                                MN_grade_record.LetterGradeEarned = letterGradeEarned;
                                            }
                                        }

                                        // errorCode ends up as the HTTP status on success, or as
                                        // the ApiException code on failure.
                                        int errorCode = 0;
                                        string errorMessage = "";
                                        try
                                        {
                                            errorCode = mnProfileApi.PostgradeWithHttpInfo(MN_grade_record).StatusCode;
                                        }
                                        catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                                        {
                                            errorCode = ex.ErrorCode;
                                            errorMessage = ex.Message;
                                        }

                                        // Each post attempt gets a report row with the student,
                                        // term, period, grade, status and the JSON that was sent,
                                        // whether it succeeded or not.
                                        DataRow dr_report = dt_detail.NewRow();
                                        dr_report["ERROR_STU"] = "Student: " + student_lastName + ", " + student_firstName + "  schoolId: " + schoolId + "  Course: " + local_course_code + "  Term: " + termDescriptor + "  Period: " + period + "  Grade: " + grade_name;
                                        dr_report["ERROR"] = errorCode + " SendOneStudentGrade  " + errorMessage;
                                        dr_report["ERROR_CODE"] = errorCode.ToString();
                                        dr_report["JSON_SENT"] = MN_grade_record.ToJson();
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail);
                                    }
                                    else
                                    {
                                        // This row is reported when the term-dates start date has
                                        // no matching day number, and nothing is posted for it.
                                        DataRow dr_report = dt_detail.NewRow();
                                        dr_report["ERROR"] = "Day Number not defined for " + termDescriptor + " start date.";
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail);
                                    }
                                }

                            }
                            else
                            {
                                // This row is reported when the grade query row has no formatted
                                // section start date.
                                DataRow dr_report = dt_detail.NewRow();
                                dr_report["ERROR"] = "No section start date for " + "Course: " + local_course_code + "  Section: " + sectionId + "  Term: " + termCodeDescShort;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail);
                            }
                        }
                        else
                        {
                            // This row is reported when no term-dates row exists for the row's
                            // term code.
                            DataRow dr_report = dt_detail.NewRow();
                            dr_report["ERROR"] = "Undefined Term Dates for: " + termDescriptor;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail);
                        }
                    }
                }
            }
            else
            {
                // Students without a state ID are reported by name only, before any course or
                // grade checks.
                DataRow dr_report = dt_detail.NewRow();
                dr_report["ERROR_STU"] = "Student: " + fullName;
                dr_report["ERROR"] = "Student with no State ID";
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_report, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail);
            }

        }
    }

    /// <summary>
    /// Every course query in this class runs through this helper, which binds both named parameters
    /// whether or not the SQL uses them. DbDataAdapter.Fill opens a closed connection for the fill
    /// and returns it to its prior state.
    /// </summary>
    private static DataTable RunCourseQueryWithDataTable(string sql, MySqlConnection connection, string courseCode, string buildingNumber)
    {
        using (MySqlCommand cmd = new MySqlCommand(sql, connection))
        {
            cmd.Parameters.AddWithValue("@course_code", courseCode);
            cmd.Parameters.AddWithValue("@building_number", buildingNumber);
            DataTable dt = new DataTable();
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
            {
                da.Fill(dt);
            }
            return dt;
        }
    }

}
