/*
 * Gathers one building's course sections from the year's schedule, course and lookup tables,
 * checks each one, and posts those that pass through the Sections API, writing an outcome row to
 * dt_detail for every failure and every post. A single UNION query returns the rows in three kinds
 * of part. The base part takes sections whose grading-scheme detail is not inverted and not
 * 'Final'. Generated parts come from the inverted scheme/term pairs in dt_schemes and reissue a
 * section under derived term codes. The last part reads term codes 3 and 10 under term code 1 for
 * 'Final' scheme rows. Each row then passes course-code, room, medium, status and program checks,
 * and every section that passes is posted only after all rows are checked.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using RalvoBex.Profile.Mapper;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Api.Resources;
using System.Web.UI;
using System.Linq;
using addIns;
using HtmlAgilityPack;
using DormeRel.Sdk.Api.Payloads;
using DormeRel.Sdk.Models.Payloads;
using ZENRETIX;
using SolviVex;
using GalmeNia;
using IxteZa;
using BririVio;
using System.Drawing.Printing;
using System.Data.Common;
using TelmeLio;
using Telerik.Web.UI;
using System.Net.Http;
using Newtonsoft.Json;


public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Builds RalvoBex sections for one building from the schedule tables and posts each one. Every
    /// row that fails a check adds an error row to dt_detail and is not sent. progressmsg and
    /// progress2 are overwritten as it runs, so the caller can show progress. A non-empty
    /// course_num limits every query to that one course.
    /// </summary>
    public static void SendSections(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string course_num = "")
    {

        // Started before any query, so the ZENRETIX_RunDuration written for each post is the time
        // since the method began, not the length of that one post.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        // Keeps the caller's prefix so each later update replaces the suffix instead of adding to
        // it.
        string progressmsg_original = progressmsg;
        progress2 = 0;
        progressmsg = progressmsg_original + " - Gathering records. ";

        Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // yearXXYY holds two two-digit years: "2324" gives curYear 2023 and nextYear 2024. A
        // string shorter than four characters throws here. curYear drives the version switches at
        // 2021, 2023 and 2026 and the crosswalk and program year filters. nextYear goes into each
        // course offering reference.
        Int16 curYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 nextYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // These ids are written into every query as literal columns, and the school id is shared
        // by every section built below.
        int leaIn = Common_thread_safe.GetLeaId(myConnection, yearXXYY); 
        var schoolIdIn = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        var schoolReferenceIn = new RalvoBexSchoolReference(schoolIdIn, null); //Calling this (Sending Sections) for only this building could result in no sections for the school/building being set on RalvoBex.

        // Students and ScheduleGrades are per year only, so the queries limit them with
        // s.BuildingNumber = bldgNum. Courses, CourseSections and Rooms are resolved per year and
        // per dbBldgNum.
        string tableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY); 
        string tableCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string tableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum); 
        string tableSISysInfoTeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY); //Dont need building on SysInfo_Teachers
        string tableSISysInfoRooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        // The static lookup tables have fixed names and are the same for every year and building.
        string tablestatic_Terms = "Static_Terms";
        string tablestatic_CourseSectionInstructionMediumCodes_WI = "static_CourseSectionInstructionMediumCodes_WI";
        string tablestatic_worldlanguagecodes_wi = "static_worldlanguagecodes_wi";
        string tablestatic_dualenrollmentcreditcodes_wi = "static_dualenrollmentcreditcodes_wi";
        string tablestatic_GradingTermCrosswalk = "static_GradingTermCrosswalk";
        string tablestatic_cwcscoursecodecrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string tablestatic_programs_cte_careerEducationProgram = "static_programs_cte_careerEducationProgram_ralvobex_wi";
        string tablestatic_GradingSchemesDetail = "static_GradingSchemesDetail";
        string tablestatic_gradingschemes = "static_gradingschemes";

        // extra is added to the dt_schemes query and to every UNION part, so one course filter
        // narrows all of them; empty means no filter. For example, course_num "101" gives " AND
        // c.UserCourseID = '101' ", with the value escaped and quoted.
        string extra = String.Empty;
        if (!String.IsNullOrEmpty(course_num))
        {
            // course_num now refers to UserCourseID
            extra = " AND c.UserCourseID = '" + MySqlHelper.EscapeString(course_num) + "' ";
            // Years before 2021 match on CourseNum instead. The same year switch is repeated when
            // reading each row, so the filter and the reported course code use the same column.
            if (curYear < 2021)
            {
                // Before UserCourseID it was CourseNum
                extra = " AND c.CourseNum = '" + MySqlHelper.EscapeString(course_num) + "' ";
            }
        }

        // Lists the distinct scheme/term pairs whose scheme detail is inverted (IsInvertedScheme =
        // 1) and whose scheme TermType equals the course term type. The loop below reads only
        // GradingSchemeID and TermCode from each row.
        DataTable dt_schemes = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + tableCourses
        + " c  JOIN " + tablestatic_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + tableCourseSections + " cs ON cs.CourseNum = c.CourseNum JOIN " + tablestatic_gradingschemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType  WHERE sgsd.IsInvertedScheme = 1 " + extra + ";", myConnection);
        // Before 2026 the medium descriptor comes from the medium code table by an inner join on
        // cs.InstructionMedium, so a section with no matching code drops out of every part.
        string qMediumDescriptor = "mis.MediumDescriptor";
        string joinMediumDescriptor = " JOIN " + tablestatic_CourseSectionInstructionMediumCodes_WI + " mis ON mis.MediumCode = cs.InstructionMedium ";
        // From 2026 the descriptor is read straight from the course section and the join is
        // removed.
        if (curYear >= 2026)
        {
            qMediumDescriptor = "cs.MediumOfInstructionDescriptor";
            joinMediumDescriptor = "";
        }

        // The column list and its order must stay the same in every UNION part, because UNION
        // matches columns by position. The inner joins to the grading term crosswalk, world
        // language and dual enrollment tables drop rows without a match. The LEFT joins keep them,
        // and their NULLs become "" when read with ToString. The WHERE test on
        // sgsd.IsInvertedScheme being 0 removes rows the sgsd LEFT join left empty. The program
        // join matches only the two career education program types, and only when curYear lies
        // inside the start and end years, with a NULL bound treated as open.
        string sql = @"SELECT DISTINCT c.CourseNum "
    + ", c.UserCourseID "
    + ", c.CourseName "
    + ", c.CourseTermType "
    + ", c.RalvoBexCourseCode "
    + ", c.RalvoBexCourseCode AS StateCourseCode "
    + ", c.GradingSchemeID AS GradingScheme "
    + ", c.WorldLanguage "
    + ", wlc.RalvoBexName AS WorldLanguageName "
    + ", cs.SectionID "
    + ", cs.TermCode "
    + ", tcc.RalvoBexTermDescriptorName_Alt"
    + ", tcc.ColumnNameShort "
    + ", tc.TermCodeDescShort "
    + ", cs.Period "
    + ", cs.Teacher"
    + ", cs.Room"
    + ", ccep.ProgramType AS CareerEducationProgramType "
    + ", ccep.ProgramName AS CareerEducationProgramName "
    + ", " + qMediumDescriptor + " AS MediumOfInstruction "
    + ", cs.InstructionLanguageISO "
    + ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
    + ", cs.DualEnrollCredit "
    + ", decc.RalvoBexName AS DualEnrollmentCreditName "
    + ", tch.WISEid "
    + ", tch.Teacher AS DisplayName "
    + ", rm.room AS Classroom"
    + ", ecc.Comment AS CourseCodeStatus "
    + ", " + schoolIdIn.ToString() + " as school_id"
    + ", " + leaIn.ToString() + " as lea_id"
    + ", " + bldgNum.ToString() + " as bldgNum"
    + ", " + dbBldgNum.ToString() + " as dbBldgNum"
    + ", sgsd.IsInvertedScheme "
    + ", cs.CTEdepartmentCode "
    + " FROM " + tableScheduleGrades + " sg "
    + " JOIN " + tableStudents + " s ON sg.StuRefNum = s.StuRefNum "
    + " JOIN " + tableCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
    + " JOIN " + tableCourses + " c ON cs.CourseNum = c.CourseNum "
    + " LEFT JOIN " + tableSISysInfoRooms + " rm ON cs.Room = rm.RoomNumber "
    + " LEFT JOIN " + tableSISysInfoTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
    + " LEFT JOIN " + tablestatic_Terms + " tc ON tc.TermCode = cs.TermCode "
    + " JOIN " + tablestatic_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
    + joinMediumDescriptor
    + " JOIN " + tablestatic_worldlanguagecodes_wi + " wlc ON wlc.LanguageCode = c.WorldLanguage "
    + " JOIN " + tablestatic_dualenrollmentcreditcodes_wi + " decc ON decc.CreditCode = cs.DualEnrollCredit "
    + " LEFT JOIN " + tablestatic_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "
    + " LEFT JOIN " + tablestatic_cwcscoursecodecrosswalk + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + curYear.ToString() + " "
    + " LEFT JOIN " + tablestatic_programs_cte_careerEducationProgram + " ccep "
    + " ON ccep.ProgramID=cs.CareerEducationProgram "
    + " AND (ccep.ProgramType = 'Certified Career Education Program' "
    + "        OR ccep.ProgramType = 'Non Certified Career Education Program') "
    + " AND (ccep.StartYearAsOfFall IS NULL " // side note - All dates are just in terms of Fall (start of year) / Spring (end of year) - only instances that would not be included is if it exists from the current date forward
    + "     OR ccep.StartYearAsOfFall <= " + curYear.ToString() + ") "
    + " AND (ccep.EndYearAsOfFall IS NULL "
    + "     OR ccep.EndYearAsOfFall >= " + curYear.ToString() + ") "
    + " WHERE s.BuildingNumber = " + bldgNum.ToString() + " AND s.IsIncludeInStateReporting = 1 " + extra
    + " AND cs.TermCode IS NOT NULL "
    + " AND cs.TermCode <> 0 "
    + " AND cs.Period IS NOT NULL "
    + " AND cs.Period <> 255 "
    + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " // add 1 (Full Year), 10 (Year for traditional), & 3 (Y1) terms... to support the regen above
    + " AND c.RalvoBexCourseCode != 0 "
    + " AND cs.Teacher!=0 "
    + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 "
    + " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') ";

        // Collects one UNION part for each derived term code of each inverted scheme/term pair.
        string sql_traditional = "";
        foreach (DataRow dr in dt_schemes.Rows)
        {

            int totalnumberoftermsoftradtradition = 0; // these were computed in old versions of ZENRETIX
            int aggregatenumberoftermsbyreportingperiod = 0;
            int gradingschemeid_used = Convert.ToInt32(dr["GradingSchemeID"]);
            int termcode_actual = Convert.ToInt32(dr["TermCode"]);
            // our_term_start is the first derived term code for the scheme, and each derived code
            // is counted from it.
            int our_term_start = 0;
            // figure out scheme and fill in totals for the remaining terms
            switch (gradingschemeid_used)
            {
                // Since aggregate = (t - 2) * n + n, it equals (t - 1) * n, where t is the term
                // code and n the term count. For scheme 4 with term code 3, aggregate = (3 - 2) *
                // 2 + 2 = 4.
                case 4: // 2-5-T, 2-1-S
                    totalnumberoftermsoftradtradition = 2;
                    aggregatenumberoftermsbyreportingperiod = (termcode_actual - 2) * totalnumberoftermsoftradtradition + totalnumberoftermsoftradtradition; // term x
                    our_term_start = 4;
                    break;
                // For scheme 8 with term code 2, aggregate = 0 * 3 + 3 = 3, so the loop runs x =
                // 1..3 and builds term codes 11, 12 and 13.
                case 8:  //3-11-T, 3-1-S
                    totalnumberoftermsoftradtradition = 3;
                    aggregatenumberoftermsbyreportingperiod = (termcode_actual - 2) * totalnumberoftermsoftradtradition + totalnumberoftermsoftradtradition; // term x
                    our_term_start = 11;
                    break;
                case 13: // 25% grades
                    totalnumberoftermsoftradtradition = 2;
                    aggregatenumberoftermsbyreportingperiod = (termcode_actual - 2) * totalnumberoftermsoftradtradition + totalnumberoftermsoftradtradition; // term x
                    our_term_start = 4;
                    break;
                case 15:
                    totalnumberoftermsoftradtradition = 3;
                    
                    aggregatenumberoftermsbyreportingperiod = (termcode_actual - 2) * totalnumberoftermsoftradtradition + totalnumberoftermsoftradtradition; // term x
                    our_term_start = 11;
                    break;
                // Schemes 19 and 25 count from term code 8 instead of 2. For example, term code 9
                // gives (9 - 8) * 2 + 2 = 4, so x = 3..4 and the term codes are 13 and 14.
                case 19: //3-11-T (Semester), 3-1-S
                    totalnumberoftermsoftradtradition = 2;

                    aggregatenumberoftermsbyreportingperiod = (termcode_actual - 8) * totalnumberoftermsoftradtradition + totalnumberoftermsoftradtradition; // term x
                    our_term_start = 11;
                    break;
                case 25: //3-11-T (Year), 3-1-S
                    totalnumberoftermsoftradtradition = 2;

                    aggregatenumberoftermsbyreportingperiod = (termcode_actual - 8) * totalnumberoftermsoftradtradition + totalnumberoftermsoftradtradition; // term x
                    our_term_start = 11;
                    break;
                // A pair whose scheme is not listed adds no generated part.
                default:
                    continue;
            }
            // The loop runs n times, over x = aggregate - n + 1 up to aggregate. For scheme 4 with
            // term code 3 that is x = 3..4.
            for (int x = 1 + (aggregatenumberoftermsbyreportingperiod - totalnumberoftermsoftradtradition); x <= aggregatenumberoftermsbyreportingperiod; x++)
            {
                // For x = 3 and 4 with start 4, this gives term codes 6 and 7. The derived code
                // replaces the TermCode column and keys the Static_Terms and crosswalk joins, so
                // the term descriptor and short description follow it. The crosswalk join is
                // inner, so a derived code with no crosswalk row yields no rows.
                int referencetermcode = our_term_start + (x - 1);

                // set the sql_traditional; cs needs to insert on 2
                string sql2 = @" UNION SELECT DISTINCT c.CourseNum "
   + ", c.UserCourseID "
   + ", c.CourseName "
   + ", c.CourseTermType "
   + ", c.RalvoBexCourseCode "
   + ", c.RalvoBexCourseCode AS StateCourseCode "
   + ", c.GradingSchemeID AS GradingScheme "
   + ", c.WorldLanguage "
   + ", wlc.RalvoBexName AS WorldLanguageName "
   + ", cs.SectionID "
   + ", " + referencetermcode.ToString() + " as TermCode "
    + ", tcc.RalvoBexTermDescriptorName_Alt"
   + ", tcc.ColumnNameShort "
   + ", tc.TermCodeDescShort "
   + ", cs.Period "
   + ", cs.Teacher"
   + ", cs.Room"
   + ", ccep.ProgramType AS CareerEducationProgramType "
   + ", ccep.ProgramName AS CareerEducationProgramName "
   + ", " + qMediumDescriptor + " AS MediumOfInstruction "
   + ", cs.InstructionLanguageISO "
   + ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
   + ", cs.DualEnrollCredit "
   + ", decc.RalvoBexName AS DualEnrollmentCreditName "
   + ", tch.WISEid "
   + ", tch.Teacher AS DisplayName "
   + ", rm.room AS Classroom"
   + ", ecc.Comment AS CourseCodeStatus "
   + ", " + schoolIdIn.ToString() + " as school_id"
    + ", " + leaIn.ToString() + " as lea_id"
    + ", " + bldgNum.ToString() + " as bldgNum"
    + ", " + dbBldgNum.ToString() + " as dbBldgNum"
    + ", sgsd.IsInvertedScheme "
    + ", cs.CTEdepartmentCode "
    + " FROM " + tableScheduleGrades + " sg "
   + " JOIN " + tableStudents + " s ON sg.StuRefNum = s.StuRefNum "
   + " JOIN " + tableCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
   + " JOIN " + tableCourses + " c ON cs.CourseNum = c.CourseNum "
   + " LEFT JOIN " + tableSISysInfoRooms + " rm ON cs.Room = rm.RoomNumber "
   + " LEFT JOIN " + tableSISysInfoTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
   + " LEFT JOIN " + tablestatic_Terms + " tc ON tc.TermCode = " + referencetermcode.ToString() + " "
   + " JOIN " + tablestatic_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + referencetermcode.ToString() + " "
       + joinMediumDescriptor
   + " JOIN " + tablestatic_worldlanguagecodes_wi + " wlc ON wlc.LanguageCode = c.WorldLanguage "
   + " JOIN " + tablestatic_dualenrollmentcreditcodes_wi + " decc ON decc.CreditCode = cs.DualEnrollCredit "
   + " LEFT JOIN " + tablestatic_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "
   + " LEFT JOIN " + tablestatic_cwcscoursecodecrosswalk + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + curYear.ToString() + " "
   + " LEFT JOIN " + tablestatic_programs_cte_careerEducationProgram + " ccep "
   + " ON ccep.ProgramID=cs.CareerEducationProgram "
   + " AND (ccep.ProgramType = 'Certified Career Education Program' "
   + "        OR ccep.ProgramType = 'Non Certified Career Education Program') "
   + " AND (ccep.StartYearAsOfFall IS NULL " // side note - All dates are just in terms of Fall (start of year) / Spring (end of year) - only instances that would not be included is if it exists from the current date forward
   + "     OR ccep.StartYearAsOfFall <= " + curYear.ToString() + ") "
   + " AND (ccep.EndYearAsOfFall IS NULL "
   + "     OR ccep.EndYearAsOfFall >= " + curYear.ToString() + ") "
    + " WHERE s.BuildingNumber = " + bldgNum.ToString() + " AND s.IsIncludeInStateReporting = 1 " + extra
   + " AND cs.TermCode IS NOT NULL "
   + " AND cs.TermCode <> 0 "
   + " AND cs.Period IS NOT NULL "
   + " AND cs.Period <> 255 "
   + " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " // add 1 (Full Year), 10 (Year for traditional), & 3 (Y1) terms... to support the regen above
   + " AND c.RalvoBexCourseCode != 0 "
   + " AND cs.Teacher!=0 "
   + " AND c.GradingSchemeID = " + gradingschemeid_used.ToString() + " AND cs.TermCode = " + termcode_actual.ToString() + " ";
   
                // Each part is limited to the section's scheme and original term code, so only
                // sections of that pair are reissued under the derived code.
                sql_traditional += sql2;
            }
        }
        if (sql_traditional.Length > 0)
        {
            // The generated parts follow the base part in the same statement.
            sql += sql_traditional;
        }

       

        // now, let's do the additional query not on Grading Scheme 4 and 13 (25% of grades)
         sql += @" UNION SELECT DISTINCT c.CourseNum "
    + ", c.UserCourseID "
    + ", c.CourseName "
    + ", c.CourseTermType "
    + ", c.RalvoBexCourseCode "
    + ", c.RalvoBexCourseCode AS StateCourseCode "
    + ", c.GradingSchemeID AS GradingScheme "
    + ", c.WorldLanguage "
    + ", wlc.RalvoBexName AS WorldLanguageName "
    + ", cs.SectionID "
    + ", 1 as TermCode "
    + ", tcc.RalvoBexTermDescriptorName_Alt "
    + ", tcc.ColumnNameShort "
    + ", tc.TermCodeDescShort "
    + ", cs.Period "
    + ", cs.Teacher"
    + ", cs.Room"
    + ", ccep.ProgramType AS CareerEducationProgramType "
    + ", ccep.ProgramName AS CareerEducationProgramName "
    + ", " + qMediumDescriptor + " AS MediumOfInstruction "
    + ", cs.InstructionLanguageISO "
    + ", cs.PrimaryTeacherClassroomPosition AS ClassroomPosition "
    + ", cs.DualEnrollCredit "
    + ", decc.RalvoBexName AS DualEnrollmentCreditName "
    + ", tch.WISEid "
    + ", tch.Teacher AS DisplayName "
    + ", rm.room AS Classroom"
    + ", ecc.Comment AS CourseCodeStatus "
    + ", " + schoolIdIn.ToString() + " as school_id"
    + ", " + leaIn.ToString() + " as lea_id"
    + ", " + bldgNum.ToString() + " as bldgNum"
    + ", " + dbBldgNum.ToString() + " as dbBldgNum"
    + ", sgsd.IsInvertedScheme "
    + ", cs.CTEdepartmentCode "
    + " FROM " + tableScheduleGrades + " sg "
    + " JOIN " + tableStudents + " s ON sg.StuRefNum = s.StuRefNum "
    + " JOIN " + tableCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID "
    + " JOIN " + tableCourses + " c ON cs.CourseNum = c.CourseNum "
    + " LEFT JOIN " + tableSISysInfoRooms + " rm ON cs.Room = rm.RoomNumber "
    + " LEFT JOIN " + tableSISysInfoTeachers + " tch ON cs.Teacher = tch.TeacherNumber "
    + " LEFT JOIN " + tablestatic_Terms + " tc ON tc.TermCode = 1 "
    + " JOIN " + tablestatic_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = 1 "
    + joinMediumDescriptor
    + " JOIN " + tablestatic_worldlanguagecodes_wi + " wlc ON wlc.LanguageCode = c.WorldLanguage "
    + " JOIN " + tablestatic_dualenrollmentcreditcodes_wi + " decc ON decc.CreditCode = cs.DualEnrollCredit "
    + " LEFT JOIN " + tablestatic_GradingSchemesDetail + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID "
    + " LEFT JOIN " + tablestatic_cwcscoursecodecrosswalk + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + curYear.ToString() + " "
    + " LEFT JOIN " + tablestatic_programs_cte_careerEducationProgram + " ccep "
    + " ON ccep.ProgramID=cs.CareerEducationProgram "
    + " AND (ccep.ProgramType = 'Certified Career Education Program' "
    + "     OR ccep.ProgramType = 'Non Certified Career Education Program') "
    + " AND (ccep.StartYearAsOfFall IS NULL " // side note - All dates are just in terms of Fall (start of year) / Spring (end of year) - only instances that would not be included is if it exists from the current date forward
    + "     OR ccep.StartYearAsOfFall <= " + curYear.ToString() + ") "
    + " AND (ccep.EndYearAsOfFall IS NULL "
    + "     OR ccep.EndYearAsOfFall >= " + curYear.ToString() + ") "
    + " WHERE s.BuildingNumber = " + bldgNum.ToString() + " AND s.IsIncludeInStateReporting = 1 " + extra 
    + " AND cs.TermCode IS NOT NULL "
    + " AND cs.TermCode <> 0 "
    + " AND cs.Period IS NOT NULL "
    + " AND cs.Period <> 255 "
    + " AND cs.TermCode IN (3,10) " // add 1 (Full Year), 10 (Year for traditional), & 3 (Y1) terms... to support the regen above
    + " AND c.RalvoBexCourseCode != 0 "
    + " AND cs.Teacher!=0 "
    + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " // these are good matches only (from LoadInvertedGradingSchemeScheduleGrades()) - doesn't need to be repeated again
    + " AND sgsd.Year = 'Final' ";


        // The whole combined statement runs once, and every later check works on its rows in
        // memory.
        DataTable dt_courses = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
        // The full course-code crosswalk is loaded once, so each row's state code is checked with
        // DataTable.Select instead of a query per row.
        string sql_map_codes = @"SELECT Code, RalvoBexTitle "
            + " FROM " + tablestatic_cwcscoursecodecrosswalk + " "
            + " ORDER BY Code;";
        DataTable dt_map_codes = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_map_codes, myConnection);
        // The descriptor cache is loaded once and passed by ref to every GetDescriptorURLandValue
        // call below.
        DataTable allDescriptors = LoadDescriptorsCache(yearXXYY, myConnection);

        // The count includes rows that will later fail a check and are never posted.
        progressmsg = progressmsg_original + " - Found " + dt_courses.Rows.Count.ToString() + " records.";

        // Sections are collected first and posted only after every row is checked. progress2
        // therefore reaches 100 before the first post.
        List<RalvoBexSection> sections_to_send = new List<RalvoBexSection>();
        if (dt_courses.Rows.Count > 0)
        {
            for (int i = 0; i < dt_courses.Rows.Count; i++) // for each course section
            {
                // With 3 rows, the steps are floor(1/3*100) = 33, then 66, then 100.
                progress2 = (int)(Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(dt_courses.Rows.Count) * 100)); // for progress bar
                progressmsg = progressmsg_original + " - sending " + (i + 1).ToString() + " of " + dt_courses.Rows.Count.ToString() + " records.";
                // This code goes into the error messages and, as the local course code, into the
                // course offering reference.
                string CourseNum_of_Section = dt_courses.Rows[i]["UserCourseID"].ToString(); // Updated to UserCourseID for 2021+
                // Before it was CourseNum

                if(curYear < 2021)
                {
                    CourseNum_of_Section = dt_courses.Rows[i]["CourseNum"].ToString();
                }


                // A NULL or empty state code skips all other checks and writes the "no state
                // course code" row.
                string StateCourseCode = dt_courses.Rows[i]["RalvoBexCourseCode"].ToString();
                if (StateCourseCode != "")
                {
                    // The code is put into the filter expression without quotes. This relies on
                    // RalvoBexCourseCode being numeric, and a non-numeric value would make Select
                    // throw.
                    DataRow[] dr_find = dt_map_codes.Select("Code = " + StateCourseCode);
                    // No match means the code is not in the crosswalk table, which writes the
                    // invalid-code row.
                    if (dr_find.Length > 0)
                    {
                        // CourseNum is used for the program lookup even when the reported code is
                        // UserCourseID.
                        string CourseNum = dt_courses.Rows[i]["CourseNum"].ToString();
                        string SectionID = dt_courses.Rows[i]["SectionID"].ToString();
                        string Classroom = dt_courses.Rows[i]["Classroom"].ToString();
                        string CourseTermType = dt_courses.Rows[i]["CourseTermType"].ToString();
                        string TermCodeDescShort = dt_courses.Rows[i]["TermCodeDescShort"].ToString();
                        string RalvoBexTermDescriptorName_Alt = dt_courses.Rows[i]["RalvoBexTermDescriptorName_Alt"].ToString();
                        bool IsInvertedScheme = Convert.ToBoolean(dt_courses.Rows[i]["IsInvertedScheme"]);
                        string ColumnNameShort = dt_courses.Rows[i]["ColumnNameShort"].ToString();
                        string InstructionLanguageISO = dt_courses.Rows[i]["InstructionLanguageISO"].ToString();
                        string MediumOfInstruction = dt_courses.Rows[i]["MediumOfInstruction"].ToString();
                        string GradingScheme = dt_courses.Rows[i]["GradingScheme"].ToString();
                        string CourseCodeStatus = dt_courses.Rows[i]["CourseCodeStatus"].ToString();

                            //Assign Course Level Characteristics

                            var CTEdepartmentCodes = dt_courses.Rows[i]["CTEdepartmentCode"].ToString().Split(',').ToList();
                            var courseLevelCharacteristics = new List<RalvoBexSectionCourseLevelCharacteristic>();
                            foreach (var courseLevelCharacteristicItem in CTEdepartmentCodes)
                            {
                                //Note:  The following code has been confirmed to work (send, post, update) with 0, 1, or more CourseLevelCharacteristics
                                if (!String.IsNullOrEmpty(courseLevelCharacteristicItem.Trim()))
                                {
                                    courseLevelCharacteristics.Add(new RalvoBexSectionCourseLevelCharacteristic(GetDescriptorURLandValue("courseLevelCharacteristicDescriptor", courseLevelCharacteristicItem, DateTime.Today, ref allDescriptors, ref dt_detail)));
                                }
                            }

                        //End Assign Course Level Characteristics

                            if (Classroom.Trim() != "")
                                {
                                    // "", "NS" and "0" all count as no medium of instruction.
                                    if (MediumOfInstruction != "" && MediumOfInstruction != "NS" && MediumOfInstruction != "0")
                                    {
                                        // CourseCodeStatus comes from the left-joined crosswalk
                                        // comment for curYear, and when there is none it is "",
                                        // which passes both status checks. A status that contains
                                        // "Replaced By" gets the archived message even when it
                                        // also starts with "D".
                                        if (CourseCodeStatus.Contains("Replaced By")) //get the course code status  
                                        {
                                            //EORF FOR Replaced by...       
                                            DataRow dr = dt_detail.NewRow();
                                            dr["ERROR"] = "Course: " + CourseNum_of_Section + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Send", ref dt_detail); }
                                        else if (CourseCodeStatus.StartsWith("D")) // deprecated without message
                                        {
                                            DataRow dr = dt_detail.NewRow();
                                            dr["ERROR"] = "Course: " + CourseNum_of_Section + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Send", ref dt_detail);
                                        }
                                        else {

                                        // tempProgramCounter stays 0 before 2023, so no programs
                                        // are attached in those years.
                                        int tempProgramCounter = 0;
                                        var programCollections = new List<RalvoBexSectionProgram>();

                                        // hasErrors can be set only by the program check below.
                                        bool hasErrors = false;

                                        //2023-24 alters the RalvoBexProgram collection on Sections to be a list
                                        if (curYear >= 2023) {
                                            // using tablestatic_programs_cte_careerEducationProgram table when CareerEducationProgram has a value in cs file
                                            DataTable dt_programs = LoadProgramsForOneCourseSection(CourseNum, SectionID, yearXXYY, dbBldgNum, myConnection);
                                            // Each program row for this course and section becomes
                                            // one program entry, and every row is added even when
                                            // more than one exists.
                                            for (int dt_programs_i = 0; dt_programs_i < dt_programs.Rows.Count; dt_programs_i++)
                                            {

                                                string p_program_name = dt_programs.Rows[dt_programs_i]["text"].ToString(); // passes nullable string
                                                string p_programtype_name = dt_programs.Rows[dt_programs_i]["ProgramTypeDescriptor"].ToString();

                                                // The program type descriptor is looked up through
                                                // the same cache and detail table as the other
                                                // descriptors.
                                                RalvoBexSectionProgram oneCourseSectionProgram = new RalvoBexSectionProgram(new RalvoBexProgramReference((long?)48856, p_program_name, GetDescriptorURLandValue("ProgramTypeDescriptor", p_programtype_name, DateTime.Today, ref allDescriptors, ref dt_detail), null));
                                                programCollections.Add(oneCourseSectionProgram);

                                                tempProgramCounter++;
                                                // From 2026, more than one program row marks the
                                                // section as in error, and it is reported instead of
                                                // sent. Earlier years accept any number.
                                                if (curYear >= 2026)
                                                {
                                                    if (dt_programs.Rows.Count > 1)
                                                    {
                                                        hasErrors = true;
                                                    }
                                                }

                                            }
                                        } //23-24 end


                                            // The offering is keyed by the reported course code,
                                            // the school id, nextYear and the crosswalk term
                                            // descriptor. Sections reissued under derived term
                                            // codes therefore point at different offerings.
                                            RalvoBexCourseOfferingReference courseOfferingReference = new RalvoBexCourseOfferingReference(CourseNum_of_Section, schoolIdIn, (int)nextYear, RalvoBexTermDescriptorName_Alt, null);
                                            // For example, course "42", section "7" and term "S1"
                                            // give "C00042_S007_S1". PadLeft only pads, so longer
                                            // values keep their full length.
                                            string courseFriendlyName = "C" + CourseNum_of_Section.PadLeft(5, '0') + "_" + "S" + SectionID.PadLeft(3, '0') + "_" + TermCodeDescShort;
                                            // Language and medium descriptors are looked up with
                                            // DateTime.Now, while characteristics and program
                                            // types use DateTime.Today.
                                            string courseLanguage = GetDescriptorURLandValue("LanguageDescriptor", InstructionLanguageISO, DateTime.Now, ref allDescriptors, ref dt_detail);
                                            string mediumOfInstruction = GetDescriptorURLandValue("MediumOfInstructionDescriptor", MediumOfInstruction, DateTime.Now, ref allDescriptors, ref dt_detail);
                                            Guid identifier = new Guid(); // Empty GUID
                                            string sectionIdentifier = identifier.ToString();


                                            RalvoBexSection oSections = new RalvoBexSection(sectionIdentifier, courseFriendlyName, courseOfferingReference, null, schoolReferenceIn, null, null, null, null, null, courseLevelCharacteristics, null, courseLanguage, mediumOfInstruction);

                                            // Course term types 1, 17 and 35 always get sequence
                                            // 1.
                                            if (CourseTermType == "1" || CourseTermType == "17" || CourseTermType == "35") // Year / Full Year / Omit - one time
                                            {
                                                oSections.SequenceOfCourse = (int?)1;
                                            }
                                            else
                                            {
                                                // Otherwise the second character of the short term
                                                // description is the sequence, so "S2" gives 2. A
                                                // description shorter than two characters, or one
                                                // whose second character is not a digit, throws and
                                                // ends the whole method.
                                                oSections.SequenceOfCourse = (int?)Convert.ToInt16(TermCodeDescShort.Substring(1, 1));
                                            }

                                            // Programs are set only when at least one was built;
                                            // otherwise the field keeps what the constructor set.
                                            if (tempProgramCounter > 0)
                                            {
                                                oSections.Programs = programCollections;
                                            }

                                            // Before 2026 hasErrors stays false, so every section
                                            // that reaches this point is queued.
                                            if (hasErrors)
                                            {
                                                DataRow dr = dt_detail.NewRow();
                                                dr["ERROR"] = "Multiple programs assigned (not allowed) for Course: " + CourseNum_of_Section + "  SectionID: " + SectionID + "  Building: " + bldgNum.ToString();
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Post", ref dt_detail);
                                            }
                                            else
                                            {
                                                sections_to_send.Add(oSections);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //we have no instruction assigned
                                        DataRow dr = dt_detail.NewRow();
                                        dr["ERROR"] = "No Medium of Instruction assigned for Course: " + CourseNum_of_Section + "  SectionID: " + SectionID + "  Building: " + bldgNum.ToString();
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Post", ref dt_detail);
                                    }
                                }
                                else
                                {
                                    //we have no room assigned
                                    DataRow dr = dt_detail.NewRow();
                                    dr["ERROR"] = "No location (room) assigned for Course: " + CourseNum_of_Section + "  SectionID: " + SectionID + "  Building: " + bldgNum.ToString();
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Post", ref dt_detail);
                                }
                    }
                    else
                    {
                        //invalid StateCourseCode provided for the Course
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "Course: " + CourseNum_of_Section + " - invalid state course code assigned.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Post", ref dt_detail);
                    }
                }
                else
                {
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Course: " + CourseNum_of_Section;
                    dr["ERROR"] = "Course does not have a state course code assigned.";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "Post", ref dt_detail);
                }
            }

            
            // These totals are summed only over posts that return without an ApiException.
            int totalElapsedMilliseconds = 0;
            int totalRetries = 0;
            string totalStatusCodes = "";

            // Reassigned from each response, so it holds only the latest post's headers.
            Dictionary<string, string> headers = new Dictionary<string, string>();

            // One API client, built from clientConfigV7, serves every post.
            var api = new SectionsApi(clientConfigV7);

            // Nothing is posted when every row failed a check, and the whole posting block is
            // skipped when the query returned no rows.
            if (sections_to_send.Count > 0)
{               
                foreach (RalvoBexSection oSection in sections_to_send)
                {
                            int resultsStatus = 0;
                            string apiMessage = "";
                            string ElapsedMilliseconds = "";
                            string RetriesInvoked = "";
                            string HttpResponses = "";

                    try
                    {

                        // Each section is posted on its own. An ApiException on one is recorded
                        // and the loop goes on to the next, while any other exception type ends
                        // the method.
                        var response = api.PostSectionWithHttpInfo(oSection);

                        resultsStatus = response.StatusCode; 
                                    headers = (Dictionary<string, string>)response.Headers;
                                    // The timing, retry and status-code header values are copied
                                    // into this section's report row.
                                    headers.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                    headers.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                    headers.TryGetValue("HttpStatusCodes", out HttpResponses);

                            totalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                            totalRetries += int.Parse(RetriesInvoked);
                            totalStatusCodes += HttpResponses;
                       
                            }
                            catch (ApiException e)
                    {
                                // On an API error the timing fields stay "", and the row carries
                                // the error code and message instead.
                                resultsStatus = e.ErrorCode;
                                apiMessage = e.Message;
                            }
                    // add to detail message
                    DataRow dr = dt_detail.NewRow();
                    // The course reported here is the local course code from the offering
                    // reference, the same value as CourseNum_of_Section.
                    dr["ERROR_STU"] = "Course: " + oSection.CourseOfferingReference.LocalCourseCode + "  SectionID: " + oSection.SectionIdentifier + "  Building: " + bldgNum.ToString();
                    dr["ERROR"] = resultsStatus.ToString() + " " + apiMessage;
                    dr["ERROR_CODE"] = resultsStatus.ToString();
                    // The exact JSON of the section is stored, so each outcome row shows what was
                    // sent.
                    dr["JSON_SENT"] = oSection.ToJson();
                    dr["API_RunDuration"] = ElapsedMilliseconds;
                    dr["RetriesInvoked"] = RetriesInvoked;
                    dr["HttpStatusCodes"] = HttpResponses;
                    // This is the time since the method began, so it grows from one row to the
                    // next rather than measuring this post alone.
                    dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Sections, "post", ref dt_detail);



                }
            }

           

        }

    }
}
