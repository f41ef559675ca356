/*
 * Removes single records from a remote resource API, one method per resource kind, and logs each
 * attempt as a row in a shared report table passed by reference. The delete methods build a typed
 * API client from the supplied Configuration and make one delete-by-id call. They keep either the
 * response status code or the ApiException error code and message, and read three timing and retry
 * headers when present. They then fill a new dt_detail row with identifying text, status and
 * durations, and pass it to Reporting.AddCountableRowToRalvoBexReportWithDefaults. Most of them
 * return the negation of PrinoTec.RalvoBexEvents.IsHttpError for that code. The cohort helper
 * first queries by identifier and then deletes each match.
 */
using IxteZa;
using Microsoft.CSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using ZENRETIXMessages;
using System.Diagnostics;
using System.Xml.Serialization;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using NRalvoBexModels = MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.ComplexTypes;
using MelbeLix.Sdk.Models.Abstractions;
using Association = MelbeLix.Sdk.Models.Abstractions.Association;
using static IxteZa.Reporting;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BririVio;
using System.Diagnostics.Contracts;
using ZENRETIX;


public partial class ralvobex_ne : ralvobex_zenretix
{



    /// <summary>
    /// Deletes one calendar date by its reference id and logs one report row. calendarCode and date
    /// are never sent to the API; they only add text to the ERROR column. For example, status 404
    /// with message m, code C1 and no date gives "DeleteOneCalendarDate Status: 404 m Calendar
    /// Code: C1 ".
    /// </summary>
    public static bool DeleteOneCalendarDateByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string calendarCode = "", DateTime? date = null)
    {
        // The stopwatch starts before the API object is created, so ZENRETIX_RunDuration includes
        // client setup as well as the request. API_RunDuration comes from the server side through
        // the response headers.
        var myStopWatch = Stopwatch.StartNew();
        // A new client is built from clientConfigV7 on every call, and nothing is cached between
        // calls, so each deletion uses whatever settings the configuration holds at that moment.
        MelbeLix.Sdk.Api.Resources.CalendarDatesApi api = new MelbeLix.Sdk.Api.Resources.CalendarDatesApi(clientConfigV7);
        // Starts at 0, but either the response or the ApiException handler overwrites it before it
        // is written to the row or used for the return value.
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        // These three start as empty strings so that, when the response headers cannot be read as
        // a dictionary, the report columns get empty text.
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            // Only ApiException is caught below. Any other exception raised here ends the method
            // before a report row is built, so that attempt leaves no row in dt_detail.
            var response = api.DeleteCalendarDateByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            // The as cast yields null when Headers is not a Dictionary<string, string>. The ?.
            // calls below are then skipped, and the empty defaults stay in place.
            var ret_headers = response.Headers as Dictionary<string, string>;
            // ReSharper disable once PossibleNullReferenceException
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            // On failure the SDK error code and message take the place of a status, so both the
            // report row and the return value reflect the failed call.
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }

        // NewRow builds a detached row with dt_detail's columns. Every column name assigned below
        // must already exist in that table, or the DataRow indexer throws.
        var dr = dt_detail.NewRow();
        dr["ERROR_STU"] = $"Calendar Date reference id: {resource_id} ";
        dr["ERROR"] = $"DeleteOneCalendarDate Status: {returnValue} {functionStatus} ";
        // With the default empty calendarCode, nothing is appended, and the date text follows the
        // status and message directly.
        dr["ERROR"] += !string.IsNullOrEmpty(calendarCode) ? $"Calendar Code: {calendarCode} " : string.Empty;
        // A null date interpolates as empty text. Otherwise the DateTime's default string form for
        // the current culture is appended.
        dr["ERROR"] += $"{date}";
        dr["ERROR_CODE"] = returnValue;
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        // The elapsed time is read at this point, so it covers client setup, the request and row
        // building, but not the Reporting call that follows.
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.CalendarDate,
            "delete", ref dt_detail);

        // The numeric code is turned into text before it is tested. For example, an exception
        // carrying 404 is passed as "404", and the method returns the opposite of what IsHttpError
        // reports.
        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Deletes one class period by reference id using the same request, header capture and
    /// report-row sequence as the calendar date method. The row label holds only the reference id.
    /// </summary>
    public static bool DeleteOneClassPeriodByReferenceId(string resource_id, MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.ClassPeriodsApi api = new MelbeLix.Sdk.Api.Resources.ClassPeriodsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            // As in the other methods, any exception other than ApiException from this call skips
            // the row below and propagates to the caller.
            var response = api.DeleteClassPeriodByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        // ERROR_CODE is stored here as the string form of the code, and the status text is
        // prefixed with DeleteClassPeriod to identify the operation in the report.
        var dr = dt_detail.NewRow();
        dr["ERROR_STU"] = $"Class Period reference id: {resource_id}";
        dr["ERROR"] = $"DeleteClassPeriod Status: {returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.ClassPeriod, "Delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());

    }
    /// <summary>
    /// Finds cohorts matching cohortIdentifier through QueryCohorts, which receives the same
    /// dt_detail table, then deletes each match by its Id. The query finishes before any delete
    /// starts. When the query returns no items, nothing is deleted and an empty list is returned.
    /// </summary>
    public static List<RalvoBexCohort> DeleteOneCohort_ForACohortID(string cohortIdentifier, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var tempItems = QueryCohorts(clientConfigV7, ref dt_detail, cohortIdentifier);
        foreach (var item in tempItems)
        {
            // The boolean from each delete is discarded. The returned list is therefore the full
            // query result whether or not each deletion succeeded, and the per-item outcome is
            // visible only in the report rows.
            DeleteOneCohortByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }

        return tempItems;
    }

    /// <summary>
    /// Deletes one cohort by reference id. Unlike most methods here, the SDK delete call takes only
    /// the id.
    /// </summary>
    public static bool DeleteOneCohortByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.CohortsApi api = new MelbeLix.Sdk.Api.Resources.CohortsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteCohortByIdWithHttpInfo(resource_id);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        dr["ERROR_STU"] = $"Cohort: ";//Needs to contain something, for weird rendering reasons
        // Only the code and message are recorded here, without a prefix. For example, a 409 with
        // message m gives "409 m".
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Cohort, "Delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());

    }

    /// <summary>
    /// Deletes one course offering by reference id. The optional local_course_code only enriches
    /// the row label and is not sent to the API.
    /// </summary>
    public static bool DeleteOneCourseOfferingByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.CourseOfferingsApi api = new MelbeLix.Sdk.Api.Resources.CourseOfferingsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteCourseOfferingByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        // The course code part appears only when the code is non-empty. With id abc and code C1
        // the label is "Course Offering reference id: abc  Local Course Code: C1", and with no
        // code it ends right after the id.
        dr["ERROR_STU"] = $"Course Offering reference id: {resource_id}{(!string.IsNullOrEmpty(local_course_code) ? $"  Local Course Code: {local_course_code}" : "")}";
        dr["ERROR"] = $"DeleteCourseOffering Status: {returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.CourseOffering, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());

    }

    /// <summary>
    /// Deletes one course transcript by reference id. local_course_code and student_name are used
    /// only to make the report label easier to read.
    /// </summary>
    public static bool DeleteOneCourseTranscriptByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null, string student_name = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.CourseTranscriptsApi api = new MelbeLix.Sdk.Api.Resources.CourseTranscriptsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteCourseTranscriptByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        // A null course code is turned into empty text before the label is built, so the
        // conditional below drops the course part for both null and empty input.
        local_course_code ??= "";
        var dr = dt_detail.NewRow();
        // The course and student parts are added independently. Given only student S, the label is
        // "DeleteOneCourseTranscriptByReferenceId reference id: x Student: S".
        dr["ERROR_STU"] = $"DeleteOneCourseTranscriptByReferenceId reference id: {resource_id}{(!string.IsNullOrEmpty(local_course_code) ? $" Local Course Code: {local_course_code}" : "")}{(!string.IsNullOrEmpty(student_name) ? $" Student: {student_name}" : "")}";
        dr["ERROR"] = $"DeleteOneCourseTranscriptByReferenceId Status: {returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.CourseTranscript, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Deletes one emergency exclusion by reference id. The optional student name and incident id
    /// only extend the report label.
    /// </summary>
    public static bool DeleteOneDisciplineEmergencyExclusionByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.EmergencyExclusionsApi api = new MelbeLix.Sdk.Api.Resources.EmergencyExclusionsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteEmergencyExclusionByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        // Each optional part is dropped when null or empty. With student S and incident 7 the
        // label is "Emergency Exclusion reference id: x Student: S Incident id: 7".
        dr["ERROR_STU"] = $"Emergency Exclusion reference id: {resource_id}{(string.IsNullOrEmpty(student_name) ? "" : $" Student: {student_name}")}{(string.IsNullOrEmpty(incident_id) ? "" : $" Incident id: {incident_id}")}";
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.EmergencyExclusion, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Deletes one discipline action by reference id, following the same label rules as the
    /// emergency exclusion method and logged under the DisciplineActions resource type.
    /// </summary>
    public static bool DeleteOneDisciplineActionByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.DisciplineActionsApi api = new MelbeLix.Sdk.Api.Resources.DisciplineActionsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteDisciplineActionByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        // The student and incident parts are appended only when present, so with neither supplied
        // the label is just the prefix and the reference id.
        dr["ERROR_STU"] = $"Discipline Action reference id: {resource_id}{(string.IsNullOrEmpty(student_name) ? "" : $" Student: {student_name}")}{(string.IsNullOrEmpty(incident_id) ? "" : $" Incident id: {incident_id}")}";
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.DisciplineActions, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Takes the whole incident model rather than an id, deletes it by item.Id, and returns
    /// nothing. The caller learns the outcome only from the report row. A null item throws
    /// NullReferenceException inside the try, and the ApiException handler does not catch it.
    /// </summary>
    public static void DeleteOneDisciplineIncident(NRalvoBexModels.Resources.RalvoBexDisciplineIncident item, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.DisciplineIncidentsApi api = new MelbeLix.Sdk.Api.Resources.DisciplineIncidentsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteDisciplineIncidentByIdWithHttpInfo((item.Id), string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        // With student S and incident 7 the label reads "DisciplineIncident  for student: S
        // Incident#: 7 Ref ID: x". The fixed space after DisciplineIncident stays even when both
        // optional parts are empty.
        dr["ERROR_STU"] = $"DisciplineIncident {(string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")}{(string.IsNullOrEmpty(incident_id) ? "" : $" Incident#: {incident_id}")} Ref ID: {item.Id}";
        dr["ERROR"] = $"DisciplineIncident status: {returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        // This is the only method here that stores the serialized model. The report therefore
        // keeps the full content of the incident that was targeted for deletion, whatever the
        // outcome.
        dr["JSON_SENT"] = item.ToJson();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.DisciplineIncident, "Delete", ref dt_detail);
    }

    /// <summary>
    /// Deletes one grade by reference id. The optional local_course_code is appended to the label
    /// only when non-empty.
    /// </summary>
    public static bool DeleteOneGradeByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.GradesApi api = new MelbeLix.Sdk.Api.Resources.GradesApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteGradeByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        // The label text names a student grade, while the row is logged under the Grades resource
        // type passed to Reporting.
        dr["ERROR_STU"] = $"DeleteOneStudentGrade reference id: {resource_id}{(!string.IsNullOrEmpty(local_course_code) ? $"  Local Course Code: {local_course_code}" : "")}";
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Grades, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Deletes one IDEA event by reference id and logs a row whose label carries only that id.
    /// </summary>
    public static bool DeleteOneIDEAEventByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.IdeaEventsApi api = new MelbeLix.Sdk.Api.Resources.IdeaEventsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteIdeaEventByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        dr["ERROR_STU"] = $"DeleteOneStudentIDEAEvent reference id: {resource_id}";
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.IdeaEvents, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Because the Obsolete attribute's error flag is true, any call to this method is a compile
    /// error. The body makes no API call, writes no report row and simply returns true.
    /// </summary>
    [Obsolete("Never Used? Order of Operations + Association enabeling Modifications prevents us from deleting created records", true)]
    public static bool DeleteOneParentByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return true;
    }

    /// <summary>
    /// Deletes one program record by reference id and logs it under the Programs resource type. The
    /// label and status format match the grade and IDEA event methods.
    /// </summary>
    public static bool DeleteOneProgram_ModalityOfLearning_ByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.ProgramsApi api = new MelbeLix.Sdk.Api.Resources.ProgramsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            var response = api.DeleteProgramByIdWithHttpInfo(resource_id, string.Empty);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }
        var dr = dt_detail.NewRow();
        dr["ERROR_STU"] = $"Deleted Program reference id: {resource_id}";
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Programs, "DELETE", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }

    /// <summary>
    /// Deletes one restraint event by reference id. As with the cohort method, the SDK call takes
    /// only the id. student_name only enriches the report label.
    /// </summary>
    public static bool DeleteOneRestraintEventByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string student_name = null)
    {
        var myStopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.Api.Resources.RestraintEventsApi api = new MelbeLix.Sdk.Api.Resources.RestraintEventsApi(clientConfigV7);
        int returnValue = 0;
        string functionStatus = "";
        Dictionary<string, string> dictionary_return_headers = new Dictionary<string, string>();
        string apiWaitSph = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";
        try
        {
            // Headers are read from this response exactly as in the other methods, and a response
            // without readable headers leaves the three timing columns at their defaults.
            var response = api.DeleteRestraintEventByIdWithHttpInfo(resource_id);
            returnValue = response.StatusCode;
            var ret_headers = response.Headers as Dictionary<string, string>;
            // ReSharper disable once PossibleNullReferenceException
            ret_headers?.TryGetValue("ElapsedMilliseconds", out apiWaitSph);
            ret_headers?.TryGetValue("RetriesInvoked", out apiRetries);
            ret_headers?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
        }
        catch (ApiException apie)
        {
            returnValue = apie.ErrorCode;
            functionStatus = apie.Message;
        }

        var dr = dt_detail.NewRow();
        // student_name is interpolated without a check. A null or empty name leaves the label as
        // "DeleteOneStuRestraintEvent:   Ref ID: x" with the spacing still present.
        dr["ERROR_STU"] = $"DeleteOneStuRestraintEvent: {student_name}  Ref ID: {resource_id}";
        dr["ERROR"] = $"{returnValue} {functionStatus}";
        dr["ERROR_CODE"] = returnValue.ToString();
        dr["API_RunDuration"] = apiWaitSph;
        dr["RetriesInvoked"] = apiRetries;
        dr["HttpStatusCodes"] = apiHttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = myStopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.RestraintEvents, "delete", ref dt_detail);

        // As in the other boolean methods, the status code is converted to text and passed to
        // IsHttpError, and the method returns the opposite of that result.
        return !PrinoTec.RalvoBexEvents.IsHttpError(returnValue.ToString());
    }


}
