/// <summary>
/// NE/MN Standards - alignment class
/// </summary>

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Collections.Concurrent;
using RalvoBex.MN.Sdk;
using IxteZa;


public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    #region Redeclarations of RalvoBex Actions for disambiguation

    /// <summary>
    /// Query Course Course Associations with specified parameters
    /// </summary>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="courseCode"></param>
    /// <param name="educationOrganizationId"></param>
    /// <param name="toCourseCode"></param>
    /// <param name="toCourseEducationOrganizationId"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private static List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> QueryCourseCourseAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string courseCode = null, int? educationOrganizationId = null, string toCourseCode = null, int? toCourseEducationOrganizationId = null, string id = null)
    {
        System.Diagnostics.Stopwatch entire_sw = System.Diagnostics.Stopwatch.StartNew();
        RalvoBex.MN.Sdk.Apis.Mnprofile.CourseCourseAssociationsApi courseCourseAssociationsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.CourseCourseAssociationsApi(clientConfigV7);
        // pull_status stays -1 until a response arrives, so a row whose first call throws records
        // -1 as ERROR_CODE; after that it holds the status of the last call that returned.
        int pull_status = -1;
        // lastDataCount is both the offset of the next request and the number of records gathered
        // so far; the loop runs while it is below totalCount.
        int lastDataCount = 0,
            totalCount = 0;
        String stringCount = "100000";
        string ApiDuration, ApiRetries, HttpStatusCodes;
        // These are running sums of the per-call ElapsedMilliseconds and RetriesInvoked header
        // values, written into the summary row once paging ends.
        var totalApiDuration = 0;
        var totalApiRetries = 0;
        Dictionary<string, string> headerCollection = new Dictionary<string, string>();
        // Folder for Course Course Association
        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> sourceData = new List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation>();

        do
        {
            // A fresh row is made for each page from dt_detail's schema. It is filled below and
            // handed to the report helper at the end of the iteration, whether the call succeeded
            // or failed.
            DataRow ecda_dt = dt_detail.NewRow();
            // These are reset on each pass, so a failed call leaves empty strings in its row
            // instead of the previous page's values.
            ApiDuration = ApiRetries = HttpStatusCodes = "";
            try
            {
                // offset is the count gathered so far, so each page starts where the last one
                // ended. For example, with apiLimit 500 the calls use offsets 0, 500, 1000. The
                // filters go unchanged to every call.
                var response =
                    courseCourseAssociationsApi.GetCourseCourseAssociationsWithHttpInfo(
                        offset: lastDataCount, 
                        limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        courseCode: courseCode, 
                        educationOrganizationId: educationOrganizationId, 
                        toCourseCode: toCourseCode, 
                        toCourseEducationOrganizationId: toCourseEducationOrganizationId, 
                        id: id
                    );

                // Grab the response info
                pull_status = response.StatusCode;
                // A Total-Count header sets the loop bound. Without it, the bound is one more than
                // the list will hold after this page, so paging continues until a page comes back
                // empty, and that page takes the -9996 branch below. For example, 800 records with
                // limit 500 give pages of 500 and 300 (bound 801), then an empty page whose
                // exception ends the loop.
                headerCollection = response.Headers as Dictionary<string, string>;

                // Update total count
                totalCount =
                    headerCollection.TryGetValue("Total-Count", out stringCount) ? 
                        int.Parse(stringCount) : 
                        (sourceData.Count + response.Data.Count + 1);

                if (headerCollection != null)
                {
                    // The SDK reports per-call timing, retry count and the status codes seen in
                    // the response headers. The strings go into the row as they are and are also
                    // parsed into the totals.
                    headerCollection.TryGetValue("ElapsedMilliseconds", out ApiDuration);
                    headerCollection.TryGetValue("RetriesInvoked", out ApiRetries);
                    headerCollection.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }

                // Only calls that get this far add to the summary totals; a page that fails
                // earlier contributes nothing.
                totalApiDuration += int.Parse(ApiDuration);
                totalApiRetries += int.Parse(ApiRetries);

                // Records are appended before the check below, so an empty page adds nothing and
                // the list keeps every earlier page.
                sourceData.AddRange(response.Data);
                lastDataCount = sourceData.Count;

                // There is no short-page exit in this method, so the loop ends only when the list
                // reaches totalCount or on an exception. An empty page while still short of the
                // bound means no further offset can reach it.
                if (lastDataCount < totalCount && response.Data.Count == 0)
                {
                    // This logs the -9996 message with both counts. The throw that follows is
                    // caught just below, so this page's row carries the error and the loop stops.
                    IxteZa.Reporting.AddLineRalvoBexMessage(
                        "-9996",
                        "SDK unable to complete call, regardless of retries",
                        "totalCount (" + totalCount.ToString() + ") greater than retrieved lastDataCount (" + lastDataCount.ToString() + ")",
                        IxteZa.Reporting.RecommendedActions.LIMIT_COUNT_REGRESSED.GetDescription(),
                        0
                    );
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception e)
            {
                // Any failure in the call, the header parsing or the empty-page check ends up
                // here. The message goes into the row's ERROR column, and the stack trace goes to
                // the exception report with apiLimit as its count.
                ecda_dt["ERROR"] = e.Message;
                IxteZa.Reporting.AddExceptionRalvoBexMessage("-9997", e.Message, e.StackTrace, apiLimit);
                // Making the offset equal to the bound turns the while test false, so one failure
                // ends paging while the records gathered before it are still returned.
                lastDataCount = totalCount;
            }
            finally
            {
                // This is set in finally so every row gets a status code, on success or failure.
                ecda_dt["ERROR_CODE"] = pull_status.ToString();
            }

            // The label lists only the filters that were supplied; for example, courseCode ABC and
            // educationOrganizationId 5 give "QueryCourseCourseAssociations: for courseCode: ABC
            // for educationOrganizationId: 5".
            ecda_dt["ERROR_STU"] = 
                "QueryCourseCourseAssociations:" +
                (String.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode) +
                (String.IsNullOrEmpty(toCourseCode) ? "" : " toCourseCode: " + toCourseCode) +
                (String.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                (toCourseEducationOrganizationId == null ? "" : " toCourseEducationOrganizationId: " + toCourseEducationOrganizationId.ToString());

            ecda_dt["API_RunDuration"] = ApiDuration;
            ecda_dt["RetriesInvoked"] = ApiRetries;
            ecda_dt["HttpStatusCodes"] = HttpStatusCodes;
            // This value is cumulative across pages, because entire_sw is never restarted in this
            // method.
            ecda_dt["ZENRETIX_RunDuration"] = entire_sw.ElapsedMilliseconds.ToString();

            // This call passes 0 as the count, where the other queries in this region pass the
            // page's record count. The method name comes from reflection, and the file and line
            // come from the reporting helpers.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(ecda_dt, IxteZa.Reporting.RalvoBexResourceTypes.Course_Course_Association, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, IxteZa.Reporting.GetCodeFileName(), IxteZa.Reporting.GetCodeLineNumber(), 0);
        } while (lastDataCount < totalCount);

        // The summary row is added once, after paging ends, with the final list size, the summed
        // header totals and the whole method's elapsed time.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Course Course Associations results count:" + sourceData.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Course_Course_Association, "004", false, totalApiDuration.ToString(), totalApiRetries.ToString(), "", entire_sw.ElapsedMilliseconds.ToString());

        // The list holds every page gathered, including partial results when paging stopped on an
        // error.
        return sourceData;
    }

    /// <summary>
    /// Query Course Transcripts with specified parameters
    /// </summary>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="stateId"></param>
    /// <param name="courseCode"></param>
    /// <param name="educationOrganizationId"></param>
    /// <param name="id"></param>
    /// <param name="student_name"></param>
    /// <returns></returns>
    private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript> QueryCourseTranscript(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string student_name = null)
    {
        // Restarted after each page, so each row's ZENRETIX_RunDuration covers only that page, and
        // the summary covers only the time since the last restart.
        System.Diagnostics.Stopwatch entire_sw = System.Diagnostics.Stopwatch.StartNew();
        // This pages course transcripts with the stateId, courseCode, educationOrganizationId and
        // id filters. Unlike the course association query, the loop can also stop on a short page,
        // and when requestTotalCount is false it asks for one more page after each full one, so it
        // needs no Total-Count header to end. student_name is only written into the report label
        // and is never sent to the API.
        RalvoBex.MN.Sdk.Apis.Resources.CourseTranscriptsApi courseTranscriptsApi = new RalvoBex.MN.Sdk.Apis.Resources.CourseTranscriptsApi(clientConfigV7);
        // transcriptCount is the page's record count, used by the report row and the exception
        // message. It is reset to 0 each pass, so a failed call reports 0.
        int pull_status = -1, transcriptCount;
        int dataCount,
            lastDataCount = 0,
            totalCount = 0;
        String stringCount = "100000";
        string ApiDuration, ApiRetries, HttpStatusCodes;
        var totalApiDuration = 0;
        var totalApiRetries = 0;
        Dictionary<string, string> headerCollection = new Dictionary<string, string>();
        // Folder for Course Transcripts
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript> sourceData = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript>();
        do
        {
            // One report row is made per request, filled below and passed with dt_detail to the
            // report helper.
            DataRow ct_dt = dt_detail.NewRow();
            transcriptCount = 0;
            ApiDuration = ApiRetries = HttpStatusCodes = "";
            try
            {
                var response =
                    courseTranscriptsApi.GetCourseTranscriptsWithHttpInfo(
                        offset: lastDataCount,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        courseCode: courseCode,
                        educationOrganizationId: educationOrganizationId,
                        stateId: stateId,
                        id: id
                    );

                // Grab the response info
                pull_status = response.StatusCode;
                headerCollection = response.Headers as Dictionary<string, string>;
                // dataCount drives the end-of-data branches below. Without a Total-Count header,
                // the bound first becomes the list size after this page, and those branches then
                // move it.
                transcriptCount = dataCount = response.Data.Count;

                // Update total count
                totalCount =
                    headerCollection.TryGetValue("Total-Count", out stringCount) ?
                        int.Parse(stringCount) :
                        (sourceData.Count + dataCount);

                if (headerCollection != null)
                {
                    headerCollection.TryGetValue("ElapsedMilliseconds", out ApiDuration);
                    headerCollection.TryGetValue("RetriesInvoked", out ApiRetries);
                    headerCollection.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }

                totalApiDuration += int.Parse(ApiDuration);
                totalApiRetries += int.Parse(ApiRetries);

                // The page is appended before the branches, so every record returned is kept even
                // when the page ends the loop.
                sourceData.AddRange(response.Data);

                // This is the default next offset. If requestTotalCount is true and the page is
                // full, no branch below changes the counters, so the loop runs until the list
                // reaches the header's Total-Count.
                lastDataCount = sourceData.Count;
                // A page shorter than apiLimit is taken as the last one; setting both counters to
                // the list size makes the while test false. For example, limit 500 and 1200
                // records give pages of 500, 500 and 200, and the third stops the loop.
                if (dataCount > 0 && dataCount < apiLimit) 
                {   // Response data was too small to go through retry mechanism
                    lastDataCount = totalCount = sourceData.Count;
                }
                else if (requestTotalCount == false && dataCount > 0 && dataCount == apiLimit)
                {   // increment to find end
                    // Without a requested total, a full page may not be the last, so the bound is
                    // set one past the list size to force another request; after two full pages of
                    // 500 it becomes 1001.
                    totalCount = lastDataCount + 1;
                }
                else if (dataCount == 0) 
                {   // records may have been deleted allowing for early end
                    // An empty page always ends paging. If a total was requested, the header
                    // promised more than came back, so the -9996 message is logged and the
                    // exception goes to the catch. Otherwise the list size becomes the bound; for
                    // example, exactly 1000 records with limit 500 stop on the empty third call.
                    if (requestTotalCount)
                    {
                        IxteZa.Reporting.AddLineRalvoBexMessage(
                            "-9996",
                            "SDK unable to complete call, regardless of retries",
                            "Total count (" + totalCount.ToString() + ") but dataCount received (dataCount)",
                            IxteZa.Reporting.RecommendedActions.LIMIT_COUNT_REGRESSED.GetDescription(),
                            0
                        );
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    lastDataCount = totalCount = sourceData.Count;
                }
            }
            catch (Exception e)
            {
                ct_dt["ERROR"] = e.Message;
                // This query passes the page count, which is 0 if the call itself failed, where
                // the others pass apiLimit.
                IxteZa.Reporting.AddExceptionRalvoBexMessage("-9997", e.Message, e.StackTrace, transcriptCount);
                // The same early exit as the other queries: equal counters end the loop, and
                // earlier pages stay in sourceData.
                lastDataCount = totalCount;
            }
            finally
            {
                // This records the status of the last call that returned, or -1 if none has.
                ct_dt["ERROR_CODE"] = pull_status.ToString();
            }

            // The label names the student when one is given, followed by whichever filters were
            // supplied.
            ct_dt["ERROR_STU"] = 
                "QueryCourseTranscript:" +
                (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                (String.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode) +
                (String.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

            ct_dt["API_RunDuration"] = ApiDuration;
            ct_dt["RetriesInvoked"] = ApiRetries;
            ct_dt["HttpStatusCodes"] = HttpStatusCodes;
            // This is measured from the last restart, so it covers only this page.
            ct_dt["ZENRETIX_RunDuration"] = entire_sw.ElapsedMilliseconds.ToString();

            entire_sw.Restart();

            // The page's record count is passed as the countable value for this row.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(ct_dt, IxteZa.Reporting.RalvoBexResourceTypes.Course_Transcripts, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, IxteZa.Reporting.GetCodeFileName(), IxteZa.Reporting.GetCodeLineNumber(), transcriptCount);
        } while
            (lastDataCount < totalCount);
        // The API duration and retry totals cover every page, while the list size is the full
        // result.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Course Transcript results count:" + sourceData.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Course_Transcripts, "004", false, totalApiDuration.ToString(), totalApiRetries.ToString(), "", entire_sw.ElapsedMilliseconds.ToString());

        return sourceData;
    }

    /// <summary>
    /// Query Discipline Actions with specified parameters - Not needed in MN since incident is rolled up in the action call. 
    /// This method was built to keep this class aligned with other state 3.3.1 profiles
    /// </summary>
    /// <param name="clientConfigV7">Version 3 only. Connection to API. Class: DisciplineActionsApi. Method: GetDisciplineActions</param>
    /// <returns>Discipline actions, as defined by the API provider (option to add calc fields)</returns>
    [Obsolete("Not Used in MN. Keep for Alignment", false)]
    private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction> QueryDisciplineActions(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string student_name = null, int? responsibilitySchoolId = null)
    {
        // This pages discipline actions filtered by stateId and responsibilitySchoolId, using the
        // same short-page, probe-one-more and empty-page rules as QueryCourseTranscript.
        // student_name only labels the report row.
        System.Diagnostics.Stopwatch entire_sw = System.Diagnostics.Stopwatch.StartNew();
        RalvoBex.MN.Sdk.Apis.Resources.DisciplineActionsApi disciplineActionsApi = new RalvoBex.MN.Sdk.Apis.Resources.DisciplineActionsApi(clientConfigV7);
        // pull_status holds -1 until the first response, so a failure on the first page reports
        // -1.
        int pull_status = -1;
        int dataCount,
            lastDataCount = 0,
            totalCount = 0;
        String stringCount = "100000";
        string ApiDuration, ApiRetries, HttpStatusCodes;
        var totalApiDuration = 0;
        var totalApiRetries = 0;
        Dictionary<string, string> headerCollection = new Dictionary<string, string>();
        // Folder for Roster Disciplines
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction> source_data = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction>();
        do
        {
            // Each page gets its own report row.
            DataRow dda_dt = dt_detail.NewRow();
            // Count_Total is the page's record count for the report row; it stays 0 when the call
            // throws before the count is read.
            int Count_Total = 0;
            ApiDuration = ApiRetries = HttpStatusCodes = "";
            try
            {
                var response =
                    disciplineActionsApi.GetDisciplineActionsWithHttpInfo(
                        offset: lastDataCount,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        stateId: stateId,
                        responsibilitySchoolId: responsibilitySchoolId
                    );

                // Grab the response info
                pull_status = response.StatusCode;
                headerCollection = response.Headers as Dictionary<string, string>;
                // dataCount decides which end-of-data branch applies below.
                Count_Total = dataCount = response.Data.Count;

                // Update total count
                totalCount =
                    headerCollection.TryGetValue("Total-Count", out stringCount) ?
                        int.Parse(stringCount) :
                        (source_data.Count + dataCount);

                if (headerCollection != null)
                {
                    headerCollection.TryGetValue("ElapsedMilliseconds", out ApiDuration);
                    headerCollection.TryGetValue("RetriesInvoked", out ApiRetries);
                    headerCollection.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }

                // Only calls that reach this point add to the summary totals.
                totalApiDuration += int.Parse(ApiDuration);
                totalApiRetries += int.Parse(ApiRetries);

                source_data.AddRange(response.Data);

                // The offset moves to the list size unless a branch below also moves the bound to
                // stop the loop.
                lastDataCount = source_data.Count;
                // A short page ends the loop; a full page either continues to the header's
                // Total-Count or, without a requested total, forces one more request.
                if (dataCount > 0 && dataCount < apiLimit)
                {   // Response data was too small to go through retry mechanism
                    lastDataCount = totalCount = source_data.Count;
                }
                else if (requestTotalCount == false && dataCount > 0 && dataCount == apiLimit)
                {   // increment to find end
                    totalCount = lastDataCount + 1;
                }
                else if (dataCount == 0)
                {   // records may have been deleted allowing for early end
                    // An empty page with a requested total counts as a broken total: -9996 is
                    // logged and the exception ends the loop through the catch.
                    if (requestTotalCount)
                    {
                        IxteZa.Reporting.AddLineRalvoBexMessage(
                            "-9996",
                            "SDK unable to complete call, regardless of retries",
                            "Total count (" + totalCount.ToString() + ") but dataCount received (dataCount)",
                            IxteZa.Reporting.RecommendedActions.LIMIT_COUNT_REGRESSED.GetDescription(),
                            0
                        );
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // With no requested total, an empty page simply means the previous full page
                    // was the last one.
                    lastDataCount = totalCount = source_data.Count;
                }

            }
            catch (Exception e)
            {
                dda_dt["ERROR"] = e.Message;
                // The exception report gets apiLimit as its count here.
                IxteZa.Reporting.AddExceptionRalvoBexMessage("-9997", e.Message, e.StackTrace, apiLimit);
                // Setting the counters equal makes the while test false after any failure.
                lastDataCount = totalCount;
            }
            finally
            {
                dda_dt["ERROR_CODE"] = pull_status.ToString();
            }

            // The label calls responsibilitySchoolId "schoolId" and lists only the values
            // supplied.
            dda_dt["ERROR_STU"] = 
                "QueryDisciplineActions:" + 
                (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                (responsibilitySchoolId == null ? "" : " for schoolId: " + responsibilitySchoolId);

            dda_dt["API_RunDuration"] = ApiDuration;
            dda_dt["RetriesInvoked"] = ApiRetries;
            dda_dt["HttpStatusCodes"] = HttpStatusCodes;
            // Timed since the last restart, so the value covers just this page.
            dda_dt["ZENRETIX_RunDuration"] = entire_sw.ElapsedMilliseconds.ToString();

            // Restarted so the next page's ZENRETIX_RunDuration covers only that page.
            entire_sw.Restart();

            // The page's record count is passed as the countable value.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dda_dt, IxteZa.Reporting.RalvoBexResourceTypes.Discipline_Action, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, IxteZa.Reporting.GetCodeFileName(), IxteZa.Reporting.GetCodeLineNumber(), Count_Total);
        } while (lastDataCount < totalCount);
        // The summary combines the list size with the API duration and retry totals summed over
        // all pages.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Discipline Actions result Count :" + source_data.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Discipline_Action, "004", false, totalApiDuration.ToString(), totalApiRetries.ToString(), "", entire_sw.ElapsedMilliseconds.ToString());
        return source_data;
    }

    /// <summary>
    /// Query Discipline Incidents with specified parameters
    /// </summary>
    /// <param name="clientConfigV7">Version 3 only. Connection to API. Class: DisciplineIncidentsApi. Method: GetDisciplineIncidents</param>
    /// <param name="dt_detail">Detail report table the query rows are added to.</param>
    /// <param name="incidentIdentifier">The identifier assigned to a discipline incident event.</param>
    /// <param name="schoolId">School the incidents belong to. Optional.</param>
    /// <returns>Discipline Incidents, as defined by the API provider (option to add calc fields)</returns>
    private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineIncident> QueryDisciplineIncidents(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string incidentIdentifier = null, int? schoolId = null)
    {
        // This pages discipline incidents filtered by incidentIdentifier and schoolId. It follows
        // the same end rules as QueryCourseTranscript and restarts the stopwatch after each page's
        // row.
        System.Diagnostics.Stopwatch entire_sw = System.Diagnostics.Stopwatch.StartNew();
        RalvoBex.MN.Sdk.Apis.Resources.DisciplineIncidentsApi disciplineIncidentsApi = new RalvoBex.MN.Sdk.Apis.Resources.DisciplineIncidentsApi(clientConfigV7);
        // pull_status holds -1 until a response arrives.
        int pull_status = -1;
        int dataCount,
            lastDataCount = 0,
            totalCount = 0;
        String stringCount = "100000";
        string ApiDuration, ApiRetries, HttpStatusCodes;
        var totalApiDuration = 0;
        var totalApiRetries = 0;
        Dictionary<string, string> headerCollection = new Dictionary<string, string>();
        // Folder for Discipline Incidents
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineIncident> source_data = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineIncident>();
        do
        {
            // Each request gets its own report row.
            DataRow die_dt = dt_detail.NewRow();
            // Count_Total is the page's record count, left at 0 if the call fails before it is
            // read.
            int Count_Total = 0;
            ApiDuration = ApiRetries = HttpStatusCodes = "";
            try
            {
                var response =
                    disciplineIncidentsApi.GetDisciplineIncidentsWithHttpInfo(
                        offset: lastDataCount,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        incidentIdentifier: incidentIdentifier,
                        schoolId: schoolId
                    );

                // Grab the response info
                pull_status = response.StatusCode;
                headerCollection = response.Headers as Dictionary<string, string>;
                // dataCount decides which end-of-data branch applies below.
                Count_Total = dataCount = response.Data.Count;

                // Update total count
                totalCount =
                    headerCollection.TryGetValue("Total-Count", out stringCount) ?
                        int.Parse(stringCount) :
                        (source_data.Count + dataCount);

                if (headerCollection != null)
                {
                    headerCollection.TryGetValue("ElapsedMilliseconds", out ApiDuration);
                    headerCollection.TryGetValue("RetriesInvoked", out ApiRetries);
                    headerCollection.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }

                totalApiDuration += int.Parse(ApiDuration);
                totalApiRetries += int.Parse(ApiRetries);

                // Records are appended before the branches, so the last page's records are kept
                // when it ends the loop.
                source_data.AddRange(response.Data);

                lastDataCount = source_data.Count;

                // Three cases are handled. A short page stops the loop, a full page without a
                // requested total forces one more request, and an empty page stops or, with a
                // requested total, throws. A full page with a requested total leaves the bound at
                // the header value.
                if (dataCount > 0 && dataCount < apiLimit)
                {   // Response data was too small to go through retry mechanism
                    lastDataCount = totalCount = source_data.Count;
                }
                else if (requestTotalCount == false && dataCount > 0 && dataCount == apiLimit)
                {   // increment to find end
                    totalCount = lastDataCount + 1;
                }
                else if (dataCount == 0)
                {   // records may have been deleted allowing for early end
                    // Reaching an empty page while a total was requested means the header's count
                    // was not met.
                    if (requestTotalCount) { 
                        IxteZa.Reporting.AddLineRalvoBexMessage(
                            "-9996",
                            "SDK unable to complete call, regardless of retries",
                            "Total count (" + totalCount.ToString() + ") but dataCount received (dataCount)",
                            IxteZa.Reporting.RecommendedActions.LIMIT_COUNT_REGRESSED.GetDescription(),
                            0
                        );
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // With no requested total, an empty page just marks the end after a full page.
                    lastDataCount = totalCount = source_data.Count;
                }
            }
            catch (Exception e)
            {
                die_dt["ERROR"] = e.Message;
                // The exception report gets apiLimit as its count.
                IxteZa.Reporting.AddExceptionRalvoBexMessage("-9997", e.Message, e.StackTrace, apiLimit);
                // Equal counters make the while test false, so a failure ends paging.
                lastDataCount = totalCount;
            }
            finally
            {
                die_dt["ERROR_CODE"] = pull_status.ToString();
            }

            // Unlike the other labels here, this one has no method-name prefix and always names
            // both filters, writing NULL for a missing one. For example, an unfiltered pull gives
            // "schoolId: NULL, incidentIdentifier: NULL".
            die_dt["ERROR_STU"] = "schoolId: " + (schoolId == null ? "NULL" : schoolId.ToString()) + ", incidentIdentifier: " + (incidentIdentifier == null ? "NULL" : incidentIdentifier);
            die_dt["API_RunDuration"] = ApiDuration;
            die_dt["RetriesInvoked"] = ApiRetries;
            die_dt["HttpStatusCodes"] = HttpStatusCodes;
            die_dt["ZENRETIX_RunDuration"] = entire_sw.ElapsedMilliseconds.ToString();

            // The restart makes the next row's ZENRETIX_RunDuration cover only that page, and the
            // summary below covers only the time since the last row.
            entire_sw.Restart();

            // The page's record count is passed as the countable value.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(die_dt, IxteZa.Reporting.RalvoBexResourceTypes.Discipline_Incident, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, IxteZa.Reporting.GetCodeFileName(), IxteZa.Reporting.GetCodeLineNumber(), Count_Total);
        } while (lastDataCount < totalCount);
        // This summary row is written once, after the loop.
        IxteZa.Reporting.addSummaryLineToDetail("Query of DisciplineIncidents result Count:" + source_data.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Discipline_Incident, "004", false, totalApiDuration.ToString(), totalApiRetries.ToString(), "", entire_sw.ElapsedMilliseconds.ToString());
        return source_data;
    }

    /// <summary>
    /// Query Grades with specified parameters
    /// </summary>
    /// <param name="clientConfigV7">Version 3 only. Connection to API. Class: GradesApi. Method: GetGrades</param>
    /// <param name="stateId">.</param>
    /// <param name="schoolId">.</param>
    /// <param name="localCourseCode">.</param>
    /// <param name="sectionIdentifier">.</param>
    /// <param name="id">.</param>
    /// <param name="student_name">.</param>
    /// <returns>Grade records, as defined by the API provider (option to add calc fields)</returns>
    private static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> QueryGrades(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, int? schoolId = null, string localCourseCode = null, string sectionIdentifier = null, string id = null, string student_name = null)
    {
        // This pages grades through the profile GradesApi, sending stateId, schoolId,
        // localCourseCode, sectionIdentifier and id on every call, while student_name only goes
        // into the label. It uses the same paging and end rules as QueryCourseTranscript.
        System.Diagnostics.Stopwatch entire_sw = System.Diagnostics.Stopwatch.StartNew();
        RalvoBex.MN.Sdk.Apis.Mnprofile.GradesApi gradesApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.GradesApi(clientConfigV7);
        // pull_status holds -1 until a response arrives.
        int pull_status = -1;
        int dataCount,
            lastDataCount = 0,
            totalCount = 0;
        String stringCount = "100000";
        string ApiDuration, ApiRetries, HttpStatusCodes;
        var totalApiDuration = 0;
        var totalApiRetries = 0;
        Dictionary<string, string> headerCollection = new Dictionary<string, string>();
        // Folder for Grades
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> source_data = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade>();
        do
        {
            // Each request gets its own report row.
            DataRow gd_dt = dt_detail.NewRow();
            // Count_Total is the page's record count, left at 0 if the call throws first.
            int Count_Total = 0;
            ApiDuration = ApiRetries = HttpStatusCodes = "";
            try
            {

                // Every filter is passed by name, so nulls leave that filter out of the request as
                // the SDK handles them, and only offset changes between calls.
                var response =
                    gradesApi.GetGradesWithHttpInfo(
                        offset: lastDataCount,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        schoolId: schoolId,
                        localCourseCode: localCourseCode,
                        sectionIdentifier: sectionIdentifier,
                        stateId: stateId,
                        id: id
                    );

                // Grab the response info
                pull_status = response.StatusCode;
                headerCollection = response.Headers as Dictionary<string, string>;
                // dataCount decides which end-of-data branch applies below.
                Count_Total = dataCount = response.Data.Count;

                // Update total count
                totalCount =
                    headerCollection.TryGetValue("Total-Count", out stringCount) ?
                        int.Parse(stringCount) :
                        (source_data.Count + dataCount);

                if (headerCollection != null)
                {
                    headerCollection.TryGetValue("ElapsedMilliseconds", out ApiDuration);
                    headerCollection.TryGetValue("RetriesInvoked", out ApiRetries);
                    headerCollection.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }

                // Only calls that reach this point add to the summary totals.
                totalApiDuration += int.Parse(ApiDuration);
                totalApiRetries += int.Parse(ApiRetries);

                source_data.AddRange(response.Data);

                // The offset becomes the list size before the branches below decide the bound.
                lastDataCount = source_data.Count;
                // For example, with limit 500, no requested total and 700 grades, page one fills,
                // so the bound becomes 501. Page two returns 200, which sets both counters to 700
                // and stops.
                if (dataCount > 0 && dataCount < apiLimit)
                {   // Response data was too small to go through retry mechanism
                    lastDataCount = totalCount = source_data.Count;
                }
                else if (requestTotalCount == false && dataCount > 0 && dataCount == apiLimit)
                {   // increment to find end
                    totalCount = lastDataCount + 1;
                }
                else if (dataCount == 0)
                {   // records may have been deleted allowing for early end
                    // An empty page with a requested total means the header overstated the
                    // records, so this path logs -9996 and throws.
                    if (requestTotalCount)
                    {
                        IxteZa.Reporting.AddLineRalvoBexMessage(
                            "-9996",
                            "SDK unable to complete call, regardless of retries",
                            "Total count (" + totalCount.ToString() + ") but dataCount received (dataCount)",
                            IxteZa.Reporting.RecommendedActions.LIMIT_COUNT_REGRESSED.GetDescription(),
                            0
                        );
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // Without a requested total, an empty page ends the loop at the current list
                    // size.
                    lastDataCount = totalCount = source_data.Count;
                }
            }
            catch (Exception e)
            {
                gd_dt["ERROR"] = e.Message;
                // The exception report gets apiLimit as its count.
                IxteZa.Reporting.AddExceptionRalvoBexMessage("-9997", e.Message, e.StackTrace, apiLimit);
                // Equal counters end the loop after a failure, keeping the earlier pages.
                lastDataCount = totalCount;
            }
            finally
            {
                gd_dt["ERROR_CODE"] = pull_status.ToString();
            }

            // The label lists only the supplied values; for example, stateId S1 and schoolId 10
            // give "QueryGrades: for stateId: S1 for schoolId: 10".
            gd_dt["ERROR_STU"] = 
                "QueryGrades:" + 
                (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                (String.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                (String.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier) +
                (String.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (schoolId == null ? "" : " for schoolId: " + schoolId.ToString());

            gd_dt["API_RunDuration"] = ApiDuration;
            gd_dt["RetriesInvoked"] = ApiRetries;
            gd_dt["HttpStatusCodes"] = HttpStatusCodes;
            // This is measured since the previous restart, so it is per page.
            gd_dt["ZENRETIX_RunDuration"] = entire_sw.ElapsedMilliseconds.ToString();

            entire_sw.Restart();

            // The page's record count is passed as the countable value.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(gd_dt, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, IxteZa.Reporting.GetCodeFileName(), IxteZa.Reporting.GetCodeLineNumber(), Count_Total);
        } while (lastDataCount < totalCount);

        // The totals span all pages, but the elapsed time is only since the last restart.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Grades results count:" + source_data.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "004", false, totalApiDuration.ToString(), totalApiRetries.ToString(), "", entire_sw.ElapsedMilliseconds.ToString());

        return source_data;
    }

    /// <summary>
    /// Queries local education agencies based off parameters
    /// </summary>
    /// <param name="clientWithSchoolYear">Version 3 only. Connection to API. Class: localEducationAgenciesApi. Method: GetlocalEducationAgencies</param>
    /// <param name="localEducationAgencyId">See documentation for use.</param>
    /// <param name="stateEducationAgencyId">The identifier assigned to an education organization.</param>
    /// <param name="snapshotIdentifier">Use this query parameter to select a specific snapshot to pull resource information from</param>
    /// <returns>localEducationAgency records, as defined by the API provider (option to add calc fields)</returns>
    private static List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexLocalEducationAgency> QuerylocalEducationAgencies(RalvoBex.MN.Sdk.Client.Configuration clientWithSchoolYear, ref DataTable dt_detail, int? localEducationAgencyId = null, int? stateEducationAgencyId = null, string snapshotIdentifier = null)
    {
        // This pages local education agencies, using clientWithSchoolYear as the configuration and
        // passing localEducationAgencyId, stateEducationAgencyId and snapshotIdentifier to every
        // call. It follows the same end rules as QueryCourseTranscript, but the stopwatch is never
        // restarted, so each row's ZENRETIX_RunDuration and the summary's time are cumulative from
        // the method's start.
        System.Diagnostics.Stopwatch entire_sw = System.Diagnostics.Stopwatch.StartNew();
        RalvoBex.MN.Sdk.Apis.Mnprofile.LocalEducationAgenciesApi localEducationAgenciesApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.LocalEducationAgenciesApi(clientWithSchoolYear);
        // pull_status holds -1 until a response arrives.
        int pull_status = -1;
        int dataCount,
            lastDataCount = 0,
            totalCount = 0;
        String stringCount = "100000";
        string ApiDuration, ApiRetries, HttpStatusCodes;
        var totalApiDuration = 0;
        var totalApiRetries = 0;
        Dictionary<string, string> headerCollection = new Dictionary<string, string>();
        // Folder for localEducationAgencys
        List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexLocalEducationAgency> source_data = new List<RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexLocalEducationAgency>();
        do
        {
            // Each request gets its own report row.
            DataRow lea_dt = dt_detail.NewRow();
            // Count_Total is the page's record count, left at 0 if the call fails first.
            int Count_Total = 0;
            ApiDuration = ApiRetries = HttpStatusCodes = "";
            try
            {
                var response =
                    localEducationAgenciesApi.GetLocalEducationAgenciesWithHttpInfo(
                        offset: lastDataCount,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        localEducationAgencyId: localEducationAgencyId,
                        stateEducationAgencyId: stateEducationAgencyId,
                        snapshotIdentifier: snapshotIdentifier
                    );

                // Grab the response info
                pull_status = response.StatusCode;
                headerCollection = response.Headers as Dictionary<string, string>;
                // dataCount decides which end-of-data branch applies below.
                Count_Total = dataCount = response.Data.Count;

                // Update total count
                totalCount =
                    headerCollection.TryGetValue("Total-Count", out stringCount) ?
                        int.Parse(stringCount) :
                        (source_data.Count + dataCount);

                if (headerCollection != null) 
                {
                    headerCollection.TryGetValue("ElapsedMilliseconds", out ApiDuration);
                    headerCollection.TryGetValue("RetriesInvoked", out ApiRetries);
                    headerCollection.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }

                totalApiDuration += int.Parse(ApiDuration);
                totalApiRetries += int.Parse(ApiRetries);

                // Records are appended before the branches, so a short final page is kept.
                source_data.AddRange(response.Data);

                lastDataCount = source_data.Count;
                // A short page ends the loop, and a full page without a requested total forces one
                // more request. With a requested total, paging runs until the list reaches
                // Total-Count.
                if (dataCount > 0 && dataCount < apiLimit)
                {   // Response data was too small to go through retry mechanism
                    lastDataCount = totalCount = source_data.Count;
                }
                else if (requestTotalCount == false && dataCount > 0 && dataCount == apiLimit)
                {   // increment to find end
                    totalCount = lastDataCount + 1;
                }
                else if (dataCount == 0)
                {   // records may have been deleted allowing for early end
                    // An empty page with a requested total is reported as -9996 and thrown to the
                    // catch.
                    if (requestTotalCount)
                    {
                        IxteZa.Reporting.AddLineRalvoBexMessage(
                            "-9996",
                            "SDK unable to complete call, regardless of retries",
                            "Total count (" + totalCount.ToString() + ") but dataCount received (dataCount)",
                            IxteZa.Reporting.RecommendedActions.LIMIT_COUNT_REGRESSED.GetDescription(),
                            0
                        );
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // With no requested total, an empty page ends paging at the current list size.
                    lastDataCount = totalCount = source_data.Count;
                }

            }
            catch (Exception e)
            {
                lea_dt["ERROR"] = e.Message;
                // The exception report gets apiLimit as its count.
                IxteZa.Reporting.AddExceptionRalvoBexMessage("-9997", e.Message, e.StackTrace, apiLimit);
                // Equal counters end the loop after a failure.
                lastDataCount = totalCount;
            }
            finally
            {
                lea_dt["ERROR_CODE"] = pull_status.ToString();
            }

            // The label lists only the identifiers and snapshot that were supplied.
            lea_dt["ERROR_STU"] = 
                "QuerylocalEducationAgencies:" +
                (localEducationAgencyId == null ? "" : " for localEducationAgencyId: " + localEducationAgencyId.ToString()) +
                (stateEducationAgencyId == null ? "" : " for stateEducationAgencyId: " + stateEducationAgencyId.ToString()) +
                (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier);

            lea_dt["API_RunDuration"] = ApiDuration;
            lea_dt["RetriesInvoked"] = ApiRetries;
            lea_dt["HttpStatusCodes"] = HttpStatusCodes;
            // This value is cumulative, because entire_sw is never restarted in this method.
            lea_dt["ZENRETIX_RunDuration"] = entire_sw.ElapsedMilliseconds.ToString();

            // The page's record count is passed as the countable value.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(lea_dt, IxteZa.Reporting.RalvoBexResourceTypes.LEA, "Get", ref dt_detail, MethodBase.GetCurrentMethod().Name, IxteZa.Reporting.GetCodeFileName(), IxteZa.Reporting.GetCodeLineNumber(), Count_Total);
        } while (lastDataCount < totalCount);
        // The summary row gives the final count and the header totals summed across every page.
        IxteZa.Reporting.addSummaryLineToDetail("Query Local Education Agencies:" + source_data.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.LEA, "004", false, totalApiDuration.ToString(), totalApiRetries.ToString(), "", entire_sw.ElapsedMilliseconds.ToString());
        // The list holds all pages gathered, including partial results after an error.
        return source_data;
    }
    #endregion
}
