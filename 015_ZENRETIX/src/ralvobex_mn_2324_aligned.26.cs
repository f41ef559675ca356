/*
 * Posts one student's final course grades to the RalvoBex grades API and logs every post attempt
 * and every error case as a row in a report table the caller supplies. SendOneStudentGrades first
 * reads which grading schemes are inverted. It then builds one SQL statement. That statement
 * selects the student's section grades for non-inverted schemes and, through UNION branches,
 * relabels inverted trimester and hexmester sections into sub-term codes. It walks the rows and
 * maps each grade number to a grade name. It then checks the term dates, the scheme label and a
 * day number, and posts only when all of them are found. The second method runs the homeless
 * program association send into a fresh table, summarizes it into an HTTP code, a message and a
 * pass/fail result, and merges its rows into the shared detail table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using DalmeVia;
using GalmeNia;
using SolviVex;
using PrinoTec;
using IxteZa;
using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Apis;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Client;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{ 
    /// <summary>
    /// Results go only into dt_detail, and the method returns nothing. The only exception caught
    /// here is ApiException from the post, so database errors and failed conversions reach the
    /// caller. An empty stateId skips every query and adds a single "Student with no State ID" row.
    /// A non-empty courseNumber limits every query to that one course; an empty one covers all of
    /// the student's courses.
    /// </summary>
    public static void SendOneStudentGrades(
        MySql.Data.MySqlClient.MySqlConnection myConnection
        , string stateId
        , string stuRefNum
        , string last_first
        , string BuildingNumber
        , string DbBuildingNumber
        , string yearXXYY
        , Configuration clientConfigV7 // StudentGradebookEvents.GradebookEntries_V7 (not 'global', but v7 specific)
        , ref DataTable dt_detail
        , string courseNumber = ""
    )
    {
        // yearXXYY must have at least four digits, such as "2324", which gives currentYear 2023
        // and nextYear 2024. A shorter or non-numeric string throws here. nextYear is the school
        // year sent to RalvoBex.
        short currentYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // nextYear is also the YearAsOfSpring key for the state course join, and it is the school
        // year in both the section reference and the grading period reference.
        short nextYear = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // Filled through ref by getStateIDColumn and later spliced verbatim after the join
        // condition of the grading scheme detail table in every SELECT.
        string ColumnNameInAS = string.Empty;
        // The returned text goes unquoted into the select list under the alias StateId, so it must
        // be a valid SQL column expression for these joins.
        var stateData = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref ColumnNameInAS);

        // got our missing piece - can build the queries now.
        if (!String.IsNullOrEmpty(stateId))
        {
            // DbBuildingNumber must parse as an integer or this throws. It picks the per-building
            // tables, while BuildingNumber is used only for the school id lookup.
            int BuildingNumberInt = Convert.ToInt32(DbBuildingNumber);
            // Names built from yearXXYY alone are shared by all buildings. Those built with
            // BuildingNumberInt are per year and building, and the names written as literals are
            // fixed tables.
            string Students_aYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string ScheduleGrades_aYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
            string Courses_bnYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, BuildingNumberInt);
            string CourseSections_bnYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, BuildingNumberInt);
            string SysInfo_Teachers_aYear = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
            string SysInfo_Rooms_bnYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, BuildingNumberInt);
            string Static_Terms = "Static_Terms";
            string SysInfo_TermDates_bnYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, BuildingNumberInt);
            string SysInfo_GradeValues_bnYear = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, BuildingNumberInt); // Static_StateGradeValues_MN Renamed to ^
            string Static_GradingSchemes = "static_gradingschemes";
            string Static_GradingSchemesDetail = "static_GradingSchemesDetail";
            string Static_GradingTermCrosswalk = "static_GradingTermCrosswalk";
            string Static_RalvobexCourses_MN = "static_RalvobexCourses_MN";
            string sqlExtraCourseCondition = "";
            // Escaped and quoted because the value is concatenated into SQL; a null stuRefNum
            // becomes an empty string literal.
            string sqlStuRefNum = "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

            // An empty sqlExtraCourseCondition adds nothing to the WHERE clauses, so all of the
            // student's courses are selected.
            if (!String.IsNullOrEmpty(courseNumber))
            {
                string sqlCourseNumber = "'" + MySqlHelper.EscapeString(courseNumber) + "'";
                sqlExtraCourseCondition = " AND c.UserCourseID = " + sqlCourseNumber + " "; // 7/11/22 new key.
                // Years before 2021 match on CourseNum instead of UserCourseID. The row loop makes
                // the same switch for user_course_id, so the two must change together.
                if (currentYear < 2021)
                {
                    sqlExtraCourseCondition = " AND c.CourseNum = " + sqlCourseNumber + " ";
                }
            }

            // New approach. We are going to build ALL grades for ALL terms for trimester/hexmester and store in the DB.
            // This is going to be hard-coded to this logic and these situations. This is also built for more grades than are displayed.
            // This will let us be able to change our view when needed and still have all grades available in the DB.            

            DataTable dt_AllTrimesterSemesters = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"
            SELECT DISTINCT 
            c.GradingSchemeID, 
            cs.TermCode, 
            gs.TermType, 
            gs.IsYearSem1Gr, 
            gs.YearSem1GrDesc, 
            gs.IsTermGrade, 
            gs.TermGradeDesc, 
            gs.IsSubTerm1Gr,
            gs.SubTerm1GrDesc, 
            gs.IsSubTerm2Gr, 
            gs.SubTerm2GrDesc, 
            gs.IsSubTerm3Gr, 
            gs.SubTerm3GrDesc, 
            gs.Divisor 
            FROM " + Courses_bnYear + @"  c 
            JOIN " + Static_GradingSchemesDetail + @" sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID
            JOIN " + CourseSections_bnYear + @"  cs ON cs.CourseNum = c.CourseNum 
            JOIN " + Static_GradingSchemes + @"  gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType 
            WHERE 
                sgsd.IsInvertedScheme = 1 
                " + sqlExtraCourseCondition + ";", myConnection);

            // dt_AllTrimesterSemesters, read just above, holds each distinct pair of grading
            // scheme and section term code whose scheme detail is marked inverted; those pairs
            // drive the UNION branches below. This base SELECT must keep the same column count and
            // order as the SELECT built in the loop, or the UNION fails.
            string sqlSections = @"
            SELECT 
            c.CourseNum
            , c.UserCourseID
            , c.CourseName
            , c.CourseTermType
            , c.RecordType
            , c.Weight as CourseWeight
            , c.ScedCode
            , c.ScedCode as StateCourseCode
            , c.GradingSchemeID as GradingScheme
            , c.CourseLevel
            , cs.SectionID
            , cs.TermCode
            , tcc.RalvoBexTermDescriptor_MN
            , tcc.RalvoBexTermDescriptorName_Alt
            , tc.TermCodeDescShort
            , tcc.RalvoBexTermDescriptor_V3
            , cs.IsMarkingIndicator
            , cs.Period
            , cs.Teacher
            , cs.Room
            , rm.room as Classroom
            , td.TermCode as TermCodeAlt
            , s.LastName
            , s.FirstName
            , s.Grade as GradeLevel
            , s.BuildingNumber
            , " + stateData + @" as StateId
            , Date_Format(td.StartDate, '%c/%e/%Y') as StartDate
            , Date_Format(td.EndDate, '%c/%e/%Y') as EndDate
            , gs.TermType
            , gs.IsYearSem1Gr 
            , gs.IsTermGrade
            , gs.IsSubTerm1Gr
            , gs.IsSubTerm2Gr
            , gs.IsSubTerm3Gr
            , gs.Divisor
            , sg.ExamGrade
            , sg.YearGrade
            , sg.Qtr1Grade
            , sg.Qtr2Grade
            , sg.Qtr3Grade
            , sg.Qtr4Grade
            , sg.Sem1Grade
            , sg.Sem2Grade
            , sg.Tri1Grade
            , sg.Tri2Grade
            , sg.Tri3Grade
            , sg.Hex1Grade
            , sg.Hex2Grade
            , sg.Hex3Grade
            , sg.Hex4Grade
            , sg.Hex5Grade
            , sg.Hex6Grade
            , sg.SummerGrade
            , sg.CollegeGradeEarned
            , sg.CollegeCreditEarned

            , sgsd.IsInvertedScheme
            , tcc.ColumnName
            , tcc.ZENRETIXTermCode
            , tcc.RalvoBexTermDescriptor_MN
            , tcc.ColumnNameShort
            FROM " + ScheduleGrades_aYear + @" sg
            JOIN " + Students_aYear + @" s ON sg.StuRefNum = s.StuRefNum
            JOIN " + CourseSections_bnYear + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID
            JOIN " + Courses_bnYear + @" c ON cs.CourseNum = c.CourseNum
            JOIN " + Static_GradingSchemes + @" gs on gs.GradingSchemeID=c.GradingSchemeID
            LEFT JOIN " + SysInfo_Rooms_bnYear + @" rm ON cs.Room = rm.RoomNumber
            LEFT JOIN " + SysInfo_Teachers_aYear + @" tch ON cs.Teacher = tch.TeacherNumber
            LEFT JOIN " + Static_Terms + @" tc ON tc.TermCode = cs.TermCode
            LEFT JOIN " + SysInfo_TermDates_bnYear + @" td ON td.TermCode = cs.TermCode
            JOIN " + Static_GradingTermCrosswalk + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode

            LEFT JOIN " + Static_RalvobexCourses_MN + @" ecc ON ecc.Code = c.ScedCode AND ecc.YearAsOfSpring = " + nextYear.ToString() + @"

            LEFT JOIN " + Static_GradingSchemesDetail + @" sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" + ColumnNameInAS + @"

            WHERE 
            s.StuRefNum=" + sqlStuRefNum + @" 
            AND s.IsIncludeInMccc = 1 
            AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
            " + sqlExtraCourseCondition + @"
            AND s.Grade!=98 ";

            // Because this filter is on the LEFT JOINed sgsd table, rows with no scheme detail are
            // dropped as well. Inverted rows come back only through the UNION branches, which do
            // not carry this filter.
            sqlSections += @" AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";

            // Collects every UNION branch. It stays empty when no inverted pair maps to a known
            // scheme, and then the base query runs alone.
            string more_semester_subsections = "";

            // Each row is one inverted scheme and term pair; the switch turns it into a run of
            // sub-term codes, and each code becomes its own SELECT.
            foreach (DataRow sem_detail in dt_AllTrimesterSemesters.Rows)
            {
                // base_term_code is the first custom term code of the scheme family. bucket_size
                // is the number of sub-terms per term code, and bucket_start is the last 1-based
                // sub-term index that belongs to this term.
                int base_term_code = 0;
                int subsection_nums_per_yearsem_to_export = 0;
                int bucket_size = 0;
                int bucket_start = 0;
                int grading_scheme_id = System.Convert.ToInt32(sem_detail["GradingSchemeID"]);
                int term_code = System.Convert.ToInt32(sem_detail["TermCode"]);

                switch (grading_scheme_id) // do the subsections for trimesters/hexmesters here..
                {
                    case 4:
                        // trimester (semester)
                        subsection_nums_per_yearsem_to_export = 2;
                        bucket_size = subsection_nums_per_yearsem_to_export;

                        // For term_code 2, bucket_start = 0*2 + 2 = 2, so k runs 1..2 and gives
                        // term codes 4 and 5. For term_code 3, bucket_start = 1*2 + 2 = 4, so k
                        // runs 3..4 and gives term codes 6 and 7.
                        bucket_start = ((term_code - 2) * bucket_size) + bucket_size;

                        base_term_code = 4;
                        break;
                    case 8:
                        // hexmester (3-semester)
                        subsection_nums_per_yearsem_to_export = 3;
                        bucket_size = subsection_nums_per_yearsem_to_export;

                        // With three sub-terms, term_code 2 gives bucket_start 3 and term codes
                        // 11, 12 and 13. Term_code 3 gives bucket_start 6 and term codes 14, 15
                        // and 16.
                        bucket_start = ((term_code - 2) * bucket_size) + bucket_size;

                        base_term_code = 11;
                        break;
                    // Produces the same numbers as scheme 4.
                    case 13:
                        // trimester (semester)
                        subsection_nums_per_yearsem_to_export = 2;
                        bucket_size = subsection_nums_per_yearsem_to_export;

                        bucket_start = ((term_code - 2) * bucket_size) + bucket_size;

                        base_term_code = 4;
                        break;
                    // Produces the same numbers as scheme 8.
                    case 15:
                        // hexmester (3-semester)
                        subsection_nums_per_yearsem_to_export = 3;
                        bucket_size = subsection_nums_per_yearsem_to_export;

                        bucket_start = ((term_code - 2) * bucket_size) + bucket_size;

                        base_term_code = 11;
                        break;
                    case 19:
                        // hex where sem1 has 2 terms (7 total)
                        subsection_nums_per_yearsem_to_export = 2;
                        bucket_size = subsection_nums_per_yearsem_to_export;

                        // Term codes are counted from 8 here. Term_code 8 gives bucket_start 2 and
                        // term codes 11 and 12; term_code 9 gives bucket_start 4 and term codes 13
                        // and 14.
                        bucket_start = ((term_code - 8) * bucket_size) + bucket_size;

                        base_term_code = 11;
                        break;
                    // Produces the same numbers as scheme 19.
                    case 25:
                        // hex where sem1 has 2 terms (7 total)
                        subsection_nums_per_yearsem_to_export = 2;
                        bucket_size = subsection_nums_per_yearsem_to_export;

                        bucket_start = ((term_code - 8) * bucket_size) + bucket_size;

                        base_term_code = 11;
                        break;
                    default:
                        continue;  // other grading schemes are not expanded into subterms.
                }
                // Runs bucket_size times, from bucket_start - bucket_size + 1 up to bucket_start
                // inclusive.
                for (int k = 1 + (bucket_start - bucket_size); k <= bucket_start; k++)
                {
                    // k is 1-based, so the first sub-term of a family gets base_term_code itself.
                    int custom_term_code = base_term_code + (k - 1);

                    // A plain UNION rather than UNION ALL, so rows that come out identical across
                    // branches collapse into one.
                    string each_subsection_unioned = " UNION ";
                
                    // Same columns as the base SELECT, but TermCode is replaced by
                    // custom_term_code. The term name, term dates and crosswalk joins use that
                    // code too, so the row reports the sub-term's descriptor, column and dates.
                    // The branch is limited to sections of this scheme whose real term is
                    // term_code.
                    each_subsection_unioned += @"
            SELECT 
            c.CourseNum
            , c.UserCourseID
            , c.CourseName
            , c.CourseTermType
            , c.RecordType
            , c.Weight as CourseWeight
            , c.ScedCode
            , c.ScedCode as StateCourseCode
            , c.GradingSchemeID as GradingScheme
            , c.CourseLevel
            , cs.SectionID
            , " + custom_term_code.ToString() + @" as TermCode
            , tcc.RalvoBexTermDescriptor_MN
            , tcc.RalvoBexTermDescriptorName_Alt
            , tc.TermCodeDescShort
            , tcc.RalvoBexTermDescriptor_V3
            , cs.IsMarkingIndicator
            , cs.Period
            , cs.Teacher
            , cs.Room
            , rm.room as Classroom
            , td.TermCode as TermCodeAlt
            , s.LastName
            , s.FirstName
            , s.Grade as GradeLevel
            , s.BuildingNumber
            , " + stateData + @" as StateId
            , Date_Format(td.StartDate, '%c/%e/%Y') as StartDate
            , Date_Format(td.EndDate, '%c/%e/%Y') as EndDate
            , gs.TermType
            , gs.IsYearSem1Gr 
            , gs.IsTermGrade
            , gs.IsSubTerm1Gr
            , gs.IsSubTerm2Gr
            , gs.IsSubTerm3Gr
            , gs.Divisor
            , sg.ExamGrade
            , sg.YearGrade
            , sg.Qtr1Grade
            , sg.Qtr2Grade
            , sg.Qtr3Grade
            , sg.Qtr4Grade
            , sg.Sem1Grade
            , sg.Sem2Grade
            , sg.Tri1Grade
            , sg.Tri2Grade
            , sg.Tri3Grade
            , sg.Hex1Grade
            , sg.Hex2Grade
            , sg.Hex3Grade
            , sg.Hex4Grade
            , sg.Hex5Grade
            , sg.Hex6Grade
            , sg.SummerGrade
            , sg.CollegeGradeEarned
            , sg.CollegeCreditEarned
            
            , sgsd.IsInvertedScheme
            , tcc.ColumnName
            , tcc.ZENRETIXTermCode
            , tcc.RalvoBexTermDescriptor_MN
            , tcc.ColumnNameShort
            FROM " + ScheduleGrades_aYear + @" sg
            JOIN " + Students_aYear + @" s ON sg.StuRefNum = s.StuRefNum
            JOIN " + CourseSections_bnYear + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID
            JOIN " + Courses_bnYear + @" c ON cs.CourseNum = c.CourseNum
            JOIN " + Static_GradingSchemes + @" gs on gs.GradingSchemeID=c.GradingSchemeID
            LEFT JOIN " + SysInfo_Rooms_bnYear + @" rm ON cs.Room = rm.RoomNumber
            LEFT JOIN " + SysInfo_Teachers_aYear + @" tch ON cs.Teacher = tch.TeacherNumber
            LEFT JOIN " + Static_Terms + @" tc ON tc.TermCode = " + custom_term_code.ToString() + @"
            LEFT JOIN " + SysInfo_TermDates_bnYear + @" td ON td.TermCode = " + custom_term_code.ToString() + @"
            JOIN " + Static_GradingTermCrosswalk + @" tcc ON tcc.ZENRETIXTermCode = " + custom_term_code.ToString() + @"

            LEFT JOIN " + Static_RalvobexCourses_MN + @" ecc ON ecc.Code = c.ScedCode AND ecc.YearAsOfSpring = " + nextYear.ToString() + @"

            LEFT JOIN " + Static_GradingSchemesDetail + @" sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID " + ColumnNameInAS + @"

            WHERE 
            s.StuRefNum=" + sqlStuRefNum + @" 
            AND s.IsIncludeInMccc = 1 
            AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
            " + sqlExtraCourseCondition + @"
             
                AND s.Grade!=98 AND c.GradingSchemeID = " + grading_scheme_id.ToString() + " AND cs.TermCode = " + term_code.ToString() + " ";
                    more_semester_subsections += each_subsection_unioned;
                }
            }

            // Appended after the base WHERE, so the statement is the base SELECT followed by every
            // UNION branch.
            if (more_semester_subsections.Length > 0)
            {
                sqlSections += more_semester_subsections;
            }

            // An ORDER BY after the last branch sorts the combined result: rows come course by
            // course and, within a course, by term code, which may be a custom sub-term code.
            sqlSections += " ORDER BY UserCourseID, TermCode ";

            // One row per student grade record and term, including the sub-term rows made by the
            // UNION branches; the loop below posts from these rows.
            DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlSections, myConnection);
            // Grade values for this building and year. GetGradeName uses them to map the stored
            // grade number to a reporting grade name and a credit flag.
            DataTable dt2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber as GradeNumber , StateReportingGrade as GradeName , IsCredit FROM " + SysInfo_GradeValues_bnYear + ";", myConnection);
            DataTable dt2b = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, RaisedValue, LoweredValue, IsCredit FROM " + SysInfo_GradeValues_bnYear + ";", myConnection);
            // Every scheme detail row. Each grade row searches it by GradingSchemeID to read the
            // scheme's label for its term column.
            DataTable dt3 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + Static_GradingSchemesDetail, myConnection);
            // Term dates for this building and year. Each grade row searches it by term code for
            // the term start date.
            DataTable dt10 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + SysInfo_TermDates_bnYear + ";", myConnection); // sysinfo_termdates bnyear
            // The school id comes from BuildingNumber. It prefixes the course code in the section
            // reference and is sent in both references.
            int SchoolId = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);

            // A single API client serves every post of this call.
            GradesApi gradesApi = new GradesApi(clientConfigV7);

            for (int n = 0; n < dt1.Rows.Count; n++)
            {
                // Rows whose state course code is empty or "0" are skipped without a report row.
                string state_course_code = dt1.Rows[n]["StateCourseCode"].ToString();
                string user_course_id = dt1.Rows[n]["UserCourseId"].ToString(); // state course ID
                if (currentYear < 2021)
                {
                    // Pre-2021 years send and log CourseNum as the course id, matching the course
                    // filter built above.
                    user_course_id = dt1.Rows[n]["CourseNum"].ToString();
                }

                if (state_course_code != "" && state_course_code != "0")
                {
                    // ColumnName from the crosswalk names the grade column for this term. It must
                    // be one of the columns selected above, because the grade is read from that
                    // column of the same row.
                    string col_name = dt1.Rows[n]["ColumnName"].ToString(); // new TC code and column 3/1/2022.
                    string zenretix_term_code = dt1.Rows[n]["ZENRETIXTermCode"].ToString();

                    // Convert.ToInt16 throws on DBNull or on non-numeric text, so a null grade in
                    // the chosen column ends the whole method.
                    int grade_number = Convert.ToInt16(dt1.Rows[n][col_name]);

                    // This MN descriptor is used as the section's term and is also appended to the
                    // grading period descriptor URI.
                    string term_code = dt1.Rows[n]["RalvoBexTermDescriptor_MN"].ToString();

                    bool is_credit = false;
                    double credit_earned = 0;

                    // Get the grade.
                    string grade_name = GetGradeName(dt2, grade_number, out is_credit);

                    // Trimmed so that padded values still pass the blank check and the W prefix
                    // test below.
                    grade_name = grade_name.Trim();

                    // Blank grades and grades starting with W are skipped with no report row.
                    if (grade_name != "" && !grade_name.StartsWith("W"))
                    {
                        DataTable dt_localWeight = new DataTable(); // only returns one
                        DataColumn dc = new DataColumn();
                        dc = new DataColumn();
                        dc.DataType = Type.GetType("System.String");
                        dc.ColumnName = "StartDate";
                        dt_localWeight.Columns.Add(dc);

                        string studentLast = dt1.Rows[n]["LastName"].ToString();
                        string studentFirst = dt1.Rows[n]["FirstName"].ToString();

                        string period = dt1.Rows[n]["Period"].ToString();
                        string column_name_short = dt1.Rows[n]["ColumnNameShort"].ToString(); // new column 2/3/2022.

                        string grading_scheme = dt1.Rows[n]["GradingScheme"].ToString();
                        string sectionId = dt1.Rows[n]["SectionID"].ToString();
                        string term_code_v3 = dt1.Rows[n]["RalvoBexTermDescriptor_V3"].ToString();
                        string termCodeDescShort = dt1.Rows[n]["TermCodeDescShort"].ToString();

                        string course_level = dt1.Rows[n]["CourseLevel"].ToString();

                        string course_record_type = dt1.Rows[n]["RecordType"].ToString();

                        string termType = term_code;

                        // Convert.ToBoolean throws on DBNull, so every section needs a non-null
                        // marking flag.
                        bool is_marking_period = Convert.ToBoolean(dt1.Rows[n]["IsMarkingIndicator"]);

                        // Record types 3 and 4 are sent with the "Unscheduled" term in the section
                        // reference instead of the RalvoBex term.
                        if (course_record_type == "3" || course_record_type == "4")
                        {
                            termType = "Unscheduled";
                        }

                        // new data essentially 3/14/22 - we need to check term code 17 for those grade values
                        // and our later lookups are looking for an 'alt', so fabricate a '1'
                        if (zenretix_term_code == "17")
                        {
                            zenretix_term_code = "1";
                        }
                        // end 17 hack.

                        DataRow[] drForTermStart = dt10.Select("TermCode=" + zenretix_term_code);
                        // When no term dates row exists for the term code, which may have been
                        // remapped from 17, an "Undefined Term Dates" row is logged instead of a
                        // post.
                        if (drForTermStart.Length != 0)
                        {
                            // Only the first matching row's start date is used, and it feeds
                            // GetDayNumber.
                            string term_start_date = drForTermStart[0]["StartDate"].ToString();

                            // For example, course 101, section 3 and short term T1 give
                            // C101_S3_T1, which serves as the section code within the school.
                            string sub_term_code = "C" + user_course_id + "_" + "S" + sectionId + "_" + termCodeDescShort;

                            // Comes from the row's term dates join, formatted m/d/yyyy by
                            // Date_Format. It is empty when that LEFT JOIN found no row.
                            string section_start_date = dt1.Rows[n]["StartDate"].ToString();

                            // only build the Section if we have a section start date.
                            if (!String.IsNullOrWhiteSpace(section_start_date))
                            {
                                // DateTime.Parse uses the current culture, so the m/d/yyyy text
                                // must be read month first. The course code sent is SchoolId, a
                                // dash and user_course_id, such as 1234-101.
                                RalvoBexStudentSectionAssociationReference studentSectionAssociationReference = new RalvoBexStudentSectionAssociationReference(
                                        System.DateTime.Parse(section_start_date) // section start date - must have at least one character
                                        , SchoolId.ToString() + "-" + user_course_id
                                        , SchoolId
                                        , nextYear
                                        , sub_term_code // unique section number per school
                                        , termType
                                        , stateId // state id
                                        , null
                                        );

                                // Stays empty when the scheme has no detail row. In that case
                                // nothing is posted or reported for this grade.
                                string gradingScheme = "";
                                DataRow[] drGrading = dt3.Select("GradingSchemeID=" + grading_scheme);
                                if (drGrading.Length != 0)
                                {
                                    // column_name_short names a column of the scheme detail table.
                                    // Its value is the scheme's label for this term, and only the
                                    // label Final leads to a post.
                                    gradingScheme = drGrading[0][column_name_short].ToString();

                                    bool is_grading_inverted = Convert.ToBoolean(drGrading[0]["IsInvertedScheme"]);
                                }

                                double local_credit_value = 0;
                                // Any other label ends this row with no post and no report row.
                                if (gradingScheme == "Final")
                                {
                                    // GetDayNumber looks up the term start date. A result of zero
                                    // leads to the "Day Number not defined" row below instead of a
                                    // post.
                                    int day_number = GetDayNumber(myConnection, yearXXYY, term_start_date);

                                    if (day_number != 0)
                                    {
                                        int numericCode = 1; // DEFAULT 1 - because year 1 of the grading period will be the year value.
                                        if (term_code_v3 == "A" || term_code_v3 == "SU")
                                        {
                                            numericCode = 1; // year 1
                                        }
                                        else
                                        {
                                            // the second character of the term code is the term/subterm #.
                                            numericCode = Convert.ToInt16(term_code_v3.Substring(1, 1));
                                        }
                                        // Every post uses the final-grade type descriptor.
                                        string ralvoBexGradeTypeDescriptor = "uri://education.mn.gov/GradeTypeDescriptor#FG";

                                        // The period descriptor is the MN descriptor URI followed
                                        // by the term code. numericCode gives the period's
                                        // sequence, and nextYear is its school year.
                                        RalvoBexGradingPeriodReference gradingPeriodReference = new RalvoBexGradingPeriodReference("uri://education.mn.gov/GradingPeriodDescriptor#" + term_code, numericCode, SchoolId, nextYear);

                                        string letter_grade_earned = grade_name;
                                        // Local credit is the course weight only when the grade
                                        // value grants credit. Otherwise it stays 0, and an empty
                                        // weight also leaves it at 0.
                                        if (is_credit)
                                        {
                                            string course_weight = dt1.Rows[n]["CourseWeight"].ToString();
                                            if (course_weight != "")
                                            {
                                                local_credit_value = Convert.ToDouble(course_weight);
                                            }
                                        }
                                        // College credit is read for every row but sent only in
                                        // the college cases below. Non-numeric text throws.
                                        string collegeCredit = dt1.Rows[n]["CollegeCreditEarned"].ToString();

                                        if (collegeCredit != "")
                                        {
                                            credit_earned = Convert.ToDouble(collegeCredit);
                                        }

                                        // The extension fields start null, and each one is set
                                        // only when its rule below holds.
                                        GradeExtensions gradeExtensions = new GradeExtensions(null);
                                        MnGradeExtension mn = new MnGradeExtension(null, null, null, null);

                                        // Local credit is sent only for a marking section whose
                                        // course level is not 7 and whose record type is not 4.
                                        if (is_marking_period && course_level != "7" && course_record_type != "4")
                                        {
                                            // local credit value - if we're a lab section that doesn't count toward final grade,
                                            // we send no value for local credit - if not we do.
                                            mn.LocalCreditEarned = local_credit_value;
                                        }

                                        // College credit and college grade are sent for record
                                        // type 1 at course level 4 or 5, and for every record type
                                        // 4.
                                        if((course_record_type == "1" && (course_level == "4" || course_level == "5")) || course_record_type == "4")
                                        {
                                            string collegeGrade = dt1.Rows[n]["CollegeGradeEarned"].ToString();
                                            mn.CollegeCreditEarned = credit_earned;
                                            mn.CollegeGradeEarned = collegeGrade;
                                        }

                                        gradeExtensions.MN = mn;

                                        // The grade carries the type, period, section reference
                                        // and extensions; every other constructor argument is
                                        // null.
                                        RalvoBexGrade grade = new RalvoBexGrade(new Guid().ToString()
                                            , ralvoBexGradeTypeDescriptor
                                            , gradingPeriodReference
                                            , studentSectionAssociationReference
                                            , null
                                            , null
                                            , null
                                            , null
                                            , null
                                            , null
                                            , null
                                            , null
                                            , gradeExtensions
                                            );

                                        // The letter grade excludes course level 14, while local
                                        // credit excludes level 7. Record-type-4 and non-marking
                                        // rows are posted with no letter grade.
                                        if (is_marking_period && course_level != "14" && course_record_type != "4")
                                        {
                                            grade.LetterGradeEarned = letter_grade_earned;
                                        }

                                        // errorCode holds the HTTP status on success and the
                                        // ApiException code on failure. Any other exception is not
                                        // caught and stops the method.
                                        int errorCode = 0;
                                        string messageError = "";
                                        try
                                        {
                                            errorCode = gradesApi.PostgradeWithHttpInfo(grade).StatusCode;
                                        }
                                        catch (ApiException ex)
                                        {
                                            errorCode = ex.ErrorCode;
                                            messageError = ex.Message;
                                        }

                                        // One report row is added per attempted post, success or
                                        // failure. It records the student, course, term, period
                                        // and grade, plus the status and the JSON sent.
                                        DataRow drForAdd = dt_detail.NewRow();
                                        drForAdd["ERROR_STU"] = "Student: " + studentLast + ", " + studentFirst + "  schoolId: " + SchoolId.ToString() + "  Course: " + user_course_id + "  Term: " + column_name_short + "  Period: " + period + "  Grade: " + grade_name;
                                        drForAdd["ERROR"] = errorCode.ToString() + " SendOneStudentGrade  " + messageError;
                                        drForAdd["ERROR_CODE"] = errorCode.ToString();
                                        drForAdd["JSON_SENT"] = grade.ToJson();

                                        // Added as a countable Grade Post row through the shared
                                        // reporting helper, which takes dt_detail by ref.
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drForAdd, IxteZa.Reporting.RalvoBexResourceTypes.Grade,
                                            "Post", ref dt_detail);
                                    }
                                    else
                                    {
                                        // This row carries only the ERROR text, without student or
                                        // course fields.
                                        DataRow drForAdd = dt_detail.NewRow();
                                        drForAdd["ERROR"] = "Day Number not defined for " + column_name_short + " start date.";
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drForAdd, IxteZa.Reporting.RalvoBexResourceTypes.Grade,
                                                "Post", ref dt_detail);
                                    }
                                }
                            }
                            else
                            {
                                // A section with no start date cannot be referenced, so the
                                // course, section and term are logged and nothing is posted.
                                DataRow drForAdd = dt_detail.NewRow();
                                drForAdd["ERROR"] = "No section start date for Course: " + user_course_id + "  Section: " + sectionId + "  Term: " + termCodeDescShort;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drForAdd, IxteZa.Reporting.RalvoBexResourceTypes.Grade,
                                                "Post", ref dt_detail);
                            }
                        }
                        else
                        {
                            DataRow drForAdd = dt_detail.NewRow();
                            drForAdd["ERROR"] = "Undefined Term Dates for: " + column_name_short;
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drForAdd, IxteZa.Reporting.RalvoBexResourceTypes.Grade,
                                                "Post", ref dt_detail);
                        }
                    }
                }
            }
        }
        else
        {
            // Only the student's name is known here, so that is the only identifying field in the
            // row.
            DataRow drForAdd = dt_detail.NewRow();
            drForAdd["ERROR_STU"] = "Student: " + last_first;
            drForAdd["ERROR"] = "Student with no State ID";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drForAdd, IxteZa.Reporting.RalvoBexResourceTypes.Grade,
                                                "Post", ref dt_detail);
        }
    }

    /// <summary>
    /// Pass/fail overload. The other overload sends the homeless program associations into
    /// dt_new_errors, and those rows are then summarized. The method returns true when no row is
    /// both flagged IS_ERROR "Y" and has a code that IsHttpError accepts.
    /// </summary>
    public static bool SendOneStudentHomelessProgramAssociations(MySqlConnection myConnection
        , string stateId
        , string stuRefNum
        , string DbBuildingNumber
        , ref DataTable dt_AllDescriptors
        , string yearXXYY
        , Configuration clientConfigV7
        , ref DataTable dt_detail
        , out string http_code
        , out string error_message)
    {
        // A fresh table, so that only this call's rows are scanned; dt_detail may already hold
        // rows from earlier calls.
        DataTable dt_new_errors = IxteZa.Reporting.createRalvoBexErrorLogDT();

        SendOneStudentHomelessProgramAssociations(myConnection
        , stateId
        , stuRefNum
        , DbBuildingNumber
        , yearXXYY
        , clientConfigV7
        , ref dt_new_errors);

        // Counts the rows that are flagged and carry an HTTP error code.
        int errors = 0;
        error_message = "";
        http_code = "";
        if (dt_new_errors.Rows.Count > 0)
        {
            for (int n = 0; n < dt_new_errors.Rows.Count; n++)
            {
                string is_error = dt_new_errors.Rows[n]["IS_ERROR"].ToString();
                string next_http_code = dt_new_errors.Rows[n]["ERROR_CODE"].ToString();
                // http_code ends as the ERROR_CODE of the last row, whether or not that row is an
                // error. It stays empty when no rows were written.
                http_code = next_http_code;
                if (is_error == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(next_http_code))
                {
                    errors++;
                    // Later errors overwrite earlier ones, so error_message keeps only the last
                    // error's text.
                    error_message = dt_new_errors.Rows[n]["ERROR"].ToString();
                }
            }
        }

        // all rows are merged into the detail report, errors or not.
        dt_detail.Merge(dt_new_errors);

        // Zero counted errors returns true, and that includes the case where no rows were written
        // at all.
        return (errors == 0);
    }
}
