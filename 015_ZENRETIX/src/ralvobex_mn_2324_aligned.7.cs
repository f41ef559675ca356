/*
 * Deletes student-related records on a remote API by reference ID and logs one report row per
 * delete attempt. Each working delete method builds an SDK API object from the given configuration
 * and calls its delete-with-HTTP-info endpoint. It then reads the status code and the timing and
 * retry headers, or turns an exception into a code and message. Finally it adds a row to dt_detail
 * through Reporting and returns true unless the code counts as an HTTP error. The batch method
 * feeds each row of a table of school associations to a per-record delete.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBexSdkFactory;
using HttpClient.Sdk;
using Ionic.Zip;
using PrinoTec;
using IxteZa;
using ZENRETIXHttpResults;
using ZENRETIXShared;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using Telerik.Web.UI;
using static System.Net.WebRequestMethods;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    public static bool DeleteOneStudentSectionAssociationByReferenceId(string resourceId, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string student_name = null, string local_course_code = null)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSectionAssociationsApi apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSectionAssociationsApi(clientConfigV7);
        // These defaults reach the report row unchanged when no header supplies a value.
        int intStatusCode = 0;
        string strError = "";
        Dictionary<string, string> response_headers = new Dictionary<string, string>();
        string strElapsedMilliseconds = "";
        string strRetriesInvoked = "";
        string strHttpStatusCodes = "";

        try
        {
            RalvoBex.MN.Sdk.Client.ApiResponse<object> r = apiInstance.DeletestudentSectionAssociationByIdWithHttpInfo(resourceId, string.Empty);
            intStatusCode = r.StatusCode;

            // If the headers are not a Dictionary<string, string>, the cast throws. The general
            // catch below then records -1 and the exception message.
            response_headers = (Dictionary<string, string>)r.Headers;
            if (response_headers != null)
            {
                // When a key is absent, TryGetValue sets the out variable to null, replacing the
                // "" default.
                response_headers.TryGetValue("ElapsedMilliseconds", out strElapsedMilliseconds);
                response_headers.TryGetValue("RetriesInvoked", out strRetriesInvoked);
                response_headers?.TryGetValue("HttpStatusCodes", out strHttpStatusCodes);
            }
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException ex)
        {
            // An ApiException carries the server's error code, so the row and the return value
            // reflect the real HTTP status.
            intStatusCode = ex.ErrorCode;
            strError = ex.Message;
        }
        catch (Exception ex)
        {
            // -1 marks a failure with no HTTP status, such as a network or cast error.
            intStatusCode = -1;
            strError = ex.Message;
        }

        DataRow dr_detail = dt_detail.NewRow();

        // Optional parts drop out when empty. For example, student_name "Ann" with no course code
        // and resourceId "123" gives "DeleteOneStudentSectionAssociationByReferenceId for student:
        // Ann Reference ID: 123".
        dr_detail["ERROR_STU"] = "DeleteOneStudentSectionAssociationByReferenceId " + (string.IsNullOrEmpty(student_name) ? "" : "for student: " + student_name) + (string.IsNullOrEmpty(local_course_code) ? "" : " Local Course Code: " + local_course_code) + " Reference ID: " + resourceId;
        dr_detail["ERROR"] = "DeleteStudentSectionAssociations Status: " + intStatusCode.ToString() + " " + strError;
        dr_detail["ERROR_CODE"] = intStatusCode.ToString();
        dr_detail["API_RunDuration"] = strElapsedMilliseconds;
        dr_detail["RetriesInvoked"] = strRetriesInvoked;
        dr_detail["HttpStatusCodes"] = strHttpStatusCodes;
        dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        // dt_detail is passed by ref so the reporting helper adds this row to the caller's table,
        // tagged with the resource type, the action and this method's name.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Delete", ref dt_detail, "DeleteOneStudentSectionAssociationByReferenceId");

        // Success is judged only from the status code as a string. The same code is what the
        // report row shows.
        return !PrinoTec.RalvoBexEvents.IsHttpError(intStatusCode.ToString());
    }

    /// <summary>
    /// Obsolete with error set to true makes any call to this method a compile-time error.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static bool DeleteOneStudentSectionAttendanceEventByReferenceId(string resourceId, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string local_course_code = null)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
        return true;
    }

    /// <summary>
    /// Also a compile-time error to call; the body does nothing.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static void DeleteOneStudentSectionAttendanceEvents_ForOneDay(string stateId, string studentName, int ralvobexSchoolId, string attendance_date, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        return;
    }
    /// <summary>
    /// Same call, header and exception handling as the section association delete, aimed at special
    /// education program associations.
    /// </summary>
    public static bool DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(string resourceId, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string student_name = null)
    {
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSpecialEducationProgramAssociationsApi apiInstance = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);
        int intStatusCode = 0;
        string strError = "";
        Dictionary<string, string> response_headers = new Dictionary<string, string>();
        string strElapsedMilliseconds = "";
        string strRetriesInvoked = "";
        string strHttpStatusCodes = "";

        try
        {
            RalvoBex.MN.Sdk.Client.ApiResponse<object> r = apiInstance.DeletestudentSpecialEducationProgramAssociationByIdWithHttpInfo(resourceId, string.Empty);
            intStatusCode = r.StatusCode;

            response_headers = (Dictionary<string, string>)r.Headers;
            if (response_headers != null)
            {
                response_headers.TryGetValue("ElapsedMilliseconds", out strElapsedMilliseconds);
                response_headers.TryGetValue("RetriesInvoked", out strRetriesInvoked);
                response_headers?.TryGetValue("HttpStatusCodes", out strHttpStatusCodes);
            }
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException ex)
        {
            intStatusCode = ex.ErrorCode;
            strError = ex.Message;
        }
        catch (Exception ex)
        {
            intStatusCode = -1;
            strError = ex.Message;
        }

        DataRow dr_detail = dt_detail.NewRow();

        // With student_name "Ann" the row text becomes "StudentSpecialEducationProgramAssociations
        // refernce id:Student: Ann". The resourceId itself is not written into ERROR_STU.
        string studentNameToUse = string.IsNullOrEmpty(student_name) ? "" : $"Student: {student_name}";

        dr_detail["ERROR_STU"] = $"StudentSpecialEducationProgramAssociations refernce id:{studentNameToUse}";
        // The status code leads the ERROR text, e.g. "404 DeleteOneSSEPA  " followed by the
        // exception message.
        dr_detail["ERROR"] = intStatusCode.ToString() + " " + $"DeleteOneSSEPA  {strError}";
        dr_detail["ERROR_CODE"] = intStatusCode.ToString();
        dr_detail["API_RunDuration"] = strElapsedMilliseconds;
        dr_detail["RetriesInvoked"] = strRetriesInvoked;
        dr_detail["HttpStatusCodes"] = strHttpStatusCodes;
        dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "delete", ref dt_detail, "DeleteOneStudentSpecialEducationProgramAssociationByReferenceId");

        return !PrinoTec.RalvoBexEvents.IsHttpError(intStatusCode.ToString());
    }
    public static bool DeleteOneStudentTitleIPartAProgramAssociationByReferenceId(string resourceId, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string student_name = null)
    {
        return true;
    }
    public static void DeleteSomeStudentSchoolAssociations_ByReferenceIDs(ref System.Data.DataTable dt_original_SSAs, string student_name, RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail)
    {
        RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSchoolAssociationsApi ssa_API = new RalvoBex.MN.Sdk.Apis.Mnprofile.StudentSchoolAssociationsApi(clientConfigV7);
        // Every row must have Ref_Id and EntryDate columns. An empty table deletes nothing. Each
        // per-record delete's boolean result is ignored, so one failure does not stop the loop.
        for (int i = 0; i < dt_original_SSAs.Rows.Count; i++)
        {
            string resourceId = dt_original_SSAs.Rows[i]["Ref_Id"].ToString();
            // ToString turns a DBNull EntryDate into an empty string before it is passed on.
            string entryDate = dt_original_SSAs.Rows[i]["EntryDate"].ToString();
            ralvobex_mn_2324_aligned.DeleteOneStudentSchoolAssociationByReferenceId(resourceId, clientConfigV7, ref dt_detail, student_name, entryDate);
        }
        return;
    }
}
