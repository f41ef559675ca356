/*
 * Fetches student section, special education program and Title I Part A program associations for
 * one stateId through the state SDK, and also queries calendars and class periods and deletes a
 * discipline incident by id. Each API request adds one row to dt_detail through
 * AddCountableRowToRalvoBexReportWithDefaults. Each paged method then adds one summary line
 * through addSummaryLineToDetail, with milliseconds and retries summed from the
 * ElapsedMilliseconds and RetriesInvoked response headers. The three Lookup methods do nothing
 * unless ds_data already holds a "Students" table, so they must run after that table is loaded.
 * Each Lookup method stores its records as JSON in a new ds_data table named after the resource,
 * while the Query methods return typed lists to their caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Data.SqlClient;
using FileHelpers;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using IxteZa;
using PrinoTec;
using RalvoBexEvents;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Utils;
using RalvoBex.MN.Sdk.Apis;
using RalvoBex.MN.Sdk.Models.Resources;
using static IxteZa.Reporting;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    ///     LookupOneStudentSectionAssociations
    /// </summary>
    /// <param name="stateId"></param>   
    /// <param name="clientV3"></param>
    /// <param name="dt_detail"></param>
    /// <param name="ds_data"></param>
    /// <param name="progressmsg"></param>
    /// <param name="progress2"></param>
    internal static void LookupOneStudentSectionAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        // Times the whole lookup, so each report row's ZENRETIX_RunDuration is cumulative since
        // entry, not per page.
        Stopwatch stopwatch = Stopwatch.StartNew();
        // Serves as the progress message, the ERROR_STU text, the summary wording and the name of
        // the table added to ds_data.
        string studentSection = "StudentSectionAssociations";
        progressmsg = "Looking for " + studentSection;
        int total_msec = 0;
        int total_retries = 0;
        // Collects the HttpStatusCodes header of every page, concatenated with no separator, for
        // the summary line.
        string total_statuses = "";
        // Get from MNDOE
        string page_msg = "";
        int statusCodeV3;
        // Gathers records from every page; the JSON table is built only after paging ends.
        List<RalvoBexStudentSectionAssociation> studentSectionAssociationsRecsList = new List<RalvoBexStudentSectionAssociation>();
        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSectionAssociationsApi myStudentSectionsMN = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSectionAssociationsApi(clientV3);
        
        Dictionary<string, string> headers3 = new Dictionary<string, string>();
        string elapsedMsec = "";
        string retriesInvoked = "";
        string httpstatusCodes = "";
        DataRow currow;
        int totalElements = 0;
        // Sent as the paging offset and raised by apiLimit after each request, whether or not the
        // request succeeded.
        int offset = 0;
        string errMsg = "";
        // Without a "Students" table the method returns without calling the API, writing no detail
        // row and no summary line.
        if (ds_data.Tables.Contains("Students"))
        {
            // A do-while sends at least one request. With apiLimit 100 and a Total-Count of 250,
            // offsets 0, 100 and 200 are requested, and the loop ends when offset reaches 300.
            do
            {
                currow = dt_detail.NewRow();
                // Reset before each request, so a page whose call throws before its headers are
                // read adds zero milliseconds and zero retries to the totals.
                elapsedMsec = "0"; retriesInvoked = "0"; httpstatusCodes = "";

                try
                {
                    // requestTotalCount decides whether the server is asked for a Total-Count
                    // header; stateId is passed in the SDK's filter slot, and every other filter
                    // is null.
                    var response = myStudentSectionsMN.GetStudentSectionAssociationsWithHttpInfo(offset, apiLimit, null, null, (bool?)requestTotalCount, null, null, (int?)null, null, null, null, stateId, null, null, null);
                    statusCodeV3 = response.StatusCode;
                    var outputHeaders = (Dictionary<string, string>)response.Headers;
                    // Records are added before totalElements is computed, so the fallback count
                    // below already includes this page.
                    studentSectionAssociationsRecsList.AddRange(response.Data);
                    // With no Total-Count header the count becomes list size plus page size plus
                    // one. Example: the first page returns 100 records, so 100 + 100 + 1 = 201,
                    // and offset 100 keeps the loop going. If a later page is empty, the estimate
                    // drops below the next offset and the loop stops.
                    totalElements = outputHeaders.TryGetValue("Total-Count", out page_msg)
                        ? int.Parse(page_msg)
                        : studentSectionAssociationsRecsList.Count + response.Data.Count + 1;
                    // When a request throws, these header values and totalElements keep their
                    // earlier values, so paging continues only while offset is below the last
                    // known count. A failure on the very first page leaves totalElements at 0 and
                    // ends the loop after one row.
                    outputHeaders.TryGetValue("ElapsedMilliseconds", out elapsedMsec);
                    outputHeaders.TryGetValue("RetriesInvoked", out retriesInvoked);
                    outputHeaders.TryGetValue("HttpStatusCodes", out httpstatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException mne)
                {
                    // The SDK's error code becomes ERROR_CODE so the report shows the HTTP status
                    // of a failed page.
                    statusCodeV3 = mne.ErrorCode;
                    errMsg = "HTTP Status Code: " + statusCodeV3 + " Message: " + mne.Message;
                }
                catch (Exception mne)
                {
                    // Any other exception is reported with status 0, because there is no HTTP
                    // response to take a code from.
                    statusCodeV3 = 0;
                    errMsg = "HTTP Status Code: " + statusCodeV3 + " Message: " + mne.Message;
                }
                // One detail row is written per page, for successes and failures alike, so the
                // number of rows matches the number of requests sent.
                currow["ERROR_STU"] = "Fetching " + studentSection;
                currow["ERROR"] = errMsg;
                currow["ERROR_CODE"] = statusCodeV3.ToString();
                currow["API_RunDuration"] = elapsedMsec;
                currow["RetriesInvoked"] = retriesInvoked;
                currow["HttpStatusCodes"] = httpstatusCodes;
                currow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

                // Summed per page for the summary line; the values come from headers, so they are
                // parsed here from strings.
                total_msec +=  int.Parse(elapsedMsec);
                total_retries += int.Parse(retriesInvoked);
                total_statuses += httpstatusCodes;

                // The calling method's name comes from reflection and is recorded with the row.
                AddCountableRowToRalvoBexReportWithDefaults(currow, RalvoBexResourceTypes.StudentSectionAssociations, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                // Offset advances by the page size, not by the number of records received, so a
                // short page still moves paging forward.
                offset += apiLimit;

            }
            while (offset < totalElements);
            // Create a Table for Data  
            if (studentSectionAssociationsRecsList.Count > 0)
            {
                // Built only when at least one record arrived, so an empty result adds no table to
                // ds_data.
                DataTable mydat = createRalvoBexLookupDT();
                var rownb = 0;
                foreach (var i in studentSectionAssociationsRecsList)
                {
                    rownb = rownb + 1;
                    DataRow myrow1 = mydat.NewRow();
                    myrow1 = mydat.NewRow();
                    // Count is a 1-based running position and Value is the record serialized with
                    // ToJson, giving one row per record.
                    myrow1["Count"] = rownb.ToString();
                    myrow1["Value"] = i.ToJson();
                    mydat.Rows.Add(myrow1);
                }

                // Named after the resource. Adding a second table with the same name to the same
                // DataSet throws, so this lookup runs once per ds_data.
                mydat.TableName = studentSection;
                ds_data.Tables.Add(mydat);
            }
            
            // Reports the total record count together with the summed API time, retries and status
            // codes, plus the elapsed time of the whole lookup.
            addSummaryLineToDetail(studentSectionAssociationsRecsList.Count.ToString() + " " + studentSection + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentSectionAssociations, "001", true, total_msec.ToString(), total_retries.ToString(), total_statuses, stopwatch.ElapsedMilliseconds.ToString());
        }
    }
/// <summary>
    ///     LookupOneStudentSpecialEducationProgramAssociations
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="clientV3"></param>
    /// <param name="dt_detail"></param>
    /// <param name="ds_data"></param>
    /// <param name="progressmsg"></param>
    /// <param name="progress2"></param>
    internal static void LookupOneStudentSpecialEducationProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        // Times the whole lookup, so ZENRETIX_RunDuration on each row is cumulative.
        Stopwatch stopwatch = Stopwatch.StartNew();
        // Used as the progress text, the row label and the name of the table added to ds_data for
        // this resource.
        string studentSpProgram = "StudentSpecialEducationProgramAssociations";
        progressmsg = "Looking for " + studentSpProgram;
        int total_msec = 0;
        int total_retries = 0;
        string total_statuses = "";
        // Get from MNDOE
        string page_msg = "";
        int statusCodeV3;
        // Holds special education program association records from every page, whatever the
        // variable's name suggests.
        List<RalvoBexStudentSpecialEducationProgramAssociation> studentSectionAssociationsRecsList = new List<RalvoBexStudentSpecialEducationProgramAssociation>();
        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSpecialEducationProgramAssociationsApi myStudentSectionsMN = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSpecialEducationProgramAssociationsApi(clientV3);
        
        Dictionary<string, string> headers3 = new Dictionary<string, string>();
        string elapsedMsec = "";
        string retriesInvoked = "";
        string httpstatusCodes = "";
        DataRow currow;
        int totalElements = 0;
        int offset = 0;
        string errMsg = "";
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                currow = dt_detail.NewRow();
                elapsedMsec = "0"; retriesInvoked = "0"; httpstatusCodes = "";

                try
                {
                    // Same paging as the section lookup. This SDK call takes thirteen arguments,
                    // and stateId sits in its own filter position.
                    var response = myStudentSectionsMN.GetStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, (bool?)requestTotalCount, null, (int?)null, null, null, null, stateId, null, null);
                    statusCodeV3 = response.StatusCode;
                    var outputHeaders = (Dictionary<string, string>)response.Headers;
                    studentSectionAssociationsRecsList.AddRange(response.Data);
                    // Falls back to list size plus page size plus one when Total-Count is absent,
                    // just as the section lookup does.
                    totalElements = outputHeaders.TryGetValue("Total-Count", out page_msg)
                        ? int.Parse(page_msg)
                        : studentSectionAssociationsRecsList.Count + response.Data.Count + 1;
                    outputHeaders.TryGetValue("ElapsedMilliseconds", out elapsedMsec);
                    outputHeaders.TryGetValue("RetriesInvoked", out retriesInvoked);
                    outputHeaders.TryGetValue("HttpStatusCodes", out httpstatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException mne)
                {
                    statusCodeV3 = mne.ErrorCode;
                    errMsg = "HTTP Status Code: " + statusCodeV3 + " Message: " + mne.Message;
                }
                catch (Exception mne)
                {
                    statusCodeV3 = 0;
                    errMsg = "HTTP Status Code: " + statusCodeV3 + " Message: " + mne.Message;
                }
                currow["ERROR_STU"] = "Fetching " + studentSpProgram;
                currow["ERROR"] = errMsg;
                currow["ERROR_CODE"] = statusCodeV3.ToString();
                currow["API_RunDuration"] = elapsedMsec;
                currow["RetriesInvoked"] = retriesInvoked;
                currow["HttpStatusCodes"] = httpstatusCodes;
                currow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

                total_msec +=  int.Parse(elapsedMsec);
                total_retries += int.Parse(retriesInvoked);
                total_statuses += httpstatusCodes;

                // Counted under the special education resource type so its rows are tallied apart
                // from the other lookups.
                AddCountableRowToRalvoBexReportWithDefaults(currow, RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                offset += apiLimit;

            }
            while (offset < totalElements);
            // Create a Table for Data  
            if (studentSectionAssociationsRecsList.Count > 0)
            {
                // Built only when records arrived; each record becomes one row holding its JSON
                // and its 1-based position.
                DataTable mydat = createRalvoBexLookupDT();
                var rownb = 0;
                foreach (var i in studentSectionAssociationsRecsList)
                {
                    rownb = rownb + 1;
                    DataRow myrow1 = mydat.NewRow();
                    myrow1 = mydat.NewRow();
                    myrow1["Count"] = rownb.ToString();
                    myrow1["Value"] = i.ToJson();
                    mydat.Rows.Add(myrow1);
                }

                mydat.TableName = studentSpProgram;
                // The table is named after the resource, so calling this method again on the same
                // DataSet throws on the duplicate name.
                ds_data.Tables.Add(mydat);
            }

            // Record count, summed header metrics and total elapsed time go into one summary row.
            addSummaryLineToDetail(studentSectionAssociationsRecsList.Count.ToString() + " " + studentSpProgram + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "001", true, total_msec.ToString(), total_retries.ToString(), total_statuses, stopwatch.ElapsedMilliseconds.ToString());
        }
    }
    /// <summary>
    ///     LookupOneStudentTitleIPartAProgramAssociations
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="clientV3"></param>
    /// <param name="dt_detail"></param>
    /// <param name="ds_data"></param>
    /// <param name="progressmsg"></param>
    /// <param name="progress2"></param>
    internal static void LookupOneStudentTitleIPartAProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        // Starts at entry, so the ZENRETIX_RunDuration on each page row is cumulative rather than
        // per request.
        Stopwatch stopwatch = Stopwatch.StartNew();
        string studentTitleIprog = "StudentTitleIPartAProgramAssociations";
        progressmsg = "Looking for " + studentTitleIprog;
        int total_msec = 0;
        int total_retries = 0;
        string total_statuses = "";
        // Get from MNDOE
        string page_msg = "";
        int statusCodeV3;
        // Holds Title I Part A program association records from every page, despite its name.
        List<RalvoBexStudentTitleIPartAProgramAssociation> studentSectionAssociationsRecsList = new List<RalvoBexStudentTitleIPartAProgramAssociation>();
        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentTitleIPartAProgramAssociationsApi myStudentSectionsMN = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentTitleIPartAProgramAssociationsApi(clientV3);
        
        Dictionary<string, string> headers3 = new Dictionary<string, string>();
        string elapsedMsec = "";
        string retriesInvoked = "";
        string httpstatusCodes = "";
        DataRow currow;
        int totalElements = 0;
        int offset = 0;
        string errMsg = "";
        // Does nothing unless the "Students" table is already in ds_data.
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                currow = dt_detail.NewRow();
                elapsedMsec = "0"; retriesInvoked = "0"; httpstatusCodes = "";

                try
                {
                    // requestTotalCount decides whether the server sends Total-Count; stateId is
                    // passed as a filter and the other filters are null.
                    var response = myStudentSectionsMN.GetStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, (bool?)requestTotalCount, null, (int?)null, null, null, null, stateId, null, null);
                    statusCodeV3 = response.StatusCode;
                    var outputHeaders = (Dictionary<string, string>)response.Headers;
                    studentSectionAssociationsRecsList.AddRange(response.Data);
                    totalElements = outputHeaders.TryGetValue("Total-Count", out page_msg)
                        ? int.Parse(page_msg)
                        : studentSectionAssociationsRecsList.Count + response.Data.Count + 1;
                    outputHeaders.TryGetValue("ElapsedMilliseconds", out elapsedMsec);
                    outputHeaders.TryGetValue("RetriesInvoked", out retriesInvoked);
                    outputHeaders.TryGetValue("HttpStatusCodes", out httpstatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException mne)
                {
                    statusCodeV3 = mne.ErrorCode;
                    errMsg = "HTTP Status Code: " + statusCodeV3 + " Message: " + mne.Message;
                }
                catch (Exception mne)
                {
                    statusCodeV3 = 0;
                    errMsg = "HTTP Status Code: " + statusCodeV3 + " Message: " + mne.Message;
                }
                currow["ERROR_STU"] = "Fetching " + studentTitleIprog;
                currow["ERROR"] = errMsg;
                currow["ERROR_CODE"] = statusCodeV3.ToString();
                currow["API_RunDuration"] = elapsedMsec;
                currow["RetriesInvoked"] = retriesInvoked;
                currow["HttpStatusCodes"] = httpstatusCodes;
                currow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

                total_msec +=  int.Parse(elapsedMsec);
                total_retries += int.Parse(retriesInvoked);
                total_statuses += httpstatusCodes;

                // Filed under the Title I Part A resource type, one row per page requested.
                AddCountableRowToRalvoBexReportWithDefaults(currow, RalvoBexResourceTypes.StudentTitleIPartAProgramAssociations, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name);
                offset += apiLimit;

            }
            while (offset < totalElements);
            // Create a Table for Data  
            if (studentSectionAssociationsRecsList.Count > 0)
            {
                DataTable mydat = createRalvoBexLookupDT();
                var rownb = 0;
                foreach (var i in studentSectionAssociationsRecsList)
                {
                    rownb = rownb + 1;
                    DataRow myrow1 = mydat.NewRow();
                    myrow1 = mydat.NewRow();
                    myrow1["Count"] = rownb.ToString();
                    myrow1["Value"] = i.ToJson();
                    mydat.Rows.Add(myrow1);
                }

                // The table takes the resource name, so a second run into the same DataSet throws.
                mydat.TableName = studentTitleIprog;
                ds_data.Tables.Add(mydat);
            }
            
            // Written only when the "Students" table exists, after all pages and the JSON table
            // are done.
            addSummaryLineToDetail(studentSectionAssociationsRecsList.Count.ToString() + " " + studentTitleIprog + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentTitleIPartAProgramAssociations, "001", true, total_msec.ToString(), total_retries.ToString(), total_statuses, stopwatch.ElapsedMilliseconds.ToString());
        }
    }
    /// <summary>
    ///     SyncAll - first MN sync, replaced by SyncAllStudents
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="current_school_yearXXYY"></param>
    /// <param name="dt_detail"></param>
    /// <param name="dt_summary"></param>
    [Obsolete("First MN Syncall, Replaced by SyncAllStudents", true)]
    internal static void SyncAll(MySql.Data.MySqlClient.MySqlConnection myConnection, string current_school_yearXXYY, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_summary)
    {
    }
    
    /// <summary>
    ///     DeleteAllStudentSchoolAttendanceEvents_ForAStudent
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="student_name"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <returns></returns>
    [Obsolete("Not Used in MN Yet", true)]
    private static System.Collections.Generic.List<object> DeleteAllStudentSchoolAttendanceEvents_ForAStudent(string stateId, string student_name, Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // Returns an empty list. The Obsolete attribute's error flag makes any call to this method
        // a compile error.
        var outList = new List<object>();

        return outList;
    }
    
    /// <summary>
    ///     DeleteOneDisciplineIncidentByReferenceId - Keep for Code Alignment
    /// </summary>
    /// <param name="resource_id"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="student_name"></param>
    /// <param name="incidentIdentifier"></param>
    /// <returns></returns>
    [Obsolete("Not Used in MN Yet. Keep for Code Alignment.", false)]
    private static bool DeleteOneDisciplineIncidentByReferenceId(string resource_id, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string student_name = null, string incidentIdentifier = null)
    {
        // Times the single delete request, and the result goes into ZENRETIX_RunDuration.
        Stopwatch stopwatch = Stopwatch.StartNew();

        RalvoBex.MN.Sdk.Apis.Resources.DisciplineIncidentsApi myApi = new RalvoBex.MN.Sdk.Apis.Resources.DisciplineIncidentsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        
        var headers = new Dictionary<string, string>();
        string elapsedMsec = "";
        string retriesInvoked = "";
        string httpstatusCodes = "";
        try
        {
            // string.Empty is passed as the second argument. Only ApiException is caught below, so
            // other exceptions propagate to the caller with no detail row written.
            var response = myApi.DeleteDisciplineIncidentByIdWithHttpInfo(resource_id, string.Empty);
            statusCode = response.StatusCode;
            var outputHeaders = (Dictionary<string, string>)response.Headers;
            
            // The null-conditional operator skips header reads when the response has no header
            // dictionary, leaving the values as empty strings.
            outputHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMsec);
            outputHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            outputHeaders?.TryGetValue("HttpStatusCodes", out httpstatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException mne)
        {
            statusCode = mne.ErrorCode;
            error_message = mne.Message;
        }
        DataRow currow = dt_detail.NewRow();
        // Optional student name and incident number are appended only when non-empty, and the
        // reference id always ends the label.
        currow["ERROR_STU"] = "DeleteOneDisciplineIncidentByReferenceId:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (string.IsNullOrEmpty(incidentIdentifier) ? "" : " Incident#: " + incidentIdentifier )  + " Ref ID: " + resource_id ;
        // Holds the status code followed by the SDK message, which stays empty on success.
        currow["ERROR"] = statusCode.ToString() + " " + error_message;
        currow["ERROR_CODE"] = statusCode.ToString();
        currow["API_RunDuration"] = elapsedMsec;
        currow["RetriesInvoked"] = retriesInvoked ;
        currow["HttpStatusCodes"] = httpstatusCodes ;
        currow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        // Restarted after the elapsed time is captured; no later line reads it.
        stopwatch.Restart();

        // Recorded as a Delete against the discipline incident resource, one row per call.
        AddCountableRowToRalvoBexReportWithDefaults(currow, RalvoBexResourceTypes.DisciplineIncidents, "Delete", ref dt_detail, MethodBase.GetCurrentMethod().Name);

        // Returns true unless RalvoBexEvents.IsHttpError classes the status code, as a string, as
        // an error.
        return ! PrinoTec.RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    
    /// <summary>
    ///     Query Calendars
    /// </summary>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="calendarCode"></param>
    /// <param name="schoolId"></param>
    /// <param name="calendarTypeDescriptor"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private static List<RalvoBexCalendar> QueryCalendars(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string calendarCode = null, System.Nullable<int> schoolId = null, string calendarTypeDescriptor = null, string id = null)
    {
        // Elapsed time since entry is written on every page row and on the summary, so page rows
        // show cumulative time.
        Stopwatch stopwatch = Stopwatch.StartNew();

        RalvoBex.MN.Sdk.Apis.Mnprofile.CalendarsApi myApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.CalendarsApi(clientConfigV7);
        // Starts at -1 so a row whose request throws before any response records -1 as its
        // ERROR_CODE.
        int statusCode = -1;
        int offset = 0;
        string totalElements = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>();
        List<RalvoBexCalendar> getList = new List<RalvoBexCalendar>();
        string elapsedMsec = "";
        string retriesInvoked = "";
        string httpstatusCodes = "";
        int totalMsec = 0;
        int totalRetries = 0;
        // Unlike the Lookup methods, each exception ends paging, and records gathered before the
        // failure are still returned.
        do
        {
            DataRow currow = dt_detail.NewRow();
            try
            {
                // Optional filters go straight to the SDK, and null leaves a filter unset.
                var response = myApi.GetCalendarsWithHttpInfo(offset, apiLimit, null, null, (bool?) requestTotalCount, calendarCode, schoolId, null, calendarTypeDescriptor, id, null);
                statusCode = response.StatusCode;
                var outputHeaders = (Dictionary<string, string>)response.Headers;

                // Missing Total-Count yields list size plus page size plus one, computed before
                // this page is added. Example: 0 + 25 + 1 = 26 after a first page of 25 records.
                totalCount = outputHeaders.TryGetValue("Total-Count", out totalElements)
                    ? int.Parse(totalElements)
                    : getList.Count + response.Data.Count + 1;
                outputHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMsec);
                outputHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                outputHeaders?.TryGetValue("HttpStatusCodes", out httpstatusCodes);
                // Parsed from header strings; a value that fails to parse raises an exception that
                // the catch turns into the end of paging.
                totalMsec += int.Parse(elapsedMsec);
                totalRetries += int.Parse(retriesInvoked);

                // Records are added only after the count and metrics are read, so the fallback
                // estimate above sees the earlier list size.
                getList.AddRange(response.Data);

                // Offset follows the number of records actually received rather than apiLimit. A
                // server that returns fewer than apiLimit still gets requested again at the right
                // position.
                offset = getList.Count;
                // An empty page while offset is still below totalCount means more records were
                // promised than sent. Throwing here ends the loop, for example when Total-Count
                // reports int.MaxValue.
                if (offset < totalCount && response.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted."); 
                    //Recovery, sometimes TotalCount returns int.MaxValue from 
                    //the server but has no more data.  If server did not send us any data when offset is not met, stop.
                }

            }
            catch (Exception mne)
            {
                // The ERROR column is filled only on failure; successful pages leave it as the
                // report helper sets it.
                currow["ERROR"] = mne.Message; ;
                // Setting offset equal to totalCount makes the loop condition false, so paging
                // stops and the method moves on to its summary.
                offset = totalCount;  //To allow continuing to next resouurce
            }
            finally
            {
                // Runs on success and failure, so every row carries the status code of its latest
                // attempt.
                currow["ERROR_CODE"] = statusCode.ToString();
            }


            // The label lists only the filters that were supplied, so rows from different queries
            // can be told apart in the report.
            currow["ERROR_STU"] = "QueryCalendars:" + (string.IsNullOrEmpty(calendarCode) ? "" : " for calendarCode: " + calendarCode) + (string.IsNullOrEmpty(calendarTypeDescriptor) ? "" : " for calendarTypeDescriptor: " + calendarTypeDescriptor) + (string.IsNullOrEmpty(id) ? "" : " for id: " + id) + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString() );
            currow["API_RunDuration"] = elapsedMsec;
            currow["RetriesInvoked"] = retriesInvoked;
            currow["HttpStatusCodes"] = httpstatusCodes;
            currow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            AddCountableRowToRalvoBexReportWithDefaults(currow, RalvoBexResourceTypes.Calendars, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name);
        } while (offset < totalCount);
        // The summary reports the record count, summed milliseconds and retries, and total elapsed
        // time, with an empty status string.
        addSummaryLineToDetail("Query of Calendar results count:" + getList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.Calendars, "004", false, totalMsec.ToString(), totalRetries.ToString(), "",
        stopwatch.ElapsedMilliseconds.ToString());

        // May be empty or partial when the first or a later request fails; the failure shows only
        // in dt_detail.
        return getList;

    }
    /// <summary>
    ///     Query ClassPeriods
    /// </summary>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="classPeriodName"></param>
    /// <param name="schoolId"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private static List<RalvoBexClassPeriod> QueryClassPeriods(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string classPeriodName = null, System.Nullable<int> schoolId = null, string id = null)
    {
        // Cumulative timer for every page row and the final summary of this query.
        Stopwatch stopwatch = Stopwatch.StartNew();

        RalvoBex.MN.Sdk.Apis.Mnprofile.ClassPeriodsApi myApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.ClassPeriodsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalElements = "";
        int totalCount = 0;
        var headers = new Dictionary<string, string>();
        List<RalvoBexClassPeriod> getList = new List<RalvoBexClassPeriod>();
        string elapsedMsec = "";
        string retriesInvoked = "";
        string httpstatusCodes = "";
        int totalMsec = 0;
        int totalRetries = 0;
        do
        {
            DataRow currow = dt_detail.NewRow();
            try
            {
                // Class period name, school id and id filters are optional, and null leaves them
                // unset.
                var response = myApi.GetClassPeriodsWithHttpInfo(offset, apiLimit, null, null, (bool?) requestTotalCount, classPeriodName, schoolId, id, null);
                statusCode = response.StatusCode;
                var outputHeaders = (Dictionary<string, string>)response.Headers;

                // Same fallback as the calendar query: without Total-Count, paging continues while
                // each page keeps returning records.
                totalCount = outputHeaders.TryGetValue("Total-Count", out totalElements)
                    ? int.Parse(totalElements)
                    : getList.Count + response.Data.Count + 1;
                outputHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMsec);
                outputHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                outputHeaders?.TryGetValue("HttpStatusCodes", out httpstatusCodes);
                totalMsec += int.Parse(elapsedMsec);
                totalRetries += int.Parse(retriesInvoked);

                getList.AddRange(response.Data);

                // Offset tracks records received, and an empty page short of the total throws to
                // stop paging.
                offset = getList.Count;
                if (offset < totalCount && response.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted."); 
                    //Recovery, sometimes TotalCount returns int.MaxValue from 
                    //the server but has no more data.  If server did not send us any data when offset is not met, stop.
                }

            }
            catch (Exception mne)
            {
                currow["ERROR"] = mne.Message; ;
                // Forcing offset to totalCount ends the loop after any exception, keeping the
                // records gathered so far.
                offset = totalCount;  //To allow continuing to next resouurce
            }
            finally
            {
                currow["ERROR_CODE"] = statusCode.ToString();
            }


            // The label names only the supplied filters so each query's rows can be identified.
            currow["ERROR_STU"] = "QueryClassPeriods:" + (string.IsNullOrEmpty(classPeriodName) ? "" : " for classPeriodName: " + classPeriodName) + (string.IsNullOrEmpty(id) ? "" : " for id: " + id) + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString() );
            currow["API_RunDuration"] = elapsedMsec;
            currow["RetriesInvoked"] = retriesInvoked;
            currow["HttpStatusCodes"] = httpstatusCodes;
            currow["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            AddCountableRowToRalvoBexReportWithDefaults(currow, RalvoBexResourceTypes.ClassPeriods, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name);
        } while (offset < totalCount);
        // One summary row gives the class period count, summed API time and retries, and total
        // elapsed time.
        addSummaryLineToDetail("Query of Class Period results count:" + getList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.ClassPeriods, "004", false, totalMsec.ToString(), totalRetries.ToString(), "",
        stopwatch.ElapsedMilliseconds.ToString());

        return getList;

    }
}
