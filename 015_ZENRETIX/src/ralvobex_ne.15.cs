/*
 * Collects one student's period absences for one building and school year from MySQL, turns them
 * into student section attendance events, posts each one to the API, and records every result or
 * problem as a row in dt_detail. A main query lists the student's scheduled sections, with UNION
 * parts added for inverted grading schemes and for Final-year schemes. Each section's attendance
 * codes within its term's day range are then copied into a result table. The grade's cutoff row
 * decides whether anything is sent and which periods count. Each surviving row becomes an event,
 * and the events are posted one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IxteZa;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using HtmlAgilityPack;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data.Common;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Passed to getStateIDColumn, which uses it to choose the state ID column expression placed in
    /// every student query below.
    /// </summary>
    public static readonly string statePostalAbreviation = "NE";

    #region V7
    /// <summary>
    /// Handles exactly one student per call and returns nothing. Results come back only through
    /// dt_detail, which gets one row per posted event and one per skipped record. The SQL also
    /// passes through dt_AllDescriptors and dt_allScheduledTermDetails. The caller must have filled
    /// dt_allScheduledTermDetails with termCode, DbBuildingNumber, TermCodeDesc and
    /// RalvoBexTermDescriptor_NE_V3 columns. yearXXYY must hold at least four digits, or the
    /// Substring calls throw.
    /// </summary>
    public static void SendAllStudentSectionAttendanceEvents_ForAStudent(MySqlConnection myConnection, string stuRefNum, int db_bldgNum, ref DataTable dt_AllDescriptors, ref DataTable dt_allScheduledTermDetails, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch ChecduleTimer = Stopwatch.StartNew();
        // Worked example for yearXXYY "2425": fallYear reads the last two digits and gives 2025,
        // springYear reads the first two and gives 2024, and endYear also gives 2024.
        short fallYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short springYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // endYear is the first half of the CalendarID column built in every query. For endYear
        // 2024 and building 12, CalendarID is "20240012".
        int endYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        // These tables are chosen by school year only. The ones from Courses_Table down also
        // depend on db_bldgNum, so every query reads one building's schedule and attendance.
        string static_buildings_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string Students_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ScheduleGrades_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string SysInfo_Teachers_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        // These names are used as given with no year or building suffix, so the same static table
        // serves all years.
        string Static_Terms_Table = "Static_Terms";
        string Static_DayNames_Table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string Courses_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, db_bldgNum);
        string CourseSections_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, db_bldgNum);
        string Sysinfo_TermDates_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, db_bldgNum);
        string PeriodAttendance_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, db_bldgNum);
        string Reasons_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, db_bldgNum);
        string staticAttendanceEventCategoryDescriptor = "static_AttendanceEventCategoryDescriptor_NE";
        string Rooms_Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, db_bldgNum);
        string TermCode_Conversions_Table = "static_GradingTermCrosswalk";
        string SteGradingSchemeOnly_Table = "static_gradingschemes";
        string SteGradingSchemeDetail_Table = "static_GradingSchemesDetail";
        string re_haveGradeTable = string.Empty;
        // Besides the column expression, the call fills re_haveGradeTable by ref. That text is
        // spliced into each student query between the joins and the WHERE clause, so it must be
        // valid join SQL or empty.
        string re_stateIDColumnName = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref re_haveGradeTable);
        // The student number is escaped and wrapped in quotes once, then reused as a SQL literal
        // in every query. A null stuRefNum becomes an empty literal, which matches no student.
        string stuRefNumSql = "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

        // Events are only gathered here during the row loop. They are posted in a separate loop
        // after all rows are checked, so a failed post never stops the other rows from being
        // built.
        List<RalvoBexStudentSectionAttendanceEvent> list_v6StudentSectionAttendanceEvent = new List<RalvoBexStudentSectionAttendanceEvent>();

        //Get Info about which periods have attendance.
        string sqlGetCutoffs = "SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance " +
                               " FROM " + SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(db_bldgNum)) + ";";
        // One row per grade, holding the period count, a comma-separated list of reported periods
        // and a switch for section attendance. It is read later using the grade of the student's
        // first attendance row.
        DataTable dt_Cutoffs = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlGetCutoffs, myConnection);


        //*********** This is a new section that attempts to fix up the fact that schedules with two grades are having attendance put against the wrong schedule
        string sql_exceptions = "SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor " +
            " FROM " + Courses_Table + " c " +
            " JOIN " + SteGradingSchemeDetail_Table + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID " +
            " JOIN " + CourseSections_Table + " cs ON cs.CourseNum = c.CourseNum " +
            " JOIN " + ScheduleGrades_Table + " sg ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
            " JOIN " + SteGradingSchemeOnly_Table + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType " +
            " WHERE sgsd.IsInvertedScheme = 1 " +
            " AND sg.StuRefNum = " + stuRefNumSql + ";";

        // Lists the distinct grading scheme and term pairs for this student's sections whose
        // scheme detail is inverted. The main query leaves these sections out, and they are added
        // back through the UNION parts built from these rows.
        DataTable dt_exceptions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_exceptions, myConnection);

        // Main part of the query: one row per non-inverted, non-Final section of the student in a
        // real term and period. Period 255 and TermCode 0 are excluded. DayNum, status, excuse,
        // descriptor and DayDate are placeholders, typed here so the attendance loop can fill
        // them. StartDayNum and EndDayNum turn into 0 when the term's start or end date has no
        // DayNames row.
        string sql = " SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, " + re_stateIDColumnName + " AS StateId,  CONCAT('" + endYear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, CONCAT(LPAD(s.BuildingNumber, 4, '0'), LPAD(c.CourseNum, 7, '0'), LPAD(cs.SectionID, 3, '0')) AS SectionID, st.TermCodeDescShort AS TermName, st.TermCodeDescShort, CONCAT('Period ',cs.Period) AS periodName, c.CourseName AS Course, c.CourseNum , c.UserCourseID , c.CourseTermType, tcc.RalvoBexTermDescriptorName, tcc.RalvoBexTermDescriptor_NE_V3, cs.TermCode, cs.Period, cs.SectionID AS SectionID_short, rm.room AS Classroom, CONCAT(t.LastName, ', ', t.FirstName) AS teacherName, ' ' AS DayNum, ' ' AS status, ' ' AS excuse, ' ' AS descriptor, CAST(null AS DATE) as DayDate , " +
                     " IFNULL(d1.DayNumber,0) AS StartDayNum, IFNULL(d2.DayNumber,0) AS EndDayNum, IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , c.GradingSchemeID AS GradingScheme , IFNULL(sgsd.IsInvertedScheme, 0) as IsInvertedScheme ,  tcc.ColumnNameShort " +
                     " FROM " + Students_Table + " s " +
                     " JOIN " + ScheduleGrades_Table + " sg ON s.StuRefNum = sg.StuRefNum " +
                     " JOIN " + CourseSections_Table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                     " JOIN " + Courses_Table + " c ON c.CourseNum = cs.CourseNum " +
                     " JOIN " + SysInfo_Teachers_Table + " t ON t.TeacherNumber = cs.Teacher " +
                     " JOIN " + Static_Terms_Table + " st ON st.TermCode = cs.TermCode " +
                     " JOIN " + Sysinfo_TermDates_Table + " td1 ON td1.TermCode = cs.TermCode " +
                     " JOIN " + Sysinfo_TermDates_Table + " td2 ON td2.TermCode = cs.TermCode " +
                     " JOIN " + static_buildings_Table + " sb on sb.BuildingNumber = s.BuildingNumber " +
                     " JOIN " + TermCode_Conversions_Table + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                     " LEFT JOIN " + Static_DayNames_Table + " d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL " +
                     " LEFT JOIN " + Static_DayNames_Table + " d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +
                     " LEFT JOIN " + Rooms_Table + " rm ON cs.Room = rm.RoomNumber " +
                     " LEFT JOIN " + SteGradingSchemeOnly_Table + " sgs ON sgs.GradingSchemeID = c.GradingSchemeID " +
                     " LEFT JOIN " + SteGradingSchemeDetail_Table + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                     re_haveGradeTable +
                     " WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
                     " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                     " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                     " AND s.Grade!=98 " +
                     " AND s.IsIncludeInStateReporting=1 " +
                     " AND s.StuRefNum = " + stuRefNumSql +
                     " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
                     " AND (sgsd.Year is NULL OR sgsd.Year <> 'Final') " +
                     " ";

        // Collects one UNION SELECT per derived sub-term of each inverted-scheme course. It stays
        // empty when there are no exception rows.
        string sqlExceptionSections = "";

        if (dt_exceptions.Rows.Count > 0)
        {
            foreach (DataRow dr_exceptionCourse in dt_exceptions.Rows)
            {
                int firstTermCode = 0;
                int gridingTypeCount = 0;

                // Each exception row yields its own UNION parts, so a scheme used in two terms
                // produces two separate sets of parts.
                int gradingSchemeID = Convert.ToInt32(dr_exceptionCourse["GradingSchemeID"]);
                int termCode = Convert.ToInt32(dr_exceptionCourse["TermCode"]);

                int firstTermID = 0;

                // Turns the section's own term code into a range of sub-term codes.
                // gridingTypeCount is how many codes one term spans, firstTermCode is the top of
                // that range, and firstTermID shifts the range into the actual code numbers. Any
                // scheme not listed falls to default with count 0.
                switch (gradingSchemeID)
                {
                    case 4:
                    case 13:
                        gridingTypeCount = 2;
                        firstTermCode = ((termCode - 2) * gridingTypeCount) + (gridingTypeCount); //(2-2)*2 +2 = 2; (3-2)*2 +2 = 4;(4-2)*2 +2= 6;
                        // Worked example for scheme 4 and termCode 3: firstTermCode is (3-2)*2+2 =
                        // 4. The loop runs k = 3 and 4, giving override codes 4+2 = 6 and 4+3 = 7.
                        // For termCode 2 the codes are 5 and 6... more precisely, k runs 1..2 and
                        // the codes are 4 and 5.
                        firstTermID = 4;
                        break;
                    case 8:
                    case 15:
                        gridingTypeCount = 3;
                        firstTermCode = ((termCode - 2) * gridingTypeCount) + (gridingTypeCount); //(2-2)*3 +3 = 3; (3-2)*3 +3 = 6;(4-2)*3 +3= 9;
                        firstTermID = 11;
                        break;
                    case 19:
                    case 25:
                        gridingTypeCount = 2;
                        // Worked example for scheme 19 and termCode 8: firstTermCode is 0*2+2 = 2.
                        // The loop runs k = 1 and 2, giving override codes 11 and 12.
                        firstTermCode = ((termCode - 8) * gridingTypeCount) + (gridingTypeCount); //(8-8) * CountCertainSubTerms    +CountCertainSubTerms ;
                        firstTermID = 11;
                        break;
                    // With both values left at 0, the loop below runs from 1 to 0, so no
                    // iterations occur and the course adds no rows.
                    default:
                        break;
                }

                // k covers the last gridingTypeCount values up to firstTermCode. For scheme 8 and
                // termCode 2, k runs 1..3 and the override codes are 11, 12 and 13.
                for (int k = (1 + (firstTermCode - gridingTypeCount)); k <= firstTermCode; k++)
                {
                    int overideTermCode = firstTermID + (k - 1);
                    //replace all instances of cs.TermCode with overideTermCode
                    string secondaryTermCodeSQL = " UNION ";
                    // Same column list as the main part, so the UNION lines up. The override code
                    // replaces cs.TermCode in the selected TermCode and in the joins to terms,
                    // term dates and the crosswalk, so each copy takes its dates and descriptors
                    // from the sub-term. The WHERE clause limits each copy to this scheme and the
                    // section's real term, and it has no IsInvertedScheme filter.
                    secondaryTermCodeSQL += " SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, " + re_stateIDColumnName + " AS StateId,  CONCAT('" + endYear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, CONCAT(LPAD(s.BuildingNumber, 4, '0'), LPAD(c.CourseNum, 7, '0'), LPAD(cs.SectionID, 3, '0')) AS SectionID, st.TermCodeDescShort AS TermName, st.TermCodeDescShort, CONCAT('Period ',cs.Period) AS periodName, c.CourseName AS Course, c.CourseNum , c.UserCourseID , c.CourseTermType, tcc.RalvoBexTermDescriptorName, tcc.RalvoBexTermDescriptor_NE_V3, " + overideTermCode.ToString() + " as TermCode , cs.Period, cs.SectionID AS SectionID_short, rm.room AS Classroom, CONCAT(t.LastName, ', ', t.FirstName) AS teacherName, ' ' AS DayNum, ' ' AS status, ' ' AS excuse, ' ' AS descriptor, CAST(null AS DATE) as DayDate , " +
                                     " IFNULL(d1.DayNumber,0) AS StartDayNum, IFNULL(d2.DayNumber,0) AS EndDayNum, IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , c.GradingSchemeID AS GradingScheme , IFNULL(sgsd.IsInvertedScheme, 0) as IsInvertedScheme ,  tcc.ColumnNameShort " +
                                     " FROM " + Students_Table + " s " +
                                     " JOIN " + ScheduleGrades_Table + " sg ON s.StuRefNum = sg.StuRefNum " +
                                     " JOIN " + CourseSections_Table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                                     " JOIN " + Courses_Table + " c ON c.CourseNum = cs.CourseNum " +
                                     " JOIN " + SysInfo_Teachers_Table + " t ON t.TeacherNumber = cs.Teacher " +
                                     " JOIN " + Static_Terms_Table + " st ON st.TermCode = " + overideTermCode.ToString() + " " +
                                     " JOIN " + Sysinfo_TermDates_Table + " td1 ON td1.TermCode = " + overideTermCode.ToString() + " " +
                                     " JOIN " + Sysinfo_TermDates_Table + " td2 ON td2.TermCode = " + overideTermCode.ToString() + " " +
                                     " JOIN " + static_buildings_Table + " sb on sb.BuildingNumber = s.BuildingNumber " +
                                     " JOIN " + TermCode_Conversions_Table + " tcc ON tcc.ZENRETIXTermCode = " + overideTermCode.ToString() + " " +
                                     " LEFT JOIN " + Static_DayNames_Table + " d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL " +
                                     " LEFT JOIN " + Static_DayNames_Table + " d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +
                                     " LEFT JOIN " + Rooms_Table + " rm ON cs.Room = rm.RoomNumber " +
                                     " LEFT JOIN " + SteGradingSchemeOnly_Table + " sgs ON sgs.GradingSchemeID = c.GradingSchemeID " +
                                     " LEFT JOIN " + SteGradingSchemeDetail_Table + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                                     re_haveGradeTable +
                                     " WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
                                     " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                                     " AND s.Grade!=98 " +
                                     " AND s.IsIncludeInStateReporting=1 " +
                                     " AND s.StuRefNum = " + stuRefNumSql +
                                     " AND c.GradingSchemeID = " + gradingSchemeID.ToString() + " AND cs.TermCode = " + termCode.ToString() + " " +
                                     " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') ";

                    sqlExceptionSections += secondaryTermCodeSQL;
                }
            }
        }

        // Exception parts are appended only when at least one course produced a range. Otherwise
        // the query is the main part plus the Final part below.
        if (sqlExceptionSections.Length > 0)
        {
            sql += sqlExceptionSections;
        }

        // Final part: sections in terms 3 or 10 whose non-inverted scheme detail is marked
        // 'Final'. These are reported under term code 1, and their term, dates and crosswalk rows
        // are joined through code 1. Because all parts are joined with UNION, rows that are
        // identical across parts appear only once.
        sql += " UNION SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, " + re_stateIDColumnName + " AS StateId,  CONCAT('" + endYear.ToString() + "', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, CONCAT(LPAD(s.BuildingNumber, 4, '0'), LPAD(c.CourseNum, 7, '0'), LPAD(cs.SectionID, 3, '0')) AS SectionID, st.TermCodeDescShort AS TermName, st.TermCodeDescShort, CONCAT('Period ',cs.Period) AS periodName, c.CourseName AS Course, c.CourseNum , c.UserCourseID , c.CourseTermType, tcc.RalvoBexTermDescriptorName, tcc.RalvoBexTermDescriptor_NE_V3, " + 1.ToString() + " as TermCode , cs.Period, cs.SectionID AS SectionID_short, rm.room AS Classroom, CONCAT(t.LastName, ', ', t.FirstName) AS teacherName, ' ' AS DayNum, ' ' AS status, ' ' AS excuse, ' ' AS descriptor, CAST(null AS DATE) as DayDate , " +
                     " IFNULL(d1.DayNumber,0) AS StartDayNum, IFNULL(d2.DayNumber,0) AS EndDayNum, IFNULL(sb.SchoolId, 0) AS SchoolId , s.BuildingNumber , c.GradingSchemeID AS GradingScheme , IFNULL(sgsd.IsInvertedScheme, 0) as IsInvertedScheme , tcc.ColumnNameShort " +
                     " FROM " + Students_Table + " s " +
                     " JOIN " + ScheduleGrades_Table + " sg ON s.StuRefNum = sg.StuRefNum " +
                     " JOIN " + CourseSections_Table + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections " +
                     " JOIN " + Courses_Table + " c ON c.CourseNum = cs.CourseNum " +
                     " JOIN " + SysInfo_Teachers_Table + " t ON t.TeacherNumber = cs.Teacher " +
                     " JOIN " + Static_Terms_Table + " st ON st.TermCode = " + 1.ToString() +
                     " JOIN " + Sysinfo_TermDates_Table + " td1 ON td1.TermCode = " + 1.ToString() +
                     " JOIN " + Sysinfo_TermDates_Table + " td2 ON td2.TermCode = " + 1.ToString() +
                     " JOIN " + static_buildings_Table + " sb on sb.BuildingNumber = s.BuildingNumber " +
                     " JOIN " + TermCode_Conversions_Table + " tcc ON tcc.ZENRETIXTermCode = " + 1.ToString() +
                     " LEFT JOIN " + Static_DayNames_Table + " d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL " +
                     " LEFT JOIN " + Static_DayNames_Table + " d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL " +
                     " LEFT JOIN " + Rooms_Table + " rm ON cs.Room = rm.RoomNumber " +
                     " LEFT JOIN " + SteGradingSchemeOnly_Table + " sgs ON sgs.GradingSchemeID = c.GradingSchemeID " +
                     " LEFT JOIN " + SteGradingSchemeDetail_Table + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                     re_haveGradeTable +
                     " WHERE t.TeacherNumber>0 AND t.Teacher!='' " +
                     " AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                     " AND s.Grade!=98 " +
                     " AND s.IsIncludeInStateReporting=1 " +
                     " AND s.StuRefNum = " + stuRefNumSql +
                     " AND cs.TermCode IN ( " + string.Join(",", 3, 10) + ") " +
                    " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
                    " AND sgsd.Year = 'Final' ";


        DataTable dt_IasApiAttendanceData1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        // Clone copies only the column layout. The result table starts empty and receives only the
        // section rows that have reportable absences.
        DataTable dt_IasApiAttendanceData = dt_IasApiAttendanceData1.Clone();

        // Each section row is checked once. Its attendance for the term's day range is pulled and
        // copied into the result table, one row per attendance group.
        foreach (DataRow Excpected_dataRow in dt_IasApiAttendanceData1.Rows)
        {
            uint stuRefNum2 = Convert.ToUInt32(Excpected_dataRow["StuRefNum"]);
            string sectionIDshort = Excpected_dataRow["SectionID"].ToString();
            int period = Convert.ToInt32(Excpected_dataRow["period"]);

            // Skips a section when the result table already holds any row for its period. A later
            // section in the same period, such as another sub-term of the same course, adds
            // nothing once an earlier one produced absences.
            DataRow[] checkRows = dt_IasApiAttendanceData.Select("Period=" + period.ToString());
            if (checkRows.Length == 0)
            {
                int StartDayNumber = Convert.ToInt32(Excpected_dataRow["StartDayNum"]);
                int EndDayNumber = Convert.ToInt32(Excpected_dataRow["EndDayNum"]);
                // A day number of 0 means the term's start or end date was not found in DayNames.
                // Such sections get no attendance and produce no report row.
                if (StartDayNumber != 0 && EndDayNumber != 0)
                {
                    // The attendance table has one pair of columns per period. For period 3 these
                    // names are Per03AttendCode and Per03Reason.
                    string re_attendCode = "Per0" + period.ToString() + "AttendCode";
                    string re_reason = "Per0" + period.ToString() + "Reason";
                    // Codes 1 and 2 map to status 'A' and codes 3 and 4 to 'T'. Codes 1 and 3 map
                    // to excuse 'E' and codes 2 and 4 to 'U'. The IsStateReportableAbsence = 1
                    // test drops every record whose reason descriptor has no category row valid
                    // for springYear. Grouping by code and reason gives one row per distinct code
                    // and reason pair.
                    string sql_getattedancewithStates = " SELECT  " +
                        " (CASE WHEN " + re_attendCode + " IN(1, 2) THEN 'A' ELSE 'T' END) AS status, " +
                        " (CASE WHEN " + re_attendCode + " IN(1, 3) THEN 'E' ELSE 'U' END) AS excuse, " +
                        " pa.DayNum ,r.Reasons AS excuseCode,r.Descriptor ,d.DayDate " +
                        " FROM " + PeriodAttendance_Table + " pa  " +
                        " LEFT JOIN " + Reasons_Table + " r " +
                        " ON r.LineNumber=pa." + re_reason +
                        " LEFT JOIN " + staticAttendanceEventCategoryDescriptor + " aecd " +
                        " ON aecd.Code = r.Descriptor " +
                        " AND (aecd.StartYearAsOfFall IS NULL OR aecd.StartYearAsOfFall <= " + springYear.ToString() + ") " +
                        " AND (aecd.EndYearAsOfFall IS NULL OR aecd.EndYearAsOfFall >= " + springYear.ToString() + ") " +
                        " JOIN " + Static_DayNames_Table + " d on d.DayNumber = pa.DayNum " +
                        " WHERE pa.StuRefNum=" + stuRefNum2.ToString() + " AND pa.DayNum BETWEEN " + StartDayNumber.ToString() + " AND " + EndDayNumber.ToString() + " AND " + re_attendCode + " IN (1,2,3,4) " +
                        " AND aecd.IsStateReportableAbsence = 1 " +
                        " GROUP BY pa." + re_attendCode + ", pa." + re_reason + "; ";
                    DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_getattedancewithStates, myConnection);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Finds the first source row for this student and section. The same row is
                        // overwritten with each attendance result and then copied.
                        DataRow[] rows2 = dt_IasApiAttendanceData1.Select("StuRefNum=" + stuRefNum2.ToString() + " AND SectionID='" + sectionIDshort + "'");
                        if (rows2.Length > 0)
                        {
                            rows2[0]["status"] = dt.Rows[i]["status"].ToString();
                            rows2[0]["DayNum"] = dt.Rows[i]["DayNum"].ToString();
                            rows2[0]["excuse"] = dt.Rows[i]["excuse"].ToString();
                            rows2[0]["descriptor"] = dt.Rows[i]["Descriptor"].ToString();
                            rows2[0]["DayDate"] = dt.Rows[i]["DayDate"]; //DateTime
                            // ImportRow copies the row's current values. Each attendance result
                            // therefore becomes a separate row in the result table, even though
                            // the source row is reused.
                            dt_IasApiAttendanceData.ImportRow(rows2[0]);
                        }
                    }
                }
            }
        }

        // Nothing is sent or logged for a student with no reportable absences in any section.
        if (dt_IasApiAttendanceData.Rows.Count > 0)
        {
            //Build the full StudentSectionAtendanceEvents for this student

            string gradeString = "0";

            if (dt_IasApiAttendanceData.Rows.Count > 0)
            {
                // The grade is taken from the first result row and used to look up the cutoff
                // settings for all of the student's rows.
                gradeString = dt_IasApiAttendanceData.Rows[0]["Grade"].ToString();
            }

            //
            //Check to see what this grade level provides in terms of api push
            //

            string sgrade_Attendance = "";
            bool sgrade_Attendance_enableAPI = false;
            // When the grade has no cutoff row, sgrade_Attendance_enableAPI stays false. The
            // student is then skipped without any report row.
            DataRow[] rows = dt_Cutoffs.Select("Grade = " + gradeString + "");
            if (rows.Length > 0)
            {
                int sgrade_AttendancenumPerts = Convert.ToInt32(rows[0]["RalvoBex_NumPeriods"]);
                sgrade_Attendance = rows[0]["RalvoBex_PeriodsString"].ToString(); //a comma seaperated list of the periods to include
                sgrade_Attendance_enableAPI = Convert.ToBoolean(rows[0]["RalvoBex_EnableStudentSectionAttendance"]);
            }

            string studentName = dt_IasApiAttendanceData.Rows[0]["StudentName"].ToString();
            // With section attendance disabled for the grade, no events are built or posted and
            // nothing is logged.
            if (sgrade_Attendance_enableAPI)
            {
                string stateIdNumber = dt_IasApiAttendanceData.Rows[0]["StateId"].ToString();
                // An empty state ID means no student reference can be built, so only a single "No
                // State ID" row is logged.
                if (stateIdNumber != "")
                {

                    RalvoBexStudentReference studentReference = new RalvoBexStudentReference(stateIdNumber);

                    for (int i = 0; i < dt_IasApiAttendanceData.Rows.Count; i++)
                    {

                        int sectionSchoolId = Convert.ToInt32(dt_IasApiAttendanceData.Rows[i]["SchoolId"]);
                        int sectionBuilidingNumber = Convert.ToInt32(dt_IasApiAttendanceData.Rows[i]["BuildingNumber"]);

                        string sectionIdentifier = dt_IasApiAttendanceData.Rows[i]["SectionID_short"].ToString();
                        string period = dt_IasApiAttendanceData.Rows[i]["Period"].ToString();
                        // DayDate holds the MySQL date value that was copied from the attendance
                        // query. Only its date part is used in the event and in messages.
                        DateTime dayDateValue = ((MySql.Data.Types.MySqlDateTime)dt_IasApiAttendanceData.Rows[i]["DayDate"]).Value;
                        bool isAgedDown = Convert.ToBoolean(dt_IasApiAttendanceData.Rows[i]["IsInvertedScheme"]);
                        string columnName = dt_IasApiAttendanceData.Rows[i]["ColumnNameShort"].ToString();
                        int GradingSchemeId = Convert.ToInt32(dt_IasApiAttendanceData.Rows[i]["GradingScheme"]);

                        string DayNum = dt_IasApiAttendanceData.Rows[i]["DayNum"].ToString();
                        string status = dt_IasApiAttendanceData.Rows[i]["status"].ToString();
                        string excuse = dt_IasApiAttendanceData.Rows[i]["excuse"].ToString();
                        string descriptor = dt_IasApiAttendanceData.Rows[i]["descriptor"].ToString();
                        string courseTermType = dt_IasApiAttendanceData.Rows[i]["CourseTermType"].ToString();

                        int termCodeID = Convert.ToInt32(dt_IasApiAttendanceData.Rows[i]["TermCode"]);
                        string termName = dt_IasApiAttendanceData.Rows[i]["TermName"].ToString();
                        int overideTermCode = -1;

                        // A row with an empty descriptor becomes an error row naming the student,
                        // date and period instead of an event.
                        if (descriptor != "")
                        {
                            // This is a substring test on the comma-separated period list. For
                            // example, period "2" matches "1,2,3". Rows for periods that are not
                            // matched are dropped with no report row.
                            if (sgrade_Attendance.Contains(period))
                            {
                                string courseNumber = "";
                                // For spring years before 2021 the course code is the internal
                                // CourseNum; from 2021 on it is UserCourseID.
                                if (springYear < 2021)
                                {
                                    courseNumber = dt_IasApiAttendanceData.Rows[i]["CourseNum"].ToString();
                                }
                                else
                                {
                                    courseNumber = dt_IasApiAttendanceData.Rows[i]["UserCourseID"].ToString();
                                }

                                string roomNumber = dt_IasApiAttendanceData.Rows[i]["Classroom"].ToString();
                                string localCourseTitle = string.Empty;

                                string termCodeName = string.Empty;

                                termCodeName = dt_IasApiAttendanceData.Rows[i]["TermCodeDescShort"].ToString();

                                // The row's TermCode holds the real code for plain sections, the
                                // derived sub-term code for inverted ones, and 1 for Final ones.
                                // That code selects the term details.
                                overideTermCode = termCodeID;

                                if (overideTermCode != -1)
                                {
                                    // Exactly one term detail row must exist for this term code
                                    // and building. Zero or several matches log the missing term
                                    // dates error instead of building an event.
                                    DataRow[] rows3 = dt_allScheduledTermDetails.Select("termCode = " + overideTermCode.ToString() + " AND DbBuildingNumber =" + db_bldgNum.ToString() + "");
                                    if (rows3.Length == 1)
                                    {
                                        string termShortName = rows3[0]["RalvoBexTermDescriptor_NE_V3"].ToString();
                                        string LocalCourseCode = rows3[0]["TermCodeDesc"].ToString();
                                        // Worked example: course "345", section "7" and term name
                                        // "S1" give "C00345_S007_S1".
                                        string v6_localCourseId = "C" + courseNumber.PadLeft(5, '0') + "_S" + sectionIdentifier.PadLeft(3, '0') + "_" + termCodeName;
                                        // The section is identified by course code, school ID,
                                        // fallYear, the local course ID built above and the term's
                                        // descriptor name taken from the term details.
                                        RalvoBexSectionReference v6RalvoBexSectionReference = new RalvoBexSectionReference(
                                                                    courseNumber,
                                                                    sectionSchoolId,
                                                                    fallYear,
                                                                    v6_localCourseId,
                                                                    termShortName,
                                                                    null);

                                        Guid id = default(Guid);
                                        string v7_AttendanceEvent_id = id.ToString();

                                        // Resolves the category value from the descriptor code at
                                        // the current time. It shares dt_AllDescriptors and
                                        // dt_detail with the caller, so the lookup can use that
                                        // table and add rows to the report.
                                        string v7_AttendanceEventCategory = GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", descriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                        // Only the calendar date is sent; the time of day is
                                        // dropped.
                                        DateTime? v7_nullableEventDateTime = dayDateValue.Date;
                                        RalvoBexSectionReference v7_sectionReference = v6RalvoBexSectionReference;
                                        RalvoBexStudentReference v7_studentReference = studentReference;
                                        double? v7_staffAbsenceEventId = null;
                                        int? v7_aeriesDbId = null;
                                        DateTime? v7_derivedEventDateTime = null;

                                        RalvoBexStudentSectionAttendanceEvent studentSectionAtend =
                                                new RalvoBexStudentSectionAttendanceEvent
                                                ( v7_AttendanceEvent_id,
                                                    v7_AttendanceEventCategory,
                                                    v7_nullableEventDateTime,
                                                    v7_sectionReference,
                                                    v7_studentReference,
                                                    null,
                                                    null,
                                                    null,
                                                    null,
                                                    null,
                                                    v7_staffAbsenceEventId,
                                                    v7_aeriesDbId,
                                                    null,
                                                    v7_derivedEventDateTime
                                                );

                                        list_v6StudentSectionAttendanceEvent.Add(studentSectionAtend);
                                    }
                                    else
                                    {
                                        //log this in detail table as something that needs and error report and then recompile and resend the file
                                        DataRow detailRow = dt_detail.NewRow();
                                        // The error row names school, course and term code,
                                        // because the term lookup is what failed.
                                        detailRow["ERROR_STU"] = "School: " + sectionSchoolId.ToString() + " Course: " + courseNumber + " TermCode: " + overideTermCode.ToString();
                                        detailRow["ERROR"] = "Term is Missing Start and End Dates. ";
                                        detailRow["ERROR_CODE"] = "0";
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvent,
                                          "Post", ref dt_detail);
                                    }
                                }
                            }
                        }
                        else
                        {
                            DataRow detailRow = dt_detail.NewRow();
                            detailRow["ERROR_STU"] = "Student: " + studentName + "  Date: " + dayDateValue.Date.ToShortDateString() + "  Period: " + period;
                            detailRow["ERROR"] = "This student's absence does not have an AttendanceEventCategoryDescriptor.  Please make sure the reason on this attendance record has a descriptor set on Period Attendance>Data>Edit Reasons and Cutoffs.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvent,
                                IxteZa.Reporting.APIModes.post, ref dt_detail);
                        }
                    }

                    //
                    //Send the API call
                    //
                    StudentSectionAttendanceEventsApi _studentSectionAttendanceEvents = new StudentSectionAttendanceEventsApi(clientConfigV7);
                    // Each event is posted on its own. Every outcome, success or failure, adds one
                    // detail row carrying the status code and the JSON that was sent.
                    foreach (RalvoBexStudentSectionAttendanceEvent v7_studentSectionAtend in list_v6StudentSectionAttendanceEvent)
                    {
                        int statusCode = 0;
                        string message = "";
                        MelbeLix.Sdk.Client.ApiResponse<Object> responseFromRalvoBexApi;
                        try
                        {
                            responseFromRalvoBexApi = _studentSectionAttendanceEvents.PostStudentSectionAttendanceEventWithHttpInfo(v7_studentSectionAtend);
                            // On success the HTTP status code is stored as a number and the
                            // message stays empty.
                            statusCode = System.Convert.ToInt32(responseFromRalvoBexApi.StatusCode);
                        }
                        catch (MelbeLix.Sdk.Client.ApiException pEx)
                        {
                            // Only ApiException is caught, so its error code and message are
                            // recorded and the loop goes on. Any other exception ends the method,
                            // and the remaining events are not sent.
                            statusCode = pEx.ErrorCode;
                            message = pEx.Message;
                        }
                        DataRow detailRow = dt_detail.NewRow();
                        detailRow["ERROR_STU"] = "Student: " + v7_studentSectionAtend.StudentReference.StudentUniqueId + "  Date: " + v7_studentSectionAtend.EventDate +
                                                    " SectionId: " + v7_studentSectionAtend.SectionReference.SectionIdentifier;

                        detailRow["ERROR"] = statusCode.ToString() + " " + message;
                        detailRow["ERROR_CODE"] = statusCode.ToString();
                        // Stores the serialized event, so each report row shows exactly what was
                        // posted.
                        detailRow["JSON_SENT"] = v7_studentSectionAtend.ToJson();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvent, IxteZa.Reporting.APIModes.post, ref dt_detail);

                    }
                }
                else
                {
                    // Logged once per student when the state ID is empty. No events are built for
                    // that student.
                    DataRow detailRow = dt_detail.NewRow();
                    detailRow["ERROR_STU"] = "Student: " + studentName;
                    detailRow["ERROR"] = "No State ID";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvent,
                        IxteZa.Reporting.APIModes.post, ref dt_detail);

                }
            }


        }


    }
}
#endregion
