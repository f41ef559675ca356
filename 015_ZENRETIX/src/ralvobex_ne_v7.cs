/*
 * Fetches school, course and student records from a paged REST API through the MelbeLix SDK, and
 * logs one diagnostic row per page into a shared detail DataTable. Each Query method runs the same
 * loop: request a page at the current offset, append its data, read the timing and retry headers,
 * then use the page size, apiLimit and requestTotalCount to decide whether to request again. Every
 * page, whether it succeeds or fails, becomes a dt_detail row holding the filters, status code,
 * error text and durations, and a summary line closes each query. The Lookup methods call a
 * matching Query filtered to one student, keep only records whose StudentUniqueId equals the given
 * id, and write each one as a numbered JSON row into dt_lookup.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Extensions;
using MelbeLix.Sdk.Models.Resources;
using IxteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using static IxteZa.Reporting;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Appends one dt_lookup row per food service association that belongs to the student, with
    /// Count numbering the matches 1, 2, 3 and Value holding the record's JSON. The query also
    /// writes its own paging rows into dt_detail, so both tables grow on each call.
    /// </summary>
    public static void LookupOneStudentSchoolFoodServiceProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {

        // An empty id skips the API call entirely, so dt_lookup and dt_detail are left unchanged.
        if (stateId != "")
        {
            // The server-side filter narrows the results, but each record is still checked against
            // stateId below, so only exact matches are written.
            var dt_cumulative = QueryStudentSchoolFoodServiceProgramAssociations(clientConfigV7, ref dt_detail, stateId_one: stateId);

            int count = 0;
            // The loop's explicit element type casts each item, so the query's results must be of
            // this association type.
            foreach (RalvoBexStudentSchoolFoodServiceProgramAssociation detail_value in dt_cumulative)
            {
                // The comparison is ordinal and case-sensitive, so an id that differs only in
                // letter case produces no rows.
                if (detail_value.StudentReference.StudentUniqueId == stateId)
                {
                    count++;
                    System.Data.DataRow dw = dt_lookup.NewRow();
                    dw = dt_lookup.NewRow();

                    // Count is the match's position among matches, not its index in the query
                    // result, so skipped records leave no gaps (matches at positions 0 and 3
                    // become Count 1 and 2).
                    dw["Count"] = count.ToString();
                    dw["Field"] = "JSON";
                    dw["Value"] = detail_value.ToJson();
                    dt_lookup.Rows.Add(dw);
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as the food service lookup, applied to section associations: filter by the
    /// student on the server, re-check the id locally, and append numbered JSON rows to dt_lookup.
    /// </summary>
    public static void LookupOneStudentSectionAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {

        if (stateId != "")
        {
            // Any per-page errors from this query are recorded in dt_detail rather than thrown, so
            // a failed lookup simply yields fewer or no dt_lookup rows.
            var dt_cumulative = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, stateId_one: stateId);

            int count = 0;
            foreach (RalvoBexStudentSectionAssociation detail_value in dt_cumulative)
            {
                if (detail_value.StudentReference.StudentUniqueId == stateId)
                {
                    count++;
                    System.Data.DataRow dw = dt_lookup.NewRow();
                    dw = dt_lookup.NewRow();

                    dw["Count"] = count.ToString();
                    dw["Field"] = "JSON";
                    dw["Value"] = detail_value.ToJson();
                    dt_lookup.Rows.Add(dw);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the lookups guarded by an empty-id check, this one always queries, and it also passes
    /// lea_id as a filter alongside the student id.
    /// </summary>
    public static void LookupOneStudentIDEAEvents(string stateId, int lea_id, Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        string stateId_one = stateId;
        // The query is called with positional arguments, so the order here (config, detail table,
        // student id, lea id) must match the query's parameter order.
        var dt_results_complete = QueryIDEAEvents(clientConfigV7, ref dt_detail, stateId_one, lea_id);

        // Retrieve student Ideaevents from the detail
        int x11 = 0;
        foreach (var detail_value in dt_results_complete)
        {
            if (detail_value.StudentReference.StudentUniqueId == stateId)
            {
                x11++;
                DataRow dw = dt_lookup.NewRow();
                dw = dt_lookup.NewRow();

                dw["Count"] = x11.ToString();
                dw["Field"] = "JSON";
                dw["Value"] = detail_value.ToJson();
                dt_lookup.Rows.Add(dw);
            }
        }
    }

    /// <summary>
    /// Queries special education program associations for one student within lea_id, then keeps
    /// exact StudentUniqueId matches as numbered JSON rows in dt_lookup.
    /// </summary>
    public static void LookupOneStudentSpecialEducationProgramAssociations(string stateId,  int lea_id, Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        // There is no guard on stateId, so an empty id is passed to the query as a filter value.
        var dt_results_complete = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail, stateId_one: stateId, leaid_one: lea_id);
        

        // Retrieve student specialeducation  from the detail
        int x11 = 0;
        foreach (var detail_value in dt_results_complete)
        {
            if (detail_value.StudentReference.StudentUniqueId == stateId)
            {
                x11 = x11 + 1;

                DataRow dw = dt_lookup.NewRow();
                dw = dt_lookup.NewRow();

                dw["Count"] = x11.ToString();
                dw["Field"] = "JSON";
                dw["Value"] = detail_value.ToJson();
                dt_lookup.Rows.Add(dw);
            }
        }
    }

    /// <summary>
    /// Title I Part A lookup, following the same steps as the other single-student lookups; an
    /// empty stateId leaves both tables untouched.
    /// </summary>
    public static void LookupOneStudentTitleIProgramAssociations(string stateId, Configuration clientConfigV7, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_lookup)
    {
        if (stateId != "")
        {
            var dt_cumulative = QueryStudentTitleIPartAProgramAssociations(clientConfigV7, ref dt_detail, stateId_one: stateId);

            int count = 0;
            foreach (RalvoBexStudentTitleIPartAProgramAssociation detail_value in dt_cumulative)
            {
                if (detail_value.StudentReference.StudentUniqueId == stateId)
                {
                    count++;
                    System.Data.DataRow dw = dt_lookup.NewRow();
                    dw = dt_lookup.NewRow();

                    dw["Count"] = count.ToString();
                    dw["Field"] = "JSON";
                    dw["Value"] = detail_value.ToJson();
                    dt_lookup.Rows.Add(dw);
                }
            }
        }
    }

    /// <summary>
    /// Pages through calendar dates that match the optional filters and returns every record
    /// gathered; null filters are passed to the API as null. Failures never propagate: each one is
    /// written to the page's ERROR column and ends the loop, and whatever was gathered up to that
    /// point is returned.
    /// </summary>
    public static List<RalvoBexCalendarDate> QueryCalendarDates(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, int? schoolId = null, DateTime? date = null, string calendarCode = null, string id = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var api_instance = new CalendarDatesApi(clientConfigV7);
        // Holds the HTTP status of the most recent response; it stays -1 if no response arrives at
        // all, and is not reset between pages.
        Int32 returncode = -1;
        // startPosition is the offset of the next request, and the loop repeats while it is below
        // totalCount.
        var startPosition = 0;
        // In this method the page size sent to the API is endPosition, fixed at 100, while the
        // last-page tests below compare against apiLimit.
        var endPosition = 100;
        var totalCount = 0;
        var totalCountString = "";
        System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();

        var api_results_complete = new List<RalvoBexCalendarDate>();
        string apiElapsedTime = "";
        string retryCount = "";
        string retryStatusCodes = "";
        // Running totals of server-reported milliseconds and retries across all pages, reported
        // together in the closing summary line.
        int cumApiTime = 0;
        int cumApiRetries = 0;


        // Worked example with a page size of 100, 250 matching records and requestTotalCount
        // false: page 1 returns 100, so totalCount becomes 101 and the loop continues; page 2
        // returns 100, so totalCount becomes 201; page 3 returns 50, a short page, so
        // startPosition and totalCount both become 250 and the loop stops.
        do
        {
            // A fresh detail row for each page, so dt_detail ends up with one row per request,
            // including failed ones.
            DataRow dw_detail = dt_detail.NewRow();
            headers.Clear();
            apiElapsedTime = ""; retryCount = ""; retryStatusCodes = "";
            int returnedCount = 0;
            try
            {
                // The int? school id is widened to long? for the SDK, and a null filter stays
                // null.
                var resp = (api_instance.GetCalendarDatesWithHttpInfo(limit: endPosition, offset: startPosition, schoolId: schoolId == null ? null : (long?)schoolId, date: date, calendarCode: calendarCode, id: id, totalCount: requestTotalCount));
                returncode = resp.StatusCode;
                // Cast to a concrete Dictionary, which the later TryGetValue calls rely on.
                headers = (System.Collections.Generic.Dictionary<string, string>)resp.Headers;
                returnedCount = resp.Data.Count;
                // Without a Total-Count header, the total is taken as what has been gathered
                // including this page, which ends the loop unless a later branch raises it.
                totalCount = headers.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : api_results_complete.Count + returnedCount;
                headers?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
                headers?.TryGetValue("RetriesInvoked", out retryCount);
                headers?.TryGetValue("HttpStatusCodes", out retryStatusCodes);

                // If either timing header is missing, TryGetValue leaves the string null, Parse
                // throws, and the catch ends the loop before this page's data is added.
                cumApiTime += Int32.Parse(apiElapsedTime);
                cumApiRetries += Int32.Parse(retryCount);
                api_results_complete.AddRange(resp.Data);
                // The next offset is always the number of records held so far, not the previous
                // offset plus the limit.
                startPosition = api_results_complete.Count;

                // A short, non-empty page is treated as the final one, so the loop stops
                // regardless of what Total-Count claimed.
                if (returnedCount > 0 && returnedCount < apiLimit)
                {
                    //This use case means we scraped the last page already and can dispense with using the Total-Count value as it may not always be accurate.
                    startPosition = totalCount = api_results_complete.Count;
                }
                else if (!requestTotalCount && returnedCount > 0 && returnedCount == apiLimit)
                {
                    // A full page with no trusted total sets totalCount one past the offset,
                    // forcing exactly one more request; an empty reply to that request then ends
                    // the loop.
                    totalCount = startPosition + 1;
                }
                else if (returnedCount == 0)
                {
                    // When the header was requested, an empty page means the reported total
                    // exceeded the records actually available, so the page is flagged as an error;
                    // the catch then stops the loop.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    startPosition = totalCount = api_results_complete.Count;
                }
                ;
            }
            catch (Exception e)
            {
                // Setting the offset equal to totalCount makes the while condition false, so any
                // exception ends paging after this row is logged.
                dw_detail["ERROR"] = e.Message;
                startPosition = totalCount;
            }
            finally
            {
                // Runs on success and on failure, so every page row carries a status code, or -1
                // if no response was ever received.
                dw_detail["ERROR_CODE"] = returncode.ToString();
            }
            // The label lists only the filters that were supplied, e.g. "QueryCalendarDates: for
            // schoolId: 12" when schoolId alone is set.
            dw_detail["ERROR_STU"] = "QueryCalendarDates:" + (string.IsNullOrEmpty(calendarCode) ? "" : " for calendarCode: " + calendarCode) + (string.IsNullOrEmpty(id) ? "" : " for id: " + id) + (!date.HasValue ? "" : " for date: " + date.ToString()) + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString());
            dw_detail["API_RunDuration"] = apiElapsedTime;
            dw_detail["RetriesInvoked"] = retryCount;
            dw_detail["HttpStatusCodes"] = retryStatusCodes;
            // Time since the previous restart: this request plus building its row, so each row
            // shows its own page's cost.
            dw_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();

            // Passes the finished row, with its resource type, verb, method name and this page's
            // record count, to the shared report helper.
            AddCountableRowToRalvoBexReportWithDefaults(dw_detail, RalvoBexResourceTypes.CalendarDates, "Get", ref dt_detail, "QueryCalendarDates", returnedCount);

        } while (startPosition < totalCount);

        // The duration here covers only the time since the last page's restart, while the two
        // count strings carry the cumulative API time and retries.
        addSummaryLineToDetail("Query of Calendar Date results count:" + api_results_complete.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.CalendarDates, indent: "004", overrideColor: false, cntString1: cumApiTime.ToString(), cntString2: cumApiRetries.ToString(), durationString: stopwatch.ElapsedMilliseconds.ToString());
        return api_results_complete;
    }

    /// <summary>
    /// Pages through course offerings with up to seven optional filters, using apiLimit as the page
    /// size, and returns every record gathered; paging, error handling and per-page logging match
    /// QueryCalendarDates.
    /// </summary>
    public static List<RalvoBexCourseOffering> QueryCourseOfferings(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string localCourseCode = null, int? schoolId = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string localCourseTitle = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var api_instance = new CourseOfferingsApi(clientConfigV7);
        Int32 returncode = -1;
        var startPosition = 0;
        var totalCount = 0;
        var totalCountString = "";
        System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();

        var api_results_complete = new List<RalvoBexCourseOffering>();
        string apiElapsedTime = "";
        string retryCount = "";
        string retryStatusCodes = "";
        int cumApiTime = 0;
        int cumApiRetries = 0;


        do
        {
            DataRow dw_detail = dt_detail.NewRow();
            headers.Clear();
            apiElapsedTime = ""; retryCount = ""; retryStatusCodes = "";

            int returnedCount = 0;
            try
            {
                // The int? school and education organization ids are converted to long? for the
                // SDK, and null filters stay null.
                var resp = (api_instance.GetCourseOfferingsWithHttpInfo(limit: apiLimit, offset: startPosition, localCourseCode: localCourseCode, schoolId: schoolId == null ? null : (long?)schoolId, sessionName: sessionName, courseCode: courseCode, educationOrganizationId: educationOrganizationId == null ? null : (long?)educationOrganizationId, id: id,localCourseTitle:localCourseTitle, totalCount: requestTotalCount));
                returncode = resp.StatusCode;
                headers = (System.Collections.Generic.Dictionary<string, string>)resp.Headers;
                returnedCount = resp.Data.Count;
                totalCount = headers.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : api_results_complete.Count + returnedCount;
                headers?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
                headers?.TryGetValue("RetriesInvoked", out retryCount);
                headers?.TryGetValue("HttpStatusCodes", out retryStatusCodes);

                cumApiTime += Int32.Parse(apiElapsedTime);
                cumApiRetries += Int32.Parse(retryCount);
                api_results_complete.AddRange(resp.Data);
                startPosition = api_results_complete.Count;

                if (returnedCount > 0 && returnedCount < apiLimit)
                {
                    //This use case means we scraped the last page already and can dispense with using the Total-Count value as it may not always be accurate.
                    startPosition = totalCount = api_results_complete.Count;
                }
                else if (!requestTotalCount && returnedCount > 0 && returnedCount == apiLimit)
                {
                    totalCount = startPosition + 1;
                }
                else if (returnedCount == 0)
                {
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    startPosition = totalCount = api_results_complete.Count;
                }
                ;
            }
            catch (Exception e)
            {
                dw_detail["ERROR"] = e.Message;
                // The offset is set to whatever totalCount held when the failure occurred, which
                // stops the loop and keeps the records already gathered.
                startPosition = totalCount;
            }
            finally
            {
                dw_detail["ERROR_CODE"] = returncode.ToString();
            }
            // Builds a label from the non-empty filters in a fixed order, so rows from different
            // filtered queries can be told apart in the report.
            dw_detail["ERROR_STU"] = "QueryCourseOfferings:" + (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode)
                + (string.IsNullOrEmpty(localCourseTitle) ? "" : " for localCourseTitle: " + localCourseTitle)
                + (string.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode)
                + (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            dw_detail["API_RunDuration"] = apiElapsedTime;
            dw_detail["RetriesInvoked"] = retryCount;
            dw_detail["HttpStatusCodes"] = retryStatusCodes;
            dw_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();

            AddCountableRowToRalvoBexReportWithDefaults(dw_detail, RalvoBexResourceTypes.CourseOfferings, "Get", ref dt_detail, "QueryCourseOfferings", returnedCount);

        } while (startPosition < totalCount);

        // Reports the total number of offerings gathered, along with the summed API time and
        // retries.
        addSummaryLineToDetail("Query of Course Offering results count:" + api_results_complete.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.CourseOfferings, indent: "004", overrideColor: false, cntString1: cumApiTime.ToString(), cntString2: cumApiRetries.ToString(), durationString: stopwatch.ElapsedMilliseconds.ToString());
        return api_results_complete;
    }
    /// <summary>
    /// Pages through courses like the other queries, but returns an empty list whenever the number
    /// of records gathered differs from the final totalCount. The progress values are recomputed
    /// after each page.
    /// </summary>
    public static List<RalvoBexCourse> QueryCourses(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string progressmsg
        , int progress2, string courseCode = null, int? educationOrganizationId = null, string courseTitle = null, string id = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var api_instance = new CoursesApi(clientConfigV7);
        Int32 returncode = -1;
        var startPosition = 0;
        var totalCount = 0;
        var totalCountString = "";
        System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();

        var api_results_complete = new List<RalvoBexCourse>();
        string apiElapsedTime = "";
        string retryCount = "";
        string retryStatusCodes = "";
        int cumApiTime = 0;
        int cumApiRetries = 0;

        // Keeps the caller's message as a prefix, so each progress update reads prefix plus the
        // current fetch status.
        var pmsgprefix = progressmsg;
        progressmsg = pmsgprefix + " - Querying Courses from API: ";
        progress2 = 0;

        do
        {
            DataRow dw_detail = dt_detail.NewRow();
            int returnedCount = 0;
            try
            {
                var resp = (api_instance.GetCoursesWithHttpInfo(limit: apiLimit, offset: startPosition, courseCode: courseCode, educationOrganizationId: educationOrganizationId == null ? null : (long?)educationOrganizationId, courseTitle: courseTitle, id: id, totalCount: requestTotalCount));
                returncode = resp.StatusCode;
                headers = (System.Collections.Generic.Dictionary<string, string>)resp.Headers;
                returnedCount = resp.Data.Count;
                totalCount = headers.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : api_results_complete.Count + returnedCount;
                headers?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
                headers?.TryGetValue("RetriesInvoked", out retryCount);
                headers?.TryGetValue("HttpStatusCodes", out retryStatusCodes);

                cumApiTime += Int32.Parse(apiElapsedTime);
                cumApiRetries += Int32.Parse(retryCount);
                api_results_complete.AddRange(resp.Data);
                startPosition = api_results_complete.Count;

                progressmsg = pmsgprefix + " - Fetching Courses: " + api_results_complete.Count.ToString() + " of " + totalCount.ToString() + " Expected Records.";
                // Percent complete, rounded down: with 250 of 1000 expected records this gives 25.
                progress2 = (int)Math.Floor(Convert.ToDouble(api_results_complete.Count) / Convert.ToDouble(totalCount) * 100);
                if (returnedCount > 0 && returnedCount < apiLimit)
                {
                    //This use case means we scraped the last page already and should dispense with using the Total-Count value as it may not always be accurate.
                    startPosition = totalCount = api_results_complete.Count;
                }
                else if (!requestTotalCount && returnedCount > 0 && returnedCount == apiLimit)
                {
                    // The forced extra request keeps the final count equal to totalCount once the
                    // following short or empty page resets totalCount.
                    totalCount = startPosition + 1;
                }
                else if (returnedCount == 0)
                {
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    startPosition = totalCount = api_results_complete.Count;
                }
                ;
            }
            catch (Exception e)
            {
                dw_detail["ERROR"] = e.Message;
                startPosition = totalCount;
            }
            finally
            {
                dw_detail["ERROR_CODE"] = returncode.ToString();
            }
            dw_detail["ERROR_STU"] = "QueryCourses:" + (string.IsNullOrEmpty(courseCode) ? "" : " for CourseCode: " + courseCode)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                + (string.IsNullOrEmpty(courseTitle) ? "" : " for Course Title: " + courseTitle)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id);
            dw_detail["API_RunDuration"] = apiElapsedTime;
            dw_detail["RetriesInvoked"] = retryCount;
            dw_detail["HttpStatusCodes"] = retryStatusCodes;
            dw_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();

            AddCountableRowToRalvoBexReportWithDefaults(dw_detail, RalvoBexResourceTypes.Courses, "Get", ref dt_detail, "QueryCourses", returnedCount);

        } while (startPosition < totalCount);

        addSummaryLineToDetail("Query of Courses results count:" + api_results_complete.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.Courses, indent: "004", overrideColor: false, cntString1: cumApiTime.ToString(), cntString2: cumApiRetries.ToString(), durationString: stopwatch.ElapsedMilliseconds.ToString());
        // The counts can differ only when an exception stopped the loop before totalCount was
        // reset, e.g. a header claiming 300 records while only 250 arrive; in that case the caller
        // receives an empty list instead of a partial one.
        if (api_results_complete.Count == totalCount)
            return api_results_complete
                ;
        return new List<RalvoBexCourse>(); ;
    }

    /// <summary>
    /// Same course paging as QueryCourses, but through the v6 SDK client and models, built from the
    /// same Configuration object; it also returns an empty list when the gathered count differs
    /// from totalCount.
    /// </summary>
    public static List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourse> QueryCourses_v6(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string progressmsg
        , int progress2, string courseCode = null, int? educationOrganizationId = null, string courseTitle = null, string id = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var api_instance = new MelbeLix.Sdk.v6.Api.Resources.CoursesApi(clientConfigV7);
        Int32 returncode = -1;
        var startPosition = 0;
        var totalCount = 0;
        var totalCountString = "";
        System.Collections.Generic.Dictionary<string, string> headers = new System.Collections.Generic.Dictionary<string, string>();

        var api_results_complete = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourse>();
        string apiElapsedTime = "";
        string retryCount = "";
        string retryStatusCodes = "";
        int cumApiTime = 0;
        int cumApiRetries = 0;

        var pmsgprefix = progressmsg;
        progressmsg = pmsgprefix + " - Querying Courses from API: ";
        progress2 = 0;

        do
        {
            DataRow dw_detail = dt_detail.NewRow();
            int returnedCount = 0;
            try
            {
                // The v6 call has different parameter names: educationOrganizationId is sent as
                // schoolId, and courseTitle is sent as title.
                var resp = (api_instance.GetCoursesWithHttpInfo(
                    limit: apiLimit
                    , offset: startPosition
                    , totalCount: requestTotalCount
                    , courseCode: courseCode
                    , schoolId: educationOrganizationId
                    , title: courseTitle
                    , id: id
                    ));
                returncode = resp.StatusCode;
                headers = (System.Collections.Generic.Dictionary<string, string>)resp.Headers;
                returnedCount = resp.Data.Count;
                totalCount = headers.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : api_results_complete.Count + returnedCount;
                headers?.TryGetValue("ElapsedMilliseconds", out apiElapsedTime);
                headers?.TryGetValue("RetriesInvoked", out retryCount);
                headers?.TryGetValue("HttpStatusCodes", out retryStatusCodes);

                cumApiTime += Int32.Parse(apiElapsedTime);
                cumApiRetries += Int32.Parse(retryCount);
                api_results_complete.AddRange(resp.Data);
                startPosition = api_results_complete.Count;

                progressmsg = pmsgprefix + " - Fetching Courses: " + api_results_complete.Count.ToString() + " of " + totalCount.ToString() + " Expected Records.";
                progress2 = (int)Math.Floor(Convert.ToDouble(api_results_complete.Count) / Convert.ToDouble(totalCount) * 100);
                if (returnedCount > 0 && returnedCount < apiLimit)
                {
                    //This use case means we scraped the last page already and can dispense with using the Total-Count value as it may not always be accurate.
                    startPosition = totalCount = api_results_complete.Count;
                }
                else if (!requestTotalCount && returnedCount > 0 && returnedCount == apiLimit)
                {
                    totalCount = startPosition + 1;
                }
                else if (returnedCount == 0)
                {
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    startPosition = totalCount = api_results_complete.Count;
                }
                ;
            }
            catch (Exception e)
            {
                dw_detail["ERROR"] = e.Message;
                startPosition = totalCount;
            }
            finally
            {
                dw_detail["ERROR_CODE"] = returncode.ToString();
            }
            dw_detail["ERROR_STU"] = "QueryCourses:" + (string.IsNullOrEmpty(courseCode) ? "" : " for CourseCode: " + courseCode)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                + (string.IsNullOrEmpty(courseTitle) ? "" : " for Course Title: " + courseTitle)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id);
            dw_detail["API_RunDuration"] = apiElapsedTime;
            dw_detail["RetriesInvoked"] = retryCount;
            dw_detail["HttpStatusCodes"] = retryStatusCodes;
            dw_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();

            // Rows carry the same Courses resource type as the v7 query; only the method name
            // tells the two apart in the report.
            AddCountableRowToRalvoBexReportWithDefaults(dw_detail, RalvoBexResourceTypes.Courses, "Get", ref dt_detail, "QueryCourses_v6", returnedCount);

        } while (startPosition < totalCount);

        addSummaryLineToDetail("Query of Courses results count:" + api_results_complete.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.Courses, indent: "004", overrideColor: false, cntString1: cumApiTime.ToString(), cntString2: cumApiRetries.ToString(), durationString: stopwatch.ElapsedMilliseconds.ToString());
        // An exception that ended paging leaves totalCount at its last value, so a mismatch here
        // discards all the partial results.
        if (api_results_complete.Count == totalCount)
            return api_results_complete
                ;
        return new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourse>(); ;
    }
}
