/*
 * Looks up several kinds of records for one student, identified by stateId, through the RalvoBex
 * MN SDK: grades, homeless and language-instruction program associations, parent associations with
 * their parents, and PSEO concurrent program associations. Every lookup runs only when ds_data
 * already holds a "Students" table. It then requests pages with an offset that grows by apiLimit
 * until the offset reaches the reported total, and writes one report row per request into
 * dt_detail through Reporting. Records that are found become a two-column table in ds_data, named
 * after the resource, and the method ends with a summary row that adds up API durations, retries
 * and status-code text.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Collections.Generic;

using IxteZa;
using BririVio;

using Hangfire;


using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;


using RalvoBex.MN.Sdk;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Collects every grade for the student whose studentUniqueId is stateId and stores them in
    /// ds_data as a table named "Grades". dt_detail gets one row per page request, then one summary
    /// row. progressmsg is set before the first request. When ds_data has no "Students" table,
    /// nothing is requested and no summary row is written.
    /// </summary>
    internal static void LookupOneStudentGrades(String stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref String progressmsg, ref Int32 progress2)
    {
        // Starts before the first request, so each page row's ZENRETIX_RunDuration is the time
        // elapsed since the method began, not the time of that one page.
        Stopwatch sw = Stopwatch.StartNew();
        String Label2 = "Grades";
        List<RalvoBexGrade> l1 = new List<RalvoBexGrade>();
        Int32 sc = 0;


        progressmsg = "Looking for " + Label2;
        // Sums of the per-page ElapsedMilliseconds and RetriesInvoked header values. They appear
        // only in the final summary row.
        Int32 totalRunduration = 0;
        Int32 totalRetryCount = 0;
        string httpereror = "";
        // Holds the HttpStatusCodes header text of each page, joined with no separator, for the
        // summary row.
        string customerrors = "";

        Dictionary<String, String> headers;
        String durationInMs = "";
        String retriesInvoked = "";
        String statusCodes = "";
        // Starts at 0 so that a failing first request leaves the loop condition false once offSet
        // has moved up by a positive apiLimit. That request is then the only one made.
        Int32 totalCount = 0;
        Int32 offSet = 0; //Start at the beginning.


        // Built once from clientV3 and reused for every page request.
        GradesApi api = new GradesApi(clientV3);

        /* get values from the API */

        if (ds_data.Tables.Contains("Students"))
        {
            // A do-while loop, so at least one request is made. Example with apiLimit 100 and
            // Total-Count 250: requests go out at offsets 0, 100 and 200, and offSet 300 ends the
            // loop.
            do
            {
                // start a new record for apireporting
                DataRow dr = dt_detail.NewRow();
                // Reset on every page so that a failed request reports zero duration, zero retries
                // and no codes, and the Int32.Parse calls below get numbers rather than the
                // previous page's values.
                durationInMs = "0";
                retriesInvoked = "0";
                statusCodes = "";


                /* get values from the API */
                try
                {
                    // Asks for one page that starts at offSet, holds at most apiLimit records and
                    // is filtered to this student. requestTotalCount is passed through as the
                    // totalCount argument.
                    var tempresponse = api.GetGradesWithHttpInfo(
                        offset: offSet,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        studentUniqueId: stateId);
                        
                    sc = tempresponse.StatusCode;
                    headers = (Dictionary<String, String>)tempresponse.Headers;
                    // The page is added before totalCount is worked out, so l1.Count already
                    // includes this page.
                    l1.AddRange(tempresponse.Data);
                    
                    // Uses the server's Total-Count header when it is present. Otherwise the
                    // estimate is the records gathered so far plus this page plus one. Example
                    // with apiLimit 100: a first page of 100 gives 100+100+1 = 201, so the request
                    // at offset 100 follows. A second page of 30 gives 130+30+1 = 161, and offSet
                    // 200 ends the loop.
                    totalCount = headers.TryGetValue("Total-Count", out var totalCountHeaderValue)
                        ? int.Parse(totalCountHeaderValue)
                        : l1.Count + tempresponse.Data.Count + 1;

                    // These headers report the request's measured duration, its retry count and
                    // its status codes. They replace the "0" defaults set at the top of the loop.
                    headers.TryGetValue("ElapsedMilliseconds", out durationInMs);
                    headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out statusCodes);

                }
                catch (ApiException e) //HTTP errors
                {
                    // ApiException carries the HTTP status in ErrorCode. totalCount keeps the
                    // value from the previous page, so a failure after a successful page does not
                    // by itself end paging.
                    sc = e.ErrorCode;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + e.Message;
                }
                catch (Exception ex)
                {
                    // Any other failure is reported with code 0 and its message.
                    sc = 0;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + ex.Message;
                }
                // The row is filled after either path, so every request, whether it succeeded or
                // failed, appears in dt_detail with its label, error text and code.
                dr["ERROR_STU"] = "Fetching " + Label2;
                dr["ERROR"] = httpereror;
                dr["ERROR_CODE"] = sc.ToString();
                dr["API_RunDuration"] = durationInMs;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                totalRunduration += Int32.Parse(durationInMs);
                totalRetryCount += Int32.Parse(retriesInvoked);
                customerrors += statusCodes;
                // Reporting puts the row into dt_detail under resource type Grades with operation
                // "Get".
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Grades, "Get", ref dt_detail);
                // Moves forward a full page whatever number of records came back. The next
                // iteration's request and the loop condition both use this value.
                offSet += apiLimit; // Next page.
            }
            while (offSet < totalCount);

            // A data table is created only when something was found. An empty result adds no
            // table, but the summary still reports "0 Grades records found."
            if (l1.Count > 0)
            {
                DataTable dt_data = Reporting.createRalvoBexLookupDT();
                int rowcount = 0;

                // Each record becomes one row. Count is its 1-based position in l1, and Value is
                // its JSON text.
                foreach (var student in l1)
                {
                    rowcount++;
                    DataRow dr = dt_data.NewRow();
                    dr = dt_data.NewRow();
                    dr["Count"] = rowcount.ToString();
                    dr["Value"] = student.ToJson();
                    dt_data.Rows.Add(dr);
                }

                // Consumers find the table by this name. DataTableCollection.Add throws
                // DuplicateNameException when ds_data already holds a "Grades" table, so a second
                // run against the same ds_data that finds records fails here.
                dt_data.TableName = Label2;
                ds_data.Tables.Add(dt_data);
            }
            // One summary row with the record count, the summed API duration and retries, the
            // joined status codes and the total elapsed time.
            Reporting.addSummaryLineToDetail(l1.Count.ToString() + " " + Label2 + " records found.", ref dt_detail, Reporting.RalvoBexResourceTypes.Grades, "001", true, totalRunduration.ToString(), totalRetryCount.ToString(), customerrors, sw.ElapsedMilliseconds.ToString());
        }

    }
        
    /// <summary>
    /// Same paging and storage as the grades lookup, applied to the student's homeless program
    /// associations. It fills a table named "StudentHomelessProgramAssociations" and reports under
    /// the StudentHomelessProgramAssociation resource type.
    /// </summary>
    internal static void LookupOneStudentHomelessProgramAssociations(String stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref String progressmsg, ref Int32 progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        String Label2 = "StudentHomelessProgramAssociations";
        List<RalvoBexStudentHomelessProgramAssociation> l1 = new List<RalvoBexStudentHomelessProgramAssociation>();
        Int32 sc = 0;


        progressmsg = "Looking for " + Label2;
        Int32 totalRunduration = 0;
        Int32 totalRetryCount = 0;
        string httpereror = "";
        string customerrors = "";

        Dictionary<String, String> headers;
        String durationInMs = "";
        String retriesInvoked = "";
        String statusCodes = "";
        Int32 totalCount = 0;
        Int32 offSet = 0; //Start at the beginning.


        StudentHomelessProgramAssociationsApi api = new StudentHomelessProgramAssociationsApi(clientV3);

        /* get values from the API */

        if (ds_data.Tables.Contains("Students"))
        {
            // Runs until offSet, advanced by apiLimit after each request, is no longer below
            // totalCount. A failed first request stops the loop because totalCount is still 0.
            do
            {
                // start a new record for apireporting
                DataRow dr = dt_detail.NewRow();
                durationInMs = "0";
                retriesInvoked = "0";
                statusCodes = "";


                /* get values from the API */
                try
                {
                    var tempresponse = api.GetStudentHomelessProgramAssociationsWithHttpInfo(
                        offset: offSet,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        studentUniqueId: stateId);
                        
                    sc = tempresponse.StatusCode;
                    headers = (Dictionary<String, String>)tempresponse.Headers;
                    l1.AddRange(tempresponse.Data);
                    
                    // Without a Total-Count header, the estimate is records so far plus this page
                    // plus one. A full page keeps the loop going, and a short or empty later page
                    // ends it.
                    totalCount = headers.TryGetValue("Total-Count", out var totalCountHeaderValue)
                        ? int.Parse(totalCountHeaderValue)
                        : l1.Count + tempresponse.Data.Count + 1;

                    headers.TryGetValue("ElapsedMilliseconds", out durationInMs);
                    headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out statusCodes);

                }
                catch (ApiException e) //HTTP errors
                {
                    // Keeps the HTTP status from the exception. The row below records it along
                    // with the message.
                    sc = e.ErrorCode;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + e.Message;
                }
                catch (Exception ex)
                {
                    sc = 0;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + ex.Message;
                }
                dr["ERROR_STU"] = "Fetching " + Label2;
                dr["ERROR"] = httpereror;
                dr["ERROR_CODE"] = sc.ToString();
                dr["API_RunDuration"] = durationInMs;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // Each page adds its header-reported duration and retries to the running totals
                // used in the summary row.
                totalRunduration += Int32.Parse(durationInMs);
                totalRetryCount += Int32.Parse(retriesInvoked);
                customerrors += statusCodes;
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociation, "Get", ref dt_detail);
                offSet += apiLimit; // Next page.
            }
            while (offSet < totalCount);

            // An empty result adds no table, only the summary row with a count of 0.
            if (l1.Count > 0)
            {
                DataTable dt_data = Reporting.createRalvoBexLookupDT();
                int rowcount = 0;

                foreach (var student in l1)
                {
                    rowcount++;
                    DataRow dr = dt_data.NewRow();
                    dr = dt_data.NewRow();
                    dr["Count"] = rowcount.ToString();
                    dr["Value"] = student.ToJson();
                    dt_data.Rows.Add(dr);
                }

                // Fails with DuplicateNameException when ds_data already has a table with this
                // name.
                dt_data.TableName = Label2;
                ds_data.Tables.Add(dt_data);
            }
            Reporting.addSummaryLineToDetail(l1.Count.ToString() + " " + Label2 + " records found.", ref dt_detail, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociation, "001", true, totalRunduration.ToString(), totalRetryCount.ToString(), customerrors, sw.ElapsedMilliseconds.ToString());
        }
    }
        
    /// <summary>
    /// Same paging and storage as the grades lookup, applied to the student's language instruction
    /// program associations. It fills a table named
    /// "StudentLanguageInstructionProgramAssociations".
    /// </summary>
    internal static void LookupOneStudentLanguageInstructionProgramAssociations(String stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref String progressmsg, ref Int32 progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        String Label2 = "StudentLanguageInstructionProgramAssociations";
        List<RalvoBexStudentLanguageInstructionProgramAssociation> l1 = new List<RalvoBexStudentLanguageInstructionProgramAssociation>();
        Int32 sc = 0;


        progressmsg = "Looking for " + Label2;
        Int32 totalRunduration = 0;
        Int32 totalRetryCount = 0;
        string httpereror = "";
        string customerrors = "";

        Dictionary<String, String> headers;
        String durationInMs = "";
        String retriesInvoked = "";
        String statusCodes = "";
        Int32 totalCount = 0;
        Int32 offSet = 0; //Start at the beginning.


        StudentLanguageInstructionProgramAssociationsApi api = new StudentLanguageInstructionProgramAssociationsApi(clientV3);

        /* get values from the API */

        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                // start a new record for apireporting
                DataRow dr = dt_detail.NewRow();
                durationInMs = "0";
                retriesInvoked = "0";
                statusCodes = "";


                /* get values from the API */
                try
                {
                    var tempresponse = api.GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(
                        offset: offSet,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        studentUniqueId: stateId);
                        
                    sc = tempresponse.StatusCode;
                    headers = (Dictionary<String, String>)tempresponse.Headers;
                    l1.AddRange(tempresponse.Data);
                    
                    // The header total wins. Otherwise the estimate is l1.Count plus this page's
                    // count plus one, which asks for another page after a full one.
                    totalCount = headers.TryGetValue("Total-Count", out var totalCountHeaderValue)
                        ? int.Parse(totalCountHeaderValue)
                        : l1.Count + tempresponse.Data.Count + 1;

                    headers.TryGetValue("ElapsedMilliseconds", out durationInMs);
                    headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out statusCodes);

                }
                catch (ApiException e) //HTTP errors
                {
                    // The HTTP status from the SDK exception becomes the row's ERROR_CODE.
                    sc = e.ErrorCode;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + e.Message;
                }
                catch (Exception ex)
                {
                    sc = 0;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + ex.Message;
                }
                dr["ERROR_STU"] = "Fetching " + Label2;
                dr["ERROR"] = httpereror;
                dr["ERROR_CODE"] = sc.ToString();
                dr["API_RunDuration"] = durationInMs;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                totalRunduration += Int32.Parse(durationInMs);
                totalRetryCount += Int32.Parse(retriesInvoked);
                customerrors += statusCodes;
                // Page rows use the StudentLanguageInstructionProgramAssociation resource type,
                // the same one the summary row uses below.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociation, "Get", ref dt_detail);
                offSet += apiLimit; // Next page.
            }
            while (offSet < totalCount);

            if (l1.Count > 0)
            {
                DataTable dt_data = Reporting.createRalvoBexLookupDT();
                int rowcount = 0;

                // Rows are numbered from 1 in the order the pages returned them.
                foreach (var student in l1)
                {
                    rowcount++;
                    DataRow dr = dt_data.NewRow();
                    dr = dt_data.NewRow();
                    dr["Count"] = rowcount.ToString();
                    dr["Value"] = student.ToJson();
                    dt_data.Rows.Add(dr);
                }

                dt_data.TableName = Label2;
                ds_data.Tables.Add(dt_data);
            }
            Reporting.addSummaryLineToDetail(l1.Count.ToString() + " " + Label2 + " records found.", ref dt_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociation, "001", true, totalRunduration.ToString(), totalRetryCount.ToString(), customerrors, sw.ElapsedMilliseconds.ToString());
        }
    }
        
    /// <summary>
    /// Pages through the student's parent associations, then fetches the parent records named by
    /// each association. Associations go into a "StudentParentAssociations" table and parents into
    /// a "Parents" table. dt_detail gets a row for every request of either kind. A parents summary
    /// row is written only when associations were found, and it comes before the associations
    /// summary row.
    /// </summary>
    internal static void LookupOneStudentParentAssociations_and_parents(String stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref String progressmsg, ref Int32 progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        String Label2 = "StudentParentAssociations";
        String Label3 = "Parents";
        List<RalvoBexStudentParentAssociation> l1 = new List<RalvoBexStudentParentAssociation>();

        List<RalvoBexParent> l2 = new List<RalvoBexParent>();

        progressmsg = "Looking for " + Label2 + " and " + Label3;
        // Association and parent requests keep separate duration, retry and status-code totals, so
        // each summary row reports only its own requests. Both kinds of request write their error
        // text to shttpereror.
        Int32 totalSARunduration = 0;
        Int32 totalSARetryCount = 0;
        string shttpereror = "";
        string scustomerrors = "";

        Int32 totalPRunduration = 0;
        Int32 totalPRetryCount = 0;
        string pcustomerrors = "";
        // Left unassigned here. Every path through each try/catch below sets it before it is read.
        Int32 sc;

        // api serves association requests and papi serves parent requests. Both are built from the
        // same clientV3.
        StudentParentAssociationsApi api = new StudentParentAssociationsApi(clientV3);
        ParentsApi papi = new ParentsApi(clientV3);

        Dictionary<String, String> headers;
        String durationInMs = "";
        String retriesInvoked = "";
        String statusCodes = "";
        Int32 totalCount = 0;
        Int32 offSet = 0; //Start at the beginning.

        /* get values from the API */

        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                // start a new record for apireporting
                DataRow dr = dt_detail.NewRow();
                durationInMs = "0";
                retriesInvoked = "0";
                statusCodes = "";


                /* get values from the API */
                try
                {
                    var tempresponse = api.GetStudentParentAssociationsWithHttpInfo(
                        offset: offSet,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        studentUniqueId: stateId);
                        
                    sc = tempresponse.StatusCode;
                    headers = (Dictionary<String, String>)tempresponse.Headers;
                    l1.AddRange(tempresponse.Data);
                    
                    // Without a Total-Count header, the total is just the records gathered so far.
                    // With apiLimit 100 and a first page of 100, totalCount is 100 and offSet 100
                    // ends the loop after one request.
                    totalCount = headers.TryGetValue("Total-Count", out var totalCountHeaderValue)
                        ? int.Parse(totalCountHeaderValue)
                        : l1.Count;

                    headers.TryGetValue("ElapsedMilliseconds", out durationInMs);
                    headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out statusCodes);

                }
                catch (ApiException e) //HTTP errors
                {
                    sc = e.ErrorCode;
                    shttpereror = "HTTP Status Code: " + sc + " Message: " + e.Message;
                }
                catch (Exception ex)
                {
                    sc = 0;
                    shttpereror = "HTTP Status Code: " + sc + " Message: " + ex.Message;
                }
                dr["ERROR_STU"] = "Fetching " + Label2;
                dr["ERROR"] = shttpereror;
                dr["ERROR_CODE"] = sc.ToString();
                dr["API_RunDuration"] = durationInMs;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // These totals cover association requests only. Parent requests add to the P
                // totals further down.
                totalSARunduration += Int32.Parse(durationInMs);
                totalSARetryCount += Int32.Parse(retriesInvoked);
                scustomerrors += statusCodes;

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentParentAssociation, "Get", ref dt_detail);
                offSet += apiLimit; // Next page.
            }
            while (offSet < totalCount);

            // Parents are fetched only from inside this block, so a student with no associations
            // gets no parent requests, no "Parents" table and no parents summary row.
            if (l1.Count > 0)
            {
                DataTable dt_data = Reporting.createRalvoBexLookupDT();
                int rowcount = 0;

                // Each association first gets its data row, then its parents are paged in before
                // the next association is handled.
                foreach (var parents in l1)
                {
                    rowcount++;
                    DataRow dr = dt_data.NewRow();
                    dr["Count"] = rowcount.ToString();
                    dr["Value"] = parents.ToJson();
                    dt_data.Rows.Add(dr);
                    // A new stopwatch for each association, so a parent row's ZENRETIX_RunDuration
                    // measures time since that association's parent fetch began.
                    Stopwatch spsw = Stopwatch.StartNew();
                    // Reuses the offSet and totalCount variables from the association loop, which
                    // has already finished. The reset makes each association's parent paging start
                    // at the first page.
                    offSet = 0;

                    do
                    {
                        // start a new record for apireporting
                        DataRow pdr = dt_detail.NewRow();
                        durationInMs = "0";
                        retriesInvoked = "0";
                        statusCodes = "";


                        /* get values from the API */
                        try
                        {
                            // Filters parents by the ParentUniqueId in the association's
                            // ParentReference.
                            var tempresponse1 = papi.GetParentsWithHttpInfo(
                                offset: offSet,
                                limit: apiLimit,
                                totalCount: requestTotalCount,
                                parentUniqueId: parents.ParentReference.ParentUniqueId);
                                
                            sc = tempresponse1.StatusCode;
                            headers = (Dictionary<String, String>)tempresponse1.Headers;
                            // l2 gathers parents from all associations into a single list. Nothing
                            // is removed when two associations point to the same parent.
                            l2.AddRange(tempresponse1.Data);
                            
                            totalCount = headers.TryGetValue("Total-Count", out var totalCountHeaderValue)
                                ? int.Parse(totalCountHeaderValue)
                                : l2.Count;

                            headers.TryGetValue("ElapsedMilliseconds", out durationInMs);
                            headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                            headers.TryGetValue("HttpStatusCodes", out statusCodes);
                        }
                        catch (ApiException e) //HTTP errors
                        {
                            sc = e.ErrorCode;
                            // Parent errors keep only the exception message, with no "HTTP Status
                            // Code" prefix. The code goes into ERROR_CODE separately.
                            shttpereror = e.Message;
                        }
                        catch (Exception ex)
                        {
                            sc = 0;
                            shttpereror = ex.Message;
                        }
                        pdr["ERROR_STU"] = "Fetching " + Label3;
                        pdr["ERROR"] = shttpereror;
                        pdr["ERROR_CODE"] = sc.ToString();
                        pdr["API_RunDuration"] = durationInMs;
                        pdr["RetriesInvoked"] = retriesInvoked;
                        pdr["HttpStatusCodes"] = statusCodes;
                        pdr["ZENRETIX_RunDuration"] = spsw.ElapsedMilliseconds.ToString();

                        totalPRunduration += Int32.Parse(durationInMs);
                        totalPRetryCount += Int32.Parse(retriesInvoked);
                        pcustomerrors += statusCodes;
                        // Parent request rows are filed under the Parent resource type.
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(pdr, Reporting.RalvoBexResourceTypes.Parent, "Get", ref dt_detail);
                        
                        offSet += apiLimit; // Next page.
                    }
                    while (offSet < totalCount);
                    
                }
                // The associations table is added only after every association's parents have been
                // fetched.
                dt_data.TableName = Label2;
                ds_data.Tables.Add(dt_data);
                // The "Parents" table is added only when at least one parent was returned. Its
                // rows are numbered from 1 across all associations.
                if (l2.Count > 0)
                {

                    DataTable pdt_data = Reporting.createRalvoBexLookupDT();
                    rowcount = 0;

                    foreach (var parent in l2)
                    {
                        rowcount++;
                        DataRow pdr = pdt_data.NewRow();
                        pdr = pdt_data.NewRow();
                        pdr["Count"] = rowcount.ToString();
                        pdr["Value"] = parent.ToJson();
                        pdt_data.Rows.Add(pdr);
                    }
                    pdt_data.TableName = Label3;
                    ds_data.Tables.Add(pdt_data);
                }
                
                // The parent summary's elapsed time is measured from the method's start, so it
                // includes the time spent paging through associations.
                Reporting.addSummaryLineToDetail(l2.Count.ToString() + " " + Label3 + " records found.", ref dt_detail, Reporting.RalvoBexResourceTypes.Parent, "001", true, totalPRunduration.ToString(), totalPRetryCount.ToString(), pcustomerrors, sw.ElapsedMilliseconds.ToString());
            }
            // Always written while the "Students" table exists, even when no associations were
            // found, in which case it reports 0.
            Reporting.addSummaryLineToDetail(l1.Count.ToString() + " " + Label2 + " records found.", ref dt_detail, Reporting.RalvoBexResourceTypes.StudentParentAssociation, "001", true, totalSARunduration.ToString(), totalSARetryCount.ToString(), scustomerrors, sw.ElapsedMilliseconds.ToString());
        }
    }
        
    /// <summary>
    /// Same paging and storage as the grades lookup, applied to the student's PSEO concurrent
    /// program associations. It uses the Mn-prefixed model type, fills a table named
    /// "StudentPSEOConcurrentProgramAssociations" and reports under the matching resource type.
    /// </summary>
    internal static void LookupOneStudentPSEOConcurrentProgramAssociations(String stateId, RalvoBex.MN.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref DataSet ds_data, ref String progressmsg, ref Int32 progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();
        String Label2 = "StudentPSEOConcurrentProgramAssociations";
        List<MnStudentPSEOConcurrentProgramAssociation> l1 = new List<MnStudentPSEOConcurrentProgramAssociation>();
        Int32 sc = 0;


        progressmsg = "Looking for " + Label2;
        Int32 totalRunduration = 0;
        Int32 totalRetryCount = 0;
        string httpereror = "";
        string customerrors = "";

        Dictionary<String, String> headers;
        String durationInMs = "";
        String retriesInvoked = "";
        String statusCodes = "";
        Int32 totalCount = 0;
        Int32 offSet = 0; //Start at the beginning.


        StudentPSEOConcurrentProgramAssociationsApi api = new StudentPSEOConcurrentProgramAssociationsApi(clientV3);

        /* get values from the API */

        if (ds_data.Tables.Contains("Students"))
        {
            do
            {
                // start a new record for apireporting
                DataRow dr = dt_detail.NewRow();
                durationInMs = "0";
                retriesInvoked = "0";
                statusCodes = "";


                /* get values from the API */
                try
                {
                    var tempresponse = api.GetStudentPSEOConcurrentProgramAssociationsWithHttpInfo(
                        offset: offSet,
                        limit: apiLimit,
                        totalCount: requestTotalCount,
                        studentUniqueId: stateId);
                        
                    sc = tempresponse.StatusCode;
                    headers = (Dictionary<String, String>)tempresponse.Headers;
                    l1.AddRange(tempresponse.Data);
                    
                    // The header total is used when present. Otherwise the estimate is gathered
                    // records plus this page plus one, so paging continues after any page that
                    // brings the estimate above the next offset.
                    totalCount = headers.TryGetValue("Total-Count", out var totalCountHeaderValue)
                        ? int.Parse(totalCountHeaderValue)
                        : l1.Count + tempresponse.Data.Count + 1;

                    headers.TryGetValue("ElapsedMilliseconds", out durationInMs);
                    headers.TryGetValue("RetriesInvoked", out retriesInvoked);
                    headers.TryGetValue("HttpStatusCodes", out statusCodes);

                }
                catch (ApiException e) //HTTP errors
                {
                    // An HTTP failure records its status code. Paging then continues or stops
                    // based on the totalCount left from earlier pages.
                    sc = e.ErrorCode;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + e.Message;
                }
                catch (Exception ex)
                {
                    sc = 0;
                    httpereror = "HTTP Status Code: " + sc + " Message: " + ex.Message;
                }
                dr["ERROR_STU"] = "Fetching " + Label2;
                dr["ERROR"] = httpereror;
                dr["ERROR_CODE"] = sc.ToString();
                dr["API_RunDuration"] = durationInMs;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

                // Adds this page's header-reported numbers to the totals for the summary row.
                totalRunduration += Int32.Parse(durationInMs);
                totalRetryCount += Int32.Parse(retriesInvoked);
                customerrors += statusCodes;
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentPSEOConcurrentProgramAssociation, "Get", ref dt_detail);
                offSet += apiLimit; // Next page.
            }
            while (offSet < totalCount);

            // When no records were found, ds_data gets no new table.
            if (l1.Count > 0)
            {
                DataTable dt_data = Reporting.createRalvoBexLookupDT();
                int rowcount = 0;

                foreach (var student in l1)
                {
                    rowcount++;
                    DataRow dr = dt_data.NewRow();
                    dr = dt_data.NewRow();
                    dr["Count"] = rowcount.ToString();
                    dr["Value"] = student.ToJson();
                    dt_data.Rows.Add(dr);
                }

                // ds_data must not already contain a table with this name, or the Add call throws.
                dt_data.TableName = Label2;
                ds_data.Tables.Add(dt_data);
            }
            Reporting.addSummaryLineToDetail(l1.Count.ToString() + " " + Label2 + " records found.", ref dt_detail, Reporting.RalvoBexResourceTypes.StudentPSEOConcurrentProgramAssociation, "001", true, totalRunduration.ToString(), totalRetryCount.ToString(), customerrors, sw.ElapsedMilliseconds.ToString());
        }
    }
        
    
}
