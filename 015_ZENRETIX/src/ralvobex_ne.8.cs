/*
 * Wraps deletes of single student-related resources on a remote API and a few local database
 * lookups. Each delete method builds its own API object from the passed client configuration and
 * calls the by-id delete that returns HTTP details. It takes the status code from either the
 * response or a caught ApiException, writes a report row into the shared dt_detail table through
 * Reporting, and returns true when RalvoBexEvents.IsHttpError does not flag the code. Batch
 * helpers query or read a list first and then call these single deletes one by one. The remaining
 * methods read MySQL tables or map codes to the API's text values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using PrinoTec;
using SolviVex;
using IxteZa;
using MySql.Data.MySqlClient;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Deletes one student school association by its resource id. A report row is written whether
    /// the call succeeds or fails. student_name and entry_date only add text to the row.
    /// </summary>
    public static bool DeleteOneStudentSchoolAssociationByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, 
        ref DataTable dt_detail, string student_name = null, string entry_date = null)
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentSchoolAssociationsApi api_instance_ssa_get = new StudentSchoolAssociationsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        // Stays empty on a successful call and is filled only from an exception's message, so a
        // success row ends with the status code and a trailing space.
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        // These stay "" only when the response has no header dictionary. When the dictionary
        // exists but lacks a key, TryGetValue overwrites the value with null.
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        try
        {
            // The WithHttpInfo call returns the status code and headers as well as the body. An
            // ApiException is caught below, so the row is still built on failure; any other
            // exception type leaves the method with no row written.
            ApiResponse<object> ApiResult_undefined_object = api_instance_ssa_get.DeleteStudentSchoolAssociationByIdWithHttpInfo(resource_id, string.Empty);
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;
            // Headers is read as a string-to-string dictionary. The null check covers a response
            // that carries no headers.
            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }

        }
        catch (ApiException e)
        {
            // The exception's ErrorCode takes the place of a response status, so the report row
            // and the success test use one value for both paths.
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        // NewRow only creates a row with dt_detail's columns; the row is handed to Reporting below
        // together with the table.
        DataRow dtr_detail_row = dt_detail.NewRow();
        // Empty or null optional parts are left out. For example, id "r1", student "Lee", no entry
        // date gives "StudentSchoolAssociation Refernce ID :r1 Student:Lee".
        dtr_detail_row["ERROR_STU"] = "StudentSchoolAssociation Refernce ID :" + resource_id +
            (String.IsNullOrEmpty(student_name) == true ? "" : " Student:" + student_name) +
            (String.IsNullOrEmpty(entry_date) == true ? "" : " Entry Date:" + entry_date);

        // A failing call yields, for example, "DeleteStudentSchoolAssociations Status: 404 "
        // followed by the exception message.
        dtr_detail_row["ERROR"] = "DeleteStudentSchoolAssociations Status: " + ApiResult_statusCode.ToString() + " " + ApiResult_StatusDescription;
        dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode.ToString();
        // API_RunDuration holds the header value reported with the response. ZENRETIX_RunDuration
        // below is this method's own stopwatch reading, which includes building the API object and
        // the call.
        dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
        dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
        dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
        dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociations, "Delete", ref dt_detail);
        // Success is judged from the string form of the same code written to ERROR_CODE.
        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes one student school attendance event. Unlike its sibling methods, it writes a report
    /// row only when the status is flagged as an HTTP error, and that row names only the reference
    /// id.
    /// </summary>
    public static bool DeleteOneStudentSchoolAttendanceEventByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = "")
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentSchoolAttendanceEventsApi api_instance_ssaeo_delete = new StudentSchoolAttendanceEventsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        try
        {
            // The second argument is passed as an empty string, as in every delete in this class.
            ApiResponse<object> ApiResult_undefined_object = api_instance_ssaeo_delete.DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(resource_id, string.Empty);
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;
            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }
        }
        catch (ApiException e)
        {
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        // A successful delete leaves dt_detail unchanged, so the report for these events lists
        // failures only.
        if (RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()))
        {
            DataRow dtr_detail_row = dt_detail.NewRow();
            dtr_detail_row["ERROR_STU"] = "StuSchoolAttendEvent reference id: " + resource_id;

            dtr_detail_row["ERROR"] = "DeleteSStuSchoolAttendEvent Status: " + ApiResult_statusCode.ToString() + " " + ApiResult_StatusDescription;
            dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode.ToString();
            dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
            dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
            dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
            dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents, "delete", ref dt_detail);
        }
        // Repeats the same IsHttpError test used for the reporting decision, so the return value
        // and the presence of a row always agree.
        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes one student school food service program association. A row is always reported, but
    /// the row identifies the record only by student name, not by resource id.
    /// </summary>
    public static bool DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, 
        ref DataTable dt_detail, string student_name = null)
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentSchoolFoodServiceProgramAssociationsApi api_instance_print = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        try
        {
            // A caught ApiException still leads to a report row; other exceptions leave the method
            // without one.
            ApiResponse<object> ApiResult_undefined_object = api_instance_print.DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(resource_id, string.Empty);
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;
            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }
        }
        catch (ApiException e)
        {
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        DataRow dtr_detail_row = dt_detail.NewRow();
        // With a null student_name, concatenation yields just "SSFSPA: ".
        dtr_detail_row["ERROR_STU"] = "SSFSPA: " + student_name;

        // The status code leads this message, for example "500
        // DeleteOneStuSchoolFoodServiceProgAssoc " followed by the exception text.
        dtr_detail_row["ERROR"] = ApiResult_statusCode.ToString() + " DeleteOneStuSchoolFoodServiceProgAssoc " + ApiResult_StatusDescription;
        dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode.ToString();
        dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
        dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
        dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
        dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations, "delete", ref dt_detail);

        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes one student section association and always reports it. Optional student name and
    /// local course code are added to the row text when non-empty.
    /// </summary>
    public static bool DeleteOneStudentSectionAssociationByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, 
        ref DataTable dt_detail, string student_name = null, string local_course_code = null)
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentSectionAssociationsApi api_instance_ssda_get = new StudentSectionAssociationsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        try
        {                
            // Follows the same call, catch and header pattern as the other deletes, so the status
            // code below is set whether or not the API throws an ApiException.
            ApiResponse<object> ApiResult_undefined_object = api_instance_ssda_get.DeleteStudentSectionAssociationByIdWithHttpInfo(resource_id, string.Empty);
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;
            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }

        }
        catch (ApiException e)
        {
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        DataRow dtr_detail_row = dt_detail.NewRow();

        // For example, name "Lee", course "M1", id "r9" gives
        // "DeleteOneStudentSectionAssociationByReferenceId for student: Lee Local Course Code: M1
        // Reference ID: r9". Without a name, two spaces precede "Local".
        dtr_detail_row["ERROR_STU"] = "DeleteOneStudentSectionAssociationByReferenceId " + 
            (!string.IsNullOrEmpty(student_name) ? "for student: " + student_name : "") 
            + (!string.IsNullOrEmpty(local_course_code) ? " Local Course Code: " + local_course_code : "") 
            + " Reference ID: " + resource_id;

        dtr_detail_row["ERROR"] = "DeleteStudentSectionAssociations Status: " + ApiResult_statusCode.ToString() + " " + ApiResult_StatusDescription;
        dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode.ToString();
        dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
        dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
        dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
        // The elapsed time is read here, before the stopwatch is stopped, so stopping it
        // afterwards does not change the reported value.
        dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Delete", ref dt_detail);
        sw_timer.Stop();
        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes one student section attendance event and always reports it. The optional local
    /// course code is appended to the row text.
    /// </summary>
    public static bool DeleteOneStudentSectionAttendanceEventByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentSectionAttendanceEventsApi api_instance_SSAE_get = new StudentSectionAttendanceEventsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        try
        {
            ApiResponse<object> ApiResult_undefined_object = api_instance_SSAE_get.DeleteStudentSectionAttendanceEventByIdWithHttpInfo(resource_id, string.Empty);
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;
            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }

        }
        catch (ApiException e)
        {
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        DataRow dtr_detail_row = dt_detail.NewRow();
        // Two spaces separate the id from "Local Course Code:" when a code is given.
        dtr_detail_row["ERROR_STU"] = "StuSectionAttendEvent reference id: " + resource_id + (!string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : "");

        dtr_detail_row["ERROR"] = "DeleteStudentSectionAttendEvents Status: " + ApiResult_statusCode.ToString() + " " + ApiResult_StatusDescription;
        dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode.ToString();
        dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
        dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
        dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
        dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvents, "delete", ref dt_detail);
        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes every student section attendance event found for one student, school and day.
    /// attendance_date must be parseable by DateTime.Parse, which throws otherwise. The date,
    /// school id, stateId and student name are passed to QueryStudentSectionAttendanceEvents, which
    /// also receives dt_detail. The full queried list is returned whatever the delete outcomes
    /// were; per-event results appear only in dt_detail.
    /// </summary>
    public static List<RalvoBexStudentSectionAttendanceEvent> DeleteOneStudentSectionAttendanceEvents_ForOneDay(string stateId, string studentName, int ralvobexSchoolId, 
        string attendance_date, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        DateTime AttendanceDate = DateTime.Parse(attendance_date);
        List<RalvoBexStudentSectionAttendanceEvent> large_list = QueryStudentSectionAttendanceEvents(clientConfigV7, ref dt_detail, null, AttendanceDate, null, ralvobexSchoolId, null, null, null, stateId, studentName);

        foreach (RalvoBexStudentSectionAttendanceEvent ssae in large_list)    // Loop through List 
        {
            // The boolean result is not used. Each call writes its own row to dt_detail, and the
            // section's local course code identifies the event in that row.
            bool delete_was_successful= DeleteOneStudentSectionAttendanceEventByReferenceId(ssae.Id, clientConfigV7, ref dt_detail,ssae.SectionReference.LocalCourseCode);
        }

        // An empty query result means no deletes and an empty returned list.
        return large_list;
    }
    /// <summary>
    /// Deletes one student special education program association and always reports it. The row
    /// text carries the student name only when one is given.
    /// </summary>
    public static bool DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, 
        ref DataTable dt_detail, string student_name = null)
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentSpecialEducationProgramAssociationsApi api_instance_ssepa_get = new StudentSpecialEducationProgramAssociationsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        try
        {
            ApiResponse<object> ApiResult_undefined_object = api_instance_ssepa_get.DeleteStudentSpecialEducationProgramAssociationByIdWithHttpInfo(resource_id, string.Empty);
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;
            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }

        }
        catch (ApiException e)
        {
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        DataRow dtr_detail_row = dt_detail.NewRow();

        // For example, student "Ann" gives "StudentSpecialEducationProgramAssociations refernce
        // id:Student: Ann". With no name, only the prefix remains.
        dtr_detail_row["ERROR_STU"] = "StudentSpecialEducationProgramAssociations refernce id:" + (String.IsNullOrEmpty(student_name) == true ? "" : "Student: " + student_name);

        // The status code leads this message, followed by a fixed label and the exception text if
        // any.
        dtr_detail_row["ERROR"] = ApiResult_statusCode.ToString() + " DeleteOneSSEPA  " + ApiResult_StatusDescription;
        dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode.ToString();
        dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
        dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
        dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
        dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "delete", ref dt_detail);
        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes one association through the Title I Part A program association API and always
    /// reports it. The row names the resource id.
    /// </summary>
    public static bool DeleteOneStudentTitleIProgramAssociationByReferenceId(string resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Start stopwatch
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Instantiate the API client and API instance
        StudentTitleIPartAProgramAssociationsApi api_instance_stipa_get = new StudentTitleIPartAProgramAssociationsApi(clientConfigV7);

        // Set the status variables
        int ApiResult_statusCode = 0;
        string ApiResult_StatusDescription = "";

        // Set the variables
        string ElapsedMilliseconds_Value = "";
        string RetriesInvoked_Value = "";
        string HttpStatusCodes_Value = "";
        // Same call, catch and header pattern as the other deletes. Only ApiException is converted
        // into a status code.
        try
        {
            // Call the API
            ApiResponse<object> ApiResult_undefined_object = api_instance_stipa_get.DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(resource_id, string.Empty);
            // Define the status variables
            ApiResult_statusCode = ApiResult_undefined_object.StatusCode;

            Dictionary<string, string> ApiResult_undefined_Dictionary = (Dictionary<string, string>)ApiResult_undefined_object.Headers;
            if (ApiResult_undefined_Dictionary != null)
            {
                ApiResult_undefined_Dictionary.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds_Value);
                ApiResult_undefined_Dictionary.TryGetValue("RetriesInvoked", out RetriesInvoked_Value);
                ApiResult_undefined_Dictionary.TryGetValue("HttpStatusCodes", out HttpStatusCodes_Value);
            }

        }
        catch (ApiException e)
        {
            ApiResult_statusCode = e.ErrorCode;
            ApiResult_StatusDescription = e.Message;
        }
        DataRow dtr_detail_row = dt_detail.NewRow();
        dtr_detail_row["ERROR_STU"] = "StuTitleIPartAProgram resource id: " + resource_id;
        dtr_detail_row["ERROR"] = ApiResult_statusCode.ToString() + " " + ApiResult_StatusDescription;
        // Here the integer itself is stored, where the other methods store its string form.
        dtr_detail_row["ERROR_CODE"] = ApiResult_statusCode;
        dtr_detail_row["API_RunDuration"] = ElapsedMilliseconds_Value;
        dtr_detail_row["RetriesInvoked"] = RetriesInvoked_Value;
        dtr_detail_row["HttpStatusCodes"] = HttpStatusCodes_Value;
        dtr_detail_row["ZENRETIX_RunDuration"] = sw_timer.ElapsedMilliseconds.ToString();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_detail_row, IxteZa.Reporting.RalvoBexResourceTypes.StudentTitleIProgramAssociations, "Delete", ref dt_detail);
        bool was_successful = (false == RalvoBexEvents.IsHttpError(ApiResult_statusCode.ToString()));
        return was_successful;
    }
    /// <summary>
    /// Deletes each school association listed in dt_original_SSAs. Each row must have Ref_Id and
    /// EntryDate columns, as filled by GetAllStudentSchoolAssociationsForAStudentAsDataTable. The
    /// same student_name labels every deletion. Results are not collected, and the input table's
    /// rows are left in place.
    /// </summary>
    public static void DeleteSomeStudentSchoolAssociations_ByReferenceIDs(ref DataTable dt_original_SSAs, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
        // Every row is processed, so an empty table performs no API calls and writes no report
        // rows.
        for (int dt_ssa = 0; dt_ssa < dt_original_SSAs.Rows.Count; dt_ssa++)
        {
            // Get Original SSA ID (RefId) from data table and save
            string Ref_Id = dt_original_SSAs.Rows[dt_ssa]["Ref_Id"].ToString();
            string EntryDate = dt_original_SSAs.Rows[dt_ssa]["EntryDate"].ToString();
            // The entry date text only decorates the report row; deletion uses Ref_Id alone.
            ralvobex_ne.DeleteOneStudentSchoolAssociationByReferenceId(Ref_Id, clientConfigV7, ref dt_detail, student_name, EntryDate);

        }
    }
    /// <summary>
    /// Returns the grading periods in a school's term date table for a term code. The term code
    /// chooses which TermCode values are included. The inner joins drop term codes missing from the
    /// static terms table or the crosswalk. Dates come back as month/day/year text without leading
    /// zeros, and rows are ordered by TermCode.
    /// </summary>
    public static DataTable  GetAllGradingPeriodsInUseForTermType(MySqlConnection myConnection, 
        string term_code, string school_term_date_table)
    {
        string continue_sql = "";
        // The comparison is on exact strings, so "02" or " 2" match no case.
        switch (term_code)
        {
            case "1":    // Full Year and All semesters & quarters
                // Code "1" selects the widest set, every code from 1 to 16.
                continue_sql = " WHERE td.TermCode IN (1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16)";
                break;
            case "2":    // Semester 1, first and second quarter
                // For example, "2" selects TermCode 2 together with 4, 5, 11, 12 and 13.
                continue_sql = " WHERE td.TermCode IN (2,4,5,11,12,13)";
                break;
            case "3":    // Semester 2, third and fourth quarter
                continue_sql = " WHERE td.TermCode IN (3,6,7,14,15,16)";
                break;
            case "4":    // First Quarter
                continue_sql = " WHERE td.TermCode IN (4)";
                break;
            case "5":    // Second Quarter
                continue_sql = " WHERE td.TermCode IN (5)";
                break;
            case "6":    // Third Quarter
                continue_sql = " WHERE td.TermCode IN (6)";
                break;
            case "7":    // Fourth Quarter
                continue_sql = " WHERE td.TermCode IN (7)";
                break;
            case "8":    // Semester 1 Semester Grade
                continue_sql = " WHERE td.TermCode IN (8,11,12)";
                break;
            case "9":    // Semester 2 Semester Grade
                continue_sql = " WHERE td.TermCode IN (9,13,14)";
                break;
            case "10":    // Full Year
                continue_sql = " WHERE td.TermCode IN (10,15,16)";
                break;
            case "11":
                continue_sql = " WHERE td.TermCode IN (11)";
                break;
            case "12":
                continue_sql = " WHERE td.TermCode IN (12)";
                break;
            case "13":
                continue_sql = " WHERE td.TermCode IN (13)";
                break;
            case "14":
                continue_sql = " WHERE td.TermCode IN (14)";
                break;
            case "15":
                continue_sql = " WHERE td.TermCode IN (15)";
                break;
            case "16":
                continue_sql = " WHERE td.TermCode IN (16)";
                break;
            case "35":   // Midterm
                continue_sql = " WHERE td.TermCode IN (35)";
                // A term code outside these cases leaves continue_sql empty, so the query has no
                // WHERE clause and returns every row of the term date table.
                break;
        }
        // These two lookup table names are fixed. Only the term date table name comes from the
        // caller.
        string static_TermCodes_table_name = "Static_Terms";
        string grading_crosswalk_table_name = "static_GradingTermCrosswalk";

        // The caller's table name and the chosen WHERE clause are joined into the SQL text before
        // it is run on the given connection.
        return DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode , tc.TermCodeDesc , Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate , Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate , tcc.RalvoBexGradingPeriodDescriptorCode , tcc.RalvoBexTermDescriptor_V3  FROM "
            + school_term_date_table + " td JOIN " + static_TermCodes_table_name + " tc ON tc.TermCode = td.TermCode JOIN " + grading_crosswalk_table_name + " tcc ON tcc.ZENRETIXTermCode = td.TermCode"
            + continue_sql
            + " ORDER BY td.TermCode", myConnection);
    }
    /// <summary>
    /// Gets all the staff, adds a report row for each one and a total row, and returns the staff list.
    /// </summary>
    public static List<RalvoBexStaff> GetAllStaff_report(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // QueryStaffs also receives dt_detail, so it can add its own rows before the per-staff
        // rows written here.
        List<RalvoBexStaff> large_list = QueryStaffs(clientConfigV7, ref dt_detail);

        // The count is taken once and written only into the closing total row.
        string large_list_count = large_list.Count.ToString();
        foreach (RalvoBexStaff s in large_list)
        {
            string staff_StaffUniqueId = s.StaffUniqueId;
            string staff_LastSurname = s.LastSurname;
            string staff_FirstName = s.FirstName;
            DataRow dtr_to_add = dt_detail.NewRow();

            // ERROR_STU shows "Last, First", and ERROR repeats it with the staff unique id.
            dtr_to_add["ERROR_STU"] = "Staff: " + staff_LastSurname + ", " + staff_FirstName;
            dtr_to_add["ERROR"] = "Staff: " + staff_LastSurname + ", " + staff_FirstName + "    state id:" + staff_StaffUniqueId;
            // Every staff row carries the same fixed code "003".
            dtr_to_add["ERROR_CODE"] = "003";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dtr_to_add, IxteZa.Reporting.RalvoBexResourceTypes.Staffs, "NONE", ref dt_detail);
        } // Staff list

        // The total row sets only ERROR; other columns keep the values NewRow gave them. An empty
        // staff list still yields one row reading "Total Staff: 0".
        DataRow dt_stats = dt_detail.NewRow();
        dt_stats["ERROR"] = "Total Staff: " + large_list_count;
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dt_stats, IxteZa.Reporting.RalvoBexResourceTypes.Staffs, "NONE", ref dt_detail);

        return large_list;
    }
    /// <summary>
    /// Returns the school associations from QueryStudentSchoolAssociations, optionally narrowed by
    /// school and student.
    /// </summary>
    public static List<RalvoBexStudentSchoolAssociation> GetAllStudentSchoolAssociationsAsList(MelbeLix.Sdk.Client.Configuration clientConfigV7,
       ref DataTable dt_detail, int school_id = -1, string studentUniqueId = null)
    {
        int? int_to_use;
        int_to_use = null;
        // A school_id of zero or less, including the default -1, is passed as null rather than as
        // a number.
        if (school_id > 0)
        {
            int_to_use = school_id;
        }
        return QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, studentUniqueId, null, int_to_use);
    }
    /// <summary>
    /// Fills dt_original_SSAs with the id, entry date and school id of each school association
    /// belonging to one student. dt_original_SSAs must already have Ref_Id, EntryDate and School_Id
    /// columns. New rows are appended after any existing ones. A debug line with the elapsed time
    /// is always added to dt_detail.
    /// </summary>
    public static void GetAllStudentSchoolAssociationsForAStudentAsDataTable(int school_id, string stateId, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_original_SSAs, ref DataTable dt_detail)
    {
        Stopwatch sw_timer = Stopwatch.StartNew();

        // Only the empty string skips the query; a null stateId passes this test.
        if (stateId != "")  // We need a stateId
        {
            // Make the call to find all SSA for this this student
            List<RalvoBexStudentSchoolAssociation> midlist_SSA = QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, stateId, null, school_id);

            // Prep deletion 
            foreach (RalvoBexStudentSchoolAssociation SSA in midlist_SSA)
            {
                // Only associations whose student unique id exactly equals stateId are kept, even
                // though the query was already made with that id.
                if (SSA.StudentReference.StudentUniqueId == stateId)
                {
                    // Get Ref_Id & EntryDate for this SSA
                    string Ref_Id = SSA.Id;
                    DateTime ralvobex_entryDate = Convert.ToDateTime(SSA.EntryDate);
                    // The entry date is rewritten with two-digit month and day, for example month
                    // 3 and day 7 give "03/07/" followed by the four-digit year.
                    string ralvobex_entryDate_string = ralvobex_entryDate.Month.ToString().PadLeft(2, '0') + "/" + ralvobex_entryDate.Day.ToString().PadLeft(2, '0') + "/" +
                        ralvobex_entryDate.Year.ToString();

                    // Save them to datatable dt_original_SSAs
                    DataRow save_SSA_ref = dt_original_SSAs.NewRow();
                    save_SSA_ref["Ref_Id"] = Ref_Id;
                    save_SSA_ref["EntryDate"] = ralvobex_entryDate_string;
                    save_SSA_ref["School_Id"] = school_id;
                    // Rows are added to the caller's table here, so they persist after the method
                    // returns.
                    dt_original_SSAs.Rows.Add(save_SSA_ref);

                } // We are sure the this SSA is for this student
            } // for each SSA collected for this student       
        } // We need a stateId

        // Log addition to the detail file
        Reporting.addDebugLineToDetail("Student: " + student_name, "GetAllStudentSchoolAssociationsForAStudentAsDataTable completed",
            Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail, sw_timer.ElapsedMilliseconds);
    }
    /// <summary>
    /// Maps a grade line and a credit override to an attempt status text. A positive
    /// overrideCredits always gives "Pass" without a lookup. Otherwise the first row of
    /// dt_gradeNames whose LineNumber equals gradeNumber decides. No matching row gives "".
    /// </summary>
    public static string GetAttempStatusFromGradeNameAndCreditsEarned(DataTable dt_gradeNames, int gradeNumber, int overrideCredits)
    {
        string attempt_status = "";

        if (overrideCredits > 0)
        {
            attempt_status = "Pass";
        }
        else
        {
            // look up the result from the grading dt
            DataRow[] array_gradingDT = dt_gradeNames.Select("LineNumber = " + gradeNumber.ToString());
            string gradeCode = null;
            if (array_gradingDT.Length > 0)
            {
                // Reduce grade names starting with "W" or "I" to their first letter
                gradeCode = array_gradingDT[0]["Name"].ToString().Trim();
                gradeCode = gradeCode.StartsWith("W") ? "W" : gradeCode;
                gradeCode = gradeCode.StartsWith("I") ? "I" : gradeCode;
                switch (gradeCode)
                {
                    case "W":       // withdrew with passing or failing grade
                        attempt_status = "Withdrawn";
                        break;
                    case "AU":
                        attempt_status = "Audited";
                        break;
                    case "I":
                        attempt_status = "Incomplete";
                        break;
                    // A blank or all-space name trims to "" and yields an empty status.
                    case "":
                        attempt_status = "";
                        break;
                    default:
                        // Any other name is judged by the row's IsCredit value. For example, "B"
                        // with IsCredit true gives "Pass", and with false gives "Fail".
                        if (Convert.ToBoolean(array_gradingDT[0]["IsCredit"]) == true)
                        {
                            attempt_status = "Pass";
                        }
                        else
                        {
                            attempt_status = "Fail";
                        }
                        break;
                }
            }
        }

        return attempt_status;
    }
    /// <summary>
    /// Builds the client configuration from the enabled integrations row with VendorID 5 in the
    /// given year's table. Its ApiUrl becomes the base path, and a TokenRetriever built from stored
    /// credentials supplies authentication. It returns null when no enabled row exists or when any
    /// step inside the try throws, so callers must check for null.
    /// </summary>
    public static MelbeLix.Sdk.Client.Configuration GetclientConfigV7(MySqlConnection myConnection, string yearXXYY)
    {
        string ZENRETIXTable_integration = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

        DataTable dt_Api_Version = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, ApiUrl FROM " + ZENRETIXTable_integration +
              " WHERE IsEnabled=1 AND VendorID=" + "5" + ";", myConnection);
        string ApiBasePath = "";
        if (dt_Api_Version.Rows.Count > 0)
        {
            // When several enabled rows match, the first row returned is used; the query sets no
            // order.
            ApiBasePath = dt_Api_Version.Rows[0]["ApiUrl"].ToString();
            try
            {
                string url,
                             secret,
                             key;

                MelbeLix.Sdk.Client.Configuration configurationv7 = new MelbeLix.Sdk.Client.Configuration();

                // url, secret and key are filled from the database for the same year before the
                // token retriever is built from them.
                GetCredentialsForTokenRetriever(myConnection, yearXXYY, out url, out secret, out key);
                TokenRetriever tokenRetriever = new TokenRetriever(url, secret, key);
                configurationv7.SetCredentials(tokenRetriever);


                configurationv7.BasePath = ApiBasePath;
                return configurationv7;
            }
            catch (Exception ex)
            {
                // The exception is written to the system event log and not rethrown; the null
                // return is the only signal the caller gets.
                SqlGenericFunctions_thread_safe.LogToSystemEventLog(ex);
                return null;
            }
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// Maps a numeric phone type code, given as a string, to a phone type name. Several codes share
    /// a name, for example both "30" and "31" give "Mobile". Unmatched codes, including null,
    /// return "".
    /// </summary>
    public static string GetRalvoBexPhoneType(string zenretix_type)
    {
        string ralvobex_type = "";
        switch (zenretix_type)
        {
            case "0":   // Other
            case "255":
                ralvobex_type = "Other";
                break;
            case "10":
                ralvobex_type = "Home";
                break;
            case "11":
                ralvobex_type = "Unlisted";
                break;
            case "30":
            case "31":
                ralvobex_type = "Mobile";
                break;
            case "20":
            case "21":
                ralvobex_type = "Work";
                break;
            case "40":
                ralvobex_type = "Fax";
                break;
        }
        return ralvobex_type;
    }
    /// <summary>
    /// Looks up the grade level placement code for a kindergarten group in a year- and
    /// building-specific school data table. The group must parse as an integer, which is used as
    /// the row's LineNumber. When no row is found, or the group is not numeric, both the return
    /// value and the description out parameter become "KG".
    /// </summary>
    public static string GetKindergartenGroupRalvobexGradeLevelCode(MySqlConnection myConnection, string str_KindergartenGroup, int db_bldgNum, 
        string yearXXYY, out string KindergartenGroupTypeDescription)
    {
        string year_school_info_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        string StaticGradeLevelPlacementCodesTable = "Static_GradeLevelPlacementCodes_NE";
        string StaticKindergartenGroupsTable = "static_kindergartengroups";

        string ralvobex_gradeLevelCode = "";
        DataTable dt_ralvobex_GradeLevelCode = new DataTable();
        int kindergarten_group_number;
        // A non-numeric group skips the query, leaving the new empty table, which leads to the
        // "KG" fallback below.
        if (int.TryParse(str_KindergartenGroup, out kindergarten_group_number))
        {
            // The LEFT JOINs keep the school data row even when the group or grade code has no
            // match. In that case the missing columns are DBNull and read back as "".
            dt_ralvobex_GradeLevelCode = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.LineNumber, s.GradeLevel, s.SchoolGradeData01, " +
                "sg.GradeID as GRADE_LEVEL_PLACEMENT, skg.KindergartenGroupTypeDescription " +
                "FROM " + year_school_info_table + " s " +
                " LEFT JOIN " + StaticKindergartenGroupsTable + " skg on (s.lineNumber = skg.KindergartenGroupType) " +
                "LEFT JOIN " + StaticGradeLevelPlacementCodesTable + " sg " +
                " ON sg.GradeCode = s.SchoolGradeData01 " +
                " WHERE s.LineNumber = " + kindergarten_group_number.ToString() + ";", myConnection);
        }
        if (dt_ralvobex_GradeLevelCode.Rows.Count > 0)
        {
            // Only the first row is used when several share the LineNumber.
            ralvobex_gradeLevelCode = dt_ralvobex_GradeLevelCode.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
            KindergartenGroupTypeDescription = dt_ralvobex_GradeLevelCode.Rows[0]["KindergartenGroupTypeDescription"].ToString();
        }
        else
        {
            // The chained assignment sets both results to "KG" and also satisfies the out
            // parameter on this path.
            KindergartenGroupTypeDescription = ralvobex_gradeLevelCode = "KG";
        }
        return ralvobex_gradeLevelCode;
    }
}
