/*
 * Sends a school's scheduling data to an education data API: one session per dated term of a
 * building plus an "Unscheduled" session, teacher-of-record links for a building's course
 * sections, and a single grade-level calendar. Each method reads the data it needs from MySQL,
 * builds SDK request objects and posts them one at a time. An ApiException from a post is caught,
 * and its code and message are recorded, so later records are still sent. Each post, and each
 * record rejected before sending, adds a row to the caller's dt_detail table through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. The school year sent is always built from
 * the last two digits of yearXXYY.
 */
using AjaxControlToolkit;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Http;
using FileHelpers;
using GalmeNia;
using SolviVex;
using JMCDB;
using IxteZa;
using ZENRETIXFileAttachmentMessages;
using ZENRETIXFileFolders_C3X;
using JMCIEPMessages;
using ZENRETIXSchoolMessages;
using Telerik.Web.UI;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Models.Requests;
using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Models.Requests;
using RalvoBex.MN.Sdk.Models.Resources;
using DormeRel.Sdk;
using static HtmlAgilityPack.HtmlNode;

using MySql.Data.MySqlClient;
using RestSharp;
using ZENRETIXFileAttachmentPortal;
using KellermanSoftware.NetEmailValidation;
using Hangfire.Dashboard;
using RalvoBex.MN.Sdk.Client;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ZENRETIXRalvoBexInterChange;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Posts one session per term that has a start date, an end date and a non-empty alt2
    /// descriptor, then one "Unscheduled" session from the first to the last school day.
    /// BuildingNumber is used to look up the school ID and name. DbBuildingNumber selects the
    /// per-building term-dates table and is passed to the day counts.
    /// </summary>
    public static void SendOneBuildingSessions(MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Measures the local time between report rows; it is read and restarted each time a term
        // row is written.
        Stopwatch sw = Stopwatch.StartNew();
        string TermDatesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string termTable = "Static_Terms";
        string crosswalkTable = "static_GradingTermCrosswalk";
        // Terms without both dates are dropped in SQL, and the inner joins also drop term dates
        // with no Static_Terms or crosswalk entry. Dates come back as month/day/year without
        // leading zeros, e.g. 9/5/2023, and that string goes both to GetDayNumber and to
        // Convert.ToDateTime, which parses it with the current culture.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode , tcc.ColumnNameShort , tc.TermCodeDesc , Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate, tcc.RalvoBexTermDescriptor_MN, tcc.RalvoBexTermDescriptor_MN_alt2, tcc.RalvoBexTermDescriptorName  FROM " + TermDatesTable + " td JOIN " + termTable + " tc ON tc.TermCode = td.TermCode JOIN " + crosswalkTable + " tcc ON tcc.ZENRETIXTermCode = td.TermCode WHERE StartDate IS NOT NULL AND EndDate IS NOT NULL ORDER BY td.TermCode", myConnection);
        // The ending year comes from the last two characters: "2324" gives "2024", so 2024.
        // Substring throws if yearXXYY is shorter than four characters.
        short schoolyear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        string buildingString = Convert.ToString(BuildingNumber);
        int schoolId = Common_thread_safe.GetSchoolId(buildingString, myConnection, yearXXYY);
        string school_name = GetSchoolName(myConnection, buildingString, yearXXYY);
        var RalvoBexSchoolReference = new RalvoBexSchoolReference(schoolId);
        var schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(schoolyear);
        // With no dated terms nothing is posted, not even the Unscheduled session; the else branch
        // writes a single error row instead.
        if (dt.Rows.Count > 0)
        {
            var sessionsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.SessionsApi(clientConfigV7);
            // These response holders are declared once and shared by every term, which is why they
            // are cleared before each post.
            Dictionary<string, string> Headers = new Dictionary<string, string>();
            string ElapsedMilliseconds = "";
            string RetriesInvoked = "";
            string HttpStatusCodes = "";
            int apiResponseStatuscode = 0;
            string apiresponsemessage = "";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string desc = dt.Rows[i]["TermCodeDesc"].ToString();
                string term_code = dt.Rows[i]["TermCode"].ToString();
                string term_descriptor_mn = dt.Rows[i]["RalvoBexTermDescriptor_MN_alt2"].ToString();
                // Rows with an empty alt2 descriptor are skipped with no report row. The alt2
                // value becomes the descriptor URI, while the other MN column supplies the session
                // name.
                if (term_descriptor_mn != "")
                {
                    string session_name = dt.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
                    string StartDate = dt.Rows[i]["StartDate"].ToString();
                    string Enddate = dt.Rows[i]["EndDate"].ToString();
                    string colshort = dt.Rows[i]["ColumnNameShort"].ToString();
                    // A day number of 0 means the date did not resolve; the check below relies on
                    // that.
                    int iStartday = GetDayNumber(myConnection, yearXXYY, StartDate);
                    int iEndday = GetDayNumber(myConnection, yearXXYY, Enddate);
                    // Both counts are queried before the zero check, so they run even for terms
                    // that end up reported as errors.
                    short TotalInstructionalDays = Convert.ToInt16(GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, iStartday, iEndday, myConnection));
                    short TotalDaysinSession = Convert.ToInt16(GetDaysInSessionForTerm(yearXXYY, DbBuildingNumber, iStartday, iEndday, myConnection));
                    // Both day numbers must resolve, or the term is reported without any API call.
                    if ((iStartday != 0) && (iEndday != 0))
                    {
                        var SessionExtensions = new RalvoBex.MN.Sdk.Models.Resources.SessionExtensions();
                        var MN = new RalvoBex.MN.Sdk.Models.Resources.MnSessionExtension();
                        // Days in session go in the MN extension as a double, while instructional
                        // days go in the core session field as a short.
                        MN.TotalDaysInSession = Convert.ToDouble(TotalDaysinSession);
                        SessionExtensions.MN = MN;
                        Guid apiresponseReferenceId = new Guid();
                        var sessions = new RalvoBexSession(apiresponseReferenceId.ToString(), session_name, RalvoBexSchoolReference, schoolYearTypeReference, null, Convert.ToDateTime(StartDate), Convert.ToDateTime(Enddate), null, "uri://education.mn.gov/TermDescriptor#" + term_descriptor_mn, TotalInstructionalDays, null, SessionExtensions);
                        // Resetting here keeps a term whose post throws from reporting the status,
                        // headers or timings of the previous term, because the ApiException
                        // supplies only a code and a message.
                        apiResponseStatuscode = 0;
                        apiresponsemessage = "";
                        Headers.Clear();
                        ElapsedMilliseconds = "";
                        RetriesInvoked = "";
                        HttpStatusCodes = "";
                        try
                        {
                            // The WithHttpInfo call returns the status code and response headers,
                            // not just the body.
                            var apiResponse = sessionsApi.PostsessionWithHttpInfo(sessions);
                            apiResponseStatuscode = apiResponse.StatusCode;
                            Headers = apiResponse.Headers;
                            // A missing header sets the out string to null; if Headers itself is
                            // null the values stay empty strings.
                            Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                            Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                        }
                        catch (RalvoBex.MN.Sdk.Client.ApiException er)
                        {
                            apiResponseStatuscode = er.ErrorCode;
                            apiresponsemessage = er.Message;
                        }
                        var detailrow = dt_detail.NewRow();
                        // ERROR_STU identifies the record (school name, ID and term) rather than
                        // holding an error. On success ERROR carries only the status code, because
                        // the message stays empty.
                        detailrow["ERROR_STU"] = "School: " + school_name + " " + schoolId.ToString() + "  Term: " + desc;
                        detailrow["ERROR"] = apiResponseStatuscode.ToString() + " " + apiresponsemessage;
                        detailrow["ERROR_CODE"] = apiResponseStatuscode.ToString();
                        detailrow["JSON_SENT"] = sessions.ToJson();
                        detailrow["API_RunDuration"] = ElapsedMilliseconds;
                        detailrow["RetriesInvoked"] = RetriesInvoked;
                        detailrow["HttpStatusCodes"] = HttpStatusCodes;
                        detailrow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        // Restarting after each row makes ZENRETIX_RunDuration the local time spent
                        // on one term, not a running total.
                        sw.Restart();
                        // The row is always added, for success and failure alike, tagged as a
                        // Session post.
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
                    }
                    else
                    {
                        var detailrow = dt_detail.NewRow();
                        // Nothing was sent, so this row carries only the message and the local
                        // duration: no status code, JSON or API timings.
                        detailrow["ERROR"] = "School: " + school_name + " " + schoolId.ToString() + "  Term: " + desc + " - start and/or end date does not resolve to a day number.";
                        detailrow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
                    }
                }
            }
            // Additional Unscheduled Session should be sent
            DataTable dtdays = Common_thread_safe.LoadDays(yearXXYY, myConnection);
            // The day list turns day numbers back into dates. If it is empty, if the admin row is
            // missing, or if either day number is 0, the Unscheduled session is skipped with no
            // report row.
            if (dtdays.Rows.Count > 0)
            {
                // Building number 0 is passed regardless of the building, so the first and last
                // school days are not read from a table tied to DbBuildingNumber.
                string SysInfoAdminTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
                DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + SysInfoAdminTable + ";", myConnection);
                if (dt1.Rows.Count > 0)
                {
                    // Only the first admin row is read.
                    short FirstSchoolDayNumber = Convert.ToInt16(dt1.Rows[0]["FirstSchoolDayNumber"]);
                    if (FirstSchoolDayNumber != 0)
                    {
                        short LastSchoolDayNumber = Convert.ToInt16(dt1.Rows[0]["LastSchoolDayNumber"]);
                        if (LastSchoolDayNumber != 0)
                        {
                            // GetDateFromDayNumber looks the day number up in dtdays, and its
                            // result is parsed by Convert.ToDateTime below.
                            string FirstSchoolDayNumberstring = GetDateFromDayNumber(FirstSchoolDayNumber.ToString(), dtdays);
                            string LastSchoolDayNumberstring = GetDateFromDayNumber(LastSchoolDayNumber.ToString(), dtdays);
                            Guid apiresponseReferenceId = new Guid();
                            // Spans the first to the last school day with the fixed Non-Scheduled
                            // descriptor, 0 instructional days and no extension. Its name
                            // "Unscheduled" is the session name that staff section associations
                            // use for record types 3 and 4.
                            var sessions = new RalvoBexSession(apiresponseReferenceId.ToString(), "Unscheduled", RalvoBexSchoolReference, schoolYearTypeReference, null, Convert.ToDateTime(FirstSchoolDayNumberstring), Convert.ToDateTime(LastSchoolDayNumberstring), null, "uri://education.mn.gov/TermDescriptor#Non-Scheduled", 0);
                            apiResponseStatuscode = 0;
                            apiresponsemessage = "";
                            try
                            {
                                // Headers are not read here, so this row has no API timing, retry
                                // or local duration columns.
                                var apiResponse = sessionsApi.PostsessionWithHttpInfo(sessions);
                                apiResponseStatuscode = apiResponse.StatusCode;
                            }
                            catch (RalvoBex.MN.Sdk.Client.ApiException er)
                            {
                                apiResponseStatuscode = er.ErrorCode;
                                apiresponsemessage = er.Message;
                            }
                            var detailrow = dt_detail.NewRow();
                            detailrow["ERROR_STU"] = "School: " + school_name + " " + schoolId.ToString() + "  Term: Unscheduled";
                            detailrow["ERROR"] = apiResponseStatuscode.ToString() + " " + apiresponsemessage;
                            detailrow["ERROR_CODE"] = apiResponseStatuscode.ToString();
                            detailrow["JSON_SENT"] = sessions.ToJson();
                            Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            var detailrow = dt_detail.NewRow();
            // Unlike the other rows, this message has the school ID but not the school name.
            detailrow["ERROR"] = "School: " + schoolId.ToString() + " - no term dates defined. Please select Attendance - Calendar - Term Dates to edit your term dates.";
            detailrow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, Reporting.RalvoBexResourceTypes.Session, "post", ref dt_detail);
        }
    }
    /// <summary>
    /// Links each section's teacher of record to the section and posts those links. One query
    /// returns regular sections plus, for some inverted grading schemes, UNION'd copies of each
    /// section under derived term codes. Every row is checked first, and only after all rows are
    /// checked are the valid associations posted.
    /// </summary>
    public static void SendOneBuildingStaffSectionAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch sw = Stopwatch.StartNew();
        short schoolyear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The starting year: "2324" gives 2023, while schoolyear gives 2024. It only decides which
        // course number is used below.
        short schoolyear_hsdiploma = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        RalvoBexSchoolReference RalvoBexSchoolReference = new RalvoBexSchoolReference(schoolId);
        string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string scheduleGradesTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string coursesTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string courseSectionTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string teacherTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string RoomTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        string crosswalkTable = "static_GradingTermCrosswalk";
        string termTable = "Static_Terms";
        string SchemeDetailTable = "static_GradingSchemesDetail";
        string SchemeTable = "static_gradingschemes";
        // Distinct pairs of grading scheme and section term code for courses whose scheme detail
        // is flagged inverted. Each pair drives a batch of UNION parts, and only GradingSchemeID
        // and TermCode are read from it.
        DataTable dtscheme = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT c.GradingSchemeID, cs.TermCode, gs.TermType, gs.IsYearSem1Gr, gs.YearSem1GrDesc, gs.IsTermGrade, gs.TermGradeDesc, gs.IsSubTerm1Gr, gs.SubTerm1GrDesc, gs.IsSubTerm2Gr, gs.SubTerm2GrDesc, gs.IsSubTerm3Gr, gs.SubTerm3GrDesc, gs.Divisor FROM " + coursesTable + " c  JOIN " + SchemeDetailTable + " sgsd ON c.GradingSchemeID = sgsd.GradingSchemeID JOIN " + courseSectionTable + " cs ON cs.CourseNum = c.CourseNum JOIN " + SchemeTable + " gs ON c.GradingSchemeID = gs.GradingSchemeId AND gs.TermType = c.CourseTermType  WHERE sgsd.IsInvertedScheme = 1 ;", myConnection);
        string sqlitems = "";
        foreach (DataRow dr2 in dtscheme.Rows)
        {
            int maxcyle = 0;
            int monthsPerCycle = 0;
            var GradingSchemeID = Convert.ToInt32(dr2["GradingSchemeID"]);
            var TermCode = Convert.ToInt32(dr2["TermCode"]);
            int StartingPosition = 0;
            // Only the listed scheme IDs are expanded. Any other inverted scheme reaches default
            // and is skipped, and since the main query keeps only IsInvertedScheme = 0, its
            // sections yield no rows at all.
            switch (GradingSchemeID)
            {
                case 4:
                    monthsPerCycle = 2;
                    // Amounts to (TermCode - 1) * monthsPerCycle; for scheme 4 with TermCode 3, (3
                    // - 2) * 2 + 2 = 4.
                    maxcyle = (((TermCode-2) * monthsPerCycle) + monthsPerCycle);
                    StartingPosition = 4;
                    break;
                case 8:
                    monthsPerCycle = 3;
                    maxcyle = (((TermCode-2) * monthsPerCycle) + monthsPerCycle);
                    StartingPosition = 11;
                    break;
                case 13:
                    monthsPerCycle = 2;
                    maxcyle = (((TermCode - 2) * monthsPerCycle) + monthsPerCycle);
                    StartingPosition = 4;
                    break;
                case 15:
                    monthsPerCycle = 3;
                    maxcyle = (((TermCode - 2) * monthsPerCycle) + monthsPerCycle);
                    StartingPosition = 11;
                    break;
                case 19:
                    monthsPerCycle = 2;
                    maxcyle = (((TermCode - 8) * monthsPerCycle) + monthsPerCycle);
                    StartingPosition = 11;
                    break;
                case 25:
                    monthsPerCycle = 2;
                    maxcyle = (((TermCode - 8) * monthsPerCycle) + monthsPerCycle);
                    StartingPosition = 11;
                    break;
                default:
                    continue;
            }



            // Runs over the monthsPerCycle values ending at maxcyle and maps each to
            // StartingPosition + i - 1. Scheme 4 with TermCode 3: i runs 3..4, giving term codes 6
            // and 7. Scheme 8 with TermCode 2: maxcyle is 3, i runs 1..3, giving 11, 12 and 13.
            for (int i = 1+(maxcyle- monthsPerCycle); i <= maxcyle; i++)
            {
                int newTermCode = (StartingPosition) + (i - 1);
                string sql1 = " UNION ";
                // Each part repeats the main column list in the same order. It puts the derived
                // code in place of cs.TermCode and in the term and crosswalk joins, while still
                // filtering on the original TermCode and scheme ID. The column lists must stay
                // aligned or the UNION fails, and the leading " UNION " lets parts append straight
                // onto the main query.
                sql1 += " SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RecordType , cs.SectionID , " + newTermCode.ToString() + " as TermCode , tcc.RalvoBexTermDescriptor_MN, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.IsTeacherOfRecord_Primary , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.LastName , tch.FirstName , rm.room AS Classroom , sgsd.IsInvertedScheme  FROM " + scheduleGradesTable + " sg  JOIN " + studentTable + " s ON s.StuRefNum = sg.StuRefNum  JOIN " + courseSectionTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum  LEFT JOIN " + RoomTable + " rm ON cs.Room = rm.RoomNumber  LEFT JOIN " + teacherTable + " tch ON cs.Teacher = tch.TeacherNumber  LEFT JOIN " + termTable + " tc ON tc.TermCode = " + newTermCode.ToString() + "  JOIN " + crosswalkTable + " tcc ON tcc.ZENRETIXTermCode = " + newTermCode.ToString() + "  LEFT JOIN " + SchemeDetailTable + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID WHERE s.BuildingNumber = " + bldgNum.ToString() + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0  AND s.IsIncludeInStateReporting = 1  AND s.IsIncludeInMccc = 1  AND cs.Period IS NOT NULL AND cs.Period <> 255  AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)  AND c.ScedCode <> '' AND c.ScedCode <> ' '  AND cs.Teacher!=0  AND s.DbBuildingNumber = " + dbBldgNum.ToString() + " AND c.GradingSchemeID = " + GradingSchemeID.ToString() + " AND cs.TermCode = " + TermCode.ToString()+" ";
                sqlitems += sql1; 
            }
        }
        // Regular sections only: the LEFT JOIN plus the not-null test also drops sections with no
        // matching scheme detail. Rows are kept only for sections with a student flagged for state
        // reporting and Mccc, a period other than 255, term code 1 to 17, a non-blank ScedCode and
        // a teacher. The student joins only restrict which sections appear, and DISTINCT collapses
        // their rows to one per section and term.
        string sql = " SELECT DISTINCT c.CourseNum , c.UserCourseID , c.CourseName , c.CourseTermType , c.RecordType , cs.SectionID , cs.TermCode , tcc.RalvoBexTermDescriptor_MN, tc.TermCodeDescShort , cs.Period , cs.Teacher, cs.Room, cs.IsTeacherOfRecord_Primary , tch.FileFolder AS FileFolderNumber , tch.Teacher AS DisplayName , tch.LastName , tch.FirstName , rm.room AS Classroom , sgsd.IsInvertedScheme  FROM " + scheduleGradesTable + " sg  JOIN " + studentTable + " s ON s.StuRefNum = sg.StuRefNum  JOIN " + courseSectionTable + " cs ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID  JOIN " + coursesTable + " c ON cs.CourseNum = c.CourseNum  LEFT JOIN " + RoomTable + " rm ON cs.Room = rm.RoomNumber  LEFT JOIN " + teacherTable + " tch ON cs.Teacher = tch.TeacherNumber  LEFT JOIN " + termTable + " tc ON tc.TermCode = cs.TermCode  JOIN " + crosswalkTable + " tcc ON tcc.ZENRETIXTermCode = cs.TermCode LEFT JOIN " + SchemeDetailTable + " sgsd on sgsd.TermType = c.CourseTermType and c.GradingSchemeID = sgsd.GradingSchemeID WHERE s.BuildingNumber = " + bldgNum.ToString() + " AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0  AND s.IsIncludeInStateReporting = 1  AND s.IsIncludeInMccc = 1  AND cs.Period IS NOT NULL AND cs.Period <> 255  AND cs.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17)  AND c.ScedCode <> '' AND c.ScedCode <> ' '  AND cs.Teacher!=0  AND s.DbBuildingNumber = " + dbBldgNum.ToString() + " AND sgsd.IsInvertedScheme is not null AND sgsd.IsInvertedScheme = 0 ";
        if (sqlitems.Length > 0)
        {
            // UNION without ALL also removes rows that repeat across parts.
            sql += sqlitems;
        }
        // The ORDER BY applies to the whole combined result, not just the last part.
        sql += " ORDER BY UserCourseID, SectionID";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
     
        var staffAssociationsToSend = new List<RalvoBexStaffSectionAssociation>();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string CourseNum = dt.Rows[i]["UserCourseID"].ToString();
            // When the starting year is before 2021, the internal CourseNum replaces UserCourseID
            // in both the course code and the messages.
            if (schoolyear_hsdiploma < 2021)
            {
                CourseNum = dt.Rows[i]["CourseNum"].ToString();
            }
            string session_name = dt.Rows[i]["RalvoBexTermDescriptor_MN"].ToString();
            string SectionID = dt.Rows[i]["SectionID"].ToString();
            string shortTermCode = dt.Rows[i]["TermCodeDescShort"].ToString();
            // CourseNum "101", SectionID "2" and TermCodeDescShort "S1" give "C101_S2_S1".
            string LocalCourseCode = "C" + CourseNum + "_S" + SectionID + "_" + shortTermCode;
             
            var recordType = dt.Rows[i]["RecordType"].ToString();
            string session_name_to_use = session_name;
            // These record types point at the Unscheduled session posted for the building instead
            // of the term's own session.
            if( recordType=="3" || recordType=="4")
            {
                session_name_to_use = "Unscheduled";
            }
            // The course code is the school ID, a dash and CourseNum: school 1234 with course 101
            // gives "1234-101".
            var sectionReference = new RalvoBexSectionReference(RalvoBexSchoolReference.SchoolId + "-" + CourseNum, RalvoBexSchoolReference.SchoolId, schoolyear, LocalCourseCode, session_name_to_use);
            string teacher_number = dt.Rows[i]["Teacher"].ToString();
            string teacher_Name = dt.Rows[i]["DisplayName"].ToString();
            bool toc = Convert.ToBoolean(dt.Rows[i]["IsTeacherOfRecord_Primary"]);
            string FileFolderNumber = dt.Rows[i]["FileFolderNumber"].ToString();
            string period = dt.Rows[i]["Period"].ToString();
            string Room = dt.Rows[i]["Classroom"].ToString();
            // A teacher or room with no LEFT JOIN match comes back as DBNull, whose ToString is
            // empty, so it fails here. FileFolderNumber becomes the staff unique ID.
            if (toc == true && FileFolderNumber!="" && Room!="")
            {
                var staffreference = new RalvoBexStaffReference(FileFolderNumber);
                Guid associationId = new Guid();
                var staffSectionAssociation = new RalvoBexStaffSectionAssociation(associationId.ToString(), sectionReference, staffreference, null, "uri://education.mn.gov/ClassroomPositionDescriptor#TOR", null, null, null, null, null);

                staffAssociationsToSend.Add(staffSectionAssociation);
            }
            else
            {
                // Each failed condition adds its own row, so one section can produce up to three
                // error rows, each naming course, short term code and period.
                if (toc == false)
                {
                    var detailrow1 = dt_detail.NewRow();
                    detailrow1["ERROR"] = CourseNum + "." + shortTermCode + "." + period + ": No Teacher of Record specified for this course section. Please select Schedules - Course - Edit Course Data and edit the Teacher of Record field in the Teachers tab.";
                    detailrow1["ERROR_STU"] = "SendOneBuildingStaffSectionAssociations";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow1, Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "post", ref dt_detail);
                }

                if (FileFolderNumber =="")
                {
                    var detailrow1 = dt_detail.NewRow();
                    detailrow1["ERROR"] = CourseNum + "." + shortTermCode + "." + period + " zenretix Teacher Number: " + teacher_number + " , Name: "+ teacher_Name+": No File Folder Number specified for the teacher of a course section. Please select Attendance - Staff - Teacher and update the teacher's File Folder Number.";
                    detailrow1["ERROR_STU"] = "SendOneBuildingStaffSectionAssociations";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow1, Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "post", ref dt_detail);
                }
                if (Room =="")
                {
                    var detailrow1 = dt_detail.NewRow();
                    detailrow1["ERROR"] = CourseNum + "." + shortTermCode + "." + period + ": No classroom specified for this course section. Please select Schedules - Course - Edit Course Data and edit the room field in the Section tab.";
                    detailrow1["ERROR_STU"] = "SendOneBuildingStaffSectionAssociations";
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow1, Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "post", ref dt_detail);
                }
            }

        }
        // Posting starts only after every row is checked, so in dt_detail all check errors come
        // before any API result.
        var staffAssociationsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.StaffSectionAssociationsApi(clientConfigV7);
        foreach (var staffAssociation in staffAssociationsToSend)
        {
          
            int apiResponseStatuscode = 0;
            string apiresponsemessage = "";
            
            try
            {
                var apiResponse = staffAssociationsApi.PoststaffSectionAssociationWithHttpInfo(staffAssociation);
                apiResponseStatuscode = apiResponse.StatusCode;
            }
            catch (RalvoBex.MN.Sdk.Client.ApiException e)
            {
                apiResponseStatuscode = e.ErrorCode;
                apiresponsemessage = e.Message;
            }
            DataRow detailrow = dt_detail.NewRow();
            // The trailing SectionReference is joined in through its ToString.
            detailrow["ERROR_STU"] = "Teacher: " + staffAssociation.StaffReference.StaffUniqueId + " School ID: " + staffAssociation.SectionReference.SchoolId.ToString() + " Course: " + staffAssociation.SectionReference.LocalCourseCode + " Section: " + staffAssociation.SectionReference;
            detailrow["ERROR"] = apiResponseStatuscode.ToString() + " " + apiresponsemessage;
            detailrow["ERROR_CODE"] = apiResponseStatuscode.ToString();
            detailrow["JSON_SENT"] = staffAssociation.ToJson();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailrow, Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "post", ref dt_detail);
        }
    }
    /// <summary>
    /// Posts one calendar for one school and one grade level. Its MN extension carries
    /// instructional days, day length and, optionally, a kindergarten schedule, and the method adds
    /// one report row whatever the outcome.
    /// </summary>
    public static void SendOneCalendar(MySqlConnection myConnection, int school_id, string gradeLevelDescriptor, string kindergarten_indicator, int instructionalDays, int dayLengthInMinutes, string calendar_code, string calendarTypeDescriptor, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch sw = Stopwatch.StartNew();
        var calendarsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.CalendarsApi(clientConfigV7);
        var schoolRef = new RalvoBexSchoolReference(school_id);
        var schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(Convert.ToInt16("20" + yearXXYY.Substring(2, 2)));
        var gradeLevels = new List<RalvoBexCalendarGradeLevel>();
        var calendarGradeLevel = new RalvoBexCalendarGradeLevel("uri://education.mn.gov/GradeLevelDescriptor#" + gradeLevelDescriptor);
        gradeLevels.Add(calendarGradeLevel);
        var CalendarExtensions = new CalendarExtensions();
        var MN = new MnCalendarExtension();
        // An empty indicator leaves the kindergarten descriptor unset.
        if (kindergarten_indicator != "")
        {
            MN.KindergartenScheduleDescriptor = "uri://education.mn.gov/KindergartenScheduleDescriptor#" + kindergarten_indicator;
        }
        MN.InstructionalDays = Convert.ToDouble(instructionalDays);
        MN.LengthOfDay = dayLengthInMinutes;
        CalendarExtensions.MN = MN;
        Dictionary<string, string> Headers = new Dictionary<string, string>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        // calendarTypeDescriptor is passed unchanged, so no URI prefix is added to it here, unlike
        // the grade level and kindergarten values.
        var calendar = new RalvoBexCalendar(new Guid().ToString(), calendar_code, schoolRef, schoolYearTypeReference, calendarTypeDescriptor, gradeLevels, null, CalendarExtensions);
        int apiResponseStatuscode = 0;
        string apiresponsemessage = "";
        // Only ApiException is caught; any other exception leaves the method before a report row
        // is written.
        try
        {
            var apiResponse = calendarsApi.PostCalendarWithHttpInfo(calendar);
            apiResponseStatuscode = apiResponse.StatusCode;
            Headers = apiResponse.Headers;
            Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
            Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
            Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException er)
        {
            apiResponseStatuscode = er.ErrorCode;
            apiresponsemessage = er.Message;
        }
        // Identifies the attempt by school ID and grade level, alongside the same status, JSON and
        // timing columns used for sessions.
        var errordetail = dt_detail.NewRow();
        errordetail["ERROR_STU"] = "SendCalendar: School ID: " + school_id.ToString() + "  GradeLevel: " + gradeLevelDescriptor;
        errordetail["ERROR"] = apiResponseStatuscode.ToString() + " " + apiresponsemessage;
        errordetail["ERROR_CODE"] = apiResponseStatuscode;
        errordetail["JSON_SENT"] = calendar.ToJson();
        errordetail["API_RunDuration"] = ElapsedMilliseconds;
        errordetail["RetriesInvoked"] = RetriesInvoked;
        errordetail["HttpStatusCodes"] = HttpStatusCodes;
        errordetail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(errordetail, Reporting.RalvoBexResourceTypes.Calendar, "Post", ref dt_detail);

    }
}
