/*
 * Sends one student's section enrollments for one building and school year to the RalvoBex API,
 * and logs every stop reason as a row in a shared report table. The method runs a chain of gates:
 * a last school day must exist, the building must have sections on the API, the student needs a
 * state id, and the student must have school associations. Only then does it build a single MySQL
 * UNION query over the student's scheduled grades. That query has three parts: non-inverted terms
 * as stored, inverted schemes spread over sub-terms, and 'Final' rows relabelled as term 1. The
 * resulting rows go to a v6 or a newer base sender, chosen by the fall year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using DormeRel.Sdk;
using DormeRel.Sdk.v7;
using GalmeNia;
using ZENRETIXConstants;
using SolviVex;
using ZENRETIXEnumerations;
using IxteZa;
using MySql.Data.MySqlClient;
using DormeRel.Sdk.Client;
using System.Web.Services.Description;
using Google.Apis.Http;
using HtmlAgilityPack;
using RalraTo;
using QuaneNia;
using ZENRETIXClasses;
using ZENRETIXDescriptors;
using ZENRETIXRalvoBexData;
using DorneNiacale;
using JMSchoolUsers;
using JMStudents;
using JMTeachersStaff;
using static ralvobex_zenretix;
using RestSharp.Authenticators;
using System.CodeDom;
using System.Web.UI.WebControls;
using DormeRel.Sdk.v6;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Results leave this method in only two ways: through the base sender it calls, and through
    /// rows added to dt_detail, which the caller owns and which gains at most one error row here.
    /// yearXXYY must hold at least four digit characters, such as "2425", because both halves are
    /// parsed below. The descriptor table and the days table are passed on by ref so that the base
    /// sender can update them.
    /// </summary>
    public static void SendOneStudentSectionAssociation(MySqlConnection myConnection, string stateId, string stuRefNum, string BuildingNumber, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, bool doExtraChecks, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string gradeName)
    {
        // The school id is looked up from the building number, not the database building number.
        // It filters the section query and is written as a literal school_id column in every SQL
        // branch.
        int buildingSchoolId = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);
        // Both years come from two-digit halves with "20" put in front. For "2425", nYearFall is
        // 2024 and nYearSpring is 2025. A shorter string makes Substring throw, and non-digits
        // make Convert.ToInt16 throw.
        short nYearFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short nYearSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The year's day table is loaded once here. It is used for the end-of-year check below and
        // then passed by ref into the base sender.
        DataTable dt_DaysX = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        int DbBuildingNum = Convert.ToInt32(DbBuildingNumber);
        int TermCodeXX = Convert.ToInt32(BuildingNumber);

        // The last school day number for this building and grade is turned into a date string
        // through the day table. An empty string means no end-of-year day is set, so the whole
        // method falls through to the error row at the bottom.
        if (GetDateStrFromDayNumber(QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuildingAndGradeName(myConnection, DbBuildingNum, yearXXYY, gradeName), dt_DaysX) != "")
        {
            DormeRel.Sdk.Api.Resources.SectionsApi sectionsApi = new DormeRel.Sdk.Api.Resources.SectionsApi(clientConfigV7);
            System.Collections.Generic.List<DormeRel.Sdk.Models.Resources.RalvoBexSection> a_section = new System.Collections.Generic.List<DormeRel.Sdk.Models.Resources.RalvoBexSection>();
            try
            {
                // The request filters by school id and spring year. Below, only whether any
                // section comes back matters, never the section contents.
                DormeRel.Sdk.Client.ApiResponse < List < DormeRel.Sdk.Models.Resources.RalvoBexSection >> response = sectionsApi.GetSectionsWithHttpInfo(0, 1, null, null, null, null, false, null, null, buildingSchoolId, nYearSpring, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                // A successful call replaces the empty list with response.Data, which may be null.
                // That null case is handled separately below.
                a_section = response.Data;
            }
            catch (ApiException)
            {
            }

            // A null Data and an empty list lead to the same "no sections" report row in the two
            // else branches further down.
            if (a_section != null)
            {
                if (a_section.Count > 0)
                {
                    // The name is fetched before the state id check so that every student-level
                    // error row below can name the student.
                    string strStudentName = ralvobex_zenretix.GetStudentNameFromStuRefNum(myConnection, stuRefNum, yearXXYY);
                    // A null or empty state id stops the student here. Association lookups and the
                    // SQL filter both depend on it.
                    if (!string.IsNullOrEmpty(stateId))
                    {
                        // Year-specific table names come from yearXXYY, and building-specific ones
                        // add DbBuildingNum. The names without helpers are fixed static tables.
                        // All of them are pasted straight into the SQL text below.
                        string strTableStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                        string strTableStuContactRefOther = "StuContactRefOther";
                        string strTableScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
                        string strTableCourses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, DbBuildingNum);
                        string strTableCourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, DbBuildingNum);
                        string strTable_SysInfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                        string strTable_SysInfo_Rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, DbBuildingNum);
                        string strTable_Static_Terms = "Static_Terms";
                        string strTable_SysInfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNum);
                        string strTable_Static_GradingTermCrosswalk = "static_GradingTermCrosswalk";
                        string strTable_Static_RalvobexToCwcsCourseCodeCrosswalk = "static_RalvobexToCwcsCourseCodeCrosswalk";
                        string strTable_Attendance_View = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);

                        string strTableGradingSchemes = "static_gradingschemes";
                        string strTable_Sysinfo_GradeValues = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_GradeValues", yearXXYY, DbBuildingNum);
                        string strTable_GradingSchemesDetail = "static_GradingSchemesDetail";

                        // The student number is escaped and wrapped in single quotes for the WHERE
                        // clauses. A null becomes the empty string, which yields ''.
                        string strStuRefNumSql = "'" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'";

                        // Scheduled term details for the whole year are loaded once and only
                        // passed through to the base sender.
                        DataTable a_allScheduledTermDetails = ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, yearXXYY);

                        int nStudentSchoolAssociationCount = 0;
                        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation> a_allStudentSchoolAssociation1 = new
                            List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation>();
                        List<DormeRel.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation> a_allStudentSchoolAssociation2 =
                            new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation>();

                        // Fall years up to 2024 use the v6 association model, and later years use
                        // the newer one. Only the list for the chosen branch is filled, and its
                        // count decides whether sending goes ahead. For "2425" the v6 branch is
                        // taken.
                        if (nYearFall <= 2024)
                        {
                            a_allStudentSchoolAssociation1 = GetAllStudentSchoolAssociationsAsList_v6(clientConfigV7, ref dt_detail, buildingSchoolId, stateId);
                            nStudentSchoolAssociationCount = a_allStudentSchoolAssociation1.Count;
                        }
                        else
                        {
                            a_allStudentSchoolAssociation2 = GetAllStudentSchoolAssociationsAsList(clientConfigV7, ref dt_detail, buildingSchoolId, stateId);
                            nStudentSchoolAssociationCount = a_allStudentSchoolAssociation2.Count;
                        }


                        // Zero associations for this school and state id means nothing may be
                        // sent, and the SSA error row below is written instead.
                        if (nStudentSchoolAssociationCount > 0)
                        {
                            // Grade value lines for this building, with name and credit flag, are
                            // read once and handed to the base sender.
                            DataTable dt_pullAllDaynumCreditColumnNameCombos = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT LineNumber as GradeNumber , Name as GradeName , IsCredit FROM " + strTable_Sysinfo_GradeValues + ";", myConnection);

                            DataTable dt_GradingTermCrosswalk = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + strTable_Static_GradingTermCrosswalk, myConnection);
                            DataTable dt_GradingSchemesDetail = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + strTable_GradingSchemesDetail, myConnection);

                            DataTable dt_exitCodeCrosswalk = new DataTable();
                            DataColumn datcol = new DataColumn();

                            datcol = new DataColumn();
                            datcol.DataType = System.Type.GetType("System.String");
                            datcol.ColumnName = "EntryDate";
                            dt_exitCodeCrosswalk.Columns.Add(datcol);

                            datcol = new DataColumn();
                            datcol.DataType = System.Type.GetType("System.String");
                            datcol.ColumnName = "ExitDate";
                            dt_exitCodeCrosswalk.Columns.Add(datcol);

                            datcol = new DataColumn();
                            datcol.DataType = System.Type.GetType("System.String");
                            datcol.ColumnName = "ExitCode";
                            dt_exitCodeCrosswalk.Columns.Add(datcol);


                            foreach (DormeRel.Sdk.Models.Resources.RalvoBexStudentSchoolAssociation item in a_allStudentSchoolAssociation2)
                            {
                                if (item.StudentReference.StudentUniqueId == stateId)
                                {
                                    DataRow newRow = dt_exitCodeCrosswalk.NewRow();
                                    newRow["EntryDate"] = item.EntryDate;
                                    newRow["ExitDate"] = item.ExitWithdrawDate;
                                    newRow["ExitCode"] = item.ExitWithdrawTypeDescriptor;
                                    dt_exitCodeCrosswalk.Rows.Add(newRow);
                                }
                            }

                            // This lists each distinct pair of grading scheme and section term
                            // code whose scheme detail is marked inverted, along with the scheme's
                            // term flags. Each pair drives one group of UNION branches in the loop
                            // below.
                            DataTable dt_GradingSchemesInvertedForSQLServer = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + strTableCourses + " c  JOIN " + strTable_GradingSchemesDetail + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + strTableCourseSections + " cs ON cs.CourseNum = c.CourseNum JOIN " + strTableGradingSchemes + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType  WHERE sgsd.IsInvertedScheme = 1 ;", myConnection);
                            // The base branch returns the student's non-inverted, non-'Final' rows
                            // with their stored term codes 1 to 17. It skips course code 0, grade
                            // 98 and blank state ids. Start and end dates prefer the student's own
                            // dates and fall back to the term dates, formatted as month/day/year
                            // without leading zeros (for example 9/5/2024). StartDate2 stays raw
                            // while EndDate2 falls back to the term end. Building numbers and the
                            // school id are pasted in as constant columns.
                            string strSQL_TAB_636 = "SELECT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RalvoBexCourseCode , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID, sgsd.IsInvertedScheme , cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptorName_Alt, tcc.ColumnNameShort , tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , tch.Teacher AS DisplayName , rm.room AS Classroom , td.TermCode as TermCodeAlt , ecc.Comment AS CourseCodeStatus , s.StuRefNum , s.LastName , s.FirstName , s.Grade AS GradeLevel , s.BuildingNumber , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , sg.FromDate2 AS StartDate2 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 , gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade , " + BuildingNumber + " as bldgNum , " + DbBuildingNumber + " as dbBldgNum , scro.StateId," + buildingSchoolId + " as school_id, cs.IsHomeroom " +
                            " FROM " + strTableScheduleGrades + " sg  JOIN " + strTableStudents + " s ON sg.StuRefNum = s.StuRefNum  " +
                            " JOIN " + strTableCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  " +
                            "JOIN " + strTableCourses + " c ON cs.CourseNum = c.CourseNum  " +
                            "JOIN " + strTableGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID  " +
                            "JOIN " + strTableStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum  " +
                            "JOIN " + strTable_Static_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode " +
                            "JOIN " + strTable_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  " +
                            "LEFT JOIN " + strTable_SysInfo_Rooms + " rm ON cs.Room = rm.RoomNumber  " +
                            "LEFT JOIN " + strTable_SysInfo_Teachers + " tch ON cs.Teacher = tch.TeacherNumber  " +
                            "LEFT JOIN " + strTable_Static_Terms + " tc ON tc.TermCode = cs.TermCode  " +
                            "LEFT JOIN " + strTable_SysInfo_TermDates + " td ON td.TermCode = cs.TermCode  " +
                            " LEFT JOIN " + strTable_Static_RalvobexToCwcsCourseCodeCrosswalk + " AS ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + nYearFall +
                            "   WHERE s.StuRefNum=" + strStuRefNumSql +
                            " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                            " AND c.RalvoBexCourseCode != 0 " +
                            " AND s.Grade!=98 " +
                            " AND scro.StateId <> '' " +
                            " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
                            " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') ";
                            // The final SQL text is built in a fixed order: base branch, then
                            // inverted branches, then the 'Final' branch. Each appended part
                            // starts with UNION, so every part must keep the same column list and
                            // order.
                            string strSQL_TOP = strSQL_TAB_636;

                            string strSQL_MIDDLE = "";
                            // Each inverted pair adds one UNION branch per sub-term. The new
                            // branch relabels the row's TermCode and joins the crosswalk, term
                            // names and term dates on that relabelled code.
                            foreach (DataRow dr in dt_GradingSchemesInvertedForSQLServer.Rows)
                            {
                                int nGradingTermsPerRow = 0;
                                int nStartingTermCode = 0;
                                int nStartingTermDay = 0;
                                int nGradingSchemeID = Convert.ToInt32(dr["GradingSchemeID"]);
                                int nTermCode = Convert.ToInt32(dr["TermCode"]);
                                // Only scheme ids 4, 13, 8, 15, 19 and 25 are expanded. Any other
                                // inverted scheme hits default and adds nothing. Because the base
                                // branch requires IsInvertedScheme = 0, such sections yield no
                                // rows at all.
                                switch (nGradingSchemeID)
                                {
                                    // Semester split: two sub-terms starting from day code 4. For
                                    // section term 2, nStartingTermCode = 0*2+2 = 2, i runs 1..2,
                                    // and the codes are 4 and 5. For term 3 it is 4, i runs 3..4,
                                    // and the codes are 6 and 7.
                                    case 4: ///4,13 sem
                                        nGradingTermsPerRow = 2;
                                        nStartingTermDay = 4;
                                        nStartingTermCode = (nTermCode - 2) * nGradingTermsPerRow + nGradingTermsPerRow;
                                        break;

                                    // Trimester split: three sub-terms starting from 11. For
                                    // section term 3, nStartingTermCode = 1*3+3 = 6, i runs 4..6,
                                    // and the codes are 14, 15 and 16.
                                    case 15:
                                    case 8:  ///8,15 tri
                                        nGradingTermsPerRow = 3;
                                        nStartingTermDay = 11;
                                        nStartingTermCode = (nTermCode - 2) * nGradingTermsPerRow + nGradingTermsPerRow;
                                        break;

                                    case 13: ///4,13 sem
                                        nGradingTermsPerRow = 2;
                                        nStartingTermDay = 4;
                                        nStartingTermCode = (nTermCode - 2) * nGradingTermsPerRow + nGradingTermsPerRow;
                                        break;

                                    // Two sub-terms starting from 11, with the offset counted from
                                    // term 8. For section term 10, nStartingTermCode = 2*2+2 = 6,
                                    // i runs 5..6, and the codes are 15 and 16.
                                    case 25:
                                    case 19:
                                        nGradingTermsPerRow = 2;
                                        nStartingTermDay = 11;
                                        nStartingTermCode = (nTermCode - 8) * nGradingTermsPerRow + nGradingTermsPerRow;
                                        break;
                                    // continue moves to the next inverted pair and skips the
                                    // branch-building loop.
                                    default:
                                        continue;
                                }

                                // The loop covers exactly nGradingTermsPerRow consecutive values
                                // of i, ending at nStartingTermCode. This gives one UNION branch
                                // per sub-term.
                                for (int i = 1 + (nStartingTermCode - nGradingTermsPerRow); i <= nStartingTermCode; i++)
                                {
                                    // The relabelled term code is the scheme's starting code plus
                                    // i - 1. It replaces cs.TermCode in the output and in the
                                    // crosswalk, term and term date joins.
                                    int nTermCodeNonInvert = nStartingTermDay + (i - 1);
                                    // This branch keeps the base filters, but it narrows to this
                                    // scheme and this original section term. The WHERE clause
                                    // still tests the stored cs.TermCode, while the selected
                                    // TermCode column carries the relabelled value.
                                    strSQL_MIDDLE = strSQL_MIDDLE + " UNION SELECT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RalvoBexCourseCode , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID, sgsd.IsInvertedScheme , cs.SectionID , " + nTermCodeNonInvert + " AS TermCode , tcc.RalvoBexTermDescriptorName_Alt , tcc.ColumnNameShort , tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , tch.Teacher AS DisplayName , rm.room AS Classroom , td.TermCode as TermCodeAlt , ecc.Comment AS CourseCodeStatus , s.StuRefNum , s.LastName , s.FirstName , s.Grade AS GradeLevel , s.BuildingNumber , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , sg.FromDate2 AS StartDate2 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 , gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade , " + BuildingNumber + " as bldgNum , " + DbBuildingNumber + " as dbBldgNum , scro.StateId," + buildingSchoolId + " as school_id, cs.IsHomeroom " +
                                    " FROM " + strTableScheduleGrades + " sg  JOIN " + strTableStudents + " s ON sg.StuRefNum = s.StuRefNum  " +
                                    " JOIN " + strTableCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  " +
                                    "JOIN " + strTableCourses + " c ON cs.CourseNum = c.CourseNum  " +
                                    "JOIN " + strTableGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID  " +
                                    "JOIN " + strTableStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum  " +
                                    "JOIN " + strTable_Static_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = " + nTermCodeNonInvert + "  " +
                                    "JOIN " + strTable_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  " +
                                    "LEFT JOIN " + strTable_SysInfo_Rooms + " rm ON cs.Room = rm.RoomNumber  " +
                                    "LEFT JOIN " + strTable_SysInfo_Teachers + " tch ON cs.Teacher = tch.TeacherNumber  " +
                                    "LEFT JOIN " + strTable_Static_Terms + " tc ON tc.TermCode = " + nTermCodeNonInvert + "  " +
                                    "LEFT JOIN " + strTable_SysInfo_TermDates + " td ON td.TermCode = " + nTermCodeNonInvert + "  " +
                                    "LEFT JOIN " + strTable_Static_RalvobexToCwcsCourseCodeCrosswalk + " ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + nYearFall +
                                    " WHERE s.StuRefNum=" + strStuRefNumSql +
                                    " AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17) " +
                                    " AND c.RalvoBexCourseCode != 0 " +
                                    " AND s.Grade!=98 " +
                                    " AND scro.StateId <> '' " +
                                    " AND c.GradingSchemeID = " + nGradingSchemeID + " AND cs.TermCode = " + nTermCode +
                                    " AND (sgsd.Year IS NULL OR sgsd.Year <> 'Final') ";
                                }
                            }
                            // With no inverted pairs, or only unlisted scheme ids, the middle part
                            // is empty and the query is the base branch plus the 'Final' branch.
                            if (strSQL_MIDDLE.Length > 0)
                            {
                                strSQL_TOP = strSQL_TOP + strSQL_MIDDLE;
                            }

                            // Rows for sections in terms 3 or 10 whose scheme detail Year is
                            // 'Final' come out as TermCode 1. Their crosswalk entry, term name and
                            // fallback dates are taken from term 1. DISTINCT, together with UNION,
                            // collapses identical rows.
                            string strSQL_BOTTOM = " UNION SELECT DISTINCT  c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RalvoBexCourseCode , c.RalvoBexCourseCode AS StateCourseCode , c.GradingSchemeID, sgsd.IsInvertedScheme , cs.SectionID , 1 as TermCode , tcc.RalvoBexTermDescriptorName_Alt, tcc.ColumnNameShort , tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.PrimaryTeacherClassroomPosition AS ClassroomPosition , tch.Teacher AS DisplayName , rm.room AS Classroom , td.TermCode as TermCodeAlt , ecc.Comment AS CourseCodeStatus , s.StuRefNum , s.LastName , s.FirstName , s.Grade AS GradeLevel , s.BuildingNumber , Date_Format(IFNULL(sg.FromDate, td.StartDate), '%c/%e/%Y') AS StartDate , Date_Format(IFNULL(sg.ToDate, td.EndDate), '%c/%e/%Y') AS EndDate , sg.FromDate2 AS StartDate2 , Date_Format(IFNULL(sg.ToDate2, td.EndDate), '%c/%e/%Y') AS EndDate2 , gs.TermType , gs.IsYearSem1Gr , gs.IsTermGrade , gs.IsSubTerm1Gr , gs.IsSubTerm2Gr , gs.IsSubTerm3Gr , gs.Divisor , sg.ExamGrade , sg.YearGrade , sg.Qtr1Grade , sg.Qtr2Grade , sg.Qtr3Grade , sg.Qtr4Grade , sg.Sem1Grade , sg.Sem2Grade , sg.Tri1Grade , sg.Tri2Grade , sg.Tri3Grade , sg.Hex1Grade , sg.Hex2Grade , sg.Hex3Grade , sg.Hex4Grade , sg.Hex5Grade , sg.Hex6Grade , sg.SummerGrade , " + BuildingNumber + " as bldgNum , " + DbBuildingNumber + " as dbBldgNum , scro.StateId," + buildingSchoolId + " as school_id, cs.IsHomeroom " +
                            " FROM " + strTableScheduleGrades + " sg  JOIN " + strTableStudents + " s ON sg.StuRefNum = s.StuRefNum  " +
                            " JOIN " + strTableCourseSections + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  " +
                            "JOIN " + strTableCourses + " c ON cs.CourseNum = c.CourseNum  " +
                            "JOIN " + strTableGradingSchemes + " gs ON gs.GradingSchemeID = c.GradingSchemeID  " +
                            "JOIN " + strTableStuContactRefOther + " scro ON s.StuRefNum = scro.StuRefNum  " +
                            "JOIN " + strTable_Static_GradingTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = 1 " +
                            "JOIN " + strTable_GradingSchemesDetail + " sgsd ON sgsd.GradingSchemeID = c.GradingSchemeID  " +
                            "LEFT JOIN " + strTable_SysInfo_Rooms + " rm ON cs.Room = rm.RoomNumber  " +
                            "LEFT JOIN " + strTable_SysInfo_Teachers + " tch ON cs.Teacher = tch.TeacherNumber  " +
                            "LEFT JOIN " + strTable_Static_Terms + " tc ON tc.TermCode =1  " +
                            "LEFT JOIN " + strTable_SysInfo_TermDates + " td ON td.TermCode = 1  " +
                            " LEFT JOIN " + strTable_Static_RalvobexToCwcsCourseCodeCrosswalk + " AS ecc ON ecc.Code = c.RalvoBexCourseCode AND ecc.YearAsOfFall = " + nYearFall +
                            "   WHERE s.StuRefNum=" + strStuRefNumSql +
                            " AND cs.TermCode IN (3,10) " +
                            " AND c.RalvoBexCourseCode != 0 " +
                            "AND s.Grade!=98 " +
                            "AND scro.StateId <> '' " +
                            "AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 " +
                            "AND sgsd.Year = 'Final'";
                            // Plain UNION also removes duplicate rows across all branches, so two
                            // branches that yield the same row produce it once.
                            strSQL_TOP = strSQL_TOP + strSQL_BOTTOM;
                            // All branches run as one statement. Each result row is one section
                            // and term pairing for this student, ready for the base sender.
                            DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL_TOP, myConnection);


                            // The building's last school day must resolve to a date here. A null
                            // throws InvalidOperationException instead of adding a report row.
                            DateTime dt_last_day_of_year = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, DbBuildingNum, yearXXYY) ?? throw new InvalidOperationException();

                            // The year's section program records are loaded here and only passed
                            // through to the base sender.
                            DataTable dt_lastSectionProgramRecordStartDate = LoadAllStudentSectionPrograms(yearXXYY, myConnection);

                            // An empty result after all filters means the student has no
                            // reportable sections, which is logged in the else branch as not
                            // enrolled.
                            if (dt.Rows.Count > 0)
                            {
                                // The same fall-year split as above is used, so each sender gets
                                // the association list that was actually filled.
                                if (nYearFall <= 2024)
                                {
                                    SendStudentSectionAssociations_base_v6(dt, a_allStudentSchoolAssociation1, dt_pullAllDaynumCreditColumnNameCombos, dt_GradingSchemesDetail, ref dt_AllDescriptors, dt_lastSectionProgramRecordStartDate, ref dt_DaysX, a_allScheduledTermDetails, yearXXYY, dt_last_day_of_year, clientConfigV7, ref dt_detail, false);
                                }
                                else
                                {
                                    SendStudentSectionAssociation_base(dt, a_allStudentSchoolAssociation2, dt_pullAllDaynumCreditColumnNameCombos, dt_GradingSchemesDetail, ref dt_AllDescriptors, dt_lastSectionProgramRecordStartDate, ref dt_DaysX, a_allScheduledTermDetails, yearXXYY, dt_last_day_of_year, clientConfigV7, ref dt_detail, false);
                                }
                            }
                            else
                            {
                                // The not-enrolled row names the student by the name fetched
                                // earlier, not by the state id.
                                DataRow row_not_enrolled = dt_detail.NewRow();
                                row_not_enrolled["ERROR_STU"] = "Student: " + strStudentName;
                                row_not_enrolled["ERROR"] = "Student is not enrolled in any course sections.";
                                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_not_enrolled, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
                            }


                        }
                        else
                        {
                            // This row records that the API returned no school associations for
                            // this school and state id in the chosen model version.
                            DataRow row_no_SSAs_on_file = dt_detail.NewRow();
                            row_no_SSAs_on_file["ERROR_STU"] = "Student: " + strStudentName;
                            row_no_SSAs_on_file["ERROR"] = "No enrollment records (SSA) have been submitted for this student, therefore no studentSectionAssociations may be submitted at this time.";
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_no_SSAs_on_file, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
                        }
                    }
                    else
                    {
                        // The error text ends with the value of
                        // stateIdentificationSystemBrandname.
                        DataRow row_no_stateId = dt_detail.NewRow();
                        row_no_stateId["ERROR_STU"] = "Student: " + strStudentName;
                        row_no_stateId["ERROR"] = "Student with no " + stateIdentificationSystemBrandname;
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_no_stateId, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
                    }
                }
                else
                {
                    // Data was returned but held no sections, or the API call threw. The row names
                    // the building, since no student work was attempted.
                    DataRow rowNoSectionsOnFile = dt_detail.NewRow();
                    rowNoSectionsOnFile["ERROR_STU"] = "Building: " + BuildingNumber;
                    rowNoSectionsOnFile["ERROR"] = "No sections have been submitted for this building, therefore no studentSectionAssociations may be submitted at this time.";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowNoSectionsOnFile, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
                }
            }
            else
            {
                // The API answered with null Data. The same building-level row is added as for an
                // empty list.
                DataRow rowNoSectionsOnFile = dt_detail.NewRow();
                rowNoSectionsOnFile["ERROR_STU"] = "Building: " + BuildingNumber;
                rowNoSectionsOnFile["ERROR"] = "No sections have been submitted for this building, therefore no studentSectionAssociations may be submitted at this time.";
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowNoSectionsOnFile, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
            }
        }
        else
        {
            // The end-of-year gate failed at the top, so no API call or query ran. One
            // building-level row is added.
            DataRow rowNoEndOfYear = dt_detail.NewRow();
            rowNoEndOfYear["ERROR_STU"] = "Building: " + BuildingNumber;
            rowNoEndOfYear["ERROR"] = "No end-of-year day number specified for this building, therefore no studentSectionAssociations may be submitted at this time.";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowNoEndOfYear, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Send", ref dt_detail);
        }
    }
}
