/*
 * Deletes single records through the MN SDK API by reference id, one resource kind per method, and
 * logs each attempt as a row in the caller's detail DataTable. The working methods share one path:
 * build that resource's API client from the given Configuration, call its delete-by-id method, and
 * take the HTTP status from the response or from a caught ApiException. They then fill a new row
 * with identifying text, status and message, and pass it to
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. Most also time the work with a Stopwatch
 * and copy the elapsed-time, retry and status-code headers into the row. Each returns the negation
 * of RalvoBexEvents.IsHttpError on the status code; other methods have empty bodies or return a
 * fixed bool without calling the API.
 */
using Ionic.Zip;
using MySql.Data.MySqlClient;
using BririVio;

using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Data.Common;
using Telerik.Web.UI;

using iTextSharp.text;
using iTextSharp.text.pdf;
using FileHelpers;

using RestSharp;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Diagnostics;
using System.Web.Configuration;
using System.Collections.Concurrent;
using System.Net.Http;

using KellermanSoftware.NetEmailValidation;
using System.Net.Http.Headers;
using PrinoTec.ValidationTypes;
using IxteZa;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis;
using RalvoBex.MN.Sdk.Apis.proxy.MN.v2.Api;
using RalvoBex.MN.Sdk.Apis.proxy.MN.v2.Model;
using static ZENRETIX.ralvobex_zenretix;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Deletes one section by its reference id and always adds one report row when the call returns
    /// or throws ApiException. local_course_code is optional and only labels the row. The result is
    /// true unless RalvoBexEvents.IsHttpError flags the status code as text, so the caller's
    /// success test depends entirely on that helper.
    /// </summary>
    public static bool DeleteOneSectionByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        // The timer starts before the API client is built, so ZENRETIX_RunDuration covers client
        // setup, the call and the row building. That differs from API_RunDuration, which comes
        // from the response headers.
        Stopwatch timer = Stopwatch.StartNew();
        // A new client is built from clientConfigV7 on every call; nothing is cached between
        // deletes.
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.SectionsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        // These start as empty strings so that when no header dictionary is available, the report
        // columns get "" and not null.
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            // The WithHttpInfo variant is used because it exposes both StatusCode and Headers.
            // Only ApiException is caught below, so any other exception leaves the method before a
            // row is built or reported.
            var apiResponse = apiInstance.DeletesectionByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            // A null Headers value casts to null, and the ?. lookups below then do nothing,
            // leaving the three values as "".
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            // When a dictionary exists but lacks a key, TryGetValue sets the out variable to null,
            // replacing the "" default, so that report column receives null.
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            // On failure the exception's ErrorCode takes the place of the response status, and its
            // Message becomes the text appended to the ERROR column.
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        // NewRow only creates a row with dt_detail's schema; it is not yet in the table. Every
        // column name assigned below must exist in that schema, or the indexer throws
        // ArgumentException.
        DataRow dr = dt_detail.NewRow();
        // Example: resourceId "abc" with local_course_code "MATH1" gives "Section reference id:
        // abc  Local Course Code: MATH1"; null or "" drops the course part.
        dr["ERROR_STU"] = "Section reference id: " + resourceId + (!string.IsNullOrEmpty(local_course_code) ? ("  Local Course Code: " + local_course_code) : "");
        // Example: status 204 with no exception gives "DeleteSection Status: 204 " with a trailing
        // space, because errText is "" and the separator space is always added.
        dr["ERROR"] = "DeleteSection Status: " + statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;      
        // Read here, before the row is reported, so the time covers client setup, the API call and
        // row filling, but not the Reporting step.
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        // The row, the resource type and the action string "delete" go to the Reporting helper,
        // which receives the table by ref and adds the row.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Section, "delete", ref dt_detail);
        // The int status is turned into a string because IsHttpError takes text; the method
        // reports success as the negation of that check.
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }
    /// <summary>
    /// Deletes one session by reference id on the same path as the section delete, but without a
    /// Stopwatch or header reads. The API_RunDuration, RetriesInvoked, HttpStatusCodes and
    /// ZENRETIX_RunDuration columns are not set here.
    /// </summary>
    public static bool DeleteOneSessionByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.SessionsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";

        try
        {
            var apiResp = apiInstance.DeletesessionByIdWithHttpInfo(resourceId);
            statusCode = apiResp.StatusCode;
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // Only the reference id identifies the row, since this method takes no course code.
        dr["ERROR_STU"] = "Session reference id: " + resourceId;
        dr["ERROR"] = "DeleteSession Status: " + statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        // This passes the action as "Delete" with a capital D, while the section method passes
        // "delete".
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Session, "Delete", ref dt_detail);
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

    /// <summary>
    /// Obsolete with error set to true makes any call to this method a compile-time error; the body
    /// is empty.
    /// </summary>
    [Obsolete("Not Used in MN Yet.", true)]
    public static void DeleteOneStaff_StaffCohortAssociations(string stateId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Also marked Obsolete with error true, so calls do not compile.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static void DeleteOneStaff_StaffEducationOrganizationAssignmentAssociations(string stateId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Marked Obsolete with error true; it takes a MySqlConnection and a yearXXYY string unlike the
    /// by-reference-id methods, but any call fails to compile.
    /// </summary>
    [Obsolete("Not Used in MN YET", true)]
    public static void DeleteOneStaff_StaffSectionAssociations(MySqlConnection myConnection, string stateId, string yearXXYY, Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Returns false without calling the API or adding a report row, so a caller checking the
    /// result treats this delete as not succeeded.
    /// </summary>
    public static bool DeleteOneStaffCohortAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        bool nullSucceeded = false;

        return nullSucceeded;
    }

    /// <summary>
    /// Returns true without calling the API or adding a report row, so a caller sees success for
    /// every reference id.
    /// </summary>
    public static bool DeleteOneStaffEducationOrganizationAssignmentAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        bool nullSucceeded = true;

        return nullSucceeded;
    }

    /// <summary>
    /// Returns false without any API call or report row.
    /// </summary>
    public static bool DeleteOneStaffEducationOrganizationContactAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        bool nullSucceeded = false;

        return nullSucceeded;
    }

    /// <summary>
    /// Returns false without any API call or report row.
    /// </summary>
    public static bool DeleteOneStaffSchoolAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        bool nullSucceeded = false;

        return nullSucceeded;
    }
    /// <summary>
    /// Deletes one staff-section association by reference id, timing the work and copying the
    /// response headers into the row like the section delete. Here local_course_code has no default
    /// value, so every caller must pass it, though null or "" still just leaves it out of the
    /// label.
    /// </summary>
    public static bool DeleteOneStaffSectionAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code)
    {
        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StaffSectionAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            var apiResponse= apiInstance.DeletestaffSectionAssociationByIdWithHttpInfo(resourceId); 
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            // As in the section delete, a null Headers value leaves the three header strings as ""
            // through the ?. lookups.
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Example: resourceId "r1" and local_course_code "ENG" give "StaffSectionAssociation
        // reference id: r1  Local Course Code: ENG".
        dr["ERROR_STU"] = "StaffSectionAssociation reference id: " + resourceId + (!string.IsNullOrEmpty(local_course_code) ? ("  Local Course Code: " + local_course_code):"");
        dr["ERROR"] = "DeleteStaffSectionAssociation Status: " + statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        // The resource type StaffSectionAssociation lets the Reporting helper count this row apart
        // from section rows.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "delete", ref dt_detail);
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

    /// <summary>
    /// Obsolete with error true, so any call is a compile error; the body is empty.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static void DeleteOneStudent21stCenturyLearningCenterGrantProgramAssociation(MySqlConnection myConnection, string resourceId, string yearXXYY, Configuration clientConfigV7,
      ref DataTable dt_detail)
    {

    }

    /// <summary>
    /// Deletes one 21st Century Learning Center grant program association by reference id, with
    /// timing and header capture. student_name is optional and only labels the report row.
    /// </summary>
    public static bool DeleteOneStudent21stCenturyLearningCenterGrantProgramAssociationByReferenceId(string resourceId, Configuration clientConfigV7, 
            ref DataTable dt_detail, string student_name = null)
    {

        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.Student21stCenturyLearningCenterGrantProgramAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            // Only ApiException is caught, so other failures propagate before any row exists.
            var apiResponse = apiInstance.Deletestudent21stCenturyLearningCenterGrantProgramAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // This checks student_name against null, not empty: null gives "SPA reference ID: r1",
        // while "" gives "SPA reference ID: r1 student_name: " with nothing after the label.
        dr["ERROR_STU"] = "SPA reference ID: " + resourceId + (student_name != null ? " student_name: " + student_name : "");
        // The status code comes first in this message, then the operation name and the error text,
        // e.g. "404 DeleteOneStudent21stCenturyLearningCenterGrantProgramAssoc " plus the
        // exception message.
        dr["ERROR"] = statusCode.ToString() + " DeleteOneStudent21stCenturyLearningCenterGrantProgramAssoc " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Student21stCenturyLearningCenterGrantProgramAssociation, "Delete", ref dt_detail);
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

    /// <summary>
    /// Returns false without calling the API or adding a report row, whatever student_name is.
    /// </summary>
    public static bool DeleteOneStudentAcademicRecordByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        bool nullSucceeded = false;
        return nullSucceeded;
    }

    /// <summary>
    /// Deletes one ADSIS program association by reference id, with timing and header capture like
    /// the other timed deletes.
    /// </summary>
    public static bool DeleteOneStudentADSISProgramAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name =null)
    {

        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentADSISProgramAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            var apiResponse = apiInstance.DeletestudentADSISProgramAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // The reference id does not appear in this label; a null student_name concatenates as
        // empty, giving just "SPA: ".
        dr["ERROR_STU"] = "SPA: " + student_name;
        dr["ERROR"] = statusCode.ToString() + " DeleteOneStudentADSISProgramAssoc " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        // Action string "Delete" and resource type StudentADSISProgramAssociation identify the row
        // for the Reporting helper.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentADSISProgramAssociation, "Delete", ref dt_detail);
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

    /// <summary>
    /// Deletes one CEIS program association by reference id without a Stopwatch or header reads, so
    /// the timing and retry columns are not set here.
    /// </summary>
    public static bool DeleteOneStudentCEISProgramAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {

        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentCEISProgramAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";

        try
        {
            var apiResp = apiInstance.DeletestudentCEISProgramAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResp.StatusCode;
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // Example: resourceId "c9" and student_name "Lee" give "SPA reference ID: c9 student_name:
        // Lee"; a null name leaves only the id part.
        dr["ERROR_STU"] = "SPA reference ID: "+ resourceId + ( student_name != null ? " student_name: " +student_name : "" );
        dr["ERROR"] = statusCode.ToString() + " DeleteOneStudentCEISProgramAssoc " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        // The row is reported under StudentCEISProgramAssociation with action "Delete".
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentCEISProgramAssociation, "Delete", ref dt_detail);
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

    /// <summary>
    /// Obsolete with error set to false, so calls still compile and only produce a warning. Its
    /// client comes from the Resources namespace, not Mnprofile like the other working deletes.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for code Alignment", false)]
    public static bool DeleteOneStudentCohortAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentCohortAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            // This delete takes a second argument, passed here as null, besides the reference id.
            var apiResponse = apiInstance.DeleteStudentCohortAssociationByIdWithHttpInfo(resourceId, null);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // The label is fixed, so neither the reference id nor a name ends up in ERROR_STU; the
        // status and message in ERROR carry the details.
        dr["ERROR_STU"] = "StudentCohortAssociation: ";
        dr["ERROR"] = statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

        // Reported under StudentCohortAssociation with action "Delete" after the timing column is
        // set.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentCohortAssociation, "Delete", ref dt_detail);

        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));

    }

    /// <summary>
    /// Obsolete with error false, so calls compile with a warning. Uses the Resources-namespace
    /// client and the same timing and header steps as the other timed deletes.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for Alignment ", false)]
    public static bool DeleteOneStudentCTEProgramAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            var apiResponse = apiInstance.DeleteStudentCTEProgramAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // A null student_name gives just "StuCTEProgAssoc: "; the reference id is not part of this
        // label.
        dr["ERROR_STU"] = "StuCTEProgAssoc: " + student_name;
        dr["ERROR"] = statusCode.ToString() + " DeleteOneStuCTEProgAssoc " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

        // This method passes the action in lower case, "delete".
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociation, "delete", ref dt_detail);

        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

    /// <summary>
    /// Obsolete with error false, so calls compile with a warning. Deletes one discipline incident
    /// association; student_name and incident_id only shape the label.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for Alignment", false)]
    public static bool DeleteOneStudentDisciplineIncidentAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Empty or null parts are dropped. Example: student "Kim", incident "77", id "r5" give
        // "DeleteOneStuDisciplineIncidentAssoc: for student: Kim Incident#: 77 Ref ID: r5"; with
        // neither, "DeleteOneStuDisciplineIncidentAssoc: Ref ID: r5".
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resourceId;
        dr["ERROR"] = statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        // Reported under StudentDisciplineIncidentAssociation with action "Delete".
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentAssociation, "Delete", ref dt_detail);

        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));

    }

    /// <summary>
    /// Obsolete with error false; same steps as the discipline incident delete, but with the
    /// behavior-association client from the Resources namespace.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for Alignment", false)]
    public static bool DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentBehaviorAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Label built as in the incident delete: name and incident parts appear only when
        // non-empty, and the reference id always ends the text.
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentBehaviorAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resourceId;
        dr["ERROR"] = statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociation, "Delete", ref dt_detail);

        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));

    }

    /// <summary>
    /// Obsolete with error false; same steps again, using the non-offender association client.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for Alignment.", false)]
    public static bool DeleteOneStudentDisciplineIncidentNonOffenderAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";
        var apiHeaders = new Dictionary<string, string>();
        var stopWatchTime = "";
        var retriesInvoked = "";
        var httpStatusCodes = "";
        try
        {
            var apiResponse = apiInstance.DeleteStudentDisciplineIncidentNonOffenderAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResponse.StatusCode;
            var apiHeadersRaw = apiResponse.Headers;
            apiHeaders = (Dictionary<string, string>)apiHeadersRaw;
            apiHeaders?.TryGetValue("ElapsedMilliseconds", out stopWatchTime);
            apiHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }

        DataRow dr = dt_detail.NewRow();
        // Example: only incident_id "12" with id "r8" gives
        // "DeleteOneStuDisciplineIncidentNonOffenderAssoc: Incident#: 12 Ref ID: r8".
        dr["ERROR_STU"] = "DeleteOneStuDisciplineIncidentNonOffenderAssoc:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) + " Ref ID: " + resourceId;
        dr["ERROR"] = statusCode.ToString() + " " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        dr["API_RunDuration"] = stopWatchTime;
        dr["RetriesInvoked"] = retriesInvoked;
        dr["HttpStatusCodes"] = httpStatusCodes;
        dr["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociation, "Delete", ref dt_detail);

        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));

    }

    /// <summary>
    /// Deletes one early childhood screening program association by reference id without a
    /// Stopwatch or header reads, so the timing and retry columns are not set here.
    /// </summary>
    public static bool DeleteOneStudentEarlyChildhoodScreeningProgramAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        var apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentEarlyChildhoodScreeningProgramAssociationsApi(clientConfigV7);
        var statusCode = 0;
        var errText = "";

        try
        {
            var apiResp = apiInstance.DeletestudentEarlyChildhoodScreeningProgramAssociationByIdWithHttpInfo(resourceId);
            statusCode = apiResp.StatusCode;
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException e)
        {
            statusCode = e.ErrorCode;
            errText = e.Message;
        }
        DataRow dr = dt_detail.NewRow();
        // The reference id is not included in this label; a null student_name leaves just "SPA: ".
        dr["ERROR_STU"] = "SPA: " + student_name;
        dr["ERROR"] = statusCode.ToString() + " DeleteOneStudentEarlyChildhoodScreeningProgramAssoc " + errText;
        dr["ERROR_CODE"] = statusCode.ToString();
        // The row is reported under StudentEarlyChildhoodScreeningProgramAssociation with action
        // "Delete", and the return value follows the same IsHttpError test as the other deletes.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "Delete", ref dt_detail);
        return !(RalvoBexEvents.IsHttpError(statusCode.ToString()));
    }

}
