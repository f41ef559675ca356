/*
 * Pages through five kinds of association records using a RalvoBex MN SDK client, sending one Get
 * request per page and recording each request as a row in a shared report DataTable. Every Query
 * method runs the same loop: request a page at the current offset, read the Total-Count header to
 * learn how many records to expect, add the page to a running list, and move the offset to the
 * list's size until it reaches the expected total. Timing, retry and status headers from each
 * response are copied into that page's row and summed. After the loop, one summary line with the
 * totals is passed to the reporting helper. Any exception ends paging for that query, and the
 * records gathered so far are returned.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net.Mail;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;
using ZENRETIXSmartyStreetAPI;
using ZENRETIXMinorRelatedMessages;
using KellermanSoftware.NetEmailValidation;

using IxteZa;
using System.Net.Http;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using static RalvoBex.MN.Sdk.Client.Configuration;
using Configuration = RalvoBex.MN.Sdk.Client.Configuration;
using System.Net.Http.Headers;
using RalvoBex.MN.Sdk.Models;

using Ionic.Zip;

using System.Data.OleDb;
using System.Runtime.CompilerServices;
using DormeRel.Sdk;
using nc = ZENRETIXNumbersAndCountingTypeClasses.NumbersAndCounting;
using ncc = ZENRETIXNumbersAndCountingTypeClasses.NumbersAndCounting.CountBehavior;


public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Returns the staff section associations that match the given filters, producing one detail
    /// row per page plus a summary line for dt_detail. dt_detail is passed by ref so the reporting
    /// helper works on the caller's table. Every filter is forwarded to the SDK call as given; only
    /// the context text leaves out null or empty ones.
    /// </summary>
    private static List<RalvoBexStaffSectionAssociation> QueryStaffSectionAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string id = null, int? schoolYear = null, string classroomPositionDescriptor = null, string snapshotIdentifier = null)
    {
        // Started before the API object is built, so every ZENRETIX_RunDuration value and the
        // final summary measure time from the start of the method, not per page.
        Stopwatch sw_sql = Stopwatch.StartNew();

        // One API instance built from clientConfigV7 serves every page of this query.
        StaffSectionAssociationsApi gsetter = new StaffSectionAssociationsApi(clientConfigV7);
        // ERROR_CODE shows -1 only while no response has arrived yet. After a page succeeds, a
        // later failing page reports the status code of the last successful page.
        int statusCode = -1;
        // Zero-based position of the next page; after each successful page it equals the number of
        // records received so far.
        int offset = 0;
        string totalCount = "";
        // Starts at 0, so if the first request throws before any total is read, the catch sets
        // offset to 0 and the loop ends after a single row.
        int expectedTotal = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<RalvoBexStaffSectionAssociation> received = new List<RalvoBexStaffSectionAssociation>();
        string apiRunDuration = "";              // "Retries Duration In Ms"
        string apiRetriesInvoked = "";           // "Retries Invoked"
        string localHttpStatusCodes = "";        // "Http status codes"
        // Running sums of the per-page ElapsedMilliseconds and RetriesInvoked headers, reported
        // once in the summary line.
        int total_ApiRunDuraction = 0;
        int total_RetriesInvoked = 0;

        // The do-while guarantees at least one request even though offset and expectedTotal both
        // start at 0.
        do
        {
            // Each pass builds a fresh row, so every page, including a failed one, yields its own
            // detail row.
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // apiLimit caps the page size and requestTotalCount is forwarded as the totalCount
                // flag; the filters stay the same on every page and only offset moves.
                ApiResponse<List<RalvoBexStaffSectionAssociation>> response =
                    gsetter.GetStaffSectionAssociationsWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        localCourseCode: localCourseCode,
                        schoolId: schoolId,
                        schoolYear: schoolYear,
                        sectionIdentifier: sectionIdentifier,
                        sessionName: sessionName,
                        staffUniqueId: staffUniqueId,
                        classroomPositionDescriptor: classroomPositionDescriptor,
                        id: id,
                        snapshotIdentifier: snapshotIdentifier
                        );
                // Captured first so the finally block can report it even if the header handling
                // below throws.
                statusCode = response.StatusCode;
                // The cast requires the SDK's header collection to be a Dictionary<string,
                // string>; otherwise it throws and the catch ends paging.
                headers = (Dictionary<string, string>)response.Headers;
                // With the header: a Total-Count of 250 and pages of 100 give offsets 0, 100, 200
                // and then 250, so three requests and three rows. Without it, the target is one
                // past what has arrived, which forces another request. When that next page is
                // empty the check below throws, so the last page of a headerless run carries the
                // untrusted-header message in ERROR.
                expectedTotal = headers.TryGetValue("Total-Count", out totalCount) ?
                                int.Parse(totalCount) :
                                received.Count + response.Data.Count + 1; // Less than an actual value, equal to total or more than total.
                // These out variables are overwritten on every page, so the detail row shows only
                // this page's values while the totals accumulate.
                headers?.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
                headers?.TryGetValue("RetriesInvoked", out apiRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out localHttpStatusCodes);
                // Both headers must hold integer text. A failed parse jumps to the catch before
                // AddRange, so that page's records are not added and paging stops.
                total_ApiRunDuraction += int.Parse(apiRunDuration);
                total_RetriesInvoked += int.Parse(apiRetriesInvoked);
                received.AddRange(response.Data);
                // The next offset is read from the list's count rather than advanced by apiLimit,
                // so a page shorter than the limit does not skip records. A page that pushes the
                // count past expectedTotal also ends the loop.
                offset = received.Count;
                // Double - lock that we are getting everything promised in the Total-Count.
                if ((offset < expectedTotal) && (response.Data.Count == 0))
                    throw new System.Exception("Total Count Header cannot be trusted.");
            }
            catch (System.Exception x)
            {
                // The exception message goes into this row's ERROR column; records already in
                // received are kept and returned.
                dr_detail["ERROR"] = x.Message;
                // Making offset equal to expectedTotal turns the while test false, so a failed
                // request is not repeated by this loop.
                offset = expectedTotal; // Done retrying.  Just quit the loop.
            }
            finally
            {
                // Runs on success and failure alike, so every row carries a status code.
                dr_detail["ERROR_CODE"] = statusCode.ToString();
            }
            // Builds context text from the method name plus each filter that was supplied. For
            // example, staffUniqueId "A1" and schoolId 12 give "QueryStaffSectionAssociations: for
            // staffUniqueId: A1 for schoolId: 12".
            dr_detail["ERROR_STU"] = "QueryStaffSectionAssociations:" +
                                     (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                                     (string.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier) +
                                     (string.IsNullOrEmpty(sessionName) ? "" : " for courseCode: " + sessionName) +
                                     (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId) +
                                     (string.IsNullOrEmpty(classroomPositionDescriptor) ? "" : " for classroomPositionDescriptor: " + classroomPositionDescriptor) +
                                     (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                                     (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier) +
                                     (schoolId == null ? "" : " for schoolId: " + schoolId.ToString()) +
                                     (schoolYear == null ? "" : " for schoolYear: " + schoolYear.ToString());
            // Raw header text for this page. If the request failed before the headers were read,
            // these still hold the previous page's values or the initial empty strings.
            dr_detail["API_RunDuration"] = apiRunDuration;
            dr_detail["RetriesInvoked"] = apiRetriesInvoked;
            dr_detail["HttpStatusCodes"] = localHttpStatusCodes;
            // Cumulative milliseconds since the method started. Pages finishing at 120 ms and 260
            // ms record 120 and 260, not 120 and 140.
            dr_detail["ZENRETIX_RunDuration"] = sw_sql.ElapsedMilliseconds.ToString();
            // The row is tagged with the StaffSectionAssociation resource type and the "Get"
            // operation, then passed with the table by ref to the reporting helper.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "Get", ref dt_detail);
        } while (offset < expectedTotal);

        // Called once after the loop with the number of records collected, the summed durations
        // and retries, an empty string before the total elapsed time, and the literal "004" and
        // false as given.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Section Associations results count:" + received.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociation, "004", false,
          total_ApiRunDuraction.ToString(), total_RetriesInvoked.ToString(), "", sw_sql.ElapsedMilliseconds.ToString());

        // The list may be partial when a page failed; that failure shows only in the ERROR column
        // of dt_detail.
        return received;
    }
    /// <summary>
    /// Pages through 21st Century Learning Center grant program associations with the same loop as
    /// the staff section query. studentName is not sent to the API; it appears only in the
    /// ERROR_STU context text.
    /// </summary>
    private static List<MnStudent21stCenturyLearningCenterGrantProgramAssociation> QueryStudent21stCenturyLearningCenterGrantProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? attendanceDays = null, int? attendanceHours = null, string snapshotIdentifier = null, string studentName = null)
    {
        // Measures the whole query, so each row's ZENRETIX_RunDuration grows from page to page.
        Stopwatch sw_sql = Stopwatch.StartNew();

        // Built once from clientConfigV7 and reused for every page request.
        Student21stCenturyLearningCenterGrantProgramAssociationsApi gsetter = new Student21stCenturyLearningCenterGrantProgramAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCount = "";
        int expectedTotal = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MnStudent21stCenturyLearningCenterGrantProgramAssociation> received = new List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>();
        string apiRunDuration = "";              // "Retries Duration In Ms"
        string apiRetriesInvoked = "";           // "Retries Invoked"
        string localHttpStatusCodes = "";        // "Http status codes"
        int total_ApiRunDuraction = 0;
        int total_RetriesInvoked = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // attendanceHours arrives as int? but is passed to the SDK as double?, with null
                // kept as null; for example, 12 is sent as 12.0.
                ApiResponse<List<MnStudent21stCenturyLearningCenterGrantProgramAssociation>> response =
                    gsetter.GetStudent21stCenturyLearningCenterGrantProgramAssociationsWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        beginDate: beginDate,
                        educationOrganizationId: educationOrganizationId,
                        programEducationOrganizationId: programEducationOrganizationId,
                        programName: programName,
                        programTypeDescriptor: programTypeDescriptor,
                        studentUniqueId: studentUniqueId,
                        attendanceDays: attendanceDays,
                        attendanceHours: attendanceHours == null ? (double?)null : (double)attendanceHours,
                        snapshotIdentifier: snapshotIdentifier
                        );
                statusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // If Total-Count is "0", the first page is empty, offset 0 already equals 0, and
                // the loop ends after one row with an empty list and no error.
                expectedTotal = headers.TryGetValue("Total-Count", out totalCount) ?
                                int.Parse(totalCount) :
                                received.Count + response.Data.Count + 1; // Less than an actual value, equal to total or more than total.
                headers?.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
                headers?.TryGetValue("RetriesInvoked", out apiRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out localHttpStatusCodes);
                total_ApiRunDuraction += int.Parse(apiRunDuration);
                total_RetriesInvoked += int.Parse(apiRetriesInvoked);
                // The page is added only after both timing headers parse, so a page whose headers
                // fail to parse contributes no records.
                received.AddRange(response.Data);
                offset = received.Count;
                // Double - lock that we are getting everything promised in the Total-Count.
                if ((offset < expectedTotal) && (response.Data.Count == 0))
                    throw new System.Exception("Total Count Header cannot be trusted.");
            }
            catch (System.Exception x)
            {
                // Ends paging with whatever earlier pages supplied; the exception does not reach
                // the caller.
                dr_detail["ERROR"] = x.Message;
                offset = expectedTotal; // Done retrying.  Just quit the loop.
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();
            }
            // studentName is labelled "student" and studentUniqueId "stateId" in this text.
            // beginDate uses DateTime's default ToString, so its format follows the current
            // culture.
            dr_detail["ERROR_STU"] = "QueryStudent21stCenturyLearningCenterGrantProgramAssociations:" +
                                     (string.IsNullOrEmpty(studentName) ? "" : " for student: " + studentName) +
                                     (string.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                     (beginDate == null ? "" : " for beginDate: " + beginDate.ToString()) +
                                     (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                                     (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId.ToString()) +
                                     (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                     (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                     (attendanceDays == null ? "" : " for attendanceDays: " + attendanceDays.ToString()) +
                                     (attendanceHours == null ? "" : " for attendanceHours: " + attendanceHours.ToString()) +
                                     (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier);
            dr_detail["API_RunDuration"] = apiRunDuration;
            dr_detail["RetriesInvoked"] = apiRetriesInvoked;
            dr_detail["HttpStatusCodes"] = localHttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = sw_sql.ElapsedMilliseconds.ToString();
            // Tagged with the Student21stCenturyLearningCenterGrantProgramAssociation resource
            // type so this query's rows can be told apart in the shared table.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.Student21stCenturyLearningCenterGrantProgramAssociation, "Get", ref dt_detail);
        } while (offset < expectedTotal);

        // The count here is received.Count after any failure, so it can be lower than the
        // Total-Count the server promised.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student 21st Century Learning Center Grant Program Association results count:" + received.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Student21stCenturyLearningCenterGrantProgramAssociation, "004", false,
          total_ApiRunDuraction.ToString(), total_RetriesInvoked.ToString(), "", sw_sql.ElapsedMilliseconds.ToString());

        return received;
    }
    /// <summary>
    /// Pages through ADSIS program associations with the same offset loop; it takes the same
    /// filters as the 21st Century query except attendanceDays and attendanceHours.
    /// </summary>
    private static List<MnStudentADSISProgramAssociation> QueryStudentADSISProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null, string studentName = null)
    {
        Stopwatch sw_sql = Stopwatch.StartNew();

        // A new API object per call, built from the caller's configuration; nothing is shared
        // between Query methods besides dt_detail.
        StudentADSISProgramAssociationsApi gsetter = new StudentADSISProgramAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCount = "";
        int expectedTotal = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MnStudentADSISProgramAssociation> received = new List<MnStudentADSISProgramAssociation>();
        string apiRunDuration = "";              // "Retries Duration In Ms"
        string apiRetriesInvoked = "";           // "Retries Invoked"
        string localHttpStatusCodes = "";        // "Http status codes"
        int total_ApiRunDuraction = 0;
        int total_RetriesInvoked = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Each request asks for up to apiLimit records starting at offset, with all
                // filters repeated unchanged.
                ApiResponse<List<MnStudentADSISProgramAssociation>> response =
                    gsetter.GetStudentADSISProgramAssociationsWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        beginDate: beginDate,
                        educationOrganizationId: educationOrganizationId,
                        programEducationOrganizationId: programEducationOrganizationId,
                        programName: programName,
                        programTypeDescriptor: programTypeDescriptor,
                        studentUniqueId: studentUniqueId,
                        snapshotIdentifier: snapshotIdentifier
                        );
                statusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // Worked case: Total-Count 150 with pages of 100 gives a second request at offset
                // 100; that page returns 50, offset becomes 150 and the loop stops.
                expectedTotal = headers.TryGetValue("Total-Count", out totalCount) ?
                                int.Parse(totalCount) :
                                received.Count + response.Data.Count + 1; // Less than an actual value, equal to total or more than total.
                headers?.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
                headers?.TryGetValue("RetriesInvoked", out apiRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out localHttpStatusCodes);
                total_ApiRunDuraction += int.Parse(apiRunDuration);
                total_RetriesInvoked += int.Parse(apiRetriesInvoked);
                received.AddRange(response.Data);
                // If a page comes back empty while offset is still below expectedTotal, the check
                // below throws rather than requesting the same offset again forever.
                offset = received.Count;
                // Double - lock that we are getting everything promised in the Total-Count.
                if ((offset < expectedTotal) && (response.Data.Count == 0))
                    throw new System.Exception("Total Count Header cannot be trusted.");
            }
            catch (System.Exception x)
            {
                // Records the message in this page's row; the row is still completed and passed on
                // below.
                dr_detail["ERROR"] = x.Message;
                offset = expectedTotal; // Done retrying.  Just quit the loop.
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();
            }
            // Only supplied filters appear. A call with just programName "X" yields
            // "QueryStudentADSISProgramAssociations: for programName: X".
            dr_detail["ERROR_STU"] = "QueryStudentADSISProgramAssociations:" +
                                     (string.IsNullOrEmpty(studentName) ? "" : " for student: " + studentName) +
                                     (string.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                     (beginDate == null ? "" : " for beginDate: " + beginDate.ToString()) +
                                     (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                                     (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId.ToString()) +
                                     (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                     (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                     (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier);
            dr_detail["API_RunDuration"] = apiRunDuration;
            dr_detail["RetriesInvoked"] = apiRetriesInvoked;
            dr_detail["HttpStatusCodes"] = localHttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = sw_sql.ElapsedMilliseconds.ToString();
            // One row per request, so a three-page query adds three rows under the
            // StudentADSISProgramAssociation type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentADSISProgramAssociation, "Get", ref dt_detail);
        } while (offset < expectedTotal);

        // Summed durations come from the server's ElapsedMilliseconds headers, while the last
        // argument is the local stopwatch total; the two can differ.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student ADSIS Program Association results count:" + received.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentADSISProgramAssociation, "004", false,
          total_ApiRunDuraction.ToString(), total_RetriesInvoked.ToString(), "", sw_sql.ElapsedMilliseconds.ToString());

        // Returns the accumulated list, which may be empty when the first request fails.
        return received;
    }
    /// <summary>
    /// Pages through CEIS program associations using the same loop and the same filter set as the
    /// ADSIS query.
    /// </summary>
    private static List<MnStudentCEISProgramAssociation> QueryStudentCEISProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null, string studentName = null)
    {
        Stopwatch sw_sql = Stopwatch.StartNew();

        // Page requests all go through this single API instance.
        StudentCEISProgramAssociationsApi gsetter = new StudentCEISProgramAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCount = "";
        int expectedTotal = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MnStudentCEISProgramAssociation> received = new List<MnStudentCEISProgramAssociation>();
        string apiRunDuration = "";              // "Retries Duration In Ms"
        string apiRetriesInvoked = "";           // "Retries Invoked"
        string localHttpStatusCodes = "";        // "Http status codes"
        int total_ApiRunDuraction = 0;
        int total_RetriesInvoked = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Only offset changes between iterations; an unchanged offset would return the
                // same page again, which the empty-page check below guards against.
                ApiResponse<List<MnStudentCEISProgramAssociation>> response =
                    gsetter.GetStudentCEISProgramAssociationsWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        beginDate: beginDate,
                        educationOrganizationId: educationOrganizationId,
                        programEducationOrganizationId: programEducationOrganizationId,
                        programName: programName,
                        programTypeDescriptor: programTypeDescriptor,
                        studentUniqueId: studentUniqueId,
                        snapshotIdentifier: snapshotIdentifier
                        );
                statusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // The fallback makes expectedTotal exceed the count just received by exactly one:
                // 0 already held plus 40 arriving gives 41, which forces one more request.
                expectedTotal = headers.TryGetValue("Total-Count", out totalCount) ?
                                int.Parse(totalCount) :
                                received.Count + response.Data.Count + 1; // Less than an actual value, equal to total or more than total.
                headers?.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
                headers?.TryGetValue("RetriesInvoked", out apiRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out localHttpStatusCodes);
                // These sums include only pages whose headers parsed; a page that failed here adds
                // nothing to either total.
                total_ApiRunDuraction += int.Parse(apiRunDuration);
                total_RetriesInvoked += int.Parse(apiRetriesInvoked);
                received.AddRange(response.Data);
                offset = received.Count;
                // Double - lock that we are getting everything promised in the Total-Count.
                if ((offset < expectedTotal) && (response.Data.Count == 0))
                    throw new System.Exception("Total Count Header cannot be trusted.");
            }
            catch (System.Exception x)
            {
                // The exception stops further requests; the detail row still records ERROR_STU and
                // the timing columns below.
                dr_detail["ERROR"] = x.Message;
                offset = expectedTotal; // Done retrying.  Just quit the loop.
            }
            finally
            {
                // Holds -1 if the first request failed before a response, otherwise the last
                // status code that was read.
                dr_detail["ERROR_CODE"] = statusCode.ToString();
            }
            // The snapshotIdentifier, when supplied, is listed last, after the program filters.
            dr_detail["ERROR_STU"] = "QueryStudentCEISProgramAssociations:" +
                                     (string.IsNullOrEmpty(studentName) ? "" : " for student: " + studentName) +
                                     (string.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                     (beginDate == null ? "" : " for beginDate: " + beginDate.ToString()) +
                                     (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                                     (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId.ToString()) +
                                     (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                     (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                     (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier);
            dr_detail["API_RunDuration"] = apiRunDuration;
            dr_detail["RetriesInvoked"] = apiRetriesInvoked;
            dr_detail["HttpStatusCodes"] = localHttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = sw_sql.ElapsedMilliseconds.ToString();
            // The CEIS resource type and "Get" label identify these rows in the shared report
            // table.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCEISProgramAssociation, "Get", ref dt_detail);
        } while (offset < expectedTotal);

        // The results count comes from the received list, not from Total-Count.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student CEIS Program Associations results count:" + received.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCEISProgramAssociation, "004", false,
          total_ApiRunDuraction.ToString(), total_RetriesInvoked.ToString(), "", sw_sql.ElapsedMilliseconds.ToString());

        return received;
    }
    /// <summary>
    /// Pages through early childhood screening program associations with the same loop. rangeToAge
    /// and rangeToDate are not parameters here and are always sent as null.
    /// </summary>
    private static List<MnStudentEarlyChildhoodScreeningProgramAssociation> QueryStudentEarlyChildhoodScreeningProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string snapshotIdentifier = null, string studentName = null)
    {
        // One stopwatch spans all pages and the summary line.
        Stopwatch sw_sql = Stopwatch.StartNew();

        StudentEarlyChildhoodScreeningProgramAssociationsApi gsetter = new StudentEarlyChildhoodScreeningProgramAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCount = "";
        int expectedTotal = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MnStudentEarlyChildhoodScreeningProgramAssociation> received = new List<MnStudentEarlyChildhoodScreeningProgramAssociation>();
        string apiRunDuration = "";              // "Retries Duration In Ms"
        string apiRetriesInvoked = "";           // "Retries Invoked"
        string localHttpStatusCodes = "";        // "Http status codes"
        int total_ApiRunDuraction = 0;
        int total_RetriesInvoked = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                // Passing null for rangeToAge and rangeToDate leaves those two filters out of
                // every request this method makes.
                ApiResponse<List<MnStudentEarlyChildhoodScreeningProgramAssociation>> response =
                    gsetter.GetStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(
                        offset: offset,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        beginDate: beginDate,
                        educationOrganizationId: educationOrganizationId,
                        programEducationOrganizationId: programEducationOrganizationId,
                        programName: programName,
                        programTypeDescriptor: programTypeDescriptor,
                        studentUniqueId: studentUniqueId,
                        rangeToAge: null,
                        rangeToDate: null,
                        snapshotIdentifier: snapshotIdentifier
                        );
                statusCode = response.StatusCode;
                headers = (Dictionary<string, string>)response.Headers;
                // A non-numeric Total-Count makes int.Parse throw, which the catch turns into an
                // error row and the end of paging.
                expectedTotal = headers.TryGetValue("Total-Count", out totalCount) ?
                                int.Parse(totalCount) :
                                received.Count + response.Data.Count + 1; // Less than an actual value, equal to total or more than total.
                headers?.TryGetValue("ElapsedMilliseconds", out apiRunDuration);
                headers?.TryGetValue("RetriesInvoked", out apiRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out localHttpStatusCodes);
                total_ApiRunDuraction += int.Parse(apiRunDuration);
                total_RetriesInvoked += int.Parse(apiRetriesInvoked);
                received.AddRange(response.Data);
                // After this page, offset equals the records held; for example, 0 then 100 then
                // 130 when the last page returns 30.
                offset = received.Count;
                // Double - lock that we are getting everything promised in the Total-Count.
                if ((offset < expectedTotal) && (response.Data.Count == 0))
                    throw new System.Exception("Total Count Header cannot be trusted.");
            }
            catch (System.Exception x)
            {
                // Stored in ERROR alongside the ERROR_CODE written by the finally block.
                dr_detail["ERROR"] = x.Message;
                offset = expectedTotal; // Done retrying.  Just quit the loop.
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();
            }
            // Same context format as the other student program queries, beginning with the method
            // name.
            dr_detail["ERROR_STU"] = "QueryStudentEarlyChildhoodScreeningProgramAssociations:" +
                                     (string.IsNullOrEmpty(studentName) ? "" : " for student: " + studentName) +
                                     (string.IsNullOrEmpty(studentUniqueId) ? "" : " for stateId: " + studentUniqueId) +
                                     (beginDate == null ? "" : " for beginDate: " + beginDate.ToString()) +
                                     (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                                     (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId.ToString()) +
                                     (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                                     (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                                     (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier);
            dr_detail["API_RunDuration"] = apiRunDuration;
            dr_detail["RetriesInvoked"] = apiRetriesInvoked;
            dr_detail["HttpStatusCodes"] = localHttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = sw_sql.ElapsedMilliseconds.ToString();
            // Each page's row is passed with the early childhood screening resource type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "Get", ref dt_detail);
        } while (offset < expectedTotal);

        // Passed once, after the last page or the first failure.
        IxteZa.Reporting.addSummaryLineToDetail("Query of StudentEarlyChildhoodScreeningProgramAssociation results count:" + received.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "004", false,
          total_ApiRunDuraction.ToString(), total_RetriesInvoked.ToString(), "", sw_sql.ElapsedMilliseconds.ToString());

        // Callers receive every record gathered before paging ended, in the order the pages
        // arrived.
        return received;
    }
}
