/*
 * Gathers grade and calendar data for one school building from MySQL tables named per year and
 * building, and sends it to the RalvoBex API through the MelbeLix SDK. SendGrades builds one large
 * UNION query that returns a row per student section and term. It rewrites the term code for
 * sections whose grading scheme is flagged inverted and for final-grade schemes, then hands the
 * rows and several lookup tables to send_grades_base. SendOneBuildingCalendarDates walks the
 * configured grade levels and finds which ones have students in the building. For each day of
 * those levels it posts a calendar date or, when asked, deletes days with effective code 3. Both
 * methods need an open MySqlConnection and a four-character year string, and both take dt_detail
 * by ref so the caller sees every report row added.
 */
using Ionic.Zip;
using KellermanSoftware.NetEmailValidation;
using KellermanSoftware.NetSftpLibrary.SshTools;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System.Net.Http;
using RestSharp;
using RestSharp.Authenticators;
using FileHelpers;
using System.Drawing.Imaging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using ZENRETIX;
using JMCAP;
using ZENRETIXAssessment;
using RalraTo;
using ZENRETIXBusMonitor;
using QuaneNia;
using ZENRETIXClassrooms;
using GalmeNia;
using ZENRETIXCourse;
using TelmeLio;
using SolviVex;
using TelmeLioEntry;
using ZENRETIXDistricts;
using IxteZa;
using ZENRETIXEmail;
using ZENRETIXEmailModels;
using ZENRETIXEmailTypes;
using ZENRETIXEvents;
using ZENRETIXExcellence;
using JMCFFLAuthentication;
using JMCFFLAuthentication.Controllers;
using JMCFFLAuthentication.Models;
using JMCFFLCommon;
using JMCFFLDistrict;
using JMCFFLEmail;
using JMCFFLGrading;
using ZENRETIXFileVault;
using AldaTorLibrary;
using ZENRETIXHealth;
using ZENRETIXHealth_thread_safe;
using ZENRETIXHelpDesk;
using ZENRETIXHomework;
using ZENRETIXJsonClasses;
using JMCLMSLearning;
using ZENRETIXLeaves;
using ZENRETIXMeals;
using ZENRETIXMessageMgr_thread_safe;
using ZENRETIXModels;
using ZENRETIXMteams;
using ZENRETIXNotes;
using ZENRETIXOffenses;
using ZENRETIXPowerSchoolAttendance;
using ZENRETIXPush;
using ZENRETIXRequiredEventNotifier;
using ZENRETIXRoomAndSeatPlans;
using ZENRETIXRoomAndSeatPlans_thread_safe;
using ZENRETIXScheduling;
using ZENRETIXScheduling_thread_safe;
using ZENRETIXSchoolSetup;
using ZENRETIXSchoolSetup_thread_safe;
using ZENRETIXSchools;
using ZENRETIXScripting;
using ZENRETIXSeatPlansForEditingClasses;
using ZENRETIXServices;
using ZENRETIXSessions;
using BririVio;
using ZENRETIXSquirrelStudyHall;
using ZENRETIXStaff;
using DalmeVia;
using ZENRETIXStateUtilities;
using NorleTros;
using ZENRETIXStudyHalls;
using ZENRETIXSupervision;
using ZENRETIXSurvey;
using ZENRETIXSurveys;
using ZENRETIXTeachers;
using JMCUConnect;
using ZENRETIXValidations_thread_safe;
using ZENRETIXVisitors;
using ZENRETIXWebSupport;
using ZENRETIXWorkflows;
using ZENRETIXXmlApi;

/// <summary>
/// These methods are the initial methods for accessing the RalvoBex ODS/API webservice.
/// </summary>
public partial class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Collects every grade row for one building, optionally narrowed to one course or one student,
    /// and passes it on for sending. DbBuildingNumber picks which per-building tables are read,
    /// while BuildingNumber filters the students by their own BuildingNumber column.
    /// dt_AllDescriptors and clientConfigV7 are not used here beyond being handed to
    /// send_grades_base.
    /// </summary>
    public static void SendGrades(MySqlConnection myConnection,
        string stateId,
        string last_first,
        string BuildingNumber
        , string DbBuildingNumber
        , ref DataTable dt_AllDescriptors
        , string yearXXYY
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string CourseNumber = null
        , string stuRefNum = null)
    {
        Stopwatch sw = Stopwatch.StartNew();

        // yearXXYY must have at least four characters or Substring throws. For "2324",
        // ThisYearBeginning is 2023 and ThisYearEnding is 2024.
        short ThisYearBeginning = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short ThisYearEnding = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        string StateIDCols = String.Empty;
        // getStateIDColumn returns the expression that every SELECT below exposes as StateId. It
        // also fills StateIDCols by ref, and that text is spliced in right after the last JOIN of
        // each SELECT, before its WHERE.
        string state_id_col = DalmeVia.Utilities.getStateIDColumn(ralvobex_ne.statePostalAbreviation, ref StateIDCols);
        // DbBuildingNumber must parse as an int; it only feeds the table-name helpers below.
        int iDbBuildingNumber = Convert.ToInt32(DbBuildingNumber);

        //This year's tables
        string t_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Tables from GetAYearTablename are per year only, while those from
        // GetYearAndBuildingNumTablename are per year and per building, so the same building can
        // read different course and term data in different years.
        string t_schedulegrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string t_courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, iDbBuildingNumber);
        string t_coursesections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, iDbBuildingNumber);
        string t_systeachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string t_sysrooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, iDbBuildingNumber);

        // These static tables have fixed names shared by every year and building.
        string t_statictermcodes = "Static_Terms";
        string t_systermtermcodes = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, iDbBuildingNumber);
        string t_sysgradevaluecodes = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, iDbBuildingNumber);
        string t_staticgradingschemes = "static_gradingschemes";
        string t_staticgradingschemesdetail = "static_GradingSchemesDetail";
        string t_staticgradingtermcrosswalk = "static_GradingTermCrosswalk";

        // Round-tripping through Int64 means the text spliced into the SQL is a plain integer.
        // Non-numeric input throws FormatException before any query runs, and leading zeros are
        // dropped, so "007" becomes "7".
        string sql_building_number = Convert.ToInt64(BuildingNumber).ToString();

        // An empty or null CourseNumber leaves the filter empty, so every course in the building
        // is included. The same filter text is reused in the inverted-scheme lookup and in every
        // UNION block.
        string sql_courseno_filter = string.Empty;
        if (!string.IsNullOrEmpty(CourseNumber))
        {
            string sql_course_number = Convert.ToInt64(CourseNumber).ToString();
            sql_courseno_filter = " AND c.UserCourseID = " + sql_course_number + " ";
            // For school years starting before 2021 the course is matched on CourseNum instead of
            // UserCourseID. For example, yearXXYY "2021" gives 2020 and switches to CourseNum.
            if (ThisYearBeginning < 2021)
            {
                sql_courseno_filter = " AND c.CourseNum = " + sql_course_number + " ";
            }
        }



        string sql_student_filter = "";
        if (!string.IsNullOrEmpty(stuRefNum))
        {
            // The student filter uses the s alias, so it only applies to the grade SELECTs and not
            // to the inverted-scheme lookup above, which has no students table.
            sql_student_filter = " AND s.StuRefNum=" + Convert.ToInt64(stuRefNum).ToString() + " ";
        }

        //Get all grading schemes that are inverted
        DataTable dt_Inverted = DataAccess_thread_safe.RunSqlQuerywithDataTable(
          @"SELECT DISTINCT 
                    c.GradingSchemeID, 
                    cs.TermCode, 
                    gs.TermType, 
                    gs.IsYearSem1Gr, gs.YearSem1GrDesc, 
                    gs.IsTermGrade, gs.TermGradeDesc, 
                    gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, 
                    gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, 
                    gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, 
                    gs.Divisor 
                    FROM " + t_courses + @" c 
                    JOIN " + t_staticgradingschemesdetail + @" sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID 
                    JOIN " + t_coursesections + @" cs ON cs.CourseNum = c.CourseNum 
                    JOIN " + t_staticgradingschemes + @" gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType 
                    WHERE sgsd.IsInvertedScheme = 1 " + sql_courseno_filter + @";", myConnection);

        // Non-inverted terms
        string sql_inverted = @"SELECT 
                    c.CourseNum , 
                    c.UserCourseID , 
                    CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , 
                    c.CourseName , 
                    c.CourseTermType , 
                    c.ScedCode , 
                    c.GradingSchemeID AS GradingScheme , 
                    gsd.IsInvertedScheme , 
                    cs.SectionID , 
                    cs.TermCode , 
                    tcc.RalvoBexTermDescriptor_NE_V3, 
                    tcc.ColumnNameShort , 
                    tc.TermCodeDescShort , 
                    tc.TermCodeDesc , 
                    tcc.RalvoBexTermDescriptor_V3, 
                    cs.Period , 
                    cs.Teacher, 
                    cs.Room, 
                    cs.ControllingDistrict , 
                    cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , 
                    tch.FileFolder AS FileFolderNumber , 
                    tch.Teacher AS DisplayName , 
                    tch.FileFolder AS StaffID , 
                    rm.room AS Classroom , 
                    td.TermCode as TermCodeAlt , 
                    s.LastName , 
                    s.FirstName , 
                    s.Grade AS GradeLevel , 
                    s.BuildingNumber , 
                   " + state_id_col + @" AS StateId , 
                    Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , 
                    Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , 
                    sg.FromDate2 AS StartDate2 , 
                    Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 , 
                    gs.TermType , 
                    gs.IsYearSem1Gr , 
                    gs.IsTermGrade , 
                    gs.IsSubTerm1Gr , 
                    gs.IsSubTerm2Gr , 
                    gs.IsSubTerm3Gr , 
                    gs.Divisor , 
                    sg.ExamGrade , 
                    sg.YearGrade , 
                    sg.Qtr1Grade , 
                    sg.Qtr2Grade , 
                    sg.Qtr3Grade , 
                    sg.Qtr4Grade , 
                    sg.Sem1Grade , 
                    sg.Sem2Grade , 
                    sg.Tri1Grade , 
                    sg.Tri2Grade , 
                    sg.Tri3Grade , 
                    sg.Hex1Grade , 
                    sg.Hex2Grade , 
                    sg.Hex3Grade , 
                    sg.Hex4Grade , 
                    sg.Hex5Grade , 
                    sg.Hex6Grade , 
                    sg.SummerGrade 
                    FROM " + t_schedulegrades + @" sg 
                    JOIN " + t_students + @" s ON sg.StuRefNum = s.StuRefNum 
                    JOIN " + t_coursesections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
                    JOIN " + t_courses + @" c ON cs.CourseNum = c.CourseNum 
                    JOIN " + t_staticgradingschemes + @" gs ON gs.GradingSchemeID = c.GradingSchemeID 
                    LEFT JOIN " + t_sysrooms + @" rm ON cs.Room = rm.RoomNumber 
                    LEFT JOIN " + t_systeachers + @" tch ON cs.Teacher = tch.TeacherNumber 
                    LEFT JOIN " + t_statictermcodes + @" tc ON tc.TermCode = cs.TermCode 
                    LEFT JOIN " + t_systermtermcodes + @" td ON td.TermCode = cs.TermCode 
                    JOIN " + t_staticgradingtermcrosswalk + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode 
                    JOIN " + t_staticgradingschemesdetail + @" gsd ON gsd.GradingSchemeID = c.GradingSchemeID " + StateIDCols + @"
                    WHERE s.BuildingNumber = " + sql_building_number + @" 
                  " + sql_courseno_filter + @" 
                  " + sql_student_filter + @" 
                    AND s.Grade!=98 
                    AND gsd.IsInvertedScheme is not null 
                    AND gsd.IsInvertedScheme = 0 
                    AND (gsd.Year IS NULL OR gsd.Year <> 'Final') ";

        //Unions for inverted scheme terms
        string sql_inverted_union = "";
        // t_term holds one UNION block at a time. Each block is appended to sql_inverted_union,
        // which stays empty when no handled inverted scheme is found.
        string t_term = "";
        // Each row of dt_Inverted is one distinct combination of an inverted grading scheme and a
        // section term code used by courses in this building. Because the base SELECT keeps only
        // IsInvertedScheme = 0, this loop is the only way sections with an inverted scheme produce
        // grade rows.
        foreach (DataRow row in dt_Inverted.Rows)
        {
            int TermsToInvert = 0;
            int TermsPerBuilding = 0;
            // Despite the names, CurrentTermCodes holds the course's GradingSchemeID and
            // CurrentTermType holds the section's TermCode.
            int CurrentTermCodes = Convert.ToInt32(row["GradingSchemeID"]);
            int CurrentTermType = Convert.ToInt32(row["TermCode"]);
            int TermCodeStart = 0;
            // Only six scheme ids are handled. Each sets how many term codes to emit
            // (TermsPerBuilding), the last index to emit (TermsToInvert) and the first substituted
            // code (TermCodeStart).
            switch (CurrentTermCodes)
            {
                // Scheme 13, traced for a section TermCode of 3: TermsToInvert = (3 - 2) * 2 + 2 =
                // 4. The loop then runs i = 3 and 4, giving substituted term codes 4 + 2 = 6 and 4
                // + 3 = 7.
                case (13):
                    TermsPerBuilding = 2;
                    TermsToInvert = (CurrentTermType - (2)) * TermsPerBuilding + TermsPerBuilding;
                    TermCodeStart = 4;
                    break;
                // Scheme 15, traced for TermCode 3: TermsToInvert = (3 - 2) * 3 + 3 = 6. The loop
                // runs i = 4, 5 and 6, giving term codes 14, 15 and 16.
                case (15):
                    TermsPerBuilding = 3;
                    TermsToInvert = (CurrentTermType - (2)) * TermsPerBuilding + TermsPerBuilding;
                    TermCodeStart = 11;
                    break;
                // Scheme 8 uses exactly the same numbers as scheme 15.
                case 8:
                    TermsPerBuilding = 3;
                    TermsToInvert = (CurrentTermType - (2)) * TermsPerBuilding + TermsPerBuilding;
                    TermCodeStart = 11;
                    break;
                // Scheme 4 uses exactly the same numbers as scheme 13.
                case (4):
                    TermsPerBuilding = 2;
                    TermsToInvert = (CurrentTermType - (2)) * TermsPerBuilding + TermsPerBuilding;
                    TermCodeStart = 4;
                    break;
                // Scheme 25 subtracts 8 instead of 2. For TermCode 9: TermsToInvert = (9 - 8) * 2
                // + 2 = 4, so i = 3 and 4 give term codes 13 and 14.
                case 25:
                    TermsPerBuilding = 2;
                    TermsToInvert = (CurrentTermType - (8)) * TermsPerBuilding + TermsPerBuilding;
                    TermCodeStart = 11;
                    break;
                // Scheme 19 uses exactly the same numbers as scheme 25.
                case 19:
                    TermsPerBuilding = 2;
                    TermsToInvert = (CurrentTermType - (8)) * TermsPerBuilding + TermsPerBuilding;
                    TermCodeStart = 11;
                    break;
                // Any other inverted scheme adds no block, so its sections return no grade rows at
                // all.
                default:
                    continue;
            }

            // The loop covers TermsPerBuilding consecutive values of i that end at TermsToInvert,
            // so each section term expands into that many output rows.
            for (int i = 1 + (TermsToInvert - TermsPerBuilding); i <= TermsToInvert; i++)
            {
                // TermCodeEq is the term code written into the TermCode column of this block. It
                // is also the code used to join the term description, term dates and crosswalk
                // tables, so those columns describe the substituted term rather than the section's
                // own term.
                int TermCodeEq = TermCodeStart + (i - 1);
                // Each block starts with UNION so it can be appended directly after the base
                // SELECT. Its WHERE narrows the block to the one scheme and section term code of
                // the current dt_Inverted row, without the IsInvertedScheme or Year checks of the
                // base SELECT.
                t_term = " UNION ";
                t_term += @"SELECT 
                                c.CourseNum , 
                                c.UserCourseID , 
                                CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , 
                                c.CourseName , 
                                c.CourseTermType , 
                                c.ScedCode , 
                                c.GradingSchemeID AS GradingScheme , 
                                gsd.IsInvertedScheme , 
                                cs.SectionID , " +
                                TermCodeEq.ToString() + @"  AS TermCode , 
                                tcc.RalvoBexTermDescriptor_NE_V3, 
                                tcc.ColumnNameShort , 
                                tc.TermCodeDescShort , 
                                tc.TermCodeDesc , 
                                tcc.RalvoBexTermDescriptor_V3, 
                                cs.Period , 
                                cs.Teacher, 
                                cs.Room, 
                                cs.ControllingDistrict , 
                                cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , 
                                tch.FileFolder AS FileFolderNumber , 
                                tch.Teacher AS DisplayName , 
                                tch.FileFolder AS StaffID , 
                                rm.room AS Classroom , 
                                td.TermCode as TermCodeAlt , 
                                s.LastName , 
                                s.FirstName , 
                                s.Grade AS GradeLevel , 
                                s.BuildingNumber , 
                                " + state_id_col + @" AS StateId , 
                                Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , 
                                Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , 
                                sg.FromDate2 AS StartDate2 , 
                                Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 , 
                                gs.TermType , 
                                gs.IsYearSem1Gr , 
                                gs.IsTermGrade , 
                                gs.IsSubTerm1Gr , 
                                gs.IsSubTerm2Gr , 
                                gs.IsSubTerm3Gr , 
                                gs.Divisor , 
                                sg.ExamGrade , 
                                sg.YearGrade , 
                                sg.Qtr1Grade , 
                                sg.Qtr2Grade , 
                                sg.Qtr3Grade , 
                                sg.Qtr4Grade , 
                                sg.Sem1Grade , 
                                sg.Sem2Grade , 
                                sg.Tri1Grade , 
                                sg.Tri2Grade , 
                                sg.Tri3Grade , 
                                sg.Hex1Grade , 
                                sg.Hex2Grade , 
                                sg.Hex3Grade , 
                                sg.Hex4Grade , 
                                sg.Hex5Grade , 
                                sg.Hex6Grade , 
                                sg.SummerGrade 
                                FROM " + t_schedulegrades + @" sg 
                                JOIN " + t_students + @" s ON sg.StuRefNum = s.StuRefNum 
                                JOIN " + t_coursesections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
                                JOIN " + t_courses + @" c ON cs.CourseNum = c.CourseNum 
                                JOIN " + t_staticgradingschemes + @" gs ON gs.GradingSchemeID = c.GradingSchemeID 
                                LEFT JOIN " + t_sysrooms + @" rm ON cs.Room = rm.RoomNumber 
                                LEFT JOIN " + t_systeachers + @" tch ON cs.Teacher = tch.TeacherNumber 
                                LEFT JOIN " + t_statictermcodes + @" tc ON tc.TermCode = " + TermCodeEq.ToString() + @"  
                                LEFT JOIN " + t_systermtermcodes + @" td ON td.TermCode = " + TermCodeEq.ToString() + @"  
                                JOIN " + t_staticgradingtermcrosswalk + @" tcc ON tcc.ZENRETIXTermCode = " + TermCodeEq.ToString() + @"  
                                JOIN " + t_staticgradingschemesdetail + @" gsd ON gsd.GradingSchemeID = c.GradingSchemeID " + StateIDCols + @"
                                WHERE s.BuildingNumber = " + sql_building_number + @" 
                                " + sql_courseno_filter + @" 
                                " + sql_student_filter + @" 
                                AND s.Grade!=98 
                                AND c.GradingSchemeID = " + CurrentTermCodes + @" 
                                AND cs.TermCode = " + CurrentTermType + @" ";
                // Blocks are only ever appended, so their order follows the order of the
                // dt_Inverted rows.
                sql_inverted_union += t_term;
            }
        }

        // When no handled inverted scheme exists, the base SELECT is followed directly by the
        // final-grade block below.
        if (sql_inverted_union.Length > 0)
        {
            // The last block, added next, always runs. It takes sections with TermCode 3 or 10
            // whose scheme detail has Year = 'Final' and reports them with a fixed TermCode of 1,
            // joining the term tables on 1. The base SELECT excludes Year = 'Final', so those
            // details appear only through that block.
            sql_inverted += sql_inverted_union;
        }
        // Final non-inverted
        sql_inverted += @" UNION
                SELECT 
                    c.CourseNum , 
                    c.UserCourseID , 
                    CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , 
                    c.CourseName , 
                    c.CourseTermType , 
                    c.ScedCode , 
                    c.GradingSchemeID AS GradingScheme , 
                    gsd.IsInvertedScheme , cs.SectionID , " +
                    (1).ToString() + @" AS TermCode , 
                    tcc.RalvoBexTermDescriptor_NE_V3, 
                    tcc.ColumnNameShort , 
                    tc.TermCodeDescShort , 
                    tc.TermCodeDesc , 
                    tcc.RalvoBexTermDescriptor_V3, 
                    cs.Period , 
                    cs.Teacher, 
                    cs.Room, 
                    cs.ControllingDistrict , 
                    cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , 
                    tch.FileFolder AS FileFolderNumber , 
                    tch.Teacher AS DisplayName , 
                    tch.FileFolder AS StaffID , 
                    rm.room AS Classroom , 
                    td.TermCode as TermCodeAlt , 
                    s.LastName , 
                    s.FirstName , 
                    s.Grade AS GradeLevel , 
                    s.BuildingNumber , 
                    " + state_id_col + @" AS StateId , 
                    Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , 
                    Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , 
                    sg.FromDate2 AS StartDate2 , 
                    Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 , 
                    gs.TermType , 
                    gs.IsYearSem1Gr , 
                    gs.IsTermGrade , 
                    gs.IsSubTerm1Gr , 
                    gs.IsSubTerm2Gr , 
                    gs.IsSubTerm3Gr , 
                    gs.Divisor , 
                    sg.ExamGrade , 
                    sg.YearGrade , 
                    sg.Qtr1Grade , 
                    sg.Qtr2Grade , 
                    sg.Qtr3Grade , 
                    sg.Qtr4Grade , 
                    sg.Sem1Grade , 
                    sg.Sem2Grade , 
                    sg.Tri1Grade , 
                    sg.Tri2Grade , 
                    sg.Tri3Grade , 
                    sg.Hex1Grade , 
                    sg.Hex2Grade , 
                    sg.Hex3Grade , 
                    sg.Hex4Grade , 
                    sg.Hex5Grade , 
                    sg.Hex6Grade , 
                    sg.SummerGrade 
                    FROM " + t_schedulegrades + @" sg 
                    JOIN " + t_students + @" s ON sg.StuRefNum = s.StuRefNum 
                    JOIN " + t_coursesections + @" cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID 
                    JOIN " + t_courses + @" c ON cs.CourseNum = c.CourseNum 
                    JOIN " + t_staticgradingschemes + @" gs ON gs.GradingSchemeID = c.GradingSchemeID 
                    LEFT JOIN " + t_sysrooms + @" rm ON cs.Room = rm.RoomNumber 
                    LEFT JOIN " + t_systeachers + @" tch ON cs.Teacher = tch.TeacherNumber 
                    LEFT JOIN " + t_statictermcodes + @" tc ON tc.TermCode = " + (1).ToString() + @"
                    LEFT JOIN " + t_systermtermcodes + @" td ON td.TermCode = " + (1).ToString() + @"
                    JOIN " + t_staticgradingtermcrosswalk + @" tcc ON tcc.ZENRETIXTermCode = " + (1).ToString() + @"
                    JOIN " + t_staticgradingschemesdetail + @" gsd ON gsd.GradingSchemeID = c.GradingSchemeID " + StateIDCols + @"
                    WHERE s.BuildingNumber = " + sql_building_number + @" 
                    " + sql_courseno_filter + @" 
                    " + sql_student_filter + @" 
                    AND cs.TermCode IN (" + (3).ToString() + @"," + (10).ToString() + @") 
                    AND s.Grade!=98 
                    AND gsd.IsInvertedScheme IS NOT NULL 
                    AND gsd.IsInvertedScheme = 0 
                    AND gsd.Year = 'Final' ";

        // Runs the assembled query in one round trip. Every block selects the same columns in the
        // same order, which UNION requires. Plain UNION also drops rows that are identical across
        // blocks, so duplicate dt_Inverted rows for the same scheme and term do not double any
        // output row.
        DataTable dt_grades = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_inverted, myConnection);
        // Both grade-value lookups read the same per-building table. The first exposes LineNumber
        // and Name twice, under aliases and under their own names. The second adds Value,
        // RaisedValue and LoweredValue.
        DataTable dt_gradeValues = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT LineNumber as GradeNumber , Name as GradeName , IsCredit , LineNumber , Name FROM " + t_sysgradevaluecodes + @";", myConnection);
        DataTable dt_gradeValues2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT LineNumber, Name, Value, RaisedValue, LoweredValue, IsCredit FROM " + t_sysgradevaluecodes + @";", myConnection);
        // The full scheme detail and the crosswalk joined to term descriptions are loaded
        // unfiltered, so send_grades_base can look up any scheme or term that appears in
        // dt_grades.
        DataTable dt_GradingSchemesDetail = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT * FROM " + t_staticgradingschemesdetail, myConnection);
        DataTable dt_GradingTermCrosswalk = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT * FROM " + t_staticgradingtermcrosswalk + @" tcc  JOIN " + t_statictermcodes + @" tc ON tc.TermCode = tcc.ZENRETIXTermCode", myConnection);
        // dt_OptionA holds every row of this building's term dates table for the year.
        DataTable dt_OptionA = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT * FROM " + t_systermtermcodes, myConnection);
        // The school id is resolved from BuildingNumber, not DbBuildingNumber, for the given year.
        int SchoolId = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);
        // All sending and reporting happens in send_grades_base. This method only prepares the
        // inputs, and any report rows reach the caller through dt_detail.
        send_grades_base(myConnection, clientConfigV7, ref dt_detail, yearXXYY, SchoolId, dt_grades, dt_GradingTermCrosswalk, dt_OptionA, dt_gradeValues, dt_GradingSchemesDetail, dt_gradeValues2, dt_AllDescriptors);
    }

    /// <summary>
    /// Sends one building's school days to the calendar dates resource, one request per day per
    /// grade level that has students. progressmsg and progress2 are updated by ref as it goes.
    /// idempotenceKey of -1 turns off skip-and-record of finished grade levels, and a cancelled
    /// token stops the work at the next day.
    /// </summary>
    public static void SendOneBuildingCalendarDates(
        MySqlConnection myConnection
        , int BuildingNumber
        , int DbBuildingNumber
        , int school_id
        , string calendar_code_suffix
        , bool doDeletes
        , string yearXXYY
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , ref string progressmsg
        , ref int progress2
        , string p_grade_level = ""
        , int? p_dayNumber = null
        , CancellationToken cancellationToken = new CancellationToken()
        , int idempotenceKey = -1)
    {
        //start timer so the speed of the run can be checked.
        Stopwatch sw = Stopwatch.StartNew();

        // progressmsg is reset to this prefix and later rebuilt from txt, so each update replaces
        // the previous status instead of growing it.
        string txt = "Working on Calendar Dates. ";
        progressmsg = txt;


        // This takes the last two digits of yearXXYY, so "2324" gives 2024. That value is used as
        // the school year in each calendar reference and as the year of the preference keys below.
        short ThisYearBeginning = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        //set up table names
        string t_student = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string t_marssgradelevels = "static_marssgradelevels";

        // Each row of this static table is one grade level to send, giving its MarssGradeType and
        // its MarssGradeDescription.
        string sql2 = @"SELECT * FROM " + t_marssgradelevels + ";";


        progressmsg = progressmsg + "- Gathering Calendar Data.";
        // dts_days is an array of day tables, one per grade level, with Effective_attcode,
        // Day_date and InstructionalDayCode per day. It is indexed through
        // GetArrayIndexFromGradeLevel below, and p_dayNumber, when given, is passed on to narrow
        // the days.
        DataTable[] dts_days = Calendar.GetAllEffectiveAttCodes(DbBuildingNumber, yearXXYY, myConnection, p_dayNumber);
        string strBuildingnumber = BuildingNumber.ToString();
        progressmsg = txt + "- Building Gradelevel Mapping.";
        DataTable tb1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql2, myConnection);
        var grade_mappings = new Dictionary<string, string>();
        string timeElapsed = "", retries = "", httpSendTimes = "", httpSendTimesTotal = "";
        int timeElapsedCounter = 0, retiresCounter = 0;
        // One API client is created per call and reused for every post in the loops below.
        MelbeLix.Sdk.Api.Resources.CalendarDatesApi calendarDatesApi = new MelbeLix.Sdk.Api.Resources.CalendarDatesApi(clientConfigV7);

        for (int i = 0; i < tb1.Rows.Count - 1; i++)
        {
            // Types of 7 and above are shifted down by 6 to give the students' Grade value, and
            // all lower types map to grade 0. For example, 9 becomes 3, 7 becomes 1, and 4 becomes
            // 0.
            int marss_grade_type = Convert.ToInt32(tb1.Rows[i]["MarssGradeType"]);
            if (marss_grade_type >= 7)
            {
                marss_grade_type = marss_grade_type - 6;
            }
            else
            {
                marss_grade_type = 0;
            }


            string grade_id = tb1.Rows[i]["MarssGradeDescription"].ToString();

            // An empty p_grade_level or "ALL" keeps every grade level. Any other value keeps only
            // the row whose description matches it exactly.
            if (!string.IsNullOrEmpty(p_grade_level))
            {
                if ((p_grade_level != "ALL") && (grade_id != p_grade_level))
                {
                    continue;
                }
            }

            //map marss gradelevels to gradelevels
            short kindergarten_group;
            // Grade-0 descriptions are told apart by KindergartenGroup. KG through HK map to
            // groups 0 through 6 in the order listed.
            if (grade_id == "KG")
            {
                kindergarten_group = 0;
            }
            else if (grade_id == "KA")
            {
                kindergarten_group = 1;
            }
            else if (grade_id == "KB")
            {
                kindergarten_group = 2;
            }
            else if (grade_id == "KC")
            {
                kindergarten_group = 3;
            }
            else if (grade_id == "KD")
            {
                kindergarten_group = 4;
            }
            else if (grade_id == "EC")
            {
                kindergarten_group = 5;
            }
            else if (grade_id == "HK")
            {
                kindergarten_group = 6;
            }
            else
            {
                // Any other description must parse as a short. Otherwise Convert.ToInt16 throws
                // FormatException and the whole method stops; the parsed value itself is
                // discarded.
                kindergarten_group = 0;
                Convert.ToInt16(grade_id);
            }

            //for each grade level mapping, see if any students have that gradelevel
            var t_grade_levels = DataAccess_thread_safe.RunSqlQuerywithDataTable(@"
    SELECT s.Grade, s.KindergartenGroup 
        FROM " + t_student + @" s
    WHERE s.DbBuildingNumber = " + DbBuildingNumber.ToString() + @"
        AND s.BuildingNumber = " + BuildingNumber.ToString() + @" 
        AND s.IsIncludeInStateReporting = 1
        AND s.Grade = " + marss_grade_type.ToString() + @"
        AND s.Grade <> 98
    GROUP BY s.Grade, s.KindergartenGroup;", myConnection);
            // The SQL above already limits students to this Grade. This DataTable.Select filter
            // adds the KindergartenGroup check for grade 0, so "KB" (group 2) only matches grade-0
            // students in group 2, while any grade above 0 matches on grade alone.
            string marss_grade_filter = "(Grade > 0 AND Grade = " + marss_grade_type.ToString() + ") " +
                                  "OR (Grade = 0 AND KindergartenGroup = " + kindergarten_group.ToString() + ")";

            DataRow[] t_grade_Rows_for_this_grade = t_grade_levels.Select(marss_grade_filter);
            // A grade level with no reportable students in this building is skipped, so no
            // calendar dates are posted for it.
            if (t_grade_Rows_for_this_grade.Length == 0)
            {
                continue;
            }
            progressmsg = txt + "- Working on Grade Level: " + grade_id;
            // The calendar code is the grade description, plus a space and calendar_code_suffix
            // when one is given. For example, "KA" with suffix "A" gives "KA A".
            string dt_descriptor_code = tb1.Rows[i]["MarssGradeDescription"].ToString();
            if (!string.IsNullOrEmpty(calendar_code_suffix))
            {
                dt_descriptor_code += " " + calendar_code_suffix;
            }

            // With idempotenceKey 12, code "05" and building 101, the key is
            // "12_RalvoBex_SendCalendarDates_05_101". Only a stored value of "Done" skips the
            // grade level, so a rerun with the same key resumes after the finished levels.
            if (idempotenceKey > -1)
            {
                if (Common_thread_safe.LoadKeyValueFromPreference(ThisYearBeginning, -1, idempotenceKey + "_RalvoBex_SendCalendarDates_" + dt_descriptor_code + "_" + strBuildingnumber
                                                   , "In-work", myConnection) == "Done")
                {
                    continue;
                }
            }

            // dt_i is computed once from the first matching student row and then fixed for the
            // whole loop. The (short) casts unbox, so Grade and KindergartenGroup must arrive as
            // shorts or an InvalidCastException is thrown.
            for (
                int dt_i = Attendance_thread_safe.GetArrayIndexFromGradeLevel((short)t_grade_Rows_for_this_grade[0]["Grade"],
                                                                                (short)t_grade_Rows_for_this_grade[0]["KindergartenGroup"], myConnection), gv = 0;
                gv < dts_days[dt_i].Rows.Count;
                gv++
            )
            {
                // Returning here skips the "Done" save below, so a cancelled grade level is sent
                // again on the next run with the same key.
                if (cancellationToken.IsCancellationRequested) { return; }

                short effective_code = Convert.ToInt16(dts_days[dt_i].Rows[gv]["Effective_attcode"].ToString());
                // Day_date must come back as a MySqlDateTime; reading Value of a MySQL zero date
                // throws.
                DateTime date = ((MySqlDateTime)dts_days[dt_i].Rows[gv]["Day_date"]).Value;
                double attendence_value = 1.0;
                // Effective codes 1 and 2 are sent with an attendance value of 0.5, and every
                // other posted day with 1.0.
                if (effective_code == 1 || effective_code == 2)
                {
                    attendence_value = 0.5;
                }
                // Only days whose effective code is not 3 are posted. Code-3 days are deleted when
                // doDeletes is true and otherwise ignored.
                if (effective_code != 3)
                {

                    // used for both post and put
                    MelbeLix.Sdk.Models.Resources.RalvoBexCalendarReference c = new MelbeLix.Sdk.Models.Resources.RalvoBexCalendarReference(dt_descriptor_code
                                                                        , school_id
                                                                        , ThisYearBeginning
                                                                        , null);

                    List<MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDateCalendarEvent> calendarEvents = new List<MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDateCalendarEvent>();
                    short inst_code = 0; //No value here
                    // The event list stays empty unless the day's instructional code passes
                    // IsValidInstructionalDayValue, in which case it holds exactly one event.
                    inst_code = Convert.ToInt16(dts_days[dt_i].Rows[gv]["InstructionalDayCode"]);
                    if (ralvobex_zenretix.IsValidInstructionalDayValue(inst_code))
                    {
                        // The descriptor ends in the code padded to two digits, so 5 becomes "05".
                        MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDateCalendarEvent calendarEvent =
                            new MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDateCalendarEvent("uri://education.ne.gov/CalendarEventDescriptor#" + inst_code.ToString().PadLeft(2, '0'));
                        calendarEvents.Add(calendarEvent);
                    }
                    // The attendance value travels in the Ne extension of the calendar date, not
                    // as a top-level field.
                    MelbeLix.Sdk.Models.Resources.NeCalendarDateExtension neCalendarDateExtension = new MelbeLix.Sdk.Models.Resources.NeCalendarDateExtension(attendence_value);
                    MelbeLix.Sdk.Models.Resources.CalendarDateExtensions neTypeExtension = new MelbeLix.Sdk.Models.Resources.CalendarDateExtensions(null);
                    neTypeExtension.Ne = neCalendarDateExtension;

                    MelbeLix.Sdk.Models.Resources.CalendarDateExtensions neExtension = neTypeExtension;
                    // The id is sent as an empty Guid because this is a post. The calendar
                    // reference c carries the calendar code, school id and year that identify the
                    // calendar.
                    MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDate mybody = new MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDate(Guid.Empty.ToString()
                                                                                                , calendarEvents
                                                                                                , date
                                                                                                , c
                                                                                                , null
                                                                                                , null, neExtension);
                    // The defaults remain when an ApiException is caught: status code 0 and an
                    // empty message are replaced by the exception's values. Other exception types
                    // are not caught and end the method.
                    int http_status_code = 0;
                    string theAPIMessage = "";
                    try
                    {
                        // The WithHttpInfo variant returns the status code and response headers
                        // along with the result, which the reporting below needs.
                        var returnedKeys = calendarDatesApi.PostCalendarDateWithHttpInfo(mybody);
                        http_status_code = returnedKeys.StatusCode;
                        var theDictionary = returnedKeys.Headers;
                        // The null-conditional calls skip header reading when no headers come
                        // back. Because timeElapsed, retries and httpSendTimes are declared
                        // outside the loops, a skipped read leaves the previous day's values in
                        // place.
                        theDictionary?.TryGetValue("ElapsedMilliseconds", out timeElapsed);
                        theDictionary?.TryGetValue("RetriesInvoked", out retries);
                        theDictionary?.TryGetValue("HttpStatusCodes", out httpSendTimes);
                        // ElapsedMilliseconds and RetriesInvoked are parsed as integers and summed
                        // over all days, while the HttpStatusCodes header text is concatenated
                        // into httpSendTimesTotal.
                        timeElapsedCounter += int.Parse(timeElapsed);
                        retiresCounter += int.Parse(retries);
                        httpSendTimesTotal += httpSendTimes;
                    }
                    catch (MelbeLix.Sdk.Client.ApiException apiErr)
                    {
                        http_status_code = apiErr.ErrorCode;
                        theAPIMessage = apiErr.Message;
                    }

                    // One report row is built for every posted day, success or failure. ERROR_CODE
                    // holds the HTTP status, and JSON_SENT holds the body exactly as serialized by
                    // the SDK model.
                    DataRow drReporting = dt_detail.NewRow();
                    drReporting["ERROR_STU"] = "Date: " + date.ToString() + "   School ID: " + school_id.ToString() + "  Grade/CalendarCode: " + dt_descriptor_code + "  Date: " + date.ToString();
                    drReporting["ERROR"] = "    HTTP code: " + http_status_code.ToString() + " " + theAPIMessage;
                    drReporting["ERROR_CODE"] = http_status_code.ToString();
                    drReporting["JSON_SENT"] = mybody.ToJson();
                    drReporting["API_RunDuration"] = timeElapsed;
                    drReporting["RetriesInvoked"] = retries;
                    drReporting["HttpStatusCodes"] = httpSendTimes;
                    drReporting["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                    // Restarting the stopwatch makes ZENRETIX_RunDuration the time spent on one
                    // day, not the time since the method started.
                    sw.Restart();
                    // The row is added through the reporting helper as a countable CalendarDates
                    // post.
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(drReporting, Reporting.RalvoBexResourceTypes.CalendarDates, Reporting.RalvoBexActions.post, ref dt_detail);
                }
                else if (effective_code == 3 && doDeletes)
                {
                    //Get its API reference
                    List<MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDate> queryOneCalendarDate = QueryCalendarDates(clientConfigV7
                                                                                    , ref dt_detail
                                                                                    , school_id
                                                                                    , date
                                                                                    , descriptor_code: dt_descriptor_code);
                    foreach (MelbeLix.Sdk.Models.Resources.RalvoBexCalendarDate ralvoBexCalendarDate in queryOneCalendarDate)
                    {
                        DeleteOneCalendarDateByReferenceId(ralvoBexCalendarDate.Id, clientConfigV7
                                            , ref dt_detail
                                            , descriptor_code: dt_descriptor_code
                                            , date: date);
                    }
                }
                // Progress is the percentage of this grade level's days handled so far, rounded
                // down. For example, after day 45 of 180 it is 25. It restarts for each grade
                // level.
                progress2 = (int)Math.Floor((Convert.ToDouble(gv + 1) / Convert.ToDouble(dts_days[dt_i].Rows.Count)) * 100.0);
            }
            if (idempotenceKey > -1)
            {
                // "Done" is saved only after every day of the grade level has been handled,
                // whether or not its posts succeeded.
                Common_thread_safe.SaveKeyValueToPreference(ThisYearBeginning, -1, idempotenceKey + "_RalvoBex_SendCalendarDates_" + dt_descriptor_code + "_" + strBuildingnumber
                    , "Done", myConnection);
            }
        }
        // Reached only when no cancellation occurred.
        progressmsg = txt + "- Done";
    }

}
