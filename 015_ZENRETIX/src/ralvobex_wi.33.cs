/*
 * Reads a building's grade and special-education data from MySQL tables named by year and
 * building, and sends it to RalvoBex through the DormeRel SDK client. Each outcome is recorded as
 * a row in the dt_detail report table, which every method here shares with the descriptor table,
 * both passed by ref. SendGrades builds one UNION query in three layers: ordinary gradebook rows,
 * rows given generated term codes for inverted grading schemes, and year-final rows. It then loads
 * grade-value and term lookup tables and passes everything to a sender chosen by school year. The
 * SEORA sender posts a single student record, and the homeless-program wrapper judges its
 * overload's outcome from a separate error log before merging that log into dt_detail.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Web.Configuration;
using System.Web.UI;
using System.Diagnostics.Eventing.Reader;
using System.Net.Mail;

using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;

using ZENRETIXApexCredit;
using TelmeLio;
using IxteZa;
using ZENRETIXHealthData;
using DalmeVia;
using BririVio;

using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Client;

public partial class ralvobex_wi : ralvobex_zenretix
{
    #region functions to send to ralvobex
    /// <summary>
    /// Builds one UNION query for a building's course grades and hands the rows to the RalvoBex grade
    /// sender that matches the school year. CourseNumber and stuRefNum narrow the query when given;
    /// null or empty means every course or every student in the building.
    /// </summary>
    public static void SendGrades(MySqlConnection myConnection, int BuildingNumber, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, string CourseNumber = null, string stuRefNum = null)
    {
        Stopwatch sw_totalBase = Stopwatch.StartNew();

        // yearXXYY must hold at least four characters, or Substring throws. The first two become
        // the fall year and the next two the spring year, e.g. "2425" gives FromSchoolYear 2024
        // and ToSchoolYear 2025. FromSchoolYear later picks the course filter column, the
        // crosswalk year and the sender version.
        short FromSchoolYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short ToSchoolYear = System.Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        //2024/07/11 add state id to look up
        string xtraJoin = String.Empty;
        // getStateIDColumn, keyed on the static statePostalAbreviation, returns the SQL expression
        // selected as StateId and may write extra join text into xtraJoin by ref. Both are pasted
        // unchanged into every UNION part below, so any alias they use must be valid in each part.
        string stateId = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref xtraJoin);
        // DbBuildingNumber must be numeric or Convert.ToInt32 throws; it names the per-building
        // tables, while the int BuildingNumber is what the WHERE clauses match against
        // s.BuildingNumber.
        int BldgNum = Convert.ToInt32(DbBuildingNumber);

        // Students, ScheduleGrades and SysInfo_Teachers are looked up by year only; the course,
        // section, room, comment, term-date and grade-value tables below are scoped by both year
        // and building.
        string students_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string sg_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);

        string course_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, BldgNum);
        string cs_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, BldgNum);
        string teachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string roomsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, BldgNum);

        string statesTermTable = "Static_Terms";

        string termCodeCommentsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Comments", yearXXYY, BldgNum);
        string termDatesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, BldgNum);
        string sysInfo_GradeValues_TableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, BldgNum);

        // These scheme, crosswalk and term tables use fixed names shared across every year and
        // building, so only the joins and filters below tie their rows to this run.
        string sysInfoGradingSchemesTableName = "static_gradingschemes";
        string sysInfoGradingSchemesDetailTableName = "static_GradingSchemesDetail";
        string staticGradingTermCrosswalkTermTableName = "static_GradingTermCrosswalk";
        string staticDisciplineStateReportingTermsCrosswalkTableName = "static_RalvobexToCwcsCourseCodeCrosswalk";

        //get three addtional courses levels
        //get the inverted log file - when these are true we need to send term equiv to year
        string xtraWhere = string.Empty;
        // The course filter is added to the inverted-scheme query and to every UNION part, so one
        // course narrows all of them alike; the value is escaped before being placed inside
        // quotes.
        if (!string.IsNullOrEmpty(CourseNumber))
        {
            xtraWhere = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(CourseNumber) + "' ";
            // For fall years before 2021 the filter matches CourseNum instead of UserCourseID,
            // e.g. yearXXYY "2021" gives FromSchoolYear 2020 and so matches CourseNum.
            if (FromSchoolYear < 2021)
            {
                xtraWhere = " AND c.CourseNum = '" + MySqlHelper.EscapeString(CourseNumber) + "' ";
            }
        }

        // A null or empty stuRefNum leaves this blank, so every student in the building is
        // selected.
        string xtraWhereStu = "";
        if (!string.IsNullOrEmpty(stuRefNum))
        {
            xtraWhereStu = " AND s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "' ";
        }

        // Finds distinct grading-scheme and section term-code pairs whose scheme detail has
        // IsInvertedScheme = 1, matching the scheme's TermType to the course's term type. Each row
        // drives the generated UNION blocks further down, and only GradingSchemeID and TermCode
        // are read from it. The query is not limited by building or student, only by the optional
        // course filter.
        DataTable dtInverted = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@" " +
            "SELECT DISTINCT " +
            "   c.GradingSchemeID " +
            " , cs.TermCode " +
            " , gs.TermType , gs.IsYearSem1Gr , gs.YearSem1GrDesc , gs.IsTermGrade , gs.TermGradeDesc , gs.IsSubTerm1Gr , gs.SubTerm1GrDesc , gs.IsSubTerm2Gr , gs.SubTerm2GrDesc , gs.IsSubTerm3Gr , gs.SubTerm3GrDesc " +
            " , gs.Divisor " +
            //course/gb type join gets us sem/tri course that is using a grade book type of terms inside
            " FROM " + course_TableName + " c " +
            //join to gradingSchemesDetail to get if inverted scheme
            " JOIN " + sysInfoGradingSchemesDetailTableName + " sgsd " +
            " ON c.GradingSchemeID = sgsd.GradingSchemeID " +
            " JOIN " + cs_TableName + " cs ON cs.CourseNum = c.CourseNum " +
            " JOIN " + sysInfoGradingSchemesTableName + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
            " WHERE sgsd.IsInvertedScheme = 1 " + 
            xtraWhere + ";", myConnection);


        // The base UNION part returns ordinary gradebook rows: section term codes 1 to 17, no
        // grade-98 students, and a scheme detail with IsInvertedScheme present and equal to 0
        // whose Year is not 'Final'. Every later part must keep this column list in the same
        // order, since UNION pairs columns by position. Dates come from the schedule-grade row
        // when set and otherwise from the term-date row, formatted as unpadded
        // month/day/four-digit year; StartDate2 is left unformatted.
        string sqlUnion = @" " +
                "  SELECT c.CourseNum as LocalCourseCode " +
                ",c.UserCourseID AS LocalCourseCode_21 " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", c.CourseName " +
                ", c.CourseTermType " +
                ", c.RalvoBexCourseCode " +
                ", c.RalvoBexCourseCode AS StateCourseCode " +
                ", c.GradingSchemeID AS GradingScheme " +
                ", gsd.IsInvertedScheme " +
                ", cs.SectionID " +
                ", cs.TermCode " + // To get term codes from course section data
                ", tcc.RalvoBexTermDescriptorName_Alt,tcc.ColumnNameShort, tc.TermCodeDescShort " +
                ", cs.Period " +
                ", cs.Teacher " + ", cs.Room " + ", rm.room AS Classroom " +
                ", td.TermCode as TermCodeAlt " +
                ", s.LastName " +
                ", s.FirstName " +
                ", s.Grade AS GradeLevel " +
                ", s.BuildingNumber " +
                ", " + stateId + " AS StateId " +
                ", Date_Format(IFNULL(sg.FromDate,td.StartDate),'%c/%e/%Y') AS StartDate " +
                ", Date_Format(IFNULL(sg.ToDate,td.EndDate),'%c/%e/%Y') AS EndDate " +
                ", sg.FromDate2 AS StartDate2 " +
                ", Date_Format(IFNULL(sg.ToDate2,td.EndDate),'%c/%e/%Y') AS EndDate2 " +

                ", ecc.Comment AS CourseCodeStatus " +
                ", IFNULL(ecc.IsCareerTechnical, 0) AS IsCareerTechnical " +
                ", ecc.Code AS RalvoBexCourseCodeCheck " +
                //grade info
                ", gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr " +
                ", gs.Divisor " +
                ", sg.ExamGrade " +
                ", sg.YearGrade " +
                ", sg.Qtr1Grade " +
                ", sg.Qtr2Grade " +
                ", sg.Qtr3Grade " +
                ", sg.Qtr4Grade " +
                ", sg.Sem1Grade " +
                ", sg.Sem2Grade " +
                ", sg.Tri1Grade " +
                ", sg.Tri2Grade " +
                ", sg.Tri3Grade " +
                ", sg.Hex1Grade " +
                ", sg.Hex2Grade " +
                ", sg.Hex3Grade " +
                ", sg.Hex4Grade " +
                ", sg.Hex5Grade " +
                ", sg.Hex6Grade " +
                ", sg.SummerGrade " +
                //2024/11/21 add get the TermComment
                ", com.CertificatedProgramStatus " +
                " FROM " + sg_TableName + " sg " +
                " JOIN " + students_TableName + " s ON sg.StuRefNum = s.StuRefNum " +
                " JOIN " + cs_TableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                " JOIN " + course_TableName + " c ON cs.CourseNum = c.CourseNum " +
                " JOIN " + sysInfoGradingSchemesTableName + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                " LEFT JOIN " + roomsTableName + " rm ON cs.Room = rm.RoomNumber " +
                " LEFT JOIN " + teachersTableName + " tch ON cs.Teacher = tch.TeacherNumber " +
                " LEFT JOIN " + statesTermTable + " tc ON tc.TermCode = cs.TermCode " +
                " LEFT JOIN " + termDatesTableName + " td ON td.TermCode = cs.TermCode " +
                //crosswalk for ralvobex term descriptors
                " JOIN " + staticGradingTermCrosswalkTermTableName + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                " JOIN " + sysInfoGradingSchemesDetailTableName + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " +
                //crosswalk for course code
                " LEFT JOIN " + staticDisciplineStateReportingTermsCrosswalkTableName + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + FromSchoolYear + " " +
                //2024/11/21 add get the TermComment
                " LEFT JOIN " + termCodeCommentsTableName + " com ON com.CommentNumber = sg.TermComment " +
                //2024/01/25 lookup sid though addititonal table
                xtraJoin + " " +
                " WHERE s.BuildingNumber = " + BuildingNumber + " " + xtraWhere + xtraWhereStu + "  " +

                //ALLOW q,s,y,hex attached to term in all cases
                " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)  " +

                //remove test only students
                " AND s.Grade!=98 " +
                //where clause - gradebook grades - not inverse grading schemes
                //exclude this from the two three level combos
                " AND gsd.IsInvertedScheme is not null " +
                " AND gsd.IsInvertedScheme = 0 " +
                //exclude the is, yr grade data from third level combos
                " AND (gsd.Year IS NULL OR gsd.Year <> 'Final') ";

        // sql starts with the base part, and the generated and final parts are appended as UNION
        // blocks. Because UNION drops duplicate rows, identical rows produced by repeated
        // dtInverted entries collapse to one.
        string sql = @" " + sqlUnion;

        //add in inverted grades to output
        //additionally we can have 2 or 3 levels that have the school year level also assigned to them - so we need 4 rows
        string thrdlevel = "";
        // For each inverted scheme and term pair, the switch sets how many term codes to generate
        // (OffSetBy) and the first code of the numbering (thisFirstLevTermCode).
        foreach (DataRow dr1 in dtInverted.Rows)
        {
            int rows = 0;
            int thisFirstLevTermCode = 0;
            int OffSetBy = 0;
            // This holds the row's GradingSchemeID, and inCourseEndTerm holds its section
            // TermCode; each generated block also filters on both, so it only matches sections of
            // that scheme and term.
            int inRawDataFirstTermInRange = Convert.ToInt32(dr1["GradingSchemeID"]);
            int inCourseEndTerm = Convert.ToInt32(dr1["TermCode"]);
            int tc2 = 0;
            // Six scheme IDs are handled. 4 and 13 share one formula, 8 and 15 share one, and 19
            // and 25 share one; any other ID is skipped by continue and adds no blocks.
            switch (inRawDataFirstTermInRange)
            {
                case 4:
                    //SE_SE2
                    OffSetBy = 2;
                    // rows marks the last rowNum to emit. For example, TermCode 3 gives ((3 - 2) *
                    // 2) + 2 = 4.
                    rows = ((inCourseEndTerm - 2) * OffSetBy) + OffSetBy;
                    thisFirstLevTermCode = 4;
                    break;
                case 8:
                    //SE_SE3
                    OffSetBy = 3;
                    // With three codes per pair, TermCode 3 gives ((3 - 2) * 3) + 3 = 6, so rowNum
                    // runs 4 to 6 and tc2 takes 14, 15 and 16.
                    rows = ((inCourseEndTerm - 2) * OffSetBy) + OffSetBy;
                    thisFirstLevTermCode = 11;
                    break;
                case 13:
                    //S1_S11
                    OffSetBy = 2;
                    rows = ((inCourseEndTerm - 2) * OffSetBy) + OffSetBy;
                    thisFirstLevTermCode = 4;
                    break;
                case 15:
                    //S1_S12
                    OffSetBy = 3;
                    rows = ((inCourseEndTerm - 2) * OffSetBy) + OffSetBy;
                    thisFirstLevTermCode = 11;
                    break;
                case 19:
                    //SE_SE7
                    OffSetBy = 2;
                    // Schemes 19 and 25 count from term code 8 instead of 2. For example, TermCode
                    // 9 gives ((9 - 8) * 2) + 2 = 4, so rowNum runs 3 to 4 and tc2 takes 13 and
                    // 14.
                    rows = ((inCourseEndTerm - 8) * OffSetBy) + OffSetBy;
                    thisFirstLevTermCode = 11;
                    break;
                case 25:
                    //S1_S71
                    OffSetBy = 2;
                    rows = ((inCourseEndTerm - 8) * OffSetBy) + OffSetBy;
                    thisFirstLevTermCode = 11;
                    break;
                default:
                    //go to the next one
                    continue;
            }

            // The loop always runs exactly OffSetBy times, from rows - OffSetBy + 1 to rows. For
            // scheme 4 with TermCode 3, rows is 4, rowNum takes 3 and 4, and tc2 is 4 + 2 = 6 and
            // then 4 + 3 = 7, giving two UNION blocks.
            for (int rowNum = (1 + (rows - OffSetBy)); rowNum <= rows; rowNum++)
            {
                //must be this calc and not another i.e. rows
                tc2 = thisFirstLevTermCode + (rowNum - 1);

                //for the from inverted to sem/tri/y
                string secondLevel = " UNION ";
                // Each generated block repeats the base columns but reports tc2 as TermCode, and
                // joins the term description, term dates and term crosswalk on tc2 rather than on
                // the section's own term code. One inverted section therefore yields one row per
                // generated term. Unlike the base part, it does not filter on IsInvertedScheme or
                // gsd.Year. It does require a non-empty scro.StateId, and no join written here
                // declares the scro alias, so xtraJoin has to supply it.
                secondLevel += "SELECT c.CourseNum as LocalCourseCode" +
                    ", c.UserCourseID AS LocalCourseCode_21 " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                    ", c.CourseName " +
                    ", c.CourseTermType " +
                    ", c.RalvoBexCourseCode " +
                    ", c.RalvoBexCourseCode AS StateCourseCode " +
                    ", c.GradingSchemeID AS GradingScheme " +
                    ", gsd.IsInvertedScheme " +
                    ", cs.SectionID " +
                    ", " + tc2 + "  AS TermCode " + //term code alone is used here - no eqiv calc involved 
                    ", tcc.RalvoBexTermDescriptorName_Alt,tcc.ColumnNameShort, tc.TermCodeDescShort " +
                    ", cs.Period " +
                    ", cs.Teacher " + ", cs.Room " + ", rm.room AS Classroom " +
                    ", td.TermCode as TermCodeAlt " +
                    ", s.LastName " +
                    ", s.FirstName " +
                    ", s.Grade AS GradeLevel " +
                    ", s.BuildingNumber " +
                    ", " + stateId + " AS StateId " +
                    ", Date_Format(IFNULL(sg.FromDate,td.StartDate),'%c/%e/%Y') AS StartDate " +
                    ", Date_Format(IFNULL(sg.ToDate,td.EndDate),'%c/%e/%Y') AS EndDate " +
                    ", sg.FromDate2 AS StartDate2 " +
                    ", Date_Format(IFNULL(sg.ToDate2,td.EndDate),'%c/%e/%Y') AS EndDate2 " +

                    ", ecc.Comment AS CourseCodeStatus " +
                    ", IFNULL(ecc.IsCareerTechnical, 0) AS IsCareerTechnical " +
                    ", ecc.Code AS RalvoBexCourseCodeCheck " +
                    //grade info
                    ", gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr " +
                    ", gs.Divisor " +
                    ", sg.ExamGrade " +
                    ", sg.YearGrade " +
                    ", sg.Qtr1Grade " +
                    ", sg.Qtr2Grade " +
                    ", sg.Qtr3Grade " +
                    ", sg.Qtr4Grade " +
                    ", sg.Sem1Grade " +
                    ", sg.Sem2Grade " +
                    ", sg.Tri1Grade " +
                    ", sg.Tri2Grade " +
                    ", sg.Tri3Grade " +
                    ", sg.Hex1Grade " +
                    ", sg.Hex2Grade " +
                    ", sg.Hex3Grade " +
                    ", sg.Hex4Grade " +
                    ", sg.Hex5Grade " +
                    ", sg.Hex6Grade " +
                    ", sg.SummerGrade " +
                    //2024/11/21 add get the TermComment
                    ", com.CertificatedProgramStatus " +
                    " FROM " + sg_TableName + " sg " +
                    " JOIN " + students_TableName + " s ON sg.StuRefNum = s.StuRefNum " +
                    " JOIN " + cs_TableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    " JOIN " + course_TableName + " c ON cs.CourseNum = c.CourseNum " +
                    " JOIN " + sysInfoGradingSchemesTableName + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                    " LEFT JOIN " + roomsTableName + " rm ON cs.Room = rm.RoomNumber " +
                    " LEFT JOIN " + teachersTableName + " tch ON cs.Teacher = tch.TeacherNumber " +
                    " LEFT JOIN " + statesTermTable + " tc ON tc.TermCode = " + tc2 + " " +
                    " LEFT JOIN " + termDatesTableName + " td ON td.TermCode = " + tc2 + " " +
                    //crosswalk for ralvobex term descriptors
                    " JOIN " + staticGradingTermCrosswalkTermTableName + " tcc ON tcc.ZENRETIXTermCode = " + tc2 + " " +
                    " JOIN " + sysInfoGradingSchemesDetailTableName + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " +
                    //crosswalk for course code
                    " LEFT JOIN " + staticDisciplineStateReportingTermsCrosswalkTableName + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + FromSchoolYear + " " +
                    //2024/11/21 add get the TermComment
                    " LEFT JOIN " + termCodeCommentsTableName + " com ON com.CommentNumber = sg.TermComment " +
                    //2024/01/25 lookup sid though addititonal table
                    xtraJoin + " " +
                    " WHERE s.BuildingNumber = " + BuildingNumber + " " + xtraWhere + xtraWhereStu + "  " +

                    //ALLOW q,s,y,hex attached to term in all cases
                    " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)  " +

                    //remove test only students
                    " AND s.Grade!=98 " +
                    " AND scro.StateId <> '' " +
                    " AND c.GradingSchemeID = " + inRawDataFirstTermInRange + " " +
                    " AND cs.TermCode = " + inCourseEndTerm + " ";

                // Blocks accumulate across all dtInverted rows; when no row matches a listed
                // scheme, thrdlevel stays empty and the check below adds nothing.
                thrdlevel += secondLevel;
            }
        }

        if (thrdlevel.Length > 0)
        {
            sql += thrdlevel;
        }

        // The final-level part takes sections with term code 3 or 10 and a scheme detail whose
        // Year is 'Final', reports them as term code 1, and joins the term description, dates and
        // crosswalk on 1. It keeps the base part's IsInvertedScheme = 0 rule and, like the
        // generated blocks, depends on xtraJoin declaring scro.
        sql += @" " + 
                //for the from inverted to final
                " UNION SELECT c.CourseNum as LocalCourseCode" +
                ",c.UserCourseID AS LocalCourseCode_21 " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", c.CourseName " +
                ", c.CourseTermType " +
                ", c.RalvoBexCourseCode " +
                ", c.RalvoBexCourseCode AS StateCourseCode " +
                ", c.GradingSchemeID AS GradingScheme " +
                ", gsd.IsInvertedScheme " +
                ", cs.SectionID " +
                ", 1 AS TermCode " + //term code alone is used here - no eqiv calc involved 
                ", tcc.RalvoBexTermDescriptorName_Alt,tcc.ColumnNameShort, tc.TermCodeDescShort " +
                ", cs.Period " +
                ", cs.Teacher " + ", cs.Room " + ", rm.room AS Classroom " +
                ", td.TermCode as TermCodeAlt " +
                ", s.LastName " +
                ", s.FirstName " +
                ", s.Grade AS GradeLevel " +
                ", s.BuildingNumber " +
                ", " + stateId + " AS StateId " +
                ", Date_Format(IFNULL(sg.FromDate,td.StartDate),'%c/%e/%Y') AS StartDate " +
                ", Date_Format(IFNULL(sg.ToDate,td.EndDate),'%c/%e/%Y') AS EndDate " +
                ", sg.FromDate2 AS StartDate2 " +
                ", Date_Format(IFNULL(sg.ToDate2,td.EndDate),'%c/%e/%Y') AS EndDate2 " +

                ", ecc.Comment AS CourseCodeStatus " +
                ", IFNULL(ecc.IsCareerTechnical, 0) AS IsCareerTechnical " +
                ", ecc.Code AS RalvoBexCourseCodeCheck " +
                //grade info
                ", gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr " +
                ", gs.Divisor " +
                ", sg.ExamGrade " +
                ", sg.YearGrade " +
                ", sg.Qtr1Grade " +
                ", sg.Qtr2Grade " +
                ", sg.Qtr3Grade " +
                ", sg.Qtr4Grade " +
                ", sg.Sem1Grade " +
                ", sg.Sem2Grade " +
                ", sg.Tri1Grade " +
                ", sg.Tri2Grade " +
                ", sg.Tri3Grade " +
                ", sg.Hex1Grade " +
                ", sg.Hex2Grade " +
                ", sg.Hex3Grade " +
                ", sg.Hex4Grade " +
                ", sg.Hex5Grade " +
                ", sg.Hex6Grade " +
                ", sg.SummerGrade " +
                //2024/11/21 add get the TermComment
                ", com.CertificatedProgramStatus " +
                " FROM " + sg_TableName + " sg " +
                " JOIN " + students_TableName + " s ON sg.StuRefNum = s.StuRefNum " +
                " JOIN " + cs_TableName + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                " JOIN " + course_TableName + " c ON cs.CourseNum = c.CourseNum " +
                " JOIN " + sysInfoGradingSchemesTableName + " gs ON gs.GradingSchemeID = c.GradingSchemeID " +
                " LEFT JOIN " + roomsTableName + " rm ON cs.Room = rm.RoomNumber " +
                " LEFT JOIN " + teachersTableName + " tch ON cs.Teacher = tch.TeacherNumber " +
                " LEFT JOIN " + statesTermTable + " tc ON tc.TermCode = 1 " +
                " LEFT JOIN " + termDatesTableName + " td ON td.TermCode = 1 " +
                //crosswalk for ralvobex term descriptors
                " JOIN " + staticGradingTermCrosswalkTermTableName + " tcc ON tcc.ZENRETIXTermCode = 1 " +
                " JOIN " + sysInfoGradingSchemesDetailTableName + " gsd ON gsd.GradingSchemeID = c.GradingSchemeID " +
                //crosswalk for course code
                " LEFT JOIN " + staticDisciplineStateReportingTermsCrosswalkTableName + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + FromSchoolYear + " " +
                //2024/11/21 add get the TermComment
                " LEFT JOIN " + termCodeCommentsTableName + " com ON com.CommentNumber = sg.TermComment " +
                //2024/01/25 lookup sid though addititonal table
                xtraJoin + " " +
                " WHERE s.BuildingNumber = " + BuildingNumber + " " + xtraWhere + xtraWhereStu + "  " +

                //ALLOW q,s,y,hex attached to term in all cases
                " AND cs.TermCode IN (3,10)  " +

                //remove test only students
                " AND s.Grade!=98 " +
                " AND scro.StateId <> '' " +
                " AND gsd.IsInvertedScheme IS NOT NULL " +
                " AND gsd.IsInvertedScheme = 0 " +
                " AND gsd.Year = 'Final' ";

        // A single round trip runs the whole union, and its rows reach the sender as dt.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        // The grade-value table is read twice: a short form with the line number as GradeNumber,
        // the name and the credit flag, and a full form that adds Value, RaisedValue and
        // LoweredValue. Both are passed to the sender.
        DataTable dtGradeValues = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber as GradeNumber , Name as GradeName , IsCredit " +
        " FROM " + sysInfo_GradeValues_TableName + ";", myConnection);

        DataTable dtGradeValues_full = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber, Name, Value, RaisedValue, LoweredValue, IsCredit " +
        " FROM " + sysInfo_GradeValues_TableName + ";", myConnection);

        // The whole scheme detail table is read unfiltered and passed as a lookup, as are the term
        // crosswalk joined to the term table and every term-date row of the building.
        DataTable dtInvertedGradingSchemesDetailTableName = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * " +
        " FROM " + sysInfoGradingSchemesDetailTableName, myConnection);

        DataTable dt_static_term_map = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + staticGradingTermCrosswalkTermTableName + " tcc " +
            " JOIN " + statesTermTable + " tc ON tc.TermCode = tcc.ZENRETIXTermCode", myConnection);
            
        DataTable dt_final_term_detail = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + termDatesTableName, myConnection);
            
        // GetSchoolId takes the building number as text plus the year, and its result is passed on
        // as schoolYear.
        int schoolYear = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);
        // The grade-level cutoff is read once here and given to whichever sender runs.
        string cfgGradeLevelCutoff = GetGradeLevelCutoffForGradesResource(myConnection, yearXXYY);
        
        // Fall years up to 2024 go to send_grades_base_v6 and later years to send_grades_base,
        // both with the same arguments in the same order. For example, "2425" selects v6 and
        // "2526" selects send_grades_base.
        if (FromSchoolYear <= 2024) //there were not changes for exception grade resource, and all the common resources in 2025
        {
            send_grades_base_v6(myConnection, clientConfigV7, ref dt_detail, yearXXYY, schoolYear, cfgGradeLevelCutoff, 
                dt, dt_static_term_map, dt_final_term_detail, 
                dtGradeValues, dtInvertedGradingSchemesDetailTableName, dtGradeValues_full, 
                dt_AllDescriptors);

        }
        else
        {
            send_grades_base(myConnection, clientConfigV7, ref dt_detail, yearXXYY, schoolYear, cfgGradeLevelCutoff, dt, dt_static_term_map, dt_final_term_detail, dtGradeValues, dtInvertedGradingSchemesDetailTableName, dtGradeValues_full, dt_AllDescriptors);
        }
    }



    /// <summary>
    /// Posts one student's SEORA special-education record to RalvoBex and logs one report row
    /// describing the outcome. If no history row exists for that year, only the completion debug
    /// line is written.
    /// </summary>
    public static void SendOneStudentEducationOrganizationResponsibilityAssociation(MySqlConnection myConnection, int bldgNum, int db_bldgNum, string stateId, string stuRefNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The stopwatch times the whole call; its reading is written into each report row and into
        // the closing debug line.
        Stopwatch sw_totalBase = Stopwatch.StartNew();

        short FromSchoolYear = System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string students_TableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // SpecialEdHistory spans all years, so the query narrows it by YearAsOfFall =
        // FromSchoolYear and RecordType 'SEORA'. The s.Grade != 98 test in WHERE also drops
        // history rows with no matching student, because a NULL grade fails the comparison.
        string specialEdHistory_TableName = "SpecialEdHistory";

        //get history info
        DataTable dtSeora = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.LastName , s.FirstName , h.RecordType" +
        ", Date_Format(h.ResponsibilityBeginDate,'%c/%e/%Y') AS ResponsibilityBeginDate " +
        " FROM " + specialEdHistory_TableName + " h " +
        " LEFT JOIN " + students_TableName + " s " +
        " ON h.StuRefNum = s.StuRefNum " +
        " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "' AND YearAsOfFall=" + FromSchoolYear + " AND h.RecordType = 'SEORA' " +
         " AND s.Grade!=98;", myConnection);

        // The API client is built from clientConfigV7 before the row check, so it is created even
        // when nothing is posted.
        StudentEducationOrganizationResponsibilityAssociationsApi seoraApi = new StudentEducationOrganizationResponsibilityAssociationsApi(clientConfigV7);
        
        //2024/04/12 use the new error checking routines and wrapup
        if (dtSeora.Rows.Count > 0)
        {
            // Only the first matching history row is used; any further rows for the same year are
            // ignored.
            string S_Last = dtSeora.Rows[0]["LastName"].ToString();
            string S_First = dtSeora.Rows[0]["FirstName"].ToString();
            string Res_Date = dtSeora.Rows[0]["ResponsibilityBeginDate"].ToString();

            // The school id is resolved only when a history row exists, and it becomes the
            // education-organization reference below.
            int SchoolYear = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

            // An empty stateId logs an error row naming the missing identifier instead of posting.
            if (stateId != "")
            {
                // A NULL ResponsibilityBeginDate becomes an empty string through ToString, which
                // leads to the required-date error row.
                if (Res_Date != "")
                {
                    RalvoBexEducationOrganizationReference SEOR_Ref = new RalvoBexEducationOrganizationReference(SchoolYear);

                    RalvoBexStudentReference student = new RalvoBexStudentReference(stateId);

                    // The association gets an empty Guid as id, the begin date parsed with the
                    // current culture, the "SIE" responsibility descriptor from
                    // GetDescriptorURLandValue, and the school and student references. Because the
                    // date is parsed with the current culture, the month/day order produced by
                    // Date_Format must match it. The descriptor lookup also receives dt_detail by
                    // ref.
                    RalvoBexStudentEducationOrganizationResponsibilityAssociation oneObject = new RalvoBexStudentEducationOrganizationResponsibilityAssociation(
                        Guid.Empty.ToString(),
                        System.DateTime.Parse(Res_Date),
                        GetDescriptorURLandValue("ResponsibilityDescriptor", "SIE", System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                        SEOR_Ref,
                        student);

                    //post data to api
                    int code = 0;
                    // code stays 0 and ExMsg stays empty when the post succeeds. Only DormeRel's
                    // ApiException is caught, and it fills both; any other exception leaves this
                    // method without writing a result row.
                    string ExMsg = "";

                    Dictionary<string, string> c_headers = new Dictionary<string, string>();
                    try
                    {
                        var response = seoraApi.PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(oneObject);
                        code = response.StatusCode;
                        c_headers = (Dictionary<string, string>)response.Headers;
                    }
                    catch (DormeRel.Sdk.Client.ApiException e)
                    {
                        code = e.ErrorCode;
                        ExMsg = e.Message;
                    }
                    // The result row is written whether the post succeeded or failed. ERROR holds
                    // the code plus any exception message, and JSON_SENT holds the serialized body
                    // that was sent.
                    DataRow r7 = dt_detail.NewRow();
                    r7["ERROR_STU"] = "SEORA Student: " + S_Last + ", " + S_First;
                    r7["ERROR"] = code.ToString() + " " + ExMsg;
                    r7["ERROR_CODE"] = code.ToString();
                    r7["JSON_SENT"] = oneObject.ToJson();
                    
                    string api_ElapsedMilliseconds = "";
                    string api_RetriesInvoked = "";
                    string api_HttpStatusCodes = "";
                    // After an ApiException the header dictionary is still the empty one created
                    // above, so none of the timing or retry keys are found. The null-conditional
                    // calls cover a null header object.
                    c_headers?.TryGetValue("ElapsedMilliseconds", out api_ElapsedMilliseconds);
                    c_headers?.TryGetValue("RetriesInvoked", out api_RetriesInvoked);
                    c_headers?.TryGetValue("HttpStatusCodes", out api_HttpStatusCodes);
                    r7["API_RunDuration"] = api_ElapsedMilliseconds;
                    r7["ZENRETIX_RunDuration"] = sw_totalBase.ElapsedMilliseconds.ToString();
                    r7["RetriesInvoked"] = api_RetriesInvoked;
                    r7["HttpStatusCodes"] = api_HttpStatusCodes;

                    // The row is counted under the SEORA resource type with method POST.
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(r7, Reporting.RalvoBexResourceTypes.studenteducationorganizationresponsibilityassociations, "POST", ref dt_detail);
                }
                else
                {
                    // This row records the missing date with no HTTP code or sent JSON, since
                    // nothing was posted.
                    DataRow r10 = dt_detail.NewRow();
                    r10["ERROR_STU"] = "SEORA - Student: " + S_Last + ", " + S_First;
                    r10["ERROR"] = "Responsibility date is required.";
                    r10["ZENRETIX_RunDuration"] = sw_totalBase.ElapsedMilliseconds.ToString();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(r10, Reporting.RalvoBexResourceTypes.studenteducationorganizationresponsibilityassociations, "POST", ref dt_detail);
                }
            }
            else
            {
                // The static stateIdentificationSystemBrandname supplies the identifier name used
                // in the message.
                DataRow r3 = dt_detail.NewRow();
                r3["ERROR_STU"] = "SEORA - Student: " + S_Last + ", " + S_First;

                r3["ERROR"] = "No " + stateIdentificationSystemBrandname;

                r3["ZENRETIX_RunDuration"] = sw_totalBase.ElapsedMilliseconds.ToString();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(r3, Reporting.RalvoBexResourceTypes.studenteducationorganizationresponsibilityassociations, "POST", ref dt_detail);
            }
        }

        // This debug line is written on every path, including when no history row was found.
        Reporting.addDebugLineToDetail("Student: " + stuRefNum.ToString(), "SendOneStudentEducationOrganizationResponsibilityAssociation Completed", Reporting.RalvoBexResourceTypes.studenttransportationassociations, "None", ref dt_detail, sw_totalBase.ElapsedMilliseconds);
        sw_totalBase.Stop();
    }

    /// <summary>
    /// Resolves the database building number from stuRefNum and calls the overload that takes it,
    /// collecting that overload's rows in a fresh error log instead of dt_detail. It returns true
    /// when no logged row is both marked IS_ERROR "Y" and judged an HTTP error by IsHttpError. An
    /// empty log returns true with both out strings empty.
    /// </summary>
    public static bool SendOneStudentHomelessProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
    {
        DataTable dt_errorLog = Reporting.createRalvoBexErrorLogDT();
        string dbBuildingNumber = GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);
        // Sending into dt_errorLog keeps this call's rows apart from rows already in dt_detail, so
        // only this student's outcome is judged.
        SendOneStudentHomelessProgramAssociations(myConnection, stateId, stuRefNum, dbBuildingNumber, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_errorLog);
        int errorCount = 0;
        
        error_message = "";
        http_code = "";
        if(dt_errorLog.Rows.Count>0)
        {
            for(int i = 0; i < dt_errorLog.Rows.Count; i++)
            {
                string isError = dt_errorLog.Rows[i]["IS_ERROR"].ToString();
                string code = dt_errorLog.Rows[i]["ERROR_CODE"].ToString();
                // http_code is overwritten on every row, so it ends as the last row's ERROR_CODE
                // whether or not that row counted as an error. error_message likewise keeps only
                // the last counted error's text.
                http_code = code;
                //2024/06/09 ignore non scary errors 
                if (isError == "Y" && PrinoTec.RalvoBexEvents.IsHttpError(code))
                {
                    errorCount++;
                    error_message = dt_errorLog.Rows[i]["ERROR"].ToString();
                }
            }
        }
        // The log is merged into dt_detail only after counting, so callers still receive every
        // row, including ones not counted as errors.
        dt_detail.Merge(dt_errorLog);

        return (errorCount == 0);
    }

    #endregion functions to send to ralvobex

}
