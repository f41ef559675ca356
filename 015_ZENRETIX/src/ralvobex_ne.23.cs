/*
 * Sends student records to a remote student-data API, one resource per call, and logs one row per
 * attempt. It covers cohort memberships, course grades, section attendance events, discipline
 * incidents and program modality of learning. Most methods resolve year- and building-specific
 * MySQL table names, query the local database, and build SDK model objects from the rows. Each
 * model is posted with the SDK's WithHttpInfo call, and the status, message, sent JSON and timing
 * headers go into the caller's dt_detail table, mostly through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. Timing uses a per-method Stopwatch that
 * is restarted after each logged row inside loops.
 */
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Api.Resources;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Diagnostics;
using MelbeLix.Sdk.Client;
using IxteZa;
using Newtonsoft.Json;
using static IxteZa.Reporting;
using SolviVex;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Posts one StudentCohortAssociation for each student enrolled in the activity whose code is
    /// activity_id, in building DbBuildingNumber and the school year taken from yearXXYY. The
    /// cohort identifier is the school (or district) ID followed by the activity code, and every
    /// association gets the same beginDate. An empty activity_id logs a single error row and sends
    /// nothing.
    /// </summary>
    public static void SendOneCohortStudentCohortAssociations(MySqlConnection myConnection, int DbBuildingNumber, string activity_id, DateTime beginDate, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        /*https://nde.ne.gov/sites/default/files/2023-07/NebraskaClassSchedule_v1_20230728_V7.3.0_%281%29.pdf 
Date_Enrolled in Cohort	Shall represent the date the student enrollment in the cohort occurred.	Optional	StudentCohortAssociation/BeginDate	StudentSectionAssociation/BeginDate or Session/SchoolYear
Cohort Identifier	Shall represent the unique identifier assigned to the cohort.	Optional	StudentCohortAssociation/Cohort/CohortIdentifier	StaffSectionAssociation/Section/SectionIdentifier for Counselor/Facilitator Section_OR_Session/SchoolYear
*/
        Stopwatch w = Stopwatch.StartNew();



        // Only the empty string is caught here; a null activity_id passes this check and is turned
        // into "" later by the escape call. This early row is added straight to dt_detail rather
        // than through the reporting helper.
        if (activity_id == "")
        {
            System.Data.DataRow r_detail = dt_detail.NewRow();
            r_detail["ERROR"] = "No Building or Cohort (activity) ID specified";
            r_detail["ZENRETIX_RunDuration"] = w.ElapsedMilliseconds.ToString();
            dt_detail.Rows.Add(r_detail);
            return;
        }
        MelbeLix.Sdk.Api.Resources.StudentCohortAssociationsApi studentCohortAssociationsApi = new MelbeLix.Sdk.Api.Resources.StudentCohortAssociationsApi(clientConfigV7);

        // These four hold the per-call timing and retry data read from the response headers, and
        // they are reset before each post.
        Dictionary<string, string> apiResponseHeaders = new Dictionary<string, string>();
        string API_RunDuration = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";


        string SynergyClustersStaffStudents;
        short yearAsOfFall;
        int schoolYear;



        // For yearXXYY "2425", yearAsOfFall is built from the last two digits (2025) and
        // schoolYear from the first two (24 + 2000 = 2024).
        yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        schoolYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000; // school years like 24 are in int32 as 2024
        SynergyClustersStaffStudents = string.Empty;
        // Returns the column that holds the state student ID and fills
        // SynergyClustersStaffStudents by ref; that text is spliced into the query between the
        // joins and the WHERE clause.
        string ssnColumnName = DalmeVia.Utilities.getStateIDColumn(ralvobex_ne.statePostalAbreviation, ref SynergyClustersStaffStudents);
        // The students table name depends on the year, while the three activity tables depend on
        // the building number.
        string tn_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tn_Activities_Student = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", DbBuildingNumber);
        string tn_Activities_DefsMain = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
        string tn_Activities_YearSpecificDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", DbBuildingNumber);
        
        

        // Joins student activity rows for schoolYear to students and to activity definitions.
        // Because the WHERE clause tests ays.IsActive=1, rows without an active year-specific
        // definition are dropped even though that join is LEFT. Grade 98 is shown as 'A'.
        // Apostrophes are stripped from last names only for sorting.
        string qry1 = "SELECT " +
"CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName,'')) as FullName " +
$" , {ssnColumnName} as StateId " +
" , a.StuRefNum " +
" , a.Year " +
" , a.ActivityCodeSequenceID " +
" , ad.ActivityCode " +
" , ad.ActivityName " +
" , CAST((CASE WHEN a.Grade = 98 THEN 'A' ELSE a.Grade END) AS CHAR) as Grade " +
" , a.Comment " +
" , Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') as UpdateDate " +
" FROM " + tn_Activities_Student + " a " +

 " JOIN " + tn_students + " s ON a.StuRefNum = s.StuRefNum AND a.Year = " + schoolYear +

 " JOIN " + tn_Activities_DefsMain + " ad ON ad.AutoSequenceID = a.ActivityCodeSequenceID " +

 " LEFT JOIN " + tn_Activities_YearSpecificDefs + " ays " +
    " ON ad.AutoSequenceID = ays.ActivityCodeSequenceID " +
    "AND ays.SchoolYear = " + schoolYear +
            " " + SynergyClustersStaffStudents + " " +
   " WHERE ays.IsActive=1"+
" AND ad.ActivityCode='" + MySqlHelper.EscapeString(activity_id ?? "") + "' " +
" ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, CAST(a.Grade AS SIGNED) DESC;";


        // An empty result sends nothing and logs nothing.
        DataTable dt_grades_source = DataAccess_thread_safe.RunSqlQuerywithDataTable(qry1, myConnection);

        if (dt_grades_source.Rows.Count > 0)
        {
            // The district ID is looked up once, before the loop, and is reused as the cohort's
            // education organization for every student.
            int districtId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            {
                int building_id = 0;
                // Building number 0 means a district-level run, so the district ID stands in as
                // the building ID in the cohort identifier.
                if (DbBuildingNumber != 0)
                    building_id = GalmeNia.Common_thread_safe.GetSchoolId(DbBuildingNumber.ToString(), myConnection, yearXXYY);
                else
                    building_id = districtId;
                for (int i = 0; i < dt_grades_source.Rows.Count; i++)
                {

                    string StudentIdentifier = dt_grades_source.Rows[i]["StateId"].ToString();
                    string StudentName = dt_grades_source.Rows[i]["FullName"].ToString();

                    // Plain concatenation: building_id 123 and activity_id "CH1" give "123CH1".
                    // This value is identical for every row.
                    string cohort_id = building_id.ToString() + activity_id;
                    string cohort_name = dt_grades_source.Rows[i]["ActivityName"].ToString();

                    RalvoBexCohortReference section = new RalvoBexCohortReference(cohort_id, districtId, null);

                    RalvoBexStudentReference student = new RalvoBexStudentReference(studentUniqueId: StudentIdentifier, link: null);

                    // Guid.Empty is passed as the resource id, so the server assigns or matches
                    // the association by its natural key.
                    RalvoBexStudentCohortAssociation model = new RalvoBexStudentCohortAssociation(
                        Guid.Empty.ToString(),
                        beginDate: beginDate,
                        cohortReference: section,
                        studentReference: student);

                    // The values are reset on every row so that a failed call cannot log the
                    // previous row's status or headers.
                    int StatusCode = 0;
                    string StatusDescription = "";
                    apiResponseHeaders.Clear();
                    API_RunDuration = "";
                    RetriesInvoked = "";
                    HttpStatusCodes = "";

                    try
                    {
                        ApiResponse<object> S_ApiResponse = studentCohortAssociationsApi.PostStudentCohortAssociationWithHttpInfo(model);
                        StatusCode = S_ApiResponse.StatusCode;
                        // The response headers are cast to a Dictionary; if they are null, the ?.
                        // calls below are skipped and the three values stay "". If a header key is
                        // missing, TryGetValue sets the value to null.
                        apiResponseHeaders = (Dictionary<string, string>)S_ApiResponse.Headers;
                        apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out API_RunDuration);
                        apiResponseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        apiResponseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    }
                    catch (ApiException e)
                    {
                        StatusCode = e.ErrorCode;
                        StatusDescription = e.Message;
                    }


                    System.Data.DataRow r_detail = dt_detail.NewRow();
                    r_detail["ERROR_STU"] = "Cohort ID: " + cohort_id + "  Cohort Name: " + cohort_name + "  Student: " + StudentName;
                    // ERROR is written on success too, holding the status code, for example "201
                    // ".
                    r_detail["ERROR"] = StatusCode.ToString() + " " + StatusDescription;
                    r_detail["ERROR_CODE"] = StatusCode.ToString();
                    r_detail["JSON_SENT"] = model.ToJson();

                    r_detail["API_RunDuration"] = API_RunDuration;
                    r_detail["RetriesInvoked"] = RetriesInvoked;
                    r_detail["HttpStatusCodes"] = HttpStatusCodes;
                    r_detail["ZENRETIX_RunDuration"] = w.ElapsedMilliseconds.ToString();
                    // The stopwatch restarts after each row, so ZENRETIX_RunDuration is the time
                    // spent on this row since the previous one was logged.
                    w.Restart();

                    // Adds the row through the reporting helper under the
                    // studentCohortAssociations resource with action "Send".
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_detail, RalvoBexResourceTypes.api_v5_studentCohortAssociations, "Send", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Sends grades for every student enrolled in one course at one building. It delegates each
    /// student to SendGrades for school years beginning in 2025 or later, and to
    /// SendOneStudentGrades_v6 for earlier ones. The descriptor cache is loaded once and shared by
    /// reference across all those calls.
    /// </summary>
    public static void SendOneCourseGrades(MySqlConnection myConnection, string CourseNumber, string BuildingNumber, int dbBldgNum, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {

        var tn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var tn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        var tn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        var tn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        
        string SynergyClustersStaffStudents = string.Empty;
        string ssnColumnName = DalmeVia.Utilities.getStateIDColumn(ralvobex_ne.statePostalAbreviation, ref SynergyClustersStaffStudents);
        // Here the fall year comes from the first two digits: "2425" gives 2024.
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));  // the numeric year with century beginning of the school - 20YY for the beginning of a school year.

        // Loaded once so that each per-student call reuses the same descriptor table instead of
        // querying it again.
        DataTable dt_descriptors = LoadDescriptorsCache(yearXXYY, myConnection);

        // From fall 2021 the course is matched on UserCourseID; before that on CourseNum. A
        // CourseNumber that is not numeric throws here.
        string sqlWhereCourseConstraint = $" AND c.UserCourseID = {Convert.ToInt64(CourseNumber)} ";
        if (yearAsOfFall < 2021)
        {
            sqlWhereCourseConstraint = $" AND c.CourseNum = {Convert.ToInt64(CourseNumber)} ";
        }



        // Selects every student scheduled in any section of the course who is in the given
        // building, is flagged for state reporting, and is not grade 98. A student in two sections
        // of the course appears once per section.
        foreach (DataRow drGradeRow in DataAccess_thread_safe.RunSqlQuerywithDataTable(
"SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName,'')) as FullName " +
$" , {ssnColumnName} as StateId " +
" , s.StuRefNum " +


" FROM " + tn_ScheduleGrades + " sg " +
" JOIN " + tn_Students + " s ON sg.StuRefNum = s.StuRefNum " +
" JOIN " + tn_CourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
" JOIN " + tn_Courses + " c ON cs.CourseNum = c.CourseNum " +
            " " + SynergyClustersStaffStudents + " " +
 " WHERE s.BuildingNumber = " + Convert.ToInt64(BuildingNumber) +
   " AND s.IsIncludeInStateReporting = 1 " +
 sqlWhereCourseConstraint +
 " AND s.Grade!=98; "


, myConnection).Rows)
        {
            //NE.....needs student data for the course, i.e. marks, transfer marks
            if (yearAsOfFall >= 2025)
            {
                // Note the argument order: the student's StuRefNum is the last argument of
                // SendGrades, but the second for SendOneStudentGrades_v6.
                SendGrades(myConnection, drGradeRow["StateId"].ToString(), drGradeRow["FullName"].ToString(), BuildingNumber, dbBldgNum.ToString(), ref dt_descriptors, yearXXYY, clientConfigV7, ref dt_detail, CourseNumber, drGradeRow["StuRefNum"].ToString());
            }
            else
            {
                SendOneStudentGrades_v6(myConnection, drGradeRow["StateId"].ToString(), drGradeRow["StuRefNum"].ToString(), drGradeRow["FullName"].ToString(), BuildingNumber, dbBldgNum.ToString(), ref dt_descriptors, yearXXYY, clientConfigV7, ref dt_detail, CourseNumber);
            }
        }
    }

    /// <summary>
    /// Builds and posts StudentSectionAttendanceEvents for one course at one building. It first
    /// lists each student's scheduled sections together with the section term's first and last day
    /// numbers. For each section it then reads the period attendance marks in that range that map
    /// to a state-reportable category, and posts one event per mark row. Students with no state ID
    /// get an error row instead of a post.
    /// </summary>
    public static void SendOneCourseStudentSectionAttendanceEvents(MySqlConnection myConnection, ref System.Data.DataTable dt_AllDescriptors,  int bldgNum, int db_bldgNum, string course_number, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {


        Stopwatch w = Stopwatch.StartNew();

        // For "2425": fall 2024, spring 2025, schoolYear 2024. The spring year becomes the
        // section's schoolYear, while the fall year selects the course column and the descriptor
        // rows that are valid.
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));  // the numeric year with century beginning of the school - 20YY for the beginning of a school year.
        short yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));  // the numeric year with century ending of the school year - 20YY for the ending of a school year.
        int schoolYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000; // school years like 24 are in int32 as 2024

        string tn_SchoolDetail = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string tn_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tn_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tn_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        // The terms, grading-term crosswalk and descriptor tables are fixed names shared by all
        // years and buildings.
        String tn_Terms = "Static_Terms";
        string tn_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string tn_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, db_bldgNum);
        string tn_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, db_bldgNum);
        //varies over the years, for those without termcode tie in with the schedule/course section's termcode
        string tn_Sysinfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, db_bldgNum);
        string tn_PeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, db_bldgNum);
        string tn_Reasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, db_bldgNum);
        string tn_Rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, db_bldgNum);

        string tn_Static_GradingTermCrosswalk = "static_GradingTermCrosswalk";
        string tn_Static_AttendanceEventCategoryDescriptor_NE = "static_AttendanceEventCategoryDescriptor_NE";
        string SynergyClustersStaffStudents = string.Empty;
        string ssnColumnName = DalmeVia.Utilities.getStateIDColumn(ralvobex_ne.statePostalAbreviation, ref SynergyClustersStaffStudents);

        // The day-number-to-date table is used later by GetDateFromDayNumber to turn each mark's
        // DayNum into a date.
        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        string sqlWhereCourseConstraint = $" AND c.UserCourseID = {Convert.ToInt64(course_number)} ";
        if (yearAsOfFall < 2021)
        {
            sqlWhereCourseConstraint = $" AND c.CourseNum = {Convert.ToInt64(course_number)} ";
        }

        // Returns one row per student and scheduled section. SectionID pads the building to 4, the
        // course to 7 and the section to 3 digits: building 12, course 345, section 6 give
        // "00120000345006". DayNum, status, excuse and descriptor start as placeholders and are
        // filled from attendance marks. StartDayNum and EndDayNum are 0 when the term's start or
        // end date has no matching day.
        DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(
"SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
        " , s.Grade " +
        " , " + ssnColumnName + " as stateId " +
        " , CONCAT('" + schoolYear + "', LPAD(sb.BuildingNumber, 4, '0')) as CalendarID " +
        " , CONCAT(LPAD('" + bldgNum + "', 4, '0'), LPAD(c.CourseNum, 7, '0'), LPAD(cs.SectionID, 3, '0')) AS SectionID " +
        " , st.TermCodeDescShort AS TermName " +
        " , st.TermCodeDescShort " +

        " , CONCAT('Period ',cs.Period) AS periodName " +
        " , c.CourseName AS Course " +
        " , c.CourseNum " +
        " , c.UserCourseID " +
        " , c.CourseTermType " +

        " , tcc.RalvoBexTermDescriptorName " +
        " , cs.TermCode " +

        " , cs.Period " +
        " , cs.SectionID AS SectionID_short " +
        " , rm.room AS Classroom " +
        " , CONCAT(t.LastName, ', ', t.FirstName) AS teacherName " +
        " , ' ' AS DayNum " +
        " , ' ' AS status " +
        " , ' ' AS excuse " +
        " , ' ' AS descriptor " +
        " , IFNULL(d1.DayNumber,0) AS StartDayNum " +
        " , IFNULL(d2.DayNumber,0) AS EndDayNum " +

        " FROM " + tn_ScheduleGrades + " sg " +
        " JOIN " + tn_Students + " s ON sg.StuRefNum = s.StuRefNum " +
        " JOIN " + tn_CourseSections + " cs " +
        " ON cs.CourseNum = sg.Courses and cs.SectionID = sg.Sections " +

        " JOIN " + tn_Courses + " c " +
        " ON c.CourseNum = cs.CourseNum " +


        " JOIN " + tn_Teachers + " t " +
        " ON t.TeacherNumber = cs.Teacher " +

        " JOIN " + tn_Terms + " st " +
        " ON st.TermCode = cs.TermCode " +

        " JOIN " + tn_Sysinfo_TermDates + " td1 " +
        " ON td1.TermCode = cs.TermCode " +
        " JOIN " + tn_Sysinfo_TermDates + " td2 " +
        " ON td2.TermCode = cs.TermCode " +

        " LEFT JOIN " + tn_DayNames + " d1 " +
        " ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL " +
        " LEFT JOIN " + tn_DayNames + " d2 " +
        " ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +

        " JOIN " + tn_SchoolDetail + " sb on sb.BuildingNumber = s.BuildingNumber " +


        " LEFT JOIN " + tn_Rooms + " rm " +
        " ON cs.Room = rm.RoomNumber " +

        " JOIN " + tn_Static_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +

            " " + SynergyClustersStaffStudents + " " +

        " WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
        " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
        " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
        sqlWhereCourseConstraint +

        " AND s.BuildingNumber = " + bldgNum + // building number constraint.  Students/teachers can move buildings, but scheduled sections stay in place.  Critical for periods without built in days or no absences, look at specific db to get all periods
        " AND s.Grade!=98 " +
        " AND s.IsIncludeInStateReporting=1" +


        " ORDER BY s.LastName, s.FirstName;",
 myConnection);


        // Clone copies only the columns, so this table starts empty and receives one row per
        // attendance mark.
        DataTable dt_students_daynum = dt_students.Clone();

        foreach (DataRow dr_s in dt_students.Rows)
        {
            uint stuRefNum = Convert.ToUInt32(dr_s["StuRefNum"]);
            string sectionId = dr_s["SectionID"].ToString();
            // DataRow column lookup ignores case, so "period" finds the Period column.
            int period = Convert.ToInt32(dr_s["period"]);
            string condition = "Period=" + period + " AND StuRefNum=" + stuRefNum + " AND " + "SectionID=" + sectionId;
            DataRow[] this_students_period = dt_students_daynum.Select(condition);
            int StartDayNum = Convert.ToInt32(dr_s["StartDayNum"]);
            int EndDayNum = Convert.ToInt32(dr_s["EndDayNum"]);

            // Sections whose term start or end date did not resolve to a day number are skipped,
            // because they have no range to search.
            if (StartDayNum != 0 && EndDayNum != 0)
            {


                // The attendance columns are named by period: period 3 gives "Per03AttendCode" and
                // "Per03Reason".
                string PerAttendCode = "Per0" + period + "AttendCode";
                string PerReason = "Per0" + period + "Reason";

                // Codes map as follows: 1 gives A/E, 2 gives A/U, 3 gives T/E and 4 gives T/U
                // (status/excuse). Only codes 1 to 4 within the term's day range are kept. Because
                // of the WHERE test on aecd, a mark counts only if its reason's descriptor is
                // reportable for the fall year. GROUP BY returns one row per distinct code and
                // reason pair, with a DayNum from one of that group's rows.
                DataTable dt_marks = DataAccess_thread_safe.RunSqlQuerywithDataTable(
 "SELECT " +
" (CASE WHEN " + PerAttendCode + " IN(1, 2) THEN 'A' ELSE 'T' END) AS status " +
" , (CASE WHEN " + PerAttendCode + " IN(1, 3) THEN 'E' ELSE 'U' END) AS excuse " +
" , pa.DayNum " +
" , r.Reasons AS excuseCode " +
" , r.Descriptor " +

" FROM " +
 tn_PeriodAttendance + " pa " +

 " LEFT JOIN " +
 tn_Reasons + " r " +
 " ON r.LineNumber=pa." + PerReason +

 " LEFT JOIN " + tn_Static_AttendanceEventCategoryDescriptor_NE + " aecd " +
 "  ON aecd.Code = r.Descriptor " +
 "  AND (aecd.StartYearAsOfFall IS NULL OR aecd.StartYearAsOfFall <= " + yearAsOfFall + ") " +
 "  AND (aecd.EndYearAsOfFall IS NULL OR aecd.EndYearAsOfFall >= " + yearAsOfFall + ") " +

" WHERE pa.StuRefNum=" + stuRefNum + " AND pa.DayNum" +
" BETWEEN " + StartDayNum + " AND " + EndDayNum +
" AND " + PerAttendCode + " IN (1,2,3,4) " +
" AND aecd.IsStateReportableAbsence = 1" +

" GROUP BY pa." + PerAttendCode + ", pa." + PerReason + ";"

, myConnection);

                for (int iRow = 0; iRow < dt_marks.Rows.Count; iRow++)
                {

                    // Finds the first row in dt_students for this student and section, overwrites
                    // its placeholder columns with this mark, and then ImportRow copies it. Each
                    // mark therefore becomes its own row in dt_students_daynum while the source
                    // row is reused.
                    DataRow[] dr_match = dt_students.Select("StuRefNum=" + stuRefNum + " AND " +
                        "SectionID='" + sectionId + "'");

                    if (dr_match.Length > 0)
                    { //update data by copying values
                        dr_match[0]["status"] = dt_marks.Rows[iRow]["status"].ToString();
                        dr_match[0]["DayNum"] = dt_marks.Rows[iRow]["DayNum"].ToString();
                        dr_match[0]["excuse"] = dt_marks.Rows[iRow]["excuse"].ToString();
                        dr_match[0]["descriptor"] = dt_marks.Rows[iRow]["Descriptor"].ToString();

                        dt_students_daynum.ImportRow(dr_match[0]);
                    }
                }
            }
        }

        // If no marks were found, no API client is created and nothing is logged.
        if (dt_students_daynum.Rows.Count > 0)
        {
            MelbeLix.Sdk.Api.Resources.StudentSectionAttendanceEventsApi studentSectionAttendanceEventsApi = new MelbeLix.Sdk.Api.Resources.StudentSectionAttendanceEventsApi(clientConfigV7);

            Dictionary<string, string> apiResponseHeaders = new Dictionary<string, string>();
            string API_RunDuration = "";
            string RetriesInvoked = "";
            string HttpStatusCodes = "";

            for (int iStudent = 0; iStudent < dt_students_daynum.Rows.Count; iStudent++)
            {
                string StudentName = dt_students_daynum.Rows[iStudent]["StudentName"].ToString();
                string StudentIdentifier = dt_students_daynum.Rows[iStudent]["StateId"].ToString();
                // An empty state ID is logged as "No State ID" under the same resource and action,
                // without any API call.
                if (StudentIdentifier != "")
                {
                    RalvoBexStudentReference student = new RalvoBexStudentReference(studentUniqueId: StudentIdentifier);

                    // The school ID is looked up again for every event row, although bldgNum does
                    // not change inside the loop.
                    int school_id = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
                    string section_alt = dt_students_daynum.Rows[iStudent]["SectionID_short"].ToString(); //section identifier
                    string periodNum = dt_students_daynum.Rows[iStudent]["Period"].ToString();
                    string CourseNum = "";
                    // Uses the same year split as the course filter in the query, so the course
                    // code sent matches the column the section was found by.
                    if (yearAsOfFall < 2021)
                    {
                        CourseNum = dt_students_daynum.Rows[iStudent]["CourseNum"].ToString();
                    }
                    else
                    {
                        CourseNum = dt_students_daynum.Rows[iStudent]["UserCourseID"].ToString();
                    }

                    string studentSecAttEvent_termName = dt_students_daynum.Rows[iStudent]["RalvoBexTermDescriptorName"].ToString(); // validated term names
                    string section_alt_attendance = dt_students_daynum.Rows[iStudent]["TermCodeDescShort"].ToString();

                    // CourseNum "345", section "6" and term short name "S1" give "C00345_S006_S1".
                    string sectionIdentifier = "C" + CourseNum.PadLeft(5, '0') + "_S" + section_alt.PadLeft(3, '0') + "_" + section_alt_attendance;

                    RalvoBexSectionReference section = new RalvoBexSectionReference(localCourseCode: CourseNum, schoolId: school_id, schoolYear: yearAsOfSpring, sectionIdentifier: sectionIdentifier, sessionName: studentSecAttEvent_termName);

                    // Converts the mark's day number to a date string through dt_days;
                    // DateTime.Parse below throws if that string cannot be parsed.
                    string attendanceDate = ralvobex_zenretix.GetDateFromDayNumber(dt_students_daynum.Rows[iStudent]["DayNum"].ToString(), ref dt_days);
                    string status = dt_students_daynum.Rows[iStudent]["status"].ToString();
                    string excuse = dt_students_daynum.Rows[iStudent]["excuse"].ToString();
                    string descriptor = dt_students_daynum.Rows[iStudent]["descriptor"].ToString();


                    // The category descriptor is resolved from the reason's Descriptor code
                    // through the shared descriptor table, with dt_detail also passed by ref.
                    RalvoBexStudentSectionAttendanceEvent model = new RalvoBexStudentSectionAttendanceEvent(
                      Guid.Empty.ToString(),
                      attendanceEventCategoryDescriptor: ralvobex_zenretix.GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", descriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                      eventDate: DateTime.Parse(attendanceDate),

                      educationalEnvironmentDescriptor: null, //not filled anywhere else
                      studentReference: student, //required
                      sectionReference: section); //required


                    int StatusCode = 0;
                    string StatusDescription = "";
                    apiResponseHeaders.Clear();
                    API_RunDuration = "";
                    RetriesInvoked = "";
                    HttpStatusCodes = "";

                    try
                    {
                        ApiResponse<object> SSAE_ApiResponse = studentSectionAttendanceEventsApi.PostStudentSectionAttendanceEventWithHttpInfo(model);
                        StatusCode = SSAE_ApiResponse.StatusCode;
                        apiResponseHeaders = (Dictionary<string, string>)SSAE_ApiResponse.Headers;
                        apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out API_RunDuration);
                        apiResponseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        apiResponseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    }
                    catch (ApiException e)
                    {
                        StatusCode = e.ErrorCode;
                        StatusDescription = e.Message;
                    }



                    System.Data.DataRow r_detail = dt_detail.NewRow();
                    // Status and excuse are joined into the logged summary, for example "AE" for
                    // an excused absence.
                    r_detail["ERROR_STU"] = "Student: " + StudentName + "  Date: " + attendanceDate + "  Period: " + periodNum + "  School: " + school_id + "  Status: " + status + excuse;
                    r_detail["ERROR"] = StatusCode.ToString() + " " + StatusDescription;
                    r_detail["ERROR_CODE"] = StatusCode.ToString();
                    r_detail["JSON_SENT"] = model.ToJson();
                    r_detail["API_RunDuration"] = API_RunDuration;
                    r_detail["RetriesInvoked"] = RetriesInvoked;
                    r_detail["HttpStatusCodes"] = HttpStatusCodes;
                    r_detail["ZENRETIX_RunDuration"] = w.ElapsedMilliseconds.ToString();
                    w.Restart();

                    // Logged under the studentSectionAttendanceEvents resource with action "post".
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_detail, RalvoBexResourceTypes.api_v5_studentSectionAttendanceEvents, "post", ref dt_detail);
                }
                else
                {
                    System.Data.DataRow r_detail = dt_detail.NewRow();
                    r_detail["ERROR_STU"] = "Student: " + StudentName;
                    r_detail["ERROR"] = "No State ID";
                    r_detail["ZENRETIX_RunDuration"] = w.ElapsedMilliseconds.ToString();
                    w.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_detail, RalvoBexResourceTypes.api_v5_studentSectionAttendanceEvents, "post", ref dt_detail);
                }
            }
        }
    }

    /// <summary>
    /// Posts a single DisciplineIncident identified by incident_id at one school, carrying the
    /// homicide and shooting flags in the NE extension. It makes one call and logs one row. An
    /// empty incident_id logs an error row instead.
    /// </summary>
    public static void SendOneDisciplineIncident(string incident_id, int incident_location_school_id, string incident_date, bool homicide_indicator, bool shooting_indicator, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {

        Stopwatch w = Stopwatch.StartNew();

        // Unlike the cohort method, this error row goes through the reporting helper, so it is
        // counted under the disciplineIncidents resource.
        if (incident_id == "")
        {
            System.Data.DataRow r_detail = dt_detail.NewRow();
            r_detail["ERROR"] = "No Incident ID specified";
            r_detail["ZENRETIX_RunDuration"] = w.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_detail, RalvoBexResourceTypes.api_v5_disciplineIncidents, "Post", ref dt_detail);
        }
        else
        {

            MelbeLix.Sdk.Api.Resources.DisciplineIncidentsApi disciplineIncidentsApi = new MelbeLix.Sdk.Api.Resources.DisciplineIncidentsApi(clientConfigV7);

            Dictionary<string, string> apiResponseHeaders = new Dictionary<string, string>();
            string API_RunDuration = "";
            string RetriesInvoked = "";
            string HttpStatusCodes = "";


            RalvoBexSchoolReference school = new RalvoBexSchoolReference(schoolId: incident_location_school_id);

            // Starts the extensions object empty and then sets its Ne member, so only the two
            // indicator flags are sent as extension data.
            DisciplineIncidentExtensions disciplineIncidentExtensions = new DisciplineIncidentExtensions(null);
            NeDisciplineIncidentExtension neDisciplineIncidentExtension = new NeDisciplineIncidentExtension(homicide_indicator, shooting_indicator);
            disciplineIncidentExtensions.Ne = neDisciplineIncidentExtension;

            // The arguments are positional: the id, the incident identifier, the school reference,
            // then the incident date and the extensions in the slots shown. A date string that
            // DateTime.Parse cannot read throws before any call is made.
            RalvoBexDisciplineIncident model = new RalvoBexDisciplineIncident(
            Guid.Empty.ToString(),
            incident_id,
            school,
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            DateTime.Parse(incident_date), //required
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            null, //not using
            disciplineIncidentExtensions
            );

            int StatusCode = 0;
            string StatusDescription = "";
            apiResponseHeaders.Clear();
            API_RunDuration = "";
            RetriesInvoked = "";
            HttpStatusCodes = "";

            try
            {
                ApiResponse<object> S_ApiResponse = disciplineIncidentsApi.PostDisciplineIncidentWithHttpInfo(model);
                StatusCode = S_ApiResponse.StatusCode;
                apiResponseHeaders = (Dictionary<string, string>)S_ApiResponse.Headers;
                apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out API_RunDuration);
                apiResponseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                apiResponseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
            }
            catch (ApiException e)
            {
                StatusCode = e.ErrorCode;
                StatusDescription = e.Message;
            }



            System.Data.DataRow r_detail = dt_detail.NewRow();
            r_detail["ERROR_STU"] = "Incident ID: " + incident_id + "  Date: " + incident_date;
            r_detail["ERROR"] = StatusCode.ToString() + " " + StatusDescription;
            r_detail["ERROR_CODE"] = StatusCode.ToString();
            r_detail["JSON_SENT"] = model.ToJson();
            r_detail["API_RunDuration"] = API_RunDuration;
            r_detail["RetriesInvoked"] = RetriesInvoked;
            r_detail["HttpStatusCodes"] = HttpStatusCodes;
            // The stopwatch is not restarted here because the method logs only one timed row.
            r_detail["ZENRETIX_RunDuration"] = w.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(r_detail, RalvoBexResourceTypes.api_v5_disciplineIncidents, "Post", ref dt_detail);
        }
    }

    /// <summary>
    /// Loads the modality-of-learning definition for one program number and fall year, then passes
    /// its row to the overload that builds and sends the program. An empty program number logs an
    /// error row with no run duration and sends nothing.
    /// </summary>
    public static void SendOneProgram_ModalityOfLearning(MySqlConnection myConnection, string program_number, ref System.Data.DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {

        if (program_number == "")
        {
            System.Data.DataRow r_detail = dt_detail.NewRow();
            r_detail["ERROR"] = "No program specified";
            dt_detail.Rows.Add(r_detail);
        }
        else
        {



            // The fall year as text: "2425" gives "2024", which is compared to the YearAsOfFall
            // column.
            string YearAsOfFall = "20" + yearXXYY.Substring(0, 2);

            String tableName = "ralvobex_modality_of_learning_program_defs";

            // A program_number that is not numeric throws in Convert.ToInt64 before the query
            // runs.
            DataTable dt_result = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT " +
    " program_number " +
    " , program_name " +

    " , modality_type " +
        " , modality_time " +
        " , modality_time_type " +

    " , UpdateUsername " +
    " , UpdateDate " +
    " FROM " + tableName +
" WHERE program_number = " + Convert.ToInt64(program_number) +
" AND 	YearAsOfFall = " + YearAsOfFall + "; ", myConnection);

            // Requires at least one matching row, because Rows[0] throws on an empty result. If
            // there are several matches, only the first is sent.
            ralvobex_ne.SendOneProgram_ModalityOfLearning(myConnection, ref dt_AllDescriptors, dt_result.Rows[0], yearXXYY, clientConfigV7, ref dt_detail);
        }
    }
}
