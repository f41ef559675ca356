/*
 * Pages through five resource collections with one shared loop and returns every record that
 * matches the optional filters. Each pass requests a page at offset with limit apiLimit and
 * appends it, then decides from the page size, the Total-Count header and requestTotalCount
 * whether to ask again. apiLimit and requestTotalCount are class-level values read by all five
 * methods, so changing either one alters every query. Each page, failed or not, fills one new row
 * of dt_detail with the filters, the status code and the timing headers, and hands it to
 * IxteZa.Reporting. After the loop one summary line with totals is added and the gathered list is
 * returned. Errors from a page's request or parsing are caught, written to that page's row, and
 * end paging.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using IxteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Returns the staff-school associations matching the optional filters, which are passed
    /// straight to the API, with schoolId widened from int? to long? and null sent as null.
    /// dt_detail is taken by ref and receives one detail row per page plus a final summary line. On
    /// error the list holds only the pages read before the failure, and no exception from the
    /// request or parsing reaches the caller.
    /// </summary>
    private static List<RalvoBexStaffSchoolAssociation> QueryStaffSchoolAssociations(Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null,
                                                                                string staffUniqueId = null,
                                                                                string calendarCode = null,
                                                                                string id = null)
    {
        // Restarted after each page is logged, so each detail row's ZENRETIX_RunDuration covers one
        // page, and the summary's value covers only the time since the last page row.
        Stopwatch runTime = Stopwatch.StartNew();
        var api = new StaffSchoolAssociationsApi(clientConfigV7);

        // Kept across pages and never reset. If a page's request throws, ERROR_CODE shows -1 on
        // the first page, or the previous page's status after that.
        var responseStatusCode = -1;
        // Offset of the next page. After each successful page it becomes the number of records
        // gathered so far, so requests walk 0, apiLimit, 2*apiLimit and so on.
        var offset = 0;
        // These header strings also persist across pages. If a request throws before the headers
        // are read, the row repeats the previous page's values, or empty strings on the first
        // page.
        string ELAPSED_MS_str = "";
        // Loop bound: paging repeats while offset < totalCount. The code below sets it from the
        // Total-Count header, to the gathered count to stop, or to offset + 1 to force one more
        // page.
        int totalCount = 0;
        long ELAPSED_MS_int;
        // Sums of the per-page header values across successful pages, reported on the summary
        // line.
        long ELAPSED_MS_total = 0;
        long RETRIIES_COUNT_int;
        long RETRIIES_COUNT_total = 0;
        string RETRIIES_COUNT_str = "";
        string HTTP_STATUS_CODES_str = "";

        var allResults = new List<RalvoBexStaffSchoolAssociation>();

        // A do-while, so the first page is always requested even though totalCount starts at 0.
        do
        {
            // NewRow builds a row with dt_detail's columns without adding it to the table. One row
            // is filled for every page, including a page that fails.
            DataRow row_counted_dt = dt_detail.NewRow();
            // Reset to 0 on each page, so a request that throws reports zero records for that
            // page.
            var batchCount = 0;
            try
            {
                // offset and apiLimit select the page, requestTotalCount controls whether the
                // server is asked for a total, and minChangeVersion is always passed as null.
                var results = api.GetStaffSchoolAssociationsWithHttpInfo(offset: offset, 
                                                                         limit: apiLimit, 
                                                                         minChangeVersion: null, 
                                                                         calendarCode: calendarCode, 
                                                                         totalCount: requestTotalCount, 
                                                                         schoolId: schoolId == null ? (long?)null : Convert.ToInt64(schoolId), 
                                                                         staffUniqueId: staffUniqueId, 
                                                                         id: id);
                // The status is captured before any header parsing that could throw, so a later
                // failure in this page still logs the real response code.
                responseStatusCode = results.StatusCode;
                // The headers are cast to a string dictionary so the count and timing headers can
                // be looked up by name.
                var responseHead = (Dictionary<string, string>)results.Headers;
                // Read before the append, so when Total-Count is absent the fallback total
                // allResults.Count + batchCount equals the count after this page is added. For
                // example, 200 earlier plus 100 now gives 300, which would stop the loop unless a
                // branch below raises it.
                batchCount = results.Data.Count;

                //totalcount
                totalCount = responseHead.TryGetValue("Total-Count", out string TotalCount_str) ? int.Parse(TotalCount_str) : allResults.Count + batchCount;

                //Response header contain some performance information. ex: ElapsedMilliseconds and RetriesInvoked
                responseHead?.TryGetValue("ElapsedMilliseconds", out ELAPSED_MS_str);
                responseHead?.TryGetValue("RetriesInvoked", out RETRIIES_COUNT_str);
                responseHead?.TryGetValue("HttpStatusCodes", out HTTP_STATUS_CODES_str);

                // A missing ElapsedMilliseconds or RetriesInvoked header leaves the string null,
                // and Int32.Parse then throws, as it does for non-numeric text. The catch ends
                // paging before this page's records are appended. HttpStatusCodes is only stored,
                // never parsed.
                ELAPSED_MS_int = Int32.Parse(ELAPSED_MS_str);
                RETRIIES_COUNT_int = Int32.Parse(RETRIIES_COUNT_str);
                ELAPSED_MS_total += ELAPSED_MS_int;
                RETRIIES_COUNT_total += RETRIIES_COUNT_int;


                // Appending happens only after every header parse has succeeded, so a page is
                // either kept whole or not kept at all.
                allResults.AddRange(results.Data);

                //offset for next new objects set for query next load
                offset = allResults.Count;


                // Only the page size steers the loop here. A short page (1 to apiLimit-1 records)
                // ends it by setting offset and totalCount to the gathered count, e.g. apiLimit
                // 100 with pages of 100, 100 and 37 stops at 237. A full page with
                // requestTotalCount off sets totalCount to offset + 1, e.g. 200 gathered gives
                // 201, forcing another request. A full page with requestTotalCount on matches no
                // branch, so the header decides: Total-Count 250 continues after 100 and 200,
                // while Total-Count 200 stops after the second page with no extra call.
                if (batchCount > 0 && batchCount < apiLimit)
                {
                    //no need to use totalcount to exceed return.
                    offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                }
                else if (!requestTotalCount && batchCount > 0 && batchCount == apiLimit)
                {
                    //If totalcount is off, we need to check and see if we got less than apiLimit (indication we are done with the query) otherwise we are ignoring other data returned
                    totalCount = offset + 1;
                }
                else if (batchCount == 0)
                {
                    // An empty page is handled by mode. With requestTotalCount on it throws, and
                    // this also happens when the very first page is empty with Total-Count 0, so
                    // an empty result is logged with this error text. With it off, either the
                    // first page was empty or the previous full page was the last, and the loop
                    // stops at the gathered count, e.g. pages 100, 100, 0 stop at 200.
                    if (requestTotalCount)
                    {
                        // Caught just below, where the message is recorded and paging ends.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the request, a header parse or the throw above, is
                // recorded on this page's row instead of being rethrown.
                row_counted_dt["ERROR"] = ex.Message;
                // Setting offset equal to totalCount makes the while test false, so the first
                // failure ends paging and the records gathered before it are returned.
                offset = totalCount;
            }
            finally
            {
                // Runs on success and failure alike, so every row carries a status code.
                row_counted_dt["ERROR_CODE"] = responseStatusCode.ToString();
            }
            // Labels the query with its non-empty filters, e.g. "QueryStaffSchoolAssociations: for
            // staffUniqueId: 123 for schoolId: 45". The label is rebuilt on every page although
            // the filters never change.
            row_counted_dt["ERROR_STU"] = "QueryStaffSchoolAssociations:"
                                            + (string.IsNullOrEmpty(staffUniqueId) ? "" : $" for staffUniqueId: {staffUniqueId}")
                                            + (string.IsNullOrEmpty(calendarCode) ? "" : $" for calendarCode: {calendarCode}")
                                            + (string.IsNullOrEmpty(id) ? "" : $" for id: {id}")
                                            + (schoolId == null ? "" : $" for schoolId: {schoolId.ToString()}");
            // The raw header strings are logged as received for this page. Only the totals are
            // kept as numbers.
            row_counted_dt["API_RunDuration"] = ELAPSED_MS_str;
            row_counted_dt["RetriesInvoked"] = RETRIIES_COUNT_str;
            row_counted_dt["HttpStatusCodes"] = HTTP_STATUS_CODES_str;
            row_counted_dt["ZENRETIX_RunDuration"] = runTime.ElapsedMilliseconds.ToString();
            runTime.Restart();
            // Passes the row, the resource type, the "Get" operation name, the method name and
            // batchCount. batchCount is the number of records the response held, or 0 if the
            // request itself failed.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_counted_dt, IxteZa.Reporting.RalvoBexResourceTypes.STAFF_SCHOOL_ASSOCIATION, "Get", ref dt_detail, "QueryStaffSchoolAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38818, batchCount);
        } while (offset < totalCount);

        // Written once after the loop. The message carries the final list size, and the elapsed
        // and retry totals cover only the pages whose headers parsed.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff School Associations results count:" + allResults.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STAFF_SCHOOL_ASSOCIATION, "004", false, ELAPSED_MS_total.ToString(), RETRIIES_COUNT_total.ToString(), "", runTime.ElapsedMilliseconds.ToString());
        return allResults;
    }

    /// <summary>
    /// Same paging and logging as QueryStaffSchoolAssociations, for staff-section associations. The
    /// six filters go straight to GetStaffSectionAssociationsWithHttpInfo, with schoolId widened to
    /// long?.
    /// </summary>
    private static List<RalvoBexStaffSectionAssociation> QueryStaffSectionAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null,
                                                                                                                                         int? schoolId = null,
                                                                                                                                         string sectionIdentifier = null,
                                                                                                                                         string sessionName = null,
                                                                                                                                         string staffUniqueId = null,
                                                                                                                                         string id = null)
    {
        Stopwatch runTime = Stopwatch.StartNew();
        var api = new StaffSectionAssociationsApi(clientConfigV7);

        // Starts at -1, so a failure before the first response is logged with ERROR_CODE -1.
        var responseStatusCode = -1;
        var offset = 0;
        string ELAPSED_MS_str = "";
        int totalCount = 0;
        long ELAPSED_MS_int;
        long ELAPSED_MS_total = 0;
        long RETRIIES_COUNT_int;
        long RETRIIES_COUNT_total = 0;
        string RETRIIES_COUNT_str = "";
        string HTTP_STATUS_CODES_str = "";

        var allResults = new List<RalvoBexStaffSectionAssociation>();

        // Each pass handles one page. The while bound is tested against the offset and totalCount
        // set inside the try or the catch.
        do
        {
            DataRow row_counted_dt = dt_detail.NewRow();
            var batchCount = 0;
            try
            {
                // Filters that are not given stay null and are passed as null. schoolId is
                // converted from int? to long? only when it has a value.
                var results = api.GetStaffSectionAssociationsWithHttpInfo(offset: offset, 
                                                                          limit: apiLimit, 
                                                                          minChangeVersion: null,
                                                                          totalCount: requestTotalCount,
                                                                          schoolId: schoolId == null ? (long?)null : Convert.ToInt64(schoolId),
                                                                          sectionIdentifier: sectionIdentifier,
                                                                          sessionName: sessionName,
                                                                          staffUniqueId: staffUniqueId,
                                                                          localCourseCode: localCourseCode,
                                                                          id: id);
                responseStatusCode = results.StatusCode;
                var responseHead = (Dictionary<string, string>)results.Headers;
                // Taken before the append, so the fallback total without a Total-Count header is
                // the list size once this page is added.
                batchCount = results.Data.Count;

                //totalcount
                totalCount = responseHead.TryGetValue("Total-Count", out string TotalCount_str) ? int.Parse(TotalCount_str) : allResults.Count + batchCount;

                //Response header contain some performance information. ex: ElapsedMilliseconds and RetriesInvoked
                responseHead?.TryGetValue("ElapsedMilliseconds", out ELAPSED_MS_str);
                responseHead?.TryGetValue("RetriesInvoked", out RETRIIES_COUNT_str);
                responseHead?.TryGetValue("HttpStatusCodes", out HTTP_STATUS_CODES_str);

                // Parsed as Int32 and added to long totals. A value outside Int32 range, or a
                // missing header, throws into the catch.
                ELAPSED_MS_int = Int32.Parse(ELAPSED_MS_str);
                RETRIIES_COUNT_int = Int32.Parse(RETRIIES_COUNT_str);
                ELAPSED_MS_total += ELAPSED_MS_int;
                RETRIIES_COUNT_total += RETRIIES_COUNT_int;


                allResults.AddRange(results.Data);

                //offset for next new objects set for query next load
                offset = allResults.Count;


                // With apiLimit 50, pages of 50 and 12 stop here at 62. When requestTotalCount is
                // off and the header is absent, a full page of 50 with 100 gathered sets
                // totalCount to 101, so the next page at offset 100 is requested.
                if (batchCount > 0 && batchCount < apiLimit)
                {
                    //no need to use totalcount to exceed return.
                    offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                }
                else if (!requestTotalCount && batchCount > 0 && batchCount == apiLimit)
                {
                    //If totalcount is off, we need to check and see if we got less than apiLimit (indication we are done with the query) otherwise we are ignoring other data returned
                    totalCount = offset + 1;
                }
                else if (batchCount == 0)
                {
                    // With requestTotalCount on, reaching this point means the server returned
                    // nothing: either on the first page, or at an offset that the previous page's
                    // Total-Count put in range.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message goes into ERROR, and the exception itself is not rethrown.
                row_counted_dt["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                // ERROR_CODE is the last status seen, carried over from an earlier page if this
                // page's request failed.
                row_counted_dt["ERROR_CODE"] = responseStatusCode.ToString();
            }
            // Filters are appended in a fixed order. schoolId uses a null test because it is an
            // int?, while the strings use IsNullOrEmpty, so an empty string adds nothing.
            row_counted_dt["ERROR_STU"] = "QueryStaffSectionAssociations:"
                                            + (string.IsNullOrEmpty(localCourseCode) ? "" : $" for localCourseCode: {localCourseCode}")
                                            + (string.IsNullOrEmpty(sectionIdentifier) ? "" : $" for sectionIdentifier: {sectionIdentifier}")
                                            + (string.IsNullOrEmpty(sessionName) ? "" : $" for courseCode: {sessionName}")
                                            + (string.IsNullOrEmpty(staffUniqueId) ? "" : $" for staffUniqueId: {staffUniqueId}")
                                            + (string.IsNullOrEmpty(id) ? "" : $" for id: {id}")
                                            + (schoolId == null ? "" : $" for schoolId: {schoolId.ToString()}");
            row_counted_dt["API_RunDuration"] = ELAPSED_MS_str;
            row_counted_dt["RetriesInvoked"] = RETRIIES_COUNT_str;
            row_counted_dt["HttpStatusCodes"] = HTTP_STATUS_CODES_str;
            row_counted_dt["ZENRETIX_RunDuration"] = runTime.ElapsedMilliseconds.ToString();
            runTime.Restart();
            // Same reporting call as the other methods, with STAFF_SECTION_ASSOCIATION as the
            // resource type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_counted_dt, IxteZa.Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "Get", ref dt_detail, "QueryStaffSectionAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38926, batchCount);
        } while (offset < totalCount);

        // The summary line uses the same "004" code and the same totals pattern as every method in
        // this class.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Section Associations results count:" + allResults.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STAFF_SECTION_ASSOCIATION, "004", false, ELAPSED_MS_total.ToString(), RETRIIES_COUNT_total.ToString(), "", runTime.ElapsedMilliseconds.ToString());
        return allResults;
    }

    /// <summary>
    /// Pages through student academic records filtered by student, education organization and
    /// school year. stateId is sent as studentUniqueId, educationOrganizationId is widened to
    /// long?, and schoolYear is passed as is. student_name is never sent to the API and only labels
    /// the detail rows.
    /// </summary>
    private static List<RalvoBexStudentAcademicRecord> QueryStudentAcademicRecords(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, 
                                                                                        int? educationOrganizationId = null,
                                                                                        int? schoolYear = null,
                                                                                        string student_name = null)
    {
        Stopwatch runTime = Stopwatch.StartNew();

        var api = new StudentAcademicRecordsApi(clientConfigV7);

        var responseStatusCode = -1;
        var offset = 0;
        string ELAPSED_MS_str = "";
        int totalCount = 0;
        long ELAPSED_MS_int;
        long ELAPSED_MS_total = 0;
        long RETRIIES_COUNT_int;
        long RETRIIES_COUNT_total = 0;
        string RETRIIES_COUNT_str = "";
        string HTTP_STATUS_CODES_str = "";

        var allResults = new List<RalvoBexStudentAcademicRecord>();

        do
        {
            DataRow row_counted_dt = dt_detail.NewRow();
            var batchCount = 0;
            try
            {
                // Convert.ToInt64 is reached only when educationOrganizationId has a value;
                // otherwise null is sent.
                var results = api.GetStudentAcademicRecordsWithHttpInfo(offset: offset,
                                                                        limit: apiLimit,
                                                                        minChangeVersion: null,
                                                                        educationOrganizationId: educationOrganizationId == null ? (long?)null : Convert.ToInt64(educationOrganizationId),
                                                                        totalCount: requestTotalCount,
                                                                        schoolYear: schoolYear,
                                                                        studentUniqueId: stateId);

                responseStatusCode = results.StatusCode;
                var responseHead = (Dictionary<string, string>)results.Headers;
                // For example, 150 records gathered and a page of 100 with no Total-Count header
                // give a fallback totalCount of 250.
                batchCount = results.Data.Count;

                //totalcount
                totalCount = responseHead.TryGetValue("Total-Count", out string TotalCount_str) ? int.Parse(TotalCount_str) : allResults.Count + batchCount;

                //Response header contain some performance information. ex: ElapsedMilliseconds and RetriesInvoked
                responseHead?.TryGetValue("ElapsedMilliseconds", out ELAPSED_MS_str);
                responseHead?.TryGetValue("RetriesInvoked", out RETRIIES_COUNT_str);
                responseHead?.TryGetValue("HttpStatusCodes", out HTTP_STATUS_CODES_str);

                // Both header parses come before either total is updated, so a page whose second
                // parse fails adds nothing to either total.
                ELAPSED_MS_int = Int32.Parse(ELAPSED_MS_str);
                RETRIIES_COUNT_int = Int32.Parse(RETRIIES_COUNT_str);
                ELAPSED_MS_total += ELAPSED_MS_int;
                RETRIIES_COUNT_total += RETRIIES_COUNT_int;


                // Records are appended in page order without any de-duplication.
                allResults.AddRange(results.Data);

                //offset for next new objects set for query next load
                offset = allResults.Count;


                // The same three outcomes as in the other methods decide whether another page
                // follows: a short page stops, a full page without a requested total forces one
                // more request, and an empty page either stops or throws.
                if (batchCount > 0 && batchCount < apiLimit)
                {
                    //no need to use totalcount to exceed return.
                    offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                }
                else if (!requestTotalCount && batchCount > 0 && batchCount == apiLimit)
                {
                    //If totalcount is off, we need to check and see if we got less than apiLimit (indication we are done with the query) otherwise we are ignoring other data returned
                    totalCount = offset + 1;
                }
                else if (batchCount == 0)
                {
                    // Example: a previous page reported Total-Count 300 after 200 records, but the
                    // page at offset 200 comes back empty. This throws, and the 200 records are
                    // returned.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                    }
                }
            }
            catch (Exception ex)
            {
                row_counted_dt["ERROR"] = ex.Message;
                // If the first request fails, totalCount is still 0, so offset becomes 0 and an
                // empty list is returned with one error row.
                offset = totalCount;
            }
            finally
            {
                row_counted_dt["ERROR_CODE"] = responseStatusCode.ToString();
            }
            // student_name comes first in the label, before stateId, the organization and the
            // school year. The numeric filters use null checks.
            row_counted_dt["ERROR_STU"] = "QueryStudentAcademicRecords:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")
                                            + (string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}")
                                            + (educationOrganizationId == null ? "" : $" for educationOrganizationId: {educationOrganizationId.ToString()}")
                                            + (schoolYear == null ? "" : $" for schoolYear: {schoolYear.ToString()}");
            row_counted_dt["API_RunDuration"] = ELAPSED_MS_str;
            row_counted_dt["RetriesInvoked"] = RETRIIES_COUNT_str;
            row_counted_dt["HttpStatusCodes"] = HTTP_STATUS_CODES_str;
            row_counted_dt["ZENRETIX_RunDuration"] = runTime.ElapsedMilliseconds.ToString();
            runTime.Restart();
            // Rows are reported under STUDENT_ACADEMIC_RECORD__SESSION_TRANSCRIPT.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_counted_dt, IxteZa.Reporting.RalvoBexResourceTypes.STUDENT_ACADEMIC_RECORD__SESSION_TRANSCRIPT, "Get", ref dt_detail, "QueryStudentAcademicRecords", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 39043, batchCount);
        } while (offset < totalCount);

        // The summary message reads "Total StudentAcademicRecord Found :" followed by the count,
        // with the same totals as the other methods.
        IxteZa.Reporting.addSummaryLineToDetail("Total StudentAcademicRecord Found :" + allResults.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STUDENT_ACADEMIC_RECORD__SESSION_TRANSCRIPT, "004", false, ELAPSED_MS_total.ToString(), RETRIIES_COUNT_total.ToString(), "", runTime.ElapsedMilliseconds.ToString());
        return allResults;
    }

    /// <summary>
    /// Pages through student cohort associations by cohortIdentifier, educationOrganizationId,
    /// stateId (sent as studentUniqueId) and id. student_name is not sent and only labels the rows.
    /// </summary>
    private static List<RalvoBexStudentCohortAssociation> QueryStudentCohortAssociations(Configuration clientConfigV7, ref DataTable dt_detail,
                                                                                                                 string cohortIdentifier = null,
                                                                                                                 int? educationOrganizationId = null,
                                                                                                                 string stateId = null,
                                                                                                                 string student_name = null,
                                                                                                                 string id = null)
    {
        Stopwatch runTime = Stopwatch.StartNew();
        var api = new StudentCohortAssociationsApi(clientConfigV7);

        var responseStatusCode = -1;
        var offset = 0;
        string ELAPSED_MS_str = "";
        int totalCount = 0;
        long ELAPSED_MS_int;
        long ELAPSED_MS_total = 0;
        long RETRIIES_COUNT_int;
        long RETRIIES_COUNT_total = 0;
        string RETRIIES_COUNT_str = "";
        string HTTP_STATUS_CODES_str = "";

        var allResults = new List<RalvoBexStudentCohortAssociation>();

        do
        {
            DataRow row_counted_dt = dt_detail.NewRow();
            var batchCount = 0;
            try
            {
                // educationOrganizationId is the only numeric filter, and it is widened to long?
                // before sending.
                var results = api.GetStudentCohortAssociationsWithHttpInfo(offset: offset, 
                                                                           limit: apiLimit, 
                                                                           minChangeVersion: null,
                                                                           educationOrganizationId: educationOrganizationId == null ? (long?)null : Convert.ToInt64(educationOrganizationId),
                                                                           totalCount: requestTotalCount,
                                                                           cohortIdentifier: cohortIdentifier, //string | A unique alphanumeric code assigned to a cohort. (optional)
                                                                           studentUniqueId: stateId, //string | A unique alphanumeric code assigned to a student. (optional)
                                                                           id: id); //string | The identifier for the Student Cohort Association. (optional)
                responseStatusCode = results.StatusCode;

                var responseHead = (Dictionary<string, string>)results.Headers;
                // When requestTotalCount is on, the Total-Count header sets the bound. Without the
                // header, the bound equals the list size after this page.
                batchCount = results.Data.Count;

                //totalcount
                totalCount = responseHead.TryGetValue("Total-Count", out string TotalCount_str) ? int.Parse(TotalCount_str) : allResults.Count + batchCount;

                //Response header contain some performance information. ex: ElapsedMilliseconds and RetriesInvoked
                responseHead?.TryGetValue("ElapsedMilliseconds", out ELAPSED_MS_str);
                responseHead?.TryGetValue("RetriesInvoked", out RETRIIES_COUNT_str);
                responseHead?.TryGetValue("HttpStatusCodes", out HTTP_STATUS_CODES_str);

                // A header string such as "15" becomes 15 here, while a missing header or text
                // like "15.5" throws into the catch.
                ELAPSED_MS_int = Int32.Parse(ELAPSED_MS_str);
                RETRIIES_COUNT_int = Int32.Parse(RETRIIES_COUNT_str);
                ELAPSED_MS_total += ELAPSED_MS_int;
                RETRIIES_COUNT_total += RETRIIES_COUNT_int;


                // allResults is the only place records are kept, and its Count drives both offset
                // and the fallback total.
                allResults.AddRange(results.Data);

                //offset for next new objects set for query next load
                offset = allResults.Count;


                // Example with apiLimit 100 and requestTotalCount off: the first page holds 100
                // and totalCount becomes 101. The second page, at offset 100, holds 40, and this
                // branch stops at 140.
                if (batchCount > 0 && batchCount < apiLimit)
                {
                    //no need to use totalcount to exceed return.
                    offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                }
                else if (!requestTotalCount && batchCount > 0 && batchCount == apiLimit)
                {
                    //If totalcount is off, we need to check and see if we got less than apiLimit (indication we are done with the query) otherwise we are ignoring other data returned
                    totalCount = offset + 1;
                }
                else if (batchCount == 0)
                {
                    // With requestTotalCount off, an empty page just ends the loop. For example,
                    // after pages of 100 and 100, the request at offset 200 returns nothing and
                    // 200 records are returned.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on a later page keeps the earlier pages in allResults, and the method
                // still returns them.
                row_counted_dt["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                row_counted_dt["ERROR_CODE"] = responseStatusCode.ToString();
            }
            // Label order is student, stateId, cohortIdentifier, id, then educationOrganizationId.
            row_counted_dt["ERROR_STU"] = "QueryStudentCohortAssociations:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")
                                            + (string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}")
                                            + (string.IsNullOrEmpty(cohortIdentifier) ? "" : $" for cohortIdentifier: {cohortIdentifier}")
                                            + (string.IsNullOrEmpty(id) ? "" : $" for id: {id}")
                                            + (educationOrganizationId == null ? "" : $" for educationOrganizationId: {educationOrganizationId.ToString()}");
            row_counted_dt["API_RunDuration"] = ELAPSED_MS_str;
            row_counted_dt["RetriesInvoked"] = RETRIIES_COUNT_str;
            row_counted_dt["HttpStatusCodes"] = HTTP_STATUS_CODES_str;
            row_counted_dt["ZENRETIX_RunDuration"] = runTime.ElapsedMilliseconds.ToString();
            runTime.Restart();
            // Rows are reported under STUDENT_COHORT_ASSOCIATION with this page's batchCount.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_counted_dt, IxteZa.Reporting.RalvoBexResourceTypes.STUDENT_COHORT_ASSOCIATION, "Get", ref dt_detail, "QueryStudentCohortAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 39146, batchCount);
        } while (offset < totalCount);

        // The summary counts every cohort association gathered, including pages read before any
        // failure.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Cohort Associations results count:" + allResults.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STUDENT_COHORT_ASSOCIATION, "004", false, ELAPSED_MS_total.ToString(), RETRIIES_COUNT_total.ToString(), "", runTime.ElapsedMilliseconds.ToString());
        return allResults;
    }

    /// <summary>
    /// Pages through student contact associations with up to ten filters: the student, the contact,
    /// the relation, contact priority and restrictions, four bool? flags and id. All go to the API
    /// as given except student_name, which only labels the rows. A null flag is sent as null, not
    /// as false.
    /// </summary>
    private static List<RalvoBexStudentContactAssociation> QueryStudentContactAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string studentUniqueId = null,
                                                                                string student_name = null,
                                                                                string contactUniqueId = null,
                                                                                string relationDescriptor = null,
                                                                                int? contactPriority = null,
                                                                                string contactRestrictions = null,
                                                                                bool? emergencyContactStatus = null,
                                                                                bool? legalGuardian = null,
                                                                                bool? livesWith = null,
                                                                                bool? primaryContactStatus = null,
                                                                                string id = null)
    {
        Stopwatch runTime = Stopwatch.StartNew();
        var api = new StudentContactAssociationsApi(clientConfigV7);

        var responseStatusCode = -1;
        var offset = 0;
        string ELAPSED_MS_str = "";
        int totalCount = 0;
        long ELAPSED_MS_int;
        long ELAPSED_MS_total = 0;
        long RETRIIES_COUNT_int;
        long RETRIIES_COUNT_total = 0;
        string RETRIIES_COUNT_str = "";
        string HTTP_STATUS_CODES_str = "";

        var allResults = new List<RalvoBexStudentContactAssociation>();

        do
        {
            DataRow row_counted_dt = dt_detail.NewRow();
            var batchCount = 0;
            try
            {
                // No filter is converted here, so each nullable value passes through unchanged.
                var results = api.GetStudentContactAssociationsWithHttpInfo(offset: offset, 
                                                                            limit: apiLimit, 
                                                                            minChangeVersion: null,
                                                                            totalCount: requestTotalCount,
                                                                            contactUniqueId: contactUniqueId, //string | A globally unique alphanumeric code assigned to a person so that this record may be matched across institutions. (optional)
                                                                            studentUniqueId: studentUniqueId, //string | No description provided (optional)
                                                                            relationDescriptor: relationDescriptor, //string | No description provided (optional)
                                                                            contactPriority: contactPriority, //int? | Priority of the contact determines order of who is called when student is sick, injured or needs attention. (optional)
                                                                            contactRestrictions: contactRestrictions, //string | Restrictions that the contact has as it relates to contact with the student. (optional)
                                                                            emergencyContactStatus: emergencyContactStatus, //bool? | An indication that the person is one of the student's emergency contacts. (optional)
                                                                            id: id, //string |  (optional)
                                                                            legalGuardian: legalGuardian, //bool? | Flag indicating whether the person is the legal guardian of the student. (optional)
                                                                            livesWith: livesWith, //bool? | A flag indicating if the contact resides with the student. (optional)
                                                                            primaryContactStatus: primaryContactStatus); //bool? | An indication that the person is the student's primary contact. (optional)
                // Recorded before the headers are read, so a later parse failure on this page
                // still logs this status.
                responseStatusCode = results.StatusCode;

                var responseHead = (Dictionary<string, string>)results.Headers;
                // The page size drives the stop decision below, independently of any Total-Count
                // value.
                batchCount = results.Data.Count;

                //totalcount
                totalCount = responseHead.TryGetValue("Total-Count", out string TotalCount_str) ? int.Parse(TotalCount_str) : allResults.Count + batchCount;

                //Response header contain some performance information. ex: ElapsedMilliseconds and RetriesInvoked
                responseHead?.TryGetValue("ElapsedMilliseconds", out ELAPSED_MS_str);
                responseHead?.TryGetValue("RetriesInvoked", out RETRIIES_COUNT_str);
                responseHead?.TryGetValue("HttpStatusCodes", out HTTP_STATUS_CODES_str);

                // The page's header values are parsed before the append, so a bad header drops
                // this page and ends paging.
                ELAPSED_MS_int = Int32.Parse(ELAPSED_MS_str);
                RETRIIES_COUNT_int = Int32.Parse(RETRIIES_COUNT_str);
                ELAPSED_MS_total += ELAPSED_MS_int;
                RETRIIES_COUNT_total += RETRIIES_COUNT_int;


                // The list grows by exactly batchCount records here, which keeps offset aligned
                // with the server's paging.
                allResults.AddRange(results.Data);

                //offset for next new objects set for query next load
                offset = allResults.Count;


                // A page shorter than apiLimit ends the loop. A full page continues either through
                // offset + 1, when requestTotalCount is off, or through the header total when it
                // is on.
                if (batchCount > 0 && batchCount < apiLimit)
                {
                    //no need to use totalcount to exceed return.
                    offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                }
                else if (!requestTotalCount && batchCount > 0 && batchCount == apiLimit)
                {
                    //If totalcount is off, we need to check and see if we got less than apiLimit (indication we are done with the query) otherwise we are ignoring other data returned
                    totalCount = offset + 1;
                }
                else if (batchCount == 0)
                {
                    // An empty page throws only when a total was requested. Otherwise the loop
                    // stops at the records gathered so far.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = totalCount = allResults.Count; //remove and reset offset so we don't need to query again
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is stored on this page's row, and the partial list is still returned
                // after the summary line.
                row_counted_dt["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                row_counted_dt["ERROR_CODE"] = responseStatusCode.ToString();
            }
            // contactRestrictions is tested only for null, so an empty string still adds its
            // label. The bool? flags print as True or False.
            row_counted_dt["ERROR_STU"] = "QueryStudentContactAssociations:"
                                            + (string.IsNullOrEmpty(student_name) ? "" : $" for student_name: {student_name}")
                                            + (string.IsNullOrEmpty(studentUniqueId) ? "" : $" for studentUniqueId: {studentUniqueId}")
                                            + (string.IsNullOrEmpty(contactUniqueId) ? "" : $" for parentUniqueId: {contactUniqueId}")
                                            + (string.IsNullOrEmpty(relationDescriptor) ? "" : $" for relationDescriptor: {relationDescriptor}")
                                            + (string.IsNullOrEmpty(id) ? "" : $" for id: {id}")
                                            + (contactPriority == null ? "" : $" for contactPriority: {contactPriority.ToString()}")
                                            + (contactRestrictions == null ? "" : $" for contactRestrictions: {contactRestrictions.ToString()}")
                                            + (emergencyContactStatus == null ? "" : $" for emergencyContactStatus: {emergencyContactStatus.ToString()}")
                                            + (primaryContactStatus == null ? "" : $" for primaryContactStatus: {primaryContactStatus.ToString()}")
                                            + (legalGuardian == null ? "" : $" for legalGuardian: {legalGuardian.ToString()}")
                                            + (livesWith == null ? "" : $" for livesWith: {livesWith.ToString()}");
            row_counted_dt["API_RunDuration"] = ELAPSED_MS_str;
            row_counted_dt["RetriesInvoked"] = RETRIIES_COUNT_str;
            row_counted_dt["HttpStatusCodes"] = HTTP_STATUS_CODES_str;
            row_counted_dt["ZENRETIX_RunDuration"] = runTime.ElapsedMilliseconds.ToString();
            runTime.Restart();
            // Reported under STUDENT_CONTACT_ASSOCIATION with this page's batchCount.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_counted_dt, IxteZa.Reporting.RalvoBexResourceTypes.STUDENT_CONTACT_ASSOCIATION, "Get", ref dt_detail, "QueryStudentContactAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 39275, batchCount);

        } while (offset < totalCount);

        // The summary counts every contact association gathered, including pages read before any
        // failure.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Contact Association results count:" + allResults.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STUDENT_CONTACT_ASSOCIATION, "004", false, ELAPSED_MS_total.ToString(), RETRIIES_COUNT_total.ToString(), "", runTime.ElapsedMilliseconds.ToString());
        return allResults;
    }
}
