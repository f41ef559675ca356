/*
 * Collects the course sections a Wisconsin building schedules for state-reported students in one
 * school year, turns each qualifying course and reporting term into a RalvoBex course offering,
 * and posts the offerings one by one through CourseOfferingsApi. SendCourseOfferings works in
 * three phases. First it builds one UNION query from three kinds of branch: linear schemes keyed
 * by section term, inverted schemes expanded into per-term rows, and final schemes mapped to term
 * 1. Second, it checks each returned row against the course code crosswalk and the grading scheme.
 * Third, it posts the assembled offerings. Each check failure and each post result becomes a row
 * in the caller's dt_detail table, followed by one summary line, while the ref progressmsg and
 * progress2 values report progress to the caller.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Collections.Concurrent;
using GalmeNia;
using TelmeLio;
using SolviVex;
using IxteZa;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using DormeRel.Sdk;
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

/// <summary>
/// This class is a responsibility-based partial class of the ralvobex_zenretix class.
/// It contains all logic that sends Course Offerings to RalvoBex.
/// This class specifically handles Wisconsin specific elements of the 
/// RalvoBex data model and API.
/// </summary>
public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// dt_AllDescriptorsCache and dt_detail are shared with the caller by ref: descriptor lookups
    /// receive the cache, and every log row lands in dt_detail. yearXXYY must hold at least four
    /// characters because two-character pieces of it are parsed into years. A non-empty course_num
    /// narrows every query to that one course, while null or empty sends all of the building's
    /// courses.
    /// </summary>
    public static void SendCourseOfferings(MySqlConnection myConnection, ref DataTable dt_AllDescriptorsCache, string bldgNum, int dbBldgNum, string yearXXYY, 
        DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string course_num = null)
    {
        // logging the status
        var localStopWatch = Stopwatch.StartNew();
        // The incoming message is kept so that later updates can be rebuilt from it instead of
        // piling onto text this method wrote earlier.
        string localProgress = progressmsg;
        progress2 = 0;
        progressmsg = localProgress + " - Gathering records. ";
        Common_thread_safe.LoadDays(yearXXYY, myConnection); // for potential use with effective and expiration dates

        // The last two characters of yearXXYY become SchoolYearXX and the first two become
        // SchoolYearYY, each prefixed with 20: for "2425", SchoolYearXX is 2025 and SchoolYearYY
        // is 2024. SchoolYearYY drives the YearAsOfFall filters and the 2021 and 2026 cutoffs,
        // while SchoolYearXX goes into each session reference.
        short SchoolYearXX = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short SchoolYearYY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        //Building Reference
        int localRalvobexBuildingId = Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
        // One school reference is built here and shared by every offering created below.
        var schoolReference = new RalvoBexSchoolReference(localRalvobexBuildingId);

        // Names from the helper carry the school year, and some also carry the building number, so
        // the queries read that year's, or that year and building's, copy of each table. The
        // static and crosswalk tables below are used as named, with no suffix.
        string table_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string table_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string table_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string table_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string table_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string table_Rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        string table_Descriptors = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        string table_GradingTermCrosswalk = "static_GradingTermCrosswalk";
        string table_CourseCodeCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string table_GradingSchemes = "static_gradingschemes";
        string table_GradingSchemesDetail = "static_GradingSchemesDetail";
        string table_CareerPathway_WI = "CourseCareerPathways_WI";

        progressmsg = progressmsg + " - SendCourseOfferings: Gathering Data";

        //---------------------- Build list from Courses and CourseSections
        //--Define Wisconsin-specific query modifier
        string questryModifier = "";

        // The modifier is appended to every query below, including the inverted-scheme lookup, so
        // a single-course run applies the same filter in all UNION branches.
        if (!String.IsNullOrEmpty(course_num))
        {
            long courseNumValue;
            // A value that parses as a long is written back as bare digits, and anything else is
            // escaped and quoted, so "00123" becomes 123 while "ENG-1" becomes a quoted string
            // literal.
            string courseNumLiteral = long.TryParse(course_num, out courseNumValue) ? courseNumValue.ToString() : "'" + MySqlHelper.EscapeString(course_num) + "'";
            // we need to add the where for the course_num
            questryModifier = " AND c.UserCourseID = " + courseNumLiteral + " ";
            // if the school year is less than 2021 we must work with CourseNum rather than UserCoruseID
            if(SchoolYearYY < 2021)
            {
                // Before 2021 the course is matched on CourseNum, the same column used as the
                // local course code for those years further down.
                questryModifier = " AND c.CourseNum = " + courseNumLiteral + " ";
            }
        }

        long bldgNumValue;
        // The building number follows the same literal rule, and a null bldgNum becomes an empty
        // quoted string.
        string bldgNumLiteral = long.TryParse(bldgNum, out bldgNumValue) ? bldgNumValue.ToString() : "'" + MySqlHelper.EscapeString(bldgNum ?? "") + "'";


        // we need to find all RalvoBex course offerings that have a grading scheme cooresponding to StartOfYear - StartOfYear scheme (format 'SY')

        DataTable table_CoursesWithSY = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + 
            table_Courses + " c  JOIN " + table_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + 
            table_CourseSections + " cs ON cs.CourseNum = c.CourseNum JOIN " +
            // we need definitions for this grading scheme to check for default terms
            table_GradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
            " WHERE sgsd.IsInvertedScheme = 1 " + questryModifier + ";"
            , myConnection);

        // linear schemes that are not final schemes use the term code of the course section
        string sqlQueryStr = "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , sgsd.IsInvertedScheme , cs.TermCode , tcc.RalvoBexTermDescriptorName_Alt , tcc.ColumnNameShort , ecc.Comment AS CourseCodeStatus " +
            " FROM " + table_ScheduleGrades + " sg  JOIN " + table_Students + " s ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + table_CourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + table_Courses + " c ON cs.CourseNum = c.CourseNum  JOIN " +
            table_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode JOIN " + table_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  LEFT JOIN " +
            table_CourseCodeCrosswalk + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + SchoolYearYY.ToString() +
            " WHERE s.BuildingNumber = " + bldgNumLiteral + " AND s.IsIncludeInStateReporting = 1 " +
            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN ( " + string.Join(",", 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17) + ") " +
            " AND cs.Teacher!=0 " + questryModifier + " AND c.RalvoBexCourseCode != 0 " +
            " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
            " AND (sgsd.Year is NULL OR sgsd.Year <> 'Final') ";

        // For each Start of Year scheme, send separate offerings for the reporting terms of semester 1 and semester 2.
        // We do this by adding a deterministic number (4 or 11) to the term number derived from the start of year term code.
        string CodesByHasherClause = "";
        // The query just run returns distinct grading scheme and section term code pairs for
        // courses whose scheme detail has IsInvertedScheme = 1 and whose scheme TermType equals
        // the course's CourseTermType. Each pair is expanded below into one extra UNION branch per
        // reporting term.
        DataRow[] dr_CoursesWithSY = table_CoursesWithSY.Select();
        for (int i = 0; i < dr_CoursesWithSY.Length; i++)
        {
            int gsId = Convert.ToInt32(dr_CoursesWithSY[i]["GradingSchemeID"]);
            int termCode = Convert.ToInt32(dr_CoursesWithSY[i]["TermCode"]);
            int int_term_number = 0;
            int what = 0;
            int int_semester_Zero = 0;
            // Only schemes 4, 8, 13, 15, 19 and 25 are expanded. In each case, what is the number
            // of reporting terms per block, int_term_number is the last term number of the block
            // for this term code, and int_semester_Zero is the term code that term number 1 maps
            // to.
            switch (gsId)
            {
                // Example: scheme 4 with termCode 3 gives int_term_number = (1 * 2) + 2 = 4, so
                // term numbers 3 and 4 map to term codes 4 + 2 = 6 and 7. With termCode 2 it gives
                // term numbers 1 and 2, which map to codes 4 and 5.
                case 4:
                    what = 2;
                    int_term_number = ((termCode - 2) * what) + what;
                    int_semester_Zero = 4;
                    break;
                // Example: scheme 8 with termCode 3 gives (1 * 3) + 3 = 6, so term numbers 4, 5
                // and 6 map to codes 14, 15 and 16.
                case 8:
                    what = 3;
                    int_term_number = ((termCode - 2) * what) + what;
                    int_semester_Zero = 11;
                    break;
                case 13:
                    what = 2;
                    int_term_number = ((termCode - 2) * what) + what;
                    int_semester_Zero = 4;
                    break;
                case 15:
                    what = 3;
                    int_term_number = ((termCode - 2) * what) + what;
                    int_semester_Zero = 11;
                    break;
                // Schemes 19 and 25 subtract 8 instead of 2: termCode 9 gives (1 * 2) + 2 = 4, so
                // term numbers 3 and 4 map to codes 13 and 14.
                case 19:
                    what = 2;
                    int_term_number = ((termCode - 8) * what) + what;
                    int_semester_Zero = 11;
                    break;
                case 25:
                    what = 2;
                    int_term_number = ((termCode - 8) * what) + what;
                    int_semester_Zero = 11;
                    break;
                // Any other scheme id adds no branch, so its sections produce no rows from these
                // expanded branches.
                default:
                    continue;
            }

            // The loop always runs exactly what times, from int_term_number - what + 1 up to
            // int_term_number, whatever the term code.
            for (int int_trim = 1 + (int_term_number - what); int_trim <= int_term_number; int_trim++)
            {
                // Term number 1 lands on int_semester_Zero, and each later term number lands on
                // the next code.
                int termCode_SYQ = int_semester_Zero + (int_trim - 1);
                string checker_SYQ = " UNION ";
                // Each branch reports the computed code as TermCode and joins the term crosswalk
                // on that code rather than on the section's own TermCode. It still limits sections
                // to this scheme id and this original term code. Its column list matches the other
                // branches so the UNION lines up.
                checker_SYQ += "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , sgsd.IsInvertedScheme , " + termCode_SYQ.ToString() + " as TermCode , tcc.RalvoBexTermDescriptorName_Alt , tcc.ColumnNameShort , ecc.Comment AS CourseCodeStatus " +
                    " FROM "+ table_ScheduleGrades + " sg  JOIN " + table_Students + " s ON sg.StuRefNum = s.StuRefNum  JOIN " + table_CourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    " JOIN " + table_Courses + " c ON cs.CourseNum = c.CourseNum  JOIN "+ table_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + termCode_SYQ.ToString() + "  JOIN "+table_GradingSchemesDetail + 
                    " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  LEFT JOIN "+table_CourseCodeCrosswalk+" ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = "+ 
                    SchoolYearYY.ToString() +
                    " WHERE s.BuildingNumber = " + bldgNumLiteral + " AND s.IsIncludeInStateReporting = 1 " +
                    " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " + // to require an equal schedule to send out a CourseSection
                    " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                    " AND cs.TermCode IN ( " + string.Join(",", 1,2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17) + ") " + // Wisc terms include 1. All possible terms are included through 17.
                    " AND cs.Teacher!=0 " + questryModifier + " AND c.RalvoBexCourseCode != 0 " +
                    " AND c.GradingSchemeID = " + gsId.ToString() + " AND cs.TermCode = " + termCode.ToString() + " ";
                // Branches are concatenated in the order the pairs were returned, and each begins
                // with UNION so it can follow the linear query directly.
                CodesByHasherClause += checker_SYQ;
            }
        }

        // So far, sqlQueryStr selects linear, non-final schemes (IsInvertedScheme = 0 and Year
        // null or not Final). It takes sections with term code 1 to 17, a period other than 255
        // and a nonzero teacher, for this building's students who are included in state reporting,
        // and its TermCode is the section's own code. With no expanded branches, the query goes
        // straight on to the final-scheme branch.
        if (CodesByHasherClause.Length > 0)
        {
            sqlQueryStr += CodesByHasherClause;
        }
        // we need to add the scheme filter to grab the final schemes
        sqlQueryStr += "UNION " +
            "SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID AS GradingScheme , sgsd.IsInvertedScheme , 1 as TermCode , tcc.RalvoBexTermDescriptorName_Alt , tcc.ColumnNameShort , ecc.Comment AS CourseCodeStatus " +
            " FROM " + table_ScheduleGrades + " sg  JOIN " + table_Students + " s ON sg.StuRefNum = s.StuRefNum " +
            " JOIN " + table_CourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + table_Courses + " c ON cs.CourseNum = c.CourseNum  JOIN " +
            table_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = 1  JOIN " + table_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  LEFT JOIN " +
            table_CourseCodeCrosswalk + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + SchoolYearYY.ToString() +
            " WHERE s.BuildingNumber = " + bldgNumLiteral + " AND s.IsIncludeInStateReporting = 1 " +
            " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0" + // to require an equal schedule to send out a CourseSection
            " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            " AND cs.TermCode IN ( " + string.Join(",", 3, 10) + ") " +
             
            " AND cs.Teacher!=0 " + questryModifier + " AND c.RalvoBexCourseCode != 0 " +
            // we need to add the scheme filter to grab linear schemes
            " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
            // we need to add the scheme filter to grab the final schemes
            " AND sgsd.Year = 'Final' ";
        // The final-scheme branch just appended maps sections with term code 3 or 10 on Final
        // linear schemes to term code 1. UNION drops identical rows across all branches, so many
        // sections of one course in one term collapse to a single row, while different TermCode
        // values stay separate offerings.
        DataTable table_CourseSectionGradeScale = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQueryStr, myConnection);
        progressmsg = localProgress + " - Found " + table_CourseSectionGradeScale.Rows.Count.ToString()+" records.";
        // The whole crosswalk, for all years, is loaded once here and used only to check that a
        // state course code exists.
        DataTable table_CourseCodes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Code, RalvoBexTitle "+
            " FROM "+table_CourseCodeCrosswalk+" ORDER BY Code;", myConnection);

        //---------------------- Create RalvoBex Course Offering structures from Courses and Sections
        var offerings = new List<RalvoBexCourseOffering>();


        // Each result row is one course and term pair, and it either becomes an offering or adds
        // one error row to dt_detail.
        for (int i = 0; i < table_CourseSectionGradeScale.Rows.Count; i++)
        {
            // Percent of rows processed, rounded down: with 3 rows the values are 33, 66 and 100.
            progress2 = (int)System.Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(table_CourseSectionGradeScale.Rows.Count) * 100.0);
            progressmsg = localProgress + " - Assembling " + (i + 1).ToString() + " of " + table_CourseSectionGradeScale.Rows.Count.ToString() + " records.";
            string schoolCourseId = "";
            // From 2021 on, the reported course id is UserCourseID, and earlier years use
            // CourseNum.
            if (SchoolYearYY < 2021)
            {
                schoolCourseId = table_CourseSectionGradeScale.Rows[i]["CourseNum"].ToString();
            }
            else
            {                
                schoolCourseId = table_CourseSectionGradeScale.Rows[i]["UserCourseID"].ToString();
            }

            string stateCourseCode = table_CourseSectionGradeScale.Rows[i]["StateCourseCode"].ToString();
            string migratedCourseNum = table_CourseSectionGradeScale.Rows[i]["CourseNum"].ToString();
            string termDescriptorName = table_CourseSectionGradeScale.Rows[i]["RalvoBexTermDescriptorName_Alt"].ToString();
            string termDescriptorCode = table_CourseSectionGradeScale.Rows[i]["ColumnNameShort"].ToString();
            int gradingSchemeId = Convert.ToInt32(table_CourseSectionGradeScale.Rows[i]["GradingScheme"]);
            string ZenretixCourseName = table_CourseSectionGradeScale.Rows[i]["CourseName"].ToString();
            string CourseCodeStatus = table_CourseSectionGradeScale.Rows[i]["CourseCodeStatus"].ToString();

            // Checks run in order (state code present, code in crosswalk, scheme assigned, then
            // code status), and the first failure logs its error and skips the row.
            if (stateCourseCode != "")
            {
                // The code goes unquoted into the DataTable filter, and the row passes when any
                // crosswalk Code matches it.
                if (table_CourseCodes.Select("Code = " + stateCourseCode).Length > 0)
                {
                    // A scheme id of 0 is treated as no scheme assigned.
                    if (gradingSchemeId != 0)
                    {
                        bool offerScheduleGrades = Convert.ToBoolean(table_CourseSectionGradeScale.Rows[i]["IsInvertedScheme"]);
                        var courseReference = new RalvoBexCourseReference(stateCourseCode, 48856);
                        // CourseCodeStatus comes from the LEFT JOIN on the crosswalk for
                        // SchoolYearYY. When no crosswalk row matches, the DBNull value reads as
                        // an empty string, neither status check fires, and the offering is built.
                        if (CourseCodeStatus.Contains("Replaced By"))
                        {
                            DataRow logRow = dt_detail.NewRow();
                            logRow["ERROR"] = "Course: " + schoolCourseId + " SchoolId: " + localRalvobexBuildingId.ToString() + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                            logRow["ZENRETIX_RunDuration"] = localStopWatch.ElapsedMilliseconds.ToString();
                            // Restarting after every log row makes ZENRETIX_RunDuration the time
                            // since the previous logged row, not since the start.
                            localStopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(logRow, Reporting.RalvoBexResourceTypes.CourseOffering, "Send", ref dt_detail);
                        }
                        else if (CourseCodeStatus.StartsWith("D"))
                        {
                            // A status beginning with D is logged as deprecated. The archived
                            // check above runs first, so a status containing Replaced By is
                            // reported as archived even if it also begins with D.
                            DataRow logRow = dt_detail.NewRow();
                            logRow["ERROR"] = "Course: " + schoolCourseId + " SchoolId: " + localRalvobexBuildingId.ToString() + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                            logRow["ZENRETIX_RunDuration"] = localStopWatch.ElapsedMilliseconds.ToString();
                            localStopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(logRow, Reporting.RalvoBexResourceTypes.CourseOffering, "Send", ref dt_detail);
                        }
                        else
                        {
                            // careerPathwayCount tracks the size of v2Career and decides below
                            // whether an extension is attached.
                            int careerPathwayCount = 0;
                            var v2Career = new List<WiCourseOfferingCareerPathway> { };
                            // Career pathways are looked up only for school years before 2026, so
                            // from 2026 on the offering is sent without the Wisconsin extension.
                            if (SchoolYearYY < 2026)
                            {
                                // we need to gather and add career pathway - WI
                                DataTable temp = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                    "SELECT ccp.CourseNum , ccp.CareerPathwayCode , edt.description as CareerPathwayDescription " +
                                    " FROM " + table_CareerPathway_WI + " ccp  LEFT JOIN " + table_Descriptors + " edt ON edt.objectName = 'CareerPathwayDescriptors' AND edt.codeValue = ccp.CareerPathwayCode " +
                                    " WHERE ccp.YearAsOfFall = " + SchoolYearYY.ToString() + " AND ccp.CourseNum = " + migratedCourseNum +
                                    " AND ccp.BuildingNumber = " + dbBldgNum.ToString() + ";", myConnection);
                                // The pathway rows are matched on CourseNum rather than the
                                // reported course id, plus the year and the database building
                                // number.
                                for (int j = 0; j < temp.Rows.Count; j++)
                                {
                                    string resourceValue = temp.Rows[j]["CareerPathwayCode"].ToString();
                                    // Empty and "0" codes are skipped, and each remaining code is
                                    // resolved through the descriptor helper, which receives the
                                    // shared cache and the detail log.
                                    if ((resourceValue != "") && (resourceValue != "0"))
                                    {
                                        var tempdescriptor = new WiCourseOfferingCareerPathway(GetDescriptorURLandValue("CareerPathwayDescriptor", resourceValue, DateTime.Now, ref dt_AllDescriptorsCache, ref dt_detail));
                                        v2Career.Add(tempdescriptor);
                                        careerPathwayCount += 1;
                                    }
                                }
                            }
                            // The session is identified by building, SchoolYearXX and the term
                            // descriptor name from the crosswalk row, so each term of the same
                            // course becomes a separate offering.
                            var sessionReference = new RalvoBexSessionReference(localRalvobexBuildingId, SchoolYearXX, termDescriptorName);
                            // An empty GUID string is passed as the first argument and the
                            // optional fields are left null. Only the local course title is
                            // filled, from the course name.
                            var localRalvoBexCourseOffering = new RalvoBexCourseOffering(Guid.Empty.ToString(), schoolCourseId, courseReference, schoolReference, sessionReference, courseLevelCharacteristics: null, curriculumUsed: null, fullSchoolYear: null, localCourseTitle: ZenretixCourseName, offeredGradeLevels: null, recordId: null, lastModifiedDate: null, ext: null);
                            // we need to add the extension if more than 0 extensions as of 2025/26
                            if(careerPathwayCount > 0 && SchoolYearYY<2026)
                            {
                                // The extension is built inside out: pathways go into the
                                // Wisconsin extension, that goes into the extensions container,
                                // and the container becomes the offering's Ext.
                                var v2Extension = new WiCourseOfferingExtension(null);
                                v2Extension.CareerPathways = v2Career;
                                var v2Exts = new CourseOfferingExtensions(null);
                                v2Exts.Wi = v2Extension;
                                localRalvoBexCourseOffering.Ext = v2Exts;
                            }
                            // Only offerings that pass every check are queued, and nothing is
                            // posted until all rows are assembled.
                            offerings.Add(localRalvoBexCourseOffering);
                        }
                    }
                    else
                    {
                        DataRow logRow = dt_detail.NewRow();
                        logRow["ERROR"] = "Course: " + schoolCourseId + " - no grading scheme assigned to this course.  Please edit on Schedules - Course - Edit Course Data in Grading Scheme tab.";
                        logRow["ZENRETIX_RunDuration"] = localStopWatch.ElapsedMilliseconds.ToString();
                        localStopWatch.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(logRow, Reporting.RalvoBexResourceTypes.CourseOffering, "Post", ref dt_detail);
                    }
                }
                else
                {
                    // Reached when the state code is non-empty but matches no crosswalk Code for
                    // any year.
                    DataRow logRow = dt_detail.NewRow();
                    logRow["ERROR"] = "Course: " + schoolCourseId + " - invalid state course code assigned.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                    logRow["ZENRETIX_RunDuration"] = localStopWatch.ElapsedMilliseconds.ToString();
                    localStopWatch.Restart();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(logRow, Reporting.RalvoBexResourceTypes.CourseOffering, "Post", ref dt_detail);
                }
            }
            else
            {
                DataRow logRow = dt_detail.NewRow();
                logRow["ERROR"] = "Course: " + schoolCourseId + " - no state course code assigned.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                logRow["ZENRETIX_RunDuration"] = localStopWatch.ElapsedMilliseconds.ToString();
                localStopWatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(logRow, Reporting.RalvoBexResourceTypes.CourseOffering, "Post", ref dt_detail);
            }
        }
        // Assembly is finished here, so progress2 already stands at 100 if any rows were found.
        progressmsg = localProgress + " - SendCourseOfferings: Sending Data.";
        //---------------------- Post
        var apiInstance = new CourseOfferingsApi(clientConfigV7);
        // These totals collect values from successful posts only and feed the summary line written
        // after the loop.
        int totalElapsedMs = 0, totalRetriesInvoked = 0;
        string httpStatusCodes = "";
        var headers = new Dictionary<string, string>();
        // Offerings are posted one at a time in assembly order, and each post gets its own log row
        // whether it succeeds or fails.
        foreach (var offering in offerings)
        {
            string ElapsedMilliseconds = "";
            string RetriesInvoked = "";
            string HttpStatusCodes = "";
            int resultCode = 0;
            string resultMessage = "";
            headers.Clear();
            try
            {
                ApiResponse<Object> result = apiInstance.PostCourseOfferingWithHttpInfo(offering);
                resultCode = result.StatusCode;
                headers = (Dictionary<string, string>)result.Headers;
                // The response headers carry the timing, retry and status values. The first two
                // are parsed as integers and summed, and the status strings are appended to the
                // running text with no separator.
                headers.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                totalElapsedMs += Int32.Parse(ElapsedMilliseconds);
                totalRetriesInvoked += Int32.Parse(RetriesInvoked);
                httpStatusCodes += HttpStatusCodes;
            }
            catch (ApiException e)
            {
                // Only ApiException is caught here. The row is still logged with its error code
                // and message, while the header-based fields stay empty strings. Any other
                // exception leaves the method before the summary line is written.
                resultCode = e.ErrorCode;
                resultMessage = e.Message;
            }
            // log results
            DataRow newrow = dt_detail.NewRow();
            // ERROR_STU identifies the offering by local course code, state course code, session
            // name and building.
            newrow["ERROR_STU"] = "Course: " + offering.LocalCourseCode + "  State Course Code: " + offering.CourseReference.CourseCode + "  Term Type: " + offering.SessionReference.SessionName + "  Building: " + bldgNum;
            newrow["ERROR"] = resultCode.ToString() + " " + resultMessage;
            newrow["ERROR_CODE"] = resultCode.ToString();
            // The serialized offering is stored so the exact payload sent can be read from the
            // report.
            newrow["JSON_SENT"] = offering.ToJson();
            newrow["API_RunDuration"] = ElapsedMilliseconds;
            newrow["RetriesInvoked"] = RetriesInvoked;
            newrow["HttpStatusCodes"] = HttpStatusCodes;
            newrow["ZENRETIX_RunDuration"] = localStopWatch.ElapsedMilliseconds.ToString();
            localStopWatch.Restart();
            // After the loop, the summary line receives the API totals and the time since the last
            // logged row, and a null course_num prints as empty text.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(newrow, Reporting.RalvoBexResourceTypes.CourseOffering, "Post", ref dt_detail);
        }
        // we need to add the summary here for logging... 
        Reporting.addSummaryLineToDetail("SendCourseOfferings (" + dbBldgNum.ToString() + ", " + course_num + ") finished.", ref dt_detail, Reporting.RalvoBexResourceTypes.CourseOffering, "004", true, totalElapsedMs.ToString(), totalRetriesInvoked.ToString(), httpStatusCodes, localStopWatch.ElapsedMilliseconds.ToString());

        // The final message replaces all earlier text after localProgress, and progress2 is set to
        // 100 even when no rows were found.
        progressmsg = localProgress + " - Done.";
        progress2 = 100;
    } // end of SendCourseOfferings
}
