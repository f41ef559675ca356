/*
 * Builds and posts student-to-section enrollment records for one school building and school year
 * to the RalvoBex API, reporting each outcome as a row in a shared detail table. The method first
 * gates on a last-school-day date for the building and grade, on sections already existing on the
 * server, and on a state ID, writing one report row and stopping when any gate fails. It then
 * reads enrollments from year- and building-specific MySQL tables, adding extra rows for courses
 * whose grading scheme is inverted by expanding each section's term into generated term codes.
 * Each enrollment row becomes one association record, optionally after creating a missing course
 * offering, section or staff association on the server. Records are posted one at a time after all
 * rows are built, and every post, failed or not, adds a report row through the dt_detail
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using static GalmeNia.Common_thread_safe;
using Hangfire;
using static IxteZa.Reporting;
using static IxteZa.Sending;
using IxteZa;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    #region Student Section Association and Non-standard Program Student Program Associations

    /// <summary>
    /// Builds every association from the rows returned for this building, with stateId as the
    /// student on each record, and posts them. An empty stuRefNum leaves the student filter out of
    /// the SQL. dt_detail is passed by reference to every helper and API query so that all of them
    /// append to one report. doExtraChecks turns on per-row server lookups that create missing
    /// prerequisite resources before posting. p_displayed_course_number, when given, narrows both
    /// SQL queries to one course.
    /// </summary>
    public static void SendOneStudentSectionAssociation(MySqlConnection myConnection,string stateId, string stuRefNum, string student_name, string BuildingNumber, string DbBuildingNumber, string yearXXYY, bool doExtraChecks, Configuration clientConfigV7, ref DataTable dt_detail, int client_number, string gradeName, string p_displayed_course_number = "")
    {
        // yearXXYY is four digits, such as "2324", which gives a start year of 2023 and an end
        // year of 2024. The RalvoBex SchoolYear sent below is the end year.
        short this_years_start_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short this_years_end_year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // The day table is loaded once and turns the building's last-school-day number into a date
        // string on the next lines.
        DataTable dtDays = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // Both building numbers must be numeric strings, since Convert.ToInt32 throws a
        // FormatException otherwise. The database number picks the per-building tables, and the
        // input number filters students by s.BuildingNumber.
        int database_building_number = Convert.ToInt32(DbBuildingNumber);
        int input_building_number = Convert.ToInt32(BuildingNumber);
        string LastDayOfYearDate = GetDateStrFromDayNumber(QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, database_building_number, yearXXYY, gradeName), dtDays);
        // When no last-day date can be found for this building and grade, no query or post runs,
        // and only the single building-level report row at the end of the method is written.
        if (LastDayOfYearDate != "")
        {

            string student_filter = "";
            if (!string.IsNullOrEmpty(stuRefNum))
            {
                // The reference number is escaped before it is placed in the quoted SQL literal.
                // The same text is appended to both the base query and each generated UNION
                // branch.
                student_filter = " AND s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "' ";
            }

            string displayed_course_filter = "";
            if (!string.IsNullOrEmpty(p_displayed_course_number) == true)
            {
                displayed_course_filter = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(p_displayed_course_number) + "' ";
                // For years that start before 2021 the course is matched on CourseNum instead of
                // UserCourseID, which agrees with how displayed_course_number is chosen per row
                // further down.
                if (this_years_start_year < 2021)
                {
                    displayed_course_filter = " AND c.CourseNum = '" + MySqlHelper.EscapeString(p_displayed_course_number) + "' ";
                }
            }

            // Section association must exist
            List<RalvoBexSection> response = QuerySections(clientConfigV7, ref dt_detail, LocalCourseCode: null, SchoolId: null, SchoolYear: null, SessionName: null, CourseCode: null, CourseTitle: null, ClassPeriod: null, s1ssXLocalCourseCode: null, s1ssXSectionIdentifier: null, stfssXStaffUniqueId: null, s1ssXTermDescriptor: null, Authorization: null);
            if (response != null)
            {
                if (response.Count > 0)
                {
                    // An empty stateId writes a "no State ID" row with code 000, because every
                    // association record built below references the student by this value.
                    if (string.IsNullOrEmpty(stateId) == false)
                    {

                        // The local education agency ID is used only to prefix post-secondary
                        // course codes for record type 4 rows.
                        int local_education_agency_id = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
                        // Table names come from helpers keyed by year, or by year and database
                        // building. Names without a helper call are fixed tables shared across
                        // years.
                        string student_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                        string schedule_grades_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
                        string courses_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, database_building_number);
                        string course_sections_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, database_building_number);
                        string enrollment_status_static_table_name = "static_CourseRecordTypeCodes_MN";

                        string teacher_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                        string room_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, database_building_number);
                        string term_table_name = "Static_Terms";
                        string term_dates_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, database_building_number);
                        string term_crosswalk_static_table_name = "static_GradingTermCrosswalk";
                        string csedbi_crosswalk_static_table_name = "CourseEarlyEducationInstructionalApproach_MN";
                        string cssbi_crosswalk_static_table_name = "CourseEarlyEducationSiteBasedInitiatives_MN";
                        string post_secondary_ids_table_name = "static_RalvoBex_PostSecondaryInstitutions";
                        string final_grades_table_name = "static_GradingSchemesDetail";
                        string grading_scheme_static_table_name = "static_gradingschemes";

                        string client_specific_join_to_extend_state_id_concept_to_other_students_tables = string.Empty;
                        // The helper returns the column expression used as StateId and fills, by
                        // reference, an extra join clause. Both strings are pasted as raw SQL into
                        // the base query and into each UNION branch.
                        string client_specific_state_id_column = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref client_specific_join_to_extend_state_id_concept_to_other_students_tables);


                                // Finds the distinct grading-scheme and section-term pairs whose
                                // scheme detail is flagged inverted (IsInvertedScheme = 1). Only
                                // GradingSchemeID and TermCode are read from this result. The
                                // query is limited by the course filter but not by student or
                                // building, so its rows only decide which UNION branches are
                                // generated.
                                DataTable dt_detail_grade_scale_divisor = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT DISTINCT c.GradingSchemeID, 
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
FROM " + courses_table_name + @" c 
JOIN " + final_grades_table_name + @" sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID
JOIN " + course_sections_table_name + @" cs ON cs.CourseNum = c.CourseNum
JOIN " + grading_scheme_static_table_name + @" gs ON c.GradingSchemeID= gs.GradingSchemeId  AND gs.TermType = c.CourseTermType "
+ " WHERE sgsd.IsInvertedScheme = 1 " + displayed_course_filter + @";", myConnection);


                        // The base query returns only rows whose scheme detail is not inverted.
                        // The WHERE test on sgsd.IsInvertedScheme drops rows that found no
                        // matching scheme detail, even though that table is LEFT JOINed. The term
                        // crosswalk is an inner JOIN, so a section whose TermCode has no crosswalk
                        // entry never appears.
                        string sql = @"SELECT 
c.CourseNum 
, c.UserCourseID
, c.CourseName 
, c.CourseTermType 
, c.RecordType 
, crt.SectionEnrollmentTypeDescriptor
, c.ScedCode AS StateCourseCode
, c.GradingSchemeID AS GradingScheme
, RPAD(c.CollegeCode, 8, '0') AS CollegeCode
, psi.InstitutionID AS CollegeEdOrgID
, c.CollegeCourseCode
, cs.SectionID 
, cs.TermCode 
, tcc.RalvoBexTermDescriptorName, tcc.RalvoBexTermDescriptor_MN
, tc.TermCodeDescShort 
, cs.Period 
, cs.Teacher
, cs.Room
, tch.FileFolder AS FileFolderNumber 
, tch.Teacher AS DisplayName 
, rm.room AS Classroom 
, s.LastName 
, s.FirstName 
, s.BuildingNumber 
, s.Grade 
, s.KindergartenGroup 
, " + client_specific_state_id_column + @" AS StateId 
, Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate 
, Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate 
, sgsd.IsInvertedScheme 
 FROM " + schedule_grades_table_name + @" sg 
 JOIN " + student_table_name + @" s ON sg.StuRefNum = s.StuRefNum 
 JOIN " + course_sections_table_name + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
 JOIN " + courses_table_name + @" c ON cs.CourseNum = c.CourseNum 
 JOIN " + enrollment_status_static_table_name + @" crt ON crt.RecordType = c.RecordType 
 LEFT JOIN " + room_table_name + @" rm ON cs.Room = rm.RoomNumber
 LEFT JOIN " + teacher_table_name + @" tch ON cs.Teacher = tch.TeacherNumber 
 LEFT JOIN " + term_table_name + @" tc ON tc.TermCode = cs.TermCode 
 LEFT JOIN " + term_dates_table_name + @" td ON td.TermCode = cs.TermCode 
 LEFT JOIN " + final_grades_table_name+ @" sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" 
 + client_specific_join_to_extend_state_id_concept_to_other_students_tables + @" JOIN " + term_crosswalk_static_table_name + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode
LEFT JOIN " + post_secondary_ids_table_name + @" psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID 
 AND psi.YearAsOfSpring = " + this_years_end_year + @"
 WHERE s.BuildingNumber = " + BuildingNumber + @" 
 AND s.IsIncludeInMccc = 1 
 AND cs.TermCode IS NOT NULL 
 AND cs.TermCode <> 0 
 AND cs.Period IS NOT NULL 
 AND cs.Period <> 255 
 AND cs.TermCode IN (1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17) 
 AND c.ScedCode <> '' 
 AND c.ScedCode <> ' '
 AND cs.Teacher!=0
 AND s.Grade!=98 " +
             student_filter
                        + displayed_course_filter
                        + " AND sgsd.IsInvertedScheme is not null "
                        + " AND sgsd.IsInvertedScheme = 0 ";
                        // Starts empty, so when no inverted schemes are found the final SQL is the
                        // base query plus ORDER BY.
                        string unionString = "";


                            // Each inverted scheme and term pair adds divisorValue UNION branches,
                            // one for each generated term code.
                            foreach (DataRow row_grad_scale_divisor_info in dt_detail_grade_scale_divisor.Rows)
                        {
                            int loop_start = 0;
                            int loop_end = 0;
                            int grading_scheme_id = Convert.ToInt32(row_grad_scale_divisor_info["GradingSchemeID"]);
                            int divisorValue = 0;
                            int termCode = Convert.ToInt32(row_grad_scale_divisor_info["TermCode"]);
                            int loop_creation_term_adjustment = 0;
                            // Only the listed scheme IDs are expanded. Any other ID skips to the
                            // next pair, and since the base query excludes inverted rows,
                            // enrollments under such a scheme are not returned at all.
                            switch (grading_scheme_id)
                            {
                                case 4:
                                    divisorValue = 2;
                                    // Worked example for scheme 4 with TermCode 3: divisorValue =
                                    // 2 and loop_end = (3 - 2) * 2 + 2 = 4.
                                    loop_end = (Convert.ToInt32(termCode) - 2) * divisorValue + divisorValue;
                                    loop_creation_term_adjustment = 4;
                                    break;
                                case 8:
                                    divisorValue = 3;
                                    loop_end = (Convert.ToInt32(termCode) - 2) * divisorValue + divisorValue;
                                    loop_creation_term_adjustment = 11;
                                    break;
                                case 13:
                                    divisorValue = 2;
                                    loop_end = (Convert.ToInt32(termCode) - 2) * divisorValue + divisorValue;
                                    loop_creation_term_adjustment = 4;
                                    break;
                                case 15:
                                    divisorValue = 3;
                                    loop_end = (Convert.ToInt32(termCode) - 2) * divisorValue + divisorValue;
                                    loop_creation_term_adjustment = 11;
                                    break;
                                case 19:
                                    divisorValue = 2;
                                    // Schemes 19 and 25 subtract 8 from the term code instead of
                                    // 2. For TermCode 9: loop_end = (9 - 8) * 2 + 2 = 4.
                                    loop_end = (Convert.ToInt32(termCode) - 8) * divisorValue + divisorValue;
                                    loop_creation_term_adjustment = 11;
                                    break;
                                case 25:
                                    divisorValue = 2;
                                    loop_end = (Convert.ToInt32(termCode) - 8) * divisorValue + divisorValue;
                                    loop_creation_term_adjustment = 11;
                                    break;
                                default:
                                    continue;
                            }
                            // loop_start lies divisorValue - 1 below loop_end, so the loop runs
                            // exactly divisorValue times. For scheme 4 and TermCode 3: loop_start
                            // = 1 + (4 - 2) = 3, giving indices 3 and 4.
                            loop_start = 1 + (loop_end - divisorValue);
          
                            for (int quarterly_loop_index = loop_start; quarterly_loop_index <= loop_end; quarterly_loop_index++)
                            {
                                // Continuing the scheme 4 example, indices 3 and 4 give term codes
                                // 4 + 2 = 6 and 4 + 3 = 7. For scheme 8 with TermCode 2:
                                // divisorValue = 3, loop_end = 3, indices 1 to 3, and codes 11, 12
                                // and 13.
                                int loop_created_termCode = loop_creation_term_adjustment + (quarterly_loop_index - 1);
                                // UNION rather than UNION ALL, so identical rows from the base
                                // query and the branches collapse into one. The column list must
                                // keep the same count and order as the base SELECT.
                                unionString = unionString + " UNION ";
                                // The branch selects the generated code as TermCode and uses it
                                // for the term, term-date and crosswalk joins. It still filters on
                                // the section's real cs.TermCode and the scheme ID, so each branch
                                // repeats the same enrollments under a different term.
                                unionString = unionString + @"SELECT 
c.CourseNum 
, c.UserCourseID
, c.CourseName 
, c.CourseTermType 
, c.RecordType 
, crt.SectionEnrollmentTypeDescriptor
, c.ScedCode AS StateCourseCode
, c.GradingSchemeID AS GradingScheme
, RPAD(c.CollegeCode, 8, '0') AS CollegeCode
, psi.InstitutionID AS CollegeEdOrgID
, c.CollegeCourseCode
, cs.SectionID 
, " + loop_created_termCode + @" AS TermCode
, tcc.RalvoBexTermDescriptorName, tcc.RalvoBexTermDescriptor_MN
, tc.TermCodeDescShort 
, cs.Period 
, cs.Teacher
, cs.Room
, tch.FileFolder AS FileFolderNumber 
, tch.Teacher AS DisplayName 
, rm.room AS Classroom 
, s.LastName 
, s.FirstName 
, s.BuildingNumber 
, s.Grade 
, s.KindergartenGroup 
, " + client_specific_state_id_column + @" AS StateId 
, Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate 
, Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate 
, sgsd.IsInvertedScheme 
 FROM " + schedule_grades_table_name + @" sg 
 JOIN " + student_table_name + @" s ON sg.StuRefNum = s.StuRefNum 
 JOIN " + course_sections_table_name + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
 JOIN " + courses_table_name + @" c ON cs.CourseNum = c.CourseNum 
 JOIN " + enrollment_status_static_table_name + @" crt ON crt.RecordType = c.RecordType 
 LEFT JOIN " + room_table_name + @" rm ON cs.Room = rm.RoomNumber
 LEFT JOIN " + teacher_table_name + @" tch ON cs.Teacher = tch.TeacherNumber 
 LEFT JOIN " + term_table_name + @" tc ON tc.TermCode = " + loop_created_termCode + @" 
 LEFT JOIN " + term_dates_table_name + @" td ON td.TermCode = " + loop_created_termCode + @" 
 LEFT JOIN " + final_grades_table_name + @" sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID" 
 + client_specific_join_to_extend_state_id_concept_to_other_students_tables + @" JOIN " + term_crosswalk_static_table_name + @" tcc ON tcc.ZENRETIXTermCode = " + loop_created_termCode + @" 
LEFT JOIN " + post_secondary_ids_table_name + @" psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID 
 AND psi.YearAsOfSpring = " + this_years_end_year + @"
 WHERE s.BuildingNumber = " + BuildingNumber + @" 
 AND s.IsIncludeInMccc = 1 
 AND cs.TermCode IS NOT NULL 
 AND cs.TermCode <> 0 
 AND cs.Period IS NOT NULL 
 AND cs.Period <> 255 
 AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) 
 AND c.ScedCode <> '' 
 AND c.ScedCode <> ' '
 AND cs.Teacher!=0
 AND s.Grade!=98 " +
             student_filter
                        + displayed_course_filter
                        + " AND c.GradingSchemeID = " + grading_scheme_id
                        + " AND cs.TermCode = " + termCode
                        + " ";
                            }
                        }

        // The branches are appended after the base query, so the ORDER BY added next sorts the
        // combined result.
        sql = sql + unionString;
                        // Sorting uses the output column names, so it applies to the whole UNION
                        // and groups rows by course and then section.
                        sql = sql + " \n" + " ORDER BY UserCourseID, SectionID "; ;

                        DataTable dt_detail_stu_class = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                        DataTable dt_instructional_approach_code_implementation_code = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT InstructionalApproachCode, ImplementationCode, CourseNum " +
           " FROM " + csedbi_crosswalk_static_table_name + " WHERE YearAsOfFall = " + this_years_start_year
           + " AND BuildingNumber = " + DbBuildingNumber + "" +
           ";", myConnection);

                        DataTable dt_site_based_initiatives_code_implementation_code = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT SiteBasedInitiativesCode, ImplementationCode, CourseNum " +
          " FROM " + cssbi_crosswalk_static_table_name + " WHERE YearAsOfFall = " + this_years_start_year
          + " AND BuildingNumber = " + DbBuildingNumber + "" +
          ";", myConnection);

                        // Records are collected during the row loop and posted only after every
                        // row has been processed.
                        List<RalvoBexStudentSectionAssociation> students_section_records_to_update = new List<RalvoBexStudentSectionAssociation>();
                        // One student reference is built from stateId and shared by every record
                        // in this call, whatever student each row belongs to.
                        RalvoBexStudentReference ralvobex_student_rf = new RalvoBexStudentReference(
                StudentUniqueId: stateId, Link: null);


                        // No enrollment rows means nothing is posted, and a code 004 report row is
                        // written instead.
                        if (dt_detail_stu_class.Rows.Count > 0)
                        {
                                StudentSectionAssociationsApi ralvobex_instance = new StudentSectionAssociationsApi(clientConfigV7);

                                // Grade and kindergarten group come from the first row only. The
                                // MARSS grade level and school ID derived from them are reused for
                                // every row.
                                string this_studentGrade = dt_detail_stu_class.Rows[0]["Grade"].ToString();
                                DataTable school_data_table = LoadSchoolData(myConnection,DbBuildingNumber,yearXXYY);
                                string this_studentKindergartenGroup = dt_detail_stu_class.Rows[0]["KindergartenGroup"].ToString();
                                string marssGradeLevel = GetMarssGradeLevelFromGradeAndGradeZeroGroup(this_studentGrade, this_studentKindergartenGroup);
                                int schoolId = GalmeNia.Common_thread_safe.GetSchoolId_MN_Custom(client_number, DbBuildingNumber, BuildingNumber, marssGradeLevel, school_data_table, myConnection, yearXXYY);
                                foreach (DataRow row in dt_detail_stu_class.Rows)
                                {
                                    string period_num = row["Period"].ToString();
                                    string displayed_course_number = "";
                                    // Years that start before 2021 identify courses by CourseNum.
                                    // Later years use UserCourseID, which matches the SQL course
                                    // filter.
                                    if (this_years_start_year < 2021)
                                    {
                                        displayed_course_number = row["CourseNum"].ToString(); 
                                    } else
                                    {
                                        displayed_course_number = row["UserCourseID"].ToString();
                                    }

                                    string course_number = row["CourseNum"].ToString();
                                    string classroom_key = row["Classroom"].ToString();
                                    string raw_grading_scheme = row["GradingScheme"].ToString();
                                    string term_type = row["CourseTermType"].ToString();
                                    string term_Code = row["TermCode"].ToString();
                                    string term_name = row["TermCodeDescShort"].ToString();
                                    string term_name_desc = row["RalvoBexTermDescriptorName"].ToString();
                                    string term_name_desc_ralvobex_name = row["RalvoBexTermDescriptor_MN"].ToString();



                                    string section_id = row["SectionID"].ToString();
                                    string section_term_name = row["TermCodeDescShort"].ToString();
                                    
                                    string record_type = row["RecordType"].ToString();
                                    string sectionEnrollmentType = row["SectionEnrollmentTypeDescriptor"].ToString();
                                    string stateRecordCode = "uri://education.mn.gov/SectionEnrollmentTypeDescriptor#";

                                    
                                    // Example: displayed course "ENG9", section "2" and term name
                                    // "S1" give "CENG9_S2_S1". An empty term description, from a
                                    // missed LEFT JOIN, leaves a trailing underscore.
                                    string localCourseCode = "C" + displayed_course_number + "_S" + section_id + "_" + section_term_name;
                                    // The composite key is the school ID, a dash and the displayed
                                    // course, for example "1234-ENG9". It is sent as the
                                    // SectionIdentifier and used as the LocalCourseCode filter in
                                    // the course offering lookup.
                                    string section_composite_key = schoolId + "-" + displayed_course_number;

                                    // Record types 3 and 4 replace the crosswalk term descriptor
                                    // with "Unscheduled" in the section reference built next.
                                    if (record_type == "3" || record_type == "4")
                                    {
                                        term_name_desc_ralvobex_name = "Unscheduled";
                                        
                                    }


                                    // This reference has to match a section on the server by
                                    // identifier, school, end year, local course code and term
                                    // descriptor, and the same values drive the optional existence
                                    // checks below.
                                    RalvoBexSectionReference sectionReference_to_temp = new RalvoBexSectionReference(
                                        SectionIdentifier: section_composite_key,
                                        SchoolId: schoolId,
                                        SchoolYear: this_years_end_year,
                                        LocalCourseCode: localCourseCode,
                                        TermDescriptor: term_name_desc_ralvobex_name,
                                        Link: null);

                                    string date_start = row["StartDate"].ToString();
                                    string date_end = row["EndDate"].ToString();
                                    int day_start = GetDayNumber(myConnection, yearXXYY, date_start);
                                    int day_end = GetDayNumber(myConnection, yearXXYY, date_end);

                                    string date_start_value = row["StartDate"].ToString();
                                    string date_end_value = row["EndDate"].ToString();
                                    // The SQL formats dates as month/day/year without leading
                                    // zeros. DateTime.Parse reads them with the current culture,
                                    // so the text must be valid in that culture.
                                    DateTime? date_start_to_update = null;

                                    if (string.IsNullOrWhiteSpace(date_start_value) == false)
                                    {
                                        date_start_to_update = DateTime.Parse(date_start_value);

                                    }
                                
                                    // A date is empty when both the schedule's own date and the
                                    // term date are NULL, because Date_Format then returns NULL
                                    // and the row value becomes an empty string. Such rows get the
                                    // "term not defined in your calendar" report row and no
                                    // record. Only the start date is stored on the record, while
                                    // the end date is only checked for presence.
                                    if (string.IsNullOrWhiteSpace(date_start_value)== false && string.IsNullOrWhiteSpace(date_end_value) == false )
                                { 
                                    RalvoBexStudentSectionAssociation ralvobex_student_section_record_to_update = new RalvoBexStudentSectionAssociation(
                                                    "" + Guid.Empty.ToString(),
                                                    date_start_to_update,
                                                    sectionReference_to_temp,
                                                    ralvobex_student_rf,
                                                    null);

                                        // The course reference stays null except for record type
                                        // 4, and it goes into the extension as
                                        // OtherEducationOrganizationReference.
                                        RalvoBexCourseReference ralvobex_post_secondary_course_ref_object = null;
                                        if (record_type == "4")
                                        {

                                            string ralvobex_post_secondary_org_id = row["CollegeEdOrgID"].ToString();
                                            int ralvobex_post_secondary_org_id_int = 0;
                                            // CollegeEdOrgID is empty when the LEFT JOIN found no
                                            // institution whose OpeID equals the college code
                                            // right-padded with zeros to 8 characters for this
                                            // spring year. In that case the organization ID sent
                                            // is 0.
                                            if (ralvobex_post_secondary_org_id != "")
                                            {
                                                ralvobex_post_secondary_org_id_int = Convert.ToInt32(ralvobex_post_secondary_org_id);
                                            }
                                            string column_value_ralvobex_post_secondary_course_code_to_update = row["CollegeCourseCode"].ToString();
                                            // Course code example: LEA 555 and college course
                                            // "MATH101" give "555-MATH101".
                                            ralvobex_post_secondary_course_ref_object = new RalvoBexCourseReference(
                                                CourseCode: local_education_agency_id.ToString() + "-" + column_value_ralvobex_post_secondary_course_code_to_update,
                                                EducationOrganizationId: ralvobex_post_secondary_org_id_int,
                                                Link: null
                                             );

                                        }
                                            // The extension is created with Ext_MN null and its MN
                                            // property is set afterwards. The enrollment type
                                            // descriptor is the fixed URI prefix joined to the
                                            // descriptor text from the record-type table.
                                            StudentSectionAssociationExtensions ralvobex_student_section_record_to_update_extension_mn = new StudentSectionAssociationExtensions(Ext_MN: null);
                                            MnStudentSectionAssociationExtension mn_section_association_extension = new MnStudentSectionAssociationExtension(
                                                SectionEnrollmentTypeDescriptor: stateRecordCode + sectionEnrollmentType,
                                                OtherEducationOrganizationReference: ralvobex_post_secondary_course_ref_object,
                                                InstructionalApproaches: null,
                                                SiteBasedInitiatives: null
                                                );
                                            ralvobex_student_section_record_to_update_extension_mn.MN = mn_section_association_extension;
                                            
                                        
                                    ralvobex_student_section_record_to_update.Ext = ralvobex_student_section_record_to_update_extension_mn;
                                        string row_student_name = row["LastName"].ToString() + ", " + row["FirstName"].ToString();
                                        // The lookups run in a fixed order, course offering, then
                                        // section, then staff association, and each missing
                                        // resource is sent synchronously before the next check.
                                        // Both lookups and sends add their own rows to dt_detail.
                                        if (doExtraChecks == true)
                                        { 
                                        List<RalvoBexCourseOffering> doesCourseExistResponse = null;
                                        doesCourseExistResponse = QueryCourseOfferings(clientConfigV7, ref dt_detail, LocalCourseCode: section_composite_key, SchoolId: schoolId, SchoolYear: this_years_end_year, CourseCode: null, CourseTitle: null, SectionIdentifier: null,
                                ProgramEducationOrgID: null, Authorization: null);
                                        if (doesCourseExistResponse.Count == 0)
                                        {
                                            // A missing course offering is sent before the section
                                            // lookup, since the section is checked next under the
                                            // same composite key.
                                            SendOneCourseCourseOfferings(myConnection, displayed_course_number, BuildingNumber, Convert.ToInt32(DbBuildingNumber), yearXXYY, clientConfigV7, ref dt_detail);
                                          }
                                        List<RalvoBexSection> sectionResponse = QuerySections(clientConfigV7, ref dt_detail, LocalCourseCode: section_composite_key, SchoolId: schoolId, SchoolYear: this_years_end_year, SessionName: null, 
                                         CourseCode: null, CourseTitle: null, ClassPeriod: null, s1ssXLocalCourseCode: localCourseCode, s1ssXSectionIdentifier: null, 
                                        stfssXStaffUniqueId: null, s1ssXTermDescriptor: null, Authorization: null);
                                        if (sectionResponse.Count == 0)
                                        {
                                                // Only the section with this composite key is sent,
                                                // using both the input and the database building
                                                // numbers.
                                                SendSections(myConnection, Convert.ToInt32(BuildingNumber), Convert.ToInt32(DbBuildingNumber), yearXXYY, clientConfigV7, ref dt_detail, null, section_composite_key);
                                           }

                                            List<RalvoBexStaffSectionAssociation> teacherResponse = null;
                                
                                    
                                            // The staff association is looked up by composite key,
                                            // school, local course code and end year. If none
                                            // exists, the teacher link for this course section is
                                            // sent.
                                            teacherResponse = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail, SectionIdentifier: section_composite_key, SchoolId: schoolId, LocalCourseCode: localCourseCode, Authorization: null, 
                                                SchoolYear: this_years_end_year, SessionName: null, BeginDate: null);
                                                if (teacherResponse.Count == 0)
                                                {
                                                    SendOneCourseSectionStaffSectionAssociations(myConnection, Convert.ToInt32(BuildingNumber), Convert.ToInt32(DbBuildingNumber), displayed_course_number, section_id, yearXXYY, clientConfigV7, ref dt_detail);
                                              }
                                        }
                                       
                                    // The record is queued whether or not the extra checks ran.
                                    students_section_records_to_update.Add(ralvobex_student_section_record_to_update);
                                }
                                else
                                {
                                    // The report row uses section_term_name so the user can see
                                    // which term lacks calendar dates.
                                    DataRow row_detail = dt_detail.NewRow();
                                    row_detail["ERROR_STU"] = "Student: " + student_name;
                                    row_detail["ERROR"] = "Student enrolled in a course for term " + section_term_name + " which is not defined in your calendar.";
                                    row_detail["ERROR_CODE"] = "000";
                                        AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "post", ref dt_detail);
                                }
                            }

                                // Both values are declared once outside the loop and are
                                // overwritten on each post or caught exception.
                                int response_status_code = 0;
                                string errorMessageText = "";
                                // Every queued record is posted separately and gets its own report
                                // row with the status code, the identifying fields and the JSON
                                // that was sent.
                                foreach (RalvoBexStudentSectionAssociation one_section_assication_to_temp in students_section_records_to_update)
                                {
                                    try
                                    {
                                        // Only the SDK's ApiException is caught and turned into a
                                        // status code and message. Any other exception leaves the
                                        // method and skips the remaining posts.
                                        response_status_code = ralvobex_instance.PoststudentSectionAssociationWithHttpInfo(one_section_assication_to_temp).StatusCode;
                                    }
                                    catch (RalvoBex.MN.Sdk.Client.ApiException api_e)
                                    {
                                        response_status_code = api_e.ErrorCode;
                                        errorMessageText = api_e.Message;
                                    }
                                    DataRow row_detail = dt_detail.NewRow();
                                    row_detail["ERROR_STU"] = "Student: " + one_section_assication_to_temp.StudentReference.StudentUniqueId + " SchoolID: " + one_section_assication_to_temp.SectionReference.SchoolId.ToString() + " Course: "+one_section_assication_to_temp.SectionReference.LocalCourseCode +"  Section: "+ one_section_assication_to_temp.SectionReference.SectionIdentifier;
                                    row_detail["ERROR"] = response_status_code.ToString() + " SendOneStuSectAssoc " + errorMessageText;
                                    row_detail["ERROR_CODE"] = response_status_code.ToString();

                                    // The serialized record is stored with the report row so the
                                    // exact payload of each post can be checked later.
                                    string jsonString = one_section_assication_to_temp.ToJson();
                                    row_detail["JSON_SENT"] = jsonString;
                                    AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "post", ref dt_detail);
                                }
                        }
                        else 
                        {
                            // Code 004 marks a student with no qualifying enrollment rows, which
                            // the message says may be correct.
                            DataRow row_detail = dt_detail.NewRow();
                            row_detail["ERROR_STU"] = "Student: " + student_name;
                            row_detail["ERROR"] = "Student is not enrolled in any course sections. If this information is correct, there is nothing you need to do.";
                            row_detail["ERROR_CODE"] = "004";
                            AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "post", ref dt_detail);
                        }
                    }
                    else
                    {
                        DataRow row_detail = dt_detail.NewRow();
                        row_detail["ERROR_STU"] = "Student: " + student_name;
                            row_detail["ERROR"] = "Student with no State ID";
                            row_detail["ERROR_CODE"] = "000";
                            AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "post", ref dt_detail);
                    }

                }
                else
                {
                    // When the server holds no sections, this row is written with the action
                    // "Send" and without setting an error code.
                    DataRow row_detail = dt_detail.NewRow();
                    row_detail["ERROR_STU"] = "Building: " + BuildingNumber;
                    row_detail["ERROR"] = "No sections have been submitted for this building, therefore no studentSectionAssociations may be submitted at this time.";
                        AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
                }
            }
            else
            {
                // A null response from the section query produces the same row as an empty list.
                DataRow row_detail = dt_detail.NewRow();
                row_detail["ERROR_STU"] = "Building: " + BuildingNumber;
                row_detail["ERROR"] = "No sections have been submitted for this building, therefore no studentSectionAssociations may be submitted at this time.";
                AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
            }
        }else
        {
                // This row is written when the building and grade have no last-school-day date,
                // and no API calls are made.
                DataRow row_detail = dt_detail.NewRow();
            row_detail["ERROR_STU"] = "Building: " + BuildingNumber;

            row_detail["ERROR"] = "No end-of-year day number specified for this building, therefore no studentSectionAssociations may be submitted at this time.";
                AddCountableRowToRalvoBexReportWithDefaults(row_detail, RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
        }

       
    }
    [System.Obsolete("Not Used in MN Yet", true)]
    public static void SendOneStudentSpecialEducationProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string yearXXYY, int client_number, Configuration clientConfigV7, ref DataTable dt_detail)
    {

    }
    #endregion

}
