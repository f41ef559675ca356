using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.Configuration;
using System.Net.Http;
using System.Configuration;
using RestSharp;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using DormeRel.Sdk.Assignments;
using Telerik.Web.UI;
using System.Runtime.InteropServices.ComTypes;
using SolviVex;
using BririVio;
using DormeRel.Sdk.Sis;
using DormeRel.Sdk.Identity;
using IxteZa;
using PrinoTec;
using DormeRel.Sdk.Resource.OData;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Descriptors;
using DormeRel.Sdk.Client;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Marked obsolete with error set to true, so any call to this method fails to compile; it
    /// always returns false and leaves both out values empty.
    /// </summary>
    [Obsolete("No Longer in use or Not used in WI", true)]
    public static bool ProcessOneRalvoBexEvent_StudentSpecialEducationProgramAssociation(MySqlConnection myConnection, string stuRefNum, string stateId, string building_number, string eventType, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
    {
        http_code = "";
        error_message = "";

        // Remove as this is deprecated and not supported in WI
        return false;

    }
   
    /// <summary>
    /// Sends one building's attendance for one day and returns a status message for the user.
    /// markAsProcessed is true only when every row in dt_Detail has a non-error code, so the day
    /// can be sent again later if anything failed.
    /// </summary>
    public static string ProcessStudentSchoolAttendance(MySqlConnection myConnection, string yearXXYY, int dbBldgNum, int dayNum, ref DataTable dt_AllDescriptors, ref DataTable dt_Detail, out bool markAsProcessed, ref string progressMsg, ref int progress2)
    {

        // The Integrations table is per school year, so the settings come from the year being
        // processed, not the current one.
        string _IntegrationTableN = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // Check that you've verified the settings for this ZENRETIX instance
        DataTable rsApiSettings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + _IntegrationTableN + " WHERE IsEnabled=1 AND VendorID=" + (int)proxyAPI_thread_safe.vendorTypes.WIEO + ";", myConnection);
        string oauthURL = "";
        string apiURL = "";
        string clientKey = "";
        string clientSecret = "";

        // If no enabled row exists for this vendor, all four values stay empty and the check below
        // stops the send.
        if (rsApiSettings.Rows.Count > 0)
        {
            apiURL = rsApiSettings.Rows[0]["ApiUrl"].ToString();
            oauthURL = rsApiSettings.Rows[0]["OauthUrl"].ToString();
            clientKey = rsApiSettings.Rows[0]["ClientKey"].ToString();
            clientSecret = rsApiSettings.Rows[0]["ClientSecret"].ToString();
        }


        // All four values are needed for the OAuth token request and the API calls, so a missing
        // one stops the send before any network work.
        if (apiURL == "" || oauthURL == "" || clientKey == "" || clientSecret == "")
        {
            markAsProcessed = false;
            return "Please set your RalvoBex Settings on the Administrator Options page.";
        }


        // This guard applies only on a debug, non-release build. There, anything not aimed at the
        // state host is skipped, so a dev run cannot send attendance to another endpoint by
        // mistake.
        var configurationManager = (CompilationSection)ConfigurationManager.GetSection("system.web/compilation");
        if (ConfigurationManager.AppSettings["IsRelease"].ToString()=="0" && configurationManager.Debug && (!apiURL.ToString().StartsWith("https://uaapps.dpi.wi.gov"))) {
            markAsProcessed = false;
            return "in Dev Mode: Skipping Wisconsin School Attendance send as API URL is not pointed to https://uaapps.dpi.wi.gov";
        }

   
        // Build v7 configuration 

        DormeRel.Sdk.Client.Configuration clientConfigV7 = null;
        // The connection settings are built again from the year's stored settings; a null result
        // means they could not be built, and it gets the same message as missing settings.
        clientConfigV7 = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if(clientConfigV7 == null)
        {          
            markAsProcessed = false;
            return "Please set your RalvoBex Settings on the Administrator Options page.";
        }


        // This fills dt_Detail with one row per request or record. The counts below are taken only
        // from that table, not from a return value.
        SendOneBuildingStudentSchoolAttendanceEvents(myConnection, dayNum.ToString(), dbBldgNum.ToString(), ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_Detail, ref progressMsg, ref progress2);

        int r = 0;
        int r_http200 = 0;
       

        // Every row is counted, as either an HTTP error or a success. For example, 40 rows with 3
        // error codes give Record Count 37 and Error count 3.
        for(int i = 0; i < dt_Detail.Rows.Count; i ++)
        {
            if (RalvoBexEvents.IsHttpError(dt_Detail.Rows[i]["ERROR_CODE"].ToString()))
            {
                r+=1;
            }
            else
            {
                r_http200 += 1;
            }
        }


        string rtn = "";
        // The reprocess hint is only added when at least one row failed.
        if (r > 0)
        {
            rtn = "Record Count: " + r_http200.ToString()+ "  Error count: "+ r.ToString()+" For more details use Wisconsin - WISEdata - Update Attendance to reprocess attendance for this day.";
        }
        else
        {
            rtn = "Record Count: " + r_http200.ToString() + "  Error count: " + r.ToString();
        }


        markAsProcessed = r==0;
        return rtn;
    }


    /// <summary>
    /// Pages through calendar dates that match the given filters and returns all pages gathered. It
    /// adds one report row per request and one summary row at the end. A failed page ends the loop,
    /// and the dates gathered so far are still returned.
    /// </summary>
    public static List<RalvoBexCalendarDate> QueryCalendarDates(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null, DateTime? date = null, string calendarCode = null, string id = null)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        CalendarDatesApi calendarDatesApi = new CalendarDatesApi(clientConfigV7);
        // This stays -1 when the call throws before a response exists, so the report row shows -1
        // rather than an HTTP status.
        int httpStatusCode = -1;
        // This is the number of records already gathered. It is sent as the offset for the next
        // page.
        int offset = 0; // Starting registration from where to be retrieved
        string responseTotalCount = "";
        int totalCount = 0; // Total present count
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<RalvoBexCalendarDate> calendarDateList = new List<RalvoBexCalendarDate>();
        string apiTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int apiTimeLoop = 0;
        int retriesInvokedLoop = 0;

        do
        {
            // A new report row is made for each page, so each request gets its own timing, retry
            // and error entry.
            DataRow dr_detail = dt_detail.NewRow();
            // The per-page metrics are reset so a page that lacks a header does not show the
            // previous page's value.
            responseHeaders.Clear();
            apiTime = "";
            retriesInvoked = "";
            httpStatusCodes = "";

            int count = 0; // Record count retrieved in a call

            try
            {
                ApiResponse<List<RalvoBexCalendarDate>> response = calendarDatesApi.GetCalendarDatesWithHttpInfo(
                offset,
                limit: apiLimit,
                totalCount: requestTotalCount,
                date: date,
                calendarCode: calendarCode,
                schoolId: schoolId,
                id: id);

                // Fetch HTTP Code
                httpStatusCode = response.StatusCode;
                // Fetch response headers
                responseHeaders = (Dictionary<string, string>)response.Headers;
                // Fetching current record count retrieved
                count = response.Data.Count;
                // fetching Editional header metrics from AutoRetry and UACAPI loggers
                responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiTime);
                // Retry and status-code headers come from the retry and logging layer. When a
                // header is absent, its value stays empty and is not added to the loop totals.
                responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                responseHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                if (apiTime != "")
                    apiTimeLoop += int.Parse(apiTime);
                if (retriesInvoked != "")
                    retriesInvokedLoop += int.Parse(retriesInvoked);


                    // With the Total-Count header, the server's total drives the loop. Without it,
                    // the total is the records gathered so far plus this page, and the checks
                    // below adjust it.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out responseTotalCount) ? int.Parse(responseTotalCount)
                           : calendarDateList.Count + count;


                // Add registrations to list
                calendarDateList.AddRange(response.Data);

                // The next request starts right after the last record received, whatever the page
                // size was.
                offset = calendarDateList.Count;

                // If count is less than apiLimit, then this was a last retrieval call & so set total count = offset to end the loop
                if (count > 0 && count < apiLimit)
                {
                    // A short page is taken as the last one. Making offset equal totalCount ends
                    // the loop even if the header claimed more.
                    offset = totalCount = calendarDateList.Count;
                }
                // If count is as equal as apiLimit, means more records available, so redo Apicall with new _offset
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // For total count false, make it unique to match apiLimit
                    totalCount = offset + 1;
                }
                // If count is zero and error occured, then set total count to zero to end loop 
                // check if totalcount went zero, could be a count header issue
                else if (count == 0)
                {
                    // for Total count header true, but if we see zero in record count, means Totalcount header is not trustable & so throw an error
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    // for total count header false, means we don't care unless the record count becomes zero;
                    else
                        offset = totalCount = calendarDateList.Count;
                }
            }

            catch (Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                // The loop ends on any exception. totalCount may still hold a value from an
                // earlier page, so offset is set equal to it rather than to the list count.
                offset = totalCount;
            }
            finally
            {
                // This runs in finally, so the status code is recorded whether the call succeeded
                // or threw.
                dr_detail["ERROR_CODE"] = httpStatusCode.ToString();
            }

            // This is the place where read header and add a row to report table
            dr_detail["ERROR_STU"] = "QueryCalendarDates:" +
                (string.IsNullOrEmpty(calendarCode) ? "" : " for calendarCode: " + calendarCode) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (!date.HasValue ? "" : " for date: " + date.ToString()) +
                (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString());
            // These values are the raw header strings for this page only. The loop totals are
            // summed separately for the summary line.
            dr_detail["API_RunDuration"] = apiTime;
            dr_detail["RetriesInvoked"] = retriesInvoked;            
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            // The stopwatch restarts after each page, so this is the local time for one page. The
            // summary line then shows only the time since the last restart.
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();

            // The page's record count goes with the row. It is 0 for a failed request.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CalendarDates, "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, PathHelper.GetMethodSourceFile(), PathHelper.GetCurrentLineNumber(), count);

        } while (offset < totalCount);

        //Adding the Final Summary as when it was created
        Reporting.addSummaryLineToDetail("Query of Calendar Date results count:" + calendarDateList.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.CalendarDates, "004", false, apiTimeLoop.ToString(), retriesInvokedLoop.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        // This may be a partial list if a later page failed. Callers get no signal of that except
        // the report rows.
        return calendarDateList;
    }


    /// <summary>
    /// This works like the calendar date pager, but for course offerings and their wider set of
    /// filters. It also returns what was gathered before any failure.
    /// </summary>
    public static List<RalvoBexCourseOffering> QueryCourseOfferings(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null,
            string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        CourseOfferingsApi calendarDatesApi = new CourseOfferingsApi(clientConfigV7);
        // This stays -1 when no response was received.
        int httpStatusCode = -1;
        int offset = 0; // Starting registration from where to be retrieved
        string responseTotalCount = "";
        int totalCount = 0; // Total present count
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<RalvoBexCourseOffering> calendarDateList = new List<RalvoBexCourseOffering>();
        string apiTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int apiTimeLoop = 0;
        int retriesInvokedLoop = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            responseHeaders.Clear();
            apiTime = "";
            retriesInvoked = "";
            httpStatusCodes = "";

            int count = 0; // Record count retrieved in a call

            try
            {
                ApiResponse<List<RalvoBexCourseOffering>> response = calendarDatesApi.GetCourseOfferingsWithHttpInfo(
                offset,
                limit: apiLimit,
                totalCount: requestTotalCount,
                localCourseCode: localCourseCode,
                schoolId: schoolId,
                schoolYear: schoolYear,
                sessionName: sessionName,
                courseCode: courseCode,
                educationOrganizationId: educationOrganizationId,
                id: id,
                instructionalTimePlanned: instructionalTimePlanned,
                localCourseTitle: localCourseTitle);

                // Fetch HTTP Code
                httpStatusCode = response.StatusCode;
                // Fetch response headers
                responseHeaders = (Dictionary<string, string>)response.Headers;
                // Fetching current record count retrieved
                count = response.Data.Count;
                // fetching Editional header metrics from AutoRetry and UACAPI loggers
                responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiTime);
                responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                responseHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                if (apiTime != "")
                    apiTimeLoop += int.Parse(apiTime);
                if (retriesInvoked != "")
                    retriesInvokedLoop += int.Parse(retriesInvoked);


                // With no Total-Count header, the total is found as the records gathered plus this
                // page. For example, 200 gathered and 100 received give 300.
                totalCount = responseHeaders.TryGetValue("Total-Count", out responseTotalCount) ? int.Parse(responseTotalCount)
                       : calendarDateList.Count + count;


                // Add registrations to list
                calendarDateList.AddRange(response.Data);

                offset = calendarDateList.Count;

                // If count is less than apiLimit, then this was a last retrieval call & so set total count = offset to end the loop
                if (count > 0 && count < apiLimit)
                {
                    // A short page ends the loop. Setting offset and totalCount to the list count
                    // makes the loop condition false.
                    offset = totalCount = calendarDateList.Count;
                }
                // If count is as equal as apiLimit, means more records available, so redo Apicall with new _offset
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // For total count false, make it unique to match apiLimit
                    totalCount = offset + 1;
                }
                // If count is zero and error occured, then set total count to zero to end loop 
                // check if totalcount went zero, could be a count header issue
                else if (count == 0)
                {
                    // for Total count header true, but if we see zero in record count, means Totalcount header is not trustable & so throw an error
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    // for total count header false, means we don't care unless the record count becomes zero;
                    else
                        offset = totalCount = calendarDateList.Count;
                }
            }

            catch (Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                // Any failure ends paging. offset is set to the last known total.
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = httpStatusCode.ToString();
            }

            // This is the place where read header and add a row to report table
            dr_detail["ERROR_STU"] = "Query CourseOfferings:" +
                (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                (string.IsNullOrEmpty(localCourseTitle) ? "" : " for localCourseTitle: " + localCourseTitle) +
                (string.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode) +
                (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString()) +
                (!schoolYear.HasValue ? "" : " for schoolYear: " + schoolYear.ToString()) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                (!instructionalTimePlanned.HasValue ? "" : " for instructionalTimePlanned: " + instructionalTimePlanned.ToString());
            dr_detail["API_RunDuration"] = apiTime;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // The stopwatch restart makes each report row's duration cover one page only.
            stopWatch.Restart();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseOffering, "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, PathHelper.GetMethodSourceFile(), PathHelper.GetCurrentLineNumber(), count);

        } while (offset < totalCount);

        //Adding the Final Summary as when it was created
        Reporting.addSummaryLineToDetail("Query of Course Offering results count:" + calendarDateList.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.CourseOffering, "004", false, apiTimeLoop.ToString(), retriesInvokedLoop.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        // This may be partial when a page failed.
        return calendarDateList;
    }
    
    /// <summary>
    /// This pages through courses and updates the progress text and percentage as it goes. Unlike
    /// the other pagers, it returns an empty list unless the number gathered matches the final
    /// total, so callers get all courses or none.
    /// </summary>
    public static List<RalvoBexCourse> QueryCourses(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string progressmsg, int progress2, string courseCode = null, int? educationOrganizationId = null, string courseTitle = null, string id = null )
    { 
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        CoursesApi calendarDatesApi = new CoursesApi(clientConfigV7);
        int httpStatusCode = -1;
        int offset = 0; // Starting registration from where to be retrieved
        string responseTotalCount = "";
        int totalCount = 0; // Total present count
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<RalvoBexCourse> calendarDateList = new List<RalvoBexCourse>();
        string apiTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int apiTimeLoop = 0;
        int retriesInvokedLoop = 0;
        // The incoming message is kept so each update adds to it instead of stacking text.
        string pm = progressmsg;
        progressmsg = pm + " - Querying Courses from API: "; 
        progress2 = 0;
        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            responseHeaders.Clear();
            apiTime = "";
            retriesInvoked = "";
            httpStatusCodes = "";

            int count = 0; // Record count retrieved in a call

            try
            {
                ApiResponse<List<RalvoBexCourse>> response = calendarDatesApi.GetCoursesWithHttpInfo(
                offset,
                limit: apiLimit,
                totalCount: requestTotalCount,
                courseCode: courseCode,
                educationOrganizationId: educationOrganizationId,
                courseTitle: courseTitle,
                id: id);

                // Fetch HTTP Code
                httpStatusCode = response.StatusCode;
                // Fetch response headers
                responseHeaders = (Dictionary<string, string>)response.Headers;
                // Fetching current record count retrieved
                count = response.Data.Count;
                // fetching Editional header metrics from AutoRetry and UACAPI loggers
                responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiTime);
                responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                responseHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                if (apiTime != "")
                    apiTimeLoop += int.Parse(apiTime);
                if (retriesInvoked != "")
                    retriesInvokedLoop += int.Parse(retriesInvoked);

               


                // This total is also the denominator of the percentage below. For example, 250
                // gathered of 1000 gives 25.
                totalCount = responseHeaders.TryGetValue("Total-Count", out responseTotalCount) ? int.Parse(responseTotalCount)
                       : calendarDateList.Count + count;


                // Add registrations to list
                calendarDateList.AddRange(response.Data);

                // The next request continues after the records already received.
                offset = calendarDateList.Count;
                // The progress text is set before the page checks, so it shows the total as
                // reported for this page.
                progressmsg = pm + " - Fetching Courses: " + calendarDateList.Count.ToString() + " of "+ totalCount.ToString() +" Expected Records.";
                progress2 = (int)Math.Floor(Convert.ToDouble(calendarDateList.Count) / Convert.ToDouble(totalCount) * 100);
                // If count is less than apiLimit, then this was a last retrieval call & so set total count = offset to end the loop
                if (count > 0 && count < apiLimit)
                {
                    // A short page is final. Setting the total to the list count also lets the
                    // completeness check at the end pass.
                    offset = totalCount = calendarDateList.Count;
                }
                // If count is as equal as apiLimit, means more records available, so redo Apicall with new _offset
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // For total count false, make it unique to match apiLimit
                    totalCount = offset + 1;
                }
                // If count is zero and error occured, then set total count to zero to end loop 
                // check if totalcount went zero, could be a count header issue
                else if (count == 0)
                {
                    // for Total count header true, but if we see zero in record count, means Totalcount header is not trustable & so throw an error
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    // for total count header false, means we don't care unless the record count becomes zero;
                    else
                        offset = totalCount = calendarDateList.Count;
                }
            }

            catch (Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                // After a failure, the list count usually differs from totalCount, so the method
                // returns an empty list.
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = httpStatusCode.ToString();
            }

            // This is the place where read header and add a row to report table
            dr_detail["ERROR_STU"] = "QueryCourses:" +
                (string.IsNullOrEmpty(courseCode) ? "" : " for CourseCode: " + courseCode) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                (string.IsNullOrEmpty(courseTitle) ? "" : " for Course Title: " + courseTitle) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id);
            dr_detail["API_RunDuration"] = apiTime;
            dr_detail["RetriesInvoked"] = retriesInvoked;            
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.Courses, "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, PathHelper.GetMethodSourceFile(), PathHelper.GetCurrentLineNumber(), count);

        } while (offset < totalCount);

        //Adding the Final Summary as when it was created
        Reporting.addSummaryLineToDetail("Query of Courses results count:" + calendarDateList.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "004", false, apiTimeLoop.ToString(), retriesInvokedLoop.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        // This is the all-or-nothing rule: a partial set of courses is thrown away.
        if (calendarDateList.Count == totalCount)
          return calendarDateList;
        else
            return new List<RalvoBexCourse>();


    }
    /// <summary>
    /// This is the same pager as QueryCourses, but it uses the v6 course API and model types with
    /// the same client configuration. snapshotIdentifier is accepted here but is not passed to the
    /// request.
    /// </summary>
    public static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexCourse> QueryCourses_v6(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string progressmsg, int progress2, string courseCode = null, int? educationOrganizationId = null, string courseTitle = null, string id = null, string snapshotIdentifier = null)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        DormeRel.Sdk.v6.Api.Resources.CoursesApi calendarDatesApi = new DormeRel.Sdk.v6.Api.Resources.CoursesApi(clientConfigV7);
        int httpStatusCode = -1;
        int offset = 0; // Starting registration from where to be retrieved
        string responseTotalCount = "";
        int totalCount = 0; // Total present count
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexCourse> calendarDateList = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexCourse>();
        string apiTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int apiTimeLoop = 0;
        int retriesInvokedLoop = 0;
        string pm = progressmsg;
        progressmsg = pm + " - Querying Courses from API: ";
        progress2 = 0;
        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            responseHeaders.Clear();
            apiTime = "";
            retriesInvoked = "";
            httpStatusCodes = "";

            int count = 0; // Record count retrieved in a call

            try
            {
                ApiResponse<List<DormeRel.Sdk.v6.Models.Resources.RalvoBexCourse>> response = calendarDatesApi.GetCoursesWithHttpInfo(
                offset,
                limit: apiLimit,
                totalCount: requestTotalCount,
                courseCode: courseCode,
                educationOrganizationId: educationOrganizationId,
                courseTitle: courseTitle,
                id: id);

                // Fetch HTTP Code
                httpStatusCode = response.StatusCode;
                // Fetch response headers
                responseHeaders = (Dictionary<string, string>)response.Headers;
                // Fetching current record count retrieved
                count = response.Data.Count;
                // fetching Editional header metrics from AutoRetry and UACAPI loggers
                responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiTime);
                responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                responseHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                if (apiTime != "")
                    apiTimeLoop += int.Parse(apiTime);
                if (retriesInvoked != "")
                    retriesInvokedLoop += int.Parse(retriesInvoked);

                // Without the header, the total is the gathered count plus this page, as in the
                // other pagers.
                totalCount = responseHeaders.TryGetValue("Total-Count", out responseTotalCount) ? int.Parse(responseTotalCount)
                       : calendarDateList.Count + count;


                // Add registrations to list
                calendarDateList.AddRange(response.Data);

                offset = calendarDateList.Count;
                progressmsg = pm + " - Fetching Courses: " + calendarDateList.Count.ToString() + " of " + totalCount.ToString() + " Expected Records.";
                // The percentage is floored, so it reaches 100 only when every expected record has
                // arrived.
                progress2 = (int)Math.Floor(Convert.ToDouble(calendarDateList.Count) / Convert.ToDouble(totalCount) * 100);

                // If count is less than apiLimit, then this was a last retrieval call & so set total count = offset to end the loop
                if (count > 0 && count < apiLimit)
                {
                    offset = totalCount = calendarDateList.Count;
                }
                // If count is as equal as apiLimit, means more records available, so redo Apicall with new _offset
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // For total count false, make it unique to match apiLimit
                    totalCount = offset + 1;
                }
                // If count is zero and error occured, then set total count to zero to end loop 
                // check if totalcount went zero, could be a count header issue
                else if (count == 0)
                {
                    // for Total count header true, but if we see zero in record count, means Totalcount header is not trustable & so throw an error
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    // for total count header false, means we don't care unless the record count becomes zero;
                    else
                        offset = totalCount = calendarDateList.Count;
                }
            }

            catch (Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                // Any failure ends paging. The check at the end then usually returns an empty
                // list.
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = httpStatusCode.ToString();
            }

            // This is the place where read header and add a row to report table
            dr_detail["ERROR_STU"] = "QueryCourses:" +
                (string.IsNullOrEmpty(courseCode) ? "" : " for CourseCode: " + courseCode) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                (string.IsNullOrEmpty(courseTitle) ? "" : " for Course Title: " + courseTitle) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id);
            dr_detail["API_RunDuration"] = apiTime;
            dr_detail["RetriesInvoked"] = retriesInvoked;            
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.Courses, "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, PathHelper.GetMethodSourceFile(), PathHelper.GetCurrentLineNumber(), count);

        } while (offset < totalCount);

        //Adding the Final Summary as when it was created
        Reporting.addSummaryLineToDetail("Query of Courses results count:" + calendarDateList.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Courses, "004", false, apiTimeLoop.ToString(), retriesInvokedLoop.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        // The result is all-or-nothing: a mismatch with the final total returns an empty list.
        if (calendarDateList.Count == totalCount)
            return calendarDateList;
        else
            return new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexCourse>();


    }
}
