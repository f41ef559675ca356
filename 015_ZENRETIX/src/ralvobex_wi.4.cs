/*
 * Deletes single resources from a remote API through DormeRel SDK clients built from a passed
 * client configuration, one method per resource type, and records each outcome as a row in the
 * caller's detail DataTable. Most delete methods follow the same path: start a Stopwatch, call the
 * SDK's Delete...ByIdWithHttpInfo, take the status code and three timing and retry headers from
 * the response, or the status and message from an ApiException, then fill a new row and hand it to
 * IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults with a resource type, an action
 * word and the method name. The bool methods then report success as the negation of
 * RalvoBexEvents.IsHttpError on the status code. DeleteAllStudentSectionAssociations_forACourse is
 * the one batch path: it queries the associations for a course and then deletes each in turn.
 * Several members are marked Obsolete with the error flag set, so any call to them fails to
 * compile.
 */
using System;
using System.Collections.Generic;                                       // Dictionary<>
using System.Configuration;
using System.Data;
using System.Diagnostics;
using ZENRETIXSharedConfig;
using System.Linq;                                                      // SequenceEqual()
using System.Runtime.CompilerServices;

using HelperFunctions;
using PrinoTec;

using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System.Reflection;                // System.Reflection.MethodInfo
using Builder;
using DormeRel.Sdk.Api.Resources;        // DormeRel.Sdk.Api.Resources.bell_schedulesApi;
using DormeRel.Sdk.Models.Resources;          // DormeRel.Sdk.Models.API.Resources.Bell_scheduleModel;
using DormeRel.Sdk.Client;                    // DormeRel.Sdk.Client.ApiException;

using IxteZa;

using BririVio;

using System.Diagnostics.Eventing.Reader;

public partial class ralvobex_wi : ralvobex_zenretix
{    
    /// <summary>
    /// Looks up the student section associations that match course_number as the local course code
    /// within schoolId, with every other filter null, then deletes each one by its Id. The list
    /// returned is the queried list, not a list of successful deletes: the bool from each delete
    /// call is dropped, so this method gives no per-item success signal of its own. dt_detail is
    /// passed by ref to the query and to every delete, so whatever rows they add end up in the
    /// caller's table.
    /// </summary>
    public static List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations_forACourse(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, int schoolId, string course_number)
    {
        // The same configuration object under a second name; the query and every delete below use
        // it.
        DormeRel.Sdk.Client.Configuration v7config_wi = clientConfigV7;
        List<RalvoBexStudentSectionAssociation> ssas =
        QueryStudentSectionAssociations(v7config_wi, ref dt_detail,
        null,                                   // first_name
        course_number,                          // local_course_code  
        schoolId,                               // schoolId
        null,                                   // studentUSI
        null,                                   // staffUSI
        null,                                   // sectionIdentifier
        null);                                  // full_list

        // Deletes run one at a time in the order the query returned them; an empty result means no
        // delete calls are made and an empty list comes back.
        foreach(RalvoBexStudentSectionAssociation associatoin in ssas)
        {
            DeleteOneStudentSectionAssociationByReferenceId(associatoin.Id, v7config_wi, ref dt_detail, null, course_number); 
        }

        return ssas;
    }
    public static bool DeleteOneCourseTranscriptByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string local_course_code = null, string student_name = null)
    {
        // Started before the API client is built, so ZENRETIX_RunDuration covers the call, any
        // retries and the row building. API_RunDuration holds only what the server reports.
        Stopwatch sw= Stopwatch.StartNew();

        // A new API client is built from the passed configuration on every call; nothing is kept
        // between deletes.
        CourseTranscriptsApi api = new CourseTranscriptsApi(clientConfigV7);
        // These are the row's defaults: if the SDK throws an ApiException, the three header
        // strings stay empty and only the status and message are set.
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            // Only ApiException is caught below; any other exception leaves this method before a
            // row is built, so the report gets no entry for this id.
            var apiResponse = api.DeleteCourseTranscriptByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            // The as cast yields null when Headers is not a Dictionary<string, string>, and the ?.
            // then skips all three lookups, leaving those columns empty. When the dictionary lacks
            // a key, TryGetValue sets the out string to null, replacing the empty string.
            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            // On an API error the status comes from the exception's ErrorCode, and its Message is
            // appended to the ERROR column.
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        // Only local_course_code is normalised here; student_name is left as passed and tested
        // with IsNullOrEmpty below.
        if(local_course_code == null)
            local_course_code = "";

        System.Data.DataRow row = dt_detail.NewRow();
        // Each optional part is added only when non-empty. For resource_id "r1", local_course_code
        // "ALG1" and no student this gives "DeleteOneCourseTranscriptByReferenceId reference id:
        // r1 Local Course Code: ALG1".
        row["ERROR_STU"] = "DeleteOneCourseTranscriptByReferenceId reference id: " + resource_id + 
            (!string.IsNullOrEmpty(local_course_code) ? (" Local Course Code: " + local_course_code) : "" ) +
            (!string.IsNullOrEmpty(student_name) ? (" Student: " + student_name) : "");
        row["ERROR"] = "DeleteOneCourseTranscriptByReferenceId Status: " + statusCode.ToString() + " " + message;
        // ERROR_CODE holds the bare status as text, while ERROR repeats it with the method prefix
        // and the exception message.
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        // Read last, so the figure covers building the row as well as the API call.
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.CourseTranscript, "delete", ref dt_detail, "DeleteOneCourseTranscriptByReferenceId");

        // True unless IsHttpError flags the status string. A row is reported either way; only this
        // return value tells the caller whether the delete failed.
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    public static bool DeleteOneDisciplineActionByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        // Same flow and columns as the course transcript delete above, with the student name and
        // incident id as the optional context.
        Stopwatch sw= Stopwatch.StartNew();

        DisciplineActionsApi api = new DisciplineActionsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteDisciplineActionByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        System.Data.DataRow row = dt_detail.NewRow();
        // With student_name empty and incident_id "7", the text ends in "r2 Incident id: 7"; the
        // student part is left out entirely rather than shown blank.
        row["ERROR_STU"] = "Calendar Date reference id: " + resource_id + 
        (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name) +
        (string.IsNullOrEmpty(incident_id) ? "" : " Incident id: " + incident_id);
        // Unlike the course transcript delete, ERROR carries no method prefix here, only the
        // status and message.
        row["ERROR"] = statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.DisciplineAction, "delete", ref dt_detail, "DeleteOneDisciplineActionByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }    public static bool DeleteOneDisciplineActionsByReferenceId(string resource_id, MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        // This variant records only the status and message. API_RunDuration, RetriesInvoked,
        // HttpStatusCodes and ZENRETIX_RunDuration are left to whatever the report defaults supply.
        DisciplineActionsApi api = new DisciplineActionsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";


        try
        {
            // Calls the same SDK delete as DeleteOneDisciplineActionByReferenceId, but starts no
            // Stopwatch and reads no response headers.
            var apiResponse = api.DeleteDisciplineActionByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;
         }
         catch (ApiException apiEx)
        {
             statusCode = apiEx.ErrorCode;
             message = apiEx.Message;               
         }

        System.Data.DataRow row = dt_detail.NewRow();
        // ERROR_STU is a fixed label, so rows from this variant carry no resource id to tell them
        // apart.
        row["ERROR_STU"] = "DisciplineAction ";
        row["ERROR"] = statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.DisciplineAction, "Delete", ref dt_detail, "DeleteOneDisciplineActionsByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Deletes the incident identified by item.Id and records the item's JSON next to the status.
    /// It returns nothing, so callers learn the outcome only from the row added to dt_detail. item
    /// must be non-null: item.Id is read inside the try, but only ApiException is caught, so a null
    /// item throws out of the method before any row is added.
    /// </summary>
    public static void DeleteOneDisciplineIncident(RalvoBexDisciplineIncident item, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        Stopwatch sw = Stopwatch.StartNew();

        DisciplineIncidentsApi api = new DisciplineIncidentsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteDisciplineIncidentByIdWithHttpInfo(item.Id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        System.Data.DataRow row = dt_detail.NewRow();
        // With no student and incident_id "42" this gives "DisciplineIncident  Incident#: 42 Ref
        // ID: r3", with two spaces after the label because the label ends in a space and the
        // optional part starts with one.
        row["ERROR_STU"] = "DisciplineIncident " +
            (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) +
            " Ref ID: " + item.Id;
        row["ERROR"] = "DisciplineIncident status: " + statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        // JSON_SENT comes from ToJson on the item passed in, not from anything the server
        // returned, so it shows the local copy of the deleted record.
        row["JSON_SENT"] = item.ToJson();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.DisciplineIncident, "Delete", ref dt_detail, "DeleteOneDisciplineIncident");
    }
    /// <summary>
    /// Obsolete with the error flag set, so any call to it is a compile error and
    /// DeleteOneDisciplineIncident is the method to use. Its row holds only a fixed label, the
    /// status and the message, with no timings.
    /// </summary>
    [Obsolete("use DeleteOneDisciplineIncident instead", true)]
    public static bool DeleteOneDisciplineIncidentByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        DisciplineIncidentsApi api = new DisciplineIncidentsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";


        try
        {
            var apiResponse = api.DeleteDisciplineIncidentByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;
         }
         catch (ApiException apiEx)
        {
             statusCode = apiEx.ErrorCode;
             message = apiEx.Message;               
         }


        System.Data.DataRow row = dt_detail.NewRow();

        row["ERROR_STU"] = "DisciplineIncident ";
        row["ERROR"] = statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.DisciplineIncident, "Delete", ref dt_detail, "DeleteOneDisciplineIncidentByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Obsolete with the error flag set, so no code can call it; the body is empty.
    /// </summary>
    [Obsolete("Zero References", true)]
    public static void DeleteOneDisciplineIncidentDisciplineActions(MySqlConnection myConnection, string incident_id, int bldg_num, int db_bldg_num, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
    }
    /// <summary>
    /// Obsolete with the error flag set, so no code can call it; the body is empty.
    /// </summary>
    [Obsolete("Zero References", true)]
    public static void DeleteOneDisciplineIncidentStudentDisciplineIncidentAssociations(MySqlConnection myConnection, string incident_id, int building_number, int dbBldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
    }
    /// <summary>
    /// Deletes one grade by resource id; local_course_code only adds context to the report row and
    /// does not affect the call.
    /// </summary>
    public static bool DeleteOneGradeByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string local_course_code = null)
    {
        Stopwatch sw= Stopwatch.StartNew();

        GradesApi api = new GradesApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteGradeByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        System.Data.DataRow row = dt_detail.NewRow();
        // For id "g1" and code "ENG2" the text is "DeleteOneStudentGrade reference id: g1  Local
        // Course Code: ENG2", with two spaces before the course code part.
        row["ERROR_STU"] = "DeleteOneStudentGrade reference id: " + resource_id +
                          (!string.IsNullOrEmpty(local_course_code) ? ("  Local Course Code: " + local_course_code) : "");
        row["ERROR"] = statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.Grade, "delete", ref dt_detail, "DeleteOneGradeByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Deletes one grading period and fills the same timing columns as the other full variants; the
    /// row's only context is the resource id.
    /// </summary>
    public static bool DeleteOneGradingPeriodByReferenceId(string resource_id, MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        Stopwatch sw= Stopwatch.StartNew();

        GradingPeriodsApi api = new GradingPeriodsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteGradingPeriodByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        System.Data.DataRow row = dt_detail.NewRow();

        row["ERROR_STU"] = "GradingPeriod reference id: " + resource_id;
        row["ERROR"] = "DeleteOneGradingPeriod Status: " + statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.GradingPeriod, "Delete", ref dt_detail, "DeleteOneGradingPeriodByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Deletes one location; same flow as the grading period delete, plus a clock time appended to
    /// the ERROR text.
    /// </summary>
    public static bool DeleteOneLocationByReferenceId(string resource_id, MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        Stopwatch sw= Stopwatch.StartNew();

        LocationsApi api = new LocationsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";

        try
        {
            var apiResponse = api.DeleteLocationByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;        
        }

        // Taken after the API call has returned, so this is the local time the row was built, not
        // when the request began. It is appended to ERROR through DateTime's default ToString,
        // which follows the current culture.
        DateTime startTime;
        startTime = DateTime.Now;

        System.Data.DataRow row = dt_detail.NewRow();

        row["ERROR_STU"] = "Location reference id: " + resource_id;
        row["ERROR"] = "DeleteLocation Status: " + statusCode.ToString() + " " + message + " " + startTime;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.Location, "Delete", ref dt_detail, "DeleteOneLocationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Obsolete with the error flag set, so it cannot be called; its body returns true without
    /// calling the API or writing a row.
    /// </summary>
    [Obsolete("Never Used? Order of Operations + Association enabeling Modifications prevents us from deleting created records", true)]
    public static bool DeleteOneParentByReferenceId_v6(string resource_id, MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        return true;
    }
    /// <summary>
    /// Deletes one section; as with grades, a non-empty local_course_code is appended to ERROR_STU
    /// after two spaces.
    /// </summary>
    public static bool DeleteOneSectionByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string local_course_code = null)
    {
        Stopwatch sw= Stopwatch.StartNew();

        SectionsApi api = new SectionsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";

        try
        {
            var apiResponse = api.DeleteSectionByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;

        }

        System.Data.DataRow row = dt_detail.NewRow();

        row["ERROR_STU"] = "Section reference id: " + resource_id +
                          (!string.IsNullOrEmpty(local_course_code) ? ("  Local Course Code: " + local_course_code) : "");
        row["ERROR"] = "DeleteSection Status: " + statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.Section, "delete", ref dt_detail, "DeleteOneSectionByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Deletes one session; the row holds only the resource id as context, and ERROR is prefixed
    /// with "DeleteSession Status:".
    /// </summary>
    public static bool DeleteOneSessionByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        Stopwatch sw= Stopwatch.StartNew();

        SessionsApi api = new SessionsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteSessionByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        System.Data.DataRow row = dt_detail.NewRow();
        row["ERROR_STU"] = "Session reference id: " + resource_id;
        row["ERROR"] = "DeleteSession Status: " + statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.Session, "Delete", ref dt_detail, "DeleteOneSessionByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Deletes one staff education organization contact association by resource id, with the full
    /// set of timing and retry columns in its row.
    /// </summary>
    public static bool DeleteOneStaffEducationOrganizationContactAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        Stopwatch sw= Stopwatch.StartNew();

        StaffEducationOrganizationContactAssociationsApi api = new StaffEducationOrganizationContactAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;
        }

        System.Data.DataRow row = dt_detail.NewRow();
        row["ERROR_STU"] = "StaffEducationOrganizationContactAssociation reference id: " + resource_id;
        row["ERROR"] = "DeleteStaffEducationOrganizationContactAssociation Status: " + statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "delete", ref dt_detail, "DeleteOneStaffEducationOrganizationContactAssociationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }
    /// <summary>
    /// Deletes one staff school association; same flow and columns as the session delete above,
    /// differing only in the SDK client, labels and resource type.
    /// </summary>
    public static bool DeleteOneStaffSchoolAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        Stopwatch sw= Stopwatch.StartNew();

        StaffSchoolAssociationsApi api = new StaffSchoolAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string message = "";
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";


        try
        {
            var apiResponse = api.DeleteStaffSchoolAssociationByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;

            var headers = apiResponse.Headers as Dictionary<string, string>;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (ApiException apiEx)
        {
            statusCode = apiEx.ErrorCode;
            message = apiEx.Message;

        }

        System.Data.DataRow row = dt_detail.NewRow();
        row["ERROR_STU"] = "StaffSchoolAssociation reference id: " + resource_id;
        row["ERROR"] = "DeleteStaffSchoolAssociation Status: " + statusCode.ToString() + " " + message;
        row["ERROR_CODE"] = statusCode.ToString();
        row["API_RunDuration"] = elapsedMilliseconds;
        row["RetriesInvoked"] = retriesInvoked;
        row["HttpStatusCodes"] = httpStatusCodes;
        row["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

        // AddRowToRalvoBexReportWithDefaults
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, (IxteZa.Reporting.RalvoBexResourceTypes)Reporting.RalvoBexResourceTypes.StaffSchoolAssociation, "delete", ref dt_detail, "DeleteOneStaffSchoolAssociationByReferenceId");

        // As in the other bool variants that call the API, a false return still leaves a row in
        // dt_detail describing the failed status.
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }

    }
