/*
 * Reads one local course's scheduling data for a building and school year from MySQL and posts it
 * to a state reporting API through the SDK, writing an outcome row into the shared dt_detail
 * table. SendOneCourseCourse loads the course row and the building's early-education curriculum,
 * assessment, program and standards tables, then hands the first course row to SendOneCourse_LEA
 * and SendOneCourse_College. SendOneCourseCourseCourseAssociations runs a narrower course query
 * and passes the result to SendOneCourseCourseAssociation. That method posts course-to-course
 * associations: local to state course, local to college course, or college to state course. Every
 * method reads yearXXYY as two two-digit years, for example "2324" as 2023 and 2024.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Telerik.Web.UI;
using System.Data.SqlClient;
using MySql.Data;
using MySql.Data.MySqlClient;
using ZENRETIXSharedCode_thread_safe;
using IxteZa;
using System.Security.Cryptography;
using DormeRel.Sdk;
using DormeRel.Sdk.Client;
using RestSharp;
using ZENRETIXSecuredActions_thread_safe;
using SolviVex;
using ZENRETIXHttp_thread_safe;
using GalmeNia;
using ZENRETIXMessageBox_thread_safe;
using ZENRETIXNotifications_thread_safe;
using DormeRel.Sdk.Apis.Studentassessment;
using DormeRel.Sdk.Apis.Stateprofile;
using DormeRel.Sdk.Apis.Educationorganization;
using DormeRel.Sdk.Apis.Student;
using DormeRel.Sdk.Apis;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;
using System.Runtime.CompilerServices;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Entry point for sending one course. local_course_code is matched against UserCourseID from
    /// 2021 on and against CourseNum before that. bldgNum is compared as text against student rows.
    /// dbBldgNum picks the per-building tables and filters the early-education tables. Results are
    /// reported only through dt_detail.
    /// </summary>
    public static void SendOneCourseCourse(MySqlConnection myConnection, string local_course_code, string bldgNum, int dbBldgNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Builds the fall year by putting "20" before the first two characters, so "2324" gives
        // 2023. The next line uses characters three and four for the spring year, 2024. Substring
        // throws if yearXXYY is shorter than four characters.
        Int16 this_school_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 this_school_year_after = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The school id feeds the LEA and College sends. Both ids come from helpers keyed on the
        // same year string, so they match the tables named below.
        int schoolid = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference mnschoolreference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexSchoolReference(schoolid);

        // Students and ScheduleGrades are split only by year. Courses and CourseSections are split
        // by year and by the numeric building number.
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string table_scheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string table_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string table_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);

        string terms_crosswalk_table_name = "static_GradingTermCrosswalk";
        string course_levels_codes_table_name = "static_CourseLevelCodes_MN";
        string static_post_secondary_institutions_table_name = "static_RalvoBex_PostSecondaryInstitutions";
        string static_earlyeducationlocation_mn_table_name = "static_earlyeducationlocation_mn";
        string static_StandardAddressedCodes_MN = "static_StandardAddressedCodes_MN";
        // From 2021 on, courses are matched by UserCourseID. A null code becomes an empty string
        // and is escaped before it is put between quotes in the SQL.
        string condition = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(local_course_code ?? "") + "'";
        // Before the 2021 fall year, the match switches to CourseNum. This makes local_course_code
        // mean a different column depending on the year.
        if (this_school_year < 2021)
        {
            condition = " AND c.CourseNum = '" + MySqlHelper.EscapeString(local_course_code ?? "") + "'";
        }
        // Joins schedule grades to students, sections, courses and the term crosswalk, so a course
        // is returned only if some eligible student is scheduled in a section. The left joins keep
        // the course even when no college, level, early-education location or standard matches;
        // those columns then come back null. A SequenceLimit of 0 is reported as 1. Filters keep
        // students in the building with both inclusion flags set, sections with a teacher, a
        // period other than 255 and a term code from 1 to 17. Because TermCode is selected, a
        // course taught in two terms gives two distinct rows.
        DataTable dt_course = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.Weight , c.ScedCode AS StateCourseCode , c.RecordType , c.CollegeCode , psi.InstitutionID AS CollegeEdOrgID , c.CollegeCourseCode , c.LongCourseName AS CollegeCourseTitle , c.CourseLevel , cl.CourseLevelShortDescription , c.CourseComment , sa.StandardAddressedDescription , c.SequenceNumber , (CASE WHEN c.SequenceLimit=0 THEN 1 ELSE c.SequenceLimit END) AS SequenceLimit , c.IsGradRequirement , c.IsEndOfCourse , eel.LocationDescriptor , c.IsEarlyEducationAbeIndicator , c.IsEarlyEducationFederalProgram , c.IsEarlyEducationStateProgram , cs.TermCode , tcc.RalvoBexTermDescriptor_MN FROM " + table_scheduleGrades + " sg " +
            " JOIN " + table_students + " s ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + table_course_sections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            " JOIN " + table_courses + " c ON cs.CourseNum = c.CourseNum " +
            " JOIN " + terms_crosswalk_table_name + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
            " LEFT JOIN " + static_post_secondary_institutions_table_name + " psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID " +
            " AND psi.YearAsOfSpring = " + this_school_year_after + " " +
            " LEFT JOIN " + course_levels_codes_table_name + " cl ON cl.CodeNumber = c.CourseLevel " +
            " LEFT JOIN " + static_earlyeducationlocation_mn_table_name + " eel ON eel.LocationCode = c.EarlyEducationLocation " +
            " LEFT JOIN " + static_StandardAddressedCodes_MN + " sa ON sa.CodeNumber = c.StandardAddressed " +
            " WHERE s.BuildingNumber = '" + MySqlHelper.EscapeString(bldgNum) + "' " +
            " AND s.IsIncludeInStateReporting = 1 " +
            " AND s.IsIncludeInMccc = 1 " +
            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
            " AND cs.Teacher!=0 " + condition + " " + " ORDER BY cs.Teacher,c.CourseNum;", myConnection);

        // Source tables for the course's early-education curriculum, assessment and program links.
        // The static_ names below are the lookup tables that give each code a name or descriptor.
        string ralvobexTableName100803 = "CourseEarlyEducationCurriculum_MN";
        string ralvobexTableName100804 = "CourseEarlyEducationAssessment_MN";
        string ralvobexTableName100805 = "CourseEarlyEducationPrograms_MN";
        string staticearlyeducationprogramtype_mn = "static_earlyeducationprogramtype_mn";
        string staticearlyeducationimplementationstatus_mn = "static_earlyeducationimplementationstatus_mn";
        string staticearlyeducationcurriculum_mn = "static_earlyeducationcurriculum_mn";
        string staticearlyeducationassessment_mn = "static_earlyeducationassessment_mn";

        // Loads every curriculum link for this fall year and building, not only for this course. A
        // curriculum name is joined only if its fall-year window covers this_school_year. An
        // implementation status is joined only if its spring-year window covers
        // this_school_year_after. A NULL bound leaves that end of the window open. Because these
        // are left joins, a link with no valid lookup still appears with null names.
        DataTable dt_courseeedcurriculum_mn = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT eec.YearAsOfFall, " +
            " eec.BuildingNumber, " +
            " eec.CourseNum, " +
            " eec.CurriculumCode, " +
            " eec.ImplementationCode, " +
            " seec.CurriculumName, " +
            " eeis.StatusDescriptor " +
            " FROM " + ralvobexTableName100803 + " eec " +
            " LEFT JOIN " + staticearlyeducationcurriculum_mn + " seec " +
            " ON seec.CurriculumCode = eec.CurriculumCode " +
            " AND (seec.StartYearAsOfFall IS NULL OR seec.StartYearAsOfFall <= " + this_school_year + ") " +
            " AND (seec.EndYearAsOfFall IS NULL OR seec.EndYearAsOfFall >= " + this_school_year + ") " +
            " LEFT JOIN " + staticearlyeducationimplementationstatus_mn + " eeis " +
            " ON eeis.StatusCode = eec.ImplementationCode " +
            " AND (eeis.StartYearAsOfSpring IS NULL OR eeis.StartYearAsOfSpring <= " + this_school_year_after + ") " +
            " AND (eeis.EndYearAsOfSpring IS NULL OR eeis.EndYearAsOfSpring >= " + this_school_year_after + ") " +
            " WHERE eec.YearAsOfFall = " + this_school_year + " " +
            " AND eec.BuildingNumber = " + dbBldgNum + ";", myConnection);

        // Does the same as the curriculum query, but for assessment links. It uses the assessment
        // lookup with fall-year bounds and the shared implementation-status lookup with
        // spring-year bounds.
        DataTable dt_courseeedassessment_mn = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT eea.YearAsOfFall, " +
            " eea.BuildingNumber, " +
            " eea.CourseNum, " +
            " eea.AssessmentCode, " +
            " eea.ImplementationCode, " +
            " seea.AssessmentName, " +
            " eeis.StatusDescriptor " +
            " FROM " + ralvobexTableName100804 + " eea " +
            " LEFT JOIN " + staticearlyeducationassessment_mn + " seea " +
            " ON seea.AssessmentCode = eea.AssessmentCode " +
            " AND (seea.StartYearAsOfFall IS NULL OR seea.StartYearAsOfFall <= " + this_school_year + ") " +
            " AND (seea.EndYearAsOfFall IS NULL OR seea.EndYearAsOfFall >= " + this_school_year + ") " +
            " LEFT JOIN " + staticearlyeducationimplementationstatus_mn + " eeis " +
            " ON eeis.StatusCode = eea.ImplementationCode " +
            " AND (eeis.StartYearAsOfSpring IS NULL OR eeis.StartYearAsOfSpring <= " + this_school_year_after + ") " +
            " AND (eeis.EndYearAsOfSpring IS NULL OR eeis.EndYearAsOfSpring >= " + this_school_year_after + ") " +
            " WHERE YearAsOfFall = " + this_school_year + " " +
            " AND BuildingNumber = " + dbBldgNum + ";", myConnection);

        // Unlike the two queries above, this uses an inner JOIN on the program-type lookup. A
        // program link with no program type valid for this fall year is dropped and never reaches
        // the send step.
        DataTable dt_courseeedprograms = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT eep.YearAsOfFall, " +
            " eep.BuildingNumber, " +
            " eep.CourseNum, " +
            " eep.ProgramCode, " +
            " eept.ProgramName_RalvoBex, " +
            " eept.ProgramTypeDescriptor " +
            " FROM " + ralvobexTableName100805 + " eep " +
            " JOIN " + staticearlyeducationprogramtype_mn + " eept " +
            " ON eep.ProgramCode = eept.ProgramCode " +
            " AND (eept.StartYearAsOfFall IS NULL OR eept.StartYearAsOfFall <= " + this_school_year + ") " +
            " AND (eept.EndYearAsOfFall IS NULL OR eept.EndYearAsOfFall >= " + this_school_year + ") " +
            " WHERE YearAsOfFall = " + this_school_year + " " +
            " AND BuildingNumber = " + dbBldgNum + ";", myConnection);


        string ralvobexTableName100824 = "CourseEarlyEducationStandards_MN";
        // Early-education standards are loaded as raw rows for the building and year, with no
        // lookup joins.
        DataTable dt_courseeedstandards_mn = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * " +
                    " FROM " + ralvobexTableName100824 + " " +
                    " WHERE YearAsOfFall = " + this_school_year + " " +
                    " AND BuildingNumber = " + dbBldgNum + ";", myConnection);

        // Nothing is sent when no eligible student is scheduled in the course. Only the first row
        // goes on, even when the course has rows for several terms. courseCode is the internal
        // CourseNum, while local_course_code keeps the caller's value, which from 2021 on is the
        // UserCourseID.
        if (dt_course.Rows.Count > 0)
        {
            string courseCode = dt_course.Rows[0]["CourseNum"].ToString();
            // The LEA send gets the four building-wide early-education tables by reference. The
            // College send then gets the same course row and the same detail table.
            SendOneCourse_LEA(myConnection, local_course_code, courseCode, schoolid, leaId, yearXXYY, dt_course.Rows[0], ref dt_courseeedcurriculum_mn, ref dt_courseeedassessment_mn, ref dt_courseeedprograms, ref dt_courseeedstandards_mn, clientConfigV7, ref dt_detail);
            SendOneCourse_College(myConnection, local_course_code, courseCode, schoolid, leaId, yearXXYY, dt_course.Rows[0], clientConfigV7, ref dt_detail);
        }
    }

    /// <summary>
    /// Posts the association records for every row of dt_course that matches localCourseCode. Each
    /// post result, and each locally found data gap, becomes a row in dt_detail. school_id and
    /// lea_id form the identifiers of the local course reference.
    /// </summary>
    public static void SendOneCourseCourseAssociation(MySqlConnection myConnection, string localCourseCode, int school_id, int lea_id, string yearXXYY, ref DataTable dt_course, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // One API client, built from the caller's configuration, serves every post this method
        // makes.
        RalvoBex.MN.Sdk.Apis.Mnprofile.CourseCourseAssociationsApi emcrbcrApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.CourseCourseAssociationsApi(clientConfigV7);
        Int16 this_school_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // This is a DataTable.Select expression, not SQL. From 2021 on, the code is quoted and
        // compared as text against UserCourseID. Before 2021 it is put in unquoted, so the
        // expression parser reads it as a literal compared against CourseNum.
        string filter_condition = "UserCourseID = \'" + localCourseCode + "\'";
        if (this_school_year < 2021)
        {
            filter_condition = "CourseNum = " + localCourseCode + "";
        }
        // The course query returns one row per term, so a course taught in several terms matches
        // several rows. Each row is posted again.
        DataRow[] rows = dt_course.Select(filter_condition);
        if (rows.Length != 0)
        {
            foreach (DataRow row in rows)
            {
                string stateCourseCode = row["StateCourseCode"].ToString();
                // A row with an empty or "0" state course code is skipped completely, including
                // its college association checks.
                if (stateCourseCode != "" && stateCourseCode != "0")
                {
                    //1. State Course
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference fromCourseReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(school_id + "-" + localCourseCode, lea_id);
                    // The local course is identified as "schoolId-localCode" under the LEA. For
                    // example, school 1234 and code "MATH7" give "1234-MATH7". The state course is
                    // referenced by its state code under the fixed education organization id
                    // 999999000.
                    RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference toCourseReference = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(stateCourseCode, 999999000);
                    // The resource id is the all-zero Guid text, and the last constructor argument
                    // is left null.
                    RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation zenretix_courseCourseAssociation1 = new RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation(System.Guid.Empty.ToString(), fromCourseReference, toCourseReference, null);

                    // The status starts at 0. A normal return sets it to the HTTP status code. An
                    // ApiException is caught and turned into its error code and message, so the
                    // loop goes on. Other exception types are not caught here.
                    int status_course = 0;
                    string status_description = "";
                    try
                    {
                        status_course = (int)emcrbcrApi.PostcourseCourseAssociationWithHttpInfo(zenretix_courseCourseAssociation1).StatusCode;
                    }
                    catch (RalvoBex.MN.Sdk.Client.ApiException charge)
                    {
                        status_course = charge.ErrorCode;
                        status_description = charge.Message;
                    }
                    // Records the outcome under the Course resource type. ERROR joins the status
                    // and the message, for example "201 " after a success with no message.
                    // JSON_SENT keeps the serialized body that was posted.
                    DataRow dr_enr7 = dt_detail.NewRow();
                    dr_enr7["ERROR_STU"] = "Course: " + localCourseCode + "  State Course Code: " + stateCourseCode;
                    dr_enr7["ERROR"] = status_course.ToString() + " " + status_description;
                    dr_enr7["ERROR_CODE"] = status_course.ToString();
                    dr_enr7["JSON_SENT"] = zenretix_courseCourseAssociation1.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_enr7, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);


                    //2. College Course (Course_CourseAssociation)
                    string college_code = row["CollegeCode"].ToString();
                    string college_course_code = row["CollegeCourseCode"].ToString();
                    // In the query that feeds this method, CollegeCode is already padded with
                    // RPAD. A NULL college code stays NULL, and ToString turns it into "", which
                    // leads to the invalid-college-code branch at the end.
                    string recordType = row["RecordType"].ToString();
                    string courseLevel = row["CourseLevel"].ToString();
                    // Every row that has a state code but no college code still adds an error row
                    // of type CourseCourseAssociation, even though the state association was just
                    // posted.
                    if (college_code != "")
                    {
                        // Record type "1" with course level "4" or "5" links the local course to a
                        // college course. Any other record type except "4" posts nothing more for
                        // the row and logs no error.
                        if (recordType == "1" && (courseLevel == "5" || courseLevel == "4"))
                        {
                            // CollegeEdOrgID comes from a left join, so a missing institution
                            // gives "" and keeps the id at 0. Text that is not an integer would
                            // make Convert.ToInt32 throw.
                            string collegeEdOrgId = row["CollegeEdOrgID"].ToString();
                            int collegeEdOrg_id = 0;
                            if (collegeEdOrgId != "")
                            {
                                collegeEdOrg_id = Convert.ToInt32(collegeEdOrgId);
                            }
                            // A college association is posted only when both the institution id
                            // and the college course code are present. Otherwise one of the two
                            // branches below explains which one is missing.
                            if (collegeEdOrg_id != 0 && college_course_code != "")
                            {
                                RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference fromCourseReference1 = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(school_id + "-" + localCourseCode, lea_id);
                                // The college course is identified as "leaId-collegeCourseCode"
                                // under the institution's education organization. For example, LEA
                                // 5 and code "ENG101" give "5-ENG101" under that institution id.
                                RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference toCourseReference1 = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(lea_id + "-" + college_course_code, collegeEdOrg_id);
                                RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation zenretix_courseCourseAssociation = new RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation(System.Guid.Empty.ToString(), fromCourseReference1, toCourseReference1, null);

                                status_course = 0;
                                status_description = "";
                                try
                                {
                                    status_course = (int)emcrbcrApi.PostcourseCourseAssociationWithHttpInfo(zenretix_courseCourseAssociation).StatusCode;
                                }
                                catch (RalvoBex.MN.Sdk.Client.ApiException charge)
                                {
                                    status_course = charge.ErrorCode;
                                    status_description = charge.Message;
                                }
                                // A successful or failed college post is logged under the Course
                                // resource type. The validation rows below use
                                // CourseCourseAssociation instead.
                                DataRow dr_fiets = dt_detail.NewRow();
                                dr_fiets["ERROR_STU"] = "Course: " + localCourseCode + "  State Course Code: " + stateCourseCode;
                                dr_fiets["ERROR"] = status_course.ToString() + " " + status_description;
                                dr_fiets["ERROR_CODE"] = status_course.ToString();
                                dr_fiets["JSON_SENT"] = zenretix_courseCourseAssociation.ToJson();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);
                            }
                            else if (collegeEdOrg_id == 0)
                            {
                                DataRow dr_fiets = dt_detail.NewRow();
                                dr_fiets["ERROR"] = "Course: " + localCourseCode + "  School: " + school_id + " - has invalid college ed org id: " + school_id + "";
                                dr_fiets["ERROR_STU"] = "SendOneCourseCourseAssociations";
                                dr_fiets["ERROR_CODE"] = "000";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.CourseCourseAssociation, "post", ref dt_detail);
                            }
                            else if (college_course_code == "")
                            {
                                DataRow dr_fiets = dt_detail.NewRow();
                                dr_fiets["ERROR"] = "Course: " + localCourseCode + "  School: " + school_id + " - has college code but no college course code: " + school_id + "";
                                dr_fiets["ERROR_STU"] = "SendOneCourseCourseAssociations";
                                dr_fiets["ERROR_CODE"] = "000";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.CourseCourseAssociation, "post", ref dt_detail);
                            }
                        }
                        else if (recordType == "4")
                        {
                            string collegeEdOrgId = row["CollegeEdOrgID"].ToString();
                            int collegeEdOrg_id = 0;
                            if (collegeEdOrgId != "")
                            {
                                collegeEdOrg_id = Convert.ToInt32(collegeEdOrgId);
                            }
                            // Uses the same checks as the record type "1" branch. A post needs
                            // both a non-zero institution id and a college course code.
                            if (collegeEdOrg_id != 0 && college_course_code != "")
                            {
                                RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference fromCourseReference1 = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(lea_id + "-" + college_course_code, collegeEdOrg_id);
                                RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference toCourseReference1 = new RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseReference(stateCourseCode, 999999000);
                                RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation zenretix_courseCourseAssociation = new RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation(System.Guid.Empty.ToString(), fromCourseReference1, toCourseReference1, null);

                                status_course = 0;
                                status_description = "";
                                try
                                {
                                    status_course = (int)emcrbcrApi.PostcourseCourseAssociationWithHttpInfo(zenretix_courseCourseAssociation).StatusCode;
                                }
                                catch (RalvoBex.MN.Sdk.Client.ApiException charge)
                                {
                                    status_course = charge.ErrorCode;
                                    status_description = charge.Message;
                                }
                                // Logs the college-to-state post outcome under the Course resource
                                // type, built the same way as the other post rows.
                                DataRow dr_fiets = dt_detail.NewRow();
                                dr_fiets["ERROR_STU"] = "Course: " + localCourseCode + "  State Course Code: " + stateCourseCode;
                                dr_fiets["ERROR"] = status_course.ToString() + " " + status_description;
                                dr_fiets["ERROR_CODE"] = status_course.ToString();
                                dr_fiets["JSON_SENT"] = zenretix_courseCourseAssociation.ToJson();
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.Course, "post", ref dt_detail);
                            }
                            else if (collegeEdOrg_id == 0)
                            {
                                DataRow dr_fiets = dt_detail.NewRow();
                                dr_fiets["ERROR"] = "Course: " + localCourseCode + "  School: " + school_id + " - has invalid college ed org id: " + school_id + "";
                                dr_fiets["ERROR_STU"] = "SendOneCourseCourseAssociations";
                                dr_fiets["ERROR_CODE"] = "000";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.CourseCourseAssociation, "post", ref dt_detail);
                            }
                            else if (college_course_code == "")
                            {
                                DataRow dr_fiets = dt_detail.NewRow();
                                dr_fiets["ERROR"] = "Course: " + localCourseCode + "  School: " + school_id + " - has college code but no college course code: " + school_id + "";
                                dr_fiets["ERROR_STU"] = "SendOneCourseCourseAssociations";
                                dr_fiets["ERROR_CODE"] = "000";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.CourseCourseAssociation, "post", ref dt_detail);
                            }
                        }
                    }
                    else
                    {
                        // Reached when the college code is empty. The record type is not checked
                        // here, so every course with a state code but no college code lands in
                        // this branch.
                        DataRow dr_fiets = dt_detail.NewRow();
                        dr_fiets["ERROR"] = "Course: " + localCourseCode + "  School: " + school_id + " - has invalid college code: " + school_id + "";
                        dr_fiets["ERROR_STU"] = "SendOneCourseCourseAssociations";
                        dr_fiets["ERROR_CODE"] = "000";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_fiets, Reporting.RalvoBexResourceTypes.CourseCourseAssociation, "post", ref dt_detail);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Loads the association-specific course rows for one course and posts its course-to-course
    /// associations. It takes the same parameters as SendOneCourseCourse and resolves the LEA and
    /// school ids itself.
    /// </summary>
    public static void SendOneCourseCourseCourseAssociations(MySqlConnection myConnection, string local_course_code, string bldgNum, int dbBldgNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Parses the year the same way as above: "2324" gives 2023 for the
        // CourseNum-or-UserCourseID switch and 2024 for the institution join.
        Int16 this_school_year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 this_school_year_after = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string table_scheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string table_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string table_course_sections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);

        string terms_crosswalk_table_name = "static_GradingTermCrosswalk";
        string static_post_secondary_institutions_table_name = "static_RalvoBex_PostSecondaryInstitutions";

        // Uses the same key switch as SendOneCourseCourse. CourseNum is used before the 2021 fall
        // year and UserCourseID after, and the escaped value is compared as text in SQL.
        string condition = "";
        if (this_school_year < 2021)
        {
            condition = " AND c.CourseNum = '" + MySqlHelper.EscapeString(local_course_code ?? "") + "'";
        }
        else
        {
            condition = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(local_course_code ?? "") + "'";
        }
        // Uses the same joins and filters as the course query in SendOneCourseCourse, minus the
        // level, location and standard lookups. CollegeCode is returned already padded on the
        // right to eight characters with '0', so "1234" becomes "12340000". RPAD also cuts longer
        // codes down to eight characters. The institution is matched on that padded value for the
        // spring year.
        DataTable dt_course = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.CourseNum , " +
            " c.UserCourseID , " +
            " c.CourseName , " +
            " c.ScedCode AS StateCourseCode , " +
            " c.RecordType , " +
            " RPAD(c.CollegeCode, 8, '0') AS CollegeCode , " +
            " psi.InstitutionID AS CollegeEdOrgID , " +
            " c.CollegeCourseCode , " +
            " c.CourseLevel , " +
            " c.CourseComment , " +
            " c.StandardAddressed , " +
            " c.SequenceNumber , " +
            " (CASE WHEN c.SequenceLimit=0 THEN 1 ELSE c.SequenceLimit END) AS SequenceLimit , " +
            " c.IsGradRequirement , " +
            " c.IsEndOfCourse , " +
            " c.IsEarlyEducationAbeIndicator , " +
            " c.IsEarlyEducationFederalProgram , " +
            " c.IsEarlyEducationStateProgram , " +
            " cs.TermCode , " +
            " tcc.RalvoBexTermDescriptor_MN " +
            " FROM " + table_scheduleGrades + " sg " +
            " JOIN " + table_students + " s ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + table_course_sections + " cs ON sg.Courses = cs.CourseNum " +
            " AND sg.Sections = cs.SectionID " +
            " JOIN " + table_courses + " c ON cs.CourseNum = c.CourseNum " +
            " JOIN " + terms_crosswalk_table_name + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
            " LEFT JOIN " + static_post_secondary_institutions_table_name + " psi ON RPAD(c.CollegeCode, 8, '0') = psi.OpeID " +
            " AND psi.YearAsOfSpring = " + this_school_year_after + " " +
            " WHERE s.BuildingNumber = '" + MySqlHelper.EscapeString(bldgNum) + "' " +
            " AND s.IsIncludeInStateReporting = 1 " +
            " AND s.IsIncludeInMccc = 1 " +
            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
            " AND cs.Teacher!=0 " + condition + " " + " ORDER BY cs.Teacher,c.CourseNum;", myConnection);
        // The association sender is called only when the course has eligible scheduled students.
        // It gets the whole result table by reference and filters it again by the local code.
        if (dt_course.Rows.Count > 0)
        {
            SendOneCourseCourseAssociation(myConnection, local_course_code, schoolId, leaId, yearXXYY, ref dt_course, clientConfigV7, ref dt_detail);
        }
    }
}
