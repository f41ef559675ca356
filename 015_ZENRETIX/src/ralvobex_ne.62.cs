/*
 * Pages through four student-related resources of the v7 client, requesting records by offset and
 * apiLimit and collecting them into a typed list that each method returns. Each method shares one
 * loop shape: a Total-Count header sets the target when present, otherwise the running count does,
 * and the size of each page compared with apiLimit decides whether to ask again. Every page adds
 * one row to the caller's dt_detail table with the status code, any error text, the filters used,
 * the API's timing, retry and status-code headers, and the local time for that page. A summary
 * line follows the loop. A failure inside a page is written to that page's row and ends the loop
 * instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Dynamic;
using System.Net.Http;
using System.Web.UI;
using System.Configuration;
using Newtonsoft.Json;
using System.Net.Mail;
using Ionic.Zip;
using System.Data.Odbc;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using Research.JavaScript.Console;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using FileHelpers;
using System.Data.OleDb;
using System.Security;
using System.Web.Http;
using Hangfire;
using Hangfire.MySql;
using Owin;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Api.Resources.Token;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models.Resources.Grades;
using MelbeLix.Sdk.Models.Resources.Parent;
using MelbeLix.Sdk.Models.Resources.Program;
using MelbeLix.Sdk.Models.Resources.Student;
using Task = System.Threading.Tasks.Task;
using BririVio;
using TelerikLicensing = Telerik.Licensing;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Requests;
using Google.Apis.Util.Store;
using Microsoft.IdentityModel.Tokens;
using PushSharp;
using PushSharp.Google;
using RalvoBexMessages;
using IxteZa;
using Libraries;
using System.Data.SqlClient;


public partial class ralvobex_ne : ralvobex_zenretix
{
    #region STUDENTS

    //From StudentSchoolFoodServiceProgramAssociationsApi    
    private static List<RalvoBexStudentSchoolFoodServiceProgramAssociation> QueryStudentSchoolFoodServiceProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        // Starts before the client is built, so the first page's local time also includes creating
        // the API object below.
        Stopwatch sw = Stopwatch.StartNew();

        // One client serves every page of this query and is built from the caller's configuration.
        var api = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

        // Holds -1 until a response arrives and is not reset between pages, so a page whose call
        // throws shows -1 on the first page or the previous page's status on later ones.
        int response_code = -1;

        // Serves as the offset of the next request; after each page it equals the number of
        // records held, and the loop runs while it is below total_count.
        int moreData = 0; //use as a starting point to control the offset

        // Filled by AddRange once per successful page and returned as the result.
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> studentSchoolFoodServiceProgramAssociations = new List<RalvoBexStudentSchoolFoodServiceProgramAssociation>();

        // Receives the Total-Count header text when the server sends it.
        string headerStr_PropName = ""; //use to locate individual headers

        // Raw header text from the latest lookup, copied into each page's row; each is empty
        // before the first response.
        string header_elapsed = "";
        string header_retry = "";
        string header_statuscodes = "";

        // Running totals of the parsed elapsed and retry headers over all pages, passed to the
        // summary line after the loop.
        int HeaderElapsedTimesSum = 0;
        int HeaderRetryValuesSum = 0;

        // Starting at 0 means a failure on the first page ends the loop at once, because the catch
        // sets moreData to this value.
        int total_count = 0;

        // Only errors outside the per-page try reach the outer catch, for example from Reporting
        // or from setting a column dt_detail lacks, and they are rethrown unchanged without
        // writing the summary line.
        try
        {
            // The do-while sends at least one request even though moreData and total_count both
            // start at 0.
            do
            {
                // NewRow gives a row with dt_detail's columns but does not add it to the table; it
                // is filled during this page and then handed to Reporting.
                DataRow detailRow = dt_detail.NewRow();

                // Declared per page, so a page that fails before the request returns reports zero
                // records.
                int recordCount = 0;

                try
                {
                    // moreData and apiLimit set the offset and page size, requestTotalCount asks
                    // the server to send Total-Count, and the caller's filters go in by position
                    // with every other slot passed as null.
                    var apiResponse = api.GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(moreData, //paging
                                                                                                     apiLimit, //paging
                                                                                                     null,
                                                                                                     null,
                                                                                                     null,
                                                                                                     null,
                                                                                                     requestTotalCount,
                                                                                                     null,
                                                                                                     educationOrganizationId,
                                                                                                     null,
                                                                                                     programName,
                                                                                                     programTypeDescriptor,
                                                                                                     stateId,
                                                                                                     null,
                                                                                                     null,
                                                                                                     null,
                                                                                                     null,
                                                                                                     null,
                                                                                                     null);
                    // Recorded before any header parsing, so a page that fails later still reports
                    // the real HTTP status.
                    response_code = apiResponse.StatusCode;
                    //grab the headers
                    Dictionary<string, string> headers = (Dictionary<string, string>)apiResponse.Headers;
                    // Holds this page's records only; reading Count on it fails into the catch if
                    // no list was returned.
                    var data = apiResponse.Data;

                    recordCount = data.Count;

                    // Runs before AddRange, so the list still holds earlier pages only. With the
                    // header the server's total is the target; without it the target is the count
                    // after this page, e.g. 100 held plus 40 new gives 140.
                    total_count = headers.TryGetValue("Total-Count", out headerStr_PropName) ? int.Parse(headerStr_PropName) : studentSchoolFoodServiceProgramAssociations.Count + recordCount;

                    // Each lookup overwrites its string with this page's value, and a missing key
                    // sets it to null.
                    var elapsed = headers?.TryGetValue("ElapsedMilliseconds", out header_elapsed);
                    var retries = headers?.TryGetValue("RetriesInvoked", out header_retry);
                    var statusCodes = headers?.TryGetValue("HttpStatusCodes", out header_statuscodes);

                    // int.Parse throws if either header is missing or not numeric; the catch then
                    // ends the loop, and this page's records are not added because AddRange comes
                    // later.
                    HeaderElapsedTimesSum += int.Parse(header_elapsed);
                    HeaderRetryValuesSum += int.Parse(header_retry);

                    //add the data to the list                
                    studentSchoolFoodServiceProgramAssociations.AddRange(data);

                    // Moving the offset to the number held assumes each page begins where the last
                    // one ended. When a total was requested and the page is full, no branch below
                    // applies and the loop runs on toward the header's count; if that header was
                    // absent, total_count already equals moreData and the loop stops here.
                    moreData = studentSchoolFoodServiceProgramAssociations.Count;

                    // A short, non-empty page is taken as the last one whatever the header said.
                    // With apiLimit 100 and Total-Count 250, offsets 0 and 100 return 100 each,
                    // offset 200 returns 50, and both values become 250, which ends the loop.
                    if (recordCount > 0 && recordCount < apiLimit) //got some data, it didn't reach the limit, and no total
                    {
                        moreData = total_count = studentSchoolFoodServiceProgramAssociations.Count; //that is all the data...no more
                    }
                    else if (!requestTotalCount && recordCount > 0 && recordCount == apiLimit) //got some data, it did reach the limit, and no total
                    {
                        // Without a requested total, a full page cannot show whether more exist,
                        // so the target is set one past the offset to force another call, e.g. 100
                        // held gives total 101 and a request at offset 100.
                        total_count = moreData + 1; //call for more data, come back empty
                    }
                    else if (recordCount == 0) //got no data
                    {
                        // With a total requested, an empty page means the header and the data
                        // disagree; the throw is caught below, and moreData takes the header's
                        // count, which ends the loop.
                        if (requestTotalCount)
                            throw new Exception("Total Count Header cannot be trusted.");
                        // Without a requested total, this is how the empty page after a full one
                        // ends the loop; when the record count is an exact multiple of apiLimit,
                        // it costs one extra request.
                        moreData = total_count = studentSchoolFoodServiceProgramAssociations.Count; //that is the end of the data
                    }
                }
                catch (Exception e)
                {
                    // The request, the header cast and the integer parses all fail into this
                    // catch, and the message is stored on this page's row.
                    detailRow["ERROR"] = e.Message;
                    // Makes the while condition false, so one failed page ends the whole query;
                    // records from earlier pages stay in the list and are returned.
                    moreData = total_count;
                }
                finally
                {
                    // Runs whether the page succeeded or not, so every row carries a status, -1 if
                    // no response was seen.
                    detailRow["ERROR_CODE"] = response_code.ToString();
                }

                // The label has a fixed prefix and only the filters that were given, so with only
                // stateId set it ends in " for stateId: " and the value. student_name appears only
                // here and is never sent to the API.
                detailRow["ERROR_STU"] = "QueryRalvoBexStudentSchoolFoodServiceProgramAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                                                                                           + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                                                                                           + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                                                                                                           + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                                                                                                           + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

                // These show whatever the latest header lookups left, so a failed page can show
                // the previous page's values or nothing at all.
                detailRow["API_RunDuration"] = header_elapsed;
                detailRow["RetriesInvoked"] = header_retry;
                detailRow["HttpStatusCodes"] = header_statuscodes;
                // Local time since the last restart: this page's request, parsing and labelling,
                // plus the previous page's Reporting call.
                detailRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // Restarting here makes each detail row's ZENRETIX_RunDuration cover one page only:
                // its request, parsing and row building.
                sw.Restart();

                // If the page failed after data.Count was read, recordCount still holds the page
                // size even though those records were not added to the list.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, "Get", ref dt_detail, "QueryStudentSchoolFoodServiceProgramAssociations", recordCount: recordCount);

            } while (moreData < total_count);

            // sw was restarted after the last page row, so ZENRETIX_elapsed_time here covers only
            // the final report call, not the whole query. The API time and retries are the sums
            // over all pages that parsed.
            Reporting.addSummaryLineToDetail($"Query of Student School Food Service Program Associations results count:{studentSchoolFoodServiceProgramAssociations.Count.ToString()}",
                               ref dt_detail, Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, "004",
                               elapsed_time: HeaderElapsedTimesSum.ToString(), retries_counted: HeaderRetryValuesSum.ToString(),
                               ZENRETIX_elapsed_time: sw.ElapsedMilliseconds.ToString());
        }
        catch (Exception)
        { throw; }

        // After a failed page, the list can be shorter than the reported total.
        return studentSchoolFoodServiceProgramAssociations;
    }

    //From StudentSectionAssociationsApi
    private static List<RalvoBexStudentSectionAssociation> QueryStudentSectionAssociations(Configuration clientConfigV7, ref DataTable dt_detail,
                                                                                               string stateId = null,
                                                                                               string localCourseCode = null,
                                                                                               int? schoolId = null,
                                                                                               string sectionIdentifier = null,
                                                                                               string sessionName = null,
                                                                                               string id = null,
                                                                                               string student_name = null)
    {
        // Uses the same offset-and-limit loop as the food service query, here over student section
        // associations; the first page's time also covers building the client.
        Stopwatch sw = Stopwatch.StartNew();

        // Built once from the caller's configuration and reused for every page.
        var api = new StudentSectionAssociationsApi(clientConfigV7);

        // Carries over between pages, so a call that throws reports -1 on the first page and the
        // previous status after that.
        int response_code = -1;

        // Equals the count of records held after each page and is sent as the next offset.
        int moreData = 0; //use as a starting point to control the offset

        // Holds the records of every successful page and is the return value.
        List<RalvoBexStudentSectionAssociation> studentSectionAssociations = new List<RalvoBexStudentSectionAssociation>();

        // Set only when the Total-Count header is present.
        string headerStr_PropName = ""; //use to locate individual headers

        // Header text from the latest page, written to its detail row as is.
        string header_elapsed = "";
        string header_retry = "";
        string header_statuscodes = "";

        // Summed over the pages whose headers parsed and reported once in the summary line.
        int HeaderElapsedTimesSum = 0;
        int HeaderRetryValuesSum = 0;

        // Loop target; while it is 0, a failure on the first page ends the loop through the catch.
        int total_count = 0;

        try
        {
            // At least one request is sent before the condition is checked.
            do
            {
                // A detached row with dt_detail's schema, filled here and handed to Reporting.
                DataRow detailRow = dt_detail.NewRow();

                // Stays 0 if the request itself throws.
                int recordCount = 0;

                try
                {
                    // Passing id asks for one record; whenever apiLimit is above 1, a one-record
                    // page is short and the loop stops after it. The other filters go by position
                    // between nulls.
                    var apiResponse = api.GetStudentSectionAssociationsWithHttpInfo(moreData, //paging
                                                                                    apiLimit, //paging
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    requestTotalCount,
                                                                                    null,
                                                                                    localCourseCode,
                                                                                    schoolId,
                                                                                    null,
                                                                                    sectionIdentifier,
                                                                                    sessionName,
                                                                                    stateId,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    null,
                                                                                    id, //used to get a specific record
                                                                                    null,
                                                                                    null);
                    // Stored first, so even a page that fails on its headers records its status.
                    response_code = apiResponse.StatusCode;
                    //grab the headers
                    Dictionary<string, string> headers = (Dictionary<string, string>)apiResponse.Headers;
                    // This page's records only; they are not added until both headers have parsed.
                    var data = apiResponse.Data;

                    // Compared with apiLimit below to decide whether this was the last page.
                    recordCount = data.Count;

                    // Computed before AddRange: the header's value if present, otherwise records
                    // held plus this page, e.g. 200 + 100 = 300.
                    total_count = headers.TryGetValue("Total-Count", out headerStr_PropName) ? int.Parse(headerStr_PropName) : studentSectionAssociations.Count + recordCount;

                    // A missing header leaves its string null, which makes the parse below fail.
                    var elapsed = headers?.TryGetValue("ElapsedMilliseconds", out header_elapsed);
                    var retries = headers?.TryGetValue("RetriesInvoked", out header_retry);
                    var statusCodes = headers?.TryGetValue("HttpStatusCodes", out header_statuscodes);

                    // A parse failure jumps to the catch with this page's records left out and the
                    // loop ended.
                    HeaderElapsedTimesSum += int.Parse(header_elapsed);
                    HeaderRetryValuesSum += int.Parse(header_retry);

                    //add the data to the list                
                    studentSectionAssociations.AddRange(data);

                    // Offset for the next call, taken from the number of records actually held.
                    moreData = studentSectionAssociations.Count;

                    // A page that is neither empty nor full closes the query, with both values set
                    // to the count held.
                    if (recordCount > 0 && recordCount < apiLimit) //got some data, it didn't reach the limit, and no total
                    {
                        moreData = total_count = studentSectionAssociations.Count; //that is all the data...no more
                    }
                    else if (!requestTotalCount && recordCount > 0 && recordCount == apiLimit) //got some data, it did reach the limit, and no total
                    {
                        // Asking one more than held keeps the loop going for one more request when
                        // no total is available.
                        total_count = moreData + 1; //call for more data, come back empty
                    }
                    else if (recordCount == 0) //got no data
                    {
                        // An empty page when a total was requested ends the loop at the header's
                        // count by way of the catch, with the message on the row.
                        if (requestTotalCount)
                            throw new Exception("Total Count Header cannot be trusted.");
                        // The normal ending when no total was requested: the empty page sets both
                        // values to the count held.
                        moreData = total_count = studentSectionAssociations.Count; //that is the end of the data
                    }
                }
                catch (Exception e)
                {
                    // Any page failure is recorded here instead of stopping the caller.
                    detailRow["ERROR"] = e.Message;
                    // Ends the loop after the failing page; earlier records are kept.
                    moreData = total_count;
                }
                finally
                {
                    // Fills the status column on both paths.
                    detailRow["ERROR_CODE"] = response_code.ToString();
                }

                // Only the filters that were given are named; schoolId is shown when it has a
                // value, and student_name is only a label.
                detailRow["ERROR_STU"] = "QueryStudentSectionAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                                                            + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                                                            + (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode)
                                                                            + (string.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier)
                                                                            + (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                                                                            + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                                                            + (schoolId == null ? "" : " for schoolId: " + schoolId.ToString());

                // Shows the latest header values, which after a failure may be the previous page's
                // values or nothing.
                detailRow["API_RunDuration"] = header_elapsed;
                detailRow["RetriesInvoked"] = header_retry;
                detailRow["HttpStatusCodes"] = header_statuscodes;
                // Time since the last restart, which includes the previous page's Reporting call.
                detailRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // Restarting here puts the Reporting call that follows into the next page's time,
                // or into the summary's after the last page.
                sw.Restart();

                // Logged as a Get with this page's recordCount, which stays at the page size if a
                // header parse failed after the count was read.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "Get", ref dt_detail, "QueryStudentSectionAssociations", recordCount: recordCount);

            } while (moreData < total_count);

            // The ZENRETIX time here measures only the step after the last restart, while the API
            // time and retries are summed over the pages.
            Reporting.addSummaryLineToDetail($"Query of Student Section Associations results count:{studentSectionAssociations.Count.ToString()}",
                               ref dt_detail, Reporting.RalvoBexResourceTypes.StudentSectionAssociation, "004",
                               elapsed_time: HeaderElapsedTimesSum.ToString(), retries_counted: HeaderRetryValuesSum.ToString(),
                               ZENRETIX_elapsed_time: sw.ElapsedMilliseconds.ToString());
        }
        catch (Exception)
        { throw; }

        // May be short of the reported total if a page failed.
        return studentSectionAssociations;
    }

    //From StudentSectionAttendanceEventsApi
    private static List<RalvoBexStudentSectionAttendanceEvent> QueryStudentSectionAttendanceEvents(Configuration clientConfigV7, ref DataTable dt_detail,
                                                                                                                 string attendanceEventCategoryDescriptor = null,
                                                                                                                 DateTime? eventDate = null,
                                                                                                                 string local_course_code = null,
                                                                                                                 int? schoolId = null,
                                                                                                                 string sectionIdentifier = null,
                                                                                                                 string sessionName = null,
                                                                                                                 string id = null,
                                                                                                                 string studentUniqueId = null,
                                                                                                                 string student_name = null)
    {
        // Runs the same paging loop over section attendance events, filtered by the given
        // category, date, course, school, section, session, student or id.
        Stopwatch sw = Stopwatch.StartNew();

        // The same client handles every page request.
        var api = new StudentSectionAttendanceEventsApi(clientConfigV7);

        // Not reset per page; a request that throws shows the last known status, or -1 on the
        // first page.
        int response_code = -1;

        // Offset of the next request, kept equal to the number of records held.
        int moreData = 0; //use as a starting point to control the offset

        // Gathers every successful page and is returned.
        List<RalvoBexStudentSectionAttendanceEvent> studentSectionAttendanceEvents = new List<RalvoBexStudentSectionAttendanceEvent>();

        // Receives the Total-Count header text when present.
        string headerStr_PropName = ""; //use to locate individual headers

        // The latest page's raw header text, copied unchanged into its row.
        string header_elapsed = "";
        string header_retry = "";
        string header_statuscodes = "";

        // Totals across pages for the summary line.
        int HeaderElapsedTimesSum = 0;
        int HeaderRetryValuesSum = 0;

        // Zero until a page is read, so an early failure ends the loop.
        int total_count = 0;

        try
        {
            // Sends the first request before any check.
            do
            {
                // Row built from dt_detail's columns, not yet added to the table.
                DataRow detailRow = dt_detail.NewRow();

                // Zero unless the response came back with data.
                int recordCount = 0;

                try
                {
                    // eventDate is passed as a nullable value, and studentUniqueId, not
                    // student_name, is the student filter sent; id targets a single record.
                    var apiResponse = api.GetStudentSectionAttendanceEventsWithHttpInfo(moreData, //paging
                                                                                        apiLimit, //paging
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        requestTotalCount,
                                                                                        attendanceEventCategoryDescriptor,
                                                                                        eventDate,
                                                                                        local_course_code,
                                                                                        schoolId,
                                                                                        null,
                                                                                        sectionIdentifier,
                                                                                        sessionName,
                                                                                        studentUniqueId,
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        null,
                                                                                        id,
                                                                                        null,
                                                                                        null);
                    // Taken before header parsing so failures still show the HTTP status.
                    response_code = apiResponse.StatusCode;
                    //grab the headers
                    Dictionary<string, string> headers = (Dictionary<string, string>)apiResponse.Headers;
                    // Records from this page only.
                    var data = apiResponse.Data;

                    // Page size used by the branches below.
                    recordCount = data.Count;

                    // Uses the header total if present; otherwise the list count plus this page,
                    // since the list has not yet grown.
                    total_count = headers.TryGetValue("Total-Count", out headerStr_PropName) ? int.Parse(headerStr_PropName) : studentSectionAttendanceEvents.Count + recordCount;

                    // Each missing key leaves its string null.
                    var elapsed = headers?.TryGetValue("ElapsedMilliseconds", out header_elapsed);
                    var retries = headers?.TryGetValue("RetriesInvoked", out header_retry);
                    var statusCodes = headers?.TryGetValue("HttpStatusCodes", out header_statuscodes);

                    // Both must parse as integers or the page is treated as failed and its records
                    // are dropped.
                    HeaderElapsedTimesSum += int.Parse(header_elapsed);
                    HeaderRetryValuesSum += int.Parse(header_retry);

                    //add the data to the list                
                    studentSectionAttendanceEvents.AddRange(data);

                    // The next offset is the number of records held.
                    moreData = studentSectionAttendanceEvents.Count;

                    // Fewer than apiLimit but more than zero is taken as the end, e.g. 37 on a
                    // limit of 100.
                    if (recordCount > 0 && recordCount < apiLimit) //got some data, it didn't reach the limit, and no total
                    {
                        moreData = total_count = studentSectionAttendanceEvents.Count; //that is all the data...no more
                    }
                    else if (!requestTotalCount && recordCount > 0 && recordCount == apiLimit) //got some data, it did reach the limit, and no total
                    {
                        // With no total requested, a full page sets the target to one past the
                        // offset so the next page is fetched.
                        total_count = moreData + 1; //call for more data, come back empty
                    }
                    else if (recordCount == 0) //got no data
                    {
                        // A requested total with an empty page is treated as an error that ends
                        // the loop at the header's count.
                        if (requestTotalCount)
                            throw new Exception("Total Count Header cannot be trusted.");
                        // The empty page closes the query when no total was requested.
                        moreData = total_count = studentSectionAttendanceEvents.Count; //that is the end of the data
                    }
                }
                catch (Exception e)
                {
                    // The message of any page failure goes to the row.
                    detailRow["ERROR"] = e.Message;
                    // A failed page ends the query; the records already gathered are returned.
                    moreData = total_count;
                }
                finally
                {
                    // Every row gets a status, whatever the outcome.
                    detailRow["ERROR_CODE"] = response_code.ToString();
                }

                // eventDate is shown through its default ToString, so its format follows the
                // current culture; any other filter that is empty or null is left out.
                detailRow["ERROR_STU"] = $"QueryStudentSectionAttendanceEvents:" + (string.IsNullOrEmpty(attendanceEventCategoryDescriptor) ? "" : " for attendanceEventCategoryDescriptor: " + attendanceEventCategoryDescriptor)
                                             + (!eventDate.HasValue ? "" : " for eventDate: " + eventDate.ToString())
                                             + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                             + (string.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                                             + (string.IsNullOrEmpty(local_course_code) ? "" : " for local_course_code: " + local_course_code)
                                             + (string.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier)
                                             + (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                                             + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                             + (schoolId == null ? "" : " for schoolId: " + schoolId.ToString());

                // These may hold the previous page's values or nothing after a failed page.
                detailRow["API_RunDuration"] = header_elapsed;
                detailRow["RetriesInvoked"] = header_retry;
                detailRow["HttpStatusCodes"] = header_statuscodes;
                // Includes the previous page's Reporting call as well as this page's work.
                detailRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // Each row's ZENRETIX time covers only its own page because of this restart.
                sw.Restart();

                // Passes this page's record count, which can be nonzero for a page whose header
                // parse failed.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvent, "Get", ref dt_detail, "QueryStudentSectionAttendanceEvents", recordCount: recordCount);

            } while (moreData < total_count);

            // Totals are summed only from pages whose headers parsed. The ZENRETIX time reflects
            // just the span since the last restart.
            Reporting.addSummaryLineToDetail($"Query of Student Section Attendance Events results count:{studentSectionAttendanceEvents.Count.ToString()}",
                               ref dt_detail, Reporting.RalvoBexResourceTypes.StudentSectionAttendanceEvent, "004",
                               elapsed_time: HeaderElapsedTimesSum.ToString(), retries_counted: HeaderRetryValuesSum.ToString(),
                               ZENRETIX_elapsed_time: sw.ElapsedMilliseconds.ToString());
        }
        catch (Exception)
        { throw; }

        // Gathered records, possibly fewer than the total after a failure.
        return studentSectionAttendanceEvents;
    }

    //From StudentSpecialEducationProgramAssociationsApi
    private static List<RalvoBexStudentSpecialEducationProgramAssociation> QueryStudentSpecialEducationProgramAssociations(Configuration clientConfigV7, ref DataTable dt_detail,                                                                                 
                                                                                                                    string stateId = null,
                                                                                                                    string student_name = null,
                                                                                                                    int? educationOrganizationId = null,
                                                                                                                    int? programEducationOrganizationId = null,
                                                                                                                    string programName = null,
                                                                                                                    string programTypeDescriptor = null)
    {
        // Applies the same paging loop to special education program associations, filtered by
        // state ID, two organization IDs, program name and type.
        Stopwatch sw = Stopwatch.StartNew();

        // Created once and reused for each page.
        var api = new StudentSpecialEducationProgramAssociationsApi(clientConfigV7);

        // Keeps the last status across pages, -1 before any response.
        int response_code = -1;

        // Offset of the next call, equal to the records held.
        int moreData = 0; //use as a starting point to control the offset

        // Receives each successful page and is returned.
        List<RalvoBexStudentSpecialEducationProgramAssociation> studentSpecialEducationProgramAssociations = new List<RalvoBexStudentSpecialEducationProgramAssociation>();

        // Filled when Total-Count is present.
        string headerStr_PropName = ""; //use to locate individual headers

        // Header text copied into each row as it stands.
        string header_elapsed = "";
        string header_retry = "";
        string header_statuscodes = "";

        // Summed over the pages whose headers parsed.
        int HeaderElapsedTimesSum = 0;
        int HeaderRetryValuesSum = 0;

        // Starts at 0, so a first-page failure ends the loop.
        int total_count = 0;

        try
        {
            // The first request is always sent.
            do
            {
                // Detached row in dt_detail's schema.
                DataRow detailRow = dt_detail.NewRow();

                // Remains 0 if the request throws.
                int recordCount = 0;

                try
                {
                    // educationOrganizationId and programEducationOrganizationId go in adjacent
                    // slots, followed by programName, programTypeDescriptor and stateId; every
                    // other slot is null.
                    var apiResponse = api.GetStudentSpecialEducationProgramAssociationsWithHttpInfo(moreData, //paging
                                                                                                    apiLimit, //paging
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    requestTotalCount,
                                                                                                    null,
                                                                                                    educationOrganizationId,
                                                                                                    programEducationOrganizationId,
                                                                                                    programName,
                                                                                                    programTypeDescriptor,
                                                                                                    stateId,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null,
                                                                                                    null);

                    // Recorded before parsing so a later failure still shows the status.
                    response_code = apiResponse.StatusCode;
                    //grab the headers
                    Dictionary<string, string> headers = (Dictionary<string, string>)apiResponse.Headers;
                    // Only this page's records.
                    var data = apiResponse.Data;

                    // Tested against apiLimit below.
                    recordCount = data.Count;

                    // Header total, or held plus this page when the header is absent, e.g. 0 + 25
                    // = 25 on a first short page.
                    total_count = headers.TryGetValue("Total-Count", out headerStr_PropName) ? int.Parse(headerStr_PropName) : studentSpecialEducationProgramAssociations.Count + recordCount;

                    // A missing key sets its string to null.
                    var elapsed = headers?.TryGetValue("ElapsedMilliseconds", out header_elapsed);
                    var retries = headers?.TryGetValue("RetriesInvoked", out header_retry);
                    var statusCodes = headers?.TryGetValue("HttpStatusCodes", out header_statuscodes);

                    // A null or non-numeric value throws here, so the page counts as failed and
                    // its records are not added.
                    HeaderElapsedTimesSum += int.Parse(header_elapsed);
                    HeaderRetryValuesSum += int.Parse(header_retry);

                    //add the data to the list                
                    studentSpecialEducationProgramAssociations.AddRange(data);

                    // Offset for the next request.
                    moreData = studentSpecialEducationProgramAssociations.Count;

                    // A partial page ends the query with both values set to the count held.
                    if (recordCount > 0 && recordCount < apiLimit) //got some data, it didn't reach the limit, and no total
                    {
                        moreData = total_count = studentSpecialEducationProgramAssociations.Count; //that is all the data...no more
                    }
                    else if (!requestTotalCount && recordCount > 0 && recordCount == apiLimit) //got some data, it did reach the limit, and no total
                    {
                        // One past the offset forces another call when no total is available.
                        total_count = moreData +1; //call for more data, come back empty
                    }
                    else if (recordCount == 0) //got no data
                    {
                        // An empty page despite a requested total raises an error that ends the
                        // loop.
                        if (requestTotalCount)
                            throw new Exception("Total Count Header cannot be trusted.");
                        // Normal end after a full page when no total was requested.
                        moreData = total_count = studentSpecialEducationProgramAssociations.Count; //that is the end of the data
                    }
                }
                catch (Exception e)
                {
                    // The page's failure message is kept on its row.
                    detailRow["ERROR"] = e.Message;
                    // Ends paging; earlier records are kept.
                    moreData = total_count;
                }
                finally
                {
                    // Sets the status on both paths.
                    detailRow["ERROR_CODE"] = response_code.ToString();
                }

                // Both organization IDs are shown only when they have values; student_name only
                // labels the row.
                detailRow["ERROR_STU"] = "QueryStudentSpecialEducationProgramAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                                                                                           + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                                                                                           + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                                                                                                           + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                                                                                                           + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                                                                                                           + (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId.ToString());

                // May show the previous page's values after a failure.
                detailRow["API_RunDuration"] = header_elapsed;
                detailRow["RetriesInvoked"] = header_retry;
                detailRow["HttpStatusCodes"] = header_statuscodes;
                // Covers this page and the previous page's Reporting call.
                detailRow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // The restart gives each row a per-page ZENRETIX duration.
                sw.Restart();

                // Hands the row over with this page's count.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Get", ref dt_detail, "QueryStudentSpecialEducationProgramAssociations", recordCount: recordCount);

            } while (moreData < total_count);

            // The API time and retries are sums over pages. The ZENRETIX time covers only the
            // period after the final restart.
            Reporting.addSummaryLineToDetail($"Query of Student SpecialEducation Program Association results count:{studentSpecialEducationProgramAssociations.Count.ToString()}",
                               ref dt_detail, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "004",
                               elapsed_time: HeaderElapsedTimesSum.ToString(), retries_counted: HeaderRetryValuesSum.ToString(),
                               ZENRETIX_elapsed_time: sw.ElapsedMilliseconds.ToString());
        }
        catch (Exception)
        { throw; }

        // Can be short of the reported total if a page failed.
        return studentSpecialEducationProgramAssociations;
    }

    #endregion

}
