/*
 * For one student and one day, reads the student's scheduled sections and that day's period
 * attendance from the school database, then posts one student section attendance event per
 * qualifying period to the RalvoBex API. Section rows are queried first, and the matching
 * attendance codes are copied onto them and collected in a second table. A per-grade cutoff row
 * then decides whether anything is sent and which periods count. Before each post the student's
 * section association is checked and, in later years, sent if missing. Every outcome is appended
 * as a report row to the shared detail table, and a single stopwatch times each row.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using SolviVex;
using GalmeNia;

using ZENRETIXApiCommon.Interfaces;
using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static IxteZa.Reporting;
using IxteZa;
using BririVio;
using DalmeVia;
using MelbeLix.Sdk.Models.Resources;
using Newtonsoft.Json.Linq;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Api.Resources;
using ZENRETIX;


using HangFireWrapper;

public partial class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Sends the events for one student (stuRefNum) on one day: day_num must equal the
    /// PeriodAttendance DayNum, and attendance_date must be parseable by DateTime.Parse because it
    /// becomes the event date. bldgNum goes into section IDs and the school ID lookup, while
    /// db_bldgNum picks the building-specific tables. yearXXYY is a four-digit year pair. dt_detail
    /// collects the report rows, and dt_days is only passed on to SendStudentSectionAssociations.
    /// </summary>
    public static void SendOneStudentSectionAttendanceEvents(  MySqlConnection myConnection,
                                                    string stateId,
                        
                                                    string stuRefNum,
                                                    string day_num,
                                                    string attendance_date,
                                                    DataTable dt_days,
                                                    int bldgNum,
                                                    int db_bldgNum,

                                                    ref DataTable dt_AllDescriptors,
                                                    string yearXXYY,

                                                   Configuration clientConfigV7,
                                                    ref DataTable dt_cutoffs,
                                                    ref DataTable dt_detail


                                                )
    {

        // Started on entry and restarted after each posted event, so each report row's
        // ZENRETIX_RunDuration is the time since the previous post; the first row also includes
        // the database queries.
        Stopwatch watch = Stopwatch.StartNew();

        string query;

        // For yearXXYY "2425", CalendarYear is 2025 and SchoolYear is 2024.
        short CalendarYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        short SchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Same fall year as SchoolYear, held as an int for SQL text: "2425" gives 2024.
        int newmyear = Int32.Parse(yearXXYY.Substring(0, 2)) + 2000;

        // Most tables are per school year, and those built with db_bldgNum are also per building.
        // Static_Terms, the descriptor table and the term crosswalk are fixed names shared across
        // years.
        string tableName_Building = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        string tableName_Students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tableName_ScheduleGrades = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string tableName_Sysinfo_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string tableName_Static_Terms = "Static_Terms";
        string tableName_DayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string tableName_Courses = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, db_bldgNum);
        string tableName_CourseSections = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, db_bldgNum);
        string tableName_SysInfo_TermDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, db_bldgNum);
        string tableName_PeriodAttendance = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, db_bldgNum);
        string tableName_SysInfo_Reasons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Reasons", yearXXYY, db_bldgNum);
        string tableName_Static_AttendanceEventCategoryDescriptor = "static_AttendanceEventCategoryDescriptor_NE";
        string tableName_SysInfo_Rooms = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, db_bldgNum);
        string tableName_Static_GradingTermCrosswalk = "static_GradingTermCrosswalk";

        string expresn = "";
        // Returns the SQL expression for the state ID and fills expresn by ref; expresn is spliced
        // in after the last join and before the WHERE clause.
        string stateIdColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref expresn);

  
        // Builds one row per scheduled section. CalendarID is the fall year plus the building
        // number padded to 4, so 2024 and building 7 give "20240007". SectionID pads bldgNum to 4,
        // CourseNum to 7 and SectionID to 3, so 12, 345 and 2 give "00120000345002". DayNum,
        // status, excuse and descriptor are single-space placeholders filled later. StartDayNum
        // and EndDayNum fall back to 0 when a term date has no DayNames entry. A null stuRefNum is
        // escaped as an empty string and matches no student.
        DataTable dt1 = DataAccess_thread_safe.RunSqlQuerywithDataTable(
            @"SELECT s.StuRefNum, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade, "
            + stateIdColumn + @" AS StateId, CONCAT('" + newmyear.ToString() + @"', LPAD(sb.BuildingNumber, 4, '0')) AS CalendarID, "
            + @"CONCAT(LPAD('" + bldgNum.ToString() + @"', 4, '0'), LPAD(c.CourseNum, 7, '0'), LPAD(cs.SectionID, 3, '0')) AS SectionID,"
            + @" st.TermCodeDescShort AS TermName,"
            + @" st.TermCodeDescShort,"
            + @" CONCAT('Period ',cs.Period) AS periodName, c.CourseName AS Course, c.CourseNum , c.UserCourseID ,c.CourseTermType, tcc.RalvoBexTermDescriptorName, "
            + @"cs.TermCode,cs.Period, cs.SectionID AS SectionID_short, rm.room AS Classroom,  CONCAT(t.LastName, ', ', t.FirstName) AS teacherName," +
            " ' ' AS DayNum, ' ' AS status, ' ' AS excuse, ' ' AS descriptor, IFNULL(d1.DayNumber,0) AS StartDayNum, IFNULL(d2.DayNumber,0) AS EndDayNum"
            + @" FROM " + tableName_Students + @" s "
            + @" JOIN " + tableName_ScheduleGrades + " sg ON s.StuRefNum = sg.StuRefNum "
            + @" JOIN " + tableName_CourseSections + " cs ON cs.CourseNum = sg.Courses AND cs.SectionID = sg.Sections "
            + @" JOIN " + tableName_Courses + @" c ON c.CourseNum = cs.CourseNum "
            + @" JOIN " + tableName_Sysinfo_Teachers + @" t ON t.TeacherNumber = cs.Teacher "
            + @" JOIN " + tableName_Static_Terms + @" st ON st.TermCode = cs.TermCode "
            + @" JOIN " + tableName_SysInfo_TermDates + @" td1 ON td1.TermCode = cs.TermCode "
            + @" JOIN " + tableName_SysInfo_TermDates + @" td2 ON td2.TermCode = cs.TermCode "
            + @" LEFT JOIN " + tableName_DayNames + @" d1 ON d1.DayDate = td1.StartDate AND td1.StartDate IS NOT NULL "
            + @" LEFT JOIN " + tableName_DayNames + @" d2 ON d2.DayDate = td2.EndDate AND td2.EndDate IS NOT NULL "
            + @" JOIN " + tableName_Building + @" sb on sb.BuildingNumber = s.BuildingNumber "
            + @" LEFT JOIN " + tableName_SysInfo_Rooms + @" rm ON cs.Room = rm.RoomNumber  "
            + @" JOIN " + tableName_Static_GradingTermCrosswalk + @" tcc ON tcc.ZENRETIXTermCode = cs.TermCode "
            + expresn
            + @" WHERE t.TeacherNumber>0 AND t.Teacher!='' "
            + @" AND cs.Period IS NOT NULL AND cs.Period <> 255 "
            + @" AND cs.TermCode IS NOT NULL AND cs.TermCode <> 0 "
            + @" AND s.Grade!=98 "
            + @" AND s.IsIncludeInStateReporting=1 "
            +@" AND s.StuRefNum = '"+ MySqlHelper.EscapeString(stuRefNum ?? "") + 
            @"';", myConnection);

        // Copies the columns without rows, so imported rows keep the same schema as dt1.
        DataTable attEvents = dt1.Clone();

        foreach (DataRow dr1 in dt1.Rows)
        {
            // Parsed as an unsigned number because it is written unquoted into the attendance SQL
            // and the DataTable filter below.
            uint stuId = Convert.ToUInt32((dr1)["StuRefNum"]);

            string section_toUse = (dr1)["SectionID"].ToString();
            int periodNum = Convert.ToInt32((dr1)["period"].ToString());
            // A period is skipped once an event for it has been collected, so only the first
            // section with attendance for a period yields events. A later section in the same
            // period is still tried if the earlier one produced nothing.
            if (attEvents.Select("Period=" + periodNum).Length == 0)
            {
                int startdayNum = Convert.ToInt32((dr1)["StartDayNum"]);
                int enddayNum = Convert.ToInt32((dr1)["EndDayNum"]);

                // A zero start or end day means the term dates had no school-day match, so the
                // section is left out.
                if (startdayNum != 0 && enddayNum != 0)
                {
                    // PeriodAttendance keeps one code column and one reason column per period;
                    // period 3 reads Per03AttendCode and Per03Reason.
                    string attrib_AttendCode = "Per0" + periodNum + "AttendCode";
                    string attrib_Reason = "Per0" + periodNum + "Reason";

                    // Codes 1 to 4 map to status and excuse as follows: 1 is A/E, 2 is A/U, 3 is
                    // T/E and 4 is T/U. The descriptor must be valid for the fall year, and
                    // because IsStateReportableAbsence is tested in WHERE, rows without such a
                    // descriptor are dropped. The day must lie within the term and equal day_num.
                    // GROUP BY collapses repeated code and reason pairs into one row.
                    query =
                        @"SELECT   (CASE WHEN " + attrib_AttendCode + @" IN(1, 2) THEN 'A' ELSE 'T' END) AS status, "
                    + @" (CASE WHEN " + attrib_AttendCode + @" IN(1, 3) THEN 'E' ELSE 'U' END) AS excuse, "
                    + @" pa.DayNum , r.Reasons AS excuseCode, r.Descriptor "
                    + @" FROM " + tableName_PeriodAttendance + @" pa "
                    + @" LEFT JOIN " + tableName_SysInfo_Reasons + @" r "
                    + @" ON r.LineNumber=pa." + attrib_Reason
                    + @" LEFT JOIN "
                    + tableName_Static_AttendanceEventCategoryDescriptor
                    + @" aecd "
                    + @" ON aecd.Code = r.Descriptor "
                        + @" AND (aecd.StartYearAsOfFall IS NULL"
                        + @" OR aecd.StartYearAsOfFall <= " + newmyear + @")"
                        + @" AND (aecd.EndYearAsOfFall IS NULL"
                        + @" OR aecd.EndYearAsOfFall >= " + newmyear + @") "
                    + @" WHERE pa.StuRefNum=" + stuId.ToString() 
                    + @" AND pa.DayNum BETWEEN " + startdayNum + " AND " + enddayNum 
                    + @" AND pa.DayNum = '" + MySqlHelper.EscapeString(day_num ?? "") + @"'"
                    + @" AND " + attrib_AttendCode + @" IN (1,2,3,4) "
                    + @" AND aecd.IsStateReportableAbsence = 1 "
                    + @" GROUP BY pa." + attrib_AttendCode + @", pa." + attrib_Reason + @";";

                    DataTable dt2 = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);
                    for (int j = 0; j < dt2.Rows.Count; j++)
                    {
                        // Finds the dt1 row for this student and section. The placeholders are
                        // overwritten for each attendance row, and ImportRow stores a copy, so
                        // earlier imports keep their own values.
                        DataRow[] rows = dt1.Select("StuRefNum=" + stuId.ToString() + " AND SectionID='" + section_toUse + "'");
                        if (rows.Length > 0)
                        {
                            rows[0]["status"] = dt2.Rows[j]["status"].ToString();
                            rows[0]["DayNum"] = dt2.Rows[j]["DayNum"].ToString();
                            rows[0]["excuse"] = dt2.Rows[j]["excuse"].ToString();
                            rows[0]["descriptor"] = dt2.Rows[j]["Descriptor"].ToString();

                            attEvents.ImportRow(rows[0]);
                        }
                    }
                }
            }
        }


        // When no reportable attendance was found, nothing is sent and no report row is written.
        if (attEvents.Rows.Count > 0)
        {

            StudentSectionAttendanceEventsApi studentSectionAttendanceEventsApi = new StudentSectionAttendanceEventsApi(clientConfigV7);
          
            // These hold response headers from the last post; they are reset before each call so a
            // failed call never reports the previous call's timings.
            Dictionary<string, string> theHeaders = new Dictionary<string, string>();
            string theHeaders_ElapsedMilliseconds = "";
            string theHeaders_RetriesInvoked = "";
            string theHeaders_HttpStatusCodes = "";

            // Every collected row belongs to the one student, so the first row's grade applies to
            // all of them.
            string grade_toUse = "0";
            if (attEvents.Rows.Count > 0)
                grade_toUse = attEvents.Rows[0]["Grade"].ToString();


            string RalvoBex_PeriodsString = "";
            bool RalvoBex_EnableStudentSectionAttendance = false;

            // The cutoff row for the grade decides whether section attendance is enabled and which
            // periods count. With no row, sending stays disabled and nothing is logged.
            DataRow[] rows = dt_cutoffs.Select("Grade = "+ grade_toUse);
            if (rows.Length > 0)
            {
                Convert.ToInt32(rows[0]["RalvoBex_NumPeriods"]);
                RalvoBex_PeriodsString = rows[0]["RalvoBex_PeriodsString"].ToString();
                RalvoBex_EnableStudentSectionAttendance = Convert.ToBoolean(rows[0]["RalvoBex_EnableStudentSectionAttendance"]);

            }



            // Used only in report messages.
            String studName = attEvents.Rows[0]["StudentName"].ToString();

            if (RalvoBex_EnableStudentSectionAttendance)
            {
                // Taken from the first row because every row carries the same student's state ID.
                string str_stuID_toUse = attEvents.Rows[0]["StateId"].ToString();

                RalvoBexStudentReference ralvobexStudRef = new RalvoBexStudentReference(str_stuID_toUse, null);

                // An empty state ID produces a single "No State ID" report row instead of any
                // posts.
                if (str_stuID_toUse != "")
                {
                    for (int i = 0; i < attEvents.Rows.Count; i++)
                    {

                        // Maps the building number to the RalvoBex school ID for this year; it is
                        // looked up again on every iteration.
                        int ralvobexSchoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                        string periodnum_toUse = attEvents.Rows[i]["Period"].ToString();


                        // Periods not found in the grade's periods string are skipped without a
                        // report row.
                        if (RalvoBex_PeriodsString.Contains(periodnum_toUse))
                        { 

                            string courseNum = "";

                            // The course identifier sent changes with the school year: the
                            // internal course number before 2021, the user-facing course ID from
                            // 2021 on.
                            if (SchoolYear < 2021)
                                courseNum = attEvents.Rows[i]["CourseNum"].ToString();
                            else
                                courseNum = attEvents.Rows[i]["UserCourseID"].ToString();

                            string section_toUse = attEvents.Rows[i]["SectionID_short"].ToString();
                            string Classroom = attEvents.Rows[i]["Classroom"].ToString();

                            string courseSec_CourseTermType = attEvents.Rows[i]["CourseTermType"].ToString();
                            string courseSec_TermCode = attEvents.Rows[i]["TermCode"].ToString();
                            string courseSec_TermCodeName = attEvents.Rows[i]["TermName"].ToString();
                            string courseSec_RalvoBexTerm = attEvents.Rows[i]["RalvoBexTermDescriptorName"].ToString();
                            string termShortName = attEvents.Rows[i]["TermCodeDescShort"].ToString();


                            // Builds the section identifier: course "345", section "2" and term
                            // "Q1" give "C00345_S002_Q1".
                            string iDAccessCardId = "C".ToString() + courseNum.PadLeft(5, '0') + "_S" + section_toUse.PadLeft(3, '0') + "_" + termShortName;

                            RalvoBexSectionReference ralvobexSectionId = new RalvoBexSectionReference(courseNum, ralvobexSchoolId, CalendarYear, iDAccessCardId, courseSec_RalvoBexTerm, null);



                            // Checks whether the student is already associated with this section
                            // in RalvoBex; the result is read through its Count.
                            dynamic API_RalvoBexStudentSectionAssociationQueryResult = QueryStudentSectionAssociations(clientConfigV7,
                                                                                                            ref dt_detail,
                                                                                                            str_stuID_toUse
                                                                                                            , courseNum
                                                                                                            , ralvobexSchoolId
                                                                                                            , iDAccessCardId
                                                                                           );


                            // From school year 2025 on, a missing association is sent for this
                            // student before the event is posted. Earlier years post the event
                            // without that step.
                            if (API_RalvoBexStudentSectionAssociationQueryResult.Count == 0 && SchoolYear >= 2025)
                            {
                                SendStudentSectionAssociations(myConnection,
                                                        bldgNum,
                                                         db_bldgNum,
                                                        ref dt_AllDescriptors,
                                                         dt_days,
                                                         yearXXYY,
                                                         true,
                                                         clientConfigV7,
                                                        ref dt_detail, stuRefNum, null);
                            }

                            // Values copied onto the row from the attendance query.
                            string dayNum = attEvents.Rows[i]["DayNum"].ToString();
                            string status_toUse = attEvents.Rows[i]["status"].ToString();
                            string excuse_toUse = attEvents.Rows[i]["excuse"].ToString();
                            string descriptor_toUse = attEvents.Rows[i]["descriptor"].ToString();

                            // An empty descriptor cannot be mapped to an
                            // AttendanceEventCategoryDescriptor, so a report row asking for the
                            // reason's descriptor is written instead of a post.
                            if (descriptor_toUse != "")
                            {

                                // The category descriptor is resolved through the shared
                                // descriptor table, and the event date comes from attendance_date
                                // rather than from DayNum.
                                RalvoBexStudentSectionAttendanceEvent ralvobexStudentSectionAttendanceEvent = new RalvoBexStudentSectionAttendanceEvent(new Guid().ToString(), GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", descriptor_toUse, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""), DateTime.Parse(attendance_date), ralvobexSectionId, ralvobexStudRef);

                                int int_APIresponse = 0;
                                string str_Error = "";

                                theHeaders.Clear();
                                theHeaders_ElapsedMilliseconds = "";
                                theHeaders_RetriesInvoked = "";
                                theHeaders_HttpStatusCodes = "";

                                try
                                {
                                    // Uses the WithHttpInfo variant so the status code and headers
                                    // are available for the report row.
                                    var api_response = studentSectionAttendanceEventsApi
                                        .PostStudentSectionAttendanceEventWithHttpInfo(
                                            ralvobexStudentSectionAttendanceEvent);
                                    int_APIresponse = api_response.StatusCode;
                                    theHeaders = (Dictionary<string, string>)(object)api_response.Headers;
                                    // A missing header key leaves its value null in the report.
                                    theHeaders?.TryGetValue("ElapsedMilliseconds", out theHeaders_ElapsedMilliseconds);
                                    theHeaders?.TryGetValue("RetriesInvoked", out theHeaders_RetriesInvoked);
                                    theHeaders?.TryGetValue("HttpStatusCodes", out theHeaders_HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    int_APIresponse = ex.ErrorCode;
                                    str_Error = ex.Message;
                                }



                                // A row is written for every post, successful or not. ERROR holds
                                // the status code followed by the error message, which is empty on
                                // success, and JSON_SENT holds the serialized event.
                                DataRow dr_error = dt_detail.NewRow();
                                dr_error["ERROR_STU"] =
                                    "Student: " + studName + "  Date: " + attendance_date + "  Period: " + periodnum_toUse + "  Status: " + status_toUse + excuse_toUse;
                                dr_error["ERROR"] = int_APIresponse.ToString() + " " + str_Error;
                                dr_error["ERROR_CODE"] = int_APIresponse.ToString();
                                dr_error["JSON_SENT"] = ralvobexStudentSectionAttendanceEvent.ToJson();
                                dr_error["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
                                dr_error["API_RunDuration"] = theHeaders_ElapsedMilliseconds;
                                dr_error["RetriesInvoked"] = theHeaders_RetriesInvoked;
                                dr_error["HttpStatusCodes"] = theHeaders_HttpStatusCodes;
                                dr_error["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();



                                // Restarting here makes the next row's duration cover only the
                                // work for the next post.
                                watch.Restart();


                                // Adds the row to the shared report under the section attendance
                                // resource type, with "post" as the action.
                                AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexResourceTypes.studentSectionAttendanceEvents__Across_BlendedStudents__id__SectionID__dateSGA, "post", ref dt_detail);


                            }
                            else
                            {
                                // The run duration is recorded and the stopwatch restarted just as
                                // for a post, so timings stay per row.
                                DataRow dr_error = dt_detail.NewRow();
                                dr_error["ERROR_STU"] =
                                    "Student: " + studName + "  Date: " + attendance_date + "  Period: " + periodnum_toUse;
                                dr_error["ERROR"] = "This student's absence does not have an AttendanceEventCategoryDescriptor.  Please make sure the reason on this attendance record has a descriptor set on Period Attendance>Data>Edit Reasons and Cutoffs.";
                                dr_error["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();

                                watch.Restart();

                                AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexResourceTypes.studentSectionAttendanceEvents__Across_BlendedStudents__id__SectionID__dateSGA, "post", ref dt_detail);
                            }
                             

                        }//End (RalvoBex_PeriodsString.Contains(periodnum_toUse))

                    }
                }
                else
                {
                    // The stopwatch is not restarted in this branch, because no further rows are
                    // written for this student.
                    DataRow dr_error = dt_detail.NewRow();
                    dr_error["ERROR_STU"] = "Student: " + studName;
                    dr_error["ERROR"] =  "No State ID";
                    dr_error["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();


                    AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexResourceTypes.studentSectionAttendanceEvents__Across_BlendedStudents__id__SectionID__dateSGA, "post", ref dt_detail);
                }
            }
        }

    }
}
