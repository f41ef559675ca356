/*
 * Sends staff association records for one building to the NE API through the SDK client built from
 * clientConfigV7, and adds report rows for them to dt_detail. The school-association path reads
 * the building's teachers from MySQL, builds and posts one association resource per teacher, and
 * records the status code, timing headers and any ApiException. The section-association path first
 * checks for a last school day, existing API sections and existing staff school associations. It
 * then builds one large UNION query over student schedules, the child terms of inverted grading
 * schemes, a forced first-semester term and, for beta participants, unscheduled instructional
 * sections, and passes the rows to SendStaffSectionAssociation_base. A failed last-day or
 * staff-school-association check writes one explanatory report row, while a missing sections
 * result ends the method with no row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using RalvoBexSchoolReference = MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference;
using Helpers = MelbeLix.Sdk.Helpers;
using BririVio;
using QuaneNia;
using PrireTia;
using GalmeNia;
using SolviVex;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using IxteZa;
using ZENRETIXSharedClasses;
using Telerik.Web.UI.Adapters;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Posts one staff school association per qualifying teacher in the building and adds one
    /// countable report row per attempt. dbBldgNum selects the teacher-building rows in MySQL,
    /// while bldgNum resolves the API school id and labels the report rows.
    /// </summary>
    public static void SendOneBuildingStaffSchoolAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, int bldgNum, int dbBldgNum, string yearXXYY, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // The stopwatch is restarted after each report row, so each row's local duration covers
        // the work since the previous row was written.
        Stopwatch stopWatch = new Stopwatch();
        stopWatch.Start();
        Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Builds a four-digit year from the last two characters of yearXXYY: "2324" gives "2024",
        // then 2024; a string shorter than four characters makes Substring throw.
        int SchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The school id looked up for bldgNum is cast to long for the reference, and the same
        // reference object is shared by every resource built in the loop.
        RalvoBexSchoolReference schoolReference = new RalvoBexSchoolReference((long) Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY));
        // Both teacher tables are year-specific names resolved from yearXXYY, while the staff
        // classification table has one fixed name.
        string TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string TeacherBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string StaffClassifications = "static_staffclassifications_ne";

        // Selects teachers linked to dbBldgNum who have a positive number and non-empty display
        // name and file folder. The inner join to classifications drops teachers whose StaffType1
        // has no classification row. GROUP BY TeacherNumber collapses repeated building rows into
        // one row per teacher. dbBldgNum is an int, so concatenating it into the SQL adds only
        // digits. The dates come back formatted as month/day/year without leading zeros, for
        // example 9/5/2023.
        string select_from = " SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.LastName, t.Firstname, t.Teacher AS DisplayName, " +
            "        t.Email AS EmailAddress, " +
            "        Date_Format(t.BeginDate, '%c/%e/%Y') AS BeginDate, " +
            "        Date_Format(t.EndDate, '%c/%e/%Y') AS EndDate, " +
            "        t.Username, " +
            "        t.TeacherPassword, tb.StaffType1 , " +
            "        sc.StaffClassificationDescription AS StaffClassification " +
            " FROM "+TableName+" t " +
            " JOIN "+TeacherBuildings+" tb " +
            " ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = "+dbBldgNum+" " +
            " JOIN "+StaffClassifications+" sc " +
            " ON tb.StaffType1 = sc.StaffClassificationCode" +
            " WHERE t.TeacherNumber>0 " +
            " AND t.Teacher!=''  " +
            " AND t.FileFolder!=''  " +
            " GROUP BY t.TeacherNumber; ";

        // An empty result skips the loop, so the method posts nothing and adds no report rows.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(select_from, myConnection);

        // One API client is created per call and reused for every teacher row.
        var api = new StaffSchoolAssociationsApi(clientConfigV7);

        // These four holders are declared outside the loop and reset for each row, so one row's
        // response data is never reported against the next row.
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";

        for (var i = 0; i < dt.Rows.Count; i++)
        {
            // DisplayName and staffID are read here but only the last name, first name and file
            // folder number reach the report row or the resource.
            string DisplayName = dt.Rows[i]["DisplayName"].ToString();
            string LastName = dt.Rows[i]["LastName"].ToString();
            string FirstName = dt.Rows[i]["FirstName"].ToString();
            string staffID = dt.Rows[i]["StaffID"].ToString();
            // The API staff reference is keyed by the teacher's FileFolder value, which the query
            // guarantees is not empty.
            RalvoBexStaffReference staffReference =
                new RalvoBexStaffReference(dt.Rows[i]["FileFolderNumber"].ToString());

            // Just assuming these for now
            var RecordId = Guid.Empty;
            // The program assignment descriptor is looked up with the fixed value "Regular
            // Education" and the current time, so every teacher gets the same descriptor. Both
            // shared tables are passed by reference.
            var TermDescriptors = GetDescriptorURLandValue("ProgramAssignmentDescriptor",
                "Regular Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

            // The resource combines the shared school reference, the per-teacher staff reference
            // and the descriptor. Its JSON form is written to the report whether or not the post
            // succeeds.
            var resource = new RalvoBexStaffSchoolAssociation(
                localId: RecordId.ToString(),
                programAssignmentDescriptor: TermDescriptors,
                schoolReference: schoolReference,
                staffReference: staffReference);

            // Zero remains the reported status only when the call throws an ApiException that
            // carries no error code.
            int updatedStatusCode = 0;
            string exceptionMessage = "";
            // The reset happens before the try, so a row whose post throws reports empty timing
            // fields rather than those left from the previous row.
            headers.Clear();
            ElapsedMilliseconds = "";
            RetriesInvoked = "";
            HttpStatusCodes = "";
            try
            {
                // Send the POST request to the NE API, and get back the response object
                var results = api.PostStaffSchoolAssociationWithHttpInfo(resource);

                // On success the HTTP status code from the response is kept for the ERROR and
                // ERROR_CODE columns.
                updatedStatusCode = results.StatusCode;

                // The response headers are cast to the concrete dictionary type. The
                // null-conditional calls skip lookups when no headers are returned. A key that is
                // present but missing from the dictionary makes TryGetValue set its string to
                // null, not leave it empty.
                headers = (Dictionary<string, string>)results.Headers;
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
            }
            catch (ApiException ex)
            {
                // ApiException supplies the HTTP error code and message. Any other exception type
                // is not caught here, so it leaves the loop and ends the method.
                updatedStatusCode = ex.ErrorCode;
                exceptionMessage = ex.Message;
            }

            // Add row to Report
            DataRow Rpt_dr = dt_detail.NewRow();
            // Labels the row with the teacher's name and the building number, for example
            // "Teacher: Smith, Ann  Building: 12".
            Rpt_dr["ERROR_STU"] = "Teacher: " + LastName + ", " + FirstName + "  Building: " + bldgNum;
            // Combines code and message. A success gives the status followed by a trailing space,
            // and an error gives the status followed by the exception text.
            Rpt_dr["ERROR"] = updatedStatusCode + " " + exceptionMessage;
            Rpt_dr["ERROR_CODE"] = updatedStatusCode.ToString();
            Rpt_dr["JSON_SENT"] = resource.ToJson();
            Rpt_dr["API_RunDuration"] = ElapsedMilliseconds;
            Rpt_dr["RetriesInvoked"] = RetriesInvoked;
            Rpt_dr["HttpStatusCodes"] = HttpStatusCodes;
            // Reads the local elapsed time and then restarts the timer. The first row's value
            // therefore includes the day load, school lookup, teacher query and client setup.
            Rpt_dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            // Passes the row with the staffSchoolAssociations type and "post" to the reporting
            // helper, which adds it to dt_detail.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(Rpt_dr, Reporting.RalvoBexResourceTypes.staffSchoolAssociations, "post", ref dt_detail);
        }
    }


    /// <summary>
    /// Builds and submits staff section associations for one building. A null or empty
    /// course_number or staffStateId adds no filter for that value. The rows are posted only after
    /// the last-day, section and staff-school-association checks pass.
    /// </summary>
    public static void SendOneBuildingStaffSectionAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum, ref DataTable dt_AllDescriptors, DataTable dt_days, string yearXXYY, 
        Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string course_number = null, string staffStateId = null)
    {
        Stopwatch stopWatch = new Stopwatch();
        stopWatch.Start();
        // The integer school id is used for the API section and association queries, for the
        // reference and for the report labels.
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        // Takes the starting year from the first two characters: "2324" gives "2023". It decides
        // whether the course filter uses UserCourseID or CourseNum.
        int StartingYearXX = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        int SchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // A null last school day means the building has no end-of-year date, and the method then
        // writes only the error row in the outer else branch.
        MySqlDateTime lastSchoolDayDate = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, dbBldgNum, yearXXYY);
        var schoolReference = new RalvoBexSchoolReference(schoolId);

        if (!lastSchoolDayDate.IsNull)
        {
            // The timer is paused while sections are queried from the API and then resumed, so API
            // time is not counted in its total.
            stopWatch.Stop();

            // Asks the API for the school's sections, narrowed to course_number when it is given.
            List<RalvoBexSection> sections = QuerySections(clientConfigV7, ref dt_detail, course_number, schoolId);

            stopWatch.Start();

            // The scheduled term details are loaded even if no sections come back. They are passed
            // by reference to the sending routine.
            DataTable dt_AllScheduledTermDetails = ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, yearXXYY);

            // A null or empty sections result ends the method here without adding any report row.
            if (sections != null && sections.Count > 0)
            {
                // The student, schedule and teacher tables vary by year only, while the courses,
                // sections, rooms and term dates tables vary by year and building.
                string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string scheduleGradesTable =
                    SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
                string coursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses",
                    yearXXYY, dbBldgNum);
                string courseSectionsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections",
                    yearXXYY, dbBldgNum);
                string sysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                string sysInfo_Rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms",
                    yearXXYY, dbBldgNum);
                string static_Terms = "Static_Terms";
                string static_referencecrosswalk = "static_GradingTermCrosswalk";
                string static_GradingSchemesDetail = "static_GradingSchemesDetail";
                string static_gradingschemes = "static_gradingschemes";
                string sysinfo_termdates =
                    SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
                string static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings",
                    yearXXYY);

                // Reads the staff school associations already stored in the API for this school
                // with no further filter. At least one must exist before any section association
                // is sent.
                List<RalvoBexStaffSchoolAssociation> existingStaffSchoolAssociations = QueryStaffSchoolAssociations(clientConfigV7, ref dt_detail, schoolId, null);


                // A count of zero produces the enrollment-history report row in the else branch.
                if (existingStaffSchoolAssociations.Count >0)
                {
                    // 3-23-24 get special grading scheme details
                    DataTable dt_inverted_gradingscheme_details = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "SELECT * FROM " + static_GradingSchemesDetail, myConnection);

                    // Both selectors are spliced into every branch of the UNION below, so they
                    // must use only the aliases c and tch1 through tch4, which every branch
                    // defines.
                    string course_number_selector = "";

                    if (!string.IsNullOrEmpty(course_number))
                    {
                        // A numeric course number is emitted as a bare number and anything else as
                        // an escaped quoted string. "0042" parses to 42 and is emitted as 42, so
                        // leading zeros are dropped.
                        string course_number_literal = long.TryParse(course_number, out long course_number_value)
                            ? course_number_value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            : "'" + MySqlHelper.EscapeString(course_number) + "'";

                        course_number_selector = " AND c.UserCourseID = " + course_number_literal + " ";

                        // For years starting before 2021 the filter matches the internal course
                        // number instead of UserCourseID. For example, "1920" gives 2019 and uses
                        // CourseNum.
                        if (StartingYearXX < 2021)
                        {
                            course_number_selector = " AND c.CourseNum = " + course_number_literal + " ";
                        }
                    }

                    // The staff filter keeps a row when any of the four teacher slots has the
                    // given file folder value, with the same numeric or quoted literal rule as the
                    // course number.
                    string staffStateId_selector = "";

                    if (!string.IsNullOrEmpty(staffStateId))
                    {
                        string staffStateId_literal = long.TryParse(staffStateId, out long staffStateId_value)
                            ? staffStateId_value.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            : "'" + MySqlHelper.EscapeString(staffStateId) + "'";

                        staffStateId_selector =
                            " AND (tch1.FileFolder = " + staffStateId_literal
                            + " OR tch2.FileFolder = " + staffStateId_literal
                            + " OR tch3.FileFolder = " + staffStateId_literal
                            + " OR tch4.FileFolder = " + staffStateId_literal
                            + ")";
                    }

                    // get special reportable grading schemes terms
                    DataTable dt_gradingschemes_details = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        "SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, " +
                        "gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, " +
                        "gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " +
                        coursesTable + " c  JOIN " + static_GradingSchemesDetail +
                        " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + courseSectionsTable +
                        " cs ON cs.CourseNum = c.CourseNum JOIN " + static_gradingschemes +
                        " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
                        " WHERE sgsd.IsInvertedScheme = 1 " + course_number_selector +
                        ";", myConnection);

                    // The base branch returns one row per distinct section, term and teacher set
                    // that has at least one scheduled student in bldgNum included in state
                    // reporting. It is limited to non-inverted, non-Final grading scheme detail
                    // rows, the listed term codes and non-blank SCED codes. Student dates take
                    // priority over term dates. Missing additional teachers leave their columns
                    // null through the left joins. UNION matches columns by position, so every
                    // later branch must keep this exact column list and order.
                    string SQLString =
                        " SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.ScedCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , cs.Teacher , cs.TermCode , tc.TermCodeDescShort , tc.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_NE_V3, tcc.ColumnNameShort , cs.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs.AdditionalTeacherRole1 , cs.AdditionalTeacherRole2 , cs.AdditionalTeacherRole3 , cs.Room, cs.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.FileFolder AS Teacher1_FileFolderNumber , tch2.FileFolder AS Teacher2_FileFolderNumber , tch3.FileFolder AS Teacher3_FileFolderNumber , tch4.FileFolder AS Teacher4_FileFolderNumber , tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm.room AS Classroom , '' AS CourseCodeStatus , IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , " +
                        dbBldgNum +
                        " AS dbBldgNum , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , sg.FromDate2 AS StartDate2 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 " +
                        " FROM " + scheduleGradesTable + " sg " +
                        " JOIN " + studentsTable + " s ON s.StuRefNum = sg.StuRefNum " +
                        " JOIN " + courseSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                        " JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum " +
                        " JOIN " + static_GradingSchemesDetail + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " +
                        " JOIN " + static_referencecrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                        " JOIN " + static_buildings + " sb " +
                        " ON sb.BuildingNumber= s.BuildingNumber " +
                        " LEFT JOIN " + static_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                        " LEFT JOIN " + sysInfo_Rooms + " rm ON cs.Room = rm.RoomNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch1 ON cs.Teacher = tch1.TeacherNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch2 ON cs.AdditionalTeacher1 = tch2.TeacherNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch3 ON cs.AdditionalTeacher2 = tch3.TeacherNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch4 ON cs.AdditionalTeacher3 = tch4.TeacherNumber " +
                        " LEFT JOIN " + static_Terms + " tc ON tc.TermCode = cs.TermCode " +
                        " LEFT JOIN " + sysinfo_termdates + " td ON td.TermCode = cs.TermCode " +
                        " WHERE s.BuildingNumber = " + bldgNum + " " +
                        " AND s.IsIncludeInStateReporting = 1 " +
                        course_number_selector +
                        staffStateId_selector +
                        " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
                        " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') " +
                        " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
                        // ZENRETIX-6118 enable SQL generation for special courses with sceds that we are allowed to submit: 8th Grade US History (Completion), 10th Grade US History (Completion)
                        " AND c.ScedCode <> ''" +
                        " AND c.ScedCode <> ' '";

                    // Collects one extra UNION branch for each child term of each inverted grading
                    // scheme row returned by the earlier inverted-scheme query.
                    string unioned_sql = "";

                    // add statements for each inverted_gradingscheme and parent_scheme record

                    foreach (DataRow dr_igsd in dt_gradingschemes_details.Rows)
                    {
                        // term_divisor is the last child index for the section's term, and
                        // number_of_mapping_terms is how many child terms it covers.
                        // child_terms_start is the term code that index 1 maps to.
                        Int32 term_divisor = 0;
                        Int32 number_of_mapping_terms = 0;
                        Int32 child_terms_start = 0;

                        // Each row of the inverted-scheme query pairs a course grading scheme with
                        // a section term code, and both drive the mapping below.
                        Int32 parent_scheme_id = Convert.ToInt32(dr_igsd["GradingSchemeID"]);
                        Int32 teacher_term_code = Convert.ToInt32(dr_igsd["TermCode"]);



                        // Traditional
                        if (parent_scheme_id == 4 || parent_scheme_id == 13)
                        {
                            // Two child terms start at 4. Term 2 gives divisor (2-2)*2+2 = 2 and
                            // indices 1 to 2, so terms 4 and 5. Term 3 gives divisor 4 and indices
                            // 3 to 4, so terms 6 and 7.
                            number_of_mapping_terms = 2;
                            term_divisor = (teacher_term_code - 2) * number_of_mapping_terms + number_of_mapping_terms;
                            child_terms_start = 4;
                        }

                        // Traditional HY
                        if (parent_scheme_id == 8 || parent_scheme_id == 15)
                        {
                            // Three child terms start at 11. Term 2 gives divisor 3 and terms 11,
                            // 12 and 13. Term 3 gives divisor 6 and terms 14, 15 and 16.
                            number_of_mapping_terms = 3;
                            term_divisor = (teacher_term_code - 2) * number_of_mapping_terms + number_of_mapping_terms;
                            child_terms_start = 11;
                        }

                        // Block/Alt HY
                        if (parent_scheme_id == 19)
                        {
                            // The block schemes count from term 8. Term 8 gives divisor 2 and
                            // terms 11 and 12, and term 9 gives divisor 4 and terms 13 and 14.
                            number_of_mapping_terms = 2;
                            term_divisor = (teacher_term_code - 8) * number_of_mapping_terms + number_of_mapping_terms;
                            child_terms_start = 11;
                        }

                        // Block/Alt 2HY
                        if (parent_scheme_id == 25)
                        {
                            // This scheme uses the same count, base and start as scheme 19, so the
                            // same term code maps to the same child terms.
                            number_of_mapping_terms = 2;
                            term_divisor = (teacher_term_code - 8) * number_of_mapping_terms + number_of_mapping_terms;
                            child_terms_start = 11;
                        }

                        // only process for the above grading schemes
                        if (number_of_mapping_terms > 0)
                        {
                            // Walks the number_of_mapping_terms indices that end at term_divisor,
                            // producing one branch per child term. Schemes not matched above keep
                            // zero and add nothing.
                            for (int i = term_divisor - (number_of_mapping_terms - 1); i <= term_divisor; i++)
                            {
                                // Turns the one-based index into a term code. For example, with
                                // start 4, index 3 gives 6.
                                int child_term = child_terms_start + (i - 1);

                                // Each branch starts with UNION so that it can be appended
                                // directly after the base query. UNION also removes rows repeated
                                // across branches.
                                string string_new1 = " UNION ";

                                // copy from main sql statement' header
                                string_new1 +=
                                    " SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.ScedCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , cs.Teacher , " + child_term + " as TermCode , tc.TermCodeDescShort , tc.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_NE_V3, tcc.ColumnNameShort , cs.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs.AdditionalTeacherRole1 , cs.AdditionalTeacherRole2 , cs.AdditionalTeacherRole3 , cs.Room, cs.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.FileFolder AS Teacher1_FileFolderNumber , tch2.FileFolder AS Teacher2_FileFolderNumber , tch3.FileFolder AS Teacher3_FileFolderNumber , tch4.FileFolder AS Teacher4_FileFolderNumber , tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm.room AS Classroom , '' AS CourseCodeStatus , IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , "
                                    + dbBldgNum
                                    + " AS dbBldgNum , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , sg.FromDate2 AS StartDate2 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 ";

                                // copy from main sql statement' FROM clause
                                string_new1 +=
                                    " FROM " + scheduleGradesTable + " sg " +
                                    " JOIN " + studentsTable + " s ON s.StuRefNum = sg.StuRefNum " +
                                    " JOIN " + courseSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                                    " JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum " +
                                    " JOIN " + static_GradingSchemesDetail + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " +
                                    " JOIN " + static_referencecrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + child_term + " " +
                                    " JOIN " + static_buildings + " sb " +
                                    " ON sb.BuildingNumber= s.BuildingNumber " +
                                    " LEFT JOIN " + static_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                                    " LEFT JOIN " + sysInfo_Rooms + " rm ON cs.Room = rm.RoomNumber " +
                                    " LEFT JOIN " + sysInfo_Teachers + " tch1 ON cs.Teacher = tch1.TeacherNumber " +
                                    " LEFT JOIN " + sysInfo_Teachers + " tch2 ON cs.AdditionalTeacher1 = tch2.TeacherNumber " +
                                    " LEFT JOIN " + sysInfo_Teachers + " tch3 ON cs.AdditionalTeacher2 = tch3.TeacherNumber " +
                                    " LEFT JOIN " + sysInfo_Teachers + " tch4 ON cs.AdditionalTeacher3 = tch4.TeacherNumber " +
                                    " LEFT JOIN " + static_Terms + " tc ON tc.TermCode = " + child_term + " " +
                                    " LEFT JOIN " + sysinfo_termdates + " td ON td.TermCode = " + child_term + " " +
                                    " WHERE s.BuildingNumber = " + bldgNum + " " +
                                    " AND s.IsIncludeInStateReporting = 1 " +
                                    course_number_selector +
                                    staffStateId_selector +
                                    " AND c.GradingSchemeID = " + parent_scheme_id + " " +
                                    " AND cs.TermCode = " + teacher_term_code + " " +
                                    " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') " +
                                    " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
                                    // ZENRETIX-6118 enable SQL generation for special courses with sceds that we are allowed to submit: 8th Grade US History (Completion), 10th Grade US History (Completion)
                                    " AND c.ScedCode <> ''" +
                                    " AND c.ScedCode <> ' '";
                                // In each branch the child term replaces the section's term code
                                // in the output and in the crosswalk, term and term-date joins.
                                // The section itself is still matched by the parent term and
                                // scheme. Unlike the base branch, this branch does not test the
                                // inverted-scheme flag.
                                unioned_sql = unioned_sql + string_new1;
                            }
                        }
                    }

                    // When no inverted-scheme rows produce branches, the base query is left
                    // unchanged.
                    if (unioned_sql.Length > 0)
                    {
                        SQLString = SQLString + unioned_sql;
                    }


                    // Adds a branch that reports full-year sections, traditional or block, whose
                    // grading scheme detail is marked Final under the first-semester term code. It
                    // excludes students with grade 98 and takes its dates from that term's dates
                    // where student dates are missing.
                    SQLString = SQLString +
                        //  FORCE S1 TERM TO SEND
                        " UNION " +
                        " SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.ScedCode , c.GradingSchemeID AS GradingScheme , cs.SectionID , cs.Teacher , " + TermCode.TRADITIONAL_S1 + " as TermCode , tc.TermCodeDescShort , tc.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_NE_V3, tcc.ColumnNameShort , cs.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs.AdditionalTeacherRole1 , cs.AdditionalTeacherRole2 , cs.AdditionalTeacherRole3 , cs.Room, cs.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.FileFolder AS Teacher1_FileFolderNumber , tch2.FileFolder AS Teacher2_FileFolderNumber , tch3.FileFolder AS Teacher3_FileFolderNumber , tch4.FileFolder AS Teacher4_FileFolderNumber , tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm.room AS Classroom , '' AS CourseCodeStatus , IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , " +
                        dbBldgNum +
                        " AS dbBldgNum , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , sg.FromDate2 AS StartDate2 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 " +
                        " FROM " + scheduleGradesTable + " sg " +
                        " JOIN " + studentsTable + " s ON s.StuRefNum = sg.StuRefNum " +
                        " JOIN " + courseSectionsTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                        " JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum " +
                        " JOIN " + static_GradingSchemesDetail + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " +
                        " JOIN " + static_referencecrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + TermCode.TRADITIONAL_S1 + " " +
                        " JOIN " + static_buildings + " sb " +
                        " ON sb.BuildingNumber= s.BuildingNumber " +
                        " LEFT JOIN " + static_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                        " LEFT JOIN " + sysInfo_Rooms + " rm ON cs.Room = rm.RoomNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch1 ON cs.Teacher = tch1.TeacherNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch2 ON cs.AdditionalTeacher1 = tch2.TeacherNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch3 ON cs.AdditionalTeacher2 = tch3.TeacherNumber " +
                        " LEFT JOIN " + sysInfo_Teachers + " tch4 ON cs.AdditionalTeacher3 = tch4.TeacherNumber " +
                        " LEFT JOIN " + static_Terms + " tc ON tc.TermCode = " + TermCode.TRADITIONAL_S1 + " " +
                        " LEFT JOIN " + sysinfo_termdates + " td ON td.TermCode = " + TermCode.TRADITIONAL_S1 + " " +
                        " WHERE s.BuildingNumber = " + bldgNum + " " +
                        " AND cs.TermCode IN (" + TermCode.TRADITIONAL_FULL_YEAR + "," + TermCode.BLOCK_FULL_YEAR + ") " +
                        " AND s.Grade!=98 " +
                        " AND s.IsIncludeInStateReporting = 1 " +
                        course_number_selector +
                        staffStateId_selector +
                        " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
                        " AND sgsd.Year = 'Final' " +
                        // ZENRETIX-6118 enable SQL generation for special courses with sceds that we are allowed to submit: 8th Grade US History (Completion), 10th Grade US History (Completion)
                        " AND c.ScedCode <> ''" +
                        " AND c.ScedCode <> ' '";

                    #region ZENRETIX-8305 RalvoBex 3.3b - Project-based Courses
                    // if user is participating in beta test, include fobidden sections...
                    if (BetaTesting_thread_safe.isParticipatingInBetaTest(jira: "ZENRETIX-8305", myConnection: myConnection))
                    {
                        // For beta participants, adds sections straight from the course sections
                        // table that count for instructional units and have a term and a period
                        // other than 255. No student schedule is joined, so sections with no
                        // enrolled students are included. The building number comes from bldgNum
                        // and the dates from the term dates table, and the second date pair is
                        // left blank.
                        SQLString = SQLString +
                                        " UNION " +
                                        " SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.ScedCode , c.GradingSchemeID AS GradingScheme , cs2.SectionID , cs2.Teacher , cs2.TermCode , tc2.TermCodeDescShort , tc2.TermCodeDescShort AS TermName , tcc2.RalvoBexTermDescriptor_NE_V3, tcc2.ColumnNameShort , cs2.Period , tch1.TeacherNumber AS Teacher1, tch2.TeacherNumber AS Teacher2, tch3.TeacherNumber AS Teacher3, tch4.TeacherNumber AS Teacher4, cs2.AdditionalTeacherRole1 , cs2.AdditionalTeacherRole2 , cs2.AdditionalTeacherRole3 , cs2.Room, cs2.PrimaryTeacherClassroomPosition AS Teacher1ClassroomPosition , cs2.AdditionalTeacherClassroomPosition1 AS Teacher2ClassroomPosition , cs2.AdditionalTeacherClassroomPosition2 AS Teacher3ClassroomPosition , cs2.AdditionalTeacherClassroomPosition3 AS Teacher4ClassroomPosition , tch1.FileFolder AS Teacher1_FileFolderNumber , tch2.FileFolder AS Teacher2_FileFolderNumber , tch3.FileFolder AS Teacher3_FileFolderNumber , tch4.FileFolder AS Teacher4_FileFolderNumber , tch1.Teacher AS Teacher1DisplayName , tch2.Teacher AS Teacher2DisplayName , tch3.Teacher AS Teacher3DisplayName , tch4.Teacher AS Teacher4DisplayName , rm2.room AS Classroom , '' AS CourseCodeStatus , IFNULL(sb2.SchoolId, 0) AS SchoolId , " +
                                        bldgNum +
                                        " AS BuildingNumber , " + dbBldgNum + " AS dbBldgNum , Date_Format(td2.StartDate, '%c/%e/%Y') AS StartDate , Date_Format(td2.EndDate, '%c/%e/%Y') AS EndDate , '' AS StartDate2 , '' AS EndDate2 " +
                                        " FROM " + courseSectionsTable + " cs2 " +
                                        " JOIN " + coursesTable + " c ON cs2.CourseNum = c.CourseNum " +
                                        " JOIN " + static_referencecrosswalk + " tcc2 ON tcc2.ZENRETIXTermCode = cs2.TermCode " +
                                        " JOIN " + static_GradingSchemesDetail + " gsd2 ON gsd2.GradingSchemeID = c.GradingSchemeID " +
                                        " JOIN " + static_buildings + " sb2 " +
                                        " ON sb2.BuildingNumber= " + bldgNum + " " +
                                        " LEFT JOIN " + sysInfo_Rooms + " rm2 ON cs2.Room = rm2.RoomNumber " +
                                        " LEFT JOIN " + sysInfo_Teachers + " tch1 ON cs2.Teacher = tch1.TeacherNumber " +
                                        " LEFT JOIN " + sysInfo_Teachers + " tch2 ON cs2.AdditionalTeacher1 = tch2.TeacherNumber " +
                                        " LEFT JOIN " + sysInfo_Teachers + " tch3 ON cs2.AdditionalTeacher2 = tch3.TeacherNumber " +
                                        " LEFT JOIN " + sysInfo_Teachers + " tch4 ON cs2.AdditionalTeacher3 = tch4.TeacherNumber " +
                                        " LEFT JOIN " + static_Terms + " tc2 ON tc2.TermCode = cs2.TermCode " +
                                        " LEFT JOIN " + sysinfo_termdates + " td2 ON td2.TermCode = cs2.TermCode " +
                                        " WHERE cs2.CountsForInstructionalUnits = 1 " +
                        course_number_selector +
                        staffStateId_selector +
                                        " AND cs2.TermCode IS NOT NULL AND cs2.TermCode <> 0 " +
                                        " AND cs2.Period IS NOT NULL AND cs2.Period <> 255 " +
                                        " AND cs2.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
                                        " AND c.ScedCode <> ''" +
                                        " AND c.ScedCode <> ' '";
                    }
                    #endregion
                    // The ORDER BY applies to the whole UNION and sorts by the result columns
                    // Teacher and CourseNum.
                    SQLString = SQLString + " ORDER BY Teacher,CourseNum;";


                    // Runs the full combined query. Its rows share the column layout of the base
                    // branch.
                    DataTable dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(SQLString, myConnection);

                    // Any rows go to the shared sending routine, and an empty result is reported
                    // once for the school and course.
                    if (dt2.Rows.Count > 0)
                    {
                        // lastSchoolDayDate.Value is read only inside the non-null branch checked
                        // above. The descriptor, day and term detail tables are passed by
                        // reference.
                        SendStaffSectionAssociation_base(dt2, dt_inverted_gradingscheme_details, ref dt_AllDescriptors,
                            ref dt_days, ref dt_AllScheduledTermDetails, yearXXYY, lastSchoolDayDate.Value, clientConfigV7, ref dt_detail);
                    }
                    else
                    {
                        // When course_number is null, C# concatenation leaves the course part of
                        // the label empty.
                        DataRow Rpt_dr = dt_detail.NewRow();
                        Rpt_dr["ERROR_STU"] = "School: " + schoolId + " Course: " +
                                              course_number;
                        Rpt_dr["ERROR"] =
                            "No sections have been scheduled for this school and course, therefore no staffSectionAssociations may be submitted at this time.";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(Rpt_dr, Reporting.RalvoBexResourceTypes.staffSectionAssociations, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // Written when the API returned no staff school associations for the school,
                    // and no section query is run.
                    DataRow Rpt_dr = dt_detail.NewRow();
                    Rpt_dr["ERROR_STU"] = "School: " + schoolId;
                    Rpt_dr["ERROR"] =
                        "No Enrollment History (SSA) have been submitted for this school, therefore no staffSectionAssociations may be submitted at this time.";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(Rpt_dr, Reporting.RalvoBexResourceTypes.staffSectionAssociations, "Post", ref dt_detail);
                }
            }
        }
        else
        {
            // Written when the building has no last school day, before any API query or SQL query
            // for sections runs.
            DataRow Rpt_dr = dt_detail.NewRow();
            Rpt_dr["ERROR_STU"] = "School: " + schoolId;
            Rpt_dr["ERROR"] =
                "No end-of-year day number specified for this building, therefore no staffSectionAssociations may be submitted at this time.";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(Rpt_dr, Reporting.RalvoBexResourceTypes.staffSectionAssociations, "Post", ref dt_detail);
        }
    }
}
