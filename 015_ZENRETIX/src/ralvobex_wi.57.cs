/*
 * Fetches five kinds of student association records through the SDK's resource clients and returns
 * each kind as a list, paging until the data runs out. Each query keeps its offset equal to the
 * number of records collected so far and requests pages of apiLimit records. It sets the loop
 * bound from the Total-Count header, or from the page size when requestTotalCount is off. For
 * every page the method writes one diagnostic row into the caller's detail table through
 * Reporting, and after paging it adds one summary line with the totals. Any exception on a page is
 * written to that page's row and ends paging, so the caller receives whatever was collected up to
 * that point.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Diagnostics;

using System.Collections.Concurrent;

using BririVio;
using IxteZa;

using DormeRel.Sdk;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Api.Resources;


public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Collects every student education organization association the API returns for these filters.
    /// stateId is sent as the studentUniqueId filter; educationOrganizationId and id are sent only
    /// when supplied, and student_name appears only in the report label. dt_detail gains one row
    /// per page plus a summary line, even when nothing matches.
    /// </summary>
    private static List<RalvoBexStudentEducationOrganizationAssociation> QueryStudentEducationOrganizationAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId, int? educationOrganizationId = null, string id = null, string student_name = null)
    {
        // Started once per call, so each page row records the time since the query began rather
        // than the time for that page alone.
        Stopwatch sw = Stopwatch.StartNew();

        // All page requests for this query go through this single client, built on the caller's
        // configuration.
        var apiInstance = new StudentEducationOrganizationAssociationsApi(clientConfigV7);

        // Stays -1 until a response arrives and is not reset per page. A page whose call throws
        // therefore reports the previous page's status code, or -1 if the first call fails.
        int lastStatusCode = -1;
        // offset is the index of the next record to request, and after each successful page it
        // equals the number of records collected. limit is the loop bound and is recomputed from
        // every response; with both starting at 0, only the do-while form makes the first request
        // happen.
        int offset = 0;

        // Receives the Total-Count header text when the response carries one.
        string Count = "";
        int limit = 0;

        Dictionary<string, string> headerDictionary = new Dictionary<string, string>();

        // Records from all pages in page order; this is the list the method returns.
        List<RalvoBexStudentEducationOrganizationAssociation> string_lookup = new List<RalvoBexStudentEducationOrganizationAssociation>();

        // Hold the last page's diagnostic header values as text. They carry over between
        // iterations and are copied into each row unparsed.
        string sElapsedMilliseconds = "";
        string sRetriesInvoked = "";
        string sHttpStatusCodes = "";
        // Running sums of the parsed elapsed and retry headers, written once to the summary line
        // after paging.
        int elapsed_total = 0;
        int retries_total = 0;

        do
        {
            // A fresh row with the detail table's columns, handed to the reporting helper at the
            // end of the iteration. results_count stays 0 when the call fails, so a failed page is
            // reported with zero records.
            DataRow dr = dt_detail.NewRow();
            var results_count = 0;
            try
            {
                // Requests at most apiLimit records starting at offset, passing requestTotalCount
                // as the totalCount flag. The nullable int organization id is widened to long?
                // because the SDK parameter takes long.
                var apiResponseWithHttpInfo = apiInstance.GetStudentEducationOrganizationAssociationsWithHttpInfo(offset: offset, 
                    limit: apiLimit, 
                    totalCount: requestTotalCount, 
                    educationOrganizationId: educationOrganizationId.HasValue ? (long?)educationOrganizationId.Value :  null,
                    studentUniqueId: stateId,
                    id: id
                    );

                lastStatusCode = apiResponseWithHttpInfo.StatusCode;

                // The headers are cast to a concrete Dictionary; if they are any other type the
                // cast throws, the catch records the message, and paging stops.
                Dictionary<string, string> localDictHeaders = (Dictionary<string, string>)apiResponseWithHttpInfo.Headers;
                results_count = apiResponseWithHttpInfo.Data.Count;

                // When the header is present, limit becomes its value; with Total-Count 250, limit
                // is 250 whatever the page size. Without it, limit becomes the collected count
                // plus this page, which equals offset after AddRange, so the loop ends after this
                // page unless a branch below raises limit. A non-numeric header makes int.Parse
                // throw.
                limit = localDictHeaders.TryGetValue("Total-Count", out Count) ? int.Parse(Count) : (string_lookup.Count + results_count);

                // TryGetValue sets the out string to null when a header is absent. int.Parse then
                // throws on the next lines, so every response must carry these headers for its
                // page to be counted.
                localDictHeaders?.TryGetValue("ElapsedMilliseconds", out sElapsedMilliseconds);
                localDictHeaders?.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                localDictHeaders?.TryGetValue("HttpStatusCodes", out sHttpStatusCodes);

                // These sums run before AddRange, so a page whose diagnostic headers fail to parse
                // adds neither its time nor its records.
                elapsed_total += int.Parse(sElapsedMilliseconds);
                retries_total += int.Parse(sRetriesInvoked);
  
                string_lookup.AddRange(apiResponseWithHttpInfo.Data);

                // offset moves to the collected count instead of advancing by apiLimit, so it
                // always points just past the last record actually received.
                offset = string_lookup.Count;
                	
                // A page with fewer than apiLimit records is treated as the last one, even if
                // Total-Count promised more. Example: with apiLimit 100 and Total-Count 250, pages
                // of 100, 100 and 50 end with offset = limit = 250 after three requests and three
                // report rows.
                if (results_count > 0 && results_count < apiLimit)
				{
					 // Setting both to the count makes the while test false.
					 offset = limit = string_lookup.Count;
				}
				else if (!requestTotalCount && results_count > 0 && results_count == apiLimit)
				{
					 // With no count header, a full page gives no end point, so limit is set one
					 // past offset to force another request. Example: with apiLimit 100 and 200
					 // records, limit becomes 101, then 201, and the third request returns 0
					 // records and stops at 200 through the branch below.
					 limit = offset + 1;
				}
				else if (results_count == 0)
				{
					// Should Never Happen
					if (requestTotalCount) {
						// With a requested count, an empty page means the header promised records
						// that did not arrive. This also fires when the very first page has no
						// matches, so an empty result under requestTotalCount is reported with
						// this message in ERROR. limit is not raised by this page, so the catch's
						// offset = limit ends the loop.
						throw new Exception("Total Count Header cannot be trusted.");
                    } else {
						 // Without a count, an empty page is the normal end after a run of exactly
						 // full pages, as in the 200-record example.
						 offset = limit = string_lookup.Count;
                    }
				}
            }
            catch (Exception e)
            {
                // Failures from the SDK call, the header cast, the int.Parse calls or the throw
                // above all end up here, and only the message is kept in the row.
                dr["ERROR"] = e.Message;
                // Making offset equal limit ends the loop, so one failed page stops paging and the
                // records gathered so far are still returned. If the first request fails, limit is
                // still 0 and the method returns an empty list.
                offset = limit;
            }
            finally
            {
                // Runs on both the success and failure paths, so every page row carries a status
                // code.
                dr["ERROR_CODE"] = lastStatusCode.ToString();
            }
            // The context label lists only the filters that were supplied; null or empty strings
            // and missing ids are left out. A call with only stateId yields the method label
            // followed by " for stateId: " and the value.
            dr["ERROR_STU"] = @"QueryStudentEducationOrganizationAssociations:" + 
                (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + 
                (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) + 
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id) + 
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            // Set outside the try, so a failed page still gets diagnostic values, which may be the
            // previous page's values or null.
            dr["API_RunDuration"] = sElapsedMilliseconds;
            dr["RetriesInvoked"] = sRetriesInvoked;
            dr["HttpStatusCodes"] = sHttpStatusCodes;
            // Cumulative milliseconds since the method started, stored as text.
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            // Passes the row together with the resource type, the operation "Get", this method's
            // name taken by reflection, and the page's record count, which is 0 on failure.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation,
                "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, "", 0, results_count);
        } while (offset < limit);

        // One summary line after paging carries the total records collected, the summed API time
        // and retries, and the total run time. "004" and false are passed through as given.
        Reporting.addSummaryLineToDetail(@"Query of Student Education Organization Association results count:" + string_lookup.Count.ToString(),
            ref dt_detail, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationAssociation, "004", false,
            elapsed_total.ToString(), retries_total.ToString(), "", sw.ElapsedMilliseconds.ToString());

        // The list is partial if a page failed and empty if nothing matched or the first page
        // failed.
        return string_lookup;
    }
    
    /// <summary>
    /// Pages through student education organization responsibility associations with the same loop
    /// as the query above. Every filter is optional, including stateId, so a call with only the
    /// configuration and table sends no filters at all.
    /// </summary>
    private static List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> QueryStudentEducationOrganizationResponsibilityAssociations(
        DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId=null,
        string student_name=null, 
        string responsibilityDescriptor=null, 
        int? educationOrganizationId=null, 
        DateTime? beginDate=null, 
        DateTime? endDate=null)
    {
        Stopwatch sw = Stopwatch.StartNew();

        var apiInstance = new StudentEducationOrganizationResponsibilityAssociationsApi(clientConfigV7);

        int lastStatusCode = -1;
        int offset = 0;

        string Count = "";
        int limit = 0;

        Dictionary<string, string> headerDictionary = new Dictionary<string, string>();

        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> string_lookup = new List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>();

        string sElapsedMilliseconds = "";
        string sRetriesInvoked = "";
        string sHttpStatusCodes = "";
        int elapsed_total = 0;
        int retries_total = 0;

        do
        {
            DataRow dr = dt_detail.NewRow();
            var results_count = 0;
            try
            {
                // Beginning and end dates are forwarded as nullable dates, and
                // responsibilityDescriptor is forwarded as a string, without any checking here.
                var apiResponseWithHttpInfo = apiInstance.GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                    responsibilityDescriptor: responsibilityDescriptor, beginDate: beginDate,  
                    totalCount: requestTotalCount, 
                    educationOrganizationId: educationOrganizationId.HasValue ? (long?)educationOrganizationId.Value :  null,
                    studentUniqueId: stateId, endDate: endDate);

                lastStatusCode = apiResponseWithHttpInfo.StatusCode;

                Dictionary<string, string> localDictHeaders = (Dictionary<string, string>)apiResponseWithHttpInfo.Headers;
                results_count = apiResponseWithHttpInfo.Data.Count;

                // Same Total-Count rule as the first query: without the header, limit equals the
                // new list size.
                limit = localDictHeaders.TryGetValue("Total-Count", out Count) ? int.Parse(Count) : (string_lookup.Count + results_count);

                localDictHeaders?.TryGetValue("ElapsedMilliseconds", out sElapsedMilliseconds);
                localDictHeaders?.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                localDictHeaders?.TryGetValue("HttpStatusCodes", out sHttpStatusCodes);

                elapsed_total += int.Parse(sElapsedMilliseconds);
                retries_total += int.Parse(sRetriesInvoked);

                string_lookup.AddRange(apiResponseWithHttpInfo.Data);

                offset = string_lookup.Count;

                // The short-page test comes first, so a short page ends paging whether or not
                // requestTotalCount is set.
                if (results_count > 0 && results_count < apiLimit)
                {
                    offset = limit = string_lookup.Count;
                }
                else if (!requestTotalCount && results_count > 0 && results_count == apiLimit)
                {
                    limit = offset + 1;
                }
                else if (results_count == 0)
                {
                    // Should Never Happen
                    if (requestTotalCount)
                    {
                        // The same empty-page rule applies as in the first query, including an
                        // empty first page under requestTotalCount.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = limit = string_lookup.Count;
                    }
                }
            }
             catch (Exception e)
            {
                dr["ERROR"] = e.Message;
                // Ends paging after any failure and keeps the records already collected.
                offset = limit;
            }
            finally
            {
                dr["ERROR_CODE"] = lastStatusCode.ToString();
            }
            // beginDate and endDate are formatted with DateTime's default ToString, so the label's
            // date text depends on the culture the process runs under.
            dr["ERROR_STU"] = @"QueryStudentEducationOrganizationResponsibilityAssociations:" +
                (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                (string.IsNullOrEmpty(responsibilityDescriptor) ? "" : " for responsibilityDescriptor: " + responsibilityDescriptor) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                (!beginDate.HasValue ? "" : " for beginDate: " + beginDate.ToString()) +
                (!endDate.HasValue ? "" : " for endDate: " + endDate.ToString());
            dr["API_RunDuration"] = sElapsedMilliseconds;
            dr["RetriesInvoked"] = sRetriesInvoked;
            dr["HttpStatusCodes"] = sHttpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            // Reported under this query's own resource type, so its rows can be counted apart from
            // the other queries.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationResponsibilityAssociation,
                "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, "", 0, results_count);
        } while (offset < limit);

        // Summary arguments match the first query apart from the text and the resource type.
        Reporting.addSummaryLineToDetail(@"Query of StudentEducation Organization Responsibility Associations results count:" + string_lookup.Count.ToString(),
            ref dt_detail, Reporting.RalvoBexResourceTypes.StudentEducationOrganizationResponsibilityAssociation, "004", false,
            elapsed_total.ToString(), retries_total.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return string_lookup;
    }
    
    /// <summary>
    /// Collects student homeless program associations, filtered optionally by student, program
    /// name, program type descriptor and education organization id.
    /// </summary>
    private static List<RalvoBexStudentHomelessProgramAssociation> QueryStudentHomelessProgramAssociations(
        DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId=null,
        string student_name=null, 
        string programName=null, 
        string programTypeDescriptor=null, 
        int? educationOrganizationId=null)
    {
        Stopwatch sw = Stopwatch.StartNew();

        var apiInstance = new StudentHomelessProgramAssociationsApi(clientConfigV7);

        int lastStatusCode = -1;
        int offset = 0;

        string Count = "";
        int limit = 0;

        Dictionary<string, string> headerDictionary = new Dictionary<string, string>();

        List<RalvoBexStudentHomelessProgramAssociation> string_lookup = new List<RalvoBexStudentHomelessProgramAssociation>();

        string sElapsedMilliseconds = "";
        string sRetriesInvoked = "";
        string sHttpStatusCodes = "";
        int elapsed_total = 0;
        int retries_total = 0;

        do
        {
            DataRow dr = dt_detail.NewRow();
            var results_count = 0;
            try
            {
                // programEducationOrganizationId is always sent as null, so that filter is never
                // applied by this method.
                var apiResponseWithHttpInfo = apiInstance.GetStudentHomelessProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit,                
                    totalCount: requestTotalCount, 
                    educationOrganizationId: educationOrganizationId.HasValue ? (long?)educationOrganizationId.Value :  null, 
                    programEducationOrganizationId: null,
                    programName: programName, 
                    programTypeDescriptor: programTypeDescriptor,
                    studentUniqueId: stateId 
                    );

                lastStatusCode = apiResponseWithHttpInfo.StatusCode;

                Dictionary<string, string> localDictHeaders = (Dictionary<string, string>)apiResponseWithHttpInfo.Headers;
                results_count = apiResponseWithHttpInfo.Data.Count;

                // A missing Total-Count falls back to the collected count, as in the other
                // queries.
                limit = localDictHeaders.TryGetValue("Total-Count", out Count) ? int.Parse(Count) : (string_lookup.Count + results_count);

                localDictHeaders?.TryGetValue("ElapsedMilliseconds", out sElapsedMilliseconds);
                localDictHeaders?.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                localDictHeaders?.TryGetValue("HttpStatusCodes", out sHttpStatusCodes);

                elapsed_total += int.Parse(sElapsedMilliseconds);
                retries_total += int.Parse(sRetriesInvoked);

                string_lookup.AddRange(apiResponseWithHttpInfo.Data);

                offset = string_lookup.Count;

                if (results_count > 0 && results_count < apiLimit)
                {
                    offset = limit = string_lookup.Count;
                }
                else if (!requestTotalCount && results_count > 0 && results_count == apiLimit)
                {
                    // Raising limit by one keeps full pages coming when requestTotalCount is off.
                    limit = offset + 1;
                }
                else if (results_count == 0)
                {
                    // Should Never Happen
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = limit = string_lookup.Count;
                    }
                }
            }
            catch (Exception e)
            {
                dr["ERROR"] = e.Message;
                // A failure ends this query only; the records gathered so far are returned to the
                // caller.
                offset = limit;
            }
            finally
            {
                dr["ERROR_CODE"] = lastStatusCode.ToString();
            }
            // The context label begins QueryRalvoBex, unlike the method name, which the report
            // receives separately as the current method name.
            dr["ERROR_STU"] = @"QueryRalvoBexStudentHomelessProgramAssociations:" +
                (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            dr["API_RunDuration"] = sElapsedMilliseconds;
            dr["RetriesInvoked"] = sRetriesInvoked;
            dr["HttpStatusCodes"] = sHttpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociation,
                "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, "", 0, results_count);
        } while (offset < limit);

        // Writes the total homeless program association count with the same "004" and false
        // arguments as the first two queries.
        Reporting.addSummaryLineToDetail(@"Query of Student Homeless Program Associations results count:" + string_lookup.Count.ToString(),
            ref dt_detail, Reporting.RalvoBexResourceTypes.StudentHomelessProgramAssociation, "004", false,
            elapsed_total.ToString(), retries_total.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return string_lookup;
    }
    
    /// <summary>
    /// Collects student language instruction program associations; its parameters and paging match
    /// the homeless program query.
    /// </summary>
    private static List<RalvoBexStudentLanguageInstructionProgramAssociation> QueryStudentLanguageInstructionProgramAssociations(
        DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId=null,
        string student_name=null, 
        string programName=null, 
        string programTypeDescriptor=null, 
        int? educationOrganizationId=null)
    {
        Stopwatch sw = Stopwatch.StartNew();

        var apiInstance = new StudentLanguageInstructionProgramAssociationsApi(clientConfigV7);

        int lastStatusCode = -1;
        int offset = 0;

        string Count = "";
        int limit = 0;

        Dictionary<string, string> headerDictionary = new Dictionary<string, string>();

        List<RalvoBexStudentLanguageInstructionProgramAssociation> string_lookup = new List<RalvoBexStudentLanguageInstructionProgramAssociation>();

        string sElapsedMilliseconds = "";
        string sRetriesInvoked = "";
        string sHttpStatusCodes = "";
        int elapsed_total = 0;
        int retries_total = 0;

        do
        {
            DataRow dr = dt_detail.NewRow();
            var results_count = 0;
            try
            {
                // As in the homeless query, programEducationOrganizationId is sent as null, so
                // only the remaining filters narrow the results.
                var apiResponseWithHttpInfo = apiInstance.GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(offset: offset, limit: apiLimit,    
                    totalCount: requestTotalCount, 
                    educationOrganizationId: educationOrganizationId.HasValue ? (long?)educationOrganizationId.Value :  null,
                    programEducationOrganizationId: null,
                    programName: programName, 
                    programTypeDescriptor: programTypeDescriptor,
                    studentUniqueId: stateId 
                    );

                lastStatusCode = apiResponseWithHttpInfo.StatusCode;

                Dictionary<string, string> localDictHeaders = (Dictionary<string, string>)apiResponseWithHttpInfo.Headers;
                results_count = apiResponseWithHttpInfo.Data.Count;

                limit = localDictHeaders.TryGetValue("Total-Count", out Count) ? int.Parse(Count) : (string_lookup.Count + results_count);

                localDictHeaders?.TryGetValue("ElapsedMilliseconds", out sElapsedMilliseconds);
                localDictHeaders?.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                localDictHeaders?.TryGetValue("HttpStatusCodes", out sHttpStatusCodes);

                elapsed_total += int.Parse(sElapsedMilliseconds);
                retries_total += int.Parse(sRetriesInvoked);

                string_lookup.AddRange(apiResponseWithHttpInfo.Data);

                // After a successful page, offset equals the number of records collected.
                offset = string_lookup.Count;

                if (results_count > 0 && results_count < apiLimit)
                {
                    offset = limit = string_lookup.Count;
                }
                else if (!requestTotalCount && results_count > 0 && results_count == apiLimit)
                {
                    limit = offset + 1;
                }
                else if (results_count == 0)
                {
                    // Should Never Happen
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = limit = string_lookup.Count;
                    }
                }
            }
            catch (Exception e)
            {
                dr["ERROR"] = e.Message;
                // A failure ends paging with the partial list.
                offset = limit;
            }
            finally
            {
                dr["ERROR_CODE"] = lastStatusCode.ToString();
            }
            // As with the homeless query, the label begins QueryRalvoBex while the report also records
            // the real method name.
            dr["ERROR_STU"] = @"QueryRalvoBexStudentLanguageInstructionProgramAssociations:" +
                (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            dr["API_RunDuration"] = sElapsedMilliseconds;
            dr["RetriesInvoked"] = sRetriesInvoked;
            dr["HttpStatusCodes"] = sHttpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            // The record count passed here is this page's size, not the running total.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociation,
                "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, "", 0, results_count);
        } while (offset < limit);

        // Summary line for this resource with the same trailing arguments as the queries above.
        Reporting.addSummaryLineToDetail(@"Query of Student Language Instruction Program Associations results count:" + string_lookup.Count.ToString(),
            ref dt_detail, Reporting.RalvoBexResourceTypes.StudentLanguageInstructionProgramAssociation, "004", false,
            elapsed_total.ToString(), retries_total.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return string_lookup;
    }

    /// <summary>
    /// Collects student parent associations through the v6 models and client, while taking the same
    /// configuration parameter as the other queries. It forwards any combination of parent,
    /// relation, contact and flag filters, and stateId is again sent as studentUniqueId.
    /// </summary>
    private static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> QueryStudentParentAssociations_v6(
        DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,
        string stateId=null,
        string student_name=null, 
        string parentUniqueId=null, 
        string relationDescriptor=null, 
        int? contactPriority=null, 
        string contactRestrictions=null, 
        bool? emergencyContactStatus=null, 
        bool? legalGuardian=null, 
        bool? livesWith=null, 
        bool? primaryContactStatus=null, 
        string id=null)
    {
        Stopwatch sw = Stopwatch.StartNew();

        // The client comes from the v6 API namespace, and the returned items are the v6 model
        // type.
        var apiInstance = new DormeRel.Sdk.v6.Api.Resources.StudentParentAssociationsApi(clientConfigV7);

        int lastStatusCode = -1;
        int offset = 0;

        string Count = "";
        int limit = 0;

        Dictionary<string, string> headerDictionary = new Dictionary<string, string>();

        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> string_lookup = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation>();

        string sElapsedMilliseconds = "";
        string sRetriesInvoked = "";
        string sHttpStatusCodes = "";
        int elapsed_total = 0;
        int retries_total = 0;

        do
        {
            DataRow dr = dt_detail.NewRow();
            var results_count = 0;
            try
            {
                // Every optional argument is passed to the SDK exactly as received, including
                // contactPriority and the nullable flags.
                var apiResponseWithHttpInfo = apiInstance.GetStudentParentAssociationsWithHttpInfo(offset: offset, limit: apiLimit, 
                    totalCount: requestTotalCount, 
                    parentUniqueId: parentUniqueId, 
                    studentUniqueId: stateId, 
                    relationDescriptor: relationDescriptor, 
                    contactPriority: contactPriority, 
                    contactRestrictions: contactRestrictions, 
                    emergencyContactStatus: emergencyContactStatus, 
                    id: id,
                    legalGuardian: legalGuardian, 
                    livesWith: livesWith, 
                    primaryContactStatus: primaryContactStatus);
                lastStatusCode = apiResponseWithHttpInfo.StatusCode;

                Dictionary<string, string> localDictHeaders = (Dictionary<string, string>)apiResponseWithHttpInfo.Headers;
                results_count = apiResponseWithHttpInfo.Data.Count;

                // Same Total-Count rule as the other queries.
                limit = localDictHeaders.TryGetValue("Total-Count", out Count) ? int.Parse(Count) : (string_lookup.Count + results_count);

                localDictHeaders?.TryGetValue("ElapsedMilliseconds", out sElapsedMilliseconds);
                localDictHeaders?.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                localDictHeaders?.TryGetValue("HttpStatusCodes", out sHttpStatusCodes);

                elapsed_total += int.Parse(sElapsedMilliseconds);
                retries_total += int.Parse(sRetriesInvoked);

                string_lookup.AddRange(apiResponseWithHttpInfo.Data);

                offset = string_lookup.Count;

                if (results_count > 0 && results_count < apiLimit)
                {
                    offset = limit = string_lookup.Count;
                }
                else if (!requestTotalCount && results_count > 0 && results_count == apiLimit)
                {
                    limit = offset + 1;
                }
                else if (results_count == 0)
                {
                    // Should Never Happen
                    if (requestTotalCount)
                    {
                        // An empty page under requestTotalCount ends this query through the catch,
                        // as in the others.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        offset = limit = string_lookup.Count;
                    }
                }
            }
            catch (Exception e)
            {
                dr["ERROR"] = e.Message;
                // Ends the loop after a failure.
                offset = limit;
            }
            finally
            {
                dr["ERROR_CODE"] = lastStatusCode.ToString();
            }
            // This label names the filters "student_name" and "studentUniqueId" instead of
            // "student" and "stateId". contactRestrictions is checked only for null, so an empty
            // string still adds " for contactRestrictions: ".
            dr["ERROR_STU"] = @"QueryStudentParentAssociations:" +
                (string.IsNullOrEmpty(student_name) ? "" : " for student_name: " + student_name) +
                (string.IsNullOrEmpty(stateId) ? "" : " for studentUniqueId: " + stateId) +
                (string.IsNullOrEmpty(parentUniqueId) ? "" : " for parentUniqueId: " + parentUniqueId) +
                (string.IsNullOrEmpty(relationDescriptor) ? "" : " for relationDescriptor: " + relationDescriptor) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                (!contactPriority.HasValue ? "" : " for contactPriority: " + contactPriority.ToString()) +
                (contactRestrictions == null ? "" : " for contactRestrictions: " + contactRestrictions.ToString()) +
                (!emergencyContactStatus.HasValue ? "" : " for emergencyContactStatus: " + emergencyContactStatus.ToString()) +
                (!primaryContactStatus.HasValue ? "" : " for primaryContactStatus: " + primaryContactStatus.ToString()) +
                (!legalGuardian.HasValue ? "" : " for legalGuardian: " + legalGuardian.ToString()) +
                (!livesWith.HasValue ? "" : " for livesWith: " + livesWith.ToString())
                ;
            // The diagnostic values are copied as text, the same as in the other queries.
            dr["API_RunDuration"] = sElapsedMilliseconds;
            dr["RetriesInvoked"] = sRetriesInvoked;
            dr["HttpStatusCodes"] = sHttpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentParentAssociation,
                "Get", ref dt_detail, System.Reflection.MethodBase.GetCurrentMethod().Name, "", 0, results_count);
        } while (offset < limit);

        // Unlike the four queries above, this query passes true as the boolean argument to
        // addSummaryLineToDetail.
        Reporting.addSummaryLineToDetail(@"Query of Student Parent Association results count:" + string_lookup.Count.ToString(),
            ref dt_detail, Reporting.RalvoBexResourceTypes.StudentParentAssociation, "004", true,
            elapsed_total.ToString(), retries_total.ToString(), "", sw.ElapsedMilliseconds.ToString());

        // Returns the v6 model list, which is partial if paging stopped on an error.
        return string_lookup;
    }

}
