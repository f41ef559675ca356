/*
 * Pages through five student-association resources of a remote API, each in its own static method
 * on the partial class ralvobex_ne. Every method builds an SDK client from the supplied
 * configuration and requests pages of apiLimit records starting at a running offset. It adds each
 * page to one list and, for each request, writes one detail row to dt_detail with the status code,
 * any error, the timing and retry headers and the local run time. Paging stops when offset catches
 * up with totalRecordCount, and a "004" summary row with the totals closes the run. The CTE
 * program association query comes in two forms, one returning the main SDK models and a _v6 one
 * returning v6 models; the three discipline-incident association queries work the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;

using IxteZa.DataUtil;

using static System.Web.HttpContext;
using static ZENRETIX.ralvobex_ne_func;
using static ZENRETIX.Globals;
using static IxteZa.Reporting;


public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Gathers every CTE program association that matches the optional filters, one page per loop
    /// pass, and returns them all in one list; dt_detail gets one row per page request plus one
    /// closing summary row. A null or empty filter string is still passed to the API call, but it
    /// adds no text to the row's ERROR_STU label.
    /// </summary>
    static List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentCTEProgramAssociation> QueryStudentCTEProgramAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7,
                ref DataTable dt_detail, string studentUniqueId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        // Measures local time per page: the time from the last restart to each row is written to
        // ZENRETIX_RunDuration, and the stopwatch is then restarted.
        var rstc = System.Diagnostics.Stopwatch.StartNew();
        var apiStudentCTEProgramAssociations = new MelbeLix.Sdk.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);

        // errNumV7 stays -1 until a response arrives, so -1 in ERROR_CODE means no request has
        // returned a status. offset and totalRecordCount both start at 0, but the do-while still
        // makes the first request before the test.
        int errNumV7 = -1, offset = 0, totalRecordCount = 0; string str_totalRecordCount = "";
        Dictionary<string, string> responseJsonV7 = null;
        List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentCTEProgramAssociation> studentCTEProgramAssociationAllRecList = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentCTEProgramAssociation>();
        // The rs_ values keep whatever the last page's headers held and are written to each detail
        // row; the tot_ values add up every page for the summary row.
        var rs_ElapsedMilliseconds = ""; var rs_RetriesInvoked = ""; var rs_HttpStatusCodes = ""; int tot_ElapsedMilliseconds = 0, tot_RetriesInvoked = 0;
        do
        {
            // A new row is made for each page, so every request, good or failed, gets its own
            // report line.
            DataRow nrow = (DataRow)dt_detail.NewRow();

            // Reset here so that a failed request reports zero countable records to the row added
            // below.
            int recCount = 0;
            try
            {
                // The int? organization id is widened to long? for the API; a null id stays null.
                var studentCTEProgramAssociationsAPI_resp = apiStudentCTEProgramAssociations.GetStudentCTEProgramAssociationsWithHttpInfo(
                    offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                    programName: programName, programTypeDescriptor: programTypeDescriptor, studentUniqueId: studentUniqueId,
                    educationOrganizationId: educationOrganizationId == null ? (long?)null : educationOrganizationId);
                errNumV7 = studentCTEProgramAssociationsAPI_resp.StatusCode;
                // If the headers are not a Dictionary<string, string>, the as cast yields null,
                // and the unguarded TryGetValue on the next line throws into the catch, which ends
                // the paging.
                responseJsonV7 = studentCTEProgramAssociationsAPI_resp.Headers as Dictionary<string, string>;

                recCount = studentCTEProgramAssociationsAPI_resp.Data.Count;
                // With a Total-Count header the server's total is used; without one the total is
                // just what has been fetched so far, so the loop only goes on if a branch below
                // raises it.
                totalRecordCount = (responseJsonV7.TryGetValue("Total-Count", out str_totalRecordCount)) ? int.Parse(str_totalRecordCount) : studentCTEProgramAssociationAllRecList.Count + recCount;
                // A missing header sets the out string to null; a null header dictionary skips the
                // call and keeps the previous page's value.
                responseJsonV7?.TryGetValue("ElapsedMilliseconds", out rs_ElapsedMilliseconds);
                responseJsonV7?.TryGetValue("RetriesInvoked", out rs_RetriesInvoked);
                responseJsonV7?.TryGetValue("HttpStatusCodes", out rs_HttpStatusCodes);
                // A missing or non-numeric timing or retry header makes int.Parse throw before the
                // page is added to the list, and the catch then ends the loop.
                tot_ElapsedMilliseconds += int.Parse(rs_ElapsedMilliseconds); tot_RetriesInvoked += int.Parse(rs_RetriesInvoked);

                // The page is appended before offset is computed, so offset always equals the
                // number of records held.
                studentCTEProgramAssociationAllRecList.AddRange(studentCTEProgramAssociationsAPI_resp.Data);

                // The next request starts right after the last record held, e.g. 200 after two
                // full pages of 100.
                offset = studentCTEProgramAssociationAllRecList.Count;
                // With apiLimit 100 and Total-Count 250: pages of 100 and 100 fall through the
                // branches, and a last page of 50 sets offset and total to 250 and stops the loop.
                // With requestTotalCount false, a full page raises the total to offset + 1 to
                // force one more request, and an empty page then sets both to the count and stops.
                // An empty page with requestTotalCount true throws into the catch. If
                // requestTotalCount is true but no header comes back, a full page leaves total
                // equal to offset and stops the loop.
                if (recCount > 0 && recCount < apiLimit)/* Less records resturned than Pagelimit */
                    offset = totalRecordCount = studentCTEProgramAssociationAllRecList.Count;
                else if (!requestTotalCount && recCount > 0 && recCount == apiLimit) /* MN 3.2,3.3 only. */
                    totalRecordCount = offset + 1;
                else if (recCount == 0) /* Exceeds last page. */
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalRecordCount = studentCTEProgramAssociationAllRecList.Count;
            }
            catch (Exception ex)
            {
                // The exception message is recorded on this page's row instead of being rethrown,
                // so the caller still gets the records gathered before the failure.
                nrow["ERROR"] = ex.Message;
                // Making offset equal totalRecordCount makes the loop test false, so any error
                // ends the paging.
                offset = totalRecordCount;
            }
            finally
            {
                // Runs on success and on error; after a failed call it still holds the previous
                // page's status code, or -1 if no call has returned.
                nrow["ERROR_CODE"] = errNumV7.ToString();
            }
            // The label lists only the filters that were given; e.g. only programName "X" gives
            // the prefix followed by " for programName: X".
            nrow["ERROR_STU"] = "QueryCourseTranscript:" +
                (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}") +
                (string.IsNullOrEmpty(studentUniqueId) ? "" : $" for stateId: {studentUniqueId}") +
                (string.IsNullOrEmpty(programName) ? "" : $" for programName: {programName}") +
                (string.IsNullOrEmpty(programTypeDescriptor) ? "" : $" for programTypeDescriptor: {programTypeDescriptor}") +
                (educationOrganizationId == null ? "" : $" for educationOrganizationId: {educationOrganizationId}");
            // These header values are strings copied as received and may be null when a header was
            // missing.
            nrow["API_RunDuration"] = rs_ElapsedMilliseconds; nrow["RetriesInvoked"] = rs_RetriesInvoked;
            nrow["HttpStatusCodes"] = rs_HttpStatusCodes;
            // Covers the time since the last restart, so it includes the API call and the header
            // parsing for this page.
            nrow["ZENRETIX_RunDuration"] = rstc.ElapsedMilliseconds.ToString();
            rstc.Restart();
            // recCount goes along as the countable record total for this request; it is 0 on error
            // or on an empty page.
            AddCountableRowToRalvoBexReportWithDefaults(nrow, RalvoBexResourceTypes.studentCTEProgramAssociations, transType: "Get", ref dt_detail, recCountable: recCount);
        }
        while (offset < totalRecordCount);
        // The summary totals add up the per-page header values; its local run time covers only the
        // work after the last restart.
        addSummaryLineToDetail("Query of Student CTE Program Association results count:" + studentCTEProgramAssociationAllRecList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.studentCTEProgramAssociations,
                                    rowType: "004", ElapsedMilliseconds: tot_ElapsedMilliseconds.ToString(), RetriesInvoked: tot_RetriesInvoked.ToString(), ZENRETIX_RunDuration: rstc.ElapsedMilliseconds.ToString());
        // The list may be partial if a page failed; the failure shows only in that page's ERROR
        // cell.
        return studentCTEProgramAssociationAllRecList;
    }


    /// <summary>
    /// Same paging and reporting as the method above, but it uses the v6 API client and returns v6
    /// models while taking the same configuration object.
    /// </summary>
    static List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation> QueryStudentCTEProgramAssociations_v6(MelbeLix.Sdk.Client.Configuration clientConfigV7,
                ref DataTable dt_detail, string studentUniqueId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
    {
        var rstc = System.Diagnostics.Stopwatch.StartNew();
        // The v6 client is built from the same configuration as the main client.
        var apiStudentCTEProgramAssociations = new MelbeLix.Sdk.v6.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);

        int errNumV7 = -1, offset = 0, totalRecordCount = 0; string str_totalRecordCount = "";
        Dictionary<string, string> responseJsonV7 = null;
        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation> studentCTEProgramAssociationAllRecList = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation>();
        var rs_ElapsedMilliseconds = ""; var rs_RetriesInvoked = ""; var rs_HttpStatusCodes = ""; int tot_ElapsedMilliseconds = 0, tot_RetriesInvoked = 0;
        do
        {
            DataRow nrow = (DataRow)dt_detail.NewRow();

            int recCount = 0;
            try
            {
                // Unlike the main version, the int? organization id is passed as it is, with no
                // widening to long?.
                var studentCTEProgramAssociationsAPI_resp = apiStudentCTEProgramAssociations.GetStudentCTEProgramAssociationsWithHttpInfo(
                    offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                    programName: programName, programTypeDescriptor: programTypeDescriptor, studentUniqueId: studentUniqueId,
                    educationOrganizationId: educationOrganizationId);
                errNumV7 = studentCTEProgramAssociationsAPI_resp.StatusCode;
                responseJsonV7 = studentCTEProgramAssociationsAPI_resp.Headers as Dictionary<string, string>;

                recCount = studentCTEProgramAssociationsAPI_resp.Data.Count;
                // The same rule applies: the header total wins, and the fetched count is the
                // fallback.
                totalRecordCount = (responseJsonV7.TryGetValue("Total-Count", out str_totalRecordCount)) ? int.Parse(str_totalRecordCount) : studentCTEProgramAssociationAllRecList.Count + recCount;
                responseJsonV7?.TryGetValue("ElapsedMilliseconds", out rs_ElapsedMilliseconds);
                responseJsonV7?.TryGetValue("RetriesInvoked", out rs_RetriesInvoked);
                responseJsonV7?.TryGetValue("HttpStatusCodes", out rs_HttpStatusCodes);
                tot_ElapsedMilliseconds += int.Parse(rs_ElapsedMilliseconds); tot_RetriesInvoked += int.Parse(rs_RetriesInvoked);

                studentCTEProgramAssociationAllRecList.AddRange(studentCTEProgramAssociationsAPI_resp.Data);

                offset = studentCTEProgramAssociationAllRecList.Count;
                // The same three-way stop test as above, so a short page, an empty page or an
                // error ends the loop.
                if (recCount > 0 && recCount < apiLimit)/* Less records resturned than Pagelimit */
                    offset = totalRecordCount = studentCTEProgramAssociationAllRecList.Count;
                else if (!requestTotalCount && recCount > 0 && recCount == apiLimit) /* MN 3.2,3.3 only. */
                    totalRecordCount = offset + 1;
                else if (recCount == 0) /* Exceeds last page. */
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalRecordCount = studentCTEProgramAssociationAllRecList.Count;
            }
            catch (Exception ex)
            {
                nrow["ERROR"] = ex.Message;
                // Ends the loop on any error; what was gathered so far is still returned.
                offset = totalRecordCount;
            }
            finally
            {
                nrow["ERROR_CODE"] = errNumV7.ToString();
            }
            // The label text and its filter order match the main CTE method, so rows from both
            // read alike in the report.
            nrow["ERROR_STU"] = "QueryCourseTranscript:" +
                (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}") +
                (string.IsNullOrEmpty(studentUniqueId) ? "" : $" for stateId: {studentUniqueId}") +
                (string.IsNullOrEmpty(programName) ? "" : $" for programName: {programName}") +
                (string.IsNullOrEmpty(programTypeDescriptor) ? "" : $" for programTypeDescriptor: {programTypeDescriptor}") +
                (educationOrganizationId == null ? "" : $" for educationOrganizationId: {educationOrganizationId}")
                ;
            nrow["API_RunDuration"] = rs_ElapsedMilliseconds; nrow["RetriesInvoked"] = rs_RetriesInvoked;
            nrow["HttpStatusCodes"] = rs_HttpStatusCodes;
            nrow["ZENRETIX_RunDuration"] = rstc.ElapsedMilliseconds.ToString();
            rstc.Restart();
            AddCountableRowToRalvoBexReportWithDefaults(nrow, RalvoBexResourceTypes.studentCTEProgramAssociations, transType: "Get", ref dt_detail, recCountable: recCount);
        }
        while (offset < totalRecordCount);
        addSummaryLineToDetail("Query of Student CTE Program Association results count:" + studentCTEProgramAssociationAllRecList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.studentCTEProgramAssociations,
                                    rowType: "004", ElapsedMilliseconds: tot_ElapsedMilliseconds.ToString(), RetriesInvoked: tot_RetriesInvoked.ToString(), ZENRETIX_RunDuration: rstc.ElapsedMilliseconds.ToString());
        return studentCTEProgramAssociationAllRecList;
    }
    /// <summary>
    /// Fetches the v6 student discipline incident associations, filtered by incident, school or
    /// student, with the same paging, per-page rows and summary row as the CTE queries.
    /// </summary>
    static List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> QueryStudentDisciplineIncidentAssociation_v6(MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, int? schoolId = null, string stateId = null, string student_name = null, string incident_id = null)
    {
        var rstc = System.Diagnostics.Stopwatch.StartNew();
        // Built from the same configuration as the other methods, but with the v6 discipline
        // incident association API.
        var apiV6 = new MelbeLix.Sdk.v6.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);
        int errNumV6 = -1, offset = 0, totalRecordCount = 0; string str_totalRecordCount = "";
        Dictionary<string, string> responseJsonV6 = null;
        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> disciplineIncidentAssociationAllRecList = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation>();
        var rs_ElapsedMilliseconds = ""; var rs_RetriesInvoked = ""; var rs_HttpStatusCodes = ""; int tot_ElapsedMilliseconds = 0, tot_RetriesInvoked = 0;
        do
        {
            DataRow nrow = (DataRow)dt_detail.NewRow();

            int recCount = 0;
            try
            {
                /*StudentDisciplineIncidentAssociationsApi*/
                var resp_DisciplineIncidentAssociation = apiV6.GetStudentDisciplineIncidentAssociationsWithHttpInfo(
                    offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                    incidentIdentifier: incident_id, schoolId: schoolId, studentId: stateId);
                // errNumV6 plays the same role as errNumV7 elsewhere, with -1 meaning no response
                // yet.
                errNumV6 = resp_DisciplineIncidentAssociation.StatusCode;
                responseJsonV6 = resp_DisciplineIncidentAssociation.Headers as Dictionary<string, string>;

                recCount = resp_DisciplineIncidentAssociation.Data.Count;
                // When no Total-Count header comes back, the total falls back to the count fetched
                // so far plus this page.
                totalRecordCount = (responseJsonV6.TryGetValue("Total-Count", out str_totalRecordCount)) ? int.Parse(str_totalRecordCount) : disciplineIncidentAssociationAllRecList.Count + recCount;
                responseJsonV6?.TryGetValue("ElapsedMilliseconds", out rs_ElapsedMilliseconds);
                responseJsonV6?.TryGetValue("RetriesInvoked", out rs_RetriesInvoked);
                responseJsonV6?.TryGetValue("HttpStatusCodes", out rs_HttpStatusCodes);
                tot_ElapsedMilliseconds += int.Parse(rs_ElapsedMilliseconds); tot_RetriesInvoked += int.Parse(rs_RetriesInvoked);

                disciplineIncidentAssociationAllRecList.AddRange(resp_DisciplineIncidentAssociation.Data);

                offset = disciplineIncidentAssociationAllRecList.Count;
                // As in the CTE queries, a page shorter than apiLimit is taken as the last one,
                // even if the header promised more records.
                if (recCount > 0 && recCount < apiLimit)/* Less records resturned than Pagelimit */
                    offset = totalRecordCount = disciplineIncidentAssociationAllRecList.Count;
                else if (!requestTotalCount && recCount > 0 && recCount == apiLimit) /* MN 3.2,3.3 only. */
                    totalRecordCount = offset + 1;
                else if (recCount == 0) /* Exceeds last page. */
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalRecordCount = disciplineIncidentAssociationAllRecList.Count;

            }
            catch (Exception ex)
            {
                // The message goes to this page's row; the records from earlier pages are still
                // returned.
                nrow["ERROR"] = ex.Message;
                offset = totalRecordCount;
            }
            finally
            {
                nrow["ERROR_CODE"] = errNumV6.ToString();
            }
            // Filters that are null or empty add nothing to the label, so a call with no filters
            // leaves just the method prefix.
            nrow["ERROR_STU"] = "QueryStudentDisciplineIncidentAssociation:" +
                (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}") +
                (string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}") +
                (string.IsNullOrEmpty(incident_id) ? "" : $" Incident#: {incident_id}") +
                (schoolId == null ? "" : $" Incident#: {schoolId}");
            nrow["API_RunDuration"] = rs_ElapsedMilliseconds; nrow["RetriesInvoked"] = rs_RetriesInvoked;
            nrow["HttpStatusCodes"] = rs_HttpStatusCodes;
            nrow["ZENRETIX_RunDuration"] = rstc.ElapsedMilliseconds.ToString();
            rstc.Restart();
            // The row is filed under the discipline incident association resource type, so its
            // counts group apart from the CTE rows.
            AddCountableRowToRalvoBexReportWithDefaults(nrow, RalvoBexResourceTypes.studentDisciplineIncidentAssociations, transType: "Get", ref dt_detail, recCountable: recCount);
        }
        while (offset < totalRecordCount);
        // The closing row gives the number of associations found and the summed API time and
        // retries across all pages.
        addSummaryLineToDetail("Total DisciplineIncidents Found :" + disciplineIncidentAssociationAllRecList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.studentDisciplineIncidentAssociations,
                                    rowType: "004", ElapsedMilliseconds: tot_ElapsedMilliseconds.ToString(), RetriesInvoked: tot_RetriesInvoked.ToString(), ZENRETIX_RunDuration: rstc.ElapsedMilliseconds.ToString());
        return disciplineIncidentAssociationAllRecList;
    }


    /// <summary>
    /// Fetches the student discipline incident behavior associations through the main SDK client,
    /// with the same paging and reporting loop; the optional int? schoolId is widened to long? for
    /// the API call.
    /// </summary>
    static List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> QueryStudentDisciplineIncidentBehaviorAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, string incident_id = null, string stateId = null, string student_name = null, int? schoolId = null)
    {
        var rstc = System.Diagnostics.Stopwatch.StartNew();
        // The behavior-association client returns the main SDK models, not the v6 ones.
        var apiV7 = new MelbeLix.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
        int errNumV7 = -1, offset = 0, totalRecordCount = 0; string str_totalRecordCount = "";
        Dictionary<string, string> responseJsonV7 = null;
        List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> disciplineIncidentBehaviorAssociationAllRecList = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation>();
        var rs_ElapsedMilliseconds = ""; var rs_RetriesInvoked = ""; var rs_HttpStatusCodes = ""; int tot_ElapsedMilliseconds = 0, tot_RetriesInvoked = 0;
        do
        {
            DataRow nrow = (DataRow)dt_detail.NewRow();

            int recCount = 0;
            try
            {
                /*StudentDisciplineIncidentBehaviorAssociationsApi*/
                var resp_DisciplineIncidentBehaviorAssociation = apiV7.GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(
                    offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                    incidentIdentifier: incident_id, schoolId: schoolId == null ? (long?)null : schoolId, studentUniqueId: stateId);
                // The status code is kept before the body is read, so ERROR_CODE shows it even if
                // a later step throws.
                errNumV7 = resp_DisciplineIncidentBehaviorAssociation.StatusCode;
                responseJsonV7 = resp_DisciplineIncidentBehaviorAssociation.Headers as Dictionary<string, string>;

                recCount = resp_DisciplineIncidentBehaviorAssociation.Data.Count;
                // A header total smaller than what has been fetched can still end the loop early,
                // since the loop runs only while offset is below it.
                totalRecordCount = (responseJsonV7.TryGetValue("Total-Count", out str_totalRecordCount)) ? int.Parse(str_totalRecordCount) : disciplineIncidentBehaviorAssociationAllRecList.Count + recCount;
                responseJsonV7?.TryGetValue("ElapsedMilliseconds", out rs_ElapsedMilliseconds);
                responseJsonV7?.TryGetValue("RetriesInvoked", out rs_RetriesInvoked);
                responseJsonV7?.TryGetValue("HttpStatusCodes", out rs_HttpStatusCodes);
                tot_ElapsedMilliseconds += int.Parse(rs_ElapsedMilliseconds); tot_RetriesInvoked += int.Parse(rs_RetriesInvoked);

                disciplineIncidentBehaviorAssociationAllRecList.AddRange(resp_DisciplineIncidentBehaviorAssociation.Data);

                offset = disciplineIncidentBehaviorAssociationAllRecList.Count;
                // The full-page case with requestTotalCount false keeps going one extra request at
                // a time until a short or empty page comes back.
                if (recCount > 0 && recCount < apiLimit)/* Less records resturned than Pagelimit */
                    offset = totalRecordCount = disciplineIncidentBehaviorAssociationAllRecList.Count;
                else if (!requestTotalCount && recCount > 0 && recCount == apiLimit) /* MN 3.2,3.3 only. */
                    totalRecordCount = offset + 1;
                else if (recCount == 0) /* Exceeds last page. */
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalRecordCount = disciplineIncidentBehaviorAssociationAllRecList.Count;
            }
            catch (Exception ex)
            {
                // The exception message is written to the row, and paging stops on the next line.
                nrow["ERROR"] = ex.Message;
                offset = totalRecordCount;
            }
            finally
            {
                nrow["ERROR_CODE"] = errNumV7.ToString();
            }
            // The label names each filter that was supplied, including schoolId when it has a
            // value.
            nrow["ERROR_STU"] = "QueryStudentDisciplineIncidentNonOffenderAssociations:" +
                (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}") +
                (string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}") +
                (string.IsNullOrEmpty(incident_id) ? "" : $" Incident#: {incident_id}") +
                (schoolId == null ? "" : $" schoolId#: {schoolId}");
            nrow["API_RunDuration"] = rs_ElapsedMilliseconds; nrow["RetriesInvoked"] = rs_RetriesInvoked;
            nrow["HttpStatusCodes"] = rs_HttpStatusCodes;
            nrow["ZENRETIX_RunDuration"] = rstc.ElapsedMilliseconds.ToString();
            rstc.Restart();
            // The row is filed under the behavior association resource type.
            AddCountableRowToRalvoBexReportWithDefaults(nrow, RalvoBexResourceTypes.studentDisciplineIncidentBehaviorAssociations, transType: "Get", ref dt_detail, recCountable: recCount);
        }
        while (offset < totalRecordCount);
        // The count in the message is the size of the list returned, so it matches what the caller
        // gets.
        addSummaryLineToDetail("Total StudentDisciplineIncidentBehaviorAssociation Found :" + disciplineIncidentBehaviorAssociationAllRecList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.studentDisciplineIncidentBehaviorAssociations,
                                    rowType: "004", ElapsedMilliseconds: tot_ElapsedMilliseconds.ToString(), RetriesInvoked: tot_RetriesInvoked.ToString(), ZENRETIX_RunDuration: rstc.ElapsedMilliseconds.ToString());
        return disciplineIncidentBehaviorAssociationAllRecList;
    }


    /// <summary>
    /// Fetches the student discipline incident non-offender associations through the main SDK
    /// client with the same loop. Its parameter order differs from the behavior method, with
    /// schoolId before student_name, so positional callers must follow this signature.
    /// </summary>
    static List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> QueryStudentDisciplineIncidentNonOffenderAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, string incident_id = null, string stateId = null, int? schoolId = null, string student_name = null)
    {
        var rstc = System.Diagnostics.Stopwatch.StartNew();
        // This API client maps the non-offender association resource to the main SDK models.
        var apiV7 = new MelbeLix.Sdk.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);
        int errNumV7 = -1, offset = 0, totalRecordCount = 0; string str_totalRecordCount = "";
        Dictionary<string, string> responseJsonV7 = null;
        List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> disciplineIncidentNonOffenderAssociationAllRecList = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation>();
        var rs_ElapsedMilliseconds = ""; var rs_RetriesInvoked = ""; var rs_HttpStatusCodes = ""; int tot_ElapsedMilliseconds = 0, tot_RetriesInvoked = 0;
        do
        {
            DataRow nrow = (DataRow)dt_detail.NewRow();

            int recCount = 0;
            try
            {
                /*StudentDisciplineIncidentNonOffenderAssociationsApi*/
                var resp_DisciplineIncidentNonOffenderAssociation = apiV7.GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(
                    offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                    incidentIdentifier: incident_id, schoolId: schoolId == null ? (long?)null : schoolId, studentUniqueId: stateId);
                errNumV7 = resp_DisciplineIncidentNonOffenderAssociation.StatusCode;
                responseJsonV7 = resp_DisciplineIncidentNonOffenderAssociation.Headers as Dictionary<string, string>;

                recCount = resp_DisciplineIncidentNonOffenderAssociation.Data.Count;
                // Same total rule: the Total-Count header when present, otherwise the fetched
                // count plus this page.
                totalRecordCount = (responseJsonV7.TryGetValue("Total-Count", out str_totalRecordCount)) ? int.Parse(str_totalRecordCount) : disciplineIncidentNonOffenderAssociationAllRecList.Count + recCount;
                responseJsonV7?.TryGetValue("ElapsedMilliseconds", out rs_ElapsedMilliseconds);
                responseJsonV7?.TryGetValue("RetriesInvoked", out rs_RetriesInvoked);
                responseJsonV7?.TryGetValue("HttpStatusCodes", out rs_HttpStatusCodes);
                tot_ElapsedMilliseconds += int.Parse(rs_ElapsedMilliseconds); tot_RetriesInvoked += int.Parse(rs_RetriesInvoked);

                disciplineIncidentNonOffenderAssociationAllRecList.AddRange(resp_DisciplineIncidentNonOffenderAssociation.Data);

                offset = disciplineIncidentNonOffenderAssociationAllRecList.Count;
                // Offset was already set to the held count above; this branch also pulls the total
                // down to it so the loop test fails.
                if (recCount > 0 && recCount < apiLimit)/* Less records resturned than Pagelimit */
                    offset = totalRecordCount = disciplineIncidentNonOffenderAssociationAllRecList.Count;
                else if (!requestTotalCount && recCount > 0 && recCount == apiLimit) /* MN 3.2,3.3 only. */
                    totalRecordCount = offset + 1;
                else if (recCount == 0) /* Exceeds last page. */
                    if (requestTotalCount)
                        throw new Exception("Total Count Header cannot be trusted.");
                    else
                        offset = totalRecordCount = disciplineIncidentNonOffenderAssociationAllRecList.Count;
            }
            catch (Exception ex)
            {
                nrow["ERROR"] = ex.Message;
                // Any exception in the request or the parsing lands here and ends the loop.
                offset = totalRecordCount;
            }
            finally
            {
                nrow["ERROR_CODE"] = errNumV7.ToString();
            }
            // The label marks each part with "for", so with only incident_id "7" it ends in " for
            // Incident#: 7".
            nrow["ERROR_STU"] = "QueryStudentDisciplineIncidentNonOffenderAssociations:" +
                (string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}") +
                (string.IsNullOrEmpty(stateId) ? "" : $" for stateId: {stateId}") +
                (string.IsNullOrEmpty(incident_id) ? "" : $" for Incident#: {incident_id}") +
                (schoolId == null ? "" : $" for schoolId: {schoolId}");
            nrow["API_RunDuration"] = rs_ElapsedMilliseconds; nrow["RetriesInvoked"] = rs_RetriesInvoked;
            nrow["HttpStatusCodes"] = rs_HttpStatusCodes;
            nrow["ZENRETIX_RunDuration"] = rstc.ElapsedMilliseconds.ToString();
            rstc.Restart();
            // The row is filed under the non-offender association resource type, with this page's
            // record count.
            AddCountableRowToRalvoBexReportWithDefaults(nrow, RalvoBexResourceTypes.studentDisciplineIncidentNonOffenderAssociations, transType: "Get", ref dt_detail, recCountable: recCount);
        }
        while (offset < totalRecordCount);
        // The summary uses summed header values gathered only from pages that parsed without
        // error.
        addSummaryLineToDetail("Query of Student Discipline Incident NonOffender Associations results count:" + disciplineIncidentNonOffenderAssociationAllRecList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.studentDisciplineIncidentNonOffenderAssociations,
                                    rowType: "004", ElapsedMilliseconds: tot_ElapsedMilliseconds.ToString(), RetriesInvoked: tot_RetriesInvoked.ToString(), ZENRETIX_RunDuration: rstc.ElapsedMilliseconds.ToString());
        // The caller gets every record gathered, in page order, even when a later page failed.
        return disciplineIncidentNonOffenderAssociationAllRecList;
    }
}
