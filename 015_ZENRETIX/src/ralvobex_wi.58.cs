/*
 * Fetches student-related records from a paged REST API and logs each page request as a row in a
 * report DataTable. Each of the five query methods builds an SDK API object from the caller's
 * client configuration and then loops. On each pass it asks for one page at the current offset
 * with apiLimit as the page size, appends the page to a growing list, reads timing and retry
 * figures from the response headers, and adds one detail row to dt_detail for that page. Paging
 * goes on while offset is below totalCount, which comes from a Total-Count header or from the
 * page-size checks when requestTotalCount is off. After the loop each method adds one summary line
 * with the record count, summed API milliseconds and retries, and stopwatch time, then returns the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api.Resources;
using System.Diagnostics;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Resources.SchemaExtensions.GraduationPlans;
using DormeRel.Sdk.Models.Resources.SchemaExtensions.StudentSectionAssociations;
using DormeRel.Sdk.Models.Resources.SchemaExtensions.Grades;
using DormeRel.Sdk.Models.Resources.SchemaExtensions.Sessions;
using DormeRel.Sdk.Models.Resources.SchemaExtensions.CourseOfferings;
using DormeRel.Sdk.Models.Resources.SchemaExtensions.Courses;
using DormeRel.Sdk.Api.OAuth;
using DormeRel.Sdk.Models;
using System.Security.Policy;

/// <summary>
/// Wisconsin RalvoBex API TOOLKIT
/// </summary>
public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Fetches every student program association matching the optional stateId,
    /// educationOrganizationId and programName filters, one page per request, and returns them in
    /// the order the pages arrived. student_name is never sent to the API; it only labels the
    /// detail rows. A failure on any page is recorded in that page's row and stops paging, and
    /// records from earlier pages are still returned.
    /// </summary>
    private static List<RalvoBexStudentProgramAssociation> QueryStudentProgramAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, Nullable<int> educationOrganizationId = null, string programName = null, string student_name = null)
    {
        // Started before the first request, so ZENRETIX_RunDuration on each row and on the summary
        // line is time since the method began, not time per page.
        var stopWatch = Stopwatch.StartNew();

        var api = new StudentProgramAssociationsApi(clientConfigV7);
        // Stays -1 until a response arrives, so a first request that throws is logged with
        // ERROR_CODE -1; if a later request throws, the previous page's code is kept.
        int statusCode = -1;
        // Index of the next record to request, kept equal to the number of records collected so
        // far.
        int offset = 0;
        string totalCountHeader = "";
        // Target for the loop, which runs while offset is below it; starting at 0 does not block
        // the first request because the do-while tests only after one pass.
        int totalCount = 0;
        Dictionary<string, string> headersDict = new Dictionary<string, string>();
        List<RalvoBexStudentProgramAssociation> response = new List<RalvoBexStudentProgramAssociation>();
        // These hold the header values of the latest page only, and are what each detail row
        // shows; the two int totals below sum them across pages for the summary line.
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int totalApi_ms = 0;
        int totalApi_retriesInvoked = 0;

        do
        {

            // One detail row per page request, filled in whether the request succeeds or fails.
            var detailRow = dt_detail.NewRow();
            // Reset on every pass so that a failed request reports zero rows to the reporting
            // helper.
            int rowsReceived = 0;
            try
            {
                // Only offset, page size, requestTotalCount and the three filters are sent; every
                // other filter slot is null.
                var thisResponse = api.GetStudentProgramAssociationsWithHttpInfo(
                        offset,
                        apiLimit,
                        null,
                        null,
                        null,
                        null,
                        requestTotalCount,
                        null,
                        educationOrganizationId,
                        null,
                        programName,
                        null,
                        stateId,
                        null,
                        null,
                        null,
                        null,
                        null
                );
                statusCode = thisResponse.StatusCode;

                headersDict = (Dictionary<string, string>)thisResponse.Headers;

                rowsReceived = thisResponse.Data.Count;

                // With a Total-Count header the server's figure becomes the target. Without one,
                // the target is the records gathered so far including this page, and the page-size
                // checks below decide whether to continue.
                if (headersDict.TryGetValue("Total-Count", out totalCountHeader))
                {
                    totalCount = Int32.Parse(totalCountHeader);
                }
                else
                {
                    totalCount = response.Count + rowsReceived;
                }

                headersDict?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headersDict?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headersDict?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // A missing header leaves the variable null, because TryGetValue sets the out
                // value to default, and Int32.Parse then throws, as it does for a non-numeric
                // value. The catch logs the message and paging stops before this page's records
                // are added.
                totalApi_ms += Int32.Parse(elapsedMilliseconds);
                totalApi_retriesInvoked += Int32.Parse(retriesInvoked);

                response.AddRange(thisResponse.Data);

                // Detect how to adjust the offset for next request.
                offset = response.Count;


                // Example with apiLimit 500, requestTotalCount off and 1200 matches: page one
                // gives offset 500 and totalCount 501, so the loop continues. Page two gives
                // offset 1000 and totalCount 1001. Page three returns 200 rows, lands in this
                // branch and sets both to 1200, so the loop ends after three requests.
                if (rowsReceived > 0 && rowsReceived < apiLimit)
                {
                    // if the recordCount is less that the requested page size, we are done
                    offset = totalCount = response.Count;
                }
                else if (!requestTotalCount && rowsReceived > 0 && rowsReceived == apiLimit)
                {
                    // there might be more.  
                    totalCount = offset + 1;
                }
                else if (rowsReceived == 0)
                {
                    // With requestTotalCount on, any empty page is treated as an error, even an
                    // empty first page from a query with no matches. The throw goes to the catch,
                    // which logs the message in the row and stops paging.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // and if 0, we are done
                        offset = totalCount = response.Count;
                    }
                }
            }
            catch (Exception excep)
            {
                // The exception is not rethrown. Making offset equal totalCount fails the while
                // test, so the method still logs this row, writes the summary and returns what it
                // already collected.
                detailRow["ERROR"] = excep.Message;
                offset = totalCount;
            }
            finally
            {
                // Runs on both paths, so every row carries the latest known status code.
                detailRow["ERROR_CODE"] = statusCode.ToString();
            }

            // Labels the row with the method name and each supplied filter, skipping null or empty
            // ones; stateId S1 and educationOrganizationId 42 give
            // "QueryStudentProgramAssociations: for stateId: S1 for educationOrganizationId: 42".
            detailRow["ERROR_STU"] = "QueryStudentProgramAssociations:"
                + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            // These are not reset between passes, so after a failed call they show the previous
            // page's values, or null if a header lookup just failed.
            detailRow["API_RunDuration"] = elapsedMilliseconds;
            detailRow["RetriesInvoked"] = retriesInvoked;
            detailRow["HttpStatusCodes"] = httpStatusCodes;
            // Cumulative, so the third page's row includes the time spent on the first two pages.
            detailRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // Hands the finished row to the reporting helper for dt_detail, tagged with the
            // resource type, the verb "Get", this method's name and the rows received on this
            // page.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentProgramAssociations, "Get", ref dt_detail, "QueryStudentProgramAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 46708, rowsReceived);
        } while (offset < totalCount);

        // Written once after paging ends, with the final record count, the summed API milliseconds
        // and retries, and the whole-method stopwatch time.
        IxteZa.Reporting.addSummaryLineToDetail("Total StudentProgramAssociations Found :" + response.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentProgramAssociations, "004", false, totalApi_ms.ToString(), totalApi_retriesInvoked.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        // Empty if the first request failed or nothing matched.
        return response;
    }

    /// <summary>
    /// Same paging, logging and stop rules as QueryStudentProgramAssociations, against the
    /// StudentSection504ProgramAssociations resource. Only stateId, educationOrganizationId and
    /// programName reach the API, and student_name only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentSection504ProgramAssociation> QueryStudentSection504ProgramAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, Nullable<int> educationOrganizationId = null, string programName = null, string student_name = null)
    {
        var stopWatch = Stopwatch.StartNew();

        // A new API object is built from the caller's configuration on every call of this method.
        var api = new StudentSection504ProgramAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;
        Dictionary<string, string> headersDict = new Dictionary<string, string>();
        List<RalvoBexStudentSection504ProgramAssociation> response = new List<RalvoBexStudentSection504ProgramAssociation>();
        // Per-page header text shown in each row; the int totals below feed only the summary line.
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int totalApi_ms = 0;
        int totalApi_retriesInvoked = 0;

        do
        {

            var detailRow = dt_detail.NewRow();
            int rowsReceived = 0;
            try
            {
                // Arguments are positional: offset, page size, then requestTotalCount,
                // educationOrganizationId, programName and stateId in their slots with nulls
                // around them. Moving a value by one slot would send it to a different filter.
                var thisResponse = api.GetStudentSection504ProgramAssociationsWithHttpInfo(
                        offset,
                        apiLimit,
                        null,
                        null,
                        null,
                        null,
                        requestTotalCount,
                        null,
                        educationOrganizationId,
                        null,
                        programName,
                        null,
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
                        null
                );
                statusCode = thisResponse.StatusCode;

                headersDict = (Dictionary<string, string>)thisResponse.Headers;

                rowsReceived = thisResponse.Data.Count;

                // Read on every page, even when requestTotalCount is off, so a header the server
                // sends anyway still sets the target.
                if (headersDict.TryGetValue("Total-Count", out totalCountHeader))
                {
                    totalCount = Int32.Parse(totalCountHeader);
                }
                else
                {
                    totalCount = response.Count + rowsReceived;
                }

                headersDict?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headersDict?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headersDict?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // Summed across pages for the summary line; a non-numeric value throws here and
                // ends paging through the catch.
                totalApi_ms += Int32.Parse(elapsedMilliseconds);
                totalApi_retriesInvoked += Int32.Parse(retriesInvoked);

                // Records are appended only after the header parses succeed, so a page whose
                // headers fail to parse contributes nothing.
                response.AddRange(thisResponse.Data);

                // Detect how to adjust the offset for next request.
                offset = response.Count;


                // Example with requestTotalCount on and a Total-Count of 1200 at apiLimit 500:
                // pages one and two leave offset at 500 and then 1000, below 1200, so paging goes
                // on. Page three returns 200 rows and this branch ends the loop.
                if (rowsReceived > 0 && rowsReceived < apiLimit)
                {
                    // if the recordCount is less that the requested page size, we are done
                    offset = totalCount = response.Count;
                }
                else if (!requestTotalCount && rowsReceived > 0 && rowsReceived == apiLimit)
                {
                    // there might be more.  
                    totalCount = offset + 1;
                }
                else if (rowsReceived == 0)
                {
                    // With the count requested, an empty page throws into the catch instead of
                    // ending quietly.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // and if 0, we are done
                        offset = totalCount = response.Count;
                    }
                }
            }
            catch (Exception excep)
            {
                // Ends the loop on any failure, keeping earlier pages.
                detailRow["ERROR"] = excep.Message;
                offset = totalCount;
            }
            finally
            {
                detailRow["ERROR_CODE"] = statusCode.ToString();
            }

            // student_name, stateId, programName and educationOrganizationId are appended in that
            // order, each only when supplied.
            detailRow["ERROR_STU"] = "QueryStudentSection504ProgramAssociations:"
                + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            detailRow["API_RunDuration"] = elapsedMilliseconds;
            detailRow["RetriesInvoked"] = retriesInvoked;
            detailRow["HttpStatusCodes"] = httpStatusCodes;
            detailRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // The row count passed here is zero for a failed request, since rowsReceived is reset
            // at the top of each pass.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSection504ProgramAssociations, "Get", ref dt_detail, "QueryStudentSection504ProgramAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 46809, rowsReceived);
        } while (offset < totalCount);

        // Same summary format as the program association query, under this method's own resource
        // type.
        IxteZa.Reporting.addSummaryLineToDetail("Total StudentSection504ProgramAssociations Found :" + response.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentSection504ProgramAssociations, "004", false, totalApi_ms.ToString(), totalApi_retriesInvoked.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return response;
    }

    /// <summary>
    /// Pages through students matching any mix of the identity, descriptor and name filters. Unlike
    /// the association queries, every filter parameter, id included, is sent to the server.
    /// </summary>
    private static List<RalvoBexStudent> QueryStudents(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, 
        string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null,
        string firstName = null, string generationCodeSuffix = null, string lastSurname = null, string maidenName = null, string middleName = null,
        Nullable<bool> multipleBirthStatus = null, string personalTitlePrefix = null, string id = null)
    {
        var stopWatch = Stopwatch.StartNew();

        // A new Students API object is built from the caller's configuration on every call.
        var api = new StudentsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;
        Dictionary<string, string> headersDict = new Dictionary<string, string>();
        List<RalvoBexStudent> response = new List<RalvoBexStudent>();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int totalApi_ms = 0;
        int totalApi_retriesInvoked = 0;

        do
        {

            var detailRow = dt_detail.NewRow();
            int rowsReceived = 0;
            try
            {
                // id goes between generationCodeSuffix and lastSurname to match the SDK's slot
                // order, not the order of this method's parameters; the remaining slots stay null.
                var thisResponse = api.GetStudentsWithHttpInfo(
                        offset,
                        apiLimit,
                        null,
                        null,
                        null,
                        null,
                        requestTotalCount,
                        studentUniqueId,
                        personId,
                        sourceSystemDescriptor,
                        citizenshipStatusDescriptor,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        firstName,
                        generationCodeSuffix,
                        id,
                        lastSurname,
                        maidenName,
                        middleName,
                        multipleBirthStatus,
                        personalTitlePrefix,
                        null,
                        null,
                        null
                );
                statusCode = thisResponse.StatusCode;

                headersDict = (Dictionary<string, string>)thisResponse.Headers;

                rowsReceived = thisResponse.Data.Count;

                // Same target rule as the other queries: the server's Total-Count when present,
                // otherwise the records gathered so far including this page.
                if (headersDict.TryGetValue("Total-Count", out totalCountHeader))
                {
                    totalCount = Int32.Parse(totalCountHeader);
                }
                else
                {
                    totalCount = response.Count + rowsReceived;
                }

                headersDict?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headersDict?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headersDict?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // Summing happens before the records are appended, so a parse failure drops this
                // page's records and ends paging.
                totalApi_ms += Int32.Parse(elapsedMilliseconds);
                totalApi_retriesInvoked += Int32.Parse(retriesInvoked);

                response.AddRange(thisResponse.Data);

                // Detect how to adjust the offset for next request.
                offset = response.Count;


                // A short page ends the loop; for example 730 students at apiLimit 500 take two
                // requests, the second returning 230.
                if (rowsReceived > 0 && rowsReceived < apiLimit)
                {
                    // if the recordCount is less that the requested page size, we are done
                    offset = totalCount = response.Count;
                }
                else if (!requestTotalCount && rowsReceived > 0 && rowsReceived == apiLimit)
                {
                    // there might be more.  
                    totalCount = offset + 1;
                }
                else if (rowsReceived == 0)
                {
                    // An empty page with the count requested throws into the catch, so a query
                    // with no matches is logged with this error message.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // and if 0, we are done
                        offset = totalCount = response.Count;
                    }
                }
            }
            catch (Exception excep)
            {
                // Swallowed: the message lands in the row and the loop ends, returning the
                // students collected so far.
                detailRow["ERROR"] = excep.Message;
                offset = totalCount;
            }
            finally
            {
                detailRow["ERROR_CODE"] = statusCode.ToString();
            }

            // Each filter is appended only when supplied. For multipleBirthStatus, a null
            // Nullable<bool> gives an empty string and is skipped, while false prints as False.
            detailRow["ERROR_STU"] = "QueryStudents:"
                + (string.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                + (string.IsNullOrEmpty(personId) ? "" : " for personId: " + personId)
                + (string.IsNullOrEmpty(sourceSystemDescriptor) ? "" : " for sourceSystemDescriptor: " + sourceSystemDescriptor)
                + (string.IsNullOrEmpty(citizenshipStatusDescriptor) ? "" : " for citizenshipStatusDescriptor: " + citizenshipStatusDescriptor)
                + (string.IsNullOrEmpty(firstName) ? "" : " for firstName: " + firstName)
                + (string.IsNullOrEmpty(generationCodeSuffix) ? "" : " for generationCodeSuffix: " + generationCodeSuffix)
                + (string.IsNullOrEmpty(lastSurname) ? "" : " for lastSurname: " + lastSurname)
                + (string.IsNullOrEmpty(maidenName) ? "" : " for maidenName: " + maidenName)
                + (string.IsNullOrEmpty(middleName) ? "" : " for middleName: " + middleName)
                + (string.IsNullOrEmpty(multipleBirthStatus.ToString()) ? "" : " for multipleBirthStatus: " + multipleBirthStatus.ToString())
                + (string.IsNullOrEmpty(personalTitlePrefix) ? "" : " for personalTitlePrefix: " + personalTitlePrefix)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id);
            detailRow["API_RunDuration"] = elapsedMilliseconds;
            detailRow["RetriesInvoked"] = retriesInvoked;
            detailRow["HttpStatusCodes"] = httpStatusCodes;
            detailRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // One row per page request, tagged with the Students resource type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.Students, "Get", ref dt_detail, "QueryStudents", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 46936, rowsReceived);
        } while (offset < totalCount);

        // The boolean argument is true here and false in the other four methods.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Students results count:" + response.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.Students, "004", true, totalApi_ms.ToString(), totalApi_retriesInvoked.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return response;
    }
    /// <summary>
    /// Pages through student school associations filtered by stateId, schoolId,
    /// educationOrganizationId, id and entryDate; student_name only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentSchoolAssociation> QueryStudentSchoolAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId = null, string student_name = null, Nullable<int> schoolId = null, Nullable<int> educationOrganizationId = null, 
        string id = null, Nullable<DateTime> entryDate = null)
    {
        var stopWatch = Stopwatch.StartNew();

        // Uses the StudentSchoolAssociations API type imported for the current SDK namespace, in
        // contrast to the v6 query below.
        var api = new StudentSchoolAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;
        Dictionary<string, string> headersDict = new Dictionary<string, string>();
        List<RalvoBexStudentSchoolAssociation> response = new List<RalvoBexStudentSchoolAssociation>();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int totalApi_ms = 0;
        int totalApi_retriesInvoked = 0;

        do
        {

            var detailRow = dt_detail.NewRow();
            int rowsReceived = 0;
            try
            {
                // schoolId and educationOrganizationId are converted from int? to long? for this
                // SDK call; a null stays null and a value widens unchanged.
                var thisResponse = api.GetStudentSchoolAssociationsWithHttpInfo(
                        offset,
                        apiLimit,
                        null,
                        null,
                        null,
                        null,
                        requestTotalCount,
                        entryDate,
                        (Nullable<long>)schoolId,
                        stateId,
                        null,
                        null,
                        (Nullable<long>)educationOrganizationId,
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
                        id,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null
                );
                statusCode = thisResponse.StatusCode;

                headersDict = (Dictionary<string, string>)thisResponse.Headers;

                rowsReceived = thisResponse.Data.Count;

                // A Total-Count header, when sent, fixes the target; otherwise the page-size
                // checks alone decide when to stop.
                if (headersDict.TryGetValue("Total-Count", out totalCountHeader))
                {
                    totalCount = Int32.Parse(totalCountHeader);
                }
                else
                {
                    totalCount = response.Count + rowsReceived;
                }

                headersDict?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headersDict?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headersDict?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // These parses can throw, which sends control to the catch before the page is
                // appended.
                totalApi_ms += Int32.Parse(elapsedMilliseconds);
                totalApi_retriesInvoked += Int32.Parse(retriesInvoked);

                response.AddRange(thisResponse.Data);

                // Detect how to adjust the offset for next request.
                offset = response.Count;


                // Example at apiLimit 500 with 500 matches and requestTotalCount off: the first
                // page is full, so the target becomes 501. The second request returns 0 rows and
                // the empty-page branch ends the loop.
                if (rowsReceived > 0 && rowsReceived < apiLimit)
                {
                    // if the recordCount is less that the requested page size, we are done
                    offset = totalCount = response.Count;
                }
                else if (!requestTotalCount && rowsReceived > 0 && rowsReceived == apiLimit)
                {
                    // there might be more.  
                    totalCount = offset + 1;
                }
                else if (rowsReceived == 0)
                {
                    // With the count requested, an empty page is treated as an error and ends
                    // paging through the catch.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // and if 0, we are done
                        offset = totalCount = response.Count;
                    }
                }
            }
            catch (Exception excep)
            {
                // Ends the loop without rethrowing; earlier pages are kept.
                detailRow["ERROR"] = excep.Message;
                offset = totalCount;
            }
            finally
            {
                detailRow["ERROR_CODE"] = statusCode.ToString();
            }

            // entryDate is printed with DateTime.ToString, so its format follows the current
            // culture.
            detailRow["ERROR_STU"] = "QueryStudentSchoolAssociations:"
                + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
                + (!entryDate.HasValue ? "" : " for entryDate: " + entryDate.ToString())
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            detailRow["API_RunDuration"] = elapsedMilliseconds;
            detailRow["RetriesInvoked"] = retriesInvoked;
            detailRow["HttpStatusCodes"] = httpStatusCodes;
            detailRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // Adds this page's row with the StudentSchoolAssociations resource type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociations, "Get", ref dt_detail, "QueryStudentSchoolAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 47041, rowsReceived);
        } while (offset < totalCount);

        // Summary line for all pages, with the same counters as the other queries.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student School Associations results count:" + response.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociations, "004", false, totalApi_ms.ToString(), totalApi_retriesInvoked.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return response;
    }
    /// <summary>
    /// Same query as QueryStudentSchoolAssociations but through the v6 SDK's API and model types,
    /// built from the same configuration object. It has no entryDate filter and returns v6 records.
    /// </summary>
    private static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation> QueryStudentSchoolAssociations_v6(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId = null, string student_name = null, Nullable<int> schoolId = null, Nullable<int> educationOrganizationId = null,
        string id = null)
    {
        var stopWatch = Stopwatch.StartNew();

        // The v6 API is built from the same Configuration type used for the other queries.
        var api = new DormeRel.Sdk.v6.Api.Resources.StudentSchoolAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;
        Dictionary<string, string> headersDict = new Dictionary<string, string>();
        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation> response = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSchoolAssociation>();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";
        int totalApi_ms = 0;
        int totalApi_retriesInvoked = 0;

        do
        {

            var detailRow = dt_detail.NewRow();
            int rowsReceived = 0;
            try
            {
                // In this SDK version requestTotalCount sits in the fifth slot, and schoolId and
                // educationOrganizationId go in as int? without conversion.
                var thisResponse = api.GetStudentSchoolAssociationsWithHttpInfo(
                        offset,
                        apiLimit,
                        null,
                        null,
                        requestTotalCount,
                        null,
                        schoolId,
                        stateId,
                        null,
                        null,
                        educationOrganizationId,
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
                        id,
                        null,
                        null,
                        null,
                        null,
                        null
                );
                statusCode = thisResponse.StatusCode;

                headersDict = (Dictionary<string, string>)thisResponse.Headers;

                rowsReceived = thisResponse.Data.Count;

                // Target rule matches the other queries: the header value if present, otherwise
                // the count including this page.
                if (headersDict.TryGetValue("Total-Count", out totalCountHeader))
                {
                    totalCount = Int32.Parse(totalCountHeader);
                }
                else
                {
                    totalCount = response.Count + rowsReceived;
                }

                headersDict?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headersDict?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headersDict?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // A missing or non-numeric header value throws here and ends paging before the
                // page is appended.
                totalApi_ms += Int32.Parse(elapsedMilliseconds);
                totalApi_retriesInvoked += Int32.Parse(retriesInvoked);

                response.AddRange(thisResponse.Data);

                // Detect how to adjust the offset for next request.
                offset = response.Count;


                // A page shorter than apiLimit means no more records, so the loop stops.
                if (rowsReceived > 0 && rowsReceived < apiLimit)
                {
                    // if the recordCount is less that the requested page size, we are done
                    offset = totalCount = response.Count;
                }
                else if (!requestTotalCount && rowsReceived > 0 && rowsReceived == apiLimit)
                {
                    // there might be more.  
                    totalCount = offset + 1;
                }
                else if (rowsReceived == 0)
                {
                    // An empty page with the count requested throws into the catch, which stops
                    // paging.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        // and if 0, we are done
                        offset = totalCount = response.Count;
                    }
                }
            }
            catch (Exception excep)
            {
                // Logs the failure in the row and ends the loop, keeping earlier pages.
                detailRow["ERROR"] = excep.Message;
                offset = totalCount;
            }
            finally
            {
                detailRow["ERROR_CODE"] = statusCode.ToString();
            }

            // The row label names the v6 method, so its rows can be told apart from the other
            // school association query in the report.
            detailRow["ERROR_STU"] = "QueryStudentSchoolAssociations_v6:"
                + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
                + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            detailRow["API_RunDuration"] = elapsedMilliseconds;
            detailRow["RetriesInvoked"] = retriesInvoked;
            detailRow["HttpStatusCodes"] = httpStatusCodes;
            detailRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // Logged under the same StudentSchoolAssociations resource type as the non-v6 query.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(detailRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociations, "Get", ref dt_detail, "QueryStudentSchoolAssociations_v6", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 47145, rowsReceived);
        } while (offset < totalCount);

        // The summary text matches the other school association query; only the detail rows carry
        // the v6 method name.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student School Associations results count:" + response.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociations, "004", false, totalApi_ms.ToString(), totalApi_retriesInvoked.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        // Returns v6 model objects, not the types returned by QueryStudentSchoolAssociations.
        return response;
    }
}
