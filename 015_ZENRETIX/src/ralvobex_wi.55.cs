/*
 * Pages through five DormeRel SDK resource endpoints with offset/limit requests, gathers every
 * returned record into a list, and writes one diagnostic row per request into the caller's
 * dt_detail table. Each Query method follows the same path: it builds the Api object from
 * clientConfigV7, then loops calling the WithHttpInfo getter at offset next with apiLimit and
 * requestTotalCount. Each pass reads paging and timing headers, decides from the page size and
 * Total-Count whether another page is needed, and hands the row to IxteZa.Reporting. Any exception
 * inside a page is caught, written to the row's ERROR column, and ends the loop, so the method
 * returns whatever was gathered so far. After the loop, a summary line with the summed server
 * duration and retries is added before the list is returned.
 */
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using BririVio;
using IxteZa;
using System; 
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Returns every matching contact association across all pages. Each filter is forwarded to the
    /// API as given and, when non-empty, also named in the row's ERROR_STU text. dt_detail must
    /// already hold every column written below, because DataRow's string indexer throws for an
    /// unknown column name.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationContactAssociation> QueryStaffEducationOrganizationContactAssociations(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null)
    {
        // Times the client side of each page. In this method it is restarted after every row, so
        // each ZENRETIX_RunDuration value is per page.
        var watch = System.Diagnostics.Stopwatch.StartNew();
        var instance = new StaffEducationOrganizationContactAssociationsApi(clientConfigV7);
        // Stays -1 when no call has succeeded. Because it lives outside the loop, a page whose
        // call throws reports the previous page's status code.
        int status = -1;
        // Serves both as the offset of the next request and as the count of records gathered so
        // far. The loop continues while it is below numResults.
        int next = 0;
        string totalRecords = "";
        // Starts at 0, so a failure on the very first request leaves next and numResults both 0
        // and the loop stops after one row.
        int numResults = 0;
        Dictionary<string, string> headers;

        headers = new Dictionary<string, string>();
        List<RalvoBexStaffEducationOrganizationContactAssociation> results = new List<RalvoBexStaffEducationOrganizationContactAssociation>();
        // These header strings outlive each pass. A page that throws before the headers are read
        // reports the previous page's values, and TryGetValue sets a value to null when its header
        // is absent.
        String api_RunDuration = "";
        String srvRetriesInvoked = "";
        String httpStatusCodes = "";
        int sum_api_RunDuration = 0;
        int sum_retriesInvoked = 0;

        // A do-while, so at least one request and one report row are made even when nothing
        // matches.
        do
        {
            // Creates a row with dt_detail's schema. The row is not part of the table until the
            // Reporting helper receives it at the end of the pass.
            DataRow rowData = dt_detail.NewRow();
            int count = 0;

            try
            {
                // Requests at most apiLimit records starting at offset next.
                // educationOrganizationId is widened to long? for the SDK, and null stays null.
                var response = instance.GetStaffEducationOrganizationContactAssociationsWithHttpInfo(
                                                  offset: next,
                                                  limit: apiLimit,
                                                  totalCount: requestTotalCount,
                                                  contactTitle: contactTitle,
                                                  educationOrganizationId: educationOrganizationId == null ? (long?)null: educationOrganizationId,
                                                  staffUniqueId: staffUniqueId,
                                                  contactTypeDescriptor: contactTypeDescriptor,
                                                  electronicMailAddress: electronicMailAddress, 
                                                  id: id);
                status = response.StatusCode;
                count = response.Data.Count();
                headers = (Dictionary<string, string>)response.Headers;
                // Without a Total-Count header the target becomes the records held before this
                // page plus this page. For example, 100 already gathered plus a page of 100 gives
                // 200. With the header, its parsed value is used, and a non-numeric value throws
                // into the catch.
                numResults = !headers.TryGetValue("Total-Count", out totalRecords) ?
                                         results.Count() + count
                                         : int.Parse(totalRecords);
                headers?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                headers?.TryGetValue("RetriesInvoked", out srvRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // int.Parse throws when a header was missing (null) or not a number. The catch
                // then ends paging, and this page's records are dropped because AddRange runs only
                // after these lines.
                sum_api_RunDuration = sum_api_RunDuration + int.Parse(api_RunDuration);
                sum_retriesInvoked = sum_retriesInvoked + int.Parse(srvRetriesInvoked);
                results.AddRange(response.Data);
                // Advances the offset past everything gathered. When requestTotalCount is true and
                // a full page arrives, none of the branches below apply, so the loop continues
                // while next is below the header total. For example, with apiLimit 100 and
                // Total-Count 250, the offsets are 0, 100 and 200, and the final page of 50 ends
                // the loop.
                next = results.Count();

                // A page shorter than apiLimit is taken as the last page. Pinning next and
                // numResults to the gathered count stops the loop regardless of the header.
                if (count > 0 && count < apiLimit)
                {
                    next = numResults = results.Count();
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // Without a total count, a full page may be followed by more, so the target is
                    // set one past next to force another request. For example, with apiLimit 100
                    // and 200 records: after page 1, next is 100 and the target 101; after page 2,
                    // next is 200 and the target 201; page 3 returns 0 and the empty-page branch
                    // ends the loop.
                    numResults = next + 1;
                }
                else if (count == 0)
                {
                    // if total count != count of records returned, throw error to ensure caller is aware.
                    if (requestTotalCount && results.Count() != numResults)
                    {
                        // The catch turns this message into the row's ERROR. next is then set to
                        // the header's total, which ends the loop while keeping the records
                        // already gathered.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }

                    // no records found prior to running api -- skip
                    next = numResults = results.Count();
                }
                
            }
            catch (Exception e)
            {
                // Catches every exception, including SDK, cast and parse failures, so none reaches
                // the caller from inside a page.
                rowData["ERROR"] = e.Message;
                // Setting next equal to numResults makes the loop condition false whatever state
                // the page failed in, so any exception ends paging.
                next = numResults;
            }
            finally
            {
                // Runs on success and on failure, so every row carries a status, possibly -1 or a
                // previous page's code.
                rowData["ERROR_CODE"] = status.ToString();
            }

            // Lists only the non-empty filters, in a fixed order that differs from the parameter
            // order. With no filters, the text is the method name followed by a colon.
            rowData["ERROR_STU"] = "QueryStaffEducationOrganizationContactAssociations:" + (string.IsNullOrEmpty(contactTitle) ? "" : " for contactTitle: " + contactTitle)
                                                          + (string.IsNullOrEmpty(contactTypeDescriptor) ? "" : " for contactTypeDescriptor: " + contactTypeDescriptor)
                                                          + (string.IsNullOrEmpty(electronicMailAddress) ? "" : " for electronicMailAddress: " + electronicMailAddress)
                                                          + (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId)
                                                          + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                                          + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            // These are the latest header values, so a failed page may show the previous page's
            // numbers.
            rowData["API_RunDuration"] = api_RunDuration;
            rowData["RetriesInvoked"] = srvRetriesInvoked;
            rowData["HttpStatusCodes"] = httpStatusCodes;
            rowData["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            // Restarting the watch makes ZENRETIX_RunDuration on the next row cover only that page.
            // The elapsed time in the summary then covers only the span since the last restart.
            watch.Restart();
            // Hands the row to the report with this page's record count. count is 0 when the
            // failure came before it was set, and it is the page size when the failure came later,
            // even though those records were not added.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowData, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, "Get", ref dt_detail, "QueryStaffEducationOrganizationContactAssociations", count: count);
        } while (next < numResults);

        // Reports the final list size with the summed server durations and retries. Because of the
        // restart above, the last argument covers only the time since the final row was written.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Education Organization Contact Associations results count:" + results.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationContactAssociations, "004",
            true,
            sum_api_RunDuration.ToString(), sum_retriesInvoked.ToString(), "", watch.ElapsedMilliseconds.ToString());

        // On failure this is a partial list. The only sign of the failure is the ERROR column in
        // dt_detail.
        return results;

    }

    /// <summary>
    /// Pages through staff school associations with the same offset and Total-Count logic as the
    /// contact association query. Each filter is forwarded as given, and schoolId is widened to
    /// long? for the SDK.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStaffSchoolAssociation> QueryStaffSchoolAssociations(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, string id = null)
    {
        // This watch is never restarted, so both row timings and the summary timing grow from the
        // method's start.
        var watch = System.Diagnostics.Stopwatch.StartNew();
        var instance = new StaffSchoolAssociationsApi(clientConfigV7);
        // Keeps the last successful status, or -1, in the same way as the other queries.
        int status = -1;
        int next = 0;
        string totalRecords = "";
        int numResults = 0;
        Dictionary<string, string> headers;

        headers = new Dictionary<string, string>();
        List<RalvoBexStaffSchoolAssociation> results = new List<RalvoBexStaffSchoolAssociation>();
        String api_RunDuration = "";
        String srvRetriesInvoked = "";
        String httpStatusCodes = "";
        int sum_api_RunDuration = 0;
        int sum_retriesInvoked = 0;

        do
        {
            DataRow rowData = dt_detail.NewRow();
            int count = 0;

            try
            {
                // next starts at 0 and afterwards always equals results.Count, so offsets never
                // skip or repeat records within one run.
                var response = instance.GetStaffSchoolAssociationsWithHttpInfo(
                                                  offset: next,
                                                  limit: apiLimit,
                                                  totalCount: requestTotalCount,
                                                  schoolId: schoolId == null ? (long?)null : schoolId,
                                                  staffUniqueId: staffUniqueId,
                                                  calendarCode: calendarCode,
                                                  id: id);
                status = response.StatusCode;
                count = response.Data.Count();
                headers = (Dictionary<string, string>)response.Headers;
                // Missing Total-Count means the target equals the records gathered including this
                // page, which ends the loop unless the full-page branch below raises it.
                numResults = !headers.TryGetValue("Total-Count", out totalRecords) ?
                                         results.Count() + count
                                         : int.Parse(totalRecords);
                headers?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                headers?.TryGetValue("RetriesInvoked", out srvRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // A missing ElapsedMilliseconds or RetriesInvoked header throws here and ends
                // paging before this page is added to results.
                sum_api_RunDuration = sum_api_RunDuration + int.Parse(api_RunDuration);
                sum_retriesInvoked = sum_retriesInvoked + int.Parse(srvRetriesInvoked);
                
                results.AddRange(response.Data);
                next = results.Count();

                // Short page means last page: the loop stops with next equal to numResults.
                if (count > 0 && count < apiLimit)
                {
                    next = numResults = results.Count();
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // Forces one more request after a full page when no total was requested. The
                    // empty page that may follow still writes its own report row.
                    numResults = next + 1;
                }
                else if (count == 0)
                {
                    // if total count != count of records returned, throw error to ensure caller is aware.
                    if (requestTotalCount && results.Count() != numResults)
                    {
                        // Only reachable when requestTotalCount is true and an empty page arrives
                        // while the gathered count differs from Total-Count.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }

                    // no records found prior to running api -- skip
                    next = numResults = results.Count();
                }

            }
            catch (Exception e)
            {
                rowData["ERROR"] = e.Message;
                // Ends the loop from any failure point by making next equal to the target.
                next = numResults;
            }
            finally
            {
                rowData["ERROR_CODE"] = status.ToString();
            }
            // calendarCode and staffUniqueId are named only when non-empty, and schoolId only when
            // it has a value.
            rowData["ERROR_STU"] = "QueryStaffSchoolAssociations:" + (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId)
                                                      + (string.IsNullOrEmpty(calendarCode) ? "" : " for calendarCode: " + calendarCode)
                                                      + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                                      + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString());
            rowData["API_RunDuration"] = api_RunDuration;
            rowData["RetriesInvoked"] = srvRetriesInvoked;
            rowData["HttpStatusCodes"] = httpStatusCodes;
            // The watch is not restarted here, so each row's ZENRETIX_RunDuration keeps growing
            // from the start of the query.
            rowData["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            // Adds one report row per request, including failed and empty pages.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowData, IxteZa.Reporting.RalvoBexResourceTypes.StaffSchoolAssociations, "Get", ref dt_detail, "QueryStaffSchoolAssociations", count: count);
        } while (next < numResults);

        // Uses the unrestarted watch, so this elapsed time spans the whole query including every
        // page and report row.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff School Associations results count:" + results.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StaffSchoolAssociations, "004",
            true,
            sum_api_RunDuration.ToString(), sum_retriesInvoked.ToString(), "", watch.ElapsedMilliseconds.ToString());

        return results;

    }

    /// <summary>
    /// Pages through staff section associations with the same paging rules. All six filters are
    /// forwarded as given, with schoolId widened to long?.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStaffSectionAssociation> QueryStaffSectionAssociations(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string localCourseCode = null, int? schoolId = null, string sectionIdentifier = null, string sessionName = null, string staffUniqueId = null, string id = null)
    {
        // Not restarted in this method, so row timings are cumulative from the start of the query.
        var watch = System.Diagnostics.Stopwatch.StartNew();
        var instance = new StaffSectionAssociationsApi(clientConfigV7);
        int status = -1;
        int next = 0;
        string totalRecords = "";
        int numResults = 0;
        Dictionary<string, string> headers;

        headers = new Dictionary<string, string>();
        List<RalvoBexStaffSectionAssociation> results = new List<RalvoBexStaffSectionAssociation>();
        String api_RunDuration = "";
        String srvRetriesInvoked = "";
        String httpStatusCodes = "";
        int sum_api_RunDuration = 0;
        int sum_retriesInvoked = 0;

        do
        {
            DataRow rowData = dt_detail.NewRow();
            int count = 0;

            try
            {
                // Each request asks for at most apiLimit records from offset next, and
                // requestTotalCount controls whether Total-Count is asked for.
                var response = instance.GetStaffSectionAssociationsWithHttpInfo(
                                                  offset: next,
                                                  limit: apiLimit,
                                                  totalCount: requestTotalCount,
                                                  localCourseCode: localCourseCode, 
                                                  schoolId: schoolId == null ? (long?)null : schoolId,
                                                  sectionIdentifier: sectionIdentifier,
                                                  sessionName: sessionName,
                                                  staffUniqueId: staffUniqueId,
                                                  id: id);
                status = response.StatusCode;
                count = response.Data.Count();
                headers = (Dictionary<string, string>)response.Headers;
                // The header total, when present, decides how many full pages are fetched. Without
                // it, the count gathered so far is used.
                numResults = !headers.TryGetValue("Total-Count", out totalRecords) ?
                                         results.Count() + count
                                         : int.Parse(totalRecords);
                headers?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                headers?.TryGetValue("RetriesInvoked", out srvRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // Summation stops at the first page whose timing headers fail to parse, because
                // that failure ends the loop.
                sum_api_RunDuration = sum_api_RunDuration + int.Parse(api_RunDuration);
                sum_retriesInvoked = sum_retriesInvoked + int.Parse(srvRetriesInvoked);
                
                results.AddRange(response.Data);
                next = results.Count();

                // Short page: the loop ends with all records gathered.
                if (count > 0 && count < apiLimit)
                {
                    next = numResults = results.Count();
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // Full page without Total-Count: one more request is forced, which may come
                    // back empty.
                    numResults = next + 1;
                }
                else if (count == 0)
                {
                    // if total count != count of records returned, throw error to ensure caller is aware.
                    if (requestTotalCount && results.Count() != numResults)
                    {
                        // Raised when an empty page arrives before the header total is reached.
                        // The records gathered so far are still returned.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }

                    // no records found prior to running api -- skip
                    next = numResults = results.Count();
                }

            }
            catch (Exception e)
            {
                rowData["ERROR"] = e.Message;
                // Any failure ends paging here.
                next = numResults;
            }
            finally
            {
                rowData["ERROR_CODE"] = status.ToString();
            }
            // The label skips empty strings and a null schoolId, so an unfiltered query records
            // only the method name.
            rowData["ERROR_STU"] = "QueryStaffSectionAssociations:" + (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode)
                                                      + (string.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier)
                                                      + (string.IsNullOrEmpty(sessionName) ? "" : " for courseCode: " + sessionName)
                                                      + (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId)
                                                      + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                                      + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString());
            rowData["API_RunDuration"] = api_RunDuration;
            rowData["RetriesInvoked"] = srvRetriesInvoked;
            rowData["HttpStatusCodes"] = httpStatusCodes;
            // Cumulative time since the method started, not the time for this page alone.
            rowData["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            // Reports the page under the StaffSectionAssociations resource type with this page's
            // record count.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowData, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "Get", ref dt_detail, "QueryStaffSectionAssociations", count: count);
        } while (next < numResults);

        // Passes false as the fifth argument, where the contact and school association queries
        // pass true.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Section Associations results count:" + results.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StaffSectionAssociations, "004",
            false,
            sum_api_RunDuration.ToString(), sum_retriesInvoked.ToString(), "", watch.ElapsedMilliseconds.ToString());

        return results;

    }


    /// <summary>
    /// Pages through student academic records filtered by stateId, educationOrganizationId and
    /// schoolYear. student_name is never sent to the API; it only labels the report rows.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStudentAcademicRecord> QueryStudentAcademicRecords(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string stateId = null, int? educationOrganizationId = null, int? schoolYear = null, string student_name = null)
    {
        // Never restarted here, so row and summary timings both measure from the start of the
        // method.
        var watch = System.Diagnostics.Stopwatch.StartNew();
        var instance = new StudentAcademicRecordsApi(clientConfigV7);
        int status = -1;
        int next = 0;
        string totalRecords = "";
        int numResults = 0;
        Dictionary<string, string> headers;

        headers = new Dictionary<string, string>();
        List<RalvoBexStudentAcademicRecord> results = new List<RalvoBexStudentAcademicRecord>();
        String api_RunDuration = "";
        String srvRetriesInvoked = "";
        String httpStatusCodes = "";
        int sum_api_RunDuration = 0;
        int sum_retriesInvoked = 0;

        do
        {
            DataRow rowData = dt_detail.NewRow();
            int count = 0;

            try
            {
                // schoolYear is forwarded as an int? unchanged, while educationOrganizationId is
                // widened to long?.
                var response = instance.GetStudentAcademicRecordsWithHttpInfo(
                                                  offset: next,
                                                  limit: apiLimit,
                                                  totalCount: requestTotalCount,
                                                  educationOrganizationId: educationOrganizationId == null ? (long?)null : educationOrganizationId,
                                                  schoolYear: schoolYear, 
                                                  stateId: stateId);

                status = response.StatusCode;
                count = response.Data.Count();
                headers = (Dictionary<string, string>)response.Headers;
                // A non-numeric Total-Count makes int.Parse throw, and the catch ends the loop
                // before any record from this page is kept.
                numResults = !headers.TryGetValue("Total-Count", out totalRecords) ?
                                         results.Count() + count
                                         : int.Parse(totalRecords);
                headers?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                headers?.TryGetValue("RetriesInvoked", out srvRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // A missing timing header reaches int.Parse as null and throws, which ends paging
                // before this page's records are added.
                sum_api_RunDuration = sum_api_RunDuration + int.Parse(api_RunDuration);
                sum_retriesInvoked = sum_retriesInvoked + int.Parse(srvRetriesInvoked);
            
                results.AddRange(response.Data);

                // Moves the offset to the number of records now held.
                next = results.Count();

                // A short page ends the loop.
                if (count > 0 && count < apiLimit)
                {
                    next = numResults = results.Count();
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // A full page with requestTotalCount false sets the target one past next, so
                    // the loop fetches at offset next.
                    numResults = next + 1;
                }
                else if (count == 0)
                {
                    // if total count != count of records returned, throw error to ensure caller is aware.
                    if (requestTotalCount && results.Count() != numResults)
                    {
                        // The catch records this message and stops, keeping the records already
                        // gathered.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }

                    // no records found prior to running api -- skip
                    next = numResults = results.Count();
                }
            }
            catch (Exception e)
            {
                rowData["ERROR"] = e.Message;
                // Any exception stops paging by making next equal to the target.
                next = numResults;
            }
            finally
            {
                rowData["ERROR_CODE"] = status.ToString();
            }

            // The student name comes first in the label when given, followed by the state id and,
            // when they have values, the organization and year.
            rowData["ERROR_STU"] = "QueryStudentAcademicRecords:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                                                                                                                    + (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                                                                                                                    + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
                                                                                                                    + (!schoolYear.HasValue ? "" : " for schoolYear: " + schoolYear.ToString());
            rowData["API_RunDuration"] = api_RunDuration;
            rowData["RetriesInvoked"] = srvRetriesInvoked;
            rowData["HttpStatusCodes"] = httpStatusCodes;
            // Elapsed time since the method began.
            rowData["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            
            // One report row per request, under the StudentAcademicRecords type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowData, IxteZa.Reporting.RalvoBexResourceTypes.StudentAcademicRecords, "Get", ref dt_detail, "QueryStudentAcademicRecords", count: count);
        } while (next < numResults);

        // Summary with the final record count, summed server time and retries, and the full
        // elapsed time. Passes false as the fifth argument.
        IxteZa.Reporting.addSummaryLineToDetail("Total StudentAcademicRecord Found :" + results.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentAcademicRecords, "004",
            false,
            sum_api_RunDuration.ToString(), sum_retriesInvoked.ToString(), "", watch.ElapsedMilliseconds.ToString());

        return results;

    }

    /// <summary>
    /// Pages through student contact associations. Every filter, including the nullable flags and
    /// contactPriority, is forwarded as given. student_name is used only in the report label.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStudentContactAssociation> QueryStudentContactAssociations(Configuration clientConfigV7, ref System.Data.DataTable dt_detail, string studentUniqueId = null, string student_name = null, string contactUniqueId = null, string relationDescriptor = null, int? contactPriority = null, string contactRestrictions = null, bool? emergencyContactStatus = null, bool? legalGuardian = null, bool? livesWith = null, bool? primaryContactStatus = null, string id = null)
    {
        // Restarted after each row in this method, so row timings are per page and the summary
        // timing covers only the time after the last row.
        var watch = System.Diagnostics.Stopwatch.StartNew();

        var instance = new StudentContactAssociationsApi(clientConfigV7);
        int status = -1;
        int next = 0;
        string totalRecords = "";
        int numResults = 0;
        Dictionary<string, string> headers;

        headers = new Dictionary<string, string>();
        List<RalvoBexStudentContactAssociation> results = new List<RalvoBexStudentContactAssociation>();
        String api_RunDuration = "";
        String srvRetriesInvoked = "";
        String httpStatusCodes = "";
        int sum_api_RunDuration = 0;
        int sum_retriesInvoked = 0;
    
        do
        {
            DataRow rowData = dt_detail.NewRow();
            int count = 0;

            try
            {
                // The nullable bool filters are passed through unchanged, so null leaves that flag
                // unspecified in the call.
                var response = instance.GetStudentContactAssociationsWithHttpInfo(
                                                  offset: next,
                                                  limit: apiLimit,
                                                  totalCount: requestTotalCount,
                                                  contactUniqueId: contactUniqueId,
                                                  studentUniqueId: studentUniqueId,
                                                  relationDescriptor: relationDescriptor,
                                                  contactPriority: contactPriority,
                                                  contactRestrictions: contactRestrictions,
                                                  emergencyContactStatus: emergencyContactStatus,
                                                  id: id,
                                                  legalGuardian: legalGuardian,
                                                  livesWith: livesWith,
                                                  primaryContactStatus: primaryContactStatus);
                status = response.StatusCode;
                count = response.Data.Count();
                headers = (Dictionary<string, string>)response.Headers;
                // The Total-Count header, when present, overrides the running count as the loop
                // target.
                numResults = !headers.TryGetValue("Total-Count", out totalRecords) ?
                                         results.Count() + count
                                         : int.Parse(totalRecords);
                headers?.TryGetValue("ElapsedMilliseconds", out api_RunDuration);
                headers?.TryGetValue("RetriesInvoked", out srvRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // A missing timing header throws here, ending the loop before this page is stored.
                sum_api_RunDuration = sum_api_RunDuration + int.Parse(api_RunDuration);
                sum_retriesInvoked = sum_retriesInvoked + int.Parse(srvRetriesInvoked);
                results.AddRange(response.Data);
                next = results.Count();

                // Short page: stop with everything gathered.
                if (count > 0 && count < apiLimit)
                {
                    next = numResults = results.Count();
                }
                else if (!requestTotalCount && count > 0 && count == apiLimit)
                {
                    // A full page without a total count forces one more request.
                    numResults = next + 1;
                }
                else if (count == 0)
                {
                    // if total count != count of records returned, throw error to ensure caller is aware.
                    if (requestTotalCount && results.Count() != numResults)
                    {
                        // The catch records this message and ends paging, and the gathered records
                        // are kept.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }

                    // no records found prior to running api -- skip
                    next = numResults = results.Count();
                }

            }
            catch (Exception e)
            {
                rowData["ERROR"] = e.Message;
                // Ends the loop from any failure.
                next = numResults;
            }
            finally
            {
                rowData["ERROR_CODE"] = status.ToString();
            }

            // Strings are named only when non-empty. contactRestrictions is checked only for null,
            // so an empty value still appends its label. The nullable numbers and flags appear
            // only when they have values.
            rowData["ERROR_STU"] = "QueryStudentContactAssociations:" + (string.IsNullOrEmpty(student_name) ? "" : " for student_name: " + student_name)
                                                                        + (string.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                                                                        + (string.IsNullOrEmpty(contactUniqueId) ? "" : " for parentUniqueId: " + contactUniqueId)
                                                                        + (string.IsNullOrEmpty(relationDescriptor) ? "" : " for relationDescriptor: " + relationDescriptor)
                                                                        + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                                                        + (!contactPriority.HasValue ? "" : " for contactPriority: " + contactPriority.ToString())
                                                                        + (contactRestrictions == null ? "" : " for contactRestrictions: " + contactRestrictions.ToString())
                                                                        + (!emergencyContactStatus.HasValue ? "" : " for emergencyContactStatus: " + emergencyContactStatus.ToString())
                                                                        + (!primaryContactStatus.HasValue ? "" : " for primaryContactStatus: " + primaryContactStatus.ToString())
                                                                        + (!legalGuardian.HasValue ? "" : " for legalGuardian: " + legalGuardian.ToString())
                                                                        + (!livesWith.HasValue ? "" : " for livesWith: " + livesWith.ToString());
            rowData["API_RunDuration"] = api_RunDuration;
            rowData["RetriesInvoked"] = srvRetriesInvoked;
            rowData["HttpStatusCodes"] = httpStatusCodes;
            // Time for this page only, because the watch is restarted just below.
            rowData["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            // Restarts the per-page timer. This restart happens before the Reporting call, so that
            // call's time counts toward the next row, or toward the summary after the last row.
            watch.Restart();
            // Writes the row with this page's count under the StudentContactAssociations type.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(rowData, IxteZa.Reporting.RalvoBexResourceTypes.StudentContactAssociations, "Get", ref dt_detail, "QueryStudentContactAssociations", count: count);
        } while (next < numResults);

        // Summary timing covers only the last Reporting call and the loop exit, because of the
        // restart above.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Student Contact Association results count:" + results.Count().ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentContactAssociations, "004",
            true,
            sum_api_RunDuration.ToString(), sum_retriesInvoked.ToString(), "", watch.ElapsedMilliseconds.ToString());

        return results;

    }

}
