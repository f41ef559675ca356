/*
 * Fetches one student's records from the MN API by state ID and stages them for reporting.
 * LookupOneStudents first checks that the ID exists in the year's local MySQL student table. It
 * then pages through the Students endpoint and, when records come back, adds a "Students" table to
 * ds_data. Each association lookup pages through its own endpoint, but only when a "Students"
 * table is already in ds_data, so LookupOneStudents must run first. Every page request adds one
 * timing and error row to dt_detail, and the header values are summed into a summary line after
 * the paging loop. Fetched records are stored as JSON, one per row, in a new ds_data table named
 * after the collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection.Emit;
using System.Web;
using MySql.Data.MySqlClient;
using static ZENRETIX.ZENRETIXProviderOrchestration;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Apis;
using RalvoBex.MN.Sdk.Models;
using System.Diagnostics;
using static IxteZa.Reporting;
using RestSharp;
using Ical.Net;
using System.Net.Http;
using Google.Apis.Classroom.v1;
using System.Runtime.Remoting.Messaging;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Pages through StudentPSEOProgramAssociations filtered by stateId and stores the results in
    /// ds_data. It writes one detail row per page request and one summary row at the end;
    /// progressmsg is set so a caller can show which collection is being fetched.
    /// </summary>
    internal static void LookupOneStudentPSEOProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {

        // Started once per call, so the ZENRETIX_RunDuration of each page and the final summary
        // both hold time elapsed since this point, not the time of a single page.
        Stopwatch stopWatch = Stopwatch.StartNew();
        string collection = "StudentPSEOProgramAssociations";
        progressmsg = "Looking for " + collection;
        // Running totals built from the per-page header values for the summary line; the
        // status-code text is concatenated page after page with no separator.
        int apiMSTotal = 0;
        int apiRetriesTotal = 0;
        string apiHttpStatusCodesTotal = "";
        string apiError = "";
        int apiStatus;

        // Collects every page's records in fetch order; its count drives both the fallback total
        // below and the summary text.
        List<MnStudentPSEOProgramAssociation> d_List = new List<MnStudentPSEOProgramAssociation>();

        var API = new StudentPSEOProgramAssociationsApi(clientV3);

        var apiI_headers = new Dictionary<string, string>();

        string apiMS;
        string apiRetries;
        string apiHttpStatusCodes;

        // totalToGet starts at 0, so if the first request throws, the loop stops after writing one
        // error row; offset is the starting record index sent with each request.
        int totalToGet = 0;
        int offset = 0;

        // Skips the whole fetch unless a "Students" table is already in ds_data, which
        // LookupOneStudents adds after finding the student; when skipped, no detail or summary row
        // is written.
        if (ds_data.Tables.Contains("Students"))
        {

            // A do-while, so at least one page is requested before any total is known.
            do
            {
                DataRow row = dt_detail.NewRow();
                // Reset for each page; these defaults are what gets recorded and summed when the
                // request throws before the headers are read, so int.Parse below sees "0".
                apiMS = "0";
                apiRetries = "0";
                apiHttpStatusCodes = "";

                try
                {


                    // stateId is the only filter set, as the 11th of 13 positional arguments;
                    // offset and apiLimit set the page window and requestTotalCount is passed
                    // through from the class. Argument positions must match the SDK signature
                    // exactly.
                    var apiResponse = API.GetStudentPSEOProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, null, null, null, null, null, stateId, null, null);
                    apiStatus = apiResponse.StatusCode;

                    // The cast requires the SDK to expose headers as a Dictionary<string, string>;
                    // any other type throws here and is handled by the generic catch with status
                    // 0.
                    apiI_headers = (Dictionary<string, string>)apiResponse.Headers;

                    d_List.AddRange(apiResponse.Data);

                    string countHeader;
                    // With a Total-Count header, paging runs until offset reaches it: a count of
                    // 120 with apiLimit 50 requests offsets 0, 50 and 100. Without the header,
                    // d_List already holds this page, so a full first page of 50 gives 50 + 50 + 1
                    // = 101 and another page is fetched. An empty first page gives 0 + 0 + 1 = 1,
                    // which ends the loop once offset moves to apiLimit.
                    totalToGet = apiI_headers.TryGetValue("Total-Count", out countHeader) ? int.Parse(countHeader) : d_List.Count + apiResponse.Data.Count + 1;

                    // Per-request elapsed time, retry count and status codes, read from the
                    // response headers as strings; they are copied into the detail row and added
                    // to the totals.
                    apiI_headers.TryGetValue("ElapsedMilliseconds", out apiMS);
                    apiI_headers.TryGetValue("RetriesInvoked", out apiRetries);
                    apiI_headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    // ApiException carries the HTTP status; the stored message holds both the code
                    // and the exception text.
                    apiStatus = e.ErrorCode;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                catch (Exception e)
                {
                    // Non-API failures, such as a header cast or a Total-Count parse that throws,
                    // get status 0 to keep them apart from real HTTP codes.
                    apiStatus = 0;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                // The detail row is filled whether the page succeeded or failed, so dt_detail gets
                // exactly one row per page attempt.
                row["ERROR_STU"] = "Fetching " + collection;
                row["ERROR"] = apiError;
                row["ERROR_CODE"] = apiStatus.ToString();
                row["API_RunDuration"] = apiMS;
                row["RetriesInvoked"] = apiRetries;
                row["HttpStatusCodes"] = apiHttpStatusCodes;
                row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                // The values parsed here are the ones already written to the row, so the summary
                // totals match the sum of the detail rows.
                apiMSTotal += int.Parse(apiMS);
                apiRetriesTotal += int.Parse(apiRetries);
                apiHttpStatusCodesTotal += apiHttpStatusCodes;
                // Hands the finished row to the shared reporting helper, tagged with the resource
                // type and the "Get" operation; dt_detail is passed by ref.
                AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentPSEOProgramAssociation, "Get", ref dt_detail);

                // Advances by one page even after a failure, so a failed page is skipped rather
                // than retried; the loop ends once offset reaches the last known totalToGet.
                offset += apiLimit;
            } while (offset < totalToGet);

            // With no records, no lookup table is added, so the presence of a table named after
            // the collection means at least one record was fetched.
            if (d_List.Count > 0)
            {
                DataTable dt_lookup = createRalvoBexLookupDT();

                int count = 0;
                foreach (MnStudentPSEOProgramAssociation d_Student in d_List)
                {
                    // 1-based position of the record in fetch order, stored as text in the Count
                    // column of the lookup table.
                    count += 1;

                    DataRow row = dt_lookup.NewRow();

                    row = dt_lookup.NewRow();

                    row["Count"] = count.ToString();
                    // The whole record is serialized by the SDK model's ToJson; later readers
                    // parse this column back rather than reading typed fields.
                    row["Value"] = d_Student.ToJson();
                    dt_lookup.Rows.Add(row);
                }

                // The collection name becomes the table name. DataSet.Tables.Add throws if a table
                // with this name is already present, so each lookup can run only once per ds_data.
                dt_lookup.TableName = collection;
                ds_data.Tables.Add(dt_lookup);
            }

            // Written even when zero records were found, with totals across all pages and the
            // overall elapsed time.
            addSummaryLineToDetail(d_List.Count.ToString() + " " + collection + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentPSEOProgramAssociation, "001", true, apiMSTotal.ToString(), apiRetriesTotal.ToString(), apiHttpStatusCodesTotal, stopWatch.ElapsedMilliseconds.ToString());

        }
    }

    /*** Begin Section saq ***/
    internal static void LookupOneStudents(MySqlConnection myConnection, string stateId, string yearXXYY, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {
        // Confirms the state ID in the local year table, then pages through the Students endpoint.
        // The "Students" table it adds is what the association lookups check for before they fetch
        // anything.
        Stopwatch stopWatch = Stopwatch.StartNew();
        string parentCollection = "Students";

        progressmsg = "Looking for " + parentCollection;
        int apiMSTotal = 0;
        int apiRetriesTotal = 0;
        string apiHttpStatusCodesTotal = "";

        // Resolves the physical Students table for the school year given by yearXXYY.
        string mydatabase = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string idLookupDataTable = "";
        // Returns the SQL expression that yields a student's state ID, and by ref fills
        // idLookupDataTable with SQL text that is placed between the aliased table and the WHERE
        // clause.
        string IDNetworkReferenceSQLSegment = DalmeVia.Utilities.getStateIDColumn("MN", ref idLookupDataTable);

        // An empty stateId ends the method with no query, no API call, no detail or summary row
        // and no Students table.
        if (stateId != "")
        {
            // stateId is escaped with MySqlHelper.EscapeString and quoted, and rows whose state ID
            // is empty are excluded; only the row count of the result is used.
            DataTable myDataTable = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.LastName , s.FirstName , " + IDNetworkReferenceSQLSegment + " AS stateID FROM " + mydatabase + " s " + idLookupDataTable + " WHERE " + IDNetworkReferenceSQLSegment + " = '" + MySqlHelper.EscapeString(stateId) + "' AND " + IDNetworkReferenceSQLSegment + " <> '' ", myConnection);
            // With no local match, the API is never called and no Students table is added, so each
            // association lookup that follows does nothing.
            if (myDataTable.Rows.Count > 0)
            {
                string apiError = "";
                int apiStatus;

                List<RalvoBexStudent> d_List = new List<RalvoBexStudent>();

                var API = new StudentsApi(clientV3);

                var apiI_headers = new Dictionary<string, string>();

                string apiMS;
                string apiRetries;
                string apiHttpStatusCodes;

                // Same paging state as in the association lookups: start at offset 0 and let the
                // first response set totalToGet.
                int totalToGet = 0;
                int offset = 0;
                do
                {
                    DataRow row = dt_detail.NewRow();
                    apiMS = "0";
                    apiRetries = "0";
                    apiHttpStatusCodes = "";
                    try
                    {

                        // Here stateId is the 6th of 14 positional arguments, unlike the 11th
                        // place used by most association endpoints.
                        var apiResponse = API.GetStudentsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, stateId, null, null, null, null, null, null, null, null);
                        apiStatus = apiResponse.StatusCode;

                        apiI_headers = (Dictionary<string, string>)apiResponse.Headers;

                        d_List.AddRange(apiResponse.Data);

                        string countHeader;
                        // Same total rule as the association lookups: the Total-Count header when
                        // present, otherwise the list count plus this page's count plus one.
                        totalToGet = apiI_headers.TryGetValue("Total-Count", out countHeader) ? int.Parse(countHeader) : d_List.Count + apiResponse.Data.Count + 1;

                        apiI_headers.TryGetValue("ElapsedMilliseconds", out apiMS);
                        apiI_headers.TryGetValue("RetriesInvoked", out apiRetries);
                        apiI_headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
                    }
                    catch (RalvoBex.MN.Sdk.Client.ApiException e)
                    {
                        apiStatus = e.ErrorCode;
                        // Unlike the association lookups, ERROR holds only the exception message;
                        // the status goes only to ERROR_CODE.
                        apiError = e.Message;
                    }
                    catch (Exception e)
                    {
                        // Status 0 marks a failure that carried no HTTP status.
                        apiStatus = 0;
                        apiError = e.Message;
                    }
                    row["ERROR_STU"] = "Fetching " + parentCollection;
                    row["ERROR"] = apiError;
                    row["ERROR_CODE"] = apiStatus.ToString();
                    row["API_RunDuration"] = apiMS;
                    row["RetriesInvoked"] = apiRetries;
                    row["HttpStatusCodes"] = apiHttpStatusCodes;
                    // Cumulative time since the method started, including the local SQL query.
                    row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                    apiMSTotal += int.Parse(apiMS);
                    apiRetriesTotal += int.Parse(apiRetries);
                    apiHttpStatusCodesTotal += apiHttpStatusCodes;
                    AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.Student, "Get", ref dt_detail);

                    // One page forward whether or not the request succeeded.
                    offset += apiLimit;


                } while (offset < totalToGet);

                if (d_List.Count > 0)
                {
                    DataTable dt_lookup = createRalvoBexLookupDT();

                    int count = 0;
                    foreach (RalvoBexStudent d_Student in d_List)
                    {
                        count += 1;

                        DataRow row = dt_lookup.NewRow();

                        row = dt_lookup.NewRow();

                        row["Count"] = count.ToString();
                        row["Value"] = d_Student.ToJson();
                        dt_lookup.Rows.Add(row);
                    }

                    // The table is named "Students", the name the association lookups test for in
                    // ds_data.
                    dt_lookup.TableName = parentCollection;
                    ds_data.Tables.Add(dt_lookup);
                }

                // Written only when the local query matched, even if the API then returned
                // nothing.
                addSummaryLineToDetail(d_List.Count.ToString() + " " + parentCollection + " records found.", ref dt_detail, RalvoBexResourceTypes.Student, "001", true, apiMSTotal.ToString(), apiRetriesTotal.ToString(), apiHttpStatusCodesTotal, stopWatch.ElapsedMilliseconds.ToString());
            }
        }
    }



    /// <summary>
    /// Same paging, reporting and storage steps as the PSEO lookup, applied to
    /// StudentSAAPProgramAssociations; it also needs the "Students" table from LookupOneStudents.
    /// </summary>
    internal static void LookupOneStudentSAAPProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        string collection = "StudentSAAPProgramAssociations";
        progressmsg = "Looking for " + collection;
        int apiMSTotal = 0;
        int apiRetriesTotal = 0;
        string apiHttpStatusCodesTotal = "";
        string apiError = "";
        int apiStatus;

        List<MnStudentSAAPProgramAssociation> d_List = new List<MnStudentSAAPProgramAssociation>();

        var API = new StudentSAAPProgramAssociationsApi(clientV3);

        var apiI_headers = new Dictionary<string, string>();

        string apiMS;
        string apiRetries;
        string apiHttpStatusCodes;

        int totalToGet = 0;
        int offset = 0;

        // Same guard as the other association lookups: no Students table means no request and no
        // summary row.
        if (ds_data.Tables.Contains("Students"))
        {

            do
            {
                DataRow row = dt_detail.NewRow();
                apiMS = "0";
                apiRetries = "0";
                apiHttpStatusCodes = "";

                try
                {

                    // This endpoint takes 15 positional arguments, with stateId 11th; the
                    // remaining filters are left null.
                    var apiResponse = API.GetStudentSAAPProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, null, null, null, null, null, stateId, null, null, null, null);
                    apiStatus = apiResponse.StatusCode;

                    apiI_headers = (Dictionary<string, string>)apiResponse.Headers;

                    d_List.AddRange(apiResponse.Data);

                    string countHeader;
                    // Header total when present, otherwise the fallback estimate that keeps paging
                    // while full pages arrive.
                    totalToGet = apiI_headers.TryGetValue("Total-Count", out countHeader) ? int.Parse(countHeader) : d_List.Count + apiResponse.Data.Count + 1;

                    apiI_headers.TryGetValue("ElapsedMilliseconds", out apiMS);
                    apiI_headers.TryGetValue("RetriesInvoked", out apiRetries);
                    apiI_headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    // The stored message holds the HTTP status and the exception text.
                    apiStatus = e.ErrorCode;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                catch (Exception e)
                {
                    apiStatus = 0;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                row["ERROR_STU"] = "Fetching " + collection;
                row["ERROR"] = apiError;
                row["ERROR_CODE"] = apiStatus.ToString();
                row["API_RunDuration"] = apiMS;
                row["RetriesInvoked"] = apiRetries;
                row["HttpStatusCodes"] = apiHttpStatusCodes;
                row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                apiMSTotal += int.Parse(apiMS);
                apiRetriesTotal += int.Parse(apiRetries);
                apiHttpStatusCodesTotal += apiHttpStatusCodes;
                AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentSAAPProgramAssociation, "Get", ref dt_detail);

                // Paging stops once offset reaches the last known total; a failed page is skipped.
                offset += apiLimit;
            } while (offset < totalToGet);

            if (d_List.Count > 0)
            {
                DataTable dt_lookup = createRalvoBexLookupDT();

                int count = 0;
                foreach (MnStudentSAAPProgramAssociation d_Student in d_List)
                {
                    count += 1;

                    DataRow row = dt_lookup.NewRow();

                    row = dt_lookup.NewRow();

                    row["Count"] = count.ToString();
                    row["Value"] = d_Student.ToJson();
                    dt_lookup.Rows.Add(row);
                }

                // Stored under "StudentSAAPProgramAssociations"; adding it a second time to the
                // same ds_data would throw.
                dt_lookup.TableName = collection;
                ds_data.Tables.Add(dt_lookup);
            }

            // Summary of records found, retries, status codes and elapsed time for this
            // collection.
            addSummaryLineToDetail(d_List.Count.ToString() + " " + collection + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentSAAPProgramAssociation, "001", true, apiMSTotal.ToString(), apiRetriesTotal.ToString(), apiHttpStatusCodesTotal, stopWatch.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Fetches StudentSchoolAssociations for the student by stateId, in the same steps as the other
    /// association lookups.
    /// </summary>
    internal static void LookupOneStudentSchoolAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        string collection = "StudentSchoolAssociations";
        progressmsg = "Looking for " + collection;
        int apiMSTotal = 0;
        int apiRetriesTotal = 0;
        string apiHttpStatusCodesTotal = "";
        string apiError = "";
        int apiStatus;

        List<RalvoBexStudentSchoolAssociation> d_List = new List<RalvoBexStudentSchoolAssociation>();

        var API = new StudentSchoolAssociationsApi(clientV3);

        var apiI_headers = new Dictionary<string, string>();

        string apiMS;
        string apiRetries;
        string apiHttpStatusCodes;

        int totalToGet = 0;
        int offset = 0;

        if (ds_data.Tables.Contains("Students"))
        {

            do
            {
                DataRow row = dt_detail.NewRow();
                apiMS = "0";
                apiRetries = "0";
                apiHttpStatusCodes = "";

                try
                {


                    // Here stateId is the 8th of 16 positional arguments, earlier than in the
                    // program-association endpoints.
                    var apiResponse = API.GetStudentSchoolAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, null, null, stateId, null, null, null, null, null, null, null, null);
                    apiStatus = apiResponse.StatusCode;

                    apiI_headers = (Dictionary<string, string>)apiResponse.Headers;

                    d_List.AddRange(apiResponse.Data);

                    string countHeader;
                    // Each page either sets the exact header total or recomputes the fallback from
                    // what has been collected so far.
                    totalToGet = apiI_headers.TryGetValue("Total-Count", out countHeader) ? int.Parse(countHeader) : d_List.Count + apiResponse.Data.Count + 1;

                    apiI_headers.TryGetValue("ElapsedMilliseconds", out apiMS);
                    apiI_headers.TryGetValue("RetriesInvoked", out apiRetries);
                    apiI_headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    apiStatus = e.ErrorCode;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                catch (Exception e)
                {
                    apiStatus = 0;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                row["ERROR_STU"] = "Fetching " + collection;
                row["ERROR"] = apiError;
                row["ERROR_CODE"] = apiStatus.ToString();
                row["API_RunDuration"] = apiMS;
                row["RetriesInvoked"] = apiRetries;
                row["HttpStatusCodes"] = apiHttpStatusCodes;
                // Elapsed time since this method started, so it grows with every page.
                row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                apiMSTotal += int.Parse(apiMS);
                apiRetriesTotal += int.Parse(apiRetries);
                apiHttpStatusCodesTotal += apiHttpStatusCodes;
                // Reported as a StudentSchoolAssociation Get, one row per page.
                AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentSchoolAssociation, "Get", ref dt_detail);

                offset += apiLimit;
            } while (offset < totalToGet);

            if (d_List.Count > 0)
            {
                DataTable dt_lookup = createRalvoBexLookupDT();

                int count = 0;
                foreach (RalvoBexStudentSchoolAssociation d_Student in d_List)
                {
                    count += 1;

                    DataRow row = dt_lookup.NewRow();

                    row = dt_lookup.NewRow();

                    row["Count"] = count.ToString();
                    // One JSON record per lookup row, in the same order as the API returned them.
                    row["Value"] = d_Student.ToJson();
                    dt_lookup.Rows.Add(row);
                }

                dt_lookup.TableName = collection;
                ds_data.Tables.Add(dt_lookup);
            }

            // Summary row for this collection, written even when the count is zero.
            addSummaryLineToDetail(d_List.Count.ToString() + " " + collection + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentSchoolAssociation, "001", true, apiMSTotal.ToString(), apiRetriesTotal.ToString(), apiHttpStatusCodesTotal, stopWatch.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Fetches StudentSchoolFoodServiceProgramAssociations for the student in the same steps as the
    /// PSEO lookup.
    /// </summary>
    internal static void LookupOneStudentSchoolFoodServiceProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        string collection = "StudentSchoolFoodServiceProgramAssociations";
        progressmsg = "Looking for " + collection;
        int apiMSTotal = 0;
        int apiRetriesTotal = 0;
        string apiHttpStatusCodesTotal = "";
        string apiError = "";
        int apiStatus;

        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> d_List = new List<RalvoBexStudentSchoolFoodServiceProgramAssociation>();

        var API = new StudentSchoolFoodServiceProgramAssociationsApi(clientV3);

        var apiI_headers = new Dictionary<string, string>();

        string apiMS;
        string apiRetries;
        string apiHttpStatusCodes;

        int totalToGet = 0;
        int offset = 0;

        if (ds_data.Tables.Contains("Students"))
        {

            do
            {
                DataRow row = dt_detail.NewRow();
                apiMS = "0";
                apiRetries = "0";
                apiHttpStatusCodes = "";

                try
                {

                    // 13 positional arguments with stateId 11th, the same layout as the PSEO
                    // endpoint.
                    var apiResponse = API.GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, null, null, null, null, null, stateId, null, null);
                    apiStatus = apiResponse.StatusCode;

                    apiI_headers = (Dictionary<string, string>)apiResponse.Headers;

                    d_List.AddRange(apiResponse.Data);

                    string countHeader;
                    totalToGet = apiI_headers.TryGetValue("Total-Count", out countHeader) ? int.Parse(countHeader) : d_List.Count + apiResponse.Data.Count + 1;

                    apiI_headers.TryGetValue("ElapsedMilliseconds", out apiMS);
                    apiI_headers.TryGetValue("RetriesInvoked", out apiRetries);
                    apiI_headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    apiStatus = e.ErrorCode;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                catch (Exception e)
                {
                    apiStatus = 0;
                    // Status 0 separates local failures from HTTP errors in ERROR_CODE.
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                row["ERROR_STU"] = "Fetching " + collection;
                row["ERROR"] = apiError;
                row["ERROR_CODE"] = apiStatus.ToString();
                row["API_RunDuration"] = apiMS;
                row["RetriesInvoked"] = apiRetries;
                row["HttpStatusCodes"] = apiHttpStatusCodes;
                row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                apiMSTotal += int.Parse(apiMS);
                apiRetriesTotal += int.Parse(apiRetries);
                apiHttpStatusCodesTotal += apiHttpStatusCodes;
                AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, "Get", ref dt_detail);

                // Advances one page at a time; if the very first request fails, totalToGet stays 0
                // and the loop ends.
                offset += apiLimit;
            } while (offset < totalToGet);

            if (d_List.Count > 0)
            {
                DataTable dt_lookup = createRalvoBexLookupDT();

                int count = 0;
                foreach (RalvoBexStudentSchoolFoodServiceProgramAssociation d_Student in d_List)
                {
                    count += 1;

                    DataRow row = dt_lookup.NewRow();

                    row = dt_lookup.NewRow();

                    row["Count"] = count.ToString();
                    row["Value"] = d_Student.ToJson();
                    dt_lookup.Rows.Add(row);
                }

                // Stored under the full collection name, which must be unique within ds_data.
                dt_lookup.TableName = collection;
                ds_data.Tables.Add(dt_lookup);
            }

            addSummaryLineToDetail(d_List.Count.ToString() + " " + collection + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, "001", true, apiMSTotal.ToString(), apiRetriesTotal.ToString(), apiHttpStatusCodesTotal, stopWatch.ElapsedMilliseconds.ToString());
        }
    }

    /// <summary>
    /// Fetches StudentSection504PlanProgramAssociations for the student; like the other association
    /// lookups, it does nothing until the Students table is present.
    /// </summary>
    internal static void LookupOneStudentSection504PlanProgramAssociations(string stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref System.Data.DataTable dt_detail, ref System.Data.DataSet ds_data, ref string progressmsg, ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        string collection = "StudentSection504PlanProgramAssociations";
        progressmsg = "Looking for " + collection;
        int apiMSTotal = 0;
        int apiRetriesTotal = 0;
        string apiHttpStatusCodesTotal = "";
        string apiError = "";
        int apiStatus;

        List<MnStudentSection504PlanProgramAssociation> d_List = new List<MnStudentSection504PlanProgramAssociation>();

        var API = new StudentSection504PlanProgramAssociationsApi(clientV3);

        var apiI_headers = new Dictionary<string, string>();

        string apiMS;
        string apiRetries;
        string apiHttpStatusCodes;

        int totalToGet = 0;
        int offset = 0;

        if (ds_data.Tables.Contains("Students"))
        {

            do
            {
                DataRow row = dt_detail.NewRow();
                apiMS = "0";
                apiRetries = "0";
                apiHttpStatusCodes = "";

                try
                {

                    // This endpoint takes 12 positional arguments, with stateId 11th and one
                    // trailing null.
                    var apiResponse = API.GetStudentSection504PlanProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, null, null, null, null, null, stateId, null);
                    apiStatus = apiResponse.StatusCode;

                    apiI_headers = (Dictionary<string, string>)apiResponse.Headers;

                    d_List.AddRange(apiResponse.Data);

                    string countHeader;
                    // Header total when present, otherwise the fallback estimate described for the
                    // PSEO lookup.
                    totalToGet = apiI_headers.TryGetValue("Total-Count", out countHeader) ? int.Parse(countHeader) : d_List.Count + apiResponse.Data.Count + 1;

                    apiI_headers.TryGetValue("ElapsedMilliseconds", out apiMS);
                    apiI_headers.TryGetValue("RetriesInvoked", out apiRetries);
                    apiI_headers.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);
                }
                catch (RalvoBex.MN.Sdk.Client.ApiException e)
                {
                    apiStatus = e.ErrorCode;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                catch (Exception e)
                {
                    apiStatus = 0;
                    apiError = "HTTP Status Code: " + apiStatus + " Message: " + e.Message;
                }
                row["ERROR_STU"] = "Fetching " + collection;
                row["ERROR"] = apiError;
                row["ERROR_CODE"] = apiStatus.ToString();
                row["API_RunDuration"] = apiMS;
                row["RetriesInvoked"] = apiRetries;
                row["HttpStatusCodes"] = apiHttpStatusCodes;
                row["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

                apiMSTotal += int.Parse(apiMS);
                apiRetriesTotal += int.Parse(apiRetries);
                apiHttpStatusCodesTotal += apiHttpStatusCodes;
                // Reported under the Section 504 resource type, one detail row per page attempt.
                AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentSection504PlanProgramAssociation, "Get", ref dt_detail);

                offset += apiLimit;
            } while (offset < totalToGet);

            if (d_List.Count > 0)
            {
                DataTable dt_lookup = createRalvoBexLookupDT();

                int count = 0;
                foreach (MnStudentSection504PlanProgramAssociation d_Student in d_List)
                {
                    count += 1;

                    DataRow row = dt_lookup.NewRow();

                    row = dt_lookup.NewRow();

                    row["Count"] = count.ToString();
                    row["Value"] = d_Student.ToJson();
                    dt_lookup.Rows.Add(row);
                }

                // The lookup table takes the collection name, alongside the tables added by the
                // earlier lookups.
                dt_lookup.TableName = collection;
                ds_data.Tables.Add(dt_lookup);
            }

            // Final summary for this collection, using totals from all pages and the whole elapsed
            // time.
            addSummaryLineToDetail(d_List.Count.ToString() + " " + collection + " records found.", ref dt_detail, RalvoBexResourceTypes.StudentSection504PlanProgramAssociation, "001", true, apiMSTotal.ToString(), apiRetriesTotal.ToString(), apiHttpStatusCodesTotal, stopWatch.ElapsedMilliseconds.ToString());

        }
    }

    /*** End Section saq ***/
}
