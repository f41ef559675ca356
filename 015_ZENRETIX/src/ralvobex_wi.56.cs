/*
 * Pages through several student association endpoints and gathers every record that matches the
 * given filters. Each Query method builds an API client from the shared configuration and asks for
 * pages of apiLimit records, starting at offset 0. It adds each page to a result list and moves
 * the offset forward by the number of records read, until the Total-Count header, a short page or
 * an empty page ends the loop. Every page request, whether it succeeds or fails, adds one row to
 * dt_detail with its error text, status code, filter description and timings. After the loop, each
 * method adds a summary line and returns everything it gathered.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.Web.Http.ModelBinding.Binders;
using IxteZa;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using static IxteZa.Reporting;
using static System.Collections.Specialized.BitVector32;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Gets every CTE program association that matches the given filters from the v6 resource API,
    /// one page at a time. A null or empty filter is still passed to the API and is left out of the
    /// row description. student_name is never sent to the API; it only labels the detail rows.
    /// Errors are not thrown to the caller: each one is written into the ERROR column of that
    /// page's row, and the records gathered so far are returned.
    /// </summary>
    private static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation> QueryStudentCTEProgramAssociations_v6(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        DateTime? beginDate = null,
        int? educationOrganizationId = null,
        int? programEducationOrganizationId = null,
        string programName = null,
        string programTypeDescriptor= null,
        string studentUniqueId = null,
        string technicalSkillsAssessmentDescriptor = null,
        bool? nonTraditionalGenderStatus= null,
        bool? privateCTEProgram = null,
        string snapshotIdentifier = null,

        /* Extra items that are not part of the parameters */
       string student_name = null
    )
    {
        // One stopwatch runs across every page, so each row's ZENRETIX_RunDuration is cumulative
        // from the first request, not the time of that page.
        Stopwatch stopwatch = Stopwatch.StartNew();
        // The client is built once from the caller's configuration and reused for every page
        // request.
        DormeRel.Sdk.v6.Api.Resources.StudentCTEProgramAssociationsApi studentCTEProgramAssociationsApi = new DormeRel.Sdk.v6.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);
        // Starts at -1 so a row whose first request fails before a response arrives still records
        // a recognisable ERROR_CODE.
        int StatusCode = -1;
        // The offset always equals the number of records gathered so far, so each request asks for
        // the next slice after the records already read.
        int offset = 0;
        string totalCount = "";
        int totalCountInt = 0;
        // Replaced by each response's headers; the empty dictionary only exists until the first
        // call returns.
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation> results = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation>();
        // These three header values are declared outside the loop, so if a request fails before
        // they are read, that page's row shows the previous page's values.
        string pApiElapsedMilliseconds = "";
        string pApiRetriesInvoked = "";
        string pApiHttpStatusCodes = "";
        // Running totals of the API's own elapsed time and retry counts across all pages; they are
        // written once into the summary line after the loop.
        int API_ElapsedMilliseconds_Total = 0;
        int API_RetriesInvoked_Total = 0;

        // A do-while is used so at least one request is always made, even though offset and
        // totalCountInt both start at 0.
        do
        {
            // Each page gets a new detail row, so a query that reads three pages adds three rows
            // before the summary line.
            System.Data.DataRow row = dt_detail.NewRow();
            // Reset for each page, so the row records only this page's count, and stays 0 when the
            // request throws.
            int api_read_count = 0;
            try
            {
                /* Error handling wrapper*/
                var getResult = studentCTEProgramAssociationsApi.GetStudentCTEProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount,
                    beginDate,
                    educationOrganizationId,
                    programEducationOrganizationId,
                    programName,
                    programTypeDescriptor,
                    studentUniqueId,
                    technicalSkillsAssessmentDescriptor,
                    nonTraditionalGenderStatus,
                    privateCTEProgram,
                    snapshotIdentifier
                    );
                // StatusCode is read before anything else that can throw, so the finally block
                // reports this page's code even if header parsing fails later.
                StatusCode = getResult.StatusCode;
                headers = getResult.Headers;
                // The page count is read before the records are appended, because the fallback
                // total on the next line needs the count before and after this page.
                api_read_count = getResult.Data.Count;
                // If the Total-Count header is present, the server's total is used. Otherwise the
                // total is the number of records held once this page is added. For example, with
                // 200 records held and 100 just read, the total is 300, so offset 300 stops the
                // loop unless a branch below raises the total.
                totalCountInt = headers.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : results.Count + api_read_count; //"Total Count Header cannot be trusted"
                if (headers != null) headers.TryGetValue("ElapsedMilliseconds", out pApiElapsedMilliseconds);
                if (headers != null) headers.TryGetValue("RetriesInvoked", out pApiRetriesInvoked);
                if (headers != null) headers.TryGetValue("HttpStatusCodes", out pApiHttpStatusCodes);
                // The ElapsedMilliseconds and RetriesInvoked headers must parse as integers. If
                // one cannot be parsed, the exception goes to the catch block, which records its
                // message and ends paging.
                API_ElapsedMilliseconds_Total += int.Parse(pApiElapsedMilliseconds);
                API_RetriesInvoked_Total += int.Parse(pApiRetriesInvoked);
                results.AddRange(getResult.Data);
                // Moves to the end of the records read so far, so the next request begins with the
                // record that follows them.
                offset = results.Count;
                // A short page means the data has run out, so offset and total are made equal to
                // stop the loop. A full page with no total requested raises the total to one past
                // the offset, so one more page is fetched. For example, with apiLimit 100: 100
                // records give total 101, and the next empty page stops the loop. An empty page
                // throws when a total was requested, and otherwise stops the loop. A full page
                // with a requested total leaves the header total in place.
                if (api_read_count > 0 && api_read_count < apiLimit) { offset = totalCountInt = results.Count; }
                else if (!requestTotalCount && api_read_count > 0 && api_read_count == apiLimit) { totalCountInt = offset + 1; }//Force loop termination per sdk instructions when totalCount header can't be trusted
                else if (api_read_count == 0) { if (requestTotalCount) { throw new System.Exception("Total Count Header cannot be trusted."); } else { offset = totalCountInt = results.Count; } }//Force termination of loop.
            }
            catch (Exception e)
            {
                // The exception message is stored in the row instead of being rethrown, so one
                // failed page never stops the caller's wider report.
                row["ERROR"] = e.Message;
                // Setting offset equal to the last known total makes the while condition false, so
                // no more pages are requested after a failure.
                offset = totalCountInt;//Force termination of loop.
            }
            finally
            {
                // This runs in finally so every row has a status code, whether the page succeeded
                // or failed.
                row["ERROR_CODE"] = StatusCode.ToString();
            }



            // Only filters that were supplied are added. For example, stateId "123" and
            // programName "Welding" give "QueryStudentCTEProgramAssociations: for stateId: 123 for
            // programName: Welding".
            row["ERROR_STU"] = "QueryStudentCTEProgramAssociations:" +
                   (!String.IsNullOrEmpty(student_name) ? " for student: " + student_name : "") +
                   (!String.IsNullOrEmpty(studentUniqueId) ? " for stateId: " + studentUniqueId : "") +
                   (beginDate == null ? "" : " for beginDate: " + beginDate) +
                   (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId) +
                   (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId) +
                   (!String.IsNullOrEmpty(programName) ? " for programName: " + programName : "") +
                   (!String.IsNullOrEmpty(programTypeDescriptor) ? " for programTypeDescriptor: " + programTypeDescriptor : "") +
                   (!String.IsNullOrEmpty(technicalSkillsAssessmentDescriptor) ? " for technicalSkillsAssessmentDescriptor: " + technicalSkillsAssessmentDescriptor : "") +
                   (nonTraditionalGenderStatus == null ? "" : " for nonTraditionalGenderStatus: " + nonTraditionalGenderStatus) +
                   (privateCTEProgram == null ? "" : " for privateCTEProgram: " + privateCTEProgram) +
                   (String.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier);
            // These three columns take the raw header strings for this page, not the running
            // totals.
            row["API_RunDuration"] = pApiElapsedMilliseconds;
            row["RetriesInvoked"] = pApiRetriesInvoked;
            row["HttpStatusCodes"] = pApiHttpStatusCodes;
            // This is read when each page finishes, so later rows show larger times than earlier
            // ones.
            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            /* End of Error handling wrapper*/
            AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentCTEProgramAssociations, "Get", ref dt_detail, "QueryStudentCTEProgramAssociations_v6", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 45571, api_read_count);
        } while (offset < totalCountInt);// Is there anymore

        // Runs once after paging ends, whether it ended normally or through an error. It reports
        // the total record count, the summed API time and retries, and the stopwatch time for the
        // whole query.
        addSummaryLineToDetail("Query of Student CTE Program Association results count:" + results.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentCTEProgramAssociations, "004", false, API_ElapsedMilliseconds_Total.ToString(), API_RetriesInvoked_Total.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());
        return results;

    }


    /// <summary>
    /// Does the same paging and reporting as the v6 CTE query, but uses the non-v6 SDK client and
    /// models, has no snapshotIdentifier filter, and passes four nulls before the total-count flag
    /// instead of two. The returned list uses the non-v6 model type, so results from the two
    /// methods cannot be mixed.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStudentCTEProgramAssociation> QueryStudentCTEProgramAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        DateTime? beginDate = null,
        int? educationOrganizationId = null,
        int? programEducationOrganizationId = null,
        string programName = null,
        string programTypeDescriptor = null,
        string studentUniqueId = null,
        string technicalSkillsAssessmentDescriptor = null,
        bool? nonTraditionalGenderStatus = null,
        bool? privateCTEProgram = null,

        /* Extra items that are not part of the parameters */
       string student_name = null
    )
    {
        // This stopwatch covers every page, so ZENRETIX_RunDuration on later rows includes the
        // time spent on earlier pages.
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.StudentCTEProgramAssociationsApi studentCTEProgramAssociationsApi = new DormeRel.Sdk.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);
        int StatusCode = -1;
        int offset = 0;
        string totalCount = "";
        int totalCountInt = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<DormeRel.Sdk.Models.Resources.RalvoBexStudentCTEProgramAssociation> results = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentCTEProgramAssociation>();
        string pApiElapsedMilliseconds = "";
        string pApiRetriesInvoked = "";
        string pApiHttpStatusCodes = "";
        int API_ElapsedMilliseconds_Total = 0;
        int API_RetriesInvoked_Total = 0;

        do
        {
            // A new row is made for each page request, so the number of detail rows equals the
            // number of calls made, including the failed one.
            System.Data.DataRow row = dt_detail.NewRow();
            int api_read_count = 0;
            try
            {
                /* Error handling wrapper*/
                var getResult = studentCTEProgramAssociationsApi.GetStudentCTEProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, null, null, requestTotalCount,
                    beginDate,
                    educationOrganizationId,
                    programEducationOrganizationId,
                    programName,
                    programTypeDescriptor,
                    studentUniqueId,
                    technicalSkillsAssessmentDescriptor,
                    nonTraditionalGenderStatus,
                    privateCTEProgram
                    );
                // This is captured first so that ERROR_CODE in the finally block reflects this
                // response even if a later header step throws.
                StatusCode = getResult.StatusCode;
                headers = getResult.Headers;
                api_read_count = getResult.Data.Count;
                // If the header is missing, the total falls back to the records held after this
                // page. The branches below then decide whether paging goes on.
                totalCountInt = headers.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : results.Count + api_read_count; //"Total Count Header cannot be trusted"
                if (headers != null) headers.TryGetValue("ElapsedMilliseconds", out pApiElapsedMilliseconds);
                if (headers != null) headers.TryGetValue("RetriesInvoked", out pApiRetriesInvoked);
                if (headers != null) headers.TryGetValue("HttpStatusCodes", out pApiHttpStatusCodes);
                API_ElapsedMilliseconds_Total += int.Parse(pApiElapsedMilliseconds);
                API_RetriesInvoked_Total += int.Parse(pApiRetriesInvoked);
                results.AddRange(getResult.Data);
                offset = results.Count;
                // Paging rules: a page smaller than apiLimit ends the loop. A full page without a
                // requested total adds one to the total, so one more request is made. An empty
                // page ends the loop, or throws if a total was requested, and the catch block then
                // ends the loop instead.
                if (api_read_count > 0 && api_read_count < apiLimit) { offset = totalCountInt = results.Count; }
                else if (!requestTotalCount && api_read_count > 0 && api_read_count == apiLimit) { totalCountInt = offset + 1; }//Force loop termination per sdk instructions when totalCount header can't be trusted
                else if (api_read_count == 0) { if (requestTotalCount) { throw new System.Exception("Total Count Header cannot be trusted."); } else { offset = totalCountInt = results.Count; } }//Force termination of loop.
            }
            catch (Exception e)
            {
                row["ERROR"] = e.Message;
                // Making offset equal to the total ends the do-while after this row is written;
                // records already gathered are still returned.
                offset = totalCountInt;//Force termination of loop.
            }
            finally
            {
                // If the first call failed before a response arrived, this writes -1. Otherwise it
                // writes the code of the last response received.
                row["ERROR_CODE"] = StatusCode.ToString();
            }




            // This uses the same label text as the v6 method, so rows from both methods are told
            // apart by the method name passed to the report call, not by this text.
            row["ERROR_STU"] = "QueryStudentCTEProgramAssociations:" +
                   (!String.IsNullOrEmpty(student_name) ? " for student: " + student_name : "") +
                   (!String.IsNullOrEmpty(studentUniqueId) ? " for stateId: " + studentUniqueId : "") +
                   (beginDate == null ? "" : " for beginDate: " + beginDate) +
                   (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId) +
                   (programEducationOrganizationId == null ? "" : " for programEducationOrganizationId: " + programEducationOrganizationId) +
                   (!String.IsNullOrEmpty(programName) ? " for programName: " + programName : "") +
                   (!String.IsNullOrEmpty(programTypeDescriptor) ? " for programTypeDescriptor: " + programTypeDescriptor : "") +
                   (!String.IsNullOrEmpty(technicalSkillsAssessmentDescriptor) ? " for technicalSkillsAssessmentDescriptor: " + technicalSkillsAssessmentDescriptor : "") +
                   (nonTraditionalGenderStatus == null ? "" : " for nonTraditionalGenderStatus: " + nonTraditionalGenderStatus) +
                   (privateCTEProgram == null ? "" : " for privateCTEProgram: " + privateCTEProgram);
            row["API_RunDuration"] = pApiElapsedMilliseconds;
            row["RetriesInvoked"] = pApiRetriesInvoked;
            row["HttpStatusCodes"] = pApiHttpStatusCodes;
            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            /* End of Error handling wrapper*/
            AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentCTEProgramAssociations, "Get", ref dt_detail, "QueryStudentCTEProgramAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 45692, api_read_count);
        } while (offset < totalCountInt);// Is there anymore

        // The summary uses the same wording and code as the v6 method. Its totals cover only the
        // pages this call made.
        addSummaryLineToDetail("Query of Student CTE Program Association results count:" + results.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentCTEProgramAssociations, "004", false, API_ElapsedMilliseconds_Total.ToString(), API_RetriesInvoked_Total.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());
        return results;

    }




    /// <summary>
    /// Pages through v6 student discipline incident associations, filtered by school, student
    /// unique id and incident identifier. student_name only labels the detail rows. The paging,
    /// error capture and row writing follow the same pattern as the CTE queries.
    /// </summary>
    private static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> QueryStudentDisciplineIncidentAssociation_v6(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        int? schoolId = null,
        string stateId = null,
        string incident_id = null,
        string student_name = null
    )
    {

        Stopwatch stopwatch = Stopwatch.StartNew();
        // Built once and reused for every page of this query.
        DormeRel.Sdk.v6.Api.Resources.StudentDisciplineIncidentAssociationsApi studentDisciplineIncidentAssociationsApi = new DormeRel.Sdk.v6.Api.Resources.StudentDisciplineIncidentAssociationsApi(clientConfigV7);

        int StatusCode = -1;
        int offset = 0;
        string totalCount = "";
        int totalCountInt = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> results = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation>();
        string pApiElapsedMilliseconds = "";
        string pApiRetriesInvoked = "";
        string pApiHttpStatusCodes = "";
        int API_ElapsedMilliseconds_Total = 0;
        int API_RetriesInvoked_Total = 0;

        do
        {
            System.Data.DataRow row = dt_detail.NewRow();
            // Counts the records on the current page only. It drives the stop rules below and the
            // count passed to the report call.
            int pResultCount = 0;
            try
            {
                // Named arguments pass null to each filter this method does not expose, so only
                // school, student and incident narrow the results.
                var getResult = studentDisciplineIncidentAssociationsApi.GetStudentDisciplineIncidentAssociationsWithHttpInfo(offset: offset, limit: apiLimit, totalCount: requestTotalCount, incidentIdentifier: incident_id, schoolId: schoolId, studentUniqueId: stateId, responsibilitySchoolId: null, studentParticipationCodeDescriptor: null, studentSchoolId: null);
                StatusCode = getResult.StatusCode;
                headers = getResult.Headers;
                pResultCount = getResult.Data.Count;
                // The Total-Count header wins when present. Otherwise the total is the records
                // held after this page, for example 0 + 25 = 25 on a first page of 25.
                totalCountInt = headers.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : results.Count + pResultCount; //"Total Count Header cannot be trusted"
                if (headers != null) headers.TryGetValue("ElapsedMilliseconds", out pApiElapsedMilliseconds);
                if (headers != null) headers.TryGetValue("RetriesInvoked", out pApiRetriesInvoked);
                if (headers != null) headers.TryGetValue("HttpStatusCodes", out pApiHttpStatusCodes);
                API_ElapsedMilliseconds_Total += int.Parse(pApiElapsedMilliseconds);
                API_RetriesInvoked_Total += int.Parse(pApiRetriesInvoked);
                results.AddRange(getResult.Data);
                offset = results.Count;
                // With apiLimit 100, a first page of 25 sets offset and total to 25 and stops the
                // loop. A page of 100 without a requested total sets the total to 101, so one more
                // request is made.
                if (pResultCount > 0 && pResultCount < apiLimit) { offset = totalCountInt = results.Count; }
                else if (!requestTotalCount && pResultCount > 0 && pResultCount == apiLimit) { totalCountInt = offset + 1; }//Force loop termination per sdk instructions when totalCount header can't be trusted
                else if (pResultCount == 0) { if (requestTotalCount) { throw new System.Exception("Total Count Header cannot be trusted."); } else { offset = totalCountInt = results.Count; } }//Force termination of loop.
            }
            catch (Exception e)
            {
                // Writing the message into the row keeps the failure visible in the report while
                // the method still returns the records gathered so far.
                row["ERROR"] = e.Message;
                offset = totalCountInt;//Force termination of loop.
            }
            finally
            {
                row["ERROR_CODE"] = StatusCode.ToString();
            }

            // Only the parts for supplied filters appear in the text, so a call with only stateId
            // gives "QueryStudentDisciplineIncidentAssociation: for stateId: " followed by that
            // id.
            row["ERROR_STU"] = "QueryStudentDisciplineIncidentAssociation:" +
                   (!String.IsNullOrEmpty(student_name) ? " for student: " + student_name : "") +
                   (!String.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "") +
                   (!String.IsNullOrEmpty(incident_id) ? " Incident#: " + incident_id : "") +
                   (schoolId == null ? "" : " Incident#: " + schoolId);
            row["API_RunDuration"] = pApiElapsedMilliseconds;
            row["RetriesInvoked"] = pApiRetriesInvoked;
            row["HttpStatusCodes"] = pApiHttpStatusCodes;
            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            /* End of Error handling wrapper*/
            AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "Get", ref dt_detail, "QueryStudentDisciplineIncidentAssociation_v6", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 45791, pResultCount);
        } while (offset < totalCountInt);// Is there anymore

        // Added once after the loop with the total found and the summed API time and retries. The
        // "004" code is the same one the other queries pass.
        addSummaryLineToDetail("Total DisciplineIncidents Found :" + results.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentDisciplineIncidentAssociations, "004", false, API_ElapsedMilliseconds_Total.ToString(), API_RetriesInvoked_Total.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());
        return results;
    }



    /// <summary>
    /// Pages through non-v6 student discipline incident behavior associations, filtered by incident
    /// identifier, student unique id and school. Every other filter the endpoint accepts is sent as
    /// null. student_name is used only in the row description. It follows the same offset,
    /// Total-Count and error-row pattern as the other queries.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> QueryStudentDisciplineIncidentBehaviorAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string incident_id = null,
        string stateId = null,
        string student_name = null,
        int? schoolId = null
        )
    {

        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi studentDisciplineIncidentBehaviorAssociationsApi = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);

        int StatusCode = -1;
        int offset = 0;
        string totalCount = "";
        int totalCountInt = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> results = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation>();
        string pApiElapsedMilliseconds = "";
        string pApiRetriesInvoked = "";
        string pApiHttpStatusCodes = "";
        int API_ElapsedMilliseconds_Total = 0;
        int API_RetriesInvoked_Total = 0;

        do
        {
            System.Data.DataRow row = dt_detail.NewRow();
            int pResultCount = 0;
            try
            {
                // Passing the stored offset and the class-wide apiLimit on each request is what
                // makes successive calls return successive slices.
                var getResult = studentDisciplineIncidentBehaviorAssociationsApi.GetStudentDisciplineIncidentBehaviorAssociationsWithHttpInfo(offset: offset, limit: apiLimit, discipline: null, educationOrganizationId: null, minChangeVersion: null, maxChangeVersion: null, totalCount: requestTotalCount, behaviorDescriptor: null, incidentIdentifier: incident_id, schoolId: schoolId, studentUniqueId: stateId, studentUSI: null, studentParticipationCodeDescriptor: null);
                StatusCode = getResult.StatusCode;
                headers = getResult.Headers;
                pResultCount = getResult.Data.Count;
                // If there is no Total-Count header, the loop relies on the short-page and
                // empty-page rules below to know when to stop.
                totalCountInt = headers.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : results.Count + pResultCount; //"Total Count Header cannot be trusted"
                if (headers != null) headers.TryGetValue("ElapsedMilliseconds", out pApiElapsedMilliseconds);
                if (headers != null) headers.TryGetValue("RetriesInvoked", out pApiRetriesInvoked);
                if (headers != null) headers.TryGetValue("HttpStatusCodes", out pApiHttpStatusCodes);
                API_ElapsedMilliseconds_Total += int.Parse(pApiElapsedMilliseconds);
                API_RetriesInvoked_Total += int.Parse(pApiRetriesInvoked);
                results.AddRange(getResult.Data);
                offset = results.Count;
                // A short page stops the loop at once. A full page keeps going, either because the
                // header total is still higher or because the total was raised to offset + 1. An
                // empty page throws when a total was requested, and otherwise stops the loop.
                if (pResultCount > 0 && pResultCount < apiLimit) { offset = totalCountInt = results.Count; }
                else if (!requestTotalCount && pResultCount > 0 && pResultCount == apiLimit) { totalCountInt = offset + 1; }//Force loop termination per sdk instructions when totalCount header can't be trusted
                else if (pResultCount == 0) { if (requestTotalCount) { throw new System.Exception("Total Count Header cannot be trusted."); } else { offset = totalCountInt = results.Count; } }//Force termination of loop.
            }
            catch (Exception e)
            {
                row["ERROR"] = e.Message;
                // After an error, offset is made equal to the last known total so the while
                // condition fails and no more pages are requested.
                offset = totalCountInt;//Force termination of loop.
            }
            finally
            {
                row["ERROR_CODE"] = StatusCode.ToString();
            }



            // The label and the supplied filters form the row's description. Filters that are
            // absent add nothing to the text.
            row["ERROR_STU"] = "QueryStudentDisciplineIncidentNonOffenderAssociations:" +
                   (!String.IsNullOrEmpty(student_name) ? " for student: " + student_name : "") +
                   (!String.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "") +
                   (!String.IsNullOrEmpty(incident_id) ? " Incident#: " + incident_id : "") +
                  (schoolId == null ? "" : " schoolId#: " + schoolId);
            row["API_RunDuration"] = pApiElapsedMilliseconds;
            row["RetriesInvoked"] = pApiRetriesInvoked;
            row["HttpStatusCodes"] = pApiHttpStatusCodes;
            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            /* End of Error handling wrapper*/
            AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "Get", ref dt_detail, "QueryStudentDisciplineIncidentBehaviorAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 45906, pResultCount);
        } while (offset < totalCountInt);// Is there anymore

        // Reports the number of behavior associations returned, along with the summed header
        // timings and the total stopwatch time.
        addSummaryLineToDetail("Total StudentDisciplineIncidentBehaviorAssociation Found :" + results.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentDisciplineIncidentBehaviorAssociations, "004", false, API_ElapsedMilliseconds_Total.ToString(), API_RetriesInvoked_Total.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());
        return results;
    }



    /// <summary>
    /// Pages through non-v6 student discipline incident non-offender associations, filtered by
    /// incident identifier, student unique id and school. It writes one detail row per request and
    /// one summary line at the end. Failures go into the rows instead of being thrown, and whatever
    /// was gathered is returned.
    /// </summary>
    private static List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> QueryStudentDisciplineIncidentNonOffenderAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string incident_id = null,
        string stateId = null,
        int? schoolId = null,
        string student_name = null
        )

    {
        Stopwatch stopwatch = Stopwatch.StartNew();
        DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi studentDisciplineIncidentNonOffenderAssociationsApi = new DormeRel.Sdk.Api.Resources.StudentDisciplineIncidentNonOffenderAssociationsApi(clientConfigV7);

        int StatusCode = -1;
        int offset = 0;
        string totalCount = "";
        int totalCountInt = 0;
        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> results = new List<DormeRel.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation>();
        string pApiElapsedMilliseconds = "";
        string pApiRetriesInvoked = "";
        string pApiHttpStatusCodes = "";
        int API_ElapsedMilliseconds_Total = 0;
        int API_RetriesInvoked_Total = 0;

        do
        {
            System.Data.DataRow row = dt_detail.NewRow();
            int pResultCount = 0;
            try
            {
                // The endpoint's other filters are sent as null, so only the three supplied
                // filters narrow the results.
                var getResult = studentDisciplineIncidentNonOffenderAssociationsApi.GetStudentDisciplineIncidentNonOffenderAssociationsWithHttpInfo(offset: offset, limit: apiLimit, discipline: null, educationOrganizationId: null, minChangeVersion: null, maxChangeVersion: null, totalCount: requestTotalCount, incidentIdentifier: incident_id, schoolId: schoolId, studentUniqueId: stateId, studentParticipationCodeDescriptor: null);
                StatusCode = getResult.StatusCode;
                headers = getResult.Headers;
                pResultCount = getResult.Data.Count;
                // Falls back to the records held after this page when the server sends no
                // Total-Count header.
                totalCountInt = headers.TryGetValue("Total-Count", out totalCount) ? int.Parse(totalCount) : results.Count + pResultCount; //"Total Count Header cannot be trusted"
                if (headers != null) headers.TryGetValue("ElapsedMilliseconds", out pApiElapsedMilliseconds);
                if (headers != null) headers.TryGetValue("RetriesInvoked", out pApiRetriesInvoked);
                if (headers != null) headers.TryGetValue("HttpStatusCodes", out pApiHttpStatusCodes);
                API_ElapsedMilliseconds_Total += int.Parse(pApiElapsedMilliseconds);
                API_RetriesInvoked_Total += int.Parse(pApiRetriesInvoked);
                results.AddRange(getResult.Data);
                offset = results.Count;
                // With apiLimit 100 and no requested total, pages of 100 and then 0 give totals of
                // 101 and then 100. The empty page sets offset equal to the total, so the loop
                // ends after two requests and 100 records.
                if (pResultCount > 0 && pResultCount < apiLimit) { offset = totalCountInt = results.Count; }
                else if (!requestTotalCount && pResultCount > 0 && pResultCount == apiLimit) { totalCountInt = offset + 1; }//Force loop termination per sdk instructions when totalCount header can't be trusted
                else if (pResultCount == 0) { if (requestTotalCount) { throw new System.Exception("Total Count Header cannot be trusted."); } else { offset = totalCountInt = results.Count; } }//Force termination of loop.
            }
            catch (Exception e)
            {
                row["ERROR"] = e.Message;
                // Forces the loop to end after a failed request; the row for this page still gets
                // its description and timings below.
                offset = totalCountInt;//Force termination of loop.
            }
            finally
            {
                row["ERROR_CODE"] = StatusCode.ToString();
            }



            // With incident "A1" and schoolId 5, the text becomes
            // "QueryStudentDisciplineIncidentNonOffenderAssociations: for Incident#: A1 for
            // schoolId: 5".
            row["ERROR_STU"] = "QueryStudentDisciplineIncidentNonOffenderAssociations:" +
                   (!String.IsNullOrEmpty(student_name) ? " for student: " + student_name : "") +
                   (!String.IsNullOrEmpty(stateId) ? " for stateId: " + stateId : "") +
                   (!String.IsNullOrEmpty(incident_id) ? " for Incident#: " + incident_id : "") +
                  (schoolId == null ? "" : " for schoolId: " + schoolId);
            row["API_RunDuration"] = pApiElapsedMilliseconds;
            row["RetriesInvoked"] = pApiRetriesInvoked;
            row["HttpStatusCodes"] = pApiHttpStatusCodes;
            row["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            /* End of Error handling wrapper*/
            AddCountableRowToRalvoBexReportWithDefaults(row, RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociations, "Get", ref dt_detail, "QueryStudentDisciplineIncidentNonOffenderAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 46025, pResultCount);
        } while (offset < totalCountInt);// Is there anymore

        // Added once after paging ends. The API totals cover every page that returned headers, and
        // the stopwatch time spans the whole query.
        addSummaryLineToDetail("Query of Student Discipline Incident NonOffender Associations results count:" + results.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentDisciplineIncidentNonOffenderAssociations, "004", false, API_ElapsedMilliseconds_Total.ToString(), API_RetriesInvoked_Total.ToString(), "", stopwatch.ElapsedMilliseconds.ToString());
        return results;
    }




}
