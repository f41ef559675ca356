/*
 * Builds state-reporting records for course offerings and discipline incidents from the year's
 * MySQL tables and sends them through the SDK's resource APIs. SendCourseOfferings collects
 * course, term and teacher rows with one large UNIONed query. It checks each row against the state
 * course code list and the grading scheme, works out planned instructional minutes, and posts each
 * accepted offering through CourseOfferingsApi. SendDisciplineIncidents walks every building in
 * the year's building table, selects finished incidents whose consequences are in the state's
 * action list, and passes each row to SendOneDisciplineIncident. Both methods write progress
 * through the ref progressmsg/progress2 pair, and both append to the caller's dt_detail table.
 */
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models.SharedResources;
using GalmeNia;
using SolviVex;
using TelveRen;
using IxteZa;
using ZENRETIXLog_thread_safe;
using ZENRETIXSchedules;
using BririVio;
using DalmeVia;
using ZENRETIXTeacher;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static TelveRen.Discipline;
using static DorneNiaetup.GradeSetup;
using static ZENRETIXSchedules.AttendanceCalc;
using static ZENRETIXSchedules.ImportGrades;
using static ZENRETIXSchedules.ImportScores;
using static ZENRETIXSchedules.ScheduleUtils_thread_safe;
using static ZENRETIXSchedules.Schedules;
using static ZENRETIXSchools.Schools_thread_safe;
using static BririVio.BetaTesting_thread_safe;
using static BririVio.Classes;
using static BririVio.CommonStringMethods_thread_safe;
using static ZENRETIXStateLibrary.DoStateSpecificImports;
using static ZENRETIXStateLibrary.DoStateSpecificWork;
using static ZENRETIXStateLibrary.SaveStateSpecificValues;
using static DalmeVia.Utilities;
using static ZENRETIXStaticTables.StaticsTables;
using static NorleTro.Student_Library;
using static ZENRETIXTestingandGrad.TestImportHelper;
using static ZENRETIXTestingandGrad.TestScoring;
using static ZENRETIXTransportation.Transportation;
using static System.String;
using Classes = BririVio.Classes;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Builds and posts the course offerings of one building for one school year. yearXXYY holds
    /// two two-digit years, as in "2223". When course_num is given, every query below is narrowed
    /// to that one course. The incoming progressmsg is saved in tmpprogressmsg, and later messages
    /// are rebuilt from it. dt_detail gets one row for each rejected course, one for each POST
    /// attempt, and then a summary line.
    /// </summary>
    public static void SendCourseOfferings( MySqlConnection myConnection, string bldgNum, int dbBldgNum, string yearXXYY,  MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, 
        ref String progressmsg, ref int progress2, string course_num = null )
    {
        //flag to archived courses and no instruct. mins and deprecated
        Stopwatch stopWatch = Stopwatch.StartNew();

        string tmpprogressmsg = progressmsg;
        progress2 = 0;
        progressmsg = progressmsg + " - Gathering records. ";

        GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // With yearXXYY "2223", studentFirstYear2 is 2023 and goes into the session reference.
        // studentFirstYear0 is 2022 and decides whether courses are keyed by CourseNum (before
        // 2021) or by UserCourseID (2021 on).
        short studentFirstYear2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short studentFirstYear0 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        //School Id
        int schoolNativeKey = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
        // One school reference is shared by every offering built below.
        RalvoBexSchoolReference schoolRef = new RalvoBexSchoolReference(schoolNativeKey);

        // Student and grade tables are per year only, while course and section tables are per year
        // and per DB building number. So dbBldgNum picks the physical course tables, and bldgNum
        // filters the students.
        string tbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tbl_grades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tbl_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tbl_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        // The crosswalk maps a local TermCode to the state session descriptor and the short column
        // name that each offering carries.
        string tbl_gradingTermCrosswalk = "static_GradingTermCrosswalk";
        string tbl_StaticRalvobexCourses = "static_RalvobexCourses";
        string tbl_StaticGradingSchemes = "static_gradingschemes";
        string tbl_StaticGradingSchemesDetail = "static_GradingSchemesDetail";
        progressmsg = progressmsg + " - SendCourseOfferings: Gathering Data";

        string extra_where = "";
        // The same fragment is spliced into every query below, right after the teacher test. From
        // 2021 it matches UserCourseID and earlier years match CourseNum, the same split used for
        // wi_CourseNum in the assembly loop. The value sits inside quotes, so it is escaped first.
        if (!string.IsNullOrEmpty(course_num))
        {
            extra_where = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(course_num) + "' ";
            if (studentFirstYear0 < 2021)
                extra_where = " AND c.CourseNum = '" + MySqlHelper.EscapeString(course_num) + "' ";
        }

        //silver scheduling semesters into trimesters
        DataTable dt_silver = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor " +
            "FROM " + tbl_courses + " c  " +
            "JOIN " + tbl_StaticGradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID " +
            "JOIN " + tbl_coursesections + " cs ON cs.CourseNum = c.CourseNum " +
            "JOIN " + tbl_StaticGradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType  " +
            "WHERE sgsd.IsInvertedScheme = 1 " + extra_where +
            ";", myConnection);

        //optimized to only gather teachers in SSupt.CourseSections who have gradebook grades
        string sql_results =
            "SELECT DISTINCT c.CourseNum " +
            ", c.UserCourseID " +
            ", c.CourseName " +
            ", c.ScedCode " +
            ", c.GradingSchemeID AS GradingScheme " +
            ", sgsd.IsInvertedScheme " +
            ", cs.TermCode " +
            ", cs.Teacher " +
            ", tcc.RalvoBexTermDescriptor_NE_V3" +
            ", tcc.ColumnNameShort" +
            ", 'columnIgnoredInNebraska' " +
            " AS CourseCodeStatus " +
            ", sgs.Divisor " +
            ", cs.InstructionMinutesPerTerm " +
            "FROM " + tbl_grades + " sg " + //only gather from SSupp.ScheduleGrades and teachers with grades have grades
            "JOIN " + tbl_students + " s ON sg.StuRefNum = s.StuRefNum " +
            "JOIN " + tbl_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            "JOIN " + tbl_courses + " c ON cs.CourseNum = c.CourseNum " +
            "JOIN " + tbl_gradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
            "LEFT JOIN " + tbl_StaticGradingSchemes + " sgs ON sgs.GradingSchemeID = c.GradingSchemeID " +
            " LEFT JOIN " + tbl_StaticGradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
            "WHERE s.BuildingNumber = " + bldgNum + " " +
            "AND s.IsIncludeInStateReporting = 1 " +
            "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            "AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            "AND cs.TermCode IN ( " + GetAllTermsList_string() + ") " +
            "AND cs.Teacher!=0 " + extra_where +
            "AND c.ScedCode != 0 " +
            "AND sgsd.IsInvertedScheme is not null " +
            "AND sgsd.IsInvertedScheme = 0 " +  //exclude inverted courses
            "AND (sgsd.Year is NULL OR sgsd.Year <> 'Final') ";   //exclude final term 3

        //union silver trimesters for semester courses
        String temp_union_all = "";
        // dt_silver holds the distinct grading scheme and section term pairs of courses whose
        // scheme detail is marked inverted. The base query drops inverted schemes
        // (IsInvertedScheme = 0), so inverted courses reach dt_results only through the extra
        // UNION branches built here, one branch per target term.
        foreach (DataRow dr in dt_silver.Rows)
        {
            // term_type_divisor is the number of target terms one section term expands into.
            // term_1 is the last index of that run, and term_last is the first target term code.
            int term_1 = 0, term_type_divisor = 0, term_last = 0;
            var grading_scheme = Convert.ToInt32(dr["GradingSchemeID"]);
            var term = Convert.ToInt32(dr["TermCode"]);
            // Only schemes 4, 8, 13, 15, 19 and 25 are expanded; a row with any other scheme is
            // skipped by continue and adds nothing.
            switch (grading_scheme)
            {
                case 4:    //1 sem crse - 20
                    term_type_divisor = 2;
                    // For scheme 4 and section term 3: divisor 2, term_1 = (3-2)*2+2 = 4, so the
                    // loop runs i = 3..4 and yields target terms 4+2 = 6 and 4+3 = 7.
                    term_1 = ((term - 2) * (term_type_divisor) + term_type_divisor);
                    term_last = 4;
                    break;
                case 8:    //1/2 sem crse - 30
                    term_type_divisor = 3;
                    // For scheme 8 and section term 3: divisor 3, term_1 = 1*3+3 = 6, so i runs
                    // 4..6 and yields target terms 14, 15 and 16.
                    term_1 = ((term - 2) * (term_type_divisor) + term_type_divisor);
                    term_last = 11;
                    break;
                case 13:    //IB DYP - 20
                    term_type_divisor = 2;
                    term_1 = ((term - 2) * (term_type_divisor) + term_type_divisor);
                    term_last = 4;
                    break;
                case 15:    //IB MYP - 30
                    term_type_divisor = 3;
                    term_1 = ((term - 2) * (term_type_divisor) + term_type_divisor);
                    term_last = 11;
                    break;
                case 19:    //1 sem Middle School - 20
                    term_type_divisor = 2;
                    // Schemes 19 and 25 subtract 8 instead of 2. For section term 9: term_1 =
                    // (9-8)*2+2 = 4, so i runs 3..4 and yields target terms 13 and 14.
                    term_1 = ((term - 8) * (term_type_divisor) + term_type_divisor);
                    term_last = 11;
                    break;
                case 25:    //1 Sem - 20
                    term_type_divisor = 2;
                    term_1 = ((term - 8) * (term_type_divisor) + term_type_divisor);
                    term_last = 11;
                    break;
                default:
                    continue;
            }

            // Runs exactly term_type_divisor times, from term_1 - divisor + 1 up to term_1.
            for (int i = 1 + (term_1 - term_type_divisor); i <= term_1; i++)
            {
                // Consecutive i values give consecutive target term codes starting from term_last
                // + (i - 1).
                int new_term = term_last + (i - 1);

                // Each branch starts with UNION so it can follow the base query directly. It keeps
                // the section's real term and the grading scheme in its WHERE clause. It reports
                // new_term as TermCode and joins the crosswalk on new_term, so the session
                // descriptor comes from the target term. Unlike the base query, it has no
                // inverted-scheme filter.
                string temp_union = " UNION ";
                temp_union +=
                    "SELECT DISTINCT c.CourseNum " +
                    ", c.UserCourseID " +
                    ", c.CourseName " +
                    ", c.ScedCode " +
                    ", c.GradingSchemeID AS GradingScheme " +
                    ", sgsd.IsInvertedScheme " +
                    ", " + new_term + " as TermCode " +
                    ", cs.Teacher " +
                    ", tcc.RalvoBexTermDescriptor_NE_V3" +
                    ", tcc.ColumnNameShort" +
                    ", 'columnIgnoredInNebraska' " +
                    " AS CourseCodeStatus " +
                    ", sgs.Divisor " +
                    ", cs.InstructionMinutesPerTerm " +
                    "FROM " + tbl_grades + " sg " + //only gather from SSupp.ScheduleGrades and teachers with grades have grades
                    "JOIN " + tbl_students + " s ON sg.StuRefNum = s.StuRefNum " +
                    "JOIN " + tbl_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
                    "JOIN " + tbl_courses + " c ON cs.CourseNum = c.CourseNum " +
                    "JOIN " + tbl_gradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + new_term + " " +
                    "LEFT JOIN " + tbl_StaticGradingSchemes + " sgs ON sgs.GradingSchemeID = c.GradingSchemeID " +
                    " LEFT JOIN " + tbl_StaticGradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
                    "WHERE s.BuildingNumber = " + bldgNum + " " +
                    "AND s.IsIncludeInStateReporting = 1 " +
                    "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
                    "AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
                    "AND cs.TermCode IN ( " + GetAllTermsList_string() + ") " +
                    "AND cs.Teacher!=0 " + extra_where +
                    "AND c.ScedCode != 0 " +
                    "AND c.GradingSchemeID = " + grading_scheme + " " +
                    "AND cs.TermCode = " + term + " ";

                // Branches from all dt_silver rows pile up in one string that is appended once
                // below.
                temp_union_all += temp_union;
            }
        }
        // Appended only when at least one branch was built. The Final-term branch after it is
        // always appended. That branch takes graded sections in terms 3 or 10 whose scheme detail
        // has Year = 'Final', reports them as TermCode 1, and joins the crosswalk row for term 1.
        // This is why the base query excludes rows marked 'Final'.
        if (temp_union_all.Length > 0)
            sql_results += temp_union_all;

        //append needed missing Final term
        sql_results +=
            " UNION " +
            "SELECT DISTINCT c.CourseNum " +
            ", c.UserCourseID " +
            ", c.CourseName " +
            ", c.ScedCode " +
            ", c.GradingSchemeID AS GradingScheme " +
            ", sgsd.IsInvertedScheme " +
            ", " + 1 + " as TermCode " +
            ", cs.Teacher " +
            ", tcc.RalvoBexTermDescriptor_NE_V3" +
            ", tcc.ColumnNameShort" +
            ", 'columnIgnoredInNebraska' " +
            " AS CourseCodeStatus " +
            ", sgs.Divisor " +
            ", cs.InstructionMinutesPerTerm " +
            "FROM " + tbl_grades + " sg " + //only gather from SSupp.ScheduleGrades and teachers with grades have grades
            "JOIN " + tbl_students + " s ON sg.StuRefNum = s.StuRefNum " +
            "JOIN " + tbl_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            "JOIN " + tbl_courses + " c ON cs.CourseNum = c.CourseNum " +
            "JOIN " + tbl_gradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + 1 + " " +
            "LEFT JOIN " + tbl_StaticGradingSchemes + " sgs ON sgs.GradingSchemeID = c.GradingSchemeID " +
            " LEFT JOIN " + tbl_StaticGradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID " +
            "WHERE s.BuildingNumber = " + bldgNum + " " +
            "AND s.IsIncludeInStateReporting = 1 " +
            "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 " +
            "AND cs.Period IS NOT NULL AND cs.Period <> 255 " +
            "AND cs.TermCode IN ( " + String.Join(",", 3, 10) + ") " +
            "AND cs.Teacher!=0 " + extra_where +
            "AND c.ScedCode != 0 " +
            "AND sgsd.IsInvertedScheme is not null " +
            "AND sgsd.IsInvertedScheme = 0 " +  //exclude inverted courses
            "AND sgsd.Year = 'Final' ";  //include only year term 3

        //FEATURE - appends all instructional units
        if (BetaTesting_thread_safe.isParticipatingInBetaTest("ZENRETIX-8305", myConnection))
        {
            // When the building takes part in the ZENRETIX-8305 beta, this adds sections flagged
            // CountsForInstructionalUnits = 1. These rows start from the section table itself,
            // with no grade or student join, so no building or state-reporting student filter
            // applies. Only the section, term, teacher, SCED and course filters restrict them.
            sql_results +=
                " UNION " +
                " SELECT DISTINCT c.CourseNum " +
                ", c.UserCourseID " +
                ", c.CourseName " +
                ", c.ScedCode " +
                ", c.GradingSchemeID AS GradingScheme " +
                ", sgsd2.IsInvertedScheme " +
                ", cs2.TermCode " +
                ", cs2.Teacher " +
                ", tcc2.RalvoBexTermDescriptor_NE_V3" +
                ", tcc2.ColumnNameShort" +
                ", 'columnIgnoredInNebraska' " +
                " AS CourseCodeStatus " +
                ", sgs2.Divisor " +
                ", cs2.InstructionMinutesPerTerm " +
                "FROM " + tbl_coursesections + " cs2 " +
                "JOIN " + tbl_courses + " c ON cs2.CourseNum = c.CourseNum " +
                "JOIN " + tbl_gradingTermCrosswalk + " tcc2 ON tcc2.ZENRETIXTermCode = cs2.TermCode " +
                "LEFT JOIN " + tbl_StaticGradingSchemes + " sgs2 ON sgs2.GradingSchemeID = c.GradingSchemeID " +
                " LEFT JOIN " + tbl_StaticGradingSchemesDetail + " sgsd2 ON sgsd2.GradingSchemeID = c.GradingSchemeID " +
                "WHERE cs2.CountsForInstructionalUnits = 1 " +
                "AND c.ScedCode != 0 " +
                "AND cs2.TermCode IS NOT NULL AND cs2.TermCode <> 0 " +
                "AND cs2.Period IS NOT NULL AND cs2.Period <> 255 " +
                "AND cs2.TermCode IN ( " + GetAllTermsList_string() + ") " +
                "AND cs2.Teacher!=0 " + extra_where;
        }

        // The ORDER BY sorts the whole UNION result, and UNION drops rows that are identical
        // across branches. Offerings are therefore built and posted grouped by teacher, then by
        // course number.
        sql_results += " ORDER BY Teacher,CourseNum;";

        // Each row is one distinct course, term, teacher and descriptor combination that will be
        // checked and possibly sent.
        DataTable dt_results = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_results, myConnection);
        // Rebuilt from the saved text, so the suffixes added earlier in this run are dropped.
        progressmsg = tmpprogressmsg + " - Found " + dt_results.Rows.Count + " records.";

        //we now have all distinct CourseNums found in the student/grade/courses-tch combination

        //grab all state course codes available
        DataTable dt_StateCourseCodes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Code " +
            "FROM " + tbl_StaticRalvobexCourses + " " +
            "ORDER BY Code;", myConnection);

        // Lists course, real section term and minutes for graded sections, using the same student
        // and section filters as the base query but without any grading scheme test. It is used
        // only to total minutes per course and term. A row reported under a target term or under
        // TermCode 1 finds matches here only when some graded section actually carries that term
        // code.
        string sql_postedIDs = "SELECT DISTINCT c.CourseNum "
            + ", cs.TermCode "
            + ", cs.InstructionMinutesPerTerm "
            + "FROM " + tbl_grades + " sg  "
            + "JOIN " + tbl_students + " s ON sg.StuRefNum = s.StuRefNum "
            + "JOIN " + tbl_coursesections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
            + "JOIN " + tbl_courses + " c ON cs.CourseNum = c.CourseNum "
            + "JOIN " + tbl_gradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
            + "WHERE s.BuildingNumber = " + bldgNum + " "
            + "AND s.IsIncludeInStateReporting = 1 "
            + "AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
            + "AND cs.Period IS NOT NULL AND cs.Period <> 255 "
            + "AND cs.TermCode IN (" + GetAllTermsList_string() + ") "
            + extra_where
            + "AND cs.Teacher!=0 "
            + "AND c.ScedCode != 0 ";

        //FEATURE - appends all instructional units
        if (BetaTesting_thread_safe.isParticipatingInBetaTest("ZENRETIX-8305", myConnection))
        {
            // Mirrors the beta branch of the result query, so instructional-unit sections can also
            // supply minutes.
            sql_postedIDs +=
                " UNION " +
                " SELECT DISTINCT c.CourseNum " +
                ", cs2.TermCode " +
                ", cs2.InstructionMinutesPerTerm " +
                "FROM " + tbl_coursesections + " cs2 " +
                "JOIN " + tbl_courses + " c ON cs2.CourseNum = c.CourseNum " +
                "JOIN " + tbl_gradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs2.TermCode " +
                "WHERE cs2.CountsForInstructionalUnits = 1 " +
                "AND cs2.TermCode IS NOT NULL AND cs2.TermCode <> 0 " +
                "AND cs2.Period IS NOT NULL AND cs2.Period <> 255 " +
                "AND cs2.TermCode IN (" + GetAllTermsList_string() + ") " +
                extra_where +
                "AND cs2.Teacher!=0 " +
                "AND c.ScedCode != 0 ";
        }

        sql_postedIDs +=
            ";";

        // Looked up in memory with DataTable.Select once per result row, instead of running one
        // query per offering.
        DataTable dt_postedIDS = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_postedIDs, myConnection);

        // Collects only the offerings that passed every check. Posting waits until the loop ends,
        // so all rejection rows are written before any POST row.
        List<RalvoBexCourseOffering> l = new List<RalvoBexCourseOffering>();
        for (int i = 0; i < dt_results.Rows.Count; i++)
        {
            // Percent of rows processed, rounded down: the 3rd of 8 rows gives floor(3/8*100) =
            // 37.
            progress2 = (int)System.Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(dt_results.Rows.Count) * 100);
            progressmsg = tmpprogressmsg + " - Assembling " + (i + 1) + " of " + dt_results.Rows.Count + " records.";
            string wi_CourseNum;
            // This identifier is what the state receives and what rejection messages show. The
            // minute lookup below always uses CourseNum.
            if (studentFirstYear0 < 2021)
                wi_CourseNum = dt_results.Rows[i]["CourseNum"].ToString();
            else
                wi_CourseNum = dt_results.Rows[i]["UserCourseID"].ToString();

            // Pads the SCED code to six digits, so 1234 becomes "001234"; codes that are already
            // six digits or longer are unchanged. The padded form is both looked up in the state
            // code list and sent in the course reference.
            string wi_sced_code = dt_results.Rows[i]["ScedCode"].ToString().PadLeft(6, '0');
            string wi_local_coursecode = dt_results.Rows[i]["CourseNum"].ToString();
            string wi_SessionName = dt_results.Rows[i]["RalvoBexTermDescriptor_NE_V3"].ToString();
            string wi_SessionAbbr = dt_results.Rows[i]["ColumnNameShort"].ToString();
            var wi_grading_scheme = Convert.ToInt32(dt_results.Rows[i]["GradingScheme"]);
            string wi_CourseName = dt_results.Rows[i]["CourseName"].ToString();
            string wi_CourseCodeStatus = dt_results.Rows[i]["CourseCodeStatus"].ToString();
            int wi_TermCode = Convert.ToInt32(dt_results.Rows[i]["TermCode"]);

            if (wi_sced_code != "")
            {
                // Any state code row equal to the padded code accepts it; no match means an
                // invalid code is reported and the row is not sent.
                if (dt_StateCourseCodes.Select("Code = '" + wi_sced_code + "'").Length != 0)
                {
                    // A scheme id of 0 means no grading scheme is set, and that row is reported
                    // instead of sent.
                    if (wi_grading_scheme != 0)
                    {

                        // The inverted flag is used further down: when no minute rows match, it
                        // lets an inverted course take its minutes from its own result row.
                        bool wii_isInverted = System.Convert.ToBoolean(dt_results.Rows[i]["IsInvertedScheme"]);
                        RalvoBexCourseReference courseRef = new RalvoBexCourseReference(wi_sced_code, 1);

                        //if the state course code is archived, we can't send this course
                        if (wi_CourseCodeStatus.Contains("Replaced By"))
                        {
                            DataRow dr_detail = dt_detail.NewRow();
                            dr_detail["ERROR"] = "Course: " + wi_CourseNum + " SchoolId: " + schoolNativeKey + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            // Each detail row's ZENRETIX_RunDuration is the time since the previous
                            // row was written, because the stopwatch restarts here and at every
                            // report below.
                            stopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "Send", ref dt_detail);
                            continue;
                        }
                        else if (wi_CourseCodeStatus.StartsWith("D"))
                        {
                            DataRow dr_detail = dt_detail.NewRow();
                            dr_detail["ERROR"] = "Course: " + wi_CourseNum + " SchoolId: " + schoolNativeKey + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            stopWatch.Restart();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "Send", ref dt_detail);
                            continue;
                        }

                        var instructionalminutes = 0;
                        //get class minutes and make sure minutes exist for all terms and sections before sending
                        var hasInstructionMinutes = false;
                        // A DataTable.Select filter expression that matches this row's course
                        // number and term among the minute rows gathered above.
                        string sql_postedID = "CourseNum = " + wi_local_coursecode + " AND TermCode = " + wi_TermCode;
                        int avg_instruction_days = 0;
                        DataRow[] drs = dt_postedIDS.Select(sql_postedID);
                        if (drs.Length != 0)
                        {
                            // Sums minutes over every matching section. The flag is set as soon as
                            // any matching section has zero minutes, and a set flag keeps the
                            // offering out of the send list below.
                            for (int j = 0; j < drs.Length; j++)
                            {
                                int insmins = Convert.ToInt32(drs[j]["InstructionMinutesPerTerm"]);
                                instructionalminutes += insmins;
                                if (insmins == 0)
                                    hasInstructionMinutes = true;
                            }
                            // Integer average over the matching sections: 3000 and 3600 minutes
                            // give 6600 / 2 = 3300.
                            avg_instruction_days = instructionalminutes / drs.Length;
                        }
                        else
                        //for inverted or final term
                        if (wii_isInverted || wi_TermCode == 1)
                        {
                            // Reached only when no minute rows match and the scheme is inverted or
                            // the row is the Final-term row (TermCode 1). The row's own minutes
                            // are split by the scheme's Divisor: 5400 minutes with divisor 3 gives
                            // 1800. A zero Divisor raises DivideByZeroException.
                            instructionalminutes = Convert.ToInt32(dt_results.Rows[i]["InstructionMinutesPerTerm"]);
                            int divisor = Convert.ToInt32(dt_results.Rows[i]["Divisor"]);
                            avg_instruction_days = instructionalminutes / divisor;
                            // Stops a small nonzero total from averaging to zero: 2 minutes with
                            // divisor 3 gives 0, so 2 is used instead.
                            avg_instruction_days = (instructionalminutes >= 1 && avg_instruction_days == 0) ? instructionalminutes : avg_instruction_days;
                        }

                        // An offering is sent only when it has a nonzero minute figure and no
                        // zero-minute section. Otherwise it is dropped without writing any detail
                        // row.
                        if (avg_instruction_days != 0 && !hasInstructionMinutes)
                        {


                            //using the term code, get average instructional minutes for all sections offered in this term -- NE
                            RalvoBexSessionReference sessionRef = new RalvoBexSessionReference(schoolNativeKey, studentFirstYear2, wi_SessionName);

                            // The session reference combines the school key, the second year of
                            // yearXXYY and the crosswalk descriptor. The offering carries the
                            // course identifier, the course, school and session references and the
                            // course name, with the remaining slots left null.
                            RalvoBexCourseOffering n = new RalvoBexCourseOffering(new Guid().ToString(), wi_CourseNum, courseRef, schoolRef, sessionRef, null, null, null, wi_CourseName, null, null);

                            if (avg_instruction_days != 0)
                                n.InstructionalTimePlanned = avg_instruction_days;

                            l.Add(n);
                        }
                    }
                    else
                    {
                        // A missing grading scheme is logged under the "Post" action, and the
                        // course is not sent.
                        DataRow dr_detail = dt_detail.NewRow();
                        dr_detail["ERROR"] = "Course: " + wi_CourseNum + " - no grading scheme assigned to this course.  Please edit on Schedules - Course - Edit Course Data in Grading Scheme tab.";
                        dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                        stopWatch.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "Post", ref dt_detail);
                    }

                }
                else
                {
                    // The padded SCED code is not in the state list, so the course is logged and
                    // not sent.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR"] = "Course: " + wi_CourseNum + " - invalid state course code assigned.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                    dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                    stopWatch.Restart();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "Post", ref dt_detail);
                }
            }
            else
            {
                DataRow dr_detail = dt_detail.NewRow();
                dr_detail["ERROR"] = "Course: " + wi_CourseNum + " - no state course code assigned.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                stopWatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "Post", ref dt_detail);
            }
        }


        // From here on, only offerings collected in l are posted.
        progressmsg = tmpprogressmsg + " - SendCourseOfferings: Sending Data.";

        // One API client built from clientConfigV7 is reused for every post in the loop.
        var api = new MelbeLix.Sdk.Api.Resources.CourseOfferingsApi(clientConfigV7);

        // Running totals taken from response headers; they are reported only in the summary line
        // at the end.
        int ElapsedMillisecondsTotal = 0;
        int RetriesTotal = 0;
        string HttpStatusCodes = "";

        Dictionary<string, string> headers = new Dictionary<string, string>();

        // Posts one offering per call, in the teacher and course order of dt_results.
        foreach (RalvoBexCourseOffering jsonObj in l)
        {
            var ElapsedMilliseconds = "";
            var RetriesInvoked = "";
            var HttpStatusCodes_temp = "";
            var HttpStatus = 0;
            string exceptionMessage = "";

            headers.Clear();

            try
            {
                // The WithHttpInfo call returns the status code and response headers. The three
                // timing and retry headers are read from that dictionary.
                var resource = api.PostCourseOfferingWithHttpInfo(jsonObj);
                HttpStatus = resource.StatusCode;
                headers = (Dictionary<string, string>)resource.Headers;
                headers.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers.TryGetValue("HttpStatusCodes", out HttpStatusCodes_temp);
                // The totals assume both headers are present and numeric, because int.Parse is
                // applied to them directly. Status code strings are simply concatenated.
                ElapsedMillisecondsTotal = ElapsedMillisecondsTotal + int.Parse(ElapsedMilliseconds);
                RetriesTotal = RetriesTotal + int.Parse(RetriesInvoked);
                HttpStatusCodes = HttpStatusCodes + HttpStatusCodes_temp;
            }
            catch (MelbeLix.Sdk.Client.ApiException e)
            {
                // On an ApiException the status comes from ErrorCode and its message is kept. The
                // header values stay empty, so the detail row records blank timing and retry
                // fields.
                HttpStatus = e.ErrorCode;
                exceptionMessage = e.Message;
            }

            // One detail row is written per post, whether it succeeded or not. ERROR holds the
            // status followed by any exception message, and JSON_SENT holds the serialized
            // payload.
            DataRow dr_detail = dt_detail.NewRow();
            dr_detail["ERROR_STU"] = "Course: " + jsonObj.LocalCourseCode + "  State Course Code: " + jsonObj.CourseReference.CourseCode + "  Term Type: " + jsonObj.SessionReference.SessionName + "  Building: " + bldgNum;
            dr_detail["ERROR"] = HttpStatus + " " + exceptionMessage;
            dr_detail["ERROR_CODE"] = HttpStatus.ToString();
            dr_detail["JSON_SENT"] = jsonObj.ToJson();
            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes_temp;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "Post", ref dt_detail);
        }

        // The summary carries the header totals and the concatenated status strings. A null
        // course_num shows up as an empty string in the text.
        Reporting.addSummaryLineToDetail("SendCourseOfferings (" + dbBldgNum + ", " + course_num + ") finished.", ref dt_detail, Reporting.RalvoBexResourceTypes.CourseOfferings, "004",
            false, ElapsedMillisecondsTotal.ToString(), RetriesTotal.ToString(), HttpStatusCodes, stopWatch.ElapsedMilliseconds.ToString());

        progressmsg = tmpprogressmsg + " - Done.";
        // Forced to 100 even when no rows were found and the assembly loop never ran.
        progress2 = 100;

    }

    /// <summary>
    /// Sends discipline incidents for every building listed in the year's building table.
    /// selected_stateIds_filter is a raw SQL fragment added to both halves of the incident query to
    /// limit which students are included. Results go only into dt_detail through
    /// SendOneDisciplineIncident.
    /// </summary>
    public static void SendDisciplineIncidents(MySqlConnection myConnection, string selected_stateIds_filter, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();

        // Here the first two digits are used, so "2223" gives 2022. That value picks the behavior
        // and action tables and sets the StartYearAsOfFall/EndYearAsOfFall window in the incident
        // query.
        short studentFirstYear2 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short studentFirstYear0 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        var studentFirstYear = Convert.ToInt32(yearXXYY.Substring(0, 2));

        string tbl_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string tbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        //Discipline Events
        //get behavior codes for only those that include this year
        //skipping inactive behaviors, including a null invis date, dont use null check with a dr
        //if we add a filter here, we need to update the Find filter in the studentbuilding loop
        string state = "NE";
        string behTable = "";
        string behCodeField = "";
        string behDescField = "";
        string behStatType = "";
        string behStatTypeDesc = "";
        string behStatDiscipTypeDesc = "";
        string actionTable = "";
        string actionCodeField = "";
        string actionDescField = "";
        string actionStatType = "";
        string actionStatDiscipTypeDesc = "";

        // Both helpers fill in, by ref, the table and column names for this state and year, and
        // those names are spliced straight into the SQL below.
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(state, studentFirstYear2, ref behTable, ref behCodeField, ref behDescField, ref behStatType, ref behStatTypeDesc, ref behStatDiscipTypeDesc);
        TelveRen.Discipline.GetActionTableAndFieldNames(state, studentFirstYear2, ref actionTable, ref actionCodeField, ref actionDescField, ref actionStatType, ref actionStatDiscipTypeDesc);

        // Action codes '0' and '2010' are left out, and actionStatDiscipTypeDesc adds whatever
        // extra filter the helper returned.
        string sql_actions = " SELECT " + actionCodeField + ", " + actionDescField +
            " FROM " + actionTable +
            " WHERE " + actionCodeField + " NOT IN ('0','2010') " + actionStatDiscipTypeDesc;
        DataTable dt_actions = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_actions, myConnection);

        //build delimited list of actions in nebraska
        var actionCodesList = "";
        // Builds a quoted SQL IN list: codes A and B give "'A','B',".
        for (int i = 0; i < dt_actions.Rows.Count; i++)
        {
            string act_tmp = dt_actions.Rows[i][actionCodeField.Trim()].ToString();
            actionCodesList += "'" + act_tmp + "',";
        }
        //trim off last comma
        actionCodesList = actionCodesList.Substring(0, actionCodesList.Length - 1);

        string tmpprogressmsg = progressmsg;

        //obtain list of schools to reperiod,
        string sql = "";
        string schooldbfield = "";
        // schooldbfield is filled here and appended to both halves of the incident query directly
        // after their joins.
        DalmeVia.Utilities.getStateIDColumn(ralvobex_ne.statePostalAbreviation, ref schooldbfield);
        // DbBuildingNumber falls back to BuildingNumber, so every building has a number for
        // choosing its discipline table.
        sql =
            "SELECT b.BuildingNumber, " +
            "IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + tbl_buildings + " b;";
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        int r_max = dt_buildings.Rows.Count;
        // With no buildings, nothing is sent and no detail rows are added.
        if (r_max > 0)
        {
            for (int r = 0; r < r_max; r++)
            {
                // Progress restarts at 0 for each building, and the message names the building
                // being worked on.
                progress2 = 0;
                string z_bldgnum = dt_buildings.Rows[r]["BuildingNumber"].ToString();
                int int_z_bldgnum = Convert.ToInt32(z_bldgnum);
                string z_bldgnum2 = dt_buildings.Rows[r]["DbBuildingNumber"].ToString();
                int int_z_dbbldgnum = Convert.ToInt32(z_bldgnum2);
                progressmsg = tmpprogressmsg + " - SendDisciplineIncidents: Working on Building " + z_bldgnum2.ToString();

                // Discipline records are stored per year and per DB building number, while
                // students are filtered by the plain BuildingNumber.
                string tbl_seconds = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, int_z_dbbldgnum);
                // Two UNIONed halves. The first gives one row per student event, joined to
                // behavior and action codes valid in the year window, skipping violation 1000,
                // consequence 0, unfinished events and blank incident numbers. The second takes
                // victim rows without those code joins, grouped by incident number and location
                // school. Both halves need a first or second consequence in the action list, and
                // UNION removes identical rows.
                DataTable dt_events = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                    //Discipline events have 2 actions, each containing multiple students
                    //for NE, they want 1 line per student, per event (AutoSequenceID)
                    " SELECT d.AutoSequenceID " +
                    ", d.StuRefNum " +
                    ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
                    ", d.BehaviorIncidentNumber, d.HomicideIndicator, d.ShootingIndicator, d.IncidentLocationSchoolId " +
                    ", s.LastName, s.FirstName, s.MiddleName, s.SuffixName as Suffix " +
                    " FROM " + tbl_seconds + " d " +
                    " LEFT JOIN " + tbl_students + " s ON s.StuRefNum = d.StuRefNum " +
                    " JOIN " + behTable + " beh ON d.ViolationCode = beh." + behCodeField + " " +
                    " JOIN " + actionTable + " act ON d.ConsequenceCode1 = act." + actionCodeField + " " + schooldbfield +
                    " WHERE s.Grade<>98 " +
                    " AND s.BuildingNumber = " + z_bldgnum + " " +
                    " AND d.ViolationCode != 1000 " +
                    " AND d.ConsequenceCode1 != 0 " +
                    " AND d.BehaviorIncidentNumber!='' " +
                    " AND s.IsIncludeInStateReporting=1 " +
                    " AND d.IsFinished = 1 " +
                    " AND (" +
                    " d.ConsequenceCode1 IN (" + actionCodesList + ") " +
                    " OR d.ConsequenceCode2 IN (" + actionCodesList + ")" +
                    ") " +
                    selected_stateIds_filter + " " + //NE included students only
                                            //get behavior code and actions for only those that include this year
                                            //skipping inactive behaviors, including a null invis date
                    " AND (beh.StartYearAsOfFall IS NULL OR beh.StartYearAsOfFall <= " + studentFirstYear2 + ") " +
                    " AND (beh.EndYearAsOfFall IS NULL OR beh.EndYearAsOfFall >= " + studentFirstYear2 + ") " +
                    " AND (act.StartYearAsOfFall IS NULL OR act.StartYearAsOfFall <= " + studentFirstYear2 + ") " +
                    " AND (act.EndYearAsOfFall IS NULL OR act.EndYearAsOfFall >= " + studentFirstYear2 + ") " +
                    " UNION " +
                    " SELECT d.AutoSequenceID " +
                    ", d.StuRefNum " +
                    ", Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
                    ", d.BehaviorIncidentNumber, d.HomicideIndicator, d.ShootingIndicator, d.IncidentLocationSchoolId " +
                    ", s.LastName, s.FirstName, s.MiddleName, s.SuffixName as Suffix " +
                    " FROM " + tbl_seconds + " d " +
                    " LEFT JOIN " + tbl_students + " s ON s.StuRefNum = d.StuRefNum " + schooldbfield +
                    " WHERE s.Grade<>98 " +
                    " AND s.BuildingNumber = " + z_bldgnum + " " +
                    " AND d.PerpetratorOrVictim = 'V'" +
                    " AND d.BehaviorIncidentNumber!='' " +
                    " AND s.IsIncludeInStateReporting=1 " +
                    " AND d.IsFinished = 1 " +
                    " AND (" +
                    " d.ConsequenceCode1 IN (" + actionCodesList + ") " +
                    " OR d.ConsequenceCode2 IN (" + actionCodesList + ")" +
                    ") " +
                    selected_stateIds_filter + " " + //NE included students only
                    "GROUP BY d.BehaviorIncidentNumber, d.IncidentLocationSchoolId" +
                    ";"
                    ,
                    myConnection);

                // A building with no matching events is skipped silently.
                if (dt_events.Rows.Count > 0)
                {
                    progressmsg = tmpprogressmsg + " - Found " + dt_events.Rows.Count + " DisciplineIncidents";
                    for (int i = 0; i < dt_events.Rows.Count; i++)
                    {
                        progress2 = (int)System.Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(dt_events.Rows.Count) * 100);
                        string wi_IncidentId = dt_events.Rows[i]["BehaviorIncidentNumber"].ToString();
                        int wi_IncidentPlaceSchoolNativeKey = Convert.ToInt32(dt_events.Rows[i]["IncidentLocationSchoolId"]);
                        // Already a month/day/four-digit-year string, because Date_Format produced
                        // it in the query.
                        string wi_IncidentDate = dt_events.Rows[i]["IncidentDate"].ToString();
                        bool wi_IsHomicide = Convert.ToBoolean(dt_events.Rows[i]["HomicideIndicator"]);
                        bool wi_IsShooting = Convert.ToBoolean(dt_events.Rows[i]["ShootingIndicator"]);

                        // Called once per result row. Several students in one incident give
                        // several rows, so the same incident number can be passed more than once.
                        // Each call may add rows to the shared dt_detail.
                        SendOneDisciplineIncident(wi_IncidentId, wi_IncidentPlaceSchoolNativeKey, wi_IncidentDate, wi_IsHomicide, wi_IsShooting,
                            clientConfigV7, ref dt_detail);
                    }
                }
            }
        }
    }
}
