/*
 * Fetches every record of six association resources for one student from the RalvoBex MN API in
 * pages, and records how each request went. Each method acts only when ds_data already holds a
 * "Students" table. It requests pages of apiLimit records, writes one row per request to dt_detail
 * with status, error text, API duration, retries and status codes, and then adds one summary row
 * with the totals. The records it finds are serialized to JSON, one per row with a 1-based Count,
 * into a table named after the resource and added to ds_data. The methods share only the page size
 * apiLimit and the requestTotalCount flag and do not call one another, though each table name can
 * enter a given ds_data only once.
 */
#pragma warning disable CS8618, CS8602, CS8600, CS8604, CS8509

using Ical.Net;
using System;
using System.Collections.Generic;
using System.Data;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Resources;

using System.Diagnostics;
using System.Linq;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Pages through the student's ADSIS program associations, sending stateId as the
    /// stateStudentId filter through an API built from clientV3. Before the "Students" check it
    /// only sets progressmsg; dt_detail and ds_data change only when that table exists.
    /// </summary>
    internal static void LookupOneStudentADSISProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        // Started once for the whole lookup, so each page row's ZENRETIX_RunDuration is the time
        // since the method began rather than the time of that page, and the summary gets the final
        // total.
        Stopwatch sw = Stopwatch.StartNew();
        // This one string names the detail rows, the summary message and the lookup table added to
        // ds_data, so changing it renames the table that readers of ds_data look for.
        string esConstant = $"StudentADSISProgramAssociations";
        progressmsg = $"Looking for {esConstant}";
        // These accumulate across all pages and feed only the summary line.
        int intApi_RunDuration = 0;
        int intRetriesInvoked = 0;
        string strHttpStatusCodes = "";
        string strErrorMessage = "";
        int httpStatus;
        // Collects the records of each successful page in request order; the lookup table is built
        // from this list.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation> aggregatedResponse = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation>();
        StudentADSISProgramAssociationsApi Api = new StudentADSISProgramAssociationsApi(clientV3);
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string HttpRequestDurationString = "";
        string HttpRequestRetriesCount = "";
        string HttpStatusCodes = "";

        // offset is the index of the next record to request. totalCount starts at 0, so if the
        // first call throws, offset becomes apiLimit, the loop test fails and the method reports
        // zero records.
        int offset = 0;
        int totalCount = 0;
        if (ds_data.Tables.Contains("Students"))
        {
            // A do-while makes one request before any total is known; later passes depend on the
            // totalCount learned from earlier pages.
            do
            {
                DataRow dr1 = dt_detail.NewRow();
                // Reset on each pass so that a failing call, which never reaches the header reads,
                // writes "0", "0" and "" into its row and adds 0 to the parsed totals instead of
                // reusing the previous page's values.
                HttpRequestDurationString = "0";
                HttpRequestRetriesCount = "0";
                HttpStatusCodes = "";
                try
                {
                    // Requests up to apiLimit records starting at offset; requestTotalCount is
                    // passed straight through as the API's totalCount argument.
                    ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation>> response = Api.GetStudentADSISProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        stateStudentId: stateId);

                    httpStatus = response.StatusCode;
                    // The explicit cast needs response.Headers to be a Dictionary<string, string>
                    // at run time; otherwise InvalidCastException goes to the general catch and
                    // the page is logged with status 0.
                    responseHeaders = (Dictionary<string, string>)response.Headers;

                    // Appended before totalCount is worked out, so the fallback count below
                    // already includes this page.
                    aggregatedResponse.AddRange(response.Data);

                    // With a Total-Count header the server's number bounds the loop: Total-Count
                    // 60 with apiLimit 25 requests offsets 0, 25 and 50, then stops at 75. Without
                    // the header the value is aggregatedResponse.Count, which already holds this
                    // page, plus this page's size plus 1. A first full page of 25 gives 25 + 25 +
                    // 1 = 51, so offset 25 is requested next. A non-numeric header makes int.Parse
                    // throw into the general catch.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out string? totalCountString) ? int.Parse(totalCountString) : aggregatedResponse.Count + response.Data.Count + 1;

                    // These headers supply the duration, retry count and status codes that this
                    // page's row and the running totals use.
                    responseHeaders.TryGetValue("ElapsedMilliseconds", out HttpRequestDurationString);
                    responseHeaders.TryGetValue("RetriesInvoked", out HttpRequestRetriesCount);
                    responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    // An API error records its ErrorCode as the row's status and its message as
                    // the error text. No records are added and totalCount keeps its previous
                    // value, so paging still moves on by apiLimit.
                    httpStatus = ex.ErrorCode;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }
                catch (Exception ex)
                {
                    // Any other failure, including a bad Total-Count or a failed header cast, is
                    // logged with status 0.
                    httpStatus = 0;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }

                // Each pass fills one detail row, marked by the "Fetching" text and the resource
                // name.
                dr1["ERROR_STU"] = $"Fetching {esConstant}";
                dr1["ERROR"] = strErrorMessage;
                dr1["ERROR_CODE"] = httpStatus.ToString();
                dr1["API_RunDuration"] = HttpRequestDurationString;
                dr1["RetriesInvoked"] = HttpRequestRetriesCount;
                dr1["HttpStatusCodes"] = HttpStatusCodes;
                dr1["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // The header strings are parsed again here, outside the try, so they must hold
                // integer text for the totals to add up. Status code strings are joined with no
                // separator.
                intApi_RunDuration += int.Parse(HttpRequestDurationString);
                intRetriesInvoked += int.Parse(HttpRequestRetriesCount);
                strHttpStatusCodes += HttpStatusCodes;

                // Passes the finished row to the reporting helper along with the resource type,
                // the "Get" verb and this method's name; dt_detail goes by ref, so the helper may
                // replace it.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, IxteZa.Reporting.RalvoBexResourceTypes.StudentADSISProgramAssociation, "Get", ref dt_detail, "LookupOneStudentADSISProgramAssociations");
                // The offset moves on by apiLimit whether the call succeeded or failed, and the
                // loop ends once offset reaches or passes totalCount.
                offset += apiLimit;
            }
            while (offset < totalCount);

            // Send the deserialized lookup results to the params "ds_data"
            if (aggregatedResponse.Count > 0)
            {
                // create a data set to hold the data to pass to the student processor, in this "one to many" case hold the parent and all associated children
                DataTable dtLookupData;
                // The table's layout comes from createRalvoBexLookupDT; this code fills only its
                // Count and Value columns.
                dtLookupData = IxteZa.Reporting.createRalvoBexLookupDT();
                int rowCount = 0;

                foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation lookupRow in aggregatedResponse)
                {
                    // Count is 1-based and follows response order, so the first record fetched
                    // gets "1".
                    rowCount++;
                    DataRow dr = dtLookupData.NewRow();
                    dr = dtLookupData.NewRow();
                    dr["Count"] = rowCount.ToString();
                    // Each record is stored as its ToJson text, so a reader of ds_data has to
                    // deserialize Value back into the model type.
                    dr["Value"] = lookupRow.ToJson();
                    dtLookupData.Rows.Add(dr);
                }
                dtLookupData.TableName = esConstant;
                // DataSet.Tables.Add throws DuplicateNameException if ds_data already holds a
                // table of this name, so this lookup can run only once per DataSet. With no
                // records no table is added, and readers must treat its absence as none found.
                ds_data.Tables.Add(dtLookupData);
            }

            // add a summary line to the detail
            IxteZa.Reporting.addSummaryLineToDetail($"{aggregatedResponse.Count.ToString()} {esConstant} records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentADSISProgramAssociation, "001", true, intApi_RunDuration.ToString(), intRetriesInvoked.ToString(), strHttpStatusCodes, sw.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Same paging and reporting as the ADSIS lookup, against the CEIS program association
    /// endpoint, with stateId sent as the stateStudentId filter.
    /// </summary>
    internal static void LookupOneStudentCEISProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        // Names both the summary text and the ds_data table for this resource.
        string esConstant = $"StudentCEISProgramAssociations";
        progressmsg = $"Looking for {esConstant}";
        int intApi_RunDuration = 0;
        int intRetriesInvoked = 0;
        string strHttpStatusCodes = "";
        string strErrorMessage = "";
        int httpStatus;
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation> aggregatedResponse = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation>();
        StudentCEISProgramAssociationsApi Api = new StudentCEISProgramAssociationsApi(clientV3);
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string HttpRequestDurationString = "";
        string HttpRequestRetriesCount = "";
        string HttpStatusCodes = "";

        int offset = 0;
        int totalCount = 0;
        // Without a "Students" table this lookup makes no request and writes neither detail nor
        // summary rows.
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                DataRow dr1 = dt_detail.NewRow();
                // The "0" defaults matter because the int.Parse calls after the try run on each
                // pass, including passes whose request failed.
                HttpRequestDurationString = "0";
                HttpRequestRetriesCount = "0";
                HttpStatusCodes = "";
                try
                {
                    // Each call asks for the page at offset. Because offset grows by apiLimit,
                    // pages are requested at 0, apiLimit, 2 × apiLimit and so on.
                    ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation>> response = Api.GetStudentCEISProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        stateStudentId: stateId);

                    httpStatus = response.StatusCode;
                    responseHeaders = (Dictionary<string, string>)response.Headers;

                    aggregatedResponse.AddRange(response.Data);

                    // Example with no Total-Count header and apiLimit 10: a first full page of 10
                    // gives 10 + 10 + 1 = 21, so a second request at offset 10 follows.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out string? totalCountString) ? int.Parse(totalCountString) : aggregatedResponse.Count + response.Data.Count + 1;

                    responseHeaders.TryGetValue("ElapsedMilliseconds", out HttpRequestDurationString);
                    responseHeaders.TryGetValue("RetriesInvoked", out HttpRequestRetriesCount);
                    responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    // A failed page is not requested again here; the loop goes on to the next
                    // offset with the last known totalCount.
                    httpStatus = ex.ErrorCode;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }
                catch (Exception ex)
                {
                    httpStatus = 0;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }

                dr1["ERROR_STU"] = $"Fetching {esConstant}";
                dr1["ERROR"] = strErrorMessage;
                dr1["ERROR_CODE"] = httpStatus.ToString();
                dr1["API_RunDuration"] = HttpRequestDurationString;
                dr1["RetriesInvoked"] = HttpRequestRetriesCount;
                dr1["HttpStatusCodes"] = HttpStatusCodes;
                // Read when the row is filled, so rows later in the loop show larger values.
                dr1["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                intApi_RunDuration += int.Parse(HttpRequestDurationString);
                intRetriesInvoked += int.Parse(HttpRequestRetriesCount);
                strHttpStatusCodes += HttpStatusCodes;

                // One report row per request, tagged with the CEIS resource type and this method's
                // name.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, IxteZa.Reporting.RalvoBexResourceTypes.StudentCEISProgramAssociation, "Get", ref dt_detail, "LookupOneStudentCEISProgramAssociations");
                offset += apiLimit;
            }
            while (offset < totalCount);

            // Send the deserialized lookup results to the params "ds_data"
            if (aggregatedResponse.Count > 0)
            {
                // create a data set to hold the data to pass to the student processor, in this "one to many" case hold the parent and all associated children
                DataTable dtLookupData;
                dtLookupData = IxteZa.Reporting.createRalvoBexLookupDT();
                int rowCount = 0;

                foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation lookupRow in aggregatedResponse)
                {
                    // rowCount starts at 0 for each lookup, so Count numbers records within this
                    // resource only.
                    rowCount++;
                    DataRow dr = dtLookupData.NewRow();
                    dr = dtLookupData.NewRow();
                    dr["Count"] = rowCount.ToString();
                    dr["Value"] = lookupRow.ToJson();
                    dtLookupData.Rows.Add(dr);
                }
                dtLookupData.TableName = esConstant;
                // Added only when at least one record was found; a second call with the same
                // ds_data would hit a duplicate table name.
                ds_data.Tables.Add(dtLookupData);
            }

            // add a summary line to the detail
            IxteZa.Reporting.addSummaryLineToDetail($"{aggregatedResponse.Count.ToString()} {esConstant} records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCEISProgramAssociation, "001", true, intApi_RunDuration.ToString(), intRetriesInvoked.ToString(), strHttpStatusCodes, sw.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Same flow for early childhood screening program associations, filtered by stateId as
    /// stateStudentId and reported under their own resource type.
    /// </summary>
    internal static void LookupOneStudentEarlyChildhoodScreeningProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        string esConstant = $"StudentEarlyChildhoodScreeningProgramAssociations";
        progressmsg = $"Looking for {esConstant}";
        int intApi_RunDuration = 0;
        int intRetriesInvoked = 0;
        string strHttpStatusCodes = "";
        string strErrorMessage = "";
        // httpStatus is assigned in the try and in both catches, so the row's ERROR_CODE holds
        // this page's status whichever path ran.
        int httpStatus;
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation> aggregatedResponse = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation>();
        StudentEarlyChildhoodScreeningProgramAssociationsApi Api = new StudentEarlyChildhoodScreeningProgramAssociationsApi(clientV3);
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string HttpRequestDurationString = "";
        string HttpRequestRetriesCount = "";
        string HttpStatusCodes = "";

        int offset = 0;
        // Because totalCount is 0 before the first response, a failed first request ends the loop
        // after one pass whenever apiLimit is positive.
        int totalCount = 0;
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                DataRow dr1 = dt_detail.NewRow();
                HttpRequestDurationString = "0";
                HttpRequestRetriesCount = "0";
                HttpStatusCodes = "";
                try
                {
                    ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation>> response = Api.GetStudentEarlyChildhoodScreeningProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        stateStudentId: stateId);

                    // A successful call reports its HTTP code from the response; in the catches
                    // the same column gets the ApiException error code or 0.
                    httpStatus = response.StatusCode;
                    responseHeaders = (Dictionary<string, string>)response.Headers;

                    aggregatedResponse.AddRange(response.Data);

                    // A Total-Count of 0 still costs one request, since the do-while runs before
                    // the count is known, and the loop stops right after it.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out string? totalCountString) ? int.Parse(totalCountString) : aggregatedResponse.Count + response.Data.Count + 1;

                    responseHeaders.TryGetValue("ElapsedMilliseconds", out HttpRequestDurationString);
                    responseHeaders.TryGetValue("RetriesInvoked", out HttpRequestRetriesCount);
                    responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    httpStatus = ex.ErrorCode;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }
                catch (Exception ex)
                {
                    httpStatus = 0;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }

                dr1["ERROR_STU"] = $"Fetching {esConstant}";
                dr1["ERROR"] = strErrorMessage;
                dr1["ERROR_CODE"] = httpStatus.ToString();
                dr1["API_RunDuration"] = HttpRequestDurationString;
                dr1["RetriesInvoked"] = HttpRequestRetriesCount;
                dr1["HttpStatusCodes"] = HttpStatusCodes;
                dr1["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                intApi_RunDuration += int.Parse(HttpRequestDurationString);
                intRetriesInvoked += int.Parse(HttpRequestRetriesCount);
                // strHttpStatusCodes grows by each page's header text, so with several pages the
                // summary shows the codes run together in request order.
                strHttpStatusCodes += HttpStatusCodes;

                // Reported under the early childhood screening resource type with this method's
                // name.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "Get", ref dt_detail, "LookupOneStudentEarlyChildhoodScreeningProgramAssociations");
                offset += apiLimit;
            }
            while (offset < totalCount);

            // Send the deserialized lookup results to the params "ds_data"
            if (aggregatedResponse.Count > 0)
            {
                // create a data set to hold the data to pass to the student processor, in this "one to many" case hold the parent and all associated children
                DataTable dtLookupData;
                dtLookupData = IxteZa.Reporting.createRalvoBexLookupDT();
                int rowCount = 0;

                foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation lookupRow in aggregatedResponse)
                {
                    rowCount++;
                    DataRow dr = dtLookupData.NewRow();
                    dr = dtLookupData.NewRow();
                    // Both columns get strings: the position as text and the whole record as JSON.
                    dr["Count"] = rowCount.ToString();
                    dr["Value"] = lookupRow.ToJson();
                    dtLookupData.Rows.Add(dr);
                }
                dtLookupData.TableName = esConstant;
                // The table name set just above is how readers of ds_data find these records.
                ds_data.Tables.Add(dtLookupData);
            }

            // add a summary line to the detail
            IxteZa.Reporting.addSummaryLineToDetail($"{aggregatedResponse.Count.ToString()} {esConstant} records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyChildhoodScreeningProgramAssociation, "001", true, intApi_RunDuration.ToString(), intRetriesInvoked.ToString(), strHttpStatusCodes, sw.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Same flow for early education program associations, with stateId sent as the stateStudentId
    /// filter.
    /// </summary>
    internal static void LookupOneStudentEarlyEducationProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        string esConstant = $"StudentEarlyEducationProgramAssociations";
        progressmsg = $"Looking for {esConstant}";
        int intApi_RunDuration = 0;
        int intRetriesInvoked = 0;
        string strHttpStatusCodes = "";
        string strErrorMessage = "";
        int httpStatus;
        // The list is local to this call, so nothing carries over between lookups or students.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation> aggregatedResponse = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation>();
        StudentEarlyEducationProgramAssociationsApi Api = new StudentEarlyEducationProgramAssociationsApi(clientV3);
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string HttpRequestDurationString = "";
        string HttpRequestRetriesCount = "";
        string HttpStatusCodes = "";

        int offset = 0;
        int totalCount = 0;
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                DataRow dr1 = dt_detail.NewRow();
                HttpRequestDurationString = "0";
                HttpRequestRetriesCount = "0";
                HttpStatusCodes = "";
                try
                {
                    // The paging and filter arguments are passed by name, so their order here does
                    // not affect the call.
                    ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation>> response = Api.GetStudentEarlyEducationProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        stateStudentId: stateId);

                    httpStatus = response.StatusCode;
                    responseHeaders = (Dictionary<string, string>)response.Headers;

                    aggregatedResponse.AddRange(response.Data);

                    // With Total-Count 100 and apiLimit 50 the loop requests offsets 0 and 50,
                    // then stops when offset reaches 100.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out string? totalCountString) ? int.Parse(totalCountString) : aggregatedResponse.Count + response.Data.Count + 1;

                    responseHeaders.TryGetValue("ElapsedMilliseconds", out HttpRequestDurationString);
                    responseHeaders.TryGetValue("RetriesInvoked", out HttpRequestRetriesCount);
                    responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    // Only the message and status are kept; the exception itself is not rethrown,
                    // so the caller sees the failure only through dt_detail.
                    httpStatus = ex.ErrorCode;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }
                catch (Exception ex)
                {
                    httpStatus = 0;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }

                dr1["ERROR_STU"] = $"Fetching {esConstant}";
                dr1["ERROR"] = strErrorMessage;
                dr1["ERROR_CODE"] = httpStatus.ToString();
                dr1["API_RunDuration"] = HttpRequestDurationString;
                dr1["RetriesInvoked"] = HttpRequestRetriesCount;
                dr1["HttpStatusCodes"] = HttpStatusCodes;
                dr1["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // A failed page adds 0 to both totals because its strings still hold the "0" set
                // at the top of the pass.
                intApi_RunDuration += int.Parse(HttpRequestDurationString);
                intRetriesInvoked += int.Parse(HttpRequestRetriesCount);
                strHttpStatusCodes += HttpStatusCodes;

                // One report row per request, under the early education resource type.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "Get", ref dt_detail, "LookupOneStudentEarlyEducationProgramAssociations");
                offset += apiLimit;
            }
            while (offset < totalCount);

            // Send the deserialized lookup results to the params "ds_data"
            if (aggregatedResponse.Count > 0)
            {
                // create a data set to hold the data to pass to the student processor, in this "one to many" case hold the parent and all associated children
                DataTable dtLookupData;
                dtLookupData = IxteZa.Reporting.createRalvoBexLookupDT();
                int rowCount = 0;

                foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation lookupRow in aggregatedResponse)
                {
                    // Positions run 1, 2, 3 and so on across all pages, because the list was
                    // filled page by page in request order.
                    rowCount++;
                    DataRow dr = dtLookupData.NewRow();
                    dr = dtLookupData.NewRow();
                    dr["Count"] = rowCount.ToString();
                    dr["Value"] = lookupRow.ToJson();
                    dtLookupData.Rows.Add(dr);
                }
                dtLookupData.TableName = esConstant;
                // Readers find these records under the StudentEarlyEducationProgramAssociations
                // table name.
                ds_data.Tables.Add(dtLookupData);
            }

            // add a summary line to the detail
            IxteZa.Reporting.addSummaryLineToDetail($"{aggregatedResponse.Count.ToString()} {esConstant} records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEarlyEducationProgramAssociation, "001", true, intApi_RunDuration.ToString(), intRetriesInvoked.ToString(), strHttpStatusCodes, sw.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Same flow for education organization associations. This query filters on the stateId
    /// parameter instead of stateStudentId, and its records use the RalvoBex model rather than an Mn
    /// one.
    /// </summary>
    internal static void LookupOneStudentEducationOrganizationAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        // The summary's run time comes from this stopwatch, read after paging and table building
        // finish.
        Stopwatch sw = Stopwatch.StartNew();
        string esConstant = $"StudentEducationOrganizationAssociations";
        progressmsg = $"Looking for {esConstant}";
        int intApi_RunDuration = 0;
        int intRetriesInvoked = 0;
        string strHttpStatusCodes = "";
        string strErrorMessage = "";
        int httpStatus;
        // The element type differs from the program association lookups, so ToJson below writes
        // this model's JSON shape.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation> aggregatedResponse = new List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation>();
        StudentEducationOrganizationAssociationsApi Api = new StudentEducationOrganizationAssociationsApi(clientV3);
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string HttpRequestDurationString = "";
        string HttpRequestRetriesCount = "";
        string HttpStatusCodes = "";

        int offset = 0;
        int totalCount = 0;
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                DataRow dr1 = dt_detail.NewRow();
                HttpRequestDurationString = "0";
                HttpRequestRetriesCount = "0";
                HttpStatusCodes = "";
                try
                {
                    // Paging still uses offset and apiLimit; only the filter argument differs from
                    // the other lookups.
                    ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation>> response = Api.GetStudentEducationOrganizationAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        stateId: stateId);

                    httpStatus = response.StatusCode;
                    responseHeaders = (Dictionary<string, string>)response.Headers;

                    aggregatedResponse.AddRange(response.Data);

                    // As in the other lookups, a missing Total-Count falls back to the list size
                    // plus this page's size plus 1; for example, two full pages of 20 give 40 + 20
                    // + 1 = 61, so offset 40 is requested next.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out string? totalCountString) ? int.Parse(totalCountString) : aggregatedResponse.Count + response.Data.Count + 1;

                    responseHeaders.TryGetValue("ElapsedMilliseconds", out HttpRequestDurationString);
                    responseHeaders.TryGetValue("RetriesInvoked", out HttpRequestRetriesCount);
                    responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    // A failed request leaves aggregatedResponse unchanged, so the final record
                    // count covers successful pages only.
                    httpStatus = ex.ErrorCode;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }
                catch (Exception ex)
                {
                    httpStatus = 0;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }

                dr1["ERROR_STU"] = $"Fetching {esConstant}";
                dr1["ERROR"] = strErrorMessage;
                dr1["ERROR_CODE"] = httpStatus.ToString();
                dr1["API_RunDuration"] = HttpRequestDurationString;
                dr1["RetriesInvoked"] = HttpRequestRetriesCount;
                dr1["HttpStatusCodes"] = HttpStatusCodes;
                // Cumulative since the method began, like the other lookups' run durations.
                dr1["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                intApi_RunDuration += int.Parse(HttpRequestDurationString);
                intRetriesInvoked += int.Parse(HttpRequestRetriesCount);
                strHttpStatusCodes += HttpStatusCodes;

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "Get", ref dt_detail, "LookupOneStudentEducationOrganizationAssociations");
                // Rows go in under the education organization association resource type and this
                // method's name.
                offset += apiLimit;
            }
            while (offset < totalCount);

            // Send the deserialized lookup results to the params "ds_data"
            if (aggregatedResponse.Count > 0)
            {
                // create a data set to hold the data to pass to the student processor, in this "one to many" case hold the parent and all associated children
                DataTable dtLookupData;
                dtLookupData = IxteZa.Reporting.createRalvoBexLookupDT();
                int rowCount = 0;

                // Each record becomes one lookup row with its 1-based position and JSON text.
                foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentEducationOrganizationAssociation lookupRow in aggregatedResponse)
                {
                    rowCount++;
                    DataRow dr = dtLookupData.NewRow();
                    dr = dtLookupData.NewRow();
                    dr["Count"] = rowCount.ToString();
                    dr["Value"] = lookupRow.ToJson();
                    dtLookupData.Rows.Add(dr);
                }
                dtLookupData.TableName = esConstant;
                // Adding a second table with this name to the same ds_data throws, as in the other
                // lookups.
                ds_data.Tables.Add(dtLookupData);
            }

            // add a summary line to the detail
            IxteZa.Reporting.addSummaryLineToDetail($"{aggregatedResponse.Count.ToString()} {esConstant} records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "001", true, intApi_RunDuration.ToString(), intRetriesInvoked.ToString(), strHttpStatusCodes, sw.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Same flow for gifted and talented program associations, filtered by stateId as
    /// stateStudentId.
    /// </summary>
    internal static void LookupOneStudentGiftedTalentedProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        string esConstant = $"StudentGiftedTalentedProgramAssociations";
        progressmsg = $"Looking for {esConstant}";
        int intApi_RunDuration = 0;
        int intRetriesInvoked = 0;
        string strHttpStatusCodes = "";
        string strErrorMessage = "";
        int httpStatus;
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentGiftedTalentedProgramAssociation> aggregatedResponse = new List<RalvoBex.MN.Sdk.Models.Resources.MnStudentGiftedTalentedProgramAssociation>();
        StudentGiftedTalentedProgramAssociationsApi Api = new StudentGiftedTalentedProgramAssociationsApi(clientV3);
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        string HttpRequestDurationString = "";
        string HttpRequestRetriesCount = "";
        string HttpStatusCodes = "";

        int offset = 0;
        int totalCount = 0;
        // Nothing is fetched or reported for this resource unless the "Students" table exists.
        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                DataRow dr1 = dt_detail.NewRow();
                HttpRequestDurationString = "0";
                HttpRequestRetriesCount = "0";
                HttpStatusCodes = "";
                try
                {
                    // Asks for up to apiLimit records per page from offset onward.
                    ApiResponse<List<RalvoBex.MN.Sdk.Models.Resources.MnStudentGiftedTalentedProgramAssociation>> response = Api.GetStudentGiftedTalentedProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                        totalCount: requestTotalCount, 
                        stateStudentId: stateId);

                    httpStatus = response.StatusCode;
                    responseHeaders = (Dictionary<string, string>)response.Headers;

                    aggregatedResponse.AddRange(response.Data);

                    // Example: Total-Count 7 with apiLimit 5 gives requests at offsets 0 and 5; if
                    // the second returns the last two records, aggregatedResponse ends with 7.
                    totalCount = responseHeaders.TryGetValue("Total-Count", out string? totalCountString) ? int.Parse(totalCountString) : aggregatedResponse.Count + response.Data.Count + 1;

                    responseHeaders.TryGetValue("ElapsedMilliseconds", out HttpRequestDurationString);
                    responseHeaders.TryGetValue("RetriesInvoked", out HttpRequestRetriesCount);
                    responseHeaders.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException ex)
                {
                    httpStatus = ex.ErrorCode;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }
                catch (Exception ex)
                {
                    // Any non-API failure is recorded with status 0 and its message text.
                    httpStatus = 0;
                    strErrorMessage = $"HTTP Status Code: {httpStatus} Message: {ex.Message}";
                }

                dr1["ERROR_STU"] = $"Fetching {esConstant}";
                dr1["ERROR"] = strErrorMessage;
                dr1["ERROR_CODE"] = httpStatus.ToString();
                dr1["API_RunDuration"] = HttpRequestDurationString;
                dr1["RetriesInvoked"] = HttpRequestRetriesCount;
                dr1["HttpStatusCodes"] = HttpStatusCodes;
                dr1["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                intApi_RunDuration += int.Parse(HttpRequestDurationString);
                intRetriesInvoked += int.Parse(HttpRequestRetriesCount);
                strHttpStatusCodes += HttpStatusCodes;

                // One report row per request, under the gifted and talented resource type.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1, IxteZa.Reporting.RalvoBexResourceTypes.StudentGiftedTalentedProgramAssociation, "Get", ref dt_detail, "LookupOneStudentGiftedTalentedProgramAssociations");
                // Advancing by apiLimit even after a failure skips that page's records rather than
                // stopping the loop.
                offset += apiLimit;
            }
            while (offset < totalCount);

            // Send the deserialized lookup results to the params "ds_data"
            if (aggregatedResponse.Count > 0)
            {
                // create a data set to hold the data to pass to the student processor, in this "one to many" case hold the parent and all associated children
                DataTable dtLookupData;
                dtLookupData = IxteZa.Reporting.createRalvoBexLookupDT();
                int rowCount = 0;

                foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentGiftedTalentedProgramAssociation lookupRow in aggregatedResponse)
                {
                    rowCount++;
                    DataRow dr = dtLookupData.NewRow();
                    dr = dtLookupData.NewRow();
                    dr["Count"] = rowCount.ToString();
                    dr["Value"] = lookupRow.ToJson();
                    // Appended in response order, so Count matches each record's place in
                    // aggregatedResponse.
                    dtLookupData.Rows.Add(dr);
                }
                dtLookupData.TableName = esConstant;
                // The table appears in ds_data only when records were found, under the
                // StudentGiftedTalentedProgramAssociations name.
                ds_data.Tables.Add(dtLookupData);
            }

            // add a summary line to the detail
            IxteZa.Reporting.addSummaryLineToDetail($"{aggregatedResponse.Count.ToString()} {esConstant} records found.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentGiftedTalentedProgramAssociation, "001", true, intApi_RunDuration.ToString(), intRetriesInvoked.ToString(), strHttpStatusCodes, sw.ElapsedMilliseconds.ToString());
        }
    }
}
#pragma warning restore CS8618, CS8602, CS8600, CS8604, CS8509
