/*
 * Deletes single student-related resources from a remote service through the DormeRel SDK, one
 * resource id per call, and records each outcome as a row in a DataTable passed in by the caller,
 * using Reporting.AddCountableRowToRalvoBexReportWithDefaults. Each method builds an API client
 * from the given configuration and calls the matching delete-by-id endpoint. It takes the HTTP
 * status either from the response or from a caught ApiException, then writes the status, the
 * message and some identifying text into a new row. The ByReferenceId methods also time the call,
 * copy three response headers into the row, and return the negation of RalvoBexEvents.IsHttpError
 * for the status. The void methods log without timing; their bool overloads run them against a
 * fresh log table, scan its rows for errors and merge them into dt_detail.
 */
using System;
using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Model;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api.ResourceTasks;
using MySql.Data.MySqlClient;
using IxteZa;
using PrinoTec;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Data;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Xsl;
using System.Web.SessionState;
using System.Resources;
using System.Collections.Generic;
using BririVio;
using System.Diagnostics;
using Twilio;
using Twilio.TwiML;
using RestSharp;
using System.Diagnostics.Eventing.Reader;
using MySql.Data.MySqlClient.Memcached;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Deletes one association by id and passes one row for dt_detail to Reporting, then returns
    /// true unless IsHttpError flags the final status. Only ApiException is caught, so any other
    /// exception from building the client or from the call leaves the method before any row is
    /// made. student_name is appended to ERROR only when it is non-empty.
    /// </summary>
    public static bool DeleteOneStudentEducationOrganizationResponsibilityAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = "")
    {

        // The stopwatch starts before the API client is built, so ZENRETIX_RunDuration covers
        // client construction, the call and the header reads, while API_RunDuration comes from the
        // service's own header.
        var stopwatch = Stopwatch.StartNew();
        var studentEducationOrganizationResponsibilityAssociationsApi = new StudentEducationOrganizationResponsibilityAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        // Starts as an empty dictionary, so after an ApiException the reads below still run.
        // TryGetValue then finds no keys and sets all three values to null, not to the empty
        // strings they start with.
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";
        try
        {
            DormeRel.Sdk.Client.ApiResponse<Object> apiResponse = studentEducationOrganizationResponsibilityAssociationsApi.DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;
            // A null Headers casts to a null dictionary, and the ?. reads below then skip it, so
            // the three values keep their empty defaults.
            headers = (Dictionary<string, string>)apiResponse.Headers;
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            // ErrorCode becomes both the logged and the returned status. For example, an ErrorCode
            // of 404 puts "Status: 404 <message>" into ERROR.
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        // These reads sit after the try, so they run on success and on failure alike. Any key
        // missing from the dictionary makes TryGetValue set its out value to null.
        headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
        headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
        headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);


        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        dr_referrals_detail["ERROR_STU"] = "Student Education Organization Responsibility Associations reference id: " + resource_id + " ";
        // Traced example: status 404, message M and student name N give
        // "DeleteOneStudentEducationOrganizationResponsibilityAssociations Status: 404 M Student:
        // N ". With no name the text ends after "M ".
        dr_referrals_detail["ERROR"] = "DeleteOneStudentEducationOrganizationResponsibilityAssociations Status: " + statusCode + " " + error_message + " ";
        dr_referrals_detail["ERROR"] += (!String.IsNullOrEmpty(student_name)) ? "Student: " + student_name + " " : "";
        // The int is stored directly, while the void methods store a string. The bool overloads
        // read ERROR_CODE back with ToString, so either way they get the same digits.
        dr_referrals_detail["ERROR_CODE"] = statusCode;

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        // Read after the row is filled but before Reporting is called, so the time of the
        // reporting call itself is not counted.
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        // The row is not added to dt_detail here. It goes to Reporting together with the resource
        // type and the process type, and Reporting receives dt_detail by ref.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStuEdOrgRespAssns, Reporting.RalvoBexProcessTypes.delete, ref dt_detail);
        // The result follows only the status code. A caught ApiException whose ErrorCode
        // IsHttpError does not flag still returns true.
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Untimed delete of a homeless program association. It logs only the status and the message,
    /// with no header or duration columns, and returns nothing. Callers that need a result use the
    /// bool overload below, which runs this method.
    /// </summary>
    public static void DeleteOneStudentHomelessProgramAssociation(MySqlConnection myConnection, string resource_id, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            var studentHomelessProgramAssociationsApi = new StudentHomelessProgramAssociationsApi(clientConfigV7);
            int statusCode=0;
            string error_message = "";
        try
            {
                // Only the StatusCode of the response is kept; its headers are not read.
                statusCode = studentHomelessProgramAssociationsApi.DeleteStudentHomelessProgramAssociationByIdWithHttpInfo(resource_id).StatusCode;
            }
            catch (DormeRel.Sdk.Client.ApiException ex)
            {
                statusCode = ex.ErrorCode;
                error_message = ex.Message;
            }
            //// log messages ////
            DataRow dr_referrals_detail = dt_detail.NewRow();
            dr_referrals_detail["ERROR_STU"] = "Student Homeless Program Association resource id: " + resource_id;
            // ERROR holds just the code and the message, for example "404 M". With an empty
            // message the text ends in a trailing space.
            dr_referrals_detail["ERROR"] = statusCode + " " + error_message;
            dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteHomelessProgramEnrollment, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);
        }

        /// <summary>
        /// Runs the void overload into a table of its own, so the scan sees only the rows from this
        /// call, then returns true when none of them counts as an error. http_code ends as the
        /// ERROR_CODE of the last row scanned, and error_message as the ERROR of the last flagged
        /// row. Both stay empty when no row was produced.
        /// </summary>
        public static bool DeleteOneStudentHomelessProgramAssociation(MySqlConnection myConnection, string resource_id, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
        {

            // Must come from createRalvoBexErrorLogDT so the IS_ERROR and ERROR_CODE columns read
            // below exist.
            DataTable temp_log = Reporting.createRalvoBexErrorLogDT();
            // The void overload appends to temp_log, not to dt_detail, so rows already in
            // dt_detail from earlier calls can never be counted here.
            DeleteOneStudentHomelessProgramAssociation(myConnection, resource_id, yearXXYY, clientConfigV7, ref temp_log);
            int number_of_errors = 0;
            error_message = "";
            http_code = "";
            // With no rows the loop is skipped, both out values stay empty and the method returns
            // true.
            if (temp_log.Rows.Count > 0)
            {
                //// were there MDM errors? ////
                for (int i = 0; i < temp_log.Rows.Count; i++)
                {
                    string error_yn = temp_log.Rows[i]["IS_ERROR"].ToString();
                    string error_code = temp_log.Rows[i]["ERROR_CODE"].ToString();
                    // Overwritten on every row, flagged or not, so it ends as the code of the last
                    // row.
                    http_code = error_code;
                    // Both tests must pass. A row marked "Y" whose code IsHttpError does not flag
                    // is not counted, and neither is a flagged code on a row not marked "Y".
                    if (error_yn == "Y" && RalvoBexEvents.IsHttpError(error_code))
                    {
                        //// row had an error ////
                        number_of_errors += 1;
                        // When several rows are flagged, only the message of the last one is kept.
                        error_message = temp_log.Rows[i]["ERROR"].ToString();
                    }
                }
            }
            // The merge runs after the scan whatever the outcome, so dt_detail receives this
            // call's rows on success and on failure.
            dt_detail.Merge(temp_log);
            return (number_of_errors == 0);
        }

    /// <summary>
    /// Timed delete of a homeless program association. Here the header reads sit inside the try, so
    /// after an ApiException the three timing values keep their empty-string defaults.
    /// </summary>
    public static bool DeleteOneStudentHomelessProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var studentHomelessProgramAssociationsApi = new StudentHomelessProgramAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";

        try
        {

            var apiResponse = studentHomelessProgramAssociationsApi.DeleteStudentHomelessProgramAssociationByIdWithHttpInfo(resource_id);

            statusCode = apiResponse.StatusCode;

            // A null cast result is skipped by ?., and a missing key sets the matching value to
            // null.
            var headers = (Dictionary<string, string>)apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        // student_name defaults to null, and null concatenates as empty text. For example, id
        // "abc" with no name gives "SPA: abc ".
        dr_referrals_detail["ERROR_STU"] = "SPA: " + resource_id + " " + student_name;
        // The code comes first here, for example "404 DeleteOneStudentHomelessProgramAssoc M". On
        // success with no message the text ends in a trailing space.
        dr_referrals_detail["ERROR"] = statusCode + " DeleteOneStudentHomelessProgramAssoc " + error_message;
        dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        // Uses the same resource type as the void overload above, so both kinds of homeless delete
        // are reported under one resource type.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteHomelessProgramEnrollment, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }

        /// <summary>
        /// Untimed delete of a language instruction program association. It logs the status and the
        /// message under DeleteStuLanguageInstructionProgEnr and returns nothing.
        /// </summary>
        public static void DeleteOneStudentLanguageInstructionProgramAssociation(MySqlConnection myConnection, string resource_id, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            var studentLanguageInstructionProgramAssociationsApi = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);
            int statusCode=0;
            string error_message = "";
        try
            {
                // Only StatusCode is kept from the response.
                statusCode = studentLanguageInstructionProgramAssociationsApi.DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(resource_id).StatusCode;
            }
            catch (DormeRel.Sdk.Client.ApiException ex)
            {
                statusCode = ex.ErrorCode;
                error_message = ex.Message;
            }
            //// log messages ////
            DataRow dr_referrals_detail = dt_detail.NewRow();
            // The id is the only identifying text in this row.
            dr_referrals_detail["ERROR_STU"] = "SLIPA resource id: " + resource_id;
            dr_referrals_detail["ERROR"] = statusCode + " " + error_message;
            dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStuLanguageInstructionProgEnr, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);
        }


    /// <summary>
    /// Timed delete of a language instruction program association. Its header reads are inside the
    /// try, so after a failure the duration and retry values stay empty strings.
    /// </summary>
    public static bool DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var studentLanguageInstructionProgramAssociationsApi = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";

        try
        {
            var apiResponse = studentLanguageInstructionProgramAssociationsApi.DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(resource_id);

            statusCode = apiResponse.StatusCode;

            var headers = (Dictionary<string, string>)apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        // A null student_name adds nothing after the trailing space.
        dr_referrals_detail["ERROR_STU"] = "SLIPA: " + resource_id + " " + student_name;
        dr_referrals_detail["ERROR"] = statusCode + " DeleteOneStuLanguageInstructionProgAssoc " + error_message;
        dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStuLanguageInstructionProgEnr, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);
        // True unless IsHttpError flags the status, whether that status came from the response or
        // from ApiException.ErrorCode.
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// version 6 of API
    /// </summary>
    public static bool DeleteOneStudentParentAssociationByReferenceId_v6(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // Same timed pattern as the other ByReferenceId methods, with the header reads inside the
        // try.
        var stopwatch = Stopwatch.StartNew();
        // The client class comes from the v6 namespace of the SDK but is built from the same
        // configuration object the other methods use.
        var studentParentAssociationsApi = new DormeRel.Sdk.v6.Api.Resources.StudentParentAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";

        try
        {

            var apiResponse = studentParentAssociationsApi.DeleteStudentParentAssociationByIdWithHttpInfo(resource_id);

            statusCode = apiResponse.StatusCode;

            var headers = (Dictionary<string, string>)apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        dr_referrals_detail["ERROR_STU"] = "StuParentAssoc reference id: " + resource_id;
        // For example, "DeleteStudentParentAssociations Status: 404 M". No student name is taken
        // or added.
        dr_referrals_detail["ERROR"] = "DeleteStudentParentAssociations Status: " + statusCode + " " + error_message;
        dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        // Reported under the ParentAssociation resource type with process type Delete.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.ParentAssociation, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// Untimed delete of a student program association by id. It logs under
    /// DeleteStuProgramEnrollment and returns nothing; the bool overload below wraps it.
    /// </summary>
    public static void DeleteOneStudentProgramAssociation(MySqlConnection myConnection, string resource_id, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            var studentProgramAssociationsApi = new StudentProgramAssociationsApi(clientConfigV7);
            int statusCode=0;
            string error_message = "";
        try
            {
                statusCode = studentProgramAssociationsApi.DeleteStudentProgramAssociationByIdWithHttpInfo(resource_id).StatusCode;
            }
            catch (DormeRel.Sdk.Client.ApiException ex)
            {
                statusCode = ex.ErrorCode;
                error_message = ex.Message;
            }
            //// log messages ////
            DataRow dr_referrals_detail = dt_detail.NewRow();
            // The row carries only the id, with no program or student text.
            dr_referrals_detail["ERROR_STU"] = "SPA resource id: " + resource_id;
            dr_referrals_detail["ERROR"] = statusCode + " " + error_message;
            dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStuProgramEnrollment, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);
        }

        /// <summary>
        /// Same wrapper logic as the homeless overload: a private temp_log and a scan for rows
        /// marked "Y" whose ERROR_CODE IsHttpError flags. http_code is left at the last row's code
        /// and error_message at the last flagged row's text.
        /// </summary>
        public static bool DeleteOneStudentProgramAssociation(MySqlConnection myConnection, string resource_id, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, out string http_code, out string error_message)
        {

            DataTable temp_log = Reporting.createRalvoBexErrorLogDT();
            // Rows go to temp_log first, so the error scan cannot see anything already in
            // dt_detail.
            DeleteOneStudentProgramAssociation(myConnection, resource_id, yearXXYY, clientConfigV7, ref temp_log);
            int number_of_errors = 0;
            error_message = "";
            http_code = "";
            if (temp_log.Rows.Count > 0)
            {
                //// were there MDM errors? ////
                for (int i = 0; i < temp_log.Rows.Count; i++)
                {
                    string error_yn = temp_log.Rows[i]["IS_ERROR"].ToString();
                    string error_code = temp_log.Rows[i]["ERROR_CODE"].ToString();
                    http_code = error_code;
                    // Counts a row only when both the IS_ERROR marker and the status test agree.
                    if (error_yn == "Y" && RalvoBexEvents.IsHttpError(error_code))
                    {
                        //// row had an error ////
                        number_of_errors += 1;
                        error_message = temp_log.Rows[i]["ERROR"].ToString();
                    }
                }
            }
            // dt_detail gets the rows whether or not any error was found.
            dt_detail.Merge(temp_log);
            return (number_of_errors == 0);
        }

    /// <summary>
    /// program_type and program_name feed only the log text; the delete uses resource_id alone.
    /// </summary>
    public static bool DeleteOneStudentProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string program_type = null, string program_name = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var studentProgramAssociationsApi = new StudentProgramAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        string elapsedMilliseconds="", retriesInvoked="", httpStatusCodes="";

        try
        {
               var apiResponse = studentProgramAssociationsApi.DeleteStudentProgramAssociationByIdWithHttpInfo(resource_id);

               statusCode = apiResponse.StatusCode;

                // Declared inside the try, so after an ApiException the three header values stay
                // empty strings.
                Dictionary<string, string> headers = (Dictionary<string, string>)apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        // For example, id "abc", program name P and a null student give "SPA: abc P For: ".
        dr_referrals_detail["ERROR_STU"] = "SPA: " + resource_id + " " + program_name + " For: " + student_name;
        // With a null program_type the text ends in "Program Type: ".
        dr_referrals_detail["ERROR"] = statusCode + " DeleteOneSPA " + error_message + " Program Type: " +  program_type;
        dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();
        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        // Reported under DeleteStuProgramEnrollment, the same resource type the untimed overload
        // uses.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStuProgramEnrollment, Reporting.RalvoBexProcessTypes.delete, ref dt_detail);

        return !RalvoBexEvents.IsHttpError(statusCode.ToString());



    }

    /// <summary>
    /// Removes a student's program associations for two program types in turn, "Regular Education"
    /// and then "Cocurricular Programs". For each type it repeatedly looks up one reference id and
    /// deletes it, until the lookup returns an empty string or a delete fails. A failure on the
    /// first type does not skip the second. Every lookup and delete shares the same dt_detail.
    /// </summary>
    public static void DeleteOneStudentProgramAssociations_ExceptSpecialEducation(MySqlConnection myConnection, string stateId, string student_name, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // An empty string from the lookup means there is nothing of this type to delete, so the
        // loop for this type is skipped.
        string resource_id = GetOneStudentProgramAssociationReferenceIdByProgramType(myConnection, stateId, student_name, yearXXYY, clientConfigV7, "Regular Education",ref dt_detail);
        if (resource_id != "")
        {
            bool results;
            // The first id is already known to be non-empty, so the delete runs at least once.
            do
            {
                results = DeleteOneStudentProgramAssociationByReferenceId(resource_id, clientConfigV7, ref dt_detail, student_name, "Regular Education", "zenretix-TODO");
                if (results)
                {
                    // The lookup runs again after each successful delete, so each pass removes one
                    // association. For example, two matching associations take two deletes and
                    // three lookups.
                    resource_id = GetOneStudentProgramAssociationReferenceIdByProgramType(myConnection, stateId, student_name, yearXXYY, clientConfigV7, "Regular Education", ref dt_detail);
                }
                else
                {
                    // Clearing the id after a failed delete ends the loop, so a delete that keeps
                    // failing is not retried.
                    resource_id = "";
                }
            }
            while (resource_id != "");
        }
        // Runs whatever way the Regular Education loop ended.
        resource_id = GetOneStudentProgramAssociationReferenceIdByProgramType(myConnection, stateId, student_name, yearXXYY, clientConfigV7, "Cocurricular Programs", ref dt_detail);
        if (resource_id != "")
        {
            bool results;
            do
            {
                // The failure rule is the same as above: a false result stops only this type's
                // loop.
                results = DeleteOneStudentProgramAssociationByReferenceId(resource_id, clientConfigV7, ref dt_detail, student_name, "Cocurricular Programs", "zenretix-TODO");
                if (results)
                {
                    resource_id = GetOneStudentProgramAssociationReferenceIdByProgramType(myConnection, stateId, student_name, yearXXYY, clientConfigV7, "Cocurricular Programs", ref dt_detail);
                }
                else
                {
                    resource_id = "";
                }
            }
            while (resource_id != "");
        }
    }

    /// <summary>
    /// Timed delete of a student school association. As in the first method, the headers start as
    /// an empty dictionary and are read after the try, so after an ApiException TryGetValue sets
    /// the three values to null.
    /// </summary>
    public static bool DeleteOneStudentSchoolAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = "")
    {
        var stopwatch = Stopwatch.StartNew();
        var studentSchoolAssociationsApi = new StudentSchoolAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";
        try
        {
           
            DormeRel.Sdk.Client.ApiResponse<Object> apiResponse = studentSchoolAssociationsApi.DeleteStudentSchoolAssociationByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;
            // A null Headers gives a null dictionary here, and the ?. reads below then skip it.
            headers = (Dictionary<string, string>)apiResponse.Headers;
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
        headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
        headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        dr_referrals_detail["ERROR_STU"] = "Student School Associations reference id: " + resource_id + " ";
        dr_referrals_detail["ERROR"] = "DeleteOneStudentSchoolAssociations Status: " + statusCode + " " + error_message + " ";
        // The student text is appended only for a non-empty name, so the default "" adds nothing.
        dr_referrals_detail["ERROR"] += (!String.IsNullOrEmpty(student_name)) ? "Student: " + student_name + " " : "";
        dr_referrals_detail["ERROR_CODE"] = statusCode;

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        // Reported under StudentSchoolAssociation with the lowercase delete process type.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, Reporting.RalvoBexProcessTypes.delete, ref dt_detail);
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// Timed delete of a Section 504 program association. Here student_name, program_type and
    /// program_name have no defaults and are used only in ERROR. The headers are read after the
    /// try, as in the school association delete.
    /// </summary>
    public static bool DeleteOneStudentSection504ProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name, string program_type, string program_name)
    {
        var stopwatch = Stopwatch.StartNew();
        var studentSection504ProgramAssociationsApi= new StudentSection504ProgramAssociationsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";
        try
        {
            
            DormeRel.Sdk.Client.ApiResponse<Object> apiResponse = studentSection504ProgramAssociationsApi.DeleteStudentSection504ProgramAssociationByIdWithHttpInfo(resource_id);
            statusCode = apiResponse.StatusCode;
            headers = (Dictionary<string, string>)apiResponse.Headers;
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
        headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
        headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        dr_referrals_detail["ERROR_STU"] = "Student Program Association reference id: " + resource_id + " ";
        dr_referrals_detail["ERROR"] = "DeleteOneStudentProgramAssociations Status: " + statusCode + " " + error_message + " ";
        dr_referrals_detail["ERROR"] += (!String.IsNullOrEmpty(student_name)) ? "Student: " + student_name + " " : "";
        // Each optional part is appended only when it is non-empty. With all three blank, ERROR
        // ends at the status and message followed by a single space.
        dr_referrals_detail["ERROR"] += (!String.IsNullOrEmpty(program_type)) ? "program type: " + program_type + " " : "";
        dr_referrals_detail["ERROR"] += (!String.IsNullOrEmpty(program_name)) ? "program_name: " + program_name + " " : "";
        // Stored as an int, as in the other post-try header methods.
        dr_referrals_detail["ERROR_CODE"] = statusCode;

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStudentSection504ProgramAssociation, Reporting.RalvoBexProcessTypes.delete, ref dt_detail);
        // True unless IsHttpError flags the status.
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Timed delete of a student school attendance event. Its header reads are inside the try, so
    /// after a failure the three values stay empty strings.
    /// </summary>
    public static bool DeleteOneStudentSchoolAttendanceEventByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = "")
    {
        var stopwatch = Stopwatch.StartNew();
        var studentSchoolAttendanceEventsApi = new StudentSchoolAttendanceEventsApi(clientConfigV7);
        int statusCode = 0;
        string error_message = "";
        string elapsedMilliseconds = "", retriesInvoked = "", httpStatusCodes = "";
        try
        {

            var apiResponse = studentSchoolAttendanceEventsApi.DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(resource_id);

            statusCode = apiResponse.StatusCode;

            Dictionary<string, string> headers = (Dictionary<string, string>)apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }

        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        dr_referrals_detail["ERROR_STU"] = "Student School Attendance Event reference id: " + resource_id + " ";
        dr_referrals_detail["ERROR"] = "DeleteOneStudentSchoolAttendanceEvent Status: " + statusCode + " " + error_message + " ";
        // The name is appended only when non-empty; for example, status 404 with message M and no
        // name gives "DeleteOneStudentSchoolAttendanceEvent Status: 404 M ".
        dr_referrals_detail["ERROR"] += (!String.IsNullOrEmpty(student_name)) ? "Student: " + student_name + " " : "";
        dr_referrals_detail["ERROR_CODE"] = statusCode;

        dr_referrals_detail["API_RunDuration"] = elapsedMilliseconds;
        dr_referrals_detail["RetriesInvoked"] = retriesInvoked;
        dr_referrals_detail["HttpStatusCodes"] = httpStatusCodes;
        dr_referrals_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        // Reported under StudentSchoolAttendanceEvent with the lowercase delete process type.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent, Reporting.RalvoBexProcessTypes.delete, ref dt_detail);
        return !RalvoBexEvents.IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// Untimed delete of a school food service program association. It logs the id, status and
    /// message under DeleteStuSchoolFoodServicesProgEnr and returns nothing, so callers get no
    /// result from it.
    /// </summary>
    public static void DeleteOneStudentSchoolFoodServiceProgramAssociation(MySqlConnection myConnection, string resource_id, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var studentSchoolFoodServiceProgramAssociationsApi = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);
        int statusCode=0;
        string error_message = "";
        try
        {
            // Only StatusCode is kept; an ApiException replaces it with ErrorCode below.
            statusCode = studentSchoolFoodServiceProgramAssociationsApi.DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(resource_id).StatusCode;
        }
        catch (DormeRel.Sdk.Client.ApiException ex)
        {
            statusCode = ex.ErrorCode;
            error_message = ex.Message;
        }
        //// log messages ////
        DataRow dr_referrals_detail = dt_detail.NewRow();
        dr_referrals_detail["ERROR_STU"] = "SSFSPA resource id: " + resource_id;
        // For example, "404 M", or the code followed by a space when there is no message.
        dr_referrals_detail["ERROR"] = statusCode + " " + error_message;
        dr_referrals_detail["ERROR_CODE"] = statusCode.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_referrals_detail, Reporting.RalvoBexResourceTypes.DeleteStuSchoolFoodServicesProgEnr, Reporting.RalvoBexProcessTypes.Delete, ref dt_detail);
    }

}
