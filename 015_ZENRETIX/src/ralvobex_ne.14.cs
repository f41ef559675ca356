/*
 * Turns a table of per-period attendance into school-level attendance events and posts each one to
 * the StudentSchoolAttendanceEvents API. The method reads the grade and building from the first
 * attendance row. It then loads the state-reportable event categories for the school year, the
 * building's period count and the grade's cutoff row, which gives the periods to examine and the
 * divisor for durations. For each student-day it counts absent periods per category and tardy
 * periods, and posts one event for each non-zero count. Every post, API failure or skipped student
 * adds a row to dt_detail, timed by a stopwatch shared across the whole loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Newtonsoft.Json;
using System.Net.Http;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Resources;
using RalvoBexReporting = IxteZa.Reporting;

/// <summary>
/// Nebraska-specific variant built on ralvobex_zenretix, whose static GetDescriptorURLandValue
/// resolves category codes into descriptor values for each event.
/// </summary>
public class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// dt_period_attendance holds one row per student-day, with columns named by period number such
    /// as "3_descriptor" and "3_code_desc". dt_cutoffs supplies per-grade period settings.
    /// dt_detail is the report table that every outcome is appended to. Nothing is posted or
    /// reported when the attendance table or the admin-info query is empty.
    /// </summary>
    public static void SendAllStudentSchoolAttendanceEvents_CalculatedFromPeriodAttendance(MySql.Data.MySqlClient.MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_period_attendance, ref DataTable dt_cutoffs, ref DataTable dt_detail)
    {
        // Measures the time between consecutive report rows; each row stores the elapsed value and
        // then restarts it, so a row's figure covers the work since the previous row, including
        // its API call.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        // yearXXYY is read as two two-digit years: for "2122", year_StartingSchool becomes 2022
        // and year_EndingFall becomes 2021.
        short year_StartingSchool = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // year_EndingFall filters the category table by its start and end years and gates the
        // 2021-and-later category codes below.
        short year_EndingFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // An empty attendance table skips all work, leaving only the stopwatch to stop.
        if (dt_period_attendance.Rows.Count > 0)
        {
            string grade = "0";
            // The grade of the first row selects the cutoff settings for every row, so the table
            // is expected to hold a single grade.
            grade = dt_period_attendance.Rows[0]["Grade"].ToString();

            // The first row's building number picks the per-year, per-building admin table that
            // holds the period count.
            Int32 dbbu_ToUse = Convert.ToInt32(dt_period_attendance.Rows[0]["DbBuildingNumber"]);

            //get AttendanceEventCategoryDescriptors
            string tablename_event_category = "static_AttendanceEventCategoryDescriptor_NE";
            // Keeps only categories that are state-reportable and whose start and end years (NULL
            // meaning open-ended) include year_EndingFall; each remaining code gets its own count
            // per student-day.
            DataTable dt_eventcategory = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT Code, ExcusedOrUnexcused, IsStateReportableAbsence, Description, StartYearAsOfFall, EndYearAsOfFall " +
                             " FROM " + tablename_event_category + " " +
                             " WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + year_EndingFall.ToString() + ") " +
                             " AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + year_EndingFall.ToString() + ") " +
                             " AND IsStateReportableAbsence = 1;", myConnection);

            //total number of periods
            string tn_adminInfo_ToUse = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, Convert.ToInt16(dbbu_ToUse));
            // SchoolPeriods gives the highest period number that the loops below read columns for.
            DataTable dt_periods = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT SchoolPeriods FROM " + tn_adminInfo_ToUse + ";", myConnection);
            // Without an admin-info row there is no period count, so nothing is sent for any
            // student.
            if (dt_periods.Rows.Count > 0)
            {
                int tot_periods = Convert.ToInt16(dt_periods.Rows[0]["SchoolPeriods"]);

                // One API client, built from the supplied configuration, is reused for every post
                // in the loop.
                StudentSchoolAttendanceEventsApi instance_StudentSchoolAttendanceEventsApi = new StudentSchoolAttendanceEventsApi(clientConfigV7);

                Dictionary<string, string> new_headers = new Dictionary<string, string>();
                string responseHeaders_ElapsedMilliseconds = "";
                string responseHeaders_RetriesInvoked = "";
                string responseHeaders_HttpStatusCodes = "";
                // Divisor for absence durations; it stays 9 when no cutoff row matches the grade.
                int tot_days_possible = 9;
                string list_of_periods = "";
                // DataTable filter expression on the Grade column; only the first matching row is
                // used.
                DataRow[] dr_days = dt_cutoffs.Select("Grade = " + grade);
                if (dr_days.Length > 0)
                {
                    // Replaces the default divisor with the grade's RalvoBex_NumPeriods.
                    tot_days_possible = Convert.ToInt32(dr_days[0]["RalvoBex_NumPeriods"]);
                    // Period numbers are tested against this string with a substring check, so a
                    // period counts only if its number appears in the string; when no cutoff row
                    // matches, it stays empty and no periods are counted.
                    list_of_periods = dr_days[0]["RalvoBex_PeriodsString"].ToString();
                }

                for (int i = 0; i < dt_period_attendance.Rows.Count; i++)
                {
                    string stuRefNum = dt_period_attendance.Rows[i]["StuRefNum"].ToString();
                    string fullname = dt_period_attendance.Rows[i]["FullNameLFM"].ToString();
                    string stateId_ToUse = dt_period_attendance.Rows[i]["StateId"].ToString();
                    DateTime dayDate = Convert.ToDateTime(dt_period_attendance.Rows[i]["DayDate"]);
                    string dayDescription = dt_period_attendance.Rows[i]["Day"].ToString();
                    int eventSchoolId_ToUse = Convert.ToInt32(dt_period_attendance.Rows[i]["SchoolId"]);

                    // Events carry the student's state ID; rows with an empty ID are reported
                    // below and never posted.
                    RalvoBexStudentReference eventStudent = new RalvoBexStudentReference(stateId_ToUse);
                    if (stateId_ToUse != "")
                    {
                        RalvoBexSchoolReference eventSchool = new RalvoBexSchoolReference(eventSchoolId_ToUse);
                        // Every event in this call uses the same session: the school,
                        // year_StartingSchool and the "Year Round" term.
                        RalvoBexSessionReference eventSession = new RalvoBexSessionReference(eventSchoolId_ToUse, year_StartingSchool, "Year Round");

                        // Each reportable category is checked separately, so a day with absences
                        // under two categories yields two events.
                        for (int ai = 0; ai < dt_eventcategory.Rows.Count; ai++)
                        {
                            //get their full-day absence types
                            string aac_eventcategory_code = dt_eventcategory.Rows[ai]["Code"].ToString();
                            int aac_type_count = 0;

                            // Walks periods 0 through tot_periods, reading the "<n>_descriptor"
                            // and "<n>_code_desc" columns of the current row.
                            for (int k = 0; k <= tot_periods; k++)
                            {
                                if (list_of_periods.Contains(k.ToString()))
                                {
                                    string aac_Thisperiod = dt_period_attendance.Rows[i][k.ToString() + "_descriptor"].ToString();
                                    // A period counts only when its code description starts with
                                    // "Abs" and its descriptor equals the current category code.
                                    if (dt_period_attendance.Rows[i][k.ToString() + "_code_desc"].ToString().StartsWith("Abs"))
                                    {
                                        if (aac_Thisperiod == aac_eventcategory_code)
                                        {
                                            aac_type_count = aac_type_count + 1;
                                        }
                                    }
                                }
                            }

                            // Categories with no matching absent period on this day produce
                            // neither an event nor a report row.
                            if (aac_type_count > 0)
                            {
                                string code_eventcategory_ToUse = "";
                                // Before fall year 2021 no code is chosen, which routes to the
                                // else branch that reports a missing descriptor.
                                if (year_EndingFall >= 2021)
                                {
                                    code_eventcategory_ToUse = aac_eventcategory_code;
                                }

                                if (code_eventcategory_ToUse != "")
                                {
                                    // Duration is the share of the day's periods absent under this
                                    // category: 3 matching periods with a divisor of 7 gives
                                    // 0.428…, rounded to 0.43.
                                    double eventDuration = Convert.ToDouble(aac_type_count) / Convert.ToDouble(tot_days_possible);
                                    eventDuration = Math.Round(eventDuration, 2);
                                    Guid guid = new Guid();
                                    // The category code is turned into a descriptor value via
                                    // GetDescriptorURLandValue, which also receives
                                    // dt_AllDescriptors and dt_detail by reference; the event also
                                    // carries the day's date and the school, session and student
                                    // references.
                                    RalvoBexStudentSchoolAttendanceEvent new_StudentSchoolAttendanceEvent = new RalvoBexStudentSchoolAttendanceEvent(guid.ToString(), ralvobex_zenretix.GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", code_eventcategory_ToUse, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), dayDate, eventSchool, eventSession, eventStudent, null, null, null, null, eventDuration);

                                    int status_code = 0;
                                    string status_message = "";
                                    // Header holders are reset before each post so a failed call
                                    // cannot report the previous event's timing or retry values.
                                    new_headers.Clear();
                                    responseHeaders_ElapsedMilliseconds = "";
                                    responseHeaders_RetriesInvoked = "";
                                    responseHeaders_HttpStatusCodes = "";
                                    try
                                    {
                                        // The WithHttpInfo variant returns the status code and
                                        // headers instead of only a body.
                                        ApiResponse<Object> response = instance_StudentSchoolAttendanceEventsApi.PostStudentSchoolAttendanceEventWithHttpInfo(new_StudentSchoolAttendanceEvent);
                                        status_code = response.StatusCode;
                                        // After a reply the dictionary is replaced; a key that is
                                        // absent sets its value to null, and a null dictionary
                                        // leaves all three at "".
                                        new_headers = (Dictionary<string, string>)response.Headers;
                                        new_headers?.TryGetValue("ElapsedMilliseconds", out responseHeaders_ElapsedMilliseconds);
                                        new_headers?.TryGetValue("RetriesInvoked", out responseHeaders_RetriesInvoked);
                                        new_headers?.TryGetValue("HttpStatusCodes", out responseHeaders_HttpStatusCodes);
                                    }
                                    catch (MelbeLix.Sdk.Client.ApiException e)
                                    {
                                        status_code = e.ErrorCode;
                                        status_message = e.Message;
                                    }

                                    // The row is written whether the post succeeded or not, and
                                    // holds the status and the JSON sent.
                                    DataRow dr_error = dt_detail.NewRow();
                                    dr_error["ERROR_STU"] = "Student: " + fullname + "  Date: " + dayDate.ToString();
                                    dr_error["ERROR"] = status_code.ToString() + " " + status_message;
                                    dr_error["ERROR_CODE"] = status_code.ToString();
                                    dr_error["JSON_SENT"] = new_StudentSchoolAttendanceEvent.ToJson();
                                    dr_error["API_RunDuration"] = responseHeaders_ElapsedMilliseconds;
                                    dr_error["RetriesInvoked"] = responseHeaders_RetriesInvoked;
                                    dr_error["HttpStatusCodes"] = responseHeaders_HttpStatusCodes;
                                    dr_error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                    sw.Restart();
                                    // Adds the row to dt_detail as a counted "post" for the
                                    // StudentSchoolAttendanceEvents resource.
                                    RalvoBexReporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexReporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents, ReportHttpVerb: "post", ref dt_detail);
                                }
                                else
                                {
                                    // Reached only when no category code was chosen; the day is
                                    // reported and nothing is posted.
                                    DataRow dr_error = dt_detail.NewRow();
                                    dr_error["ERROR_STU"] = "Student: " + fullname + "  Date: " + dayDate.ToString();
                                    dr_error["ERROR"] = "This student's period attendance absence does not have an AttendanceEventCategoryDescriptor.  Please edit this on Period Attendance > Data > Edit Reasons and Cutoffs.";
                                    dr_error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                    sw.Restart();
                                    RalvoBexReporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexReporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents, ReportHttpVerb: "post", ref dt_detail);
                                }
                            }
                        }


                        //get their tardies
                        int tardy_tot = 0;
                        // Tardies are counted across all listed periods, starting at period 1, and
                        // are not split by category.
                        for (int k = 1; k <= tot_periods; k++)
                        {
                            if (list_of_periods.Contains(k.ToString()))
                            {
                                // A period counts as tardy when its code description starts with
                                // "Tdy"; its descriptor column is not read.
                                if (dt_period_attendance.Rows[i][k.ToString() + "_code_desc"].ToString().StartsWith("Tdy"))
                                {
                                    tardy_tot = tardy_tot + 1;
                                }
                            }
                        }

                        // All tardies of a day collapse into a single event; the count itself is
                        // not sent.
                        if (tardy_tot > 0)
                        {
                            string code_eventcategory_ToUse = "";
                            if (year_EndingFall >= 2021)
                            {
                                // Tardy events use the fixed category code "04", resolved through
                                // the same descriptor lookup as absences.
                                code_eventcategory_ToUse = "04";
                            }

                            if (code_eventcategory_ToUse != "")
                            {
                                // Tardy events are posted with a duration of zero, whatever the
                                // number of tardy periods.
                                Double eventDuration = 0.00;
                                Guid guid = new Guid();
                                RalvoBexStudentSchoolAttendanceEvent new_StudentSchoolAttendanceEvent = new RalvoBexStudentSchoolAttendanceEvent(guid.ToString(), ralvobex_zenretix.GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", code_eventcategory_ToUse, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), dayDate, eventSchool, eventSession, eventStudent, null, null, null, null, eventDuration);

                                int status_code = 0;
                                string status_message = "";
                                new_headers.Clear();
                                responseHeaders_ElapsedMilliseconds = "";
                                responseHeaders_RetriesInvoked = "";
                                responseHeaders_HttpStatusCodes = "";

                                try
                                {
                                    ApiResponse<Object> response = instance_StudentSchoolAttendanceEventsApi.PostStudentSchoolAttendanceEventWithHttpInfo(new_StudentSchoolAttendanceEvent);
                                    status_code = response.StatusCode;

                                    new_headers = (Dictionary<string, string>)response.Headers;
                                    new_headers?.TryGetValue("ElapsedMilliseconds", out responseHeaders_ElapsedMilliseconds);
                                    new_headers?.TryGetValue("RetriesInvoked", out responseHeaders_RetriesInvoked);
                                    new_headers?.TryGetValue("HttpStatusCodes", out responseHeaders_HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException e)
                                {
                                    status_code = e.ErrorCode;
                                    status_message = e.Message;
                                }

                                // Unlike absence rows, tardy rows label the date with the row's
                                // "Day" text instead of the DayDate value.
                                DataRow dr_error = dt_detail.NewRow();
                                dr_error["ERROR_STU"] = "Student: " + fullname + "  Date: " + dayDescription;
                                dr_error["ERROR"] = status_code.ToString() + " " + status_message;
                                dr_error["ERROR_CODE"] = status_code.ToString();
                                dr_error["JSON_SENT"] = new_StudentSchoolAttendanceEvent.ToJson();
                                dr_error["API_RunDuration"] = responseHeaders_ElapsedMilliseconds;
                                dr_error["RetriesInvoked"] = responseHeaders_RetriesInvoked;
                                dr_error["HttpStatusCodes"] = responseHeaders_HttpStatusCodes;
                                dr_error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                sw.Restart();
                                RalvoBexReporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexReporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents, ReportHttpVerb: "post", ref dt_detail);
                            }
                            else
                            {
                                DataRow dr_error = dt_detail.NewRow();
                                dr_error["ERROR_STU"] = "Student: " + fullname + "  Date: " + dayDescription;
                                dr_error["ERROR"] = "This student's period attendance absence does not have an AttendanceEventCategoryDescriptor.  Please edit this on Period Attendance > Data > Edit Reasons and Cutoffs.";
                                dr_error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                sw.Restart();
                                RalvoBexReporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexReporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents, ReportHttpVerb: "post", ref dt_detail);
                            }
                        }
                    }
                    else
                    {
                        // A student without a state ID gets one report row per attendance row, and
                        // none of that day's absences or tardies are posted.
                        DataRow dr_error = dt_detail.NewRow();
                        dr_error["ERROR_STU"] = "Student: " + fullname + "  Date: " + dayDescription;
                        dr_error["ERROR"] = "This student does not a have a state ID assigned.  Please edit this on View Student Data.";
                        dr_error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();
                        RalvoBexReporting.AddCountableRowToRalvoBexReportWithDefaults(dr_error, RalvoBexReporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents, ReportHttpVerb: "post", ref dt_detail);
                    }
                }
            }

        }

        // Stops timing after the last report row; the elapsed value is not read afterwards.
        sw.Stop();
    
    }
}
