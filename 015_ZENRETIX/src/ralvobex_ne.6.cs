/*
 * Deletes single resources by reference id through the generated MelbeLix SDK clients and records
 * one report row per attempt in the caller's detail table. Every delete method follows the same
 * path. It starts a stopwatch and builds a client from the shared configuration, then calls the
 * Delete...WithHttpInfo variant to read the status code and three timing or retry headers, and
 * turns an ApiException into a status code and message instead of letting it escape. It then fills
 * a DataRow and passes it to AddCountableRowToRalvoBexReportWithDefaults. Two bulk methods first
 * query staff associations by state id and then call the single-item deleters for each result.
 */
using System;
using System.Data;
using System.Web;
using System.Configuration;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Collections.Generic;
using Newtonsoft.Json;
using FileHelpers;
using RestSharp;
using System.Data.SqlTypes;
using Ionic.Zip;
using KellermanSoftware.NetEmailValidation;
using System.Diagnostics;

using MelbeLix.Sdk;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Reflection;
using MySql.Data.MySqlClient;
using MySql.Data;
using static IxteZa.Reporting;
using static IxteZa.ZENRETIXProcedureMessages;
using static ZENRETIXJobStatusInfo.JobStatusInfo;
using PrinoTec;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Api.Resources;

/// <summary>
/// ralvobex_ne
/// </summary>
//NE SPECIFIC 
public class ralvobex_ne : ralvobex_zenretix
{
    #region Delete old year objects for students that rollover
    /// <summary>
    /// Deletes one section by its reference id and logs the outcome to dt_detail. It returns true
    /// when the final status code is not classed as an HTTP error by RalvoBexEvents.IsHttpError.
    /// local_course_code only decorates the report text.
    /// </summary>
    public static bool DeleteOneSectionByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string local_course_code = null)
    {
        // Started before the client is built, so ZENRETIX_RunDuration covers client setup, the
        // HTTP call, any exception handling and row filling. The server-side figure comes
        // separately from the ElapsedMilliseconds header.
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var SectionApi = new SectionsApi(clientConfigV7);
        // Stays 0 only if neither the call nor the catch assigns it. Every path through the
        // try/catch sets it, so 0 is not expected to reach the report.
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        // These empty defaults reach the report only when the headers object is null, because the
        // null-conditional calls below are then skipped. When the headers object exists but lacks
        // a key, TryGetValue overwrites the variable with null.
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            // The WithHttpInfo form is used because the plain delete call gives no access to the
            // status code or response headers that the report needs.
            var result = SectionApi.DeleteSectionByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            // The cast assumes the SDK hands back a Dictionary<string, string>. Only ApiException
            // is caught below, so any other exception from this block leaves the method before a
            // report row is built.
            v7_headers = (Dictionary<string, string>)result.Headers;
            // The three header values are stored as raw strings and copied into the row without
            // parsing. Their format is whatever the client layer puts in them.
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            // The API failure becomes ordinary data here. The method still builds a report row and
            // returns normally, and the false/true result depends only on the recorded code.
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        // NewRow gives a row with dt_detail's schema that is not yet in the table. It is filled
        // here and then handed, together with dt_detail by ref, to the shared reporting helper.
        DataRow dr = dt_detail.NewRow();
        // The course code is appended only when it is non-empty. For example, id "abc" with code
        // "MATH1" gives "Section reference id: abc  Local Course Code: MATH1", and with a null
        // code it gives just "Section reference id: abc".
        dr["ERROR_STU"] = "Section reference id: " +  resource_id
            + (!string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : "");
        // On success the message is empty, so a 204 result reads "DeleteSection Status: 204 " with
        // a trailing space. On failure the ApiException text follows the code.
        dr["ERROR"] = "DeleteSection Status: " + statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        // Read after the headers are copied and before the row is handed off, so the helper's own
        // work is not part of this duration.
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.Section, "delete",
            ref dt_detail, "DeleteOneSectionByReferenceId");

        // The return value is derived from the same status code that goes into the report row. A
        // caught ApiException leaves its ErrorCode in statuscode, so a failed delete reports
        // false, provided RalvoBexEvents.IsHttpError treats that code as an error.
        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    /// <summary>
    /// Finds every staff cohort association matching stateId and deletes each one by reference id.
    /// Each delete adds its own row to dt_detail. The returned list is the query result, which
    /// includes items whose delete failed, so callers cannot use it as a list of removed records.
    /// </summary>
    public static List<RalvoBexStaffCohortAssociation> DeleteOneStaff_StaffCohortAssociations(MySqlConnection myConnection
        , string stateId
        , string yearXXYY
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref System.Data.DataTable dt_detail)
    {
        // Only the state id filter is set. Staff and cohort filters are null, so the query is not
        // narrowed by either.
        var staffCohortAssociations = QueryStaffCohortAssociations(clientConfigV7
            , ref dt_detail
            , staffUsi: null
            , stateID: stateId, cohortUsi: null);

        // The bool from each delete is discarded, and a failure does not stop the loop. An empty
        // query result means no delete calls and an empty list returned.
        foreach (var item in staffCohortAssociations)
        {
            DeleteOneStaffCohortAssociationByReferenceId(item.Id,clientConfigV7, ref dt_detail);
                
        }
        return staffCohortAssociations;
    }
    /// <summary>
    /// Same query-then-delete pattern as the cohort version, applied to staff education
    /// organization assignment associations found by stateId. The returned list is again the full
    /// query result, independent of each delete's outcome.
    /// </summary>
    public static List<RalvoBexStaffEducationOrganizationAssignmentAssociation> DeleteOneStaff_StaffEducationOrganizationAssignmentAssociations(MySqlConnection myConnection
        , string stateId
        , string yearXXYY
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref System.Data.DataTable dt_detail)
    {
        // Every filter except stateID is passed as null, including position, program, FTE, grade
        // level, department and begin date. Matches therefore depend on the state id alone.
        var staffCohortAssociations = QueryStaffEducationOrganizationAssignmentAssociations(clientConfigV7, ref dt_detail, 
            staffUsi: null, educationOrganizationId: null, stateID: stateId,
            positionTitle: null, programAssignment: null, fullTimeEquivalency: null, gradeLevelDescriptor: null, 
            organizationDepartmentDescriptor: null, beginDateString: null
            );

        foreach (var item in staffCohortAssociations)
        {
            // Each association is removed by its Id, and its report row is written by the by-id
            // method.
            DeleteOneStaffEducationOrganizationAssignmentAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }
        return staffCohortAssociations;
    }
    /// <summary>
    /// Deletes one staff cohort association and logs it. It is the per-item deleter used by
    /// DeleteOneStaff_StaffCohortAssociations, and it returns the same IsHttpError-based flag as
    /// the other deleters.
    /// </summary>
    public static bool DeleteOneStaffCohortAssociationByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var Api = new StaffCohortAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";
        try
        {
            // This SDK delete takes only the id. The other deleters in this region pass
            // string.Empty as a second argument.
            var result = Api.DeleteStaffCohortAssociationByIdWithHttpInfo(resource_id);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // The row identifies the record only by reference id. Unlike the section and staff section
        // variants, no course code or name is added.
        dr["ERROR_STU"] = "Staff Cohort Association reference id: " + resource_id;
        dr["ERROR"] = "DeleteStaffCohortAssociation Status: " + statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        // The action is passed as "Delete" with a capital D, while most sibling methods pass
        // "delete". Any grouping the helper does by this text sees them as given.
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StaffCohortAssociation, "Delete",
            ref dt_detail, "DeleteOneStaffCohortAssociationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    /// <summary>
    /// Per-item deleter for assignment associations, used by the stateId-driven bulk method above.
    /// It reports and returns its result in the same way as the section deleter.
    /// </summary>
    public static bool DeleteOneStaffEducationOrganizationAssignmentAssociationByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var api = new StaffEducationOrganizationAssignmentAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            // As in the section deleter, string.Empty is passed as the second argument of the SDK
            // delete call.
            var result = api.DeleteStaffEducationOrganizationAssignmentAssociationByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Status and message are recorded verbatim, so the report shows the code the SDK returned
        // or the ErrorCode of the caught ApiException.
        dr["ERROR_STU"] = "StaffEducationOrganizationAssignmentAssociation reference id: " + resource_id;
        dr["ERROR"] = "DeleteStaffEducationOrganizationAssignmentAssociation Status: " + statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociation, "delete",
            ref dt_detail, "DeleteOneStaffEducationOrganizationAssignmentAssociationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    /// <summary>
    /// Deletes one staff education organization contact association by reference id. It builds the
    /// same shaped report row and returns a flag that is true when IsHttpError rejects the final
    /// status code.
    /// </summary>
    public static bool DeleteOneStaffEducationOrganizationContactAssociationByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var api = new StaffEducationOrganizationContactAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            // Any ApiException thrown here is caught below and recorded instead of being rethrown
            // to the caller.
            var result = api.DeleteStaffEducationOrganizationContactAssociationByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        dr["ERROR_STU"] = "StaffEducationOrganizationContactAssociation reference id: " + resource_id;
        dr["ERROR"] = "DeleteStaffEducationOrganizationContactAssociation Status: " + statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StaffEducationOrganizationContactAssociation, "delete",
            ref dt_detail, "DeleteOneStaffEducationOrganizationContactAssociationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }

    /// <summary>
    /// Deletes one staff school association by reference id, logs one row, and returns the negated
    /// IsHttpError result for the final status code.
    /// </summary>
    public static bool DeleteOneStaffSchoolAssociationByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var api = new StaffSchoolAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            // The status code and the three header values from this response are the only response
            // data copied into the report.
            var result = api.DeleteStaffSchoolAssociationByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        dr["ERROR_STU"] = "StaffSchoolAssociation reference id: " + resource_id;
        dr["ERROR"] = "DeleteStaffSchoolAssociation Status: " + statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StaffSchoolAssociation, "delete",
            ref dt_detail, "DeleteOneStaffSchoolAssociationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }


    /// <summary>
    /// local_course_code has no default here, unlike the section deleter, so callers must pass it
    /// explicitly. Null or empty simply leaves it out of the report text.
    /// </summary>
    public static bool DeleteOneStaffSectionAssociationByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string local_course_code)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var Api = new StaffSectionAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            var result = Api.DeleteStaffSectionAssociationByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);

        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Same composition as the section row. Id "xyz" with code "ENG2" gives
        // "StaffSectionAssociation reference id: xyz  Local Course Code: ENG2".
        dr["ERROR_STU"] = "StaffSectionAssociation reference id: " + resource_id
            + (!string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : "");
        dr["ERROR"] = "DeleteStaffSectionAssociation Status: " + statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StaffSectionAssociation, "delete",
            ref dt_detail, "DeleteOneStaffSectionAssociationByReferenceId");
        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    /// <summary>
    /// Deletes one student academic record. The optional student_name is added to the ERROR text,
    /// not the ERROR_STU text.
    /// </summary>
    public static bool DeleteOneStudentAcademicRecordByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string student_name = null)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var Api = new StudentAcademicRecordsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";
        try
        {
            var result = Api.DeleteStudentAcademicRecordByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        dr["ERROR_STU"] = "StudentAcademicRecord reference id: " + resource_id;
        // The status text is written first and then extended below, so the name is appended
        // directly after the API message.
        dr["ERROR"] = "DeleteOneStudentAcademicRecord Status: " + statuscode.ToString() + " " + message;
        // Because the indexer returns object, += concatenates onto the string stored on the
        // previous line. With "Ann", "…Status: 404 Not found" becomes "…Status: 404 Not
        // foundStudent: Ann ".
        dr["ERROR"] += (!string.IsNullOrEmpty(student_name) ? "Student: " + student_name + " " : "");
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentAcademicRecord, "delete",
            ref dt_detail, "DeleteOneStudentAcademicRecordByReferenceId");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    /// <summary>
    /// Deletes one student cohort association, logs the result, and returns true unless IsHttpError
    /// flags the final status code.
    /// </summary>
    public static bool DeleteOneStudentCohortAssociationByReferenceId(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var Api = new StudentCohortAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            // Like the staff cohort deleter, this SDK delete is called with the id alone.
            var result = Api.DeleteStudentCohortAssociationByIdWithHttpInfo(resource_id);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // ERROR_STU holds only a fixed label here, and ERROR starts directly with the status code.
        dr["ERROR_STU"] = "StudentCohortAssociation: ";
        dr["ERROR"] = statuscode.ToString() + " " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentCohortAssociation, "Delete",
            ref dt_detail, "DeleteOneStudentCohortAssociationByReferenceId");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }

    /// <summary>
    /// Deletes one student CTE program association. student_name is used only in the report label.
    /// </summary>
    public static bool DeleteOneStudentCTEProgramAssociationByReferenceId(string resource_id 
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string student_name = null)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var api = new StudentCTEProgramAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            var result = api.DeleteStudentCTEProgramAssociationByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // A null student_name concatenates as empty, giving just "StuCTEProgAssoc: ".
        dr["ERROR_STU"] = "StuCTEProgAssoc: " + student_name;
        // The status code leads this ERROR text, followed by the operation name and the message.
        dr["ERROR"] = statuscode.ToString() + " DeleteOneStuCTEProgAssoc " + message;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentCTEProgramAssociation, "delete",
            ref dt_detail, "DeleteOneStudentCTEProgramAssociationByReferenceId");
        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    
    /// <summary>
    /// Takes the whole v6 association object instead of an id, deletes it by item.Id through the v6
    /// client, and logs a row that includes the object's JSON. It returns nothing, so success can
    /// only be read from the report row.
    /// </summary>
    public static void DeleteOneStudentDisciplineIncidentAssociation_v6(MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation item
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string student_name = null
        , string incident_id = null)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        // The v6 client class is constructed with the same configuration object as the other
        // deleters.
        var Api = new MelbeLix.Sdk.v6.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);
        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            // Only item.Id is sent to the delete call. The rest of the item is used just for the
            // report.
            var result = Api.DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(item.Id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);

        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Each part is added only when non-empty. Name "Ann", unique id "123" and incident "7"
        // give "DeleteOneStuDisciplineIncidentAssoc: Student: Ann Student: 123 Incident#: 7 Ref
        // ID: <id>". item.StudentReference is read outside the try block.
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentAssoc:"
            + (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name)
            + (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId)
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id)
            + " Ref ID: " + item.Id;
        dr["ERROR"] = "DeleteOneStuDisciplineIncidentAssoc Status: " + statuscode.ToString() + " " + message + " ";
        dr["ERROR_CODE"] = statuscode.ToString();
        // Unlike the id-only variant, the report carries the serialized item, so the deleted
        // association's contents stay visible in the detail table.
        dr["JSON_SENT"] = item.ToJson();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        // No return follows this call, so callers that need a success flag must use the
        // ByReferenceId_v6 variant.
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentDisciplineIncidentAssociation, "Delete",
            ref dt_detail, "DeleteOneStudentDisciplineIncidentAssociation_v6");
    }
    /// <summary>
    /// Id-only form of the v6 discipline incident association delete. It takes optional name and
    /// incident labels and returns the IsHttpError-based flag.
    /// </summary>
    public static bool DeleteOneStudentDisciplineIncidentAssociationByReferenceId_v6(string resource_id
        , MelbeLix.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string student_name = null
        , string incident_id = null)
    {
        var v7_sw = System.Diagnostics.Stopwatch.StartNew();
        var Api = new MelbeLix.Sdk.v6.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);

        Int32 statuscode = 0;
        string message = "";
        Dictionary<string, string> v7_headers = new Dictionary<string, string>();
        string v7_ElapsedMilliseconds = "";
        string v7_REtriesInvoked = "";
        string v7_HttpStatusCodes = "";

        try
        {
            var result = Api.DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(resource_id, string.Empty);
            statuscode = result.StatusCode;
            v7_headers = (Dictionary<string, string>)result.Headers;
            v7_headers?.TryGetValue("ElapsedMilliseconds", out v7_ElapsedMilliseconds);
            v7_headers?.TryGetValue("RetriesInvoked", out v7_REtriesInvoked);
            v7_headers?.TryGetValue("HttpStatusCodes", out v7_HttpStatusCodes);

        }
        catch (ApiException e)
        {
            statuscode = e.ErrorCode;
            message = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Same conditional labels as the object variant, but with " for student: " and no
        // StudentUniqueId. Name "Ann", incident "7" and id "r1" give
        // "DeleteOneStuDisciplineIncidentAssoc: for student: Ann Incident#: 7 Ref ID: r1".
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentAssoc:"
            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
            + (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) 
            + " Ref ID: " + resource_id;
        // ERROR holds only the code and message here. The operation name is carried by ERROR_STU
        // instead.
        dr["ERROR"] = statuscode.ToString() + " " + message ;
        dr["ERROR_CODE"] = statuscode.ToString();
        dr["API_RunDuration"] = v7_ElapsedMilliseconds;
        dr["RetriesInvoked"] = v7_REtriesInvoked;
        dr["HttpStatusCodes"] = v7_HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = v7_sw.ElapsedMilliseconds.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.StudentDisciplineIncidentAssociation, "Delete",
            ref dt_detail, "DeleteOneStudentDisciplineIncidentAssociationByReferenceId_v6");

        return !RalvoBexEvents.IsHttpError(statuscode.ToString());
    }
    #endregion
    //NE SPECIFIC 
}
