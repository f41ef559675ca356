/*
 * Reads student program association records from the API one page at a time and logs every page
 * request into a shared report table. It covers special education programs, special education
 * eligibility through both the default and the v6 SDK, and Title I Part A programs. Each query
 * method builds its endpoint, asks for pages of apiLimit records from a running offset, appends
 * each page to a result list and writes one detail row per request with status, timing and retry
 * headers. After paging it adds one summary row and returns the list. The class-level apiLimit and
 * requestTotalCount settings are read by all four methods and decide when paging stops, and
 * dt_detail is passed by ref so callers get back the table the rows went into.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Client;

using DormeRel.Sdk.v6.Api.Resources;
using DormeRel.Sdk.v6.Models.Resources;

using System.Diagnostics;
using IxteZa;
using static IxteZa.Reporting;
using static BririVio.telmeLio;
using System.Web.UI.WebControls;
using System.Data.Common;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Returns the special education program associations that match the optional filters,
    /// requesting pages until the offset reaches the expected total. student_name is never sent to
    /// the API; it only labels the report rows. Exceptions raised during a page request do not
    /// reach the caller: the message goes into that page's detail row and paging stops, so the
    /// returned list can be partial.
    /// </summary>
    private static List<RalvoBexStudentSpecialEducationProgramAssociation> QueryStudentSpecialEducationProgramAssociations(Configuration clientConfigV7,
                                                                                    ref DataTable dt_detail,
                                                                                    string? stateId = null,
                                                                                    string? student_name = null,
                                                                                    int? educationOrganizationId = null,
                                                                                    int? programEducationOrganizationId=null,
                                                                                    string? programName=null,
                                                                                    string? programTypeDescriptor=null)
    {
        // Started before the first request, so ZENRETIX_RunDuration in each row and in the summary
        // is the time since the method began, not the time for one page.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // Built once from the passed configuration and reused for every page.
        var apiEndPoint = new StudentSpecialEducationProgramAssociationsApi(clientConfigV7);

        // Stays -1 until a response arrives. A first request that throws therefore logs -1, and a
        // later request that throws logs the previous page's status.
        var http_status = -1;
        // After each successful page, offset is the index of the next record to ask for and equals
        // the number of records collected so far.
        var offset = 0;
        string? headerTotalcount = "";
        // The loop's stopping point, recomputed on every page from the header or from the stop
        // rules below.
        var totalResultCount = 0;
        var headersReturned = new Dictionary<string, string>();

        var ralvobexResults = new List<RalvoBexStudentSpecialEducationProgramAssociation>();
        // These three hold the raw header strings of the latest response and go into each detail
        // row. The two cumulative counters add the numbers up across pages for the summary row.
        string? headerRunDuration = "";
        var headerRetriesInvoked = "";
        var statuses = "";
        var cummulativeApiRunDuration = 0;
        var cummulativeRetries = 0;
        
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramAssociation>>? apiResponse;

        do
        {
            // Each pass through the loop, whether it succeeds or fails, builds exactly one detail
            // row for that single page request.
            DataRow dr_detail_new = dt_detail.NewRow();
            // Reset to 0 on every pass, so a failed request is reported with no records.
            int resultsCount = 0;

            try
            {
                // The two nullable organization ids are passed as long? for this endpoint, and
                // requestTotalCount is sent as the totalCount flag.
                apiResponse = apiEndPoint
                        .GetStudentSpecialEducationProgramAssociationsWithHttpInfo(
                            offset: offset,
                            limit: apiLimit,
                            educationOrganizationId: educationOrganizationId.HasValue 
                                                        ? (long?)educationOrganizationId
                                                        : null,
                            programEducationOrganizationId: programEducationOrganizationId.HasValue
                                                        ? (long?)programEducationOrganizationId
                                                        : null,
                            programName: programName,
                            programTypeDescriptor: programTypeDescriptor,
                            stateId: stateId,
                            totalCount: requestTotalCount);
                http_status = apiResponse.StatusCode;
                headersReturned = (Dictionary<string, string>)apiResponse.Headers;
                resultsCount = apiResponse.Data.Count;
                // When the Total-Count header is present its value becomes the target. Otherwise
                // the target is the records already held plus this page: for example, 200 held and
                // 100 returned gives 300. A header value that is not an integer makes int.Parse
                // throw, which ends paging through the catch.
                totalResultCount = headersReturned.TryGetValue("Total-Count", out headerTotalcount)
                    ? int.Parse(headerTotalcount)
                    : ralvobexResults.Count + resultsCount;
                if (headersReturned != null)
                {
                    // TryGetValue sets its out variable to null when a header is absent.
                    headersReturned.TryGetValue("ElapsedMilliseconds", out headerRunDuration);
                    headersReturned.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                    headersReturned.TryGetValue("HttpStatusCodes", out statuses);
                }
                // int.Parse throws on a null or non-numeric value, so both headers must be present
                // and numeric for this page to be kept. Otherwise the catch records the error and
                // paging ends before the page's data is added.
                cummulativeApiRunDuration += int.Parse(headerRunDuration);
                cummulativeRetries += int.Parse(headerRetriesInvoked);

                // The records are appended before the stop checks, so the new offset and any final
                // count include this page.
                ralvobexResults.AddRange(apiResponse.Data);
                offset = ralvobexResults.Count;
                // A page shorter than apiLimit is the last one, so offset and target are both
                // pinned to the collected count and the loop ends. When no total was requested, a
                // full page sets the target one past the offset to force another request. With
                // apiLimit 100 and 250 records the targets run 101, 201 and then 250 after the
                // 50-record page, which is three requests.
                if (resultsCount > 0 && resultsCount < apiLimit)
                    offset = totalResultCount = ralvobexResults.Count;
                else if (requestTotalCount ==false && resultsCount > 0 && resultsCount == apiLimit)
                    totalResultCount = offset + 1;
                else if (resultsCount == 0)
                {
                    // An empty page while a total was requested counts as a mismatch between the
                    // header and the data: it throws, and the catch ends the loop. Without a
                    // requested total, an empty page only shows that the previous full page was
                    // the last one. For example, 200 records with apiLimit 100 take a third, empty
                    // request to finish.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalResultCount = ralvobexResults.Count;
                }
            }
            catch (Exception ex) 
            {
                // Setting offset to the current target makes the while condition false, so any
                // exception ends paging and keeps whatever records were already collected.
                dr_detail_new["ERROR"] = ex.Message;
                offset = totalResultCount;
            }
            finally 
            { 
                // Runs on both paths, so every row gets an error code: the status of the latest
                // response received, or -1 if none has arrived.
                dr_detail_new["ERROR_CODE"] = http_status.ToString(); 
            }

            // The label starts with the method name and adds only the filters that were supplied.
            // For example, giving stateId and programName adds " for stateId: " and " for
            // programName: " parts with their values.
            dr_detail_new["ERROR_STU"] = "QueryStudentSpecialEducationProgramAssociations:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                            + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                            + (string.IsNullOrEmpty(programName) ? "" : " for programName: "+ programName)
                                            + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                                            + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                                            + (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId.ToString())
                                            ;
            // These are the latest response's header strings. If this page's request threw before
            // the headers were read, they still hold the previous page's values, or empty strings
            // on the first page.
            dr_detail_new["API_RunDuration"] = headerRunDuration;
            dr_detail_new["RetriesInvoked"] = headerRetriesInvoked;
            dr_detail_new["HttpStatusCodes"] = statuses;
            dr_detail_new["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            // Passes the row and dt_detail to the report helper with this page's record count,
            // which is 0 for a failed request.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr_detail_new,
                ralvoBexResourceType: IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation,
                ralvoBexAction: "Get",
                existingDataTable: ref dt_detail,
                countAsRecord: resultsCount);

        } while (offset < totalResultCount);

        // Runs once after paging. It reports the total collected along with the API time and
        // retries summed over the pages whose headers parsed.
        IxteZa.Reporting.addSummaryLineToDetail(
            Status_label: "Query of Student SpecialEducation Program Association results count:" + ralvobexResults.Count.ToString(),
            existingDetailDataTable: ref dt_detail,
            RalvoBexLibraryType: IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation,
            RalvoBexLibraryActioncode: "004",
            usesLea: false,
            ApiRunDuration: cummulativeApiRunDuration.ToString(),
            CountOfTotalRetries: cummulativeRetries.ToString(),
            RecordsWithoutStateId: "",
            zenretixAppRuntime: stopWatch.ElapsedMilliseconds.ToString());


        // Records come back in the order their pages arrived. After an error the list holds only
        // the pages fetched before it.
        return ralvobexResults;
    }

    /// <summary>
    /// Uses the same paging, error handling and row-per-page reporting as the special education
    /// query, against the non-v6 eligibility association endpoint. There is no program education
    /// organization filter, and student_name again only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> QueryStudentSpecialEducationProgramEligibilityAssociations(Configuration clientConfigV7,
                                                                                    ref DataTable dt_detail,
                                                                                    string? stateId = null,
                                                                                    string? student_name = null,
                                                                                    string? programName = null,
                                                                                    string? programTypeDescriptor = null,
                                                                                    int? educationOrganizationId = null
                                                                                    )
    {
        // Time here is also measured from the start of the method, so each row's runtime keeps
        // growing across pages.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // Fully qualified because both the default and the v6 resource namespaces are imported,
        // and the simple name would otherwise be ambiguous.
        var apiEndPoint = new DormeRel.Sdk.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);

        // Starts at -1, so a first request that fails is logged with -1.
        var http_status = -1;
        var offset = 0;
        string? headerTotalcount = "";
        var totalResultCount = 0;
        var headersReturned = new Dictionary<string, string>();

        // Holds every page's records, and its count sets the next offset.
        var ralvobexResults = new List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>();
        string? headerRunDuration = "";
        var headerRetriesInvoked = "";
        var statuses = "";
        var cummulativeApiRunDuration = 0;
        var cummulativeRetries = 0;
        
        ApiResponse<List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>>? apiResponse;

        do
        {
            DataRow dr_detail_new = dt_detail.NewRow();
            int resultsCount = 0;

            try
            {
                // educationOrganizationId is widened to long? for this endpoint; the other filters
                // are passed through unchanged.
                apiResponse = apiEndPoint
                        .GetStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo(
                                offset: offset,
                                limit: apiLimit,
                                educationOrganizationId: educationOrganizationId.HasValue 
                                                            ? (long?)educationOrganizationId
                                                            : null,
                                programName: programName,
                                programTypeDescriptor: programTypeDescriptor,
                                stateId: stateId,
                                totalCount: requestTotalCount);
                http_status = apiResponse.StatusCode;
                headersReturned = (Dictionary<string, string>)apiResponse.Headers;
                resultsCount = apiResponse.Data.Count;
                // The target comes from the Total-Count header if present; otherwise it is the
                // records held plus this page.
                totalResultCount = headersReturned.TryGetValue("Total-Count", out headerTotalcount)
                    ? int.Parse(headerTotalcount)
                    : ralvobexResults.Count + resultsCount;
                if (headersReturned != null)
                {
                    headersReturned.TryGetValue("ElapsedMilliseconds", out headerRunDuration);
                    headersReturned.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                    headersReturned.TryGetValue("HttpStatusCodes", out statuses);
                }
                // A missing or non-numeric ElapsedMilliseconds or RetriesInvoked header throws
                // here, before the page is added to the results.
                cummulativeApiRunDuration += int.Parse(headerRunDuration);
                cummulativeRetries += int.Parse(headerRetriesInvoked);

                ralvobexResults.AddRange(apiResponse.Data);
                offset = ralvobexResults.Count;
                // A short page ends the loop. When no total was requested, a full page raises the
                // target by one so another request follows.
                if (resultsCount > 0 && resultsCount < apiLimit)
                    offset = totalResultCount = ralvobexResults.Count;
                else if (requestTotalCount ==false && resultsCount > 0 && resultsCount == apiLimit)
                    totalResultCount = offset + 1;
                else if (resultsCount == 0)
                {
                    // An empty page is an error only when a total was requested; otherwise it ends
                    // the loop quietly.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalResultCount = ralvobexResults.Count;
                }
            }
            catch (Exception ex) 
            {
                // Any exception stops paging and keeps the results gathered before it.
                dr_detail_new["ERROR"] = ex.Message;
                offset = totalResultCount;
            }
            finally 
            { 
                // The last status received, or -1 if no response has arrived yet.
                dr_detail_new["ERROR_CODE"] = http_status.ToString(); 
            }

            // Same label pattern as the first query, minus the program education organization
            // part.
            dr_detail_new["ERROR_STU"] = "QueryStudentSpecialEducationProgramEligibilityAssociations:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                            + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                            + (string.IsNullOrEmpty(programName) ? "" : " for programName: "+ programName)
                                            + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                                            + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                                            ;
            dr_detail_new["API_RunDuration"] = headerRunDuration;
            dr_detail_new["RetriesInvoked"] = headerRetriesInvoked;
            dr_detail_new["HttpStatusCodes"] = statuses;
            dr_detail_new["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            // This page's detail row goes to the report under the eligibility association resource
            // type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr_detail_new,
                ralvoBexResourceType: IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation,
                ralvoBexAction: "Get",
                existingDataTable: ref dt_detail,
                countAsRecord: resultsCount);

        } while (offset < totalResultCount);

        // The summary row carries the collected count, the summed API time and retries, and the
        // elapsed runtime.
        IxteZa.Reporting.addSummaryLineToDetail(
            Status_label: "Query of Student Early Learning Program Associations results count:" + ralvobexResults.Count.ToString(),
            existingDetailDataTable: ref dt_detail,
            RalvoBexLibraryType: IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation,
            RalvoBexLibraryActioncode: "004",
            usesLea: false,
            ApiRunDuration: cummulativeApiRunDuration.ToString(),
            CountOfTotalRetries: cummulativeRetries.ToString(),
            RecordsWithoutStateId: "",
            zenretixAppRuntime: stopWatch.ElapsedMilliseconds.ToString());


        // The list may be partial if a page request failed.
        return ralvobexResults;
    }


        /// <summary>
        /// Variant of the eligibility query for the v6 SDK, returning the v6 model type. Its rows
        /// use the same report resource type, action and label prefix as the non-v6 method, so
        /// those fields alone do not show which client produced a row.
        /// </summary>
        private static List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> QueryStudentSpecialEducationProgramEligibilityAssociations_v6(Configuration clientConfigV7,
                                                                                    ref DataTable dt_detail,
                                                                                    string? stateId = null,
                                                                                    string? student_name = null,
                                                                                    string? programName = null,
                                                                                    string? programTypeDescriptor = null,
                                                                                    int? educationOrganizationId = null
                                                                                    )
    {
        // Measures the whole method, including every page request.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // The configuration passed in under the clientConfigV7 name builds the v6 endpoint.
        var apiEndPoint = new DormeRel.Sdk.v6.Api.Resources.StudentSpecialEducationProgramEligibilityAssociationsApi(clientConfigV7);

        var http_status = -1;
        var offset = 0;
        string? headerTotalcount = "";
        var totalResultCount = 0;
        var headersReturned = new Dictionary<string, string>();

        // Typed to the v6 model and returned as-is to the caller.
        var ralvobexResults = new List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>();
        string? headerRunDuration = "";
        var headerRetriesInvoked = "";
        var statuses = "";
        var cummulativeApiRunDuration = 0;
        var cummulativeRetries = 0;
        
        ApiResponse<List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>>? apiResponse;

        do
        {
            DataRow dr_detail_new = dt_detail.NewRow();
            int resultsCount = 0;

            try
            {
                // Unlike the other queries, educationOrganizationId is passed as int? with no
                // long? conversion.
                apiResponse = apiEndPoint
                        .GetStudentSpecialEducationProgramEligibilityAssociationsWithHttpInfo(
                                offset: offset,
                                limit: apiLimit,
                                educationOrganizationId: educationOrganizationId,
                                programName: programName,
                                programTypeDescriptor: programTypeDescriptor,
                                stateId: stateId,
                                totalCount: requestTotalCount);
                http_status = apiResponse.StatusCode;
                headersReturned = (Dictionary<string, string>)apiResponse.Headers;
                resultsCount = apiResponse.Data.Count;
                // Uses the same target rule: the header value if present, otherwise the records
                // collected including this page.
                totalResultCount = headersReturned.TryGetValue("Total-Count", out headerTotalcount)
                    ? int.Parse(headerTotalcount)
                    : ralvobexResults.Count + resultsCount;
                if (headersReturned != null)
                {
                    headersReturned.TryGetValue("ElapsedMilliseconds", out headerRunDuration);
                    headersReturned.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                    headersReturned.TryGetValue("HttpStatusCodes", out statuses);
                }
                // Both headers must parse as integers for the page to be kept; a failure here
                // skips AddRange and ends the loop.
                cummulativeApiRunDuration += int.Parse(headerRunDuration);
                cummulativeRetries += int.Parse(headerRetriesInvoked);

                ralvobexResults.AddRange(apiResponse.Data);
                offset = ralvobexResults.Count;
                // The same stop rules apply. With apiLimit 100 and no requested total, pages of
                // 100, 100 and 0 records end after the third request with 200 records.
                if (resultsCount > 0 && resultsCount < apiLimit)
                    offset = totalResultCount = ralvobexResults.Count;
                else if (requestTotalCount ==false && resultsCount > 0 && resultsCount == apiLimit)
                    totalResultCount = offset + 1;
                else if (resultsCount == 0)
                {
                    // With a requested total, an empty page throws and is logged as an error row.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalResultCount = ralvobexResults.Count;
                }
            }
            catch (Exception ex) 
            {
                // Ends paging on any exception by making offset equal the target.
                dr_detail_new["ERROR"] = ex.Message;
                offset = totalResultCount;
            }
            finally 
            { 
                // Written in finally so the row always has a code, even when the request itself
                // threw.
                dr_detail_new["ERROR_CODE"] = http_status.ToString(); 
            }

            // The label names the method and lists only the filters that were non-empty or
            // non-null.
            dr_detail_new["ERROR_STU"] = "QueryStudentSpecialEducationProgramEligibilityAssociations:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                            + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                            + (string.IsNullOrEmpty(programName) ? "" : " for programName: "+ programName)
                                            + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                                            + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                                            ;
            dr_detail_new["API_RunDuration"] = headerRunDuration;
            dr_detail_new["RetriesInvoked"] = headerRetriesInvoked;
            dr_detail_new["HttpStatusCodes"] = statuses;
            dr_detail_new["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            // Reports this page under the same resource type as the non-v6 eligibility query.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr_detail_new,
                ralvoBexResourceType: IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation,
                ralvoBexAction: "Get",
                existingDataTable: ref dt_detail,
                countAsRecord: resultsCount);

        } while (offset < totalResultCount);

        // Produces one summary row for the whole query, whatever the number of pages.
        IxteZa.Reporting.addSummaryLineToDetail(
            Status_label: "Query of Student Early Learning Program Associations results count:" + ralvobexResults.Count.ToString(),
            existingDetailDataTable: ref dt_detail,
            RalvoBexLibraryType: IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramEligibilityAssociation,
            RalvoBexLibraryActioncode: "004",
            usesLea: false,
            ApiRunDuration: cummulativeApiRunDuration.ToString(),
            CountOfTotalRetries: cummulativeRetries.ToString(),
            RecordsWithoutStateId: "",
            zenretixAppRuntime: stopWatch.ElapsedMilliseconds.ToString());


        // Returns the v6 records gathered so far, which may be a partial set after an error.
        return ralvobexResults;
    }

    /// <summary>
    /// Returns the Title I Part A program associations that match the optional filters, using the
    /// same paging loop, per-page detail rows and final summary row as the other queries in this
    /// class.
    /// </summary>
    private static List<RalvoBexStudentTitleIPartAProgramAssociation> QueryStudentTitleIPartAProgramAssociations(Configuration clientConfigV7,
                                                                                    ref DataTable dt_detail,
                                                                                    string? stateId = null,
                                                                                    string? student_name = null,
                                                                                    string? programName = null,
                                                                                    string? programTypeDescriptor = null,
                                                                                    int? educationOrganizationId = null
                                                                                    )
    {
        // The elapsed time since this point goes into every detail row and the summary.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // Built once and reused for every page request.
        var apiEndPoint = new StudentTitleIPartAProgramAssociationsApi(clientConfigV7);

        // -1 marks that no response has been received yet.
        var http_status = -1;
        var offset = 0;
        string? headerTotalcount = "";
        var totalResultCount = 0;
        var headersReturned = new Dictionary<string, string>();

        // Collected records; the next offset is taken from their count.
        var ralvobexResults = new List<RalvoBexStudentTitleIPartAProgramAssociation>();
        string? headerRunDuration = "";
        var headerRetriesInvoked = "";
        var statuses = "";
        var cummulativeApiRunDuration = 0;
        var cummulativeRetries = 0;
        
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>? apiResponse;

        do
        {
            DataRow dr_detail_new = dt_detail.NewRow();
            int resultsCount = 0;

            try
            {
                // educationOrganizationId is widened to long? for this endpoint, and
                // requestTotalCount decides whether a Total-Count header is asked for.
                apiResponse = apiEndPoint
                        .GetStudentTitleIPartAProgramAssociationsWithHttpInfo(
                                offset: offset,
                                limit: apiLimit,
                                educationOrganizationId: educationOrganizationId.HasValue 
                                                            ? (long?)educationOrganizationId
                                                            : null,
                                programName: programName,
                                programTypeDescriptor: programTypeDescriptor,
                                stateId: stateId,
                                totalCount: requestTotalCount);
                // Recorded right away, so a failure later in this pass still logs this response's
                // status.
                http_status = apiResponse.StatusCode;
                headersReturned = (Dictionary<string, string>)apiResponse.Headers;
                resultsCount = apiResponse.Data.Count;
                // With a header of 250 and apiLimit 100, the targets stay at 250 while pages of
                // 100, 100 and 50 arrive; the short last page pins both values to 250.
                totalResultCount = headersReturned.TryGetValue("Total-Count", out headerTotalcount)
                    ? int.Parse(headerTotalcount)
                    : ralvobexResults.Count + resultsCount;
                if (headersReturned != null)
                {
                    headersReturned.TryGetValue("ElapsedMilliseconds", out headerRunDuration);
                    headersReturned.TryGetValue("RetriesInvoked", out headerRetriesInvoked);
                    headersReturned.TryGetValue("HttpStatusCodes", out statuses);
                }
                // Parsing needs both headers present and numeric; otherwise the catch ends paging
                // before this page is stored.
                cummulativeApiRunDuration += int.Parse(headerRunDuration);
                cummulativeRetries += int.Parse(headerRetriesInvoked);

                ralvobexResults.AddRange(apiResponse.Data);
                offset = ralvobexResults.Count;
                // A page shorter than apiLimit ends the loop. Without a requested total, a full
                // page pushes the target one past the offset.
                if (resultsCount > 0 && resultsCount < apiLimit)
                    offset = totalResultCount = ralvobexResults.Count;
                else if (requestTotalCount ==false && resultsCount > 0 && resultsCount == apiLimit)
                    totalResultCount = offset + 1;
                else if (resultsCount == 0)
                {
                    // An empty page is treated as an error only when a total was requested.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalResultCount = ralvobexResults.Count;
                }
            }
            catch (Exception ex) 
            {
                // The error text goes into this page's row, and offset is set to the target so the
                // loop exits.
                dr_detail_new["ERROR"] = ex.Message;
                offset = totalResultCount;
            }
            finally 
            { 
                // Ensures the row always has a code: the latest status or -1.
                dr_detail_new["ERROR_CODE"] = http_status.ToString(); 
            }

            // The label is prefixed with this method's name and followed by each supplied filter.
            dr_detail_new["ERROR_STU"] = "QueryStudentTitleIPartAProgramAssociations:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                            + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                            + (string.IsNullOrEmpty(programName) ? "" : " for programName: "+ programName)
                                            + (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                                            + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                                            ;
            // Copies the latest response's header strings into this page's row, not the running
            // totals.
            dr_detail_new["API_RunDuration"] = headerRunDuration;
            dr_detail_new["RetriesInvoked"] = headerRetriesInvoked;
            dr_detail_new["HttpStatusCodes"] = statuses;
            dr_detail_new["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

            // Reports the row with this page's record count, 0 if the request failed.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr_detail_new,
                ralvoBexResourceType: IxteZa.Reporting.RalvoBexResourceTypes.StudentTitleIPartAProgramAssociation,
                ralvoBexAction: "Get",
                existingDataTable: ref dt_detail,
                countAsRecord: resultsCount);

        } while (offset < totalResultCount);

        IxteZa.Reporting.addSummaryLineToDetail(
            Status_label: "Query of Student TitleI PartA Program Associations results count:" + ralvobexResults.Count.ToString(),
            existingDetailDataTable: ref dt_detail,
            RalvoBexLibraryType: IxteZa.Reporting.RalvoBexResourceTypes.StudentTitleIPartAProgramAssociation,
            RalvoBexLibraryActioncode: "004",
            usesLea: false,
            ApiRunDuration: cummulativeApiRunDuration.ToString(),
            CountOfTotalRetries: cummulativeRetries.ToString(),
            RecordsWithoutStateId: "",
            zenretixAppRuntime: stopWatch.ElapsedMilliseconds.ToString());


        // Records are in page order and may stop early if a request failed.
        return ralvobexResults;
    }                            
}
