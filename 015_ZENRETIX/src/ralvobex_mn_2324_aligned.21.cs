/*
 * Builds staff-to-section associations from year- and building-specific MySQL tables and posts
 * each one through the StaffSectionAssociationsApi, either for one course section or for every
 * section of one course. Both paths first look up grading schemes flagged as inverted and turn
 * each into a block of synthetic term codes. Those codes become UNION branches appended to a base
 * query that covers only non-inverted schemes. Result rows lacking a primary teacher of record, a
 * teacher file folder number or a room become error rows in dt_detail rather than posts, and every
 * post result is logged there too. NumericSqlLiteral reduces caller-supplied course and section
 * values to bare numeric literals before they are spliced into SQL.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using System.Web.UI;
using System.IO;
using System.Data;
using Newtonsoft.Json;

using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Messages;
using RalvoBex.MN.Sdk.Models.Resources;

using System.Security.Cryptography;



using System.Xml.XPath;
using MySql.Data.MySqlClient;
using SolviVex;
using GalmeNia;



using PushSharp.Apple;
using PushSharp.Core;
using PushSharp.Google;

using DormeRel.Sdk;
using RalvoBex.MN.Sdk;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Handles a single course section. course_num and section_id go through NumericSqlLiteral for
    /// the SQL filters, but section_id is also used as passed in the section name. dt_detail
    /// receives one report row per failed check and one per POST attempt, and is passed by
    /// reference down to the reporting helper.
    /// </summary>
    public static void SendOneCourseSectionStaffSectionAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum
        , string course_num, string section_id
        , string yearXXYY
        , Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Splits the four-character year code into two school years. For "2324", Substring(0,2)
        // gives "23" and so 2023, and Substring(2,2) gives "24" and so 2024. A code shorter than
        // four characters throws ArgumentOutOfRangeException, and non-digits make Convert.ToInt16
        // throw FormatException.
        Int16 DbSchoolYear_1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 4 - 2));
        Int16 DbSchoolYear_2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 4 - 2));

        // The school id prefixes the local course code and is the SchoolId on every section
        // reference built below.
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        RalvoBexSchoolReference schoolReference = new RalvoBexSchoolReference(schoolId);

        // Any input that is not a plain signed integer or decimal becomes NULL. A SQL comparison
        // "= NULL" is never true, so such input yields no rows and no posts.
        string courseNumSql = NumericSqlLiteral(course_num);
        string sectionIdSql = NumericSqlLiteral(section_id);

        // v7
        string tableNameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Student, schedule-grade and teacher tables are chosen by year only, while courses,
        // sections and rooms are chosen by year and dbBldgNum. dbBldgNum must therefore name the
        // building those tables belong to.
        string tableNameScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tableNameCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tableNameCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string tableNameTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string tableNameRooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        // v7 hardcoded table just below
        string tableNameTermCodeCrosswalk = "static_GradingTermCrosswalk";
        // Both variables name the same table, which the queries join twice under aliases tc and
        // st, each on its own condition.
        string tableNameTermCodes = "Static_Terms";
        string tableTermCodes = "Static_Terms";
        string tableGradingSchemesDetail = "static_GradingSchemesDetail";
        // hardcoded table below
        string tableGradingSchemes = "static_gradingschemes";

        // Fetches the grading scheme and term code pairs for this course section whose scheme
        // detail has IsInvertedScheme = 1. The loop below reads only GradingSchemeID and TermCode
        // from each row. If nothing comes back, the final query is the base query alone.
        DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + tableNameCourses + " c "
           + " JOIN " + tableGradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID"
           + " JOIN " + tableNameCourseSections + " cs ON cs.CourseNum = c.CourseNum"
           + " JOIN " + tableGradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType "
           + " WHERE  c.CourseNum = " + courseNumSql + " AND cs.SectionID = " + sectionIdSql + " AND sgsd.IsInvertedScheme = 1 ;"
           , myConnection);
        // Base query: distinct section, teacher and term rows for students of this building who
        // are included in state reporting. Sections must have a term code of 1–17, a period other
        // than 255, a non-blank SCED code and a nonzero teacher. The final WHERE keeps only
        // non-inverted schemes, so inverted-scheme sections appear only through the UNION
        // branches.
        string course_sql = "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RecordType ";
        course_sql = course_sql + ", cs.SectionID , cs.TermCode , st.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_MN, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
           + ", cs.IsTeacherOfRecord_Primary , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.LastName , tch.FirstName , rm.room AS Classroom , sgsd.IsInvertedScheme";
        // Rooms and teachers are LEFT JOINs, so a missing room or teacher leaves NULL columns that
        // ToString turns into empty strings, caught by the checks below. The crosswalk and
        // Static_Terms joins are inner, so a term code absent from either drops the row.
        course_sql = course_sql + " FROM " + tableNameScheduleGrades + " sg "
           + " JOIN " + tableNameStudents + " s ON s.StuRefNum = sg.StuRefNum "
           + " JOIN " + tableNameCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
           + " JOIN " + tableNameCourses + " c ON cs.CourseNum = c.CourseNum "
           + " LEFT JOIN " + tableNameRooms + " rm ON cs.Room = rm.RoomNumber "
           + " LEFT JOIN " + tableNameTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
           + " LEFT JOIN " + tableNameTermCodes + " tc ON tc.TermCode = cs.TermCode "
           + " JOIN " + tableNameTermCodeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode"
           + " JOIN " + tableTermCodes + " st ON st.TermCode = cs.TermCode"
           + " LEFT JOIN " + tableGradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID";
        course_sql = course_sql + " WHERE s.BuildingNumber = " + bldgNum.ToString()
           + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
           + " AND s.IsIncludeInStateReporting = 1 "
           + " AND s.IsIncludeInMccc = 1 "
           + " AND c.CourseNum = " + courseNumSql + " AND cs.SectionID = " + sectionIdSql
           + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
           + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)"
           + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
           + " AND cs.Teacher!=0 "
           + " AND s.DbBuildingNumber = " + dbBldgNum.ToString()
           + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";


        // Stays empty when dt1 has no rows or every scheme falls to the default case.
        string union = "";
        foreach (DataRow row in dt1.Rows)
        {
            int lines = 0;
            int termCode = 0;

            // The scheme id selects the mapping below, and the section's real term code is the
            // base for the arithmetic.
            int gradingScemeId = Convert.ToInt32(row["GradingSchemeID"]);
            int termCodeBase = Convert.ToInt32(row["TermCode"]);
            int termCodeTarget = 0;

            // termCode marks the upper end of a block of `lines` positions, and each position p in
            // the block yields the term code target + p − 1. Scheme 4 with base term 3 gives
            // termCode (3−2)×2+2 = 4, positions 3..4, and values 6 and 7. Scheme 8 with base 2
            // gives termCode 3, positions 1..3, and values 11, 12 and 13. Schemes 19 and 25
            // subtract 8 instead of 2, so base 8 gives 11 and 12.
            switch (gradingScemeId)
            {
                //    ID Tuple<string, string, string, string, string> Mapped?
                //   --- --------------------------- - -------- ----------- ------ - ------
                //    4 "Semester - Subterm Grades" 2   0 Semester 1Q ( 1.1) 6Q ( 2.1)
                //    8 "Trimester - Subterm Grades" 3   0 Trimester 1 ( 2.1)
                //   13 "Semester - Subterm Grades" 2   O Sem 2          1Q ( 2.2)
                //   15 "Trimester - Subterm Grades" 3   O Trimester 2    1 ( 2.2)
                //   19 "Subterm Grades"            2   O Subterm 2       1 ( 2.1)
                case 4:
                    lines = 2;
                    termCode = ( (termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 4;
                    break;
                case 8:
                    lines = 3;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                case 13:
                    lines = 2;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 4;
                    break;
                case 15:
                    lines = 3;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                case 19:
                    lines = 2;
                    termCode = ((termCodeBase - 8) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                case 25:
                    lines = 2;
                    termCode = ((termCodeBase - 8) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                default:
                    // Inverted schemes other than these six add no branch. Because the base query
                    // excludes inverted schemes, their sections drop out of the result entirely.
                    continue;
            }

            // Runs once per position in the block, so each dt1 row adds two or three branches.
            for (int i = 1 + (termCode - lines); i <= termCode; i++)
            {
                // value replaces the real term code in the output column and in the tc, tcc and st
                // joins. The term name, the short description and the state term descriptor
                // therefore all come from the synthetic term.
                int value = termCodeTarget + (i - 1);

                // sql union to grab both of the terms within each of the 4 semester grading schemes.
                // this allows us to send the term code to the ods , which doesn't support grading schemes, so we put the term code in the name of
                // each of the sections
                string unionX = " UNION ";
                // The column list must match the base query in count and order, because UNION
                // pairs columns by position.
                unionX = unionX + "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RecordType ";
                unionX = unionX + ", cs.SectionID , " + value.ToString() + " as TermCode , st.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_MN, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
                   + ", cs.IsTeacherOfRecord_Primary , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.LastName , tch.FirstName , rm.room AS Classroom , sgsd.IsInvertedScheme";
                unionX = unionX + " FROM " + tableNameScheduleGrades + " sg "
                   + " JOIN " + tableNameStudents + " s ON s.StuRefNum = sg.StuRefNum "
                   + " JOIN " + tableNameCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                   + " JOIN " + tableNameCourses + " c ON cs.CourseNum = c.CourseNum "
                   + " LEFT JOIN " + tableNameRooms + " rm ON cs.Room = rm.RoomNumber "
                   + " LEFT JOIN " + tableNameTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
                   + " LEFT JOIN " + tableNameTermCodes + " tc ON tc.TermCode = " + value.ToString() + " "
                   + " JOIN " + tableNameTermCodeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + value.ToString() + ""
                   + " JOIN " + tableTermCodes + " st ON st.TermCode = " + value.ToString() + ""
                   + " LEFT JOIN " + tableGradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID";
                // Same filters as the base query, minus the inverted-scheme test, plus a pin to
                // this scheme and base term. That pin limits the branch to sections that produced
                // this dt1 row; cs.TermCode here is still the real code.
                unionX = unionX + " WHERE s.BuildingNumber = " + bldgNum.ToString()
                   + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
                   + " AND s.IsIncludeInStateReporting = 1 "
                   + " AND s.IsIncludeInMccc = 1 "
                   + " AND c.CourseNum = " + courseNumSql + " AND cs.SectionID = " + sectionIdSql
                   + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
                   + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)"
                   + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
                   + " AND cs.Teacher!=0 "
                   + " AND s.DbBuildingNumber = " + dbBldgNum.ToString()
                   + " AND c.GradingSchemeID = " + gradingScemeId + " AND cs.TermCode = " + termCodeBase + " ";

                // A plain UNION also removes duplicate rows across the base query and all
                // branches.
                union = union + unionX;
            }
        }

        if (union.Length > 0)
        {
            course_sql += union;
        }

        // In MySQL, an ORDER BY after a UNION sorts the combined result, using the column names
        // from the first SELECT.
        course_sql += " ORDER BY UserCourseID, SectionID";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(course_sql, myConnection);

        // push into list of staff section assoc

        List<RalvoBexStaffSectionAssociation> list_SectionAssoc = new List<RalvoBexStaffSectionAssociation>();



        for (int k = 0; k < dt.Rows.Count; k++)
        {
            // The course key is UserCourseID from school year 2021 onward and CourseNum for
            // earlier years. It feeds both the local course code and the section name.
            string key = dt.Rows[k]["UserCourseID"].ToString();
            if (DbSchoolYear_1 < 2021)
            {
                key = dt.Rows[k]["CourseNum"].ToString();
            }

            // The state term descriptor comes from the crosswalk row joined on the row's term
            // code, which is the synthetic code for UNION rows.
            string ralvobex_term = dt.Rows[k]["RalvoBexTermDescriptor_MN"].ToString();
            string term_desc_short = dt.Rows[k]["TermCodeDescShort"].ToString();

            RalvoBexSectionReference ralvoBexSectionReference;
            // Example: schoolId 1234, key "105" and section_id "2" give local course code
            // "1234-105" and a section name of "C105_S2_" followed by the short term description.
            // DbSchoolYear_2 is the school year sent.
            ralvoBexSectionReference = new RalvoBexSectionReference(schoolId + "-" + key, schoolId, DbSchoolYear_2, "C" + key + "_S" + section_id + "_" + term_desc_short, ralvobex_term);

            string teacher = dt.Rows[k]["Teacher"].ToString();
            string teacher_full_name = dt.Rows[k]["DisplayName"].ToString();
            // IsTeacherOfRecord_Primary must be non-NULL, because Convert.ToBoolean throws
            // InvalidCastException on DBNull. Such a throw ends the method before any POST.
            bool isTeacherOfRecord_Primary = Convert.ToBoolean(dt.Rows[k]["IsTeacherOfRecord_Primary"]);
            // Holds the teacher's FileFolder value, which becomes the StaffUniqueId sent to the
            // API.
            string student_data_num = dt.Rows[k]["FileFolderNumber"].ToString();
            string classroom = dt.Rows[k]["Classroom"].ToString();
            string period = dt.Rows[k]["Period"].ToString();
            string term_name = dt.Rows[k]["TermName"].ToString();

            // A row becomes an association only when all three checks pass. Otherwise no POST is
            // made for it, and each failed check adds its own error row, so one row can report up
            // to three problems.
            if (isTeacherOfRecord_Primary == true && student_data_num != "" && classroom != "")
            {
                RalvoBexStaffReference ralvoBexStaffReference;
                ralvoBexStaffReference = new RalvoBexStaffReference(student_data_num);

                RalvoBexStaffSectionAssociation staffSectionAssociation;
                staffSectionAssociation = new RalvoBexStaffSectionAssociation(new Guid().ToString(), ralvoBexSectionReference, ralvoBexStaffReference, null, "uri://education.mn.gov/ClassroomPositionDescriptor#TOR");

                list_SectionAssoc.Add(staffSectionAssociation);
            }
            else
            {
                if (isTeacherOfRecord_Primary == false)
                {
                    // NewRow creates a row with dt_detail's schema, so the ERROR and ERROR_STU
                    // columns must exist or the indexer throws. The row is then handed to the
                    // reporting helper along with dt_detail by reference.
                    DataRow drX1 = dt_detail.NewRow();
                    drX1["ERROR"] = key + "." + term_name + "." + period + ": No Teacher of Record specified for this course section. Please select Schedules - Course - Edit Course Data and edit the Teacher of Record field in the Teachers tab.";
                    drX1["ERROR_STU"] = "SendOneCourseSectionStaffSectionAssociations";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseSectionStaffSectionAssociations");
                }
                // Checked independently of the teacher-of-record test, so a row failing both gets
                // two separate messages.
                if (student_data_num == "")
                {
                    DataRow drX1 = dt_detail.NewRow();
                    drX1["ERROR"] = key + "." + term_name + "." + period + " zenretix Teacher Number: " + teacher + " , Name: " + teacher_full_name + ": No File Folder Number specified for the teacher of a course section. Please select Attendance - Staff - Teacher and update the teacher's File Folder Number.";
                    drX1["ERROR_STU"] = "SendOneCourseSectionStaffSectionAssociations";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseSectionStaffSectionAssociations");
                }
                // An empty classroom also covers a section whose room number has no match in the
                // rooms table.
                if (classroom == "")
                {
                    DataRow drX1 = dt_detail.NewRow();
                    drX1["ERROR"] = key + "." + term_name + "." + period + ": No classroom specified for this course section. Please select Schedules - Course - Edit Course Data and edit the room field in the Section tab.";
                    drX1["ERROR_STU"] = "SendOneCourseSectionStaffSectionAssociations";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseSectionStaffSectionAssociations");
                }
            }

        }

        // V7 POST
        RalvoBex.MN.Sdk.Apis.Mnprofile.StaffSectionAssociationsApi staffSectionAssociationsApiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StaffSectionAssociationsApi(clientConfigV7);
        // Posts associations one at a time in query order. Every attempt, successful or not, adds
        // a report row.
        foreach (RalvoBexStaffSectionAssociation list in list_SectionAssoc)
        {
            int errorCode = 0;
            string errorText = "";
            try
            {
                // Only ApiException is caught; its code and message are recorded and the loop
                // continues. Any other exception leaves the method, and the remaining associations
                // are not sent.
                ApiResponse<Object> response = staffSectionAssociationsApiInstance.PoststaffSectionAssociationWithHttpInfo(list);
                // On success errorText stays empty, so ERROR holds the status code followed by a
                // single space.
                errorCode = response.StatusCode;
            }
            catch (ApiException e)
            {
                errorCode = e.ErrorCode;
                errorText = e.Message;
            }
            DataRow drX = dt_detail.NewRow();
            // Identifies the attempt by staff id, school id, local course code and the section
            // reference's string form.
            drX["ERROR_STU"] = "Teacher: " + list.StaffReference.StaffUniqueId + " School ID: " + list.SectionReference.SchoolId.ToString() + " Course: " + list.SectionReference.LocalCourseCode + " Section: " + list.SectionReference.ToString();
            drX["ERROR"] = errorCode.ToString() + " " + errorText;
            drX["ERROR_CODE"] = errorCode.ToString();
            // Stores the serialized payload of each attempt so a failed post can be inspected
            // later.
            drX["JSON_SENT"] = list.ToJson();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseSectionStaffSectionAssociations");
        }
    }

    /// <summary>
    /// Handles every section of one course. local_course_code is matched against UserCourseID, or
    /// against CourseNum before 2021, and serves as the course key as passed. The section id for
    /// each association comes from its result row.
    /// </summary>
    public static void SendOneCourseStaffSectionAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum
        , string local_course_code
        , string yearXXYY
        , Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // Same year split as the single-section method: "2324" gives 2023 and 2024.
        Int16 DbSchoolYear_1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 4 - 2));
        Int16 DbSchoolYear_2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 4 - 2));

        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        RalvoBexSchoolReference schoolReference = new RalvoBexSchoolReference(schoolId);

        // v7
        string tableNameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableNameScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tableNameCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tableNameCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string tableNameTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string tableNameRooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        // v7 hardcoded table just below
        string tableNameTermCodeCrosswalk = "static_GradingTermCrosswalk";
        string tableNameTermCodes = "Static_Terms";
        string tableTermCodes = "Static_Terms";
        string tableGradingSchemesDetail = "static_GradingSchemesDetail";
        // hardcoded table below
        string tableGradingSchemes = "static_gradingschemes";

        // One filter is shared by the inverted-scheme lookup, the base query and every branch, so
        // all three select the same course. A non-numeric code becomes NULL and matches nothing.
        string filterA = " AND c.UserCourseID = " + NumericSqlLiteral(local_course_code);
        if (DbSchoolYear_1 < 2021)
        {
            filterA = " AND c.CourseNum = " + NumericSqlLiteral(local_course_code);
        }

        // The same inverted-scheme lookup as the single-section method, but with no section
        // filter, so it covers every section of the course.
        DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + tableNameCourses + " c "
           + " JOIN " + tableGradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID"
           + " JOIN " + tableNameCourseSections + " cs ON cs.CourseNum = c.CourseNum"
           + " JOIN " + tableGradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType "
           + " WHERE sgsd.IsInvertedScheme = 1 " + filterA
           , myConnection);

        string course_sql = "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RecordType ";
        // This list has no ClassroomPosition column, unlike the single-section method. The
        // branches below must match this list, not the other method's.
        course_sql = course_sql + ", cs.SectionID , cs.TermCode , st.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_MN, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room"
           + ", cs.IsTeacherOfRecord_Primary , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.LastName , tch.FirstName , rm.room AS Classroom , sgsd.IsInvertedScheme";
        course_sql = course_sql + " FROM " + tableNameScheduleGrades + " sg "
           + " JOIN " + tableNameStudents + " s ON s.StuRefNum = sg.StuRefNum "
           + " JOIN " + tableNameCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
           + " JOIN " + tableNameCourses + " c ON cs.CourseNum = c.CourseNum "
           + " LEFT JOIN " + tableNameRooms + " rm ON cs.Room = rm.RoomNumber "
           + " LEFT JOIN " + tableNameTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
           + " LEFT JOIN " + tableNameTermCodes + " tc ON tc.TermCode = cs.TermCode "
           + " JOIN " + tableNameTermCodeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode"
           + " JOIN " + tableTermCodes + " st ON st.TermCode = cs.TermCode"
           + " LEFT JOIN " + tableGradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID";
        course_sql = course_sql + " WHERE s.BuildingNumber = " + bldgNum.ToString()
           + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
           + " AND s.IsIncludeInStateReporting = 1 "
           + " AND s.IsIncludeInMccc = 1 "
           + filterA
           + " AND cs.Period IS NOT NULL AND cs.Period <> 255 "
           + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)"
           + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' "
           + " AND cs.Teacher!=0 "
           + " AND s.DbBuildingNumber = " + dbBldgNum.ToString()
           + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";


        string union = "";
        foreach (DataRow row in dt1.Rows)
        {
            int lines = 0;
            int termCode = 0;

            int gradingScemeId = Convert.ToInt32(row["GradingSchemeID"]);
            int termCodeBase = Convert.ToInt32(row["TermCode"]);
            int termCodeTarget = 0;

            // Same term arithmetic as the single-section method. Scheme 15 with base 3 gives
            // termCode (3−2)×3+3 = 6, positions 4..6, and values 14, 15 and 16.
            switch (gradingScemeId)
            {
                //    ID Tuple<string, string, string, string, string> Mapped?
                //   --- --------------------------- - -------- ----------- ------ - ------
                //    4 "Semester - Subterm Grades" 2   0 Semester 1Q ( 1.1) 6Q ( 2.1)
                //    8 "Trimester - Subterm Grades" 3   0 Trimester 1 ( 2.1)
                //   13 "Semester - Subterm Grades" 2   O Sem 2          1Q ( 2.2)
                //   15 "Trimester - Subterm Grades" 3   O Trimester 2    1 ( 2.2)
                //   19 "Subterm Grades"            2   O Subterm 2       1 ( 2.1)

                case 4:
                    lines = 2;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 4;
                    break;
                case 8:
                    lines = 3;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                case 13:
                    lines = 2;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 4;
                    break;
                case 15:
                    lines = 3;
                    termCode = ((termCodeBase - 2) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                case 19:
                    lines = 2;
                    termCode = ((termCodeBase - 8) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                case 25:
                    lines = 2;
                    termCode = ((termCodeBase - 8) * lines) + lines;
                    termCodeTarget = 11;
                    break;
                default:
                    continue;
            }

            for (int i = 1 + (termCode - lines); i <= termCode; i++)
            {
                int value = termCodeTarget + (i - 1);

                // sql union to grab both of the terms within each of the 4 semester grading schemes.
                // this allows us to send the term code to the ods , which doesn't support grading schemes, so we put the term code in the name of
                // each of the sections
                string unionX = " UNION ";
                unionX = unionX + "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RecordType ";
                unionX = unionX + ", cs.SectionID , " + value.ToString() + " as TermCode , st.TermCodeDescShort AS TermName , tcc.RalvoBexTermDescriptor_MN, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room"
                   + ", cs.IsTeacherOfRecord_Primary , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.LastName , tch.FirstName , rm.room AS Classroom , sgsd.IsInvertedScheme";
                unionX = unionX + " FROM " + tableNameScheduleGrades + " sg "
                   + " JOIN " + tableNameStudents + " s ON s.StuRefNum = sg.StuRefNum "
                   + " JOIN " + tableNameCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                   + " JOIN " + tableNameCourses + " c ON cs.CourseNum = c.CourseNum "
                   + " LEFT JOIN " + tableNameRooms + " rm ON cs.Room = rm.RoomNumber "
                   + " LEFT JOIN " + tableNameTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
                   + " LEFT JOIN " + tableNameTermCodes + " tc ON tc.TermCode = " + value.ToString() + " "
                   + " JOIN " + tableNameTermCodeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + value.ToString() + ""
                   + " JOIN " + tableTermCodes + " st ON st.TermCode = " + value.ToString() + ""
                   + " LEFT JOIN " + tableGradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID";
                // The same filters as the base query, with the inverted-scheme test replaced by
                // the scheme and base-term pin.
                unionX = unionX + " WHERE s.BuildingNumber = " + bldgNum.ToString()
                   + " AND cs.TermCode IS NOT NULL "
                   + " AND cs.TermCode <> 0 "
                   + " AND s.IsIncludeInStateReporting = 1 "
                   + " AND s.IsIncludeInMccc = 1 "
                   + filterA
                   + " AND cs.Period IS NOT NULL "
                   + " AND cs.Period <> 255 "
                   + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)"
                   + " AND c.ScedCode <> ''"
                   + " AND c.ScedCode <> ' ' "
                   + " AND cs.Teacher!=0 "
                   + " AND s.DbBuildingNumber = " + dbBldgNum.ToString()
                   + " AND c.GradingSchemeID = " + gradingScemeId + " AND cs.TermCode = " + termCodeBase + " ";

                union = union + unionX;
            }
        }

        if (union.Length > 0)
        {
            course_sql += union;
        }

        course_sql += " ORDER BY UserCourseID, SectionID";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(course_sql, myConnection);

        // push into list of staff section assoc

        List<RalvoBexStaffSectionAssociation> list_SectionAssoc = new List<RalvoBexStaffSectionAssociation>();



        for (int k = 0; k < dt.Rows.Count; k++)
        {
            string ralvobex_term = dt.Rows[k]["RalvoBexTermDescriptor_MN"].ToString();
            // Here the key is the section id, while the course part of the reference comes from
            // local_course_code.
            string key = dt.Rows[k]["SectionID"].ToString();

            string term_desc_short = dt.Rows[k]["TermCodeDescShort"].ToString();

            string record_type = dt.Rows[k]["RecordType"].ToString();

            {
                // Record types "3" and "4" replace the crosswalk descriptor with "Unscheduled".
                // The section name still uses the short term description.
                switch (record_type)
                {
                    case "3":
                    case "4":
                        ralvobex_term = "Unscheduled";
                        break;
                }
            }

            RalvoBexSectionReference ralvoBexSectionReference;
            // Example: schoolId 1234, local_course_code "105" and SectionID "2" give "1234-105"
            // and a section name of "C105_S2_" plus the short term description. Here the code is
            // used untrimmed, while the SQL filter used its trimmed form.
            ralvoBexSectionReference = new RalvoBexSectionReference(schoolId + "-" + local_course_code, schoolId, DbSchoolYear_2, "C" + local_course_code + "_S" + key + "_" + term_desc_short, ralvobex_term);

            string teacher = dt.Rows[k]["Teacher"].ToString();
            string teacher_full_name = dt.Rows[k]["DisplayName"].ToString();
            bool isTeacherOfRecord_Primary = Convert.ToBoolean(dt.Rows[k]["IsTeacherOfRecord_Primary"]);
            string student_data_num = dt.Rows[k]["FileFolderNumber"].ToString();
            string classroom = dt.Rows[k]["Classroom"].ToString();
            string period = dt.Rows[k]["Period"].ToString();
            string term_name = dt.Rows[k]["TermName"].ToString();

            // The same three-way gate as the single-section method; any failure means no POST for
            // this row.
            if (isTeacherOfRecord_Primary == true && student_data_num != "" && classroom != "")
            {
                RalvoBexStaffReference ralvoBexStaffReference;
                ralvoBexStaffReference = new RalvoBexStaffReference(student_data_num);

                RalvoBexStaffSectionAssociation staffSectionAssociation;
                staffSectionAssociation = new RalvoBexStaffSectionAssociation(new Guid().ToString(), ralvoBexSectionReference, ralvoBexStaffReference, null, "uri://education.mn.gov/ClassroomPositionDescriptor#TOR");

                list_SectionAssoc.Add(staffSectionAssociation);
            }
            else
            {
                if (isTeacherOfRecord_Primary == false)
                {
                    DataRow drX1 = dt_detail.NewRow();
                    // The message starts with the course code, so errors for different sections of
                    // one course differ only in term name and period.
                    drX1["ERROR"] = local_course_code + "." + term_name + "." + period + ": No Teacher of Record specified for this course section. Please select Schedules - Course - Edit Course Data and edit the Teacher of Record field in the Teachers tab.";
                    drX1["ERROR_STU"] = "SendOneCourseStaffSectionAssociations";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseStaffSectionAssociations");
                }
                if (student_data_num == "")
                {
                    DataRow drX1 = dt_detail.NewRow();
                    drX1["ERROR"] = local_course_code + "." + term_name + "." + period + " zenretix Teacher Number: " + teacher + " , Name: " + teacher_full_name + ": No File Folder Number specified for the teacher of a course section. Please select Attendance - Staff - Teacher and update the teacher's File Folder Number.";
                    drX1["ERROR_STU"] = "SendOneCourseStaffSectionAssociations";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseStaffSectionAssociations");
                }
                if (classroom == "")
                {
                    DataRow drX1 = dt_detail.NewRow();
                    drX1["ERROR"] = local_course_code + "." + term_name + "." + period + ": No classroom specified for this course section. Please select Schedules - Course - Edit Course Data and edit the room field in the Section tab.";
                    drX1["ERROR_STU"] = "SendOneCourseStaffSectionAssociations";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseStaffSectionAssociations");
                }
            }

        }

        // V7 POST
        RalvoBex.MN.Sdk.Apis.Mnprofile.StaffSectionAssociationsApi staffSectionAssociationsApiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StaffSectionAssociationsApi(clientConfigV7);
        // Posts sequentially as in the single-section method. The report rows name this method in
        // ERROR_STU and genericCall.
        foreach (RalvoBexStaffSectionAssociation list in list_SectionAssoc)
        {
            int errorCode = 0;
            string errorText = "";
            try
            {
                ApiResponse<Object> response = staffSectionAssociationsApiInstance.PoststaffSectionAssociationWithHttpInfo(list);
                errorCode = response.StatusCode;
            }
            catch (ApiException e)
            {
                errorCode = e.ErrorCode;
                errorText = e.Message;
            }

            DataRow drX = dt_detail.NewRow();
            drX["ERROR_STU"] = "Teacher: " + list.StaffReference.StaffUniqueId + " School ID: " + list.SectionReference.SchoolId.ToString() + " Course: " + list.SectionReference.LocalCourseCode + " Section: " + list.SectionReference.ToString();
            drX["ERROR"] = errorCode.ToString() + " " + errorText;
            drX["ERROR_CODE"] = errorCode.ToString();
            drX["JSON_SENT"] = list.ToJson();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "post", ref dt_detail, genericCall: $"SendOneCourseStaffSectionAssociations");
        }
    }

    /// <summary>
    /// Marked obsolete with the error flag set, so any call is a compile-time error; the body is
    /// empty.
    /// </summary>
    [Obsolete("No Longer Used", true)]
    public static void SendOneCourseStudentSectionAssociation(MySqlConnection myConnection, string stuRefNum, string stateId, string student_name, string BuildingNumber, string DbBuildingNumber, string local_course_code, string course_number, int client_number,
        string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Returns the trimmed input when it is an optionally signed integer, or a decimal with digits
    /// on both sides of the point, and otherwise the SQL keyword NULL. Examples: " 105 " gives
    /// "105" and "-3.50" gives "-3.50", while "10a", ".5", "" and null all give "NULL". Callers
    /// splice the result into SQL as a bare literal.
    /// </summary>
    private static string NumericSqlLiteral(string value)
    {
        if (value == null)
        {
            return "NULL";
        }
        string trimmed = value.Trim();
        // The anchors ^ and $ make the whole trimmed string match the pattern, so embedded spaces
        // or quotes produce NULL.
        return System.Text.RegularExpressions.Regex.IsMatch(trimmed, @"^[+-]?\d+(\.\d+)?$") ? trimmed : "NULL";
    }
}
