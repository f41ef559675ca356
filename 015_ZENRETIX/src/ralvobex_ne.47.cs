/*
 * Builds section records for one school building and school year, posts each one to a sections
 * API, and logs every outcome into a detail table. SendSections first asks the database which
 * inverted grading schemes occur in which terms. It then builds one large UNION query from several
 * parts: graded, scheduled sections; an optional beta set of sections that count for instructional
 * units; one extra SELECT for each derived reporting term of each inverted scheme; and final-grade
 * sections relabelled as term 1. Each result row becomes a section object carrying course
 * offering, location, school and delivery extensions. Once the whole list exists, the sections are
 * posted one at a time, and each post's status, response headers, sent JSON and timings are
 * recorded. Progress text and a counter go back to the caller through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.Script.Serialization;
using System.Data;
using MySql.Data.MySqlClient;
using BririVio;

/// <summary>
/// State-specific subclass of ralvobex_zenretix that holds a state abbreviation and one static
/// export routine; neither member uses instance state.
/// </summary>
public class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Passed to getStateIDColumn, which picks the state identifier column and fills in any join
    /// that the column needs.
    /// </summary>
    public static readonly string statePostalAbreviation = "NE";

    /// <summary>
    /// bldgNum filters students and resolves the school id, while dbBldgNum selects the
    /// building-specific table names. yearXXYY holds two digits per year, for example "2122". A
    /// non-empty course_num limits every query part to one course. Results reach the caller only
    /// through dt_detail, which gets one row per posted section, and through the two progress refs.
    /// </summary>
    public static void SendSections(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string course_num="")
    {
        // Times the work up to the first logged row and is restarted after each row, so each
        // ZENRETIX_RunDuration is the time since the previous row was logged.
        System.Diagnostics.Stopwatch localRuntimeWatch = System.Diagnostics.Stopwatch.StartNew();
        // Keeps the caller's message so the status suffix is appended to it, not to an earlier
        // suffix.
        string holditem = progressmsg;
        progress2 = 0;
        progressmsg = holditem + " - Gathering records. ";

        #region Variables
        // For "2122", year1 is 2021 and year2 is 2022. A string shorter than four characters makes
        // Substring throw, and non-digit characters make ToInt16 throw FormatException. year1
        // selects which course key is used; year2 goes into the course offering reference.
        short year1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short year2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // The school id resolved here, not the raw building number, goes into the school, course
        // offering, location and class period references.
        int edFibldgNum = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(),myConnection,yearXXYY);
        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference SchoolReference = new MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference(edFibldgNum);

        // Some table names vary by year and some by year and building; the last four names below
        // are fixed and shared across years and buildings.
        string students_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string studentGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string courses_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string coursesections_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string teachers_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string rooms_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        string terms_tablename = "Static_Terms";
        string ralvobex_termdescriptors_tablename = "static_GradingTermCrosswalk";
        string ralvobex_gradingschemesdetail_tablename = "static_GradingSchemesDetail";
        string ralvobex_gradingschemes_tablename = "static_gradingschemes";
        var c_condition = String.Empty;
        var buildingnumbers = String.Empty;

        // The condition is appended to every query part, and each part aliases the courses table
        // as c. From 2021 on it matches UserCourseID, and before that CourseNum, which is the same
        // key the row loop later uses for CourseNum. The value is escaped with
        // MySqlHelper.EscapeString before it is quoted.
        if (!String.IsNullOrEmpty(course_num))
        {
            c_condition = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(course_num) + "' ";

            if (year1 < 2021)
            {
                c_condition = " AND c.CourseNum = '" + MySqlHelper.EscapeString(course_num) + "' ";
            }
        }

        string join_statereporting = "";
        // Returns the column expression for the state id and fills join_statereporting through the
        // ref. The query parts that test STATEIDENTIFIER also append join_statereporting; the beta
        // part does neither.
        string STATEIDENTIFIER = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref join_statereporting);
        #endregion

        // Finds the distinct scheme/term pairs of courses whose scheme detail is inverted
        // (IsInvertedScheme = 1), matching schemes on the course's term type. The loop below reads
        // only GradingSchemeID and TermCode from each row.
        DataTable dt_GradingMarks = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor " +
                                                                      "FROM " + courses_tablename + " c  " +
                                                                      "JOIN " + ralvobex_gradingschemesdetail_tablename + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID " +
                                                                      "JOIN " + coursesections_tablename + " cs ON cs.CourseNum = c.CourseNum " +
                                                                      "JOIN " + ralvobex_gradingschemes_tablename + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
                                                                      " WHERE sgsd.IsInvertedScheme = 1 " + c_condition +
                                                                      ";", myConnection);

        // Main part. It takes sections that have at least one graded student in this building who
        // is flagged for state reporting and has a non-empty state id. It excludes grade 98,
        // inverted schemes, 'Final' scheme rows, period 255, term 0, terms outside the list, blank
        // or zero SCED codes and teacher 0. Rooms, teachers and terms are LEFT joins, so a missing
        // lookup gives nulls and keeps the section. The crosswalk and scheme-detail joins are
        // inner, so a section lacking them is dropped. This column list and its order must be
        // repeated in the same positions by every UNION part below.
        string query = "SELECT DISTINCT " +
                        " c.CourseNum " +
                        ", c.UserCourseID " +
                        ", c.CourseName " +
                        ", c.CourseTermType " +
                        ", c.ScedCode" +
                        ", c.GradingSchemeID " +
                        ", cs.SectionID " +
                        ", cs.TermCode " +
                        ", tcc.RalvoBexTermDescriptor_NE_V3" +
                        ", tc.TermCodeDescShort " +
                        ", cs.Period " +
                        ", cs.Teacher " +
                        ", cs.Room " +
                        ", cs.DeliveryModel " +
                        ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
                        ", tch.FileFolder AS FileFolderNumber " +
                        ", tch.Teacher AS DisplayName " +
                        ", rm.room AS Classroom " +
                        ", sgsd.IsInvertedScheme " +
                        " FROM " + studentGrades + " sg " +
                        " JOIN " + students_tablename + " s ON sg.StuRefNum = s.StuRefNum " +
                        " JOIN " + coursesections_tablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                        " JOIN " + courses_tablename + " c ON cs.CourseNum = c.CourseNum " +
                        " JOIN " + ralvobex_gradingschemesdetail_tablename + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID AND sgsd.TermType = c.CourseTermType " +
                        " JOIN " + ralvobex_termdescriptors_tablename + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                        " LEFT JOIN " + rooms_tablename + " rm ON cs.Room = rm.RoomNumber " +
                        " LEFT JOIN " + teachers_tablename + " tch ON cs.Teacher = tch.TeacherNumber " +
                        " LEFT JOIN " + terms_tablename + " tc ON tc.TermCode = cs.TermCode " +
                        join_statereporting +
                        " WHERE s.BuildingNumber = " + bldgNum.ToString() +
                        " AND s.Grade!=98 " +
                        " AND s.IsIncludeInStateReporting = 1 " + c_condition +
                        " AND " + STATEIDENTIFIER + " <> '' " +
                        " AND sgsd.IsInvertedScheme is not null " +
                        " AND sgsd.IsInvertedScheme = 0 " +
                        " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') " +
                        " AND cs.TermCode IS NOT NULL " +
                        " AND cs.TermCode <> 0 " +
                        " AND cs.Period IS NOT NULL " +
                        " AND cs.Period <> 255 " +
                        " AND cs.TermCode IN ( " + ScheduleUtils_thread_safe.GetAllTermsList_string() + ") " +
                        " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                        " AND c.ScedCode != 0 " +
                        " AND cs.Teacher!=0 ";
        // When the beta check returns true, adds sections marked CountsForInstructionalUnits even
        // if no student is graded in them. This part has no building, student or state-id filter,
        // uses its own fixed term list and skips the ScedCode != 0 test. Plain UNION merges its
        // rows with identical rows from the main part.
        if(BririVio.BetaTesting_thread_safe.isParticipatingInBetaTest("ZENRETIX-8305",myConnection))
        {
            query += " UNION " +
            " SELECT DISTINCT " +
            " c.CourseNum " +
            ", c.UserCourseID " +
            ", c.CourseName " +
            ", c.CourseTermType " +
            ", c.ScedCode" +
            ", c.GradingSchemeID " +
            ", cs2.SectionID " +
            ", cs2.TermCode " +
            ", tcc2.RalvoBexTermDescriptor_NE_V3" +
            ", tc2.TermCodeDescShort " +
            ", cs2.Period " +
            ", cs2.Teacher " +
            ", cs2.Room " +
            ", cs2.DeliveryModel " +
            ", cs2.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
            ", tch2.FileFolder AS FileFolderNumber " +
            ", tch2.Teacher AS DisplayName " +
            ", rm2.room AS Classroom " +
            ", sgsd2.IsInvertedScheme " +
            " FROM " + coursesections_tablename + " cs2 " +
            " JOIN " + courses_tablename + " c ON cs2.CourseNum = c.CourseNum " +
            " JOIN " + ralvobex_termdescriptors_tablename + " tcc2 ON tcc2.ZENRETIXTermCode = cs2.TermCode " +
            " JOIN " + ralvobex_gradingschemesdetail_tablename + " sgsd2 ON sgsd2.GradingSchemeID = c.GradingSchemeID AND sgsd2.TermType = c.CourseTermType " +
            " LEFT JOIN " + rooms_tablename + " rm2 ON cs2.Room = rm2.RoomNumber " +
            " LEFT JOIN " + teachers_tablename + " tch2 ON cs2.Teacher = tch2.TeacherNumber " +
            " LEFT JOIN " + terms_tablename + " tc2 ON tc2.TermCode = cs2.TermCode " +
            " WHERE cs2.CountsForInstructionalUnits = 1 " + c_condition +
            " AND cs2.TermCode IS NOT NULL " +
            " AND cs2.TermCode <> 0 " +
            " AND cs2.Period IS NOT NULL " +
            " AND cs2.Period <> 255 " +
            " AND cs2.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,35) " +
            " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
            " AND cs2.Teacher!=0 " +
            " AND sgsd2.IsInvertedScheme is not null " +
            " AND sgsd2.IsInvertedScheme = 0 ";
        }

        // Collects one UNION SELECT per derived term; it stays empty when no inverted scheme rows
        // were found.
        string terms_query = "";


        foreach (DataRow row in dt_GradingMarks.Rows)
        {
            // These zero defaults make the loop below run no times for scheme ids the switch does
            // not list, so those rows add nothing.
            int QuartersPerYear = 0;
            int QPYmProgramGradeTermsOffset = 0;
            int GradingSchemeID = Convert.ToInt32(row["GradingSchemeID"]);
            int TermCode = Convert.ToInt32(row["TermCode"]);
            //NDE-RALVOBEX-2021
            int TermCodeStartCounter = 0;
            // For each listed scheme, QuartersPerYear is the number of derived terms per source
            // term, the offset marks the end of that source term's block, and TermCodeStartCounter
            // is the first code of the series. For scheme 4 with TermCode 3: offset = (3-2)*2+2 =
            // 4.
            switch (GradingSchemeID)
            {
                case 4: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    QuartersPerYear = 2; //NDE-RALVOBEX-2021
                    QPYmProgramGradeTermsOffset = ((TermCode - 2) * QuartersPerYear) + (QuartersPerYear);
                    TermCodeStartCounter = 4;
                    break;
                case 8: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    QuartersPerYear = 3; //NDE-RALVOBEX-2021
                    // For scheme 8 with TermCode 3: offset = (3-2)*3+3 = 6, and the codes start at
                    // 11.
                    QPYmProgramGradeTermsOffset = ((TermCode - 2) * QuartersPerYear) + (QuartersPerYear);
                    TermCodeStartCounter = 11;
                    break;
                case 13: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    QuartersPerYear = 2; //NDE-RALVOBEX-2021
                    QPYmProgramGradeTermsOffset = ((TermCode - 2) * QuartersPerYear) + (QuartersPerYear);
                    TermCodeStartCounter = 4;
                    break;
                case 15: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    QuartersPerYear = 3; //NDE-RALVOBEX-2021
                    QPYmProgramGradeTermsOffset = ((TermCode - 2) * QuartersPerYear) + (QuartersPerYear);
                    TermCodeStartCounter = 11;
                    break;
                case 19: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    QuartersPerYear = 2; //NDE-RALVOBEX-2021
                    // Schemes 19 and 25 subtract 8 rather than 2, so TermCode 9 gives offset
                    // (9-8)*2+2 = 4.
                    QPYmProgramGradeTermsOffset = ((TermCode - 8) * QuartersPerYear) + (QuartersPerYear);
                    TermCodeStartCounter = 11;
                    break;
                case 25: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    QuartersPerYear = 2; //NDE-RALVOBEX-2021
                    QPYmProgramGradeTermsOffset = ((TermCode - 8) * QuartersPerYear) + (QuartersPerYear);
                    TermCodeStartCounter = 11;
                    break;

                default: //static_gradingschemesdetail - GradingSchemeID - CourseTermType - Year - IsInvertedScheme
                    break;
            }
            #region NDE-RALVOBEX-2021 - added case statement
            // Runs exactly QuartersPerYear times, from offset-QuartersPerYear+1 to offset. For
            // scheme 4 with TermCode 3, loop runs 3..4 and reports codes 6 and 7. For scheme 8
            // with TermCode 3, loop runs 4..6 and reports codes 14, 15 and 16.
            for (int loop = 1 + (QPYmProgramGradeTermsOffset - QuartersPerYear); loop <= QPYmProgramGradeTermsOffset; loop++)
            {
                // The derived code equals TermCodeStartCounter plus loop minus 1.
                int TermCodeToReport = TermCodeStartCounter + (loop - 1);
                // Repeats the main part's student and section filters, but fixes the source scheme
                // and source term, and outputs the derived code as TermCode. The crosswalk and
                // term-description joins use the derived code, so the descriptor and short
                // description belong to the derived term. There is no IsInvertedScheme or
                // term-list filter here.
                terms_query += " UNION " +
                        " SELECT DISTINCT " +
                        " c.CourseNum " +
                        ", c.UserCourseID " +
                        ", c.CourseName " +
                        ", c.CourseTermType " +
                        ", c.ScedCode" +
                        ", c.GradingSchemeID " +
                        ", cs.SectionID " +
                        ", " + TermCodeToReport + " as TermCode " +
                        ", tcc.RalvoBexTermDescriptor_NE_V3" +
                        ", tc.TermCodeDescShort " +
                        ", cs.Period " +
                        ", cs.Teacher " +
                        ", cs.Room " +
                        ", cs.DeliveryModel " +
                        ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
                        ", tch.FileFolder AS FileFolderNumber " +
                        ", tch.Teacher AS DisplayName " +
                        ", rm.room AS Classroom " +
                        ", sgsd.IsInvertedScheme " +
                        " FROM " + studentGrades + " sg " +
                        " JOIN " + students_tablename + " s ON sg.StuRefNum = s.StuRefNum " +
                        " JOIN " + coursesections_tablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                        " JOIN " + courses_tablename + " c ON cs.CourseNum = c.CourseNum " +
                        " JOIN " + ralvobex_gradingschemesdetail_tablename + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID AND sgsd.TermType = c.CourseTermType " +
                        " JOIN " + ralvobex_termdescriptors_tablename + " tcc ON tcc.ZENRETIXTermCode = " + TermCodeToReport + 
                        " LEFT JOIN " + rooms_tablename + " rm ON cs.Room = rm.RoomNumber " +
                        " LEFT JOIN " + teachers_tablename + " tch ON cs.Teacher = tch.TeacherNumber " +
                        " LEFT JOIN " + terms_tablename + " tc ON tc.TermCode = " + TermCodeToReport + " " +
                        join_statereporting +
                        " WHERE s.BuildingNumber = " + bldgNum.ToString() +
                        " AND s.Grade!=98 " +
                        " AND s.IsIncludeInStateReporting = 1 " + c_condition +
                        " AND " + STATEIDENTIFIER + " <> '' " +
                        " AND c.GradingSchemeID = " + GradingSchemeID.ToString() +
                        " AND cs.TermCode = " + TermCode.ToString() +
                        " AND cs.Period IS NOT NULL " +
                        " AND cs.Period <> 255 " +
                        " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                        " AND c.ScedCode != 0 " +
                        " AND cs.Teacher!=0 ";
            }
            #endregion
        }
        if (terms_query.Length > 0)
        {
            query += terms_query;
        }
        #region Final grade sections
        // These sections are required for final grades to appear in the portal; they are reported under term 1
        query += " UNION " +
                        " SELECT DISTINCT " +
                        " c.CourseNum " +
                        ", c.UserCourseID " +
                        ", c.CourseName " +
                        ", c.CourseTermType " +
                        ", c.ScedCode" +
                        ", c.GradingSchemeID " +
                        ", cs.SectionID " +
                        ", " + 1 + " as TermCode " +
                        ", tcc.RalvoBexTermDescriptor_NE_V3" +
                        ", tc.TermCodeDescShort " +
                        ", cs.Period " +
                        ", cs.Teacher " +
                        ", cs.Room " +
                        ", cs.DeliveryModel " +
                        ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition " +
                        ", tch.FileFolder AS FileFolderNumber " +
                        ", tch.Teacher AS DisplayName " +
                        ", rm.room AS Classroom " +
                        ", sgsd.IsInvertedScheme " +
                        " FROM " + studentGrades + " sg " +
                        " JOIN " + students_tablename + " s ON sg.StuRefNum = s.StuRefNum " +
                        " JOIN " + coursesections_tablename + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                        " JOIN " + courses_tablename + " c ON cs.CourseNum = c.CourseNum " +
                        " JOIN " + ralvobex_gradingschemesdetail_tablename + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID AND sgsd.TermType = c.CourseTermType " +
                        " JOIN " + ralvobex_termdescriptors_tablename + " tcc ON tcc.ZENRETIXTermCode = " + 1 +
                        " LEFT JOIN " + rooms_tablename + " rm ON cs.Room = rm.RoomNumber " +
                        " LEFT JOIN " + teachers_tablename + " tch ON cs.Teacher = tch.TeacherNumber " +
                        " LEFT JOIN " + terms_tablename + " tc ON tc.TermCode = " + 1 +
                        join_statereporting +
                        " WHERE s.BuildingNumber = " + bldgNum.ToString() +
                        " AND cs.TermCode IN ( " + String.Join(",", new[] { 3, 10 }) + " ) " +
                        " AND s.Grade!=98 " +
                        " AND s.IsIncludeInStateReporting = 1 " + c_condition +
                        " AND " + STATEIDENTIFIER + " <> '' " +
                        " AND sgsd.IsInvertedScheme is not null " +
                        " AND sgsd.IsInvertedScheme = 0 " +
                        " AND sgsd.Year = 'Final' " +
                        " AND cs.Period IS NOT NULL " +
                        " AND cs.Period <> 255 " +
                        " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " +
                        " AND c.ScedCode != 0 " +
                        " AND cs.Teacher!=0 ";
        #endregion
        // Ends the statement after the final-grade part. That part takes the 'Final' scheme rows,
        // which the main part excludes, from source terms 3 and 10, and reports them as term 1
        // through the crosswalk and term joins.
        query += ";";

        // The whole UNION runs in one call. Because UNION without ALL drops duplicates, identical
        // rows from different parts yield a single section.
        DataTable dr = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
        List<MelbeLix.Sdk.Models.Resources.RalvoBexSection> ralvoBexSectionList = new List<MelbeLix.Sdk.Models.Resources.RalvoBexSection>();

        #region Create list of sections
        // With no rows nothing is posted and dt_detail receives no rows.
        if (dr.Rows.Count > 0)
        {
            for (int XX = 0; XX < dr.Rows.Count; XX++)
            {
                string SectionID = dr.Rows[XX]["SectionID"].ToString();
                string CourseNum = "";
                // Mirrors c_condition's key choice. The DataTable name lookup falls back to a
                // case-insensitive match, so "UserCourseId" finds the UserCourseID column.
                if (year1 < 2021)
                {
                    CourseNum = dr.Rows[XX]["CourseNum"].ToString();
                }
                else
                {
                    CourseNum = dr.Rows[XX]["UserCourseId"].ToString();
                }
                // Classroom comes from a LEFT join; a missing room gives DBNull, whose ToString is
                // empty, so RoomId becomes "".
                string RoomId = dr.Rows[XX]["Classroom"].ToString().Trim();

                string Period = dr.Rows[XX]["Period"].ToString();
                string DeliveryModel = dr.Rows[XX]["DeliveryModel"].ToString();
                string CourseTermType = dr.Rows[XX]["CourseTermType"].ToString();

                // For the per-term and final-grade parts this is the derived code or 1, not the
                // section's stored term.
                string TermCode = dr.Rows[XX]["TermCode"].ToString();
                string TermCodeDescShort = dr.Rows[XX]["TermCodeDescShort"].ToString();
                string RalvoBexTermDescriptor_NE_V3 = dr.Rows[XX]["RalvoBexTermDescriptor_NE_V3"].ToString();
                // A nonzero value is true; a DBNull here would make Convert.ToBoolean throw.
                bool isInvertedScheme = Convert.ToBoolean(dr.Rows[XX]["IsInvertedScheme"]);


                // With CourseNum "42", SectionID "7" and TermCodeDescShort "Q3" this gives
                // "C00042_S007_Q3". PadLeft never shortens longer values.
                string UniqueSectionCode = System.String.Concat("C", CourseNum.PadLeft(5, '0'), "_S", SectionID.PadLeft(3, '0'), "_", TermCodeDescShort);

                //SubjectEnumerationComposite: 1 - Course & 2 - ClassPeriod
                MelbeLix.Sdk.Models.Resources.RalvoBexCourseOfferingReference CourseOfferingReference = new MelbeLix.Sdk.Models.Resources.RalvoBexCourseOfferingReference(CourseNum, edFibldgNum, year2, RalvoBexTermDescriptor_NE_V3);
                // The course offering reference above combines the course key, the school id,
                // year2 and the crosswalk descriptor; location and class period use the trimmed
                // room and the period with the school id.
                MelbeLix.Sdk.Models.Resources.RalvoBexLocationReference LocationReference = new MelbeLix.Sdk.Models.Resources.RalvoBexLocationReference(RoomId, edFibldgNum);
                MelbeLix.Sdk.Models.Resources.RalvoBexClassPeriodReference ClassPeriodReference = new MelbeLix.Sdk.Models.Resources.RalvoBexClassPeriodReference(Period, edFibldgNum);

                MelbeLix.Sdk.Models.Resources.RalvoBexSection RalvoBexSectionObj;
                List<MelbeLix.Sdk.Models.Resources.NeSectionDelivery> NeSectionDeliveryList;
                MelbeLix.Sdk.Models.Resources.NeSectionExtension NeSectionExtensionObj;
                MelbeLix.Sdk.Models.Resources.SectionExtensions SectionExtensions;

                Guid TEMP_UniqueId = new Guid();
                // The section is keyed by the composed code and links the course offering,
                // location and school references.
                RalvoBexSectionObj = new MelbeLix.Sdk.Models.Resources.RalvoBexSection(TEMP_UniqueId.ToString(), UniqueSectionCode, CourseOfferingReference, LocationReference, SchoolReference);

                /* ************
                 *ZENRETIX User Story #11082. Core Section <-> SCED Section Relationship 
                 *If the number we have is not "1" it means it is a "semester" or "quarter" section that has an 
                 *associated "year" section we've already processed. So set a B.7 value (SequenceOfCourse)
                 * ************/
                if (((CourseTermType == "1" || CourseTermType == "17") && !isInvertedScheme) || CourseTermType == "35")
                {
                    // Course term types 1 and 17 on non-inverted schemes, and type 35 always, get
                    // sequence 1.
                    RalvoBexSectionObj.SequenceOfCourse = 1;
                }
                else //Semester
                {
                    // Otherwise the second character of TermCodeDescShort is used, so "Q3" gives
                    // 3. A description shorter than two characters, including the empty string
                    // from a missing term lookup, throws ArgumentOutOfRangeException, and a
                    // non-digit throws FormatException. Neither is caught in this method.
                    RalvoBexSectionObj.SequenceOfCourse = Convert.ToInt16(TermCodeDescShort.Substring(1, 1));
                }

                NeSectionDeliveryList = new List<MelbeLix.Sdk.Models.Resources.NeSectionDelivery>();
                // Model 1 maps to descriptor #1, 2 to #2, 3 to #3 plus #1, 4 to #3 plus #2, 5 to
                // #3 and 6 to #4. Any other value leaves the list empty.
                switch (DeliveryModel)
                {
                    case "1":
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryOne = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#1");
                        NeSectionDeliveryList.Add(NeSectionDeliveryOne);
                        break;
                    case "2":
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryTwo = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#2");
                        NeSectionDeliveryList.Add(NeSectionDeliveryTwo);
                        break;
                    case "3":
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryThree = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#3");
                        NeSectionDeliveryList.Add(NeSectionDeliveryThree);
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryThreeAlt = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#1");
                        NeSectionDeliveryList.Add(NeSectionDeliveryThreeAlt);
                        break;
                    case "4":
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryFour = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#3");
                        NeSectionDeliveryList.Add(NeSectionDeliveryFour);
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryFourAlt = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#2");
                        NeSectionDeliveryList.Add(NeSectionDeliveryFourAlt);
                        break;
                    case "5":
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliveryFive = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#3");
                        NeSectionDeliveryList.Add(NeSectionDeliveryFive);
                        break;
                    case "6":
                        MelbeLix.Sdk.Models.Resources.NeSectionDelivery NeSectionDeliverySix = new MelbeLix.Sdk.Models.Resources.NeSectionDelivery("uri://education.ne.gov/SectionDeliveryDescriptor#4");
                        NeSectionDeliveryList.Add(NeSectionDeliverySix);
                        break;
                    default:
                        break;
                }

                // The extension is attached even when the delivery list is empty.
                NeSectionExtensionObj = new MelbeLix.Sdk.Models.Resources.NeSectionExtension();
                NeSectionExtensionObj.Deliveries = NeSectionDeliveryList;

                SectionExtensions = new MelbeLix.Sdk.Models.Resources.SectionExtensions();
                SectionExtensions.Ne = NeSectionExtensionObj;
                RalvoBexSectionObj.Ext = SectionExtensions;
                ralvoBexSectionList.Add(RalvoBexSectionObj);
            }
            #endregion

            if (ralvoBexSectionList.Count > 0) //Must process this list here. Just one time for all sections during this time (9)
            {
                // One API client built from clientConfigV7 is reused, and the sections are posted
                // one after another.
                var api = new MelbeLix.Sdk.Api.Resources.SectionsApi(clientConfigV7);
                Dictionary<string, string> header = new System.Collections.Generic.Dictionary<string, string>();
                //BEGIN - NDE Headers
                string la_ElapsedMilliseconds = "";
                string la_RetriesInvoked = "";
                string la_HTTPStatusCodes = "";
                //END - NDE Headers
                foreach (var section in ralvoBexSectionList)
                {
                    int statusCode = 0;
                    string error_msg = "";
                    header.Clear();
                    //BEGIN - NDE Headers
                    la_ElapsedMilliseconds = "";
                    la_RetriesInvoked = "";
                    la_HTTPStatusCodes = "";
                    //END - NDE Headers
                    try
                    {
                        // Only ApiException is caught; any other exception leaves the loop and the
                        // remaining sections are neither posted nor logged. On success error_msg
                        // stays empty.
                        var result = api.PostSectionWithHttpInfo(section);
                        statusCode = result.StatusCode;
                        header = (Dictionary<string, string>)result.Headers;
                        //BEGIN - NDE Headers
                        header?.TryGetValue("ElapsedMilliseconds", out la_ElapsedMilliseconds);
                        header?.TryGetValue("RetriesInvoked", out la_RetriesInvoked);
                        header?.TryGetValue("HttpStatusCodes", out la_HTTPStatusCodes);
                        //END - NDE Headers
                    }
                    catch (MelbeLix.Sdk.Client.ApiException e)
                    {
                        // On an API error the error code stands in as the status and the headers
                        // keep their empty values.
                        statusCode = e.ErrorCode;
                        error_msg = e.Message;
                    }

                    DataRow newRow_detail = dt_detail.NewRow();
                    // Identifies the row by course code, section identifier and building number.
                    newRow_detail["ERROR_STU"] = "Course: " + section.CourseOfferingReference.LocalCourseCode + "  SectionID: " + section.SectionIdentifier + "  Building: " + bldgNum.ToString();
                    // On success this reads as, for example, "200 " with an empty message.
                    newRow_detail["ERROR"] = statusCode.ToString() + " " + error_msg;
                    newRow_detail["ERROR_CODE"] = statusCode.ToString();
                    newRow_detail["JSON_SENT"] = section.ToJson();
                    //BEGIN - NDE Headers
                    newRow_detail["API_RunDuration"] = la_ElapsedMilliseconds;
                    newRow_detail["RetriesInvoked"] = la_RetriesInvoked;
                    newRow_detail["HttpStatusCodes"] = la_HTTPStatusCodes;
                    //END - NDE Headers
                    string ElapsedMilliseconds = localRuntimeWatch.ElapsedMilliseconds.ToString();
                    newRow_detail["ZENRETIX_RunDuration"] = ElapsedMilliseconds;
                    localRuntimeWatch.Restart();
                    // The helper adds the row to dt_detail, passed by ref, tagged as a Section
                    // resource with the verb "post".
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow_detail, IxteZa.Reporting.RalvoBexResourceTypes.Section, "post", ref dt_detail);

                }
            }

        }

    }
}
