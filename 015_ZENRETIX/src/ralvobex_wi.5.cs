/*
 * Deletes single resources from a remote API by reference id and records the outcome of each
 * delete as a row in a caller-owned DataTable report. Most methods follow the same path. They
 * start a stopwatch and build the resource-specific API client from the shared configuration. They
 * call the delete-with-http-info method and read the status code plus three timing and retry
 * headers; if the call throws an ApiException, they take its code and message instead. Then they
 * fill a fresh row and pass it, with a resource type and action label, to the reporting helper.
 * The id-based methods return whether the status code is not an HTTP error, while the item-based
 * ones return nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using PrinoTec;

public partial class ralvobex_wi : ralvobex_zenretix {
    /// <summary>
    /// Deletes one staff section association by id and reports it; local_course_code is used only
    /// to label the report row. The return value depends only on the status code, so a false result
    /// still leaves a row behind for the failure.
    /// </summary>
    public static bool DeleteOneStaffSectionAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,string local_course_code) {
        // Started before the client is built, so the measured time covers client construction, the
        // HTTP call and the header reads, but not the report step.
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StaffSectionAssociationsApi(clientConfigV7);

        // Both paths that reach the row overwrite this default. Any exception other than
        // ApiException leaves the method before a row is built, so nothing is reported for it.
        int errorcode = 0;
        string errorMsg = "";
        // Starts empty and is replaced by the response's header map. The null-conditional reads
        // below tolerate that map being null.
        Dictionary<string, string> headers = [];
        // These defaults of empty strings survive only when the response carries no header map at
        // all. When the map exists but lacks a key, TryGetValue writes the type's default into the
        // out variable instead.
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            // Only the id is sent, so any id not known to the server comes back as an error status
            // or ApiException rather than being checked here.
            var apiResponse =  apiInstance.DeleteStaffSectionAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StaffSectionAssociationsApi.DeleteStaffSectionAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        // NewRow only creates a row with the table's schema and does not attach it. The table must
        // already have every column written below, or the indexer throws.
        DataRow dr = dt_detail.NewRow();
        // The course code segment is added only when it is non-empty. For id "abc" and course
        // "ALG1" the text is "StaffSectionAssociation reference id: abc  Local Course Code: ALG1".
        dr["ERROR_STU"] = "StaffSectionAssociation reference id: " + resource_id
            + (string.IsNullOrEmpty(local_course_code) ? "" : "  Local Course Code: " + local_course_code);
        
        dr["ERROR"] = "DeleteStaffSectionAssociation Status: " + errorcode + " "  + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        // Read here rather than at the end, so the reported duration excludes the reporting call
        // that follows.
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        // Attaching the row is left to this helper, which receives the table by ref together with
        // the resource type and the action label "delete".
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "delete", ref dt_detail);

        // The integer status is passed as text. For example, a 204 response sends "204" to
        // IsHttpError, and the result is negated, so true means the helper judged it not an error.
        return !RalvoBexEvents.IsHttpError(errorcode.ToString());
    }

    /// <summary>
    /// Deletes one student academic record by id and reports it. The optional student_name is
    /// written into the ERROR text rather than the ERROR_STU text.
    /// </summary>
    public static bool DeleteOneStudentAcademicRecordByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,string student_name = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentAcademicRecordsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            var apiResponse = apiInstance.DeleteStudentAcademicRecordByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentAcademicRecordsApi.DeleteStudentAcademicRecordById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        dr["ERROR_STU"] = "StudentAcademicRecord reference id: " + resource_id;
        dr["ERROR"] = "DeleteOneStudentAcademicRecord Status: " + errorcode + " " + errorMsg;
        // Appends the student name to the status text already stored in ERROR, only when a name
        // was given. With no name, ERROR keeps the form "DeleteOneStudentAcademicRecord Status:
        // <code> <message>".
        dr["ERROR"] += !string.IsNullOrEmpty(student_name) ?  "Student: " + student_name + " ": "";
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        // Reports under the StudentAAR resource type, so these rows are counted apart from the
        // other record kinds in this class.
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentAAR, "delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }


    [Obsolete("zero active references", true)]
    public static void DeleteOneStudentCTEProgramAssociation(MySqlConnection myConnection, string resource_id, String yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";

        try {
            var apiResponse =  apiInstance.DeleteStudentCTEProgramAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentCTEProgramAssociationsApi.DeleteStudentCTEProgramAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        dr["ERROR_STU"] = "StuCTEProgAssoc resource id: " + resource_id;
        dr["ERROR"] = errorcode + " " + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociation, "Delete", ref dt_detail);


    }

    /// <summary>
    /// Deletes one student CTE program association by id and reports it. The flow matches the
    /// academic record delete, including the optional student name appended to ERROR.
    /// </summary>
    public static bool DeleteOneStudentCTEProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            var apiResponse =  apiInstance.DeleteStudentCTEProgramAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentCTEProgramAssociationsApi.DeleteStudentCTEProgramAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // The id segment here ends with a trailing space, and the ERROR text below ends with one
        // as well before any student segment is appended.
        dr["ERROR_STU"] = "Student CTE Program Association reference id: " + resource_id + " ";
        dr["ERROR"] = "DeleteOneStudentCTEProgramAssociation Status: " + errorcode + " " + errorMsg + " ";
        dr["ERROR"] += !string.IsNullOrEmpty(student_name) ? "Student: " + student_name + " " : "";
        // The status is stored as the integer itself, whereas most methods here store its string
        // form.
        dr["ERROR_CODE"] = errorcode;
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociation, "delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }


    /// <summary>
    /// Deletes one discipline action by id and reports it. The report row's ERROR_STU holds only
    /// the student name, so the resource id does not appear in the row.
    /// </summary>
    public static bool DeleteOneStudentDisciplineActionByReferenceId(string resource_id, MySqlConnection myConnection, string student_name, String yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.DisciplineActionsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            var apiResponse =  apiInstance.DeleteDisciplineActionByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            // Equivalent to the null-conditional reads above: the status-code header is read only
            // when a header map exists.
            if(headers != null) { 
                headers.TryGetValue("HttpStatusCodes", out headerStatusCodes);
            }
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentDisciplineActionAssociationsApi.DeleteStudentDisciplineActionAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // student_name is a required parameter here. A null name is concatenated as empty text,
        // giving just "StuDisciplineIncidentAssoc: ".
        dr["ERROR_STU"] = "StuDisciplineIncidentAssoc: " + student_name;
        // Holds only the code and message, with no operation label, unlike the CTE and academic
        // record rows.
        dr["ERROR"] = errorcode + " " + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineAction, "Delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }


    [Obsolete("Zero References", true)]
    public static void DeleteOneStudentDisciplineIncidentAssociation_v6(DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation item, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null) {
    }

    /// <summary>
    /// Deletes one student discipline incident association through the v6 API client, built from
    /// the same configuration object as the other clients.
    /// </summary>
    public static bool DeleteOneStudentDisciplineIncidentAssociationByReferenceId_v6(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.v6.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
             var apiResponse = apiInstance.DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentDisciplineIncidentAssociationsApi.DeleteStudentDisciplineIncidentAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // Optional segments are added in a fixed order, followed by the id. For an empty student
        // name, incident "42" and id "abc", the text is "DeleteOneStuDisciplineIncidentAssoc:
        // Incident#: 42 Ref ID: abc".
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentAssoc:"
            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) 
            + " Ref ID: " + resource_id;

        dr["ERROR"] = errorcode + " " + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociation, "Delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }

    [Obsolete("Zero References", true)]
    public static void DeleteOneStudentDisciplineIncidentAssociations(MySqlConnection myConnection, string stateId, string student_name, string BuildingNumber_Str, String yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {
    }
    /// <summary>
    /// Deletes a behavior association given the full model item rather than an id, and reports the
    /// item's JSON with the row. It returns nothing, so callers cannot see success from the return
    /// value.
    /// </summary>
    public static void DeleteOneStudentDisciplineIncidentBehaviorAssociation(DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation item, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            // The id comes from the item, so a null item throws a NullReferenceException here.
            // That is not an ApiException, so it escapes the catch and no row is written.
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(item.Id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentDisciplineIncidentBehaviorAssociationsApi.DeleteStudentDisciplineIncidentBehaviorAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // Up to two student segments can appear: one from the student_name argument and one from
        // the item's StudentReference. Because item.StudentReference is dereferenced after the
        // delete has run, a null reference throws at this point and the completed delete goes
        // unreported.
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc:"
            + (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name)
            + (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId)
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + item.Id;

        dr["ERROR"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc Status: " + errorcode + " " + errorMsg + " ";
        dr["ERROR_CODE"] = errorcode.ToString();
        // Records the serialized item in JSON_SENT, although only its Id was sent in the delete
        // call.
        dr["JSON_SENT"] = item.ToJson();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "delete", ref dt_detail);
    }

    /// <summary>
    /// Deletes a behavior association by id alone. The label layout matches the item-based variant,
    /// but there is no StudentReference segment and no JSON column.
    /// </summary>
    public static bool DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentDisciplineIncidentAssociationsV10pt1Api.DeleteStudentDisciplineIncidentAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // For a student named "Ann", no incident and id "abc", this yields
        // "DeleteOneStuDisciplineIncidentBehaviorAssoc: for student: Ann Ref ID: abc".
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc:"
            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
            
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resource_id;

        dr["ERROR"] = errorcode + " " + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "Delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }
    [Obsolete("Zero Reverences, Refactored away", true)]
    public static void DeleteOneStudentDisciplineIncidentBehaviorAssociations(MySqlConnection myConnection, string stateId, string student_name, String yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {

    }


    /// <summary>
    /// Deletes a non-offender association given the model item, and reports both argument and item
    /// student identifiers plus the item's JSON. Like the behavior variant, it returns nothing and
    /// depends on item and item.StudentReference being non-null.
    /// </summary>
    public static void DeleteOneStudentDisciplineIncidentNonOffenderAssociation(DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation item, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            // The item's Id is the only value sent. A null item fails here with an exception that
            // the ApiException catch does not handle.
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(item.Id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentDisciplineIncidentNonOffenderAssociationsApi.DeleteStudentDisciplineIncidentNonOffenderAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // The student_name segment is prefixed "for student:" and the item's unique id segment
        // "Student:", so both can appear side by side in one row.
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc:"
            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) 
            + (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId)
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + item.Id;

        dr["ERROR"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc Status: " + errorcode + " " + errorMsg + " ";
        // As in the CTE method, the integer status is assigned directly instead of its string
        // form.
        dr["ERROR_CODE"] = errorcode;
        dr["JSON_SENT"] = item.ToJson();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, "delete", ref dt_detail);
    }

    /// <summary>
    /// Deletes a non-offender association by id alone and reports it. The optional name and
    /// incident number shape ERROR_STU in the same order as the other incident association deletes.
    /// </summary>
    public static bool DeleteOneStudentDisciplineIncidentNonOffenderAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentDisciplineIncidentNonOffenderAssociationsV10pt1Api.DeleteStudentDisciplineIncidentNonOffenderAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // With both optional values empty and id "abc", the text reduces to
        // "DeleteOneStuDisciplineIncidentNonOffenderAssoc: Ref ID: abc".
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc:"
             + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)           
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resource_id;

        dr["ERROR"] = errorcode + " " + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, "Delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }
    /// <summary>
    /// Deletes one student education organization association by id and reports it. The student
    /// name is always written into ERROR_STU, whether or not one was given.
    /// </summary>
    public static bool DeleteOneStudentEducationOrganizationAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null) {
        Stopwatch sw = Stopwatch.StartNew();
        var apiInstance = new DormeRel.Sdk.Api.Resources.StudentEducationOrganizationAssociationsApi(clientConfigV7);

        int errorcode = 0;
        string errorMsg = "";
        Dictionary<string, string> headers = [];
        string? headerElapsed = "";
        string? headerRetries = "";
        string headerStatusCodes = "";

        try {
            var apiResponse = apiInstance.DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(resource_id);
            errorcode = apiResponse.StatusCode;
            headers = apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out headerElapsed);
            headers?.TryGetValue("RetriesInvoked", out headerRetries);
            headers?.TryGetValue("HttpStatusCodes", out headerStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e) {
            Debug.Print("Exception when calling EP API StudentEducationOrganizationAssociationsApi.DeleteStudentEducationOrganizationAssociationById: " + e.Message);
            errorcode = e.ErrorCode;
            errorMsg = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // Unlike the other optional names here, this one is not checked. A null name is
        // concatenated as empty text, leaving the row ending in " Student: ".
        dr["ERROR_STU"] = "StudentEducationOrganizationAssociations resource id: " + resource_id + " Student: " + student_name;

        // The leading empty string makes the concatenation start as text, so the result is the
        // code and message separated by a space, for example "404 Not Found".
        dr["ERROR"] = "" + errorcode + " " + errorMsg;
        dr["ERROR_CODE"] = errorcode.ToString();
        dr["API_RunDuration"] = headerElapsed;
        dr["RetriesInvoked"] = headerRetries;
        dr["HttpStatusCodes"] = headerStatusCodes;
        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "Delete", ref dt_detail);

        // As elsewhere, a row is reported whether or not the delete succeeded, and only the status
        // decides the returned flag.
        return !RalvoBexEvents.IsHttpError(errorcode.ToString());

    }
}
