/*
 * Builds one large MySQL query that gathers students' scheduled course sections and grades for one
 * building and school year, and passes the resulting rows on to be sent as
 * studentSectionAssociations. The single method first needs a last school day for the building. It
 * then asks the remote service for existing sections and studentSchoolAssociations, pausing a
 * stopwatch around those calls, and goes on only when both lists are non-empty. The query is a
 * UNION of three kinds of SELECT: a base select for non-inverted grading schemes, one select per
 * derived grade term for each inverted scheme found by a preliminary query, and a closing select
 * that relabels term 3 and 10 sections of 'Final' schemes as term code 1. Missing prerequisites
 * become error rows in the shared dt_detail report table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models.Requests;
using MelbeLix.Sdk.Client;
using Newtonsoft.Json;
using PrireTia;
using GalmeNia;
using SolviVex;
using System.Web.UI;
using MySql.Data.MySqlClient;
using DalmeVia;
using IxteZa;
using System.Web.Configuration;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Returns nothing; its results are the rows added to dt_detail and whatever
    /// SendStudentSectionAssociation_base does with dt_AllDescriptors and dt_days, which are passed
    /// through by reference. The optional stuRefNum and course_number narrow every SELECT in the
    /// union to one student or one course; leaving them null or empty covers the whole building.
    /// </summary>
    public static void SendStudentSectionAssociations(MySqlConnection myConnection, int building_number, int dbBldgNum, ref System.Data.DataTable dt_AllDescriptors, System.Data.DataTable dt_days, string yearXXYY, bool doExtraChecks, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string stuRefNum = null, string course_number = null)
    {
        // The elapsed time is written to ZENRETIX_RunDuration on each error row, and the stopwatch
        // is restarted afterwards so the next timed row starts from zero.
        Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

        // The building number is turned into a string by concatenating it with an empty string,
        // because the lookup takes a string key.
        int schoolId = Common_thread_safe.GetSchoolId(building_number + "", myConnection, yearXXYY);
        // yearXXYY must have at least four digit characters, or Substring or Convert.ToInt16
        // throws. For example, "2425" gives 2024 here and 2025 on the next line, since "20" is
        // prefixed to each two-digit half.
        short year_num_for_grade = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string tb_year_next = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)).ToString();

        // The student filter is escaped with MySqlHelper.EscapeString and wrapped in single
        // quotes, then spliced into every SELECT of the union; an empty string adds no condition.
        string whereClause_stuRefNum = "";
        if (!string.IsNullOrEmpty(stuRefNum))
            whereClause_stuRefNum = " AND s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "' ";

        // By default the course filter matches on UserCourseID.
        string whereClause_k12_course = "";
        if (!string.IsNullOrEmpty(course_number))
            whereClause_k12_course = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(course_number) + "' ";
        // For school years that begin before 2021, the course filter matches on CourseNum instead,
        // overwriting the UserCourseID clause built above.
        if (year_num_for_grade < 2021 )
        {
            if (!string.IsNullOrEmpty(course_number))
                whereClause_k12_course = " AND c.CourseNum = '" + MySqlHelper.EscapeString(course_number) + "' ";
        }

        // A null date stops the whole run and produces only the building-level error row at the
        // end of the method.
        MySql.Data.Types.MySqlDateTime lastSchoolDayDate = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, dbBldgNum, yearXXYY);
        if (!lastSchoolDayDate.IsNull)
        {
            // The stopwatch is paused around each remote service call, so ZENRETIX_RunDuration
            // counts local work only.
            stopwatch.Stop();
            // First, query existing sections to see the descriptors consumed.
            List<RalvoBexSection> resources = QuerySections(clientConfigV7, ref dt_detail, course_number, schoolId);

            stopwatch.Start();

            // The scheduled-term details are fetched before the section check and handed to
            // SendStudentSectionAssociation_base unchanged as dtTermCrosswalk.
            DataTable dtTermCrosswalk = ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, yearXXYY);

            // When the section query returns null or an empty list, the method ends without adding
            // any report row.
            if (resources != null)
            {
                if (resources.Count > 0)
                {
                    // Year-suffixed table names are resolved from yearXXYY alone; the ones built
                    // with GetYearAndBuildingNumTablename are per building and use dbBldgNum
                    // rather than building_number.
                    string TABLENAME_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);// "Students20" + yearXXYY;
                    string TABLENAME_scheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);// "ScheduleGrades20" + yearXXYY;
                    string TABLENAME_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);// "Courses_" + building_number;
                    string TABLENAME_courseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);// "CourseSections_" + building_number;
                    string TABLENAME_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                    string TABLENAME_rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);// "SysInfo_Rooms_" + building_number;
                    // These static tables are shared across years and buildings, so their names
                    // are fixed.
                    string TABLENAME_terms = "Static_Terms";
                    string TABLENAME_GradeTypeCrosswalk = "static_GradingTermCrosswalk";
                    string TABLENAME_GradingSchemesDetail = "static_GradingSchemesDetail";
                    string TABLENAME_GradingSchemes = "static_gradingschemes";
                    string TABLENAME_TemTermDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, dbBldgNum);
                    string TABLENAME_GradeValues = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, dbBldgNum);// "SysInfo_GradeValues_" + building_number;
                    string TABLENAME_KindergartenGroups = "static_kindergartengroups";
                    // The empty list is replaced by the service result two lines below; the
                    // service call is timed out of the run duration like the section query.
                    List<RalvoBexStudentSchoolAssociation> studentSchoolAssociations = new List<RalvoBexStudentSchoolAssociation>();

                    stopwatch.Stop();

                    studentSchoolAssociations = GetAllStudentSchoolAssociationsAsList(clientConfigV7, ref dt_detail, schoolId);

                    stopwatch.Start();

                    // Without any studentSchoolAssociations for the school, no section query is
                    // built and error 004 is reported instead.
                    if (studentSchoolAssociations.Count > 0)
                    {
                        // Grade values are aliased twice, as GradeNumber/GradeName and as
                        // LineNumber/Name, so the same table can be read under either pair of
                        // column names downstream.
                        DataTable dt_gradeValues = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber as GradeNumber , Name as GradeName , IsCredit , LineNumber , Name FROM " + TABLENAME_GradeValues + ";", myConnection);

                        DataTable dt_termCrosswalk = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + TABLENAME_GradeTypeCrosswalk,myConnection);

                        // The full grading-scheme detail table is read without a filter and handed
                        // to SendStudentSectionAssociation_base.
                        DataTable dt_gradingscheme = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + TABLENAME_GradingSchemesDetail, myConnection);

                        // getStateIDColumn returns the column expression used as StateId and,
                        // through the ref argument, an optional join fragment. That fragment is
                        // spliced into each FROM clause right before the kindergarten join, so it
                        // can add a join for students whose state ID lives in a different state's
                        // column.
                        string statePostalAbreviation_if_different_state = string.Empty;
                        //LOOKUP STATE ID
                        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref statePostalAbreviation_if_different_state );


                        // Finds each distinct grading scheme and section term code used by courses
                        // whose scheme is inverted (IsInvertedScheme = 1), matching the scheme's
                        // TermType to the course's CourseTermType. Each row here drives one set of
                        // extra UNION selects below. The trailing semicolon is fine because this
                        // query is run alone.
                        DataTable dt_termcount = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                              "SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType"
                            + ", gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor "
                            + " FROM "
                            + TABLENAME_courses + " c "
                            + " JOIN " + TABLENAME_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID "
                            + " JOIN " + TABLENAME_courseSections + " cs ON cs.CourseNum = c.CourseNum "
                            + " JOIN " + TABLENAME_GradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType "
                            + " WHERE sgsd.IsInvertedScheme = 1 "
                            + whereClause_k12_course
                            + ";"
                            , myConnection);

                        // Base SELECT of the union, covering non-inverted schemes with each
                        // section's own TermCode. Every SELECT appended later must return the same
                        // columns in the same order, because UNION pairs columns by position.
                        // StartDate, EndDate and EndDate2 fall back from the schedule-grade dates
                        // to the term dates and are formatted as month/day/year without leading
                        // zeros, for example 8/5/2024. GradeName uses the kindergarten group
                        // description for grade 0 and otherwise pads the grade to two characters,
                        // for example 7 becomes "07".
                        string infocampus_query = "SELECT c.CourseNum "
                                         + ", c.UserCourseID "
                                         + ", c.CourseName "
                                         + ", c.CourseTermType "
                                         + ", c.RalvoBexCourseCode "
                                         + ", c.ScedCode "
                                         + ", c.GradingSchemeID"
                                         + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                         + ", s.StuRefNum "
                                         + ", cs.SectionID "
                                         + ", cs.TermCode "
                                         + ", tcc.RalvoBexTermDescriptor_NE_V3"
                                         + ", tcc.RalvoBexTermDescriptorName"
                                         + ", tcc.RalvoBexTermDescriptorName_Alt"
                                         + ", tcc.ColumnNameShort "
                                         + ", tc.TermCodeDescShort "
                                         + ", cs.Period "
                                         + ", cs.Teacher"
                                         + ", cs.Room"
                                         + ", cs.DeliveryModel "
                                         + ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
                                         + ", cs.DualCredit"
                                         + ", tch.FileFolder AS FileFolderNumber "
                                         + ", tch.Teacher AS DisplayName "
                                         + ", rm.room AS Classroom "
                                         + ", td.TermCode as TermCodeAlt"
                                         + ", s.LastName "
                                         + ", s.FirstName "
                                         + ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName"
                                         + ", s.Grade AS GradeLevel "
                                         + ", s.BuildingNumber "
                                         + ", Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate "
                                         + ", Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate "
                                         + ", sg.FromDate2 AS StartDate2 "
                                         + ", Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 "
                                         + ", gs.TermType "
                                         + ", gs.IsYearSem1Gr "
                                         + ", gs.IsTermGrade "
                                         + ", gs.IsSubTerm1Gr "
                                         + ", gs.IsSubTerm2Gr "
                                         + ", gs.IsSubTerm3Gr "
                                         + ", gs.Divisor "
                                         + ", sg.ExamGrade "
                                         + ", sg.YearGrade "
                                         + ", sg.Qtr1Grade "
                                         + ", sg.Qtr2Grade "
                                         + ", sg.Qtr3Grade "
                                         + ", sg.Qtr4Grade "
                                         + ", sg.Sem1Grade "
                                         + ", sg.Sem2Grade "
                                         + ", sg.Tri1Grade "
                                         + ", sg.Tri2Grade "
                                         + ", sg.Tri3Grade "
                                         + ", sg.Hex1Grade "
                                         + ", sg.Hex2Grade "
                                         + ", sg.Hex3Grade "
                                         + ", sg.Hex4Grade "
                                         + ", sg.Hex5Grade "
                                         + ", sg.Hex6Grade "
                                         + ", sg.SummerGrade "
                                         + ",";
                        // The school, building and database building numbers are embedded as
                        // literal columns so each result row carries them. The WHERE clause drops
                        // grade 98, students not flagged for state reporting, blank state IDs,
                        // blank or single-space SCED codes, sections with teacher 0, and schemes
                        // whose detail Year is 'Final'; those 'Final' rows are handled by the last
                        // SELECT of the union. No semicolon is added because more SELECTs are
                        // appended.
                        infocampus_query += schoolId + " as school_id"
                                         + ", " + building_number + " as bldgNum "
                                         + ", " + dbBldgNum + " as dbBldgNum "
                                         + ", " + stateIDColumn + " AS StateId "
                                         + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
                                         + ", sgsd.IsInvertedScheme "
                                         + " FROM "
                                         + TABLENAME_scheduleGrades + " sg "
                                         + " JOIN " + TABLENAME_students + " s ON sg.StuRefNum = s.StuRefNum "
                                         + " JOIN " + TABLENAME_courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                                         + " JOIN " + TABLENAME_courses + " c ON cs.CourseNum = c.CourseNum "
                                         + " JOIN " + TABLENAME_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID "
                                         + " JOIN " + TABLENAME_GradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
                                         + " JOIN " + TABLENAME_GradeTypeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode"
                                         + " LEFT JOIN " + TABLENAME_rooms + " rm ON cs.Room = rm.RoomNumber "
                                         + " LEFT JOIN " + TABLENAME_teachers + " tch ON cs.Teacher = tch.TeacherNumber "
                                         + " LEFT JOIN " + TABLENAME_terms + " tc ON tc.TermCode = cs.TermCode "
                                         + " LEFT JOIN " + TABLENAME_TemTermDatesTable + " td ON td.TermCode = cs.TermCode "
                                         + statePostalAbreviation_if_different_state
                                         + " LEFT JOIN " + TABLENAME_KindergartenGroups + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " //#18938 kindergarten groups
                                         + " WHERE "
                                         + " s.BuildingNumber = " + building_number + " AND s.Grade!=98 " + whereClause_stuRefNum + " AND s.IsIncludeInStateReporting = 1 " + whereClause_k12_course
                                         + " AND " + stateIDColumn + " <> ''"
                                         + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0"
                                         + " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final')"
                                         + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " //Don't include those courses this time.
                                         + " AND cs.Teacher!=0 ";

                        // sb collects one " UNION SELECT ..." block per derived term; tt holds the
                        // block currently being built.
                        StringBuilder sb = new StringBuilder();
                        string tt = "";
                        // Each inverted scheme/term pair is expanded into termsPerYear selects,
                        // one per derived grade term. Each of those selects re-reads the same
                        // sections but labels them with a computed TermCode.
                        foreach (DataRow row in dt_termcount.Rows)
                        {
                            int start_term_num = 0;
                            int termsPerYear = 0;

                            // Both values are converted with Convert.ToInt32, so a null
                            // GradingSchemeID or TermCode in the row would throw here.
                            int gradingSchemeID = Convert.ToInt32(row["GradingSchemeID"]);
                            int termcode = Convert.ToInt32(row["TermCode"]);
                            int adjusted_termcode = 0;
                            // Each supported scheme sets how many grade terms one section term
                            // expands into, where the numbering starts (start_term_num, the last
                            // index in the run), and the base code added to each index. Schemes 4,
                            // 8, 13 and 15 count term codes from 2; schemes 19 and 25 count them
                            // from 8.
                            switch (gradingSchemeID)
                            {
                                // Example: for term code 2, start_term_num = (0*2)+2 = 2, so the
                                // loop runs i = 1..2 and produces codes 4 and 5. For term code 3,
                                // start_term_num = 4, giving codes 6 and 7.
                                case 4: //Year/Sem1
                                    termsPerYear = 2;
                                    start_term_num = (((termcode - 2) * termsPerYear) + termsPerYear); //2 term grade building with S1
                                    adjusted_termcode = 4;
                                    break;
                                //2 term grade building with S1 that has special term A_SU
                                case 8:
                                    // Three grade terms per section term: for term code 2,
                                    // start_term_num = (0*3)+3 = 3, producing codes 11, 12 and 13.
                                    // For term code 3, it produces codes 14, 15 and 16.
                                    termsPerYear = 3;
                                    start_term_num = (((termcode - 2) * termsPerYear) + termsPerYear);
                                    adjusted_termcode = 11;
                                    break;

                                // Same arithmetic as scheme 4: codes 4 and 5 for term code 2, and
                                // 6 and 7 for term code 3.
                                case 13: //Year/Special1
                                    termsPerYear = 2;
                                    start_term_num = (((termcode - 2) * termsPerYear) + termsPerYear);
                                    adjusted_termcode = 4;
                                    break;
                                //2 term grade building with S1, Semester starts at .1 but SES splits so it SEM1.1 is the fist part of the semester. See #18347 for info.
                                case 15:
                                    // Same arithmetic as scheme 8: codes 11 to 13 for term code 2,
                                    // and 14 to 16 for term code 3.
                                    termsPerYear = 3;
                                    start_term_num = (((termcode - 2) * termsPerYear) + termsPerYear);
                                    adjusted_termcode = 11;
                                    break;


                                case 19:
                                    //2 term grade building with S1, Semester starts at .1 but SES splits so it SEM1.1 is the fist part of the semester. See #18347 for info.
                                    termsPerYear = 2;
                                    // Offset 8 here: for term code 8, start_term_num = (0*2)+2 =
                                    // 2, producing codes 11 and 12. For term code 9,
                                    // start_term_num = 4, producing codes 13 and 14.
                                    start_term_num = (((termcode - 8) * termsPerYear) + termsPerYear);
                                    adjusted_termcode = 11;
                                    break;

                                case 25:
                                    //2 term grade building with S1
                                    termsPerYear = 2;
                                    // Identical arithmetic to scheme 19: term code 8 gives codes
                                    // 11 and 12, and term code 9 gives codes 13 and 14.
                                    start_term_num = (((termcode - 8) * termsPerYear) + termsPerYear);
                                    adjusted_termcode = 11;
                                    break;

                                // Any other scheme ID adds no select, so its inverted sections
                                // appear in no part of the union.
                                default:
                                    //Bad scheme type
                                    continue;
                            }

                            // The range always runs exactly termsPerYear times, ending at
                            // start_term_num. A term code below the offset only shifts the
                            // indices; for example, scheme 4 with term code 1 gives start_term_num
                            // 0, i = -1..0, and codes 2 and 3.
                            for (int i = 1 + (start_term_num - termsPerYear); i <= start_term_num; i++)
                            {
                                // The derived code replaces the section's own TermCode, both in
                                // the output column and in the crosswalk, term and term-date joins
                                // of this select.
                                int gradeValueID = adjusted_termcode + (i - 1);

                                
                                // tt is reset on each pass, so each appended block starts with its
                                // own UNION keyword and contains exactly one SELECT.
                                tt = " UNION ";
                                // The column list must stay identical in order and count to the
                                // base select, except that TermCode is the derived literal.
                                tt += "SELECT c.CourseNum "
                                                 + ", c.UserCourseID "
                                                 + ", c.CourseName "
                                                 + ", c.CourseTermType "
                                                 + ", c.RalvoBexCourseCode "
                                                 + ", c.ScedCode "
                                                 + ", c.GradingSchemeID"
                                                 + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                                 + ", s.StuRefNum "
                                                 + ", cs.SectionID "
                                                 + ", " + gradeValueID + " as TermCode "
                                                 + ", tcc.RalvoBexTermDescriptor_NE_V3"
                                                 + ", tcc.RalvoBexTermDescriptorName"
                                                 + ", tcc.RalvoBexTermDescriptorName_Alt"
                                                 + ", tcc.ColumnNameShort "
                                                 + ", tc.TermCodeDescShort "
                                                 + ", cs.Period "
                                                 + ", cs.Teacher"
                                                 + ", cs.Room"
                                                 + ", cs.DeliveryModel "
                                                 + ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
                                                 + ", cs.DualCredit"
                                                 + ", tch.FileFolder AS FileFolderNumber "
                                                 + ", tch.Teacher AS DisplayName "
                                                 + ", rm.room AS Classroom "
                                                 + ", td.TermCode as TermCodeAlt"
                                                 + ", s.LastName "
                                                 + ", s.FirstName "
                                                 + ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName"
                                                 + ", s.Grade AS GradeLevel "
                                                + ", s.BuildingNumber "
                                                + ", Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate "
                                                + ", Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate "
                                                + ", sg.FromDate2 AS StartDate2 "
                                                + ", Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 "
                                                + ", gs.TermType "
                                                + ", gs.IsYearSem1Gr "
                                                + ", gs.IsTermGrade "
                                                + ", gs.IsSubTerm1Gr "
                                                + ", gs.IsSubTerm2Gr "
                                                + ", gs.IsSubTerm3Gr "
                                                + ", gs.Divisor "
                                                + ", sg.ExamGrade "
                                                + ", sg.YearGrade "
                                                + ", sg.Qtr1Grade "
                                                + ", sg.Qtr2Grade "
                                                + ", sg.Qtr3Grade "
                                                + ", sg.Qtr4Grade "
                                                + ", sg.Sem1Grade "
                                                + ", sg.Sem2Grade "
                                                + ", sg.Tri1Grade "
                                                + ", sg.Tri2Grade "
                                                + ", sg.Tri3Grade "
                                                + ", sg.Hex1Grade "
                                                + ", sg.Hex2Grade "
                                                + ", sg.Hex3Grade "
                                                + ", sg.Hex4Grade "
                                                + ", sg.Hex5Grade "
                                                + ", sg.Hex6Grade "
                                                + ", sg.SummerGrade "
                                                + ",";
                                
                                // The joins to the crosswalk, Static_Terms and term dates use the
                                // derived code, so descriptor names and default dates come from
                                // that grade term. The rows are limited to courses of this scheme
                                // whose section TermCode equals the original term code, which
                                // keeps each derived block to the sections that produced it.
                                tt += schoolId + " as school_id"
                                                 + ", " + building_number + " as bldgNum "
                                                 + ", " + dbBldgNum + " as dbBldgNum "
                                                 + ", " + stateIDColumn + " AS StateId "
                                                 + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
                                                 + ", sgsd.IsInvertedScheme "
                                                 + " FROM "
                                                 + TABLENAME_scheduleGrades + " sg "
                                                 + " JOIN " + TABLENAME_students + " s ON sg.StuRefNum = s.StuRefNum "
                                                 + " JOIN " + TABLENAME_courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                                                 + " JOIN " + TABLENAME_courses + " c ON cs.CourseNum = c.CourseNum "
                                                 + " JOIN " + TABLENAME_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID "
                                                 + " JOIN " + TABLENAME_GradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
                                                 + " JOIN " + TABLENAME_GradeTypeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + gradeValueID + " "
                                                 + " LEFT JOIN " + TABLENAME_rooms + " rm ON cs.Room = rm.RoomNumber "
                                                 + " LEFT JOIN " + TABLENAME_teachers + " tch ON cs.Teacher = tch.TeacherNumber "
                                                 + " LEFT JOIN " + TABLENAME_terms + " tc ON tc.TermCode = " + gradeValueID + " "
                                                 + " LEFT JOIN " + TABLENAME_TemTermDatesTable + " td ON td.TermCode = " + gradeValueID + " "
                                                 + statePostalAbreviation_if_different_state
                                                 + " LEFT JOIN " + TABLENAME_KindergartenGroups + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " //#18938 kindergarten groups
                                                 + " WHERE "
                                                 + " s.BuildingNumber = " + building_number + " AND s.Grade!=98 " + whereClause_stuRefNum + " AND s.IsIncludeInStateReporting = 1 " + whereClause_k12_course
                                                 + " AND " + stateIDColumn + " <> ''"

                                                 + " AND c.GradingSchemeID = " + gradingSchemeID + " AND cs.TermCode = " + termcode + ""
                                                 + " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final')"
                                                 + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " //Don't include those courses this time.
                                                 + " AND cs.Teacher!=0 "
                                                 ;

                                // Blocks accumulate in order of dt_termcount rows and then of i;
                                // UNION's duplicate removal applies across all of them.
                                sb.Append(tt);
                            }//end for loop
                        }//end foreach

                        // With no inverted schemes, or only unsupported ones, nothing is appended
                        // and the union has just the base and closing selects.
                        if (sb.Length > 0)
                        {
                            infocampus_query += sb.ToString();
                        }

                        // Closing select: relabels sections with term code 3 or 10 as TermCode 1
                        // for schemes whose detail Year is exactly 'Final', complementing the base
                        // select, which excludes those rows. The column order must still match the
                        // base select.
                        infocampus_query += " UNION SELECT DISTINCT "
                                         + " c.CourseNum "
                                         + ", c.UserCourseID "
                                         + ", c.CourseName "
                                         + ", c.CourseTermType "
                                         + ", c.RalvoBexCourseCode "
                                         + ", c.ScedCode "
                                         + ", c.GradingSchemeID"
                                         + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
                                         + ", s.StuRefNum "
                                         + ", cs.SectionID "
                                         + ", " + 1 + " as TermCode "
                                         + ", tcc.RalvoBexTermDescriptor_NE_V3"
                                         + ", tcc.RalvoBexTermDescriptorName"
                                         + ", tcc.RalvoBexTermDescriptorName_Alt"
                                         + ", tcc.ColumnNameShort "
                                         + ", tc.TermCodeDescShort "
                                         + ", cs.Period "
                                         + ", cs.Teacher"
                                         + ", cs.Room"
                                         + ", cs.DeliveryModel "
                                         + ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
                                         + ", cs.DualCredit"
                                         + ", tch.FileFolder AS FileFolderNumber "
                                         + ", tch.Teacher AS DisplayName "
                                         + ", rm.room AS Classroom "
                                         + ", td.TermCode as TermCodeAlt"
                                         + ", s.LastName "
                                         + ", s.FirstName "
                                         + ", CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName"
                                         + ", s.Grade AS GradeLevel "
                                         + ", s.BuildingNumber "
                                         + ", Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate "
                                         + ", Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate "
                                         + ", sg.FromDate2 AS StartDate2 "
                                         + ", Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 "
                                         + ", gs.TermType "
                                         + ", gs.IsYearSem1Gr "
                                         + ", gs.IsTermGrade "
                                         + ", gs.IsSubTerm1Gr "
                                         + ", gs.IsSubTerm2Gr "
                                         + ", gs.IsSubTerm3Gr "
                                         + ", gs.Divisor "
                                         + ", sg.ExamGrade "
                                         + ", sg.YearGrade "
                                         + ", sg.Qtr1Grade "
                                         + ", sg.Qtr2Grade "
                                         + ", sg.Qtr3Grade "
                                         + ", sg.Qtr4Grade "
                                         + ", sg.Sem1Grade "
                                         + ", sg.Sem2Grade "
                                         + ", sg.Tri1Grade "
                                         + ", sg.Tri2Grade "
                                         + ", sg.Tri3Grade "
                                         + ", sg.Hex1Grade "
                                         + ", sg.Hex2Grade "
                                         + ", sg.Hex3Grade "
                                         + ", sg.Hex4Grade "
                                         + ", sg.Hex5Grade "
                                         + ", sg.Hex6Grade "
                                         + ", sg.SummerGrade "
                                         + ",";

                        // Crosswalk, term and term-date joins use code 1 instead of the section's
                        // term, so descriptors and default dates come from term 1. The same
                        // student, state ID, SCED and teacher filters as the base select are
                        // repeated here, and non-inverted schemes are required.
                        infocampus_query += schoolId + " as school_id"
                                         + ", " + building_number + " as bldgNum "
                                         + ", " + dbBldgNum + " as dbBldgNum "
                                         + ", " + stateIDColumn + " AS StateId "
                                         + ", IFNULL(sg.CreditsEarnedOverride, 0) AS CreditsEarnedOverride "
                                         + ", sgsd.IsInvertedScheme "
                                         + " FROM "
                                         + TABLENAME_scheduleGrades + " sg "
                                         + " JOIN " + TABLENAME_students + " s ON sg.StuRefNum = s.StuRefNum "
                                         + " JOIN " + TABLENAME_courseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
                                         + " JOIN " + TABLENAME_courses + " c ON cs.CourseNum = c.CourseNum "
                                         + " JOIN " + TABLENAME_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID "
                                         + " JOIN " + TABLENAME_GradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID "
                                         + " JOIN " + TABLENAME_GradeTypeCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + 1
                                         + " LEFT JOIN " + TABLENAME_rooms + " rm ON cs.Room = rm.RoomNumber "
                                         + " LEFT JOIN " + TABLENAME_teachers + " tch ON cs.Teacher = tch.TeacherNumber "
                                         + " LEFT JOIN " + TABLENAME_terms + " tc ON tc.TermCode = " + 1 // DIFFERENT
                                         + " LEFT JOIN " + TABLENAME_TemTermDatesTable + " td ON td.TermCode = " + 1 // DIFFERENT
                                         + statePostalAbreviation_if_different_state
                                         + " LEFT JOIN " + TABLENAME_KindergartenGroups + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " //#18938 kindergarten groups
                                         + " WHERE "
                                         + " s.BuildingNumber = " + building_number + " AND cs.TermCode IN (" + 3 + "," + 10 + ") "
                                         + " AND s.Grade!=98 " + whereClause_stuRefNum + " AND s.IsIncludeInStateReporting = 1 " + whereClause_k12_course
                                         + " AND " + stateIDColumn + " <> ''"
                                         + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0"
                                         + " AND sgsd.Year = 'Final'"
                                         + " AND c.ScedCode <> '' AND c.ScedCode <> ' ' " //Don't include those courses this time.
                                         + " AND cs.Teacher!=0 "
                                         ;

                        // Runs the whole union as one statement; because it is UNION and not UNION
                        // ALL, fully identical rows from different parts collapse into one.
                        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(infocampus_query, myConnection);
                        // The same lookup as at the start of the method is repeated; .Value
                        // assumes it is still non-null, as the earlier check found.
                        DateTime last_schoolday = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, dbBldgNum, yearXXYY).Value;
                        // An empty result means none of the selected students has a qualifying
                        // section, which is reported as error 000 below.
                        if (dt.Rows.Count > 0)
                        {
                            // From V7 ambiguities.txt:
                            //
                            // 5. infoCampus did not send the end date for a Students, Courses, or Programs association when data was submitted for 2021. Neither did they send redundant data that 
                            // was conflicting, such as two termCodes and two names that did not match termCodes. This happens when we combine F1 and F2 or F3 and F4 in some situations, so we 
                            // need to make sure everything matches.
                            // 5. b. studentSectionAssociations must exist within the studentSchoolAssociation. Since the studentsSectionAssociations are sent whether or not the 
                            // studentSchoolAssociation still exists and encompasses the course end date, it must be resent.
                            if (year_num_for_grade >= 2025)
                            {
                                // Only school years beginning 2025 or later send anything. For
                                // earlier years a non-empty result produces no sends and no report
                                // row.
                                SendStudentSectionAssociation_base(dt, studentSchoolAssociations, dt_gradeValues, dt_gradingscheme, ref dt_AllDescriptors, ref dt_days, dtTermCrosswalk, yearXXYY, last_schoolday, clientConfigV7, ref dt_detail);
                            }
                        }
                        else
                        {
                            // The error row is built from dt_detail's own schema, so the ERROR,
                            // ERROR_CODE and ZENRETIX_RunDuration columns must exist there.
                            DataRow row = dt_detail.NewRow();
                            row["ERROR"] = "Student(s) is not enrolled in any course sections.";
                            row["ERROR_CODE"] = "000";
                            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                            // Restarting resets the timer so any later row's duration does not
                            // include this one.
                            stopwatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, Reporting.RalvoBexActions.Send, ref dt_detail);
                        }
                    }
                    else
                    {
                        // Reached when the school has no studentSchoolAssociations on the service;
                        // the section query is never built in this case.
                        DataRow row = dt_detail.NewRow();
                        row["ERROR"] = "No enrollment records (SSA) have been submitted for this student, therefore no studentSectionAssociations may be submitted at this time.";
                        row["ERROR_CODE"] = "004";
                        row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                        stopwatch.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, Reporting.RalvoBexActions.Send, ref dt_detail);
                    }
                }
            }
        }
        else
        {
            // Building-level error: ERROR_STU names the building, and no ERROR_CODE is set here,
            // unlike the other two error rows.
            DataRow row = dt_detail.NewRow();
            row["ERROR_STU"] = "Building: " + building_number;
            row["ERROR"] = "No end-of-year day number specified for this building, therefore no studentSectionAssociations may be submitted at this time.";
            // The stopwatch is not restarted here because nothing else is timed after this row.
            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, Reporting.RalvoBexActions.Send, ref dt_detail);
        }
    }
}
