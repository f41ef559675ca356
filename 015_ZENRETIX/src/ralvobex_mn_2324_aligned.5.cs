/*
 * Deletes single resources of many kinds, one call per reference id: calendars, class periods,
 * courses and their associations and offerings, grades, grading periods, parents, programs,
 * discipline actions and course transcripts. Each working method builds a generated API client
 * from the caller's Configuration and calls its Delete...WithHttpInfo endpoint. It takes the
 * status code from the response, or from an ApiException, and fills a row of the caller's
 * dt_detail table. The row then goes to the reporting helper, and the method returns a bool from
 * IsHttpError on that code. Several members are placeholders with fixed return values; their
 * Obsolete flag set to true makes any call to them a compile error.
 */
using AjaxControlToolkit;
using Google.Apis.Classroom.v1.Data;
using System.Net.Http;
using Hangfire.Annotations;
using Hangfire.MySql;
using System.Net.WebSockets;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;

using Telerik.Web.UI;
using System.Xml.Xsl;
using Ionic.Zip;
using PushSharp.Google;
using PushSharp.Apple;
using PushSharp.Core;
using System.Linq.Expressions;
using Hangfire.States;
using Microsoft.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using Google.Apis.Auth.OAuth2;
using System.Net.Mail;
using KellermanSoftware.NetEmailValidation;
using Ical.Net.DataTypes;
using Ical.Net.Serialization.DataTypes;
using System.Net.NetworkInformation;
using RalvoBex.MN.Sdk.Models.Resources;

using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using IxteZa;
using static PrinoTec.RalvoBexEvents;

using ZENRETIXRalvoBexStudentList;
using ZENRETIXRalvoBexSchoolList;


using RalvoBex.MN.Sdk.Client.Serializer;
using IxteZa;
using static IxteZa.Reporting;
using ZENRETIXRalvoBexParser;
using ZENRETIXRalvoBexRequestResponse;
using ZENRETIXRalvoBexResourceHandler;
using ZENRETIXRalvoBexMisc;
using System.Diagnostics;
using ZENRETIXMiscAndRalvoBexRequestResponseFnc;
using static ZENRETIXMiscAndRalvoBexRequestResponseFnc.MiscFncs;



public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    #region DELETE FNCS

    /// <summary>
    /// Because the Obsolete attribute's error flag is true, any call to this method fails to
    /// compile. The body only returns a new empty list and does no API work.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteOneBuildingStaffSchoolAssociations(int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return new List<object>();
    }

    /// <summary>
    /// Deletes one calendar by its reference id and writes one report row whether the call succeeds
    /// or fails. It returns true when IsHttpError does not flag the resulting status code.
    /// </summary>
    public static bool DeleteOneCalendarByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Started before the client is built, so the time written to ZENRETIX_RunDuration covers
        // client setup, the HTTP call and the header reads, up to the moment the row is filled.
        Stopwatch stopwatch = Stopwatch.StartNew();

        var apiInstance = new CalendarsApi(clientConfigV7);
        // Stays 0 only if neither the response nor an ApiException sets it. In practice one of
        // them always sets it before the row is built.
        int statusCode = 0;
        var errorMessage = "";
        // These default to empty strings, so if the response has no header collection the
        // null-conditional lookups are skipped and the report columns get "".
        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        var opt1 = new Dictionary<string, string>();

        try
        {
            // The second argument is passed as String.Empty on every delete call in this region.
            // The status code is read from the WithHttpInfo response rather than from a return
            // body.
            var apiResponse = apiInstance.DeletecalendarByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            // Only ApiException is caught. Any other exception leaves the method before a row is
            // created, so no report row is written for that attempt.
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        // NewRow only creates a detached row with dt_detail's schema, so every column name set
        // below must exist in that table or the indexer throws. The row is handed to the reporting
        // helper afterwards.
        var dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "Calendar Reference Id:" + resourceId;
        // For a successful call with status 204 and no message this reads
        // "DeleteOneCalendarByReferenceId Status: 204 " with a trailing space from the empty
        // message.
        dr1["ERROR"] = "DeleteOneCalendarByReferenceId Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        // API_RunDuration comes from the server's ElapsedMilliseconds header, while this column is
        // the local stopwatch. Comparing the two separates server time from overhead on this side.
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        // dt_detail is passed by ref so the helper works on the caller's own table. The resource
        // type and action text label the row for counting.
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.Calendar, "Delete",
            ref dt_detail);

        // The int status is turned into a string because IsHttpError takes a string. The method's
        // result is simply the negation of that check.
        return !IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// Another placeholder that fails to compile if called. It starts a stopwatch but contacts
    /// nothing and returns true.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static bool DeleteOneCalendarDateByReferenceId(string resourceId, Configuration clientConfigV7,
        ref DataTable dt_detail, String calendarCode = "", DateTime? date = null)
    {
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();

        return true;
    }



    /// <summary>
    /// Takes the whole class period object instead of an id. It deletes by item.Id and records no
    /// timing or retry headers, so those report columns stay at whatever the reporting helper fills
    /// in.
    /// </summary>
    public static bool DeleteOneClassPeriod(RalvoBexClassPeriod item, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var apiInstance = new ClassPeriodsApi(clientConfigV7);

        int statusCode = 0;
        var errorMessage = "";


        try
        {
            // for more meta dta
            statusCode = apiInstance.DeleteclassPeriodByIdWithHttpInfo(item.Id, String.Empty).StatusCode;
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "Class Period reference id: " + item.Id;
        dr1["ERROR"] = statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        // Stores the object's JSON form in the row so the report shows which class period was
        // targeted, beyond its id.
        dr1["JSON_SENT"] = item.ToJson();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.ClassPeriods, "delete",
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Same flow as DeleteOneClassPeriod, but keyed by a raw id and with header and stopwatch
    /// columns. Calls do not compile because the error flag is true.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static bool DeleteOneClassPeriodByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();

        var apiInstance = new ClassPeriodsApi(clientConfigV7);

        int statusCode = 0;
        var errorMessage = "";

        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeleteclassPeriodByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "Class Period reference id: " + resourceId;
        dr1["ERROR"] = "DeleteClassPeriod Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.ClassPeriods, "Delete",
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }


    /// <summary>
    /// Compile-time blocked placeholder that returns an empty list without contacting the API.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteOneCohort_ForACohortID(string cohortIdentifier, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return new List<object>();
    }

    /// <summary>
    /// Compile-time blocked placeholder. It starts a stopwatch but always returns false with no API
    /// call and no report row.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static bool DeleteOneCohortByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();

        return false;
    }



    /// <summary>
    /// Deletes one course by reference id. local_course_code is optional and only used to extend
    /// the report label; it plays no part in the delete request itself.
    /// </summary>
    public static bool DeleteOneCourseByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();

        var apiInstance = new CoursesApi(clientConfigV7);
        int statusCode = 0;
        var errorMessage = "";

        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeletecourseByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        DataRow dr1 = dt_detail.NewRow();
        // With id "c1" and code "M101" this gives "Course reference id: c1  Local Course Code:
        // M101" with two spaces. A null or empty code leaves just the id.
        dr1["ERROR_STU"] = "Course reference id: " + resourceId + (
            !string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : ""
        );
        dr1["ERROR"] = "DeleteCourse Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.Courses, "delete", ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Finds courses by a school-and-code key, then deletes each match by its Id. Each delete adds
    /// its own report row to dt_detail.
    /// </summary>
    public static List<RalvoBexCourse> DeleteOneCourseCourse(string local_course_code, int school_id, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The key is the school id, a hyphen and the local code, so school 12 with code "MATH1"
        // queries "12-MATH1". The empty string and 0 go to QueryCourses' other parameters as
        // given.
        var courses_version_one = QueryCourses(clientConfigV7, ref dt_detail, "", 0, school_id.ToString() + "-" + local_course_code);

        foreach (var course in courses_version_one)
        {
            // The per-course bool is stored but not checked, so a failed delete does not stop the
            // loop and does not remove that course from the returned list.
            var ret1 = DeleteOneCourseByReferenceId(course.Id, clientConfigV7, ref dt_detail, null);
        }
        // Returns what the query found, not what was deleted. An empty query result means no
        // deletes and an empty list.
        return courses_version_one;
    }



    /// <summary>
    /// Deletes one course-to-course association, with the same header capture and report row as the
    /// course delete. The optional code is only appended to the label.
    /// </summary>
    public static bool DeleteOneCourseCourseAssociationByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

        var apiInstance = new CourseCourseAssociationsApi(clientConfigV7);
        int statusCode = 0;
        var errorMessage = "";
        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeletecourseCourseAssociationByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "Course Course Association reference id: " + resourceId + (
            !string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : ""
        );
        dr1["ERROR"] = "DeleteCourseCourseAssociation Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.CourseCourseAssociations, "delete",
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Deletes one course offering by reference id. It follows the same status, header and report
    /// steps as the course delete, labelled with the CourseOfferings resource type.
    /// </summary>
    public static bool DeleteOneCourseOfferingByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

        var apiInstance = new CourseOfferingsApi(clientConfigV7);
        int statusCode = 0;
        var errorMessage = "";
        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeletecourseOfferingByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "Course Offering reference id: " + resourceId + (
            !string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : ""
        );
        dr1["ERROR"] = "DeleteCourseOffering Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.CourseOfferings, "delete",
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Deletes one grade by reference id. The ERROR column holds only the status and message with
    /// no method prefix, unlike the course deletes.
    /// </summary>
    public static bool DeleteOneGradeByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();

        var apiInstance = new GradesApi(clientConfigV7);
        int statusCode = 0;
        var errorMessage = "";
        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeletegradeByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        // The label begins with "DeleteOneStudentGrade" instead of the method's own name. For id
        // "g1" with code "E10" it reads "DeleteOneStudentGrade reference id: g1  Local Course
        // Code: E10".
        dr1["ERROR_STU"] = "DeleteOneStudentGrade reference id: " + resourceId +
            (
                !string.IsNullOrEmpty(local_course_code) ? "  Local Course Code: " + local_course_code : ""
            );
        dr1["ERROR"] = statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.Grades, "delete", 
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// Deletes one grading period by reference id. It reads only the status code, with no headers
    /// or stopwatch, so the row carries just the label, the status text and the code.
    /// </summary>
    public static bool DeleteOneGradingPeriodByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var apiInstance = new GradingPeriodsApi(clientConfigV7);

        int statusCode = 0;
        var errorMessage = "";

        try
        {
            // for more meta dta
            statusCode = apiInstance.DeletegradingPeriodByIdWithHttpInfo(resourceId, String.Empty).StatusCode;
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        dr1["ERROR_STU"] = "GradingPeriod reference id: " + resourceId;
        dr1["ERROR"] = "DeleteOneGradingPeriod Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.GradingPeriods, "delete",
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }

    /// <summary>
    /// Deletes one parent by reference id. No ERROR_STU is set, so the row does not name which
    /// parent the attempt was for.
    /// </summary>
    public static bool DeleteOneParentByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var apiInstance = new ParentsApi(clientConfigV7);

        int statusCode = 0;
        var errorMessage = "";

        try
        {
            statusCode = apiInstance.DeleteparentByIdWithHttpInfo(resourceId, String.Empty).StatusCode;
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        // The status comes first here: a 404 with message "m" becomes "404 DeleteOneParent m".
        dr1["ERROR"] = statusCode + " DeleteOneParent " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.Parents, 
            "Delete", ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// Deletes one program record by reference id. It captures the headers and writes a row with
    /// the Programs resource type and the action text "DELETE".
    /// </summary>
    public static bool DeleteOneProgram_ModalityOfLearning_ByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();

        var apiInstance = new ProgramsApi(clientConfigV7);
        int statusCode = 0;
        var errorMessage = "";

        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeleteprogramByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        // The label says "Deleted" even when the status shows a failure, so the ERROR_CODE column
        // is what tells success from failure.
        dr1["ERROR_STU"] = "Deleted Program reference id: " + resourceId;
        dr1["ERROR"] = statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.Programs, "DELETE",
            ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }



    /// <summary>
    /// The error flag here is false, so calls compile with only a warning and the method does run a
    /// real delete. The optional student name and incident id feed only the label.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for Alignment", false)]
    public static bool DeleteOneDisciplineActionByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name=null, string incident_id = null)
    {
        var stopwatch = System.Diagnostics.Stopwatch.StartNew();

        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.DisciplineActionsApi(clientConfigV7);

        int statusCode = 0;
        var errorMessage = "";

        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeleteDisciplineActionByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        var dr1 = dt_detail.NewRow();
        // Each optional part is added only when it is non-empty. Id "r1", student "X" and incident
        // "7" give "Ref ID: r1 Student: X Incident id: 7".
        dr1["ERROR_STU"] = "Ref ID: " + resourceId + (
                                string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name
                            ) + (
                                string.IsNullOrEmpty(incident_id) ? "" : " Incident id: " + incident_id
                            );

        dr1["ERROR"] = statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();

        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.DisciplineActions, 
            "delete", ref dt_detail);

        return !IsHttpError(statusCode.ToString());
    }






    /// <summary>
    /// Makes no API call and writes no report row. It always returns false, so any caller counts
    /// the restraint event as not deleted.
    /// </summary>
    public static bool DeleteOneRestraintEventByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string stateId=null, string student_name = null)
    {
            return false;
    }

    /// <summary>
    /// Deletes one course transcript by reference id. The Obsolete flag is false, so callers get a
    /// warning, not an error. The course code and student name only extend the label.
    /// </summary>
    [Obsolete("Used in MN", false)]
    public static bool DeleteOneCourseTranscriptByReferenceId(string resourceId, Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null  , string student_name = null)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();

        var apiInstance = new RalvoBex.MN.Sdk.Apis.Resources.CourseTranscriptsApi(clientConfigV7);
        int statusCode = 0;
        var errorMessage = "";
        var opt1 = new Dictionary<string, string>();

        var headerTimerElapsedMilliseconds = "";
        var headerRetriesInvoked = "";
        var headerHttpStatusCodes = "";

        try
        {
            var apiResponse = apiInstance.DeleteCourseTranscriptByIdWithHttpInfo(resourceId, String.Empty);

            // for more meta dta
            statusCode = apiResponse.StatusCode;

            // Access the headers
            var headers = apiResponse.Headers;

            // Check if a specific header exists
            headers?.TryGetValue("ElapsedMilliseconds", out headerTimerElapsedMilliseconds);
            // Check if a specific header exists
            headers?.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
            // Check if a specific header exists
            headers?.TryGetValue("HttpStatusCodes", out headerHttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode = e.ErrorCode;
            errorMessage = e.Message;
        }

        // A null code is turned into an empty string before the label is built. Either way the
        // IsNullOrEmpty check below leaves the code out.
        if (local_course_code == null)
            local_course_code = "";

        var dr1 = dt_detail.NewRow();
        // Code and student are each added only when present. Id "t1", code "S1" and student "X"
        // give "... reference id: t1 Local Course Code: S1 Student: X".
        dr1["ERROR_STU"] = "DeleteOneCourseTranscriptByReferenceId reference id: " + resourceId +
                              (!string.IsNullOrEmpty(local_course_code) ? " Local Course Code: " + local_course_code : "")
                              +
                              (!string.IsNullOrEmpty(student_name) ? " Student: " + student_name : "");
        dr1["ERROR"] = "DeleteOneCourseTranscriptByReferenceId Status: " + statusCode + " " + errorMessage;
        dr1["ERROR_CODE"] = statusCode.ToString();
        dr1["API_RunDuration"] = headerTimerElapsedMilliseconds;
        dr1["RetriesInvoked"] = headerRetriesInvoked;
        dr1["HttpStatusCodes"] = headerHttpStatusCodes;
        dr1["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();

        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, RalvoBexResourceTypes.CourseTranscripts, 
            "delete", ref dt_detail);

        // Returns the same status-based result as the other deletes, after the row has been handed
        // to the reporting helper.
        return !IsHttpError(statusCode.ToString());
    }
    #endregion


}
