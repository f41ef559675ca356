/*
 * Deletes single records through the SDK's resource APIs and logs one detail row per attempt into
 * dt_detail. Each method builds a new API client from the Configuration it is given and calls that
 * resource's ...WithHttpInfo delete with an empty ifMatch. It keeps either the response status
 * code or, on an ApiException, the exception's ErrorCode and message, reads three timing and retry
 * headers, and fills a row from dt_detail's schema. The row goes to
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults with a resource type and an action text.
 * The two overloads that take a full item return nothing; every by-reference-id method returns a
 * bool from RalvoBexEvents.IsHttpError. The methods share no state except the table passed by ref,
 * and need no call order.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using PrinoTec;
using IxteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Deletes the behavior association named by item.Id and passes one detail row to Reporting
    /// whether the call succeeded or raised an ApiException. item and item.StudentReference are
    /// dereferenced only when the row is built, after the request has gone out, so a null there
    /// throws after the delete was sent. Nothing is returned, so the outcome shows only in the
    /// row's ERROR_CODE.
    /// </summary>
    public static void DeleteOneStudentDisciplineIncidentBehaviorAssociation(RalvoBexStudentDisciplineIncidentBehaviorAssociation item, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        // The stopwatch starts before the API client is built, so ZENRETIX_RunDuration covers
        // client setup, the call and exception handling. API_RunDuration is whatever the response
        // header reports.
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentDisciplineIncidentBehaviorAssociationsApi studentDisciplineIncidentBehaviorAssociationsApi = new StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
        // retVal ends up holding the response status or the ApiException ErrorCode. It stays 0
        // only if the call returns a status code of 0.
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        // These start as empty strings, so the row gets "" when no response is read, as after an
        // ApiException. When headers are read but a key is absent, TryGetValue sets its out
        // argument to null and replaces the "".
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            // The request is keyed by item.Id alone. The whole item is serialised into JSON_SENT
            // further down.
            ApiResponse<object> getResponseWithHeaderInfo = studentDisciplineIncidentBehaviorAssociationsApi.DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(id: item.Id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            // If Headers is null, the cast yields null and the ?. lookups below are skipped. If
            // its runtime type is not Dictionary<string, string>, the cast throws
            // InvalidCastException, which the ApiException handler does not catch, so no row is
            // written.
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            // On this path the headers are never read, so API_RunDuration, RetriesInvoked and
            // HttpStatusCodes stay "". ZENRETIX_RunDuration is then the only timing recorded.
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        // NewRow returns a row shaped by dt_detail's columns without adding it to the table. Every
        // column name assigned below must exist in dt_detail, or the indexer throws
        // ArgumentException.
        DataRow newRow = dt_detail.NewRow();
        // Each optional part is added only when it is non-empty. Example: student_name null,
        // StudentUniqueId "604", incident_id "12" and Id "ab1" give
        // "DeleteOneStuDisciplineIncidentBehaviorAssoc: Student: 604 Incident#: 12 Ref ID: ab1".
        // When both student_name and the unique id are set, " Student: " appears twice.
        newRow["ERROR_STU"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name) + (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId) + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + item.Id;
        // Example: a 204 response with no exception gives
        // "DeleteOneStuDisciplineIncidentBehaviorAssoc Status: 204  ". It ends in two spaces
        // because errorMessage is empty.
        newRow["ERROR"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc Status: " + retVal.ToString() + " " + errorMessage + " ";
        newRow["ERROR_CODE"] = retVal.ToString();
        // Only the two item overloads fill JSON_SENT. The by-id methods leave it at the column's
        // default.
        newRow["JSON_SENT"] = item.ToJson();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        // The stopwatch is read before the Reporting call, so the time spent adding the row is not
        // counted.
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        // The action text here is lowercase "delete", while most by-id methods pass "Delete". It
        // is handed to Reporting exactly as written.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "delete", ref dt_detail);
    }

    /// <summary>
    /// Same delete as the item overload, but it takes only the reference id. Returns false when the
    /// status code text counts as an HTTP error under RalvoBexEvents.IsHttpError, and true otherwise.
    /// </summary>
    public static bool DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        // This works like the item overload, but only the id string is used. After the call
        // nothing else is dereferenced, and no JSON_SENT is stored.
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentDisciplineIncidentBehaviorAssociationsApi studentDisciplineIncidentBehaviorAssociationsApi = new StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            // resource_id goes to the SDK unchecked, so a null or empty id is not rejected here.
            ApiResponse<object> getResponseWithHeaderInfo = studentDisciplineIncidentBehaviorAssociationsApi.DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(id: resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Example: student_name "S1", incident_id null and resource_id "ab1" give
        // "DeleteOneStuDisciplineIncidentBehaviorAssoc: for student: S1 Ref ID: ab1". Unlike the
        // item overload, this uses " for student: " and has no unique-id part.
        newRow["ERROR_STU"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resource_id;
        // Without a method label, a successful call gives just "204 ", with a trailing space
        // because errorMessage is empty. On an ApiException the exception text follows the code.
        newRow["ERROR"] = retVal.ToString() + " " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "Delete", ref dt_detail);
        // retVal's decimal text is tested and the result inverted: 204 is passed as "204", and
        // true means IsHttpError did not flag it. The row has already been handed to Reporting,
        // whatever this returns.
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    /// <summary>
    /// Non-offender counterpart of the behavior item overload. It sends the same request keyed by
    /// item.Id and fills the same columns, and item.StudentReference must be non-null for the row
    /// to be built.
    /// </summary>
    public static void DeleteOneStudentDisciplineIncidentNonOffenderAssociation(RalvoBexStudentDisciplineIncidentNonOffenderAssociation item, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentDisciplineIncidentNonOffenderAssociationsApi studentDisciplineIncidentNonOffenderAssociationApi = new StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            ApiResponse<object> getResponseWithHeaderInfo = studentDisciplineIncidentNonOffenderAssociationApi.DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(id: item.Id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Here student_name is prefixed " for student: " and the unique id " Student: ". With both
        // set and student_name "S1", the text reads "... for student: S1 Student: 604 ...".
        newRow["ERROR_STU"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId) + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + item.Id;
        newRow["ERROR"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc Status: " + retVal.ToString() + " " + errorMessage + " ";
        // ERROR_CODE receives the int retVal itself, whereas the other methods in this class store
        // retVal.ToString().
        newRow["ERROR_CODE"] = retVal;
        newRow["JSON_SENT"] = item.ToJson();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        // The row is filed under the non-offender resource type with the lowercase action text
        // used by the item overloads.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, "delete", ref dt_detail);
    }

    /// <summary>
    /// Returns true unless IsHttpError flags the status text. A row is added on both outcomes, so a
    /// false return still leaves a report row describing the failure.
    /// </summary>
    public static bool DeleteOneStudentDisciplineIncidentNonOffenderAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentDisciplineIncidentNonOffenderAssociationsApi studentDisciplineIncidentNonOffenderAssociationApi = new StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            // This is the same endpoint as the item overload, with resource_id in place of
            // item.Id.
            ApiResponse<object> getResponseWithHeaderInfo = studentDisciplineIncidentNonOffenderAssociationApi.DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(id: resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // This has the same layout as the behavior by-id row. Only the method label differs, so
        // rows from the two can be told apart by their ERROR_STU prefix.
        newRow["ERROR_STU"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resource_id;
        newRow["ERROR"] = retVal.ToString() + " " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    /// <summary>
    /// Takes no student or incident text, so the row identifies the record only by its resource id.
    /// </summary>
    public static bool DeleteOneStudentEarlyLearningProgramAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        // Each call here constructs a new client from clientConfigV7; none is kept between calls.
        StudentEarlyLearningProgramAssociationsApi resourceObj = new StudentEarlyLearningProgramAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            ApiResponse<object> getResponseWithHeaderInfo = resourceObj.DeleteStudentEarlyLearningProgramAssociationByIdWithHttpInfo(id: resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Example: resource_id "ab1" gives "StuEarlyLearningProgramAssociation resource id: ab1".
        newRow["ERROR_STU"] = "StuEarlyLearningProgramAssociation resource id: " + resource_id;
        newRow["ERROR"] = retVal.ToString() + " " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentEarlyLearningProgramAssociation, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    /// <summary>
    /// Deletes one education organization association by id. student_name only labels the row and
    /// is not sent with the request.
    /// </summary>
    public static bool DeleteOneStudentEducationOrganizationAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentEducationOrganizationAssociationsApi studentEducationOrganizationAssociationsApi = new StudentEducationOrganizationAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            ApiResponse<object> getResponseWithHeaderInfo = studentEducationOrganizationAssociationsApi.DeleteStudentEducationOrganizationAssociationByIdWithHttpInfo(id: resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // student_name is not null-checked. C# concatenation treats null as empty, so omitting it
        // leaves ERROR_STU ending in " Student: " with nothing after it.
        newRow["ERROR_STU"] = "StudentEducationOrganizationAssociations resource id: " + resource_id + " Student: " + student_name;
        newRow["ERROR"] = retVal.ToString() + " " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    /// <summary>
    /// Homeless program counterpart. Its row puts a method label into ERROR between the code and
    /// the message.
    /// </summary>
    public static bool DeleteOneStudentHomelessProgramAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentHomelessProgramAssociationsApi studentProgramAssociationsApi = new StudentHomelessProgramAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            ApiResponse<object> getResponseWithHeaderInfo = studentProgramAssociationsApi.DeleteStudentHomelessProgramAssociationByIdWithHttpInfo(resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Example: resource_id "ab1" and no student_name give "SPA: ab1 ". A null operand
        // concatenates as empty, which leaves the trailing space.
        newRow["ERROR_STU"] = "SPA: " + resource_id + " " + student_name;
        // Example: a failed call with code 404 gives "404 DeleteOneStudentHomelessProgramAssoc "
        // followed by the ApiException message.
        newRow["ERROR"] = retVal.ToString() + " DeleteOneStudentHomelessProgramAssoc " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociation, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    public static bool DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentLanguageInstructionProgramAssociationsApi studentLanguageInstructionProgramAssociationsApi = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            // The id is passed positionally here; it binds to the same id parameter the other
            // methods name explicitly.
            ApiResponse<object> getResponseWithHeaderInfo = studentLanguageInstructionProgramAssociationsApi.DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Example: resource_id "ab1" and student_name "S1" give "SLIPA: ab1 S1".
        newRow["ERROR_STU"] = "SLIPA: " + resource_id + " " + student_name;
        // With no exception, errorMessage is empty, so ERROR ends in a trailing space after the
        // method label.
        newRow["ERROR"] = retVal.ToString() + " DeleteOneStuLanguageInstructionProgAssoc " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociation, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    /// <summary>
    /// This method uses the StudentParentAssociationsApi from the v6 namespace of the SDK, built
    /// from the same Configuration as the other calls. Its ApiResponse and ApiException types are
    /// still taken from MelbeLix.Sdk.Client.
    /// </summary>
    public static bool DeleteOneStudentParentAssociationByReferenceId_v6(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        MelbeLix.Sdk.v6.Api.Resources.StudentParentAssociationsApi resourceObj = new MelbeLix.Sdk.v6.Api.Resources.StudentParentAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            // Only MelbeLix.Sdk.Client.ApiException is caught below. An exception of another type
            // from this client propagates and no row is added.
            ApiResponse<object> getResponseWithHeaderInfo = resourceObj.DeleteStudentParentAssociationByIdWithHttpInfo(resource_id, ifMatch: string.Empty);
            // The status, headers and report row are handled exactly as in the non-v6 methods.
            // Only the client type differs.
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // The row names the association only by its reference id, because the method takes no
        // student text.
        newRow["ERROR_STU"] = "StuParentAssoc reference id: " + resource_id;
        // Unlike most by-id methods, ERROR starts with a label, e.g.
        // "DeleteStudentParentAssociations Status: 204 " on success.
        newRow["ERROR"] = "DeleteStudentParentAssociations Status: " + retVal.ToString() + " " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentParentAssociation, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    public static bool DeleteOneStudentPostgradActivityByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        // The request goes through PostGraduateActivitiesApi, while the report row is filed under
        // the studentPostGraduateActivity resource type.
        PostGraduateActivitiesApi resourceObj = new PostGraduateActivitiesApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            ApiResponse<object> getResponseWithHeaderInfo = resourceObj.DeletePostGraduateActivityByIdWithHttpInfo(resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Example: resource_id "ab1" gives "StuPostgradActivity resource id: ab1".
        newRow["ERROR_STU"] = "StuPostgradActivity resource id: " + resource_id;
        newRow["ERROR"] = retVal.ToString() + " " + errorMessage;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        // The resource type member is spelled in lower camel case, unlike its neighbours. It must
        // match the name declared in Reporting.RalvoBexResourceTypes.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.studentPostGraduateActivity, "Delete", ref dt_detail);
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }

    /// <summary>
    /// The three optional texts only label the row; only resource_id is sent in the request.
    /// </summary>
    public static bool DeleteOneStudentProgramAssociationByReferenceId(string resource_id, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string program_type = null, string program_name = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        StudentProgramAssociationsApi studentProgramAssociationsApi = new StudentProgramAssociationsApi(clientConfigV7);
        int retVal = 0;
        string errorMessage = "";
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string API_RetriesInvoked = "", apiRunDurationLogRetrieval = "", HttpStatusCodes = "";
        try
        {
            ApiResponse<object> getResponseWithHeaderInfo = studentProgramAssociationsApi.DeleteStudentProgramAssociationByIdWithHttpInfo(resource_id, ifMatch: string.Empty);
            retVal = getResponseWithHeaderInfo.StatusCode;
            responseHeaders = (Dictionary<string, string>)getResponseWithHeaderInfo.Headers;
            responseHeaders?.TryGetValue("ElapsedMilliseconds", out apiRunDurationLogRetrieval);
            responseHeaders?.TryGetValue("RetriesInvoked", out API_RetriesInvoked);
            responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException apiException)
        {
            retVal = apiException.ErrorCode;
            errorMessage = apiException.Message;
        }

        DataRow newRow = dt_detail.NewRow();
        // Example: resource_id "ab1", program_name "P1" and student_name "S1" give "SPA: ab1 P1
        // For: S1". A null program_name leaves two spaces before "For:".
        newRow["ERROR_STU"] = "SPA: " + resource_id + " " + program_name + " For: " + student_name;
        // Example: a 204 response with program_type "T1" gives "204 DeleteOneSPA  Program Type:
        // T1". The double space comes from the empty errorMessage.
        newRow["ERROR"] = retVal.ToString() + " DeleteOneSPA " + errorMessage + " Program Type: " + program_type;
        newRow["ERROR_CODE"] = retVal.ToString();
        newRow["API_RunDuration"] = apiRunDurationLogRetrieval;
        newRow["RetriesInvoked"] = API_RetriesInvoked;
        newRow["HttpStatusCodes"] = HttpStatusCodes;
        newRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
        // This passes the lowercase "delete" used by the item overloads, not the "Delete" of the
        // other by-id methods.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow, Reporting.RalvoBexResourceTypes.StudentProgramAssociation, "delete", ref dt_detail);
        // As in the other by-id methods, the result comes from IsHttpError on retVal's text and is
        // inverted. It is returned after the row has already been handed to Reporting.
        return !PrinoTec.RalvoBexEvents.IsHttpError(retVal.ToString());
    }
}
