/*
 * Deletes individual association resources through the generated SDK API classes, maps a
 * credential code to an achievement category and checks discipline codes, and pages through
 * program resources. Each delete reads the HTTP status from the response, or from the ApiException
 * if the call fails, and adds one row to the caller's detail table through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. Most return true when
 * RalvoBexEvents.IsHttpError does not flag that status. The dt_detail table passed by ref is the
 * shared state: it must have every column written, such as ERROR_STU, ERROR, ERROR_CODE and, in
 * the timed methods, API_RunDuration, RetriesInvoked, HttpStatusCodes and ZENRETIX_RunDuration.
 * QueryPrograms requests pages until the offset reaches its computed total, adding a row per page
 * and then one summary line.
 */
using DormeRel.Sdk.Models.Resources;
using RalvoBexDataLibrary;
using Ionic.Zip;
using ZENRETIX.Reports;
using PrinoTec;
using IxteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web.UI;
using MySql.Data.MySqlClient;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Responses.Encapsulated;
using PushSharp.Core;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// The status code comes from the response on success or from ApiException.ErrorCode on
    /// failure, so one report row describes either outcome.
    /// </summary>
    public static bool DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        DormeRel.Sdk.Api.Resources.StudentSchoolFoodServiceProgramAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        try
        {
            // Only ApiException is caught; any other exception type propagates out of the method
            // and no report row is written.
            var res = apiInstance.DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }
        // The row is built after the try/catch so that both success and failure are reported; this
        // overload has no student, so the ERROR_STU label ends after the prefix.
        DataRow row_detail = dt_detail.NewRow();

        row_detail["ERROR_STU"] = "" + "SSFSPA: " + "";
        row_detail["ERROR"] = "" + http_status_code.ToString() + " DeleteOneStuSchoolFoodServiceProgAssoc " + error_message;
        row_detail["ERROR_CODE"] = http_status_code.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations, Reporting.DATABASE_TASK_DELETE, ref dt_detail);
        // The status is passed to IsHttpError in string form, and the result is inverted, so true
        // means the delete was not classed as an HTTP error.
        return !RalvoBexEvents.IsHttpError(http_status_code.ToString());
    }
    /// <summary>
    /// Behaves like the overload above; the only difference is that student_name is appended to the
    /// ERROR_STU label.
    /// </summary>
    public static bool DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(string resource_id, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        DormeRel.Sdk.Api.Resources.StudentSchoolFoodServiceProgramAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        try
        {
            var res = apiInstance.DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }
        DataRow row_detail = dt_detail.NewRow();

        // A null student_name adds nothing to the concatenation, so the label matches the no-name
        // overload.
        row_detail["ERROR_STU"] = "" + "SSFSPA: " + student_name;
        row_detail["ERROR"] = "" + http_status_code.ToString() + " DeleteOneStuSchoolFoodServiceProgAssoc " + error_message;
        row_detail["ERROR_CODE"] = http_status_code.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations, Reporting.DATABASE_TASK_DELETE, ref dt_detail);
        return !RalvoBexEvents.IsHttpError(http_status_code.ToString());
    }
    /// <summary>
    /// Like the plain delete, but it also records API timing, retry count and status history from
    /// the response headers, plus local elapsed time.
    /// </summary>
    public static bool DeleteOneStudentSectionAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null, string local_course_code = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.StudentSectionAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSectionAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        Dictionary<string, string>? httpHeaders = new();
        string apiElapsedTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";

        try
        {
            var res = apiInstance.DeleteStudentSectionAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
            // The headers are read inside the try, so only a successful call fills them; after an
            // ApiException the three diagnostic strings keep their initial empty values.
            httpHeaders = (Dictionary<string, string>?)res.Headers;
            httpHeaders?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
            httpHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            httpHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }

        DataRow row_detail = dt_detail.NewRow();
        // Example: student "S1", course "ALG1", id "abc" gives
        // "DeleteOneStudentSectionAssociationByReferenceId for student: S1 Local Course Code: ALG1
        // Reference ID: abc"; with neither optional value it reads "...ByReferenceId  Reference
        // ID: abc" with two spaces.
        row_detail["ERROR_STU"] = "" + "DeleteOneStudentSectionAssociationByReferenceId " +
            (!string.IsNullOrEmpty(student_name) ? "for student: " + student_name : "") + "" +
            (!string.IsNullOrEmpty(local_course_code) ? " Local Course Code: " + local_course_code : "") + " " +
            "Reference ID: " + resource_id;
        row_detail["ERROR"] = "" + "DeleteStudentSectionAssociations Status: " + http_status_code.ToString() + " " + error_message;
        row_detail["ERROR_CODE"] = http_status_code.ToString();
        row_detail["API_RunDuration"] = apiElapsedTime;
        row_detail["RetriesInvoked"] = retriesInvoked;
        row_detail["HttpStatusCodes"] = httpStatusCodes;
        // Elapsed time is taken before the row is handed to Reporting, so report-writing time is
        // not part of the logged duration.
        row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSectionAssociations, Reporting.DATABASE_TASK_DELETE, ref dt_detail);

        // The stopwatch stops after the duration was already written to the row, so this stop does
        // not change the logged value.
        stopwatch.Stop();

        return !RalvoBexEvents.IsHttpError(http_status_code.ToString());
    }
    /// <summary>
    /// Deletes and logs without returning an outcome; the bool overload below calls it and works
    /// out success from the row this writes.
    /// </summary>
    public static void DeleteOneStudentSpecialEducationProgramAssociation(MySqlConnection myConnection,
string resource_id,
string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        try
        {
            var res = apiInstance.DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }
        DataRow row_detail = dt_detail.NewRow();

        row_detail["ERROR_STU"] = "" + "SSEPA resource id: " + resource_id;
        row_detail["ERROR"] = "" + http_status_code.ToString() + " " + error_message;
        row_detail["ERROR_CODE"] = http_status_code.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, Reporting.DATABASE_TASK_DELETE, ref dt_detail);
    }

    /// <summary>
    /// Runs the void overload against a fresh table from Reporting.createRalvoBexErrorLogDT, so
    /// only rows from this call are scanned, and then merges them into the caller's table. On
    /// return, http_code holds ERROR_CODE from the last row scanned, and error_message holds ERROR
    /// from the last row counted as an error.
    /// </summary>
    public static bool DeleteOneStudentSpecialEducationProgramAssociation(MySqlConnection myConnection,
string resource_id,
string yearXXYY,
DormeRel.Sdk.Client.Configuration clientConfigV7,
ref DataTable dt_detail,
out string http_code,
out string error_message)
    {

        DataTable dt_temp_ralvobex_detail = Reporting.createRalvoBexErrorLogDT();

        DeleteOneStudentSpecialEducationProgramAssociation(myConnection, resource_id, yearXXYY, clientConfigV7, ref dt_temp_ralvobex_detail);
        int http_error_count = 0;
        // Get error by filtering error log for errors:
        error_message = "";
        http_code = "";
        // When no rows were written, both out values stay empty and the method returns true.
        if (dt_temp_ralvobex_detail.Rows.Count > 0)
        {

            for (int dt_row = 0; dt_row < dt_temp_ralvobex_detail.Rows.Count; dt_row++)
            {


                // The void overload never sets IS_ERROR itself, so this value comes from what the
                // Reporting call filled in.
                string is_error = dt_temp_ralvobex_detail.Rows[dt_row]["IS_ERROR"].ToString();
                string current_code = dt_temp_ralvobex_detail.Rows[dt_row]["ERROR_CODE"].ToString();
                http_code = current_code;
                // A row counts only when it is flagged "Y" and its code is also one that
                // IsHttpError flags; either condition alone is not enough.
                if (is_error == "Y" && RalvoBexEvents.IsHttpError(current_code))
                {
                    http_error_count++;
                    error_message = dt_temp_ralvobex_detail.Rows[dt_row]["ERROR"].ToString();
                }
            }
        }
        // Merging after the scan appends the temporary rows to dt_detail, so the caller's log
        // still gets the delete's row.
        dt_detail.Merge(dt_temp_ralvobex_detail);


        // Example: a single row flagged "Y" whose code IsHttpError flags gives a count of 1, so
        // the result is false; any number of such rows gives false.
        return http_error_count == 0;
    }
    /// <summary>
    /// Unlike the plain overload, it reads the headers after the try/catch, stores ERROR_CODE as an
    /// int, appends the student to ERROR rather than ERROR_STU, and passes the literal task
    /// "delete".
    /// </summary>
    public static bool DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        Dictionary<string, string>? httpHeaders = new();
        string apiElapsedTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        try
        {
            var res = apiInstance.DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
            httpHeaders = (Dictionary<string, string>?)res.Headers;
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }
        // On an ApiException, httpHeaders is still the empty dictionary from its initializer, so
        // each TryGetValue misses and sets its out string to null rather than leaving it "".
        httpHeaders?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
        httpHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
        httpHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

        DataRow row_detail = dt_detail.NewRow();
        row_detail["ERROR_STU"] = "" + "Student Special Education Program Association reference id: " + resource_id + " ";
        row_detail["ERROR"] = "" + "DeleteOneStudentSpecialEducationProgramAssociation Status: " + http_status_code.ToString() + " " + error_message + " ";
        // Example: student "S1" makes ERROR end with "Student: S1 "; a null or empty name adds
        // nothing.
        row_detail["ERROR"] += !string.IsNullOrEmpty(student_name) ? "Student: " + student_name + " " : "";
        row_detail["ERROR_CODE"] = http_status_code;
        row_detail["API_RunDuration"] = apiElapsedTime;
        row_detail["RetriesInvoked"] = retriesInvoked;
        row_detail["HttpStatusCodes"] = httpStatusCodes;
        row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "delete", ref dt_detail);

        return !RalvoBexEvents.IsHttpError(http_status_code.ToString()); // returns false if server (500) and client (400) errors
    }
    /// <summary>
    /// Follows the same steps as the special education program delete above, against the
    /// eligibility association API, with student_name optional.
    /// </summary>
    public static bool DeleteOneStudentSpecialEducationProgramEligibilityAssociationByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        Dictionary<string, string>? httpHeaders = new();
        string apiElapsedTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        try
        {
            var res = apiInstance.DeleteStudentSpecialEducationProgramEligibilityAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
            httpHeaders = (Dictionary<string, string>?)res.Headers;
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }
        // After a failed call, these lookups on the empty initial dictionary set all three strings
        // to null.
        httpHeaders?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
        httpHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
        httpHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

        DataRow row_detail = dt_detail.NewRow();
        row_detail["ERROR_STU"] = "" + "Student Special Education Program Eligibility Associations reference id: " + resource_id + " ";
        row_detail["ERROR"] = "" + "DeleteOneStudentSpecialEducationProgramEligibilityAssociations Status: " + http_status_code.ToString() + " " + error_message + " ";
        row_detail["ERROR"] += !string.IsNullOrEmpty(student_name) ? "Student: " + student_name + " " : "";
        row_detail["ERROR_CODE"] = http_status_code;
        row_detail["API_RunDuration"] = apiElapsedTime;
        row_detail["RetriesInvoked"] = retriesInvoked;
        row_detail["HttpStatusCodes"] = httpStatusCodes;
        row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociations, "delete", ref dt_detail);
        return !RalvoBexEvents.IsHttpError(http_status_code.ToString()); // returns false if server (500) and client(400) errors
    }
    /// <summary>
    /// Matches the method above, except that it builds the API class from the v6 SDK namespace with
    /// the same configuration object and adds "_v6" to the ERROR label.
    /// </summary>
    public static bool DeleteOneStudentSpecialEducationProgramEligibilityAssociationByReferenceId_v6(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi apiInstance = new DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);

        int http_status_code = 0;
        string error_message = "";
        Dictionary<string, string>? httpHeaders = new();
        string apiElapsedTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        try
        {
            var res = apiInstance.DeleteStudentSpecialEducationProgramEligibilityAssociationByIdWithHttpInfo(resource_id, String.Empty);
            http_status_code = res.StatusCode;
            httpHeaders = (Dictionary<string, string>?)res.Headers;
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            http_status_code = e.ErrorCode;
            error_message = e.Message;
        }
        httpHeaders?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
        httpHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
        httpHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

        DataRow row_detail = dt_detail.NewRow();
        row_detail["ERROR_STU"] = "" + "Student Special Education Program Eligibility Associations reference id: " + resource_id + " ";
        row_detail["ERROR"] = "" + "DeleteOneStudentSpecialEducationProgramEligibilityAssociations_v6 Status: " + http_status_code.ToString() + " " + error_message + " ";
        row_detail["ERROR"] += !string.IsNullOrEmpty(student_name) ? "Student: " + student_name + " " : "";
        row_detail["ERROR_CODE"] = http_status_code;
        row_detail["API_RunDuration"] = apiElapsedTime;
        row_detail["RetriesInvoked"] = retriesInvoked;
        row_detail["HttpStatusCodes"] = httpStatusCodes;
        row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociations, "delete", ref dt_detail);
        return !RalvoBexEvents.IsHttpError(http_status_code.ToString()); // returns false if server (500) and client(400) errors
    }

    /// <summary>
    /// Deletes each row's Ref_Id from dt_SSAs_to_delete, in row order, using one shared API
    /// instance, and writes one report row per id; an empty table sends no requests and writes
    /// nothing.
    /// </summary>
    public static void DeleteSomeStudentSchoolAssociations_ByReferenceIDs(string student_name,
    ref DataTable dt_SSAs_to_delete,
     DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)

    {
        DormeRel.Sdk.Api.Resources.StudentSchoolAssociationsApi apiInstance = new DormeRel.Sdk.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);

        for (int i = 0; i < dt_SSAs_to_delete.Rows.Count; i++)
        {

            string resource_id = dt_SSAs_to_delete.Rows[i]["Ref_Id"].ToString();
            int http_status_code = 0;
            string error_message = "";
            try
            {
                // A failure on one id is caught and logged, and the loop goes on to the next row,
                // so one bad id does not stop the batch.
                http_status_code = apiInstance.DeleteStudentSchoolAssociationByIdWithHttpInfo(resource_id, String.Empty).StatusCode;
            }
            catch (DormeRel.Sdk.Client.ApiException e)
            {
                http_status_code = e.ErrorCode;
                error_message = e.Message;
            }

            DataRow row_detail = dt_detail.NewRow();
            // Every row gets the same label from student_name, so the rows for a batch can only be
            // told apart by their order and status.
            row_detail["ERROR_STU"] = "" + "SSA: " + student_name;
            row_detail["ERROR"] = "" + "DeleteStudentSchoolAssociations Status: " + http_status_code.ToString() + " " + error_message;
            row_detail["ERROR_CODE"] = http_status_code.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.StudentSchoolAssociations, Reporting.DATABASE_TASK_DELETE, ref dt_detail);

        }
    }



    /// <summary>
    /// Returns true only when behavior_code is one of the three listed codes and IsExpulsion
    /// rejects both consequence codes; any other behavior code returns false whatever the
    /// consequences.
    /// </summary>
    public static bool DisciplineBehaviorRequiresExpulsionButNoExpulsionAssigned(string behavior_code, string ConsequenceCode1, string ConsequenceCode2)
    {
        bool isRequiredExpulsionCodeMissing = false;

        if (behavior_code == "01" || behavior_code == "03" || behavior_code == "02")
        {
            // Example: behavior "02" with two codes that IsExpulsion rejects gives true; if either
            // code passes IsExpulsion, the result is false.
            isRequiredExpulsionCodeMissing = (!IsExpulsion(ConsequenceCode1) && !IsExpulsion(ConsequenceCode2));
        }

        return isRequiredExpulsionCodeMissing;
    }

    /// <summary>
    /// The year comes from "20" plus the first two characters of yearXXYY: "2526" gives 2025, below
    /// 2026, so the short values apply, while "2627" gives 2026 and uses the longer labels; an
    /// unlisted credential returns "".
    /// </summary>
    public static string GetAchievementCategoryDescriptorFromCredential(string credential, string yearXXYY)
    {
        string achievementValue = "";
        // A yearXXYY shorter than two characters makes Substring throw, and non-digit characters
        // make Int16.Parse throw.
        if (Int16.Parse("20" + yearXXYY.Substring(0, 2)) < 2026)
        {
            switch (credential)
            {

                case "R": achievementValue = "D"; break;
                case "E": achievementValue = "D"; break;
                case "C": achievementValue = "C"; break;
            }
        }
        else
        {
            // they renamed these values in 2026
            switch (credential)
            {

                case "R": achievementValue = "Diploma Earned"; break;
                case "E": achievementValue = "Diploma Earned"; break;
                case "C": achievementValue = "Certificate Earned"; break;
            }

        }
        return achievementValue;
    }


    /// <summary>
    /// Loads the descriptor cache for the year, resolves the ProgramTypeDescriptor for "Modality"
    /// as of the current time, then runs QueryPrograms filtered by that descriptor and the fixed
    /// organization id.
    /// </summary>
    public static List<RalvoBexProgram> GetAll_ModalityPrograms(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        DataTable dt_RalvoBex_Descriptors = LoadDescriptorsCache(yearXXYY, myConnection);

        string programTypeDescriptor_StudentAcceleratedRea = GetDescriptorURLandValue("ProgramTypeDescriptor", "Modality", DateTime.Now, ref dt_RalvoBex_Descriptors, ref dt_detail);
        int educationOrganizationIdGrantPublic = 48856;
        return QueryPrograms(clientConfigV7, ref dt_detail, programTypeDescriptor_StudentAcceleratedRea, educationOrganizationIdGrantPublic);
    }

    /// <summary>
    /// Pages with offset and apiLimit. Example without requestTotalCount, apiLimit 100 and 250
    /// records: page 1 sets offset 100 and total 101, page 2 sets 200 and 201, and page 3 returns
    /// 50, setting both to 250, so three requests are made. With requestTotalCount and a header of
    /// 200, two full pages bring the offset to 200 and the loop stops.
    /// </summary>
    public static List<RalvoBexProgram> QueryPrograms(DormeRel.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, string programTypeDescriptor,
        int? educationOrganizationId = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.ProgramsApi api = new (clientConfigV7);
        // Stays -1 when no response is received, so the logged ERROR_CODE shows that the request
        // never returned.
        int http_status_code = -1;

        int offset = 0;
        string totalCountStr = "";
        int totalCount = 0;
        Dictionary<string, string>? httpHeaders = new();

        List<RalvoBexProgram> programList = [];

        string apiElapsedTime = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int apiElapsedTimeAll = 0;
        int retriesInvokedAll = 0;
        do
        {
            // A fresh row per page means each request, including a failed one, gets its own report
            // line.
            DataRow row_detail = dt_detail.NewRow();
            int http_record_count = 0;
            try
            {


                var response = api.GetProgramsWithHttpInfo(offset: offset,
                    limit: apiLimit,
                    programTypeDescriptor: programTypeDescriptor,
                    educationOrganizationId: educationOrganizationId,
                    totalCount: requestTotalCount);
                http_status_code = response.StatusCode;
                httpHeaders = (Dictionary<string, string>?)response.Headers;
                http_record_count = response.Data.Count;

                // Without a Total-Count header, the total falls back to the records gathered so
                // far, including this page.
                totalCount = httpHeaders.TryGetValue("Total-Count", out totalCountStr)
                    ? int.Parse(totalCountStr)
                    : programList.Count + http_record_count;

                httpHeaders?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
                httpHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);

                httpHeaders?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // If either header is missing, TryGetValue leaves the string null and int.Parse
                // throws before AddRange, so this page's data is dropped and the catch ends
                // paging.
                apiElapsedTimeAll += int.Parse(apiElapsedTime);
                retriesInvokedAll += int.Parse(retriesInvoked);

                programList.AddRange(response.Data);
                // The next offset is the number of programs gathered so far, so each request
                // continues right after the last record received.
                offset = programList.Count;

                // A short, non-empty page means no more data, so setting offset equal to
                // totalCount makes the while condition false.
                if (http_record_count > 0 && http_record_count < apiLimit)
                {
                    // This is to break out of the do while loop below. If a full page of records is retrieved, another request is executed to get the next page.
                    offset = totalCount = programList.Count;
                }
                else if (!requestTotalCount && http_record_count > 0 && http_record_count == apiLimit)
                {
                    // With no trusted total, a full page sets the total one past the offset so the
                    // loop makes one more request.
                    totalCount = offset + 1;
                }
                else if (http_record_count == 0)
                {
                    if (requestTotalCount)
                    {
                        // An empty page while a total was requested means the header overstated
                        // the count; the catch below logs this message and stops paging with the
                        // earlier pages kept.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // An empty page with no requested total simply ends the loop.
                        offset = totalCount = programList.Count;
                    }
                }
            }
            catch (Exception exGGC)
            {
                // Any failure, from the SDK call, a parse or the throw above, is logged on this
                // page's row.
                row_detail["ERROR"] = exGGC.Message;
                // Setting offset equal to the last total ends the loop; on the first page both are
                // 0, so it also ends.
                offset = totalCount;
            }
            finally
            {
                // Runs in finally so every row gets a code, whether or not the page succeeded.
                row_detail["ERROR_CODE"] = http_status_code.ToString();
            }
            // These variables are declared outside the loop, so a failed page reports the previous
            // page's header values.
            row_detail["API_RunDuration"] = apiElapsedTime;
            row_detail["RetriesInvoked"] = retriesInvoked;
            row_detail["HttpStatusCodes"] = httpStatusCodes;
            row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            // The page's record count is passed so the report can count the records received, not
            // only the requests.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.Programs, Reporting.DATABASE_TASK_GET, ref dt_detail, "", http_record_count);
        } while (offset < totalCount);
        // The summary uses the totals summed over pages and the full stopwatch time, and its text
        // includes the number of programs found.
        Reporting.addSummaryLineToDetail("Total "+ programTypeDescriptor+" Programs Found :" + programList.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.Programs, "001", true,
            apiElapsedTimeAll.ToString(), retriesInvokedAll.ToString(), "" , stopwatch.ElapsedMilliseconds.ToString());

        return programList;
    }

}
