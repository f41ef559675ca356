/*
 * Pages through six collections of the remote API (community providers, contacts, course
 * transcripts, discipline actions, discipline incidents and grades) with one shared offset/limit
 * loop, gathering every returned record into one list per call. Each pass requests a page at the
 * current offset with apiLimit as its size, reads the Total-Count and timing headers, appends the
 * data, and uses the page size and requestTotalCount to decide whether another page is needed.
 * Every page, whether it succeeds or fails, adds one row to the shared dt_detail table through
 * Reporting. After the loop, a summary line gives the record count with the summed server time and
 * retries. Optional parameters are sent as request filters and echoed into each row's ERROR_STU
 * label. apiLimit and requestTotalCount are class members read by all six methods.
 */
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using IxteZa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;


public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Fetches every community provider with no filters, page by page, and returns them in the
    /// order received; dt_detail is handed on by ref to each Reporting call.
    /// </summary>
    private static List<RalvoBexCommunityProvider> QueryCommunityProviders(Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
        var stopwatch = Stopwatch.StartNew();
        var providersApi = new CommunityProvidersApi(clientConfigV7);
        // ncount holds the HTTP status of the latest response. It stays -1 if the first request
        // throws, and after a later failure it keeps the status of the last page that got that
        // far.
        var ncount = -1;
        // offset is the next record index to request and nlast is the index the loop must reach.
        // The loop runs while offset < nlast, so with both at 0 only a successful response can
        // keep it going.
        var offset = 0;
        var total_count = "";
        var nlast = 0;
        var headers = new Dictionary<string, string>();
        var providers = new List<RalvoBexCommunityProvider>();
        // These keep the last header values read and are not reset per page, so a page that fails
        // before its headers are read reports the previous page's figures in its row.
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";

        // Running sums of the server-reported ElapsedMilliseconds and RetriesInvoked headers
        // across all pages; they are used only in the summary line.
        var TotalElapsedMilliseconds = 0;
        var TotalRetriesInvoked = 0;
        do
        {
            // A new detail row for each page. pended is that page's record count; it stays 0 when
            // the request fails, and that 0 is what Reporting is given as the page's count.
            var dr_detail = dt_detail.NewRow();
            var pended = 0;
            try
            {
                // offset and apiLimit page the query, and requestTotalCount is forwarded as well;
                // the branches below treat it as meaning a trustworthy Total-Count header is
                // expected. Every other argument is null.
                var response = providersApi.GetCommunityProvidersWithHttpInfo(offset, apiLimit, null, null, null, null,
                    requestTotalCount, null, null, null, null, null, null, null, null, null, null, null, null, null,
                    null, null);
                ncount = response.StatusCode;
                // The cast through object compiles whatever the declared header type is. At run
                // time it succeeds only if the object really is a Dictionary<string, string>;
                // otherwise the catch ends the loop.
                headers = (Dictionary<string, string>)(object)response.Headers;
                pended = response.Data.Count;


                // nlast comes from the Total-Count header when it is present. Otherwise it is
                // providers.Count + pended, taken before AddRange, which equals the count after
                // this page (e.g. 200 + 40 = 240). A non-numeric header makes int.Parse throw into
                // the catch.
                nlast = headers.TryGetValue("Total-Count", out total_count)
                    ? int.Parse(total_count)
                    : providers.Count + pended;

                // TryGetValue sets its out variable to null when the key is missing, so a page
                // lacking either header makes the int.Parse calls below throw, and the catch then
                // stops paging.
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                TotalRetriesInvoked += int.Parse(RetriesInvoked);

                // Pages are appended in request order; offset is then moved to the new total so
                // the next request starts right after the last record held.
                providers.AddRange(response.Data);

                //----------------------------------------------------------------------------------------------------
                // Query Section - continue until total count is reached
                /*
                 * Providers offset begins at zero, this should be true over all apis, use like this:
                 * Get the first 100 records: "https://api.endpoint.com/v1/providers?offset=0&limit=100"
                 * Get the second 100 records: "https://api.endpoint.com/v1/providers?offset=100&limit=100"
                 * Get the third 100 records
                 */
                offset = providers.Count;
                // Traced with apiLimit 100: a short page such as 40 after 200 sets offset = nlast
                // = 240 and ends the loop. A full page without requestTotalCount sets nlast one
                // past offset (100 gives 101), forcing one more request. A full page with
                // requestTotalCount keeps nlast from the header, e.g. 250, and continues while
                // offset is below it.
                if ((pended > 0) && (pended < apiLimit)) // (this is the last page retrieved) 
                    offset = nlast = providers.Count;
                else if (!requestTotalCount && pended > 0 && pended == apiLimit)
                    nlast = offset + 1;
                else if (pended == 0)
                {
                    // An empty page throws when requestTotalCount is set, even if Total-Count was
                    // 0 on the first page, so an empty collection is still reported with an ERROR
                    // text. Without requestTotalCount, an empty page after full ones is the normal
                    // end.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = nlast = providers.Count;
                }
                //----------------------------------------------------------------------------------------------------
            }
            catch (Exception e1)
            {
                // Any failure in the try block, including cast and parse errors, becomes this
                // row's ERROR text. Setting offset to nlast stops the loop, and the records
                // already collected are still returned.
                dr_detail["ERROR"] = e1.Message;
                offset = nlast;
            }
            finally
            {
                // Runs on both paths so every row carries a status code, which is -1 when no
                // response ever arrived.
                dr_detail["ERROR_CODE"] = ncount.ToString();
            }

            // The label is only the method name, since this query has no filters to describe.
            dr_detail["ERROR_STU"] = "QueryCommunityProviders: ";
            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes;
            // This is local time since the last restart, so from the second page on it also
            // includes the previous page's Reporting call. API_RunDuration is the server's own
            // header figure.
            dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();
            // Adds the row to dt_detail under the CommunityProviders type together with this
            // page's record count; the fixed path string and number are passed as they stand.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CommunityProviders,
                "Get", ref dt_detail, "QueryCommunityProviders",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs",
                43814, pended);
        } while (offset < nlast);

        // The stopwatch was restarted after the last page, so the final argument covers only the
        // time since that restart. The two totals are sums of the per-page header values.
        Reporting.addSummaryLineToDetail("Query of CommunityProviders count:" + providers.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.CommunityProviders, "004", false, TotalElapsedMilliseconds.ToString(),
            TotalRetriesInvoked.ToString(), "",
            stopwatch.ElapsedMilliseconds.ToString());
        // The list is returned even after a failed page; only dt_detail shows that the result may
        // be partial.
        return providers;
    }

    /// <summary>
    /// Uses the same paging as QueryCommunityProviders on contacts. The two optional filters,
    /// ContactUniqueId and loginId, default to null and are sent with every page request.
    /// </summary>
    private static List<RalvoBexContact> QueryContacts(Configuration clientConfigV7,
        ref DataTable dt_detail, string ContactUniqueId = null, string loginId = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var contactApi = new ContactsApi(clientConfigV7);
        var ncount = -1;
        var offset = 0;
        var total_count = "";
        var nlast = 0;
        var headers = new Dictionary<string, string>();
        var contacts = new List<RalvoBexContact>();
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";

        var TotalElapsedMilliseconds = 0;
        var TotalRetriesInvoked = 0;
        do
        {
            var dr_detail = dt_detail.NewRow();
            var pended = 0;
            try
            {
                // ContactUniqueId sits right after requestTotalCount and loginId further along;
                // every other filter slot is null.
                var response = contactApi.GetContactsWithHttpInfo(offset, apiLimit, null, null,
                    null, null, requestTotalCount, ContactUniqueId, null, null, null, null, null, null, null, null, null,
                    loginId, null, null, null, null, null, null);
                ncount = response.StatusCode;
                headers = (Dictionary<string, string>)(object)response.Headers;
                pended = response.Data.Count;


                // The fallback is the count after this page, e.g. 100 held + 37 received = 137,
                // which is why it is read before AddRange.
                nlast = headers.TryGetValue("Total-Count", out total_count)
                    ? int.Parse(total_count)
                    : contacts.Count + pended;

                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                // Parsing null here (a missing header) throws, so a response without timing
                // headers ends paging after its data was read but before it was added.
                TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                TotalRetriesInvoked += int.Parse(RetriesInvoked);

                contacts.AddRange(response.Data);

                //----------------------------------------------------------------------------------------------------
                // Query Section - continue until total count is reached
                /*
                 * Contacts offset begins at zero, this should be true over all apis, use like this:
                 * Get the first 100 records: "https://api.endpoint.com/v1/contacts?offset=0&limit=100"
                 * Get the second 100 records: "https://api.endpoint.com/v1/contacts?offset=100&limit=100"
                 * Get the third 100 records
                 */
                offset = contacts.Count;
                // A filtered query that returns a single record on its first page ends here with
                // offset = nlast = 1, as long as apiLimit is above 1.
                if ((pended > 0) && (pended < apiLimit)) // (this is the last page retrieved) 
                    offset = nlast = contacts.Count;
                else if (!requestTotalCount && pended > 0 && pended == apiLimit)
                    nlast = offset + 1;
                else if (pended == 0)
                {
                    // With requestTotalCount set, a filter that matches nothing produces an empty
                    // first page and ends up here, so the row gets an ERROR text and an empty list
                    // is returned.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = nlast = contacts.Count;
                }
                //----------------------------------------------------------------------------------------------------
            }
            catch (Exception e1)
            {
                dr_detail["ERROR"] = e1.Message;
                // nlast still holds the last value set, so offset < nlast is false and the
                // do-while exits after this row is reported.
                offset = nlast;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = ncount.ToString();
            }

            // Each non-empty filter is appended, e.g. "QueryContacts: for loginId: x". With
            // neither filter the label is just "QueryContacts:".
            dr_detail["ERROR_STU"] = "QueryContacts:" +
                                     (string.IsNullOrEmpty(ContactUniqueId)
                                         ? ""
                                         : " for ContactUniqueId: " + ContactUniqueId) +
                                     (string.IsNullOrEmpty(loginId) ? "" : " for loginId: " + loginId);

            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();
            // Rows are filed under the Contacts type; pended is 0 for a failed page.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.Contacts, "Get",
                ref dt_detail, "QueryContacts",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs",
                43924, pended);
        } while (offset < nlast);

        // Summarises all pages in one line under the Contacts type, using the same fixed arguments
        // as the other queries.
        Reporting.addSummaryLineToDetail("Query of Contacts count:" + contacts.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.Contacts, "004", false, TotalElapsedMilliseconds.ToString(),
            TotalRetriesInvoked.ToString(), "",
            stopwatch.ElapsedMilliseconds.ToString());
        return contacts;
    }



    /// <summary>
    /// Pages through course transcripts using stateId, courseCode, educationOrganizationId and id
    /// as request filters. student_name is not sent and appears only in the row label.
    /// </summary>
    private static List<RalvoBexCourseTranscript> QueryCourseTranscript(Configuration clientConfigV7,
        ref DataTable dt_detail, string stateId = null, string courseCode = null, int? educationOrganizationId = null,
        string id = null, string student_name = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var courseTranscriptsApi = new CourseTranscriptsApi(clientConfigV7);
        var ncount = -1;
        var offset = 0;
        var total_count = "";
        var nlast = 0;
        var headers = new Dictionary<string, string>();
        var records = new List<RalvoBexCourseTranscript>();
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";

        var TotalElapsedMilliseconds = 0;
        var TotalRetriesInvoked = 0;
        do
        {
            var dr_detail = dt_detail.NewRow();
            var pended = 0;
            try
            {
                // The four filters sit in separate positions of the long argument list; keep them
                // aligned if the signature changes.
                var response = courseTranscriptsApi.GetCourseTranscriptsWithHttpInfo(
                    offset, apiLimit, null, null, null, null,
                    requestTotalCount, null, courseCode, null, educationOrganizationId, null, stateId, null, null,
                    null, null, null, null, null, null, null, null, null, null,
                    null,
                    null, null, null, null,
                    null, null, id, null, null, null, null, null);
                ncount = response.StatusCode;
                headers = (Dictionary<string, string>)(object)response.Headers;
                pended = response.Data.Count;


                // With Total-Count present this is the server's full match count, not the count
                // held so far.
                nlast = headers.TryGetValue("Total-Count", out total_count)
                    ? int.Parse(total_count)
                    : records.Count + pended;

                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                // Only the numeric headers are summed; HttpStatusCodes is copied into each row as
                // text and never totalled.
                TotalRetriesInvoked += int.Parse(RetriesInvoked);

                records.AddRange(response.Data);

                //----------------------------------------------------------------------------------------------------
                // Query Section - continue until total count is reached
                /*
                 * Contacts offset begins at zero, this should be true over all apis, use like this:
                 * Get the first 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=0&limit=100"
                 * Get the second 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=100&limit=100"
                 * Get the third 100 records
                 */
                offset = records.Count;
                // Example with apiLimit 100 and Total-Count 250: pages of 100, 100 and 50 leave
                // offset at 100, then 200, then 250, and this branch ends the loop on the third
                // page.
                if ((pended > 0) && (pended < apiLimit)) // (this is the last page retrieved) 
                    offset = nlast = records.Count;
                else if (!requestTotalCount && pended > 0 && pended == apiLimit)
                    nlast = offset + 1;
                else if (pended == 0)
                {
                    // Reaching an empty page while Total-Count still asks for more means the
                    // header overstated the total, so the loop stops with an ERROR row.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = nlast = records.Count;
                }
                //----------------------------------------------------------------------------------------------------
            }
            catch (Exception e1)
            {
                dr_detail["ERROR"] = e1.Message;
                // This stops paging after the first failure; there is no retry at this level.
                offset = nlast;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = ncount.ToString();
            }

            // Filters are labelled in this fixed order, and the organization id only when it has a
            // value, e.g. "QueryCourseTranscript: for stateId: s for courseCode: c".
            dr_detail["ERROR_STU"] = "QueryCourseTranscript:" +
                                     (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                                     (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                                     (string.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode) +
                                     (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                                     (!educationOrganizationId.HasValue
                                         ? ""
                                         : " for educationOrganizationId: " +
                                           educationOrganizationId.ToString());

            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();
            // Rows are filed under the CourseTranscripts type.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseTranscripts,
                "Get", ref dt_detail, "QueryCourseTranscript",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs",
                44052, pended);
        } while (offset < nlast);

        // Only the time since the last page's restart goes into the final argument.
        Reporting.addSummaryLineToDetail("Query of Course Transcript results count:" + records.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.CourseTranscripts, "004", false, TotalElapsedMilliseconds.ToString(),
            TotalRetriesInvoked.ToString(), "",
            stopwatch.ElapsedMilliseconds.ToString());
        return records;
    }

    /// <summary>
    /// Pages through discipline actions filtered by stateId and responsibilitySchoolId.
    /// student_name only labels the rows.
    /// </summary>
    private static List<RalvoBexDisciplineAction> QueryDisciplineActions(Configuration clientConfigV7,
        ref DataTable dt_detail, string stateId = null, string student_name = null, int? responsibilitySchoolId = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var records_api = new DisciplineActionsApi(clientConfigV7);
        var ncount = -1;
        var offset = 0;
        var total_count = "";
        var nlast = 0;
        var headers = new Dictionary<string, string>();
        var records = new List<RalvoBexDisciplineAction>();
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";

        var TotalElapsedMilliseconds = 0;
        var TotalRetriesInvoked = 0;
        do
        {
            var dr_detail = dt_detail.NewRow();
            var pended = 0;
            try
            {
                // stateId and responsibilitySchoolId are the only non-null filters; both may be
                // null, in which case no filter value is sent.
                var response = records_api.GetDisciplineActionsWithHttpInfo(offset, apiLimit, null, null, null, null,
                    requestTotalCount, null, null, stateId, responsibilitySchoolId, null, null, null, null, null,
                    null, null, null);
                ncount = response.StatusCode;
                headers = (Dictionary<string, string>)(object)response.Headers;
                pended = response.Data.Count;


                // The header value replaces nlast on every page, so a total that changes between
                // pages moves the loop's end with it.
                nlast = headers.TryGetValue("Total-Count", out total_count)
                    ? int.Parse(total_count)
                    : records.Count + pended;

                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                TotalRetriesInvoked += int.Parse(RetriesInvoked);

                records.AddRange(response.Data);

                //----------------------------------------------------------------------------------------------------
                // Query Section - continue until total count is reached
                /*
                 * Contacts offset begins at zero, this should be true over all apis, use like this:
                 * Get the first 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=0&limit=100"
                 * Get the second 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=100&limit=100"
                 * Get the third 100 records
                 */
                offset = records.Count;
                // The short-page test relies on apiLimit matching the page size the server
                // actually returns. A server that caps pages below apiLimit makes a full page look
                // like the last one.
                if ((pended > 0) && (pended < apiLimit)) // (this is the last page retrieved) 
                    offset = nlast = records.Count;
                else if (!requestTotalCount && pended > 0 && pended == apiLimit)
                    nlast = offset + 1;
                else if (pended == 0)
                {
                    // The same empty-page rule as the other queries: an error when
                    // requestTotalCount is set, otherwise the end of the data.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = nlast = records.Count;
                }
                //----------------------------------------------------------------------------------------------------
            }
            catch (Exception e1)
            {
                dr_detail["ERROR"] = e1.Message;
                // Once offset equals nlast, the row below is still written before the loop exits.
                offset = nlast;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = ncount.ToString();
            }

            // The school id appears as " for schoolId: " followed by its value only when it has
            // one.
            dr_detail["ERROR_STU"] = "QueryDisciplineActions:" +
                                     (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                                     (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                                     (!responsibilitySchoolId.HasValue
                                         ? ""
                                         : " for schoolId: " + responsibilitySchoolId);

            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();
            // Rows are filed under the DisciplineActions type.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.DisciplineActions,
                "Get", ref dt_detail, "QueryDisciplineActions",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs",
                44165, pended);
        } while (offset < nlast);

        Reporting.addSummaryLineToDetail("Query of Discipline Actions result Count :" + records.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.DisciplineActions, "004", false, TotalElapsedMilliseconds.ToString(),
            TotalRetriesInvoked.ToString(), "",
            stopwatch.ElapsedMilliseconds.ToString());
        // The list holds the records from every page that succeeded.
        return records;
    }

    /// <summary>
    /// Pages through discipline incidents filtered by incidentIdentifier and schoolId, both
    /// optional.
    /// </summary>
    private static List<RalvoBexDisciplineIncident> QueryDisciplineIncidents(Configuration clientConfigV7,
        ref DataTable dt_detail, string incidentIdentifier = null, int? schoolId = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var records_api = new DisciplineIncidentsApi(clientConfigV7);
        var ncount = -1;
        var offset = 0;
        var total_count = "";
        var nlast = 0;
        var headers = new Dictionary<string, string>();
        var records = new List<RalvoBexDisciplineIncident>();
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";

        var TotalElapsedMilliseconds = 0;
        var TotalRetriesInvoked = 0;
        do
        {
            var dr_detail = dt_detail.NewRow();
            var pended = 0;
            try
            {
                // incidentIdentifier and schoolId come right after requestTotalCount in the
                // argument list.
                var response = records_api.GetDisciplineIncidentsWithHttpInfo(offset, apiLimit, null, null, null, null,
                    requestTotalCount, incidentIdentifier, schoolId, null, null, null, null, null, null, null, null,
                    null, null, null);
                ncount = response.StatusCode;
                headers = (Dictionary<string, string>)(object)response.Headers;
                pended = response.Data.Count;


                // An unparsable Total-Count makes int.Parse throw before nlast changes, so the
                // catch stops the loop using the previous nlast.
                nlast = headers.TryGetValue("Total-Count", out total_count)
                    ? int.Parse(total_count)
                    : records.Count + pended;

                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                TotalRetriesInvoked += int.Parse(RetriesInvoked);

                records.AddRange(response.Data);

                //----------------------------------------------------------------------------------------------------
                // Query Section - continue until total count is reached
                /*
                 * Contacts offset begins at zero, this should be true over all apis, use like this:
                 * Get the first 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=0&limit=100"
                 * Get the second 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=100&limit=100"
                 * Get the third 100 records
                 */
                offset = records.Count;
                // The three cases match the other queries; for an unfiltered run the loop's length
                // is set by Total-Count or by the first short or empty page.
                if ((pended > 0) && (pended < apiLimit)) // (this is the last page retrieved) 
                    offset = nlast = records.Count;
                else if (!requestTotalCount && pended > 0 && pended == apiLimit)
                    nlast = offset + 1;
                else if (pended == 0)
                {
                    // Without requestTotalCount, an empty page leaves offset and nlast equal to
                    // the records held, which ends the loop.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = nlast = records.Count;
                }
                //----------------------------------------------------------------------------------------------------
            }
            catch (Exception e1)
            {
                dr_detail["ERROR"] = e1.Message;
                offset = nlast;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = ncount.ToString();
            }

            // Unlike the other labels, this one has no method name and always lists both filters,
            // writing NULL for a missing one; an empty incidentIdentifier prints as empty text,
            // not NULL.
            dr_detail["ERROR_STU"] = "schoolId: " + (!schoolId.HasValue ? "NULL" : schoolId.ToString()) +
                                     ", incidentIdentifier: " + (incidentIdentifier == null ? "NULL" : incidentIdentifier);

            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();
            // Rows are filed under the DisciplineIncidents type.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.DisciplineIncidents,
                "Get", ref dt_detail, "QueryDisciplineIncidents",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs",
                44271, pended);
        } while (offset < nlast);

        // The count in the text is the number of records collected, which can be below Total-Count
        // after a failure.
        Reporting.addSummaryLineToDetail("Query of DisciplineIncidents result Count:" + records.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.DisciplineIncidents, "004", false, TotalElapsedMilliseconds.ToString(),
            TotalRetriesInvoked.ToString(), "",
            stopwatch.ElapsedMilliseconds.ToString());
        return records;
    }

    /// <summary>
    /// Pages through grades filtered by stateId, schoolId, localCourseCode, sectionIdentifier and
    /// id. student_name is used only in the row label.
    /// </summary>
    private static List<RalvoBexGrade> QueryGrades(Configuration clientConfigV7,
        ref DataTable dt_detail, string stateId = null, int? schoolId = null, string localCourseCode = null,
        string sectionIdentifier = null, string id = null, string student_name = null)
    {
        var stopwatch = Stopwatch.StartNew();
        var records_api = new GradesApi(clientConfigV7);
        var ncount = -1;
        var offset = 0;
        var total_count = "";
        var nlast = 0;
        var headers = new Dictionary<string, string>();
        var records = new List<RalvoBexGrade>();
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";

        var TotalElapsedMilliseconds = 0;
        var TotalRetriesInvoked = 0;
        do
        {
            var dr_detail = dt_detail.NewRow();
            var pended = 0;
            try
            {
                // Each of the five filters has its own position among the nulls; moving one would
                // send it as a different filter.
                var response = records_api.GetGradesWithHttpInfo(offset, apiLimit, null, null,
                    null, null, requestTotalCount, null, null, null, schoolId, null, null, localCourseCode, null,
                    sectionIdentifier, null, stateId, null, null, null, null, null, id, null, null, null);
                ncount = response.StatusCode;
                headers = (Dictionary<string, string>)(object)response.Headers;
                pended = response.Data.Count;


                // With a full first page and no header, nlast is first 100, then the branch below
                // raises it to 101 so paging goes on.
                nlast = headers.TryGetValue("Total-Count", out total_count)
                    ? int.Parse(total_count)
                    : records.Count + pended;

                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                // A header holding a value outside the int range makes int.Parse throw, which also
                // ends paging through the catch.
                TotalRetriesInvoked += int.Parse(RetriesInvoked);

                records.AddRange(response.Data);

                //----------------------------------------------------------------------------------------------------
                // Query Section - continue until total count is reached
                /*
                 * Contacts offset begins at zero, this should be true over all apis, use like this:
                 * Get the first 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=0&limit=100"
                 * Get the second 100 records: "https://api.endpoint.com/v1/educationStagingEducationOrganizationIdentificationCodes?offset=100&limit=100"
                 * Get the third 100 records
                 */
                offset = records.Count;
                // Example without requestTotalCount and apiLimit 100: pages of 100 then 0 give
                // nlast 101, then offset = nlast = 100 in the empty-page branch, and the loop ends
                // after two requests.
                if ((pended > 0) && (pended < apiLimit)) // (this is the last page retrieved) 
                    offset = nlast = records.Count;
                else if (!requestTotalCount && pended > 0 && pended == apiLimit)
                    nlast = offset + 1;
                else if (pended == 0)
                {
                    // This branch is also reached when the first page of a filtered query is
                    // empty.
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = nlast = records.Count;
                }
                //----------------------------------------------------------------------------------------------------
            }
            catch (Exception e1)
            {
                dr_detail["ERROR"] = e1.Message;
                offset = nlast;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = ncount.ToString();
            }

            // Each non-empty filter is appended in turn, and schoolId only when it has a value.
            dr_detail["ERROR_STU"] = "QueryGrades:" +
                                     (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                                     (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                                     (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                                     (string.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier) +
                                     (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                                     (!schoolId.HasValue
                                         ? ""
                                         : " for schoolId: " +
                                           schoolId.ToString());

            dr_detail["API_RunDuration"] = ElapsedMilliseconds;
            dr_detail["RetriesInvoked"] = RetriesInvoked;
            dr_detail["HttpStatusCodes"] = HttpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            stopwatch.Restart();
            // Rows are filed under the Grades type with the page's record count.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.Grades,
                "Get", ref dt_detail, "QueryGrades",
                "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs",
                44379, pended);
        } while (offset < nlast);

        // One summary row for the whole grades query, after its last page row.
        Reporting.addSummaryLineToDetail("Query of Grades results count:" + records.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.Grades, "004", false, TotalElapsedMilliseconds.ToString(),
            TotalRetriesInvoked.ToString(), "",
            stopwatch.ElapsedMilliseconds.ToString());
        // Returns every grade gathered, in page order.
        return records;
    }
}
