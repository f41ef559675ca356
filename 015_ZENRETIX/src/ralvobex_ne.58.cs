using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Web.Http;
using SCM = System.Configuration.ConfigurationManager;

using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Extensions;
using MelbeLix.Sdk.Models.Resources;
using DATAHELPER;
using BririVio;
using IxteZa;

public partial class ralvobex_ne : ralvobex_zenretix
{
    //===========
    // NE
    //===========

 

    /// <summary>
    /// Queries and retrieves a list of StaffCohortAssociation resources based on the specified parameters.
    /// </summary>
    /// <param name="clientConfigV7">The RalvoBex API client configuration.</param>
    /// <param name="dt_detail">A reference to a DataTable to which the function will add query and response information.</param>
    /// <param name="cohortIdentifier">The optional cohort identifier parameter (is a string type) to filter the search results.</param>
    /// <param name="staffUniqueId">The optional staff unique id parameter (is a string type) to filter the search results.</param>
    /// <param name="educationOrganizationId">The optional education organization id parameter (is an integer type) to filter the search results.</param>
    /// <param name="id">The optional id parameter (is a string type) to filter the search results.</param>
    /// <returns>
    ///  A list of RalvoBexStaffCohortAssociation objects that match the specified search criteria, if any are found; otherwise, an empty list.
    /// </returns>

    private static List<RalvoBexStaffCohortAssociation> QueryStaffCohortAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string cohortIdentifier = null, string staffUniqueId = null, int? educationOrganizationId = null, string id = null)
    {
        // One stopwatch times each page's local work and is restarted after every report row. By
        // the time the summary line reads it, it covers only the time since the last page's row.
        var sw = System.Diagnostics.Stopwatch.StartNew();

        // Given an MelbeLix.Sdk.Api.Resources.StaffCohortAssociationsApi object and optional params  caller gets a list of StaffCohortAssociation resources. 
        // The call is paginated and the function will iterate until all results are retrieved. 

        var staffCohortAssociationsApi = new MelbeLix.Sdk.Api.Resources.StaffCohortAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;

        // Every value the loop carries across pages is declared before the do-while, so it
        // survives from one page to the next. The do-while always sends at least one request and
        // writes at least one report row, even when nothing matches the filters.
        var customHeaders = new Dictionary<string, string>();
        var results = new List<RalvoBexStaffCohortAssociation>();

        string ApiElapsedMilliseconds = "";

        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int TotalApiElapsed = 0;
        int TotalRetries = 0;

        do
        {
            // NewRow only builds a detached row with dt_detail's schema; it does not add the row
            // to the table. The columns written below (ERROR, ERROR_CODE, ERROR_STU and the timing
            // columns) must already exist in the table, or the indexer throws. The row reaches the
            // table only through the reporting call at the end of the iteration.
            DataRow API_Response = dt_detail.NewRow();
            // This is reset on every page, so a page that fails before its data is read is
            // reported with a count of 0.
            int recordsProcessed = 0;

            try  //Local pagination limit is a lower limit.
            {
                // The request starts at offset, which always equals the number of records already
                // gathered. apiLimit caps the page size, and requestTotalCount decides whether the
                // service is asked for a Total-Count header.
                var staffCohortAssociations = staffCohortAssociationsApi.GetStaffCohortAssociationsWithHttpInfo(offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                                                                                           cohortIdentifier: cohortIdentifier,
                                                                                           educationOrganizationId: educationOrganizationId,
                                                                                           staffUniqueId: staffUniqueId,
                                                                                           id: id);


                statusCode = staffCohortAssociations.StatusCode;
                // This is a direct cast, so Headers must really be a Dictionary<string, string>.
                // Any other type throws, and the catch then ends the loop.
                Dictionary<string, string> Headers = (Dictionary<string, string>)staffCohortAssociations.Headers;
                recordsProcessed = staffCohortAssociations.Data.Count;
                // Without a Total-Count header, the total becomes the records held so far plus
                // this page, counted before AddRange. For example, 200 records held plus a
                // 100-record page gives 300. int.Parse throws on a header that is not a whole
                // number.
                totalCount = Headers.TryGetValue("Total-Count", out totalCountHeader) ? int.Parse(totalCountHeader) : results.Count + recordsProcessed;

                // TryGetValue sets its out value to null when the key is absent, so a missing
                // header leaves these strings null rather than keeping the previous page's value.
                Headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);
                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                // int.Parse throws on a null or non-numeric value. That happens before AddRange,
                // so a page without these headers is not added to the results, and the catch ends
                // the loop.
                TotalApiElapsed += int.Parse(ApiElapsedMilliseconds);
                TotalRetries += int.Parse(RetriesInvoked);

                results.AddRange(staffCohortAssociations.Data);

                // Setting offset to results.Count rather than adding apiLimit means the next page
                // starts right after the last record actually received.
                offset = results.Count;

                // If count of records is greater than 0 and less than the apiLimit, then we've reached the end of the list and can stop the loop
                if (recordsProcessed > 0 && recordsProcessed < apiLimit)
                {
                    // We've reached the end of the list
                    offset = totalCount = results.Count;
                }
                else if (!requestTotalCount && recordsProcessed > 0 && recordsProcessed == apiLimit)
                {
                    // We don't know the total count yet, but we know we have at least one more record to process
                    totalCount = offset + 1;
                }
                // Check to avoid infinite loop
                else if (recordsProcessed == 0)
                {
                    // An empty page while a Total-Count was requested means the header promised
                    // more records than the service returned. The throw records that in ERROR and
                    // ends the loop through the catch.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    offset = totalCount = results.Count;
                }
            }
            catch (Exception ex)
            {
                API_Response["ERROR"] = ex.Message;
                // totalCount holds whatever was last assigned, either from this page or from an
                // earlier one. Copying it into offset makes the while test false, so one failed
                // page stops the whole query. On the first page both values are still 0.
                offset = totalCount; //to break out of the loop
            }
            finally
            {
                // If the call itself throws, statusCode keeps the earlier page's code, or -1 on
                // the first page, so ERROR_CODE may not describe the failing request.
                API_Response["ERROR_CODE"] = statusCode.ToString();
            }

            // Only filters that were actually supplied are named, so a query with no filters is
            // labelled with the method name alone.
            API_Response["ERROR_STU"] = "QueryStaffCohortAssociations:" +
                                        (string.IsNullOrEmpty(cohortIdentifier) ? "" : $" for cohortIdentifier: {cohortIdentifier}") +
                                        (string.IsNullOrEmpty(staffUniqueId) ? "" : $" for staffUniqueId: {staffUniqueId}") +
                                        (string.IsNullOrEmpty(id) ? "" : $" for id: {id}") +
                                        (!educationOrganizationId.HasValue ? "" : $" for educationOrganizationId: {educationOrganizationId.ToString()}");
            // These columns show this page's header values, which are null when the header was
            // missing.
            API_Response["API_RunDuration"] = ApiElapsedMilliseconds;
            API_Response["RetriesInvoked"] = RetriesInvoked;
            API_Response["HttpStatusCodes"] = HttpStatusCodes;
            API_Response["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();

            // This adds the row to dt_detail along with the page's record count. It runs after the
            // try/catch, so failed pages are reported too.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(API_Response, IxteZa.Reporting.RalvoBexResourceTypes.STAFFCOHORTASSOCIATION, "Get", ref dt_detail, "QueryStaffCohortAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38343, recordsProcessed);

        } while (offset < totalCount);

        // The summary gives the number of records gathered, which on a failure counts only the
        // pages that completed. It also gives the summed service time and retries from every page
        // that parsed.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Cohort Associations results count:" + results.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STAFFCOHORTASSOCIATION, "004", false, TotalApiElapsed.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return results;
    }

    /// <summary>
    /// Queries and retrieves a list of StaffEducationOrganizationAssignmentAssociation resources based on the specified parameters.
    /// </summary>
    /// <param name="clientConfigV7">The RalvoBex API client configuration.</param>
    /// <param name="dt_detail">A reference to a DataTable to which the function will add query and response information.</param>
    /// <param name="staffClassificationDescriptor">The optional staffClassificationDescriptor parameter to filter the search results.</param>
    /// <param name="educationOrganizationId">The optional educationOrganizationId parameter to filter the search results.</param>
    /// <param name="staffUniqueId">The optional staffUniqueId parameter to filter the search results.</param>
    /// <param name="credentialIdentifier">The optional credentialIdentifier parameter to filter the search results</param>
    /// <param name="stateOfIssueStateAbbreviationDescriptor">The optional stateOfIssueStateAbbreviationDescriptor parameter to filter the search results.</param>
    /// <param name="employmentEducationOrganizationId">The optional employmentEducationOrganizationId parameter to filter the search results.</param>
    /// <param name="employmentStatusDescriptor">The optional employmentStatusDescriptor parameter to filter the search results.</param>
    /// <param name="positionTitle">The optional positionTitle parameter to filter the search results.</param>
    /// <param name="id">The optional id parameter to filter the search results.</param>
    /// <returns>
    ///  A list of RalvoBexStaffEducationOrganizationAssignmentAssociation objects that match the specified search criteria, if any are found; otherwise, an empty list.
    /// </returns>

    private static List<RalvoBexStaffEducationOrganizationAssignmentAssociation> QueryStaffEducationOrganizationAssignmentAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string staffClassificationDescriptor = null, int? educationOrganizationId = null, string staffUniqueId = null, string credentialIdentifier = null, string stateOfIssueStateAbbreviationDescriptor = null, int? employmentEducationOrganizationId = null, string employmentStatusDescriptor = null, string positionTitle = null, string id = null)
    {
        // Per-page timing works as in the cohort query: the stopwatch restarts after each report
        // row, so the final reading covers only the time since then.
        var sw = System.Diagnostics.Stopwatch.StartNew();

        // Given an MelbeLix.Sdk.Api.Resources.StaffEducationOrganizationAssignmentAssociationsApi object and optional params  caller gets a list of StaffEducationOrganizationAssignmentAssociation resources. 
        // The call is paginated and the function will iterate until all results are retrieved. 

        var staffEducationOrganizationAssignmentAssociationsApi = new MelbeLix.Sdk.Api.Resources.StaffEducationOrganizationAssignmentAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;

        var customHeaders = new Dictionary<string, string>();
        var results = new List<RalvoBexStaffEducationOrganizationAssignmentAssociation>();

        string ApiElapsedMilliseconds = "";

        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int TotalApiElapsed = 0;
        int TotalRetries = 0;

        do
        {
            // This is a detached row from dt_detail's schema. It is added only by the reporting
            // call at the end of the iteration.
            DataRow API_Response = dt_detail.NewRow();
            int recordsProcessed = 0;

            try //Local pagination limit is a lower limit.
            {
                // Paging is driven by offset, which always equals the records already held. Every
                // filter that is left null is passed through as unset.
                var staffEducationOrganizationAssignmentAssociations = staffEducationOrganizationAssignmentAssociationsApi.GetStaffEducationOrganizationAssignmentAssociationsWithHttpInfo(offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                                                                                                                                                                                staffClassificationDescriptor: staffClassificationDescriptor,
                                                                                                                                                                                educationOrganizationId: educationOrganizationId,
                                                                                                                                                                                staffUniqueId: staffUniqueId,
                                                                                                                                                                                credentialIdentifier: credentialIdentifier,
                                                                                                                                                                                stateOfIssueStateAbbreviationDescriptor: stateOfIssueStateAbbreviationDescriptor,
                                                                                                                                                                                employmentEducationOrganizationId: employmentEducationOrganizationId,
                                                                                                                                                                                employmentStatusDescriptor: employmentStatusDescriptor,
                                                                                                                                                                                positionTitle: positionTitle,
                                                                                                                                                                                id: id);


                statusCode = staffEducationOrganizationAssignmentAssociations.StatusCode;
                // The direct cast requires a Dictionary<string, string>. Any other header type
                // throws and ends the loop through the catch.
                Dictionary<string, string> Headers = (Dictionary<string, string>)staffEducationOrganizationAssignmentAssociations.Headers;
                recordsProcessed = staffEducationOrganizationAssignmentAssociations.Data.Count;
                // If the Total-Count header is absent, the fallback is the records held plus this
                // page. For example, 0 + 100 gives 100 on a first full page.
                totalCount = Headers.TryGetValue("Total-Count", out totalCountHeader) ? int.Parse(totalCountHeader) : results.Count + recordsProcessed;

                Headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);
                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                // A missing or non-numeric timing or retry header makes int.Parse throw before
                // AddRange, so that page's records are dropped and the loop stops.
                TotalApiElapsed += int.Parse(ApiElapsedMilliseconds);
                TotalRetries += int.Parse(RetriesInvoked);

                results.AddRange(staffEducationOrganizationAssignmentAssociations.Data);

                // offset follows the real record count, so a page shorter than apiLimit cannot
                // cause records to be skipped.
                offset = results.Count;

                // If count of records is greater than 0 and less than the apiLimit, then we've reached the end of the list and can stop the loop
                if (recordsProcessed > 0 && recordsProcessed < apiLimit)
                {
                    // We've reached the end of the list
                    offset = totalCount = results.Count;
                }
                else if (!requestTotalCount && recordsProcessed > 0 && recordsProcessed == apiLimit)
                {
                    // We don't know the total count yet, but we know we have at least one more record to process
                    totalCount = offset + 1;
                }
                // Check to avoid infinite loop
                else if (recordsProcessed == 0)
                {
                    // An empty page after a Total-Count was requested contradicts the header. The
                    // exception is recorded and paging stops.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    offset = totalCount = results.Count;
                }
            }
            catch (Exception ex)
            {
                API_Response["ERROR"] = ex.Message;
                // Any failure copies the last known totalCount into offset, which ends the
                // do-while after this page's row is reported.
                offset = totalCount; //to break out of the loop
            }
            finally
            {
                // This runs whether or not the request threw. After a thrown request it shows the
                // previous page's status, or -1 if none.
                API_Response["ERROR_CODE"] = statusCode.ToString();
            }

            // The label lists only the filters that were given, in a fixed order that differs from
            // the parameter order.
            API_Response["ERROR_STU"] = "QueryStaffEducationOrganizationAssignmentAssociations:" +
                                        (string.IsNullOrEmpty(staffClassificationDescriptor) ? "" : $" for staffClassificationDescriptor: {staffClassificationDescriptor}") +
                                        (string.IsNullOrEmpty(staffUniqueId) ? "" : $" for staffUniqueId: {staffUniqueId}") +
                                        (string.IsNullOrEmpty(credentialIdentifier) ? "" : $" for credentialIdentifier: {credentialIdentifier}") +
                                        (string.IsNullOrEmpty(stateOfIssueStateAbbreviationDescriptor) ? "" : $" for stateOfIssueStateAbbreviationDescriptor: {stateOfIssueStateAbbreviationDescriptor}") +
                                        (string.IsNullOrEmpty(employmentStatusDescriptor) ? "" : $" for employmentStatusDescriptor: {employmentStatusDescriptor}") +
                                        (string.IsNullOrEmpty(positionTitle) ? "" : $" for positionTitle: {positionTitle}") +
                                        (string.IsNullOrEmpty(id) ? "" : $" for id: {id}") +
                                        (!educationOrganizationId.HasValue ? "" : $" for educationOrganizationId: {educationOrganizationId.ToString()}") +
                                        (!employmentEducationOrganizationId.HasValue ? "" : $" for employmentEducationOrganizationId: {employmentEducationOrganizationId.ToString()}");
            API_Response["API_RunDuration"] = ApiElapsedMilliseconds;
            API_Response["RetriesInvoked"] = RetriesInvoked;
            API_Response["HttpStatusCodes"] = HttpStatusCodes;
            API_Response["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();

            // This is the only place the page's row joins dt_detail, and it happens for failed
            // pages as well.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(API_Response, IxteZa.Reporting.RalvoBexResourceTypes.STAFFEDUCATIONORGANIZATIONASSIGNMENTASSOCIATION, "Get", ref dt_detail, "QueryStaffEducationOrganizationAssignmentAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38459, recordsProcessed);

        } while (offset < totalCount);

        // This summary totals service time and retries across the pages that parsed, and gives the
        // final count of records gathered.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Education Organization Assignment Associations results count:" + results.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STAFFEDUCATIONORGANIZATIONASSIGNMENTASSOCIATION, "004", false, TotalApiElapsed.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return results;
    }

    /// <summary>
    /// Queries and retrieves a list of StaffEducationOrganizationContactAssociation resources based on the specified parameters.
    /// </summary>
    /// <param name="clientConfigV7">The RalvoBex API client configuration.</param>
    /// <param name="dt_detail">A reference to a DataTable to which the function will add query and response information.</param>
    /// <param name="contactTitle">The optional contactTitle parameter to filter the search results.</param>
    /// <param name="educationOrganizationId">The optional educationOrganizationId parameter to filter the search results.</param>
    /// <param name="staffUniqueId">The optional staff unique id parameter to filter the search results.</param>
    /// <param name="contactTypeDescriptor">The optional contactTypeDescriptor parameter to filter the search results.</param>
    /// <param name="electronicMailAddress">The optional electronicMailAddress parameter to filter the search results.</param>
    /// <param name="id">The optional id parameter to filter the search results.</param>
    /// <returns>
    ///  A list of RalvoBexStaffEducationOrganizationContactAssociation objects that match the specified search criteria, if any are found; otherwise, an empty list.
    /// </returns>

    private static List<RalvoBexStaffEducationOrganizationContactAssociation> QueryStaffEducationOrganizationContactAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string contactTitle = null, int? educationOrganizationId = null, string staffUniqueId = null, string contactTypeDescriptor = null, string electronicMailAddress = null, string id = null)
    {
        // The stopwatch is restarted per page, as in the other queries.
        var sw = System.Diagnostics.Stopwatch.StartNew();

        // Given an MelbeLix.Sdk.Api.Resources.StaffEducationOrganizationContactAssociationsApi object and optional params caller gets a list of StaffEducationOrganizationContactAssociation resources. 
        // The call is paginated and the function will iterate until all results are retrieved. 

        var staffEducationOrganizationContactAssociationsApi = new MelbeLix.Sdk.Api.Resources.StaffEducationOrganizationContactAssociationsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;

        var customHeaders = new Dictionary<string, string>();
        var results = new List<RalvoBexStaffEducationOrganizationContactAssociation>();

        string ApiElapsedMilliseconds = "";

        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int TotalApiElapsed = 0;
        int TotalRetries = 0;

        do
        {
            // Each iteration creates exactly one report row.
            DataRow API_Response = dt_detail.NewRow();
            int recordsProcessed = 0;

            try //Local pagination limit is a lower limit.
            {
                // Requests page from offset by apiLimit. The total count is asked for only when
                // requestTotalCount is set.
                var staffEducationOrganizationContactAssociations = staffEducationOrganizationContactAssociationsApi.GetStaffEducationOrganizationContactAssociationsWithHttpInfo(offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                                                                                                                                                                                contactTitle: contactTitle,
                                                                                                                                                                                educationOrganizationId: educationOrganizationId,
                                                                                                                                                                                staffUniqueId: staffUniqueId,
                                                                                                                                                                                contactTypeDescriptor: contactTypeDescriptor,
                                                                                                                                                                                electronicMailAddress: electronicMailAddress,
                                                                                                                                                                                id: id);


                statusCode = staffEducationOrganizationContactAssociations.StatusCode;
                Dictionary<string, string> Headers = (Dictionary<string, string>)staffEducationOrganizationContactAssociations.Headers;
                recordsProcessed = staffEducationOrganizationContactAssociations.Data.Count;
                // The fallback total, records held plus this page, makes a first page shorter than
                // apiLimit end the loop. For example, 0 + 12 = 12.
                totalCount = Headers.TryGetValue("Total-Count", out totalCountHeader) ? int.Parse(totalCountHeader) : results.Count + recordsProcessed;

                Headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);
                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                // int.Parse needs these headers to be present and numeric. Otherwise the page is
                // not added and the loop ends.
                TotalApiElapsed += int.Parse(ApiElapsedMilliseconds);
                TotalRetries += int.Parse(RetriesInvoked);

                results.AddRange(staffEducationOrganizationContactAssociations.Data);

                offset = results.Count;

                // If count of records is greater than 0 and less than the apiLimit, then we've reached the end of the list and can stop the loop
                if (recordsProcessed > 0 && recordsProcessed < apiLimit)
                {
                    // We've reached the end of the list
                    offset = totalCount = results.Count;
                }
                else if (!requestTotalCount && recordsProcessed > 0 && recordsProcessed == apiLimit)
                {
                    // We don't know the total count yet, but we know we have at least one more record to process
                    totalCount = offset + 1;
                }
                // Check to avoid infinite loop
                else if (recordsProcessed == 0)
                {
                    // Here an empty page contradicts a requested Total-Count, so it is treated as
                    // an error rather than as the end of the data.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    offset = totalCount = results.Count;
                }
            }
            catch (Exception ex)
            {
                API_Response["ERROR"] = ex.Message;
                // Forcing offset to totalCount stops the loop after any exception in this page.
                offset = totalCount; //to break out of the loop
            }
            finally
            {
                API_Response["ERROR_CODE"] = statusCode.ToString();
            }

            // Supplied filter values, including the e-mail address, are written into the report
            // row as given.
            API_Response["ERROR_STU"] = "QueryStaffEducationOrganizationContactAssociations:" +
                                        (string.IsNullOrEmpty(contactTitle) ? "" : $" for contactTitle: {contactTitle}") +
                                        (string.IsNullOrEmpty(contactTypeDescriptor) ? "" : $" for contactTypeDescriptor: {contactTypeDescriptor}") +
                                        (string.IsNullOrEmpty(electronicMailAddress) ? "" : $" for electronicMailAddress: {electronicMailAddress}") +
                                        (string.IsNullOrEmpty(staffUniqueId) ? "" : $" for staffUniqueId: {staffUniqueId}") +
                                        (string.IsNullOrEmpty(id) ? "" : $" for id: {id}") +
                                        (!educationOrganizationId.HasValue ? "" : $" for educationOrganizationId: {educationOrganizationId.ToString()}");
            API_Response["API_RunDuration"] = ApiElapsedMilliseconds;
            API_Response["RetriesInvoked"] = RetriesInvoked;
            API_Response["HttpStatusCodes"] = HttpStatusCodes;
            API_Response["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();

            // This adds the page's row with its record count, including after a failure, when the
            // count is 0.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(API_Response, IxteZa.Reporting.RalvoBexResourceTypes.STAFFEDUCATIONORGANIZATIONCONTACTASSOCIATION, "Get", ref dt_detail, "QueryStaffEducationOrganizationContactAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38568, recordsProcessed);

        } while (offset < totalCount);

        // The count reported here is the number of records returned, which after a failure counts
        // only the pages that completed.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staff Education Organization Contact Associations results count:" + results.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STAFFEDUCATIONORGANIZATIONCONTACTASSOCIATION, "004", false, TotalApiElapsed.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return results;
    }

    /// <summary>
    /// Queries and retrieves a list of Staff resources based on the specified parameters.
    /// </summary>
    /// <param name="clientConfigV7">The RalvoBex API client configuration.</param>
    /// <param name="dt_detail">A reference to a DataTable to which the function will add query and response information.</param>
    /// <param name="staffUniqueId">The optional staffUniqueId parameter to filter the search results.</param>
    /// <param name="personId">The optional personId parameter to filter the search results.</param>
    /// <param name="sourceSystemDescriptor">The optional sourceSystemDescriptor parameter to filter the search results.</param>
    /// <param name="citizenshipStatusDescriptor">The optional citizenshipStatusDescriptor parameter to filter the search results.</param>
    /// <param name="highestCompletedLevelOfEducationDescriptor">The optional highestCompletedLevelOfEducationDescriptor parameter to filter the search results.</param>
    /// <param name="sexDescriptor">The optional sexDescriptor parameter to filter the search results.</param>
    /// <param name="birthDate">The optional birthDate parameter to filter the search results.</param>
    /// <param name="firstName">The optional firstName parameter to filter the search results.</param>
    /// <param name="generationCodeSuffix">The optional generationCodeSuffix parameter to filter the search results.</param>
    /// <param name="highlyQualifiedTeacher">The optional highlyQualifiedTeacher parameter to filter the search results.</param>
    /// <param name="hispanicLatinoEthnicity">The optional hispanicLatinoEthnicity parameter to filter the search results.</param>
    /// <param name="id">The optional id parameter to filter the search results.</param>
    /// <param name="lastSurname">The optional lastSurname parameter to filter the search results.</param>
    /// <param name="loginId">The optional loginId parameter to filter the search results.</param>
    /// <param name="maidenName">The optional maidenName parameter to filter the search results.</param>
    /// <param name="middleName">The optional middleName parameter to filter the search results.</param>
    /// <param name="personalTitlePrefix">The optional personalTitlePrefix parameter to filter the search results.</param>
    /// <param name="yearsOfPriorProfessionalExperience">The optional yearsOfPriorProfessionalExperience parameter to filter the search results.</param>
    /// <param name="yearsOfPriorTeachingExperience">The optional yearsOfPriorTeachingExperience parameter to filter the search results.</param>
    /// <returns>
    /// A list of RalvoBexStaff objects that match the specified search criteria, if any are found; otherwise, an empty list.
    /// </returns>

    private static List<RalvoBexStaff> QueryStaffs(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string staffUniqueId = null, 
                                                                                            string personId = null, 
                                                                                            string sourceSystemDescriptor = null, 
                                                                                            string citizenshipStatusDescriptor = null, 
                                                                                            string highestCompletedLevelOfEducationDescriptor = null, 
                                                                                            string sexDescriptor = null, 
                                                                                            DateTime? birthDate = null, 
                                                                                            string firstName = null, 
                                                                                            string generationCodeSuffix = null, 
                                                                                            bool? highlyQualifiedTeacher = null, 
                                                                                            bool? hispanicLatinoEthnicity = null, 
                                                                                            string id = null, 
                                                                                            string lastSurname = null, 
                                                                                            string loginId = null, 
                                                                                            string maidenName = null, 
                                                                                            string middleName = null, 
                                                                                            string personalTitlePrefix = null, 
                                                                                            double? yearsOfPriorProfessionalExperience = null, 
                                                                                            double? yearsOfPriorTeachingExperience = null)
    {
        // As in the other queries, the stopwatch is reset after each page's row. The summary
        // reading therefore covers only the last stretch of work.
        var sw = System.Diagnostics.Stopwatch.StartNew();

        // Given an MelbeLix.Sdk.Api.Resources.StaffsApi object and optional params caller gets a list of Staff resources. 
        // The call is paginated and the function will iterate until all results are retrieved. 

        var staffsApi = new MelbeLix.Sdk.Api.Resources.StaffsApi(clientConfigV7);
        int statusCode = -1;
        int offset = 0;
        string totalCountHeader = "";
        int totalCount = 0;

        var customHeaders = new Dictionary<string, string>();
        var results = new List<RalvoBexStaff>();
            
        string ApiElapsedMilliseconds = "";

        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int TotalApiElapsed = 0;
        int TotalRetries = 0;

        do
        {
        
            // This is a detached row shaped by dt_detail. The reporting call at the end of the
            // iteration adds it.
            DataRow API_Response = dt_detail.NewRow();
            int recordsProcessed = 0;

            try //Local pagination limit is a lower limit.
            {
                // The nullable date, bool and double filters are passed straight through, and a
                // null value leaves that filter unset.
                var staffs =  staffsApi.GetStaffsWithHttpInfo(offset: offset, limit: apiLimit, totalCount: requestTotalCount,
                                                                    staffUniqueId: staffUniqueId,
                                                                    personId: personId,
                                                                    sourceSystemDescriptor: sourceSystemDescriptor,
                                                                    citizenshipStatusDescriptor: citizenshipStatusDescriptor,
                                                                    highestCompletedLevelOfEducationDescriptor: highestCompletedLevelOfEducationDescriptor,
                                                                    sexDescriptor: sexDescriptor,
                                                                    birthDate: birthDate,
                                                                    firstName: firstName,
                                                                    generationCodeSuffix: generationCodeSuffix,
                                                                    highlyQualifiedTeacher: highlyQualifiedTeacher,
                                                                    hispanicLatinoEthnicity: hispanicLatinoEthnicity,
                                                                    id: id,
                                                                    lastSurname: lastSurname,
                                                                    loginId: loginId,
                                                                    maidenName: maidenName,
                                                                    middleName: middleName,
                                                                    personalTitlePrefix: personalTitlePrefix,
                                                                    yearsOfPriorProfessionalExperience: yearsOfPriorProfessionalExperience,
                                                                    yearsOfPriorTeachingExperience: yearsOfPriorTeachingExperience);


                statusCode = staffs.StatusCode;
                Dictionary<string, string> Headers = (Dictionary<string, string>)staffs.Headers;
                recordsProcessed = staffs.Data.Count;
                // If Total-Count is missing, the total falls back to records held plus this page.
                // For example, 100 + 100 = 200 after a second full page.
                totalCount = Headers.TryGetValue("Total-Count", out totalCountHeader) ? int.Parse(totalCountHeader) : results.Count + recordsProcessed;

                Headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);
                Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                // Both headers must parse as integers. A failure here happens before AddRange, so
                // this page's staff records are not kept.
                TotalApiElapsed += int.Parse(ApiElapsedMilliseconds);
                TotalRetries += int.Parse(RetriesInvoked);


                results.AddRange(staffs.Data);

                // The next request starts after the last record received, not after the last full
                // apiLimit step.
                offset = results.Count;

                // If count of records is greater than 0 and less than the apiLimit, then we've reached the end of the list and can stop the loop
                if (recordsProcessed > 0 && recordsProcessed < apiLimit)
                {
                    // We've reached the end of the list
                    offset = totalCount = results.Count;
                }
                else if (!requestTotalCount && recordsProcessed > 0 && recordsProcessed == apiLimit)
                {
                    // We don't know the total count yet, but we know we have at least one more record to process
                    totalCount = offset + 1;
                }
                // Check to avoid infinite loop
                else if (recordsProcessed == 0)
                {
                    // When the service promised a total but sends an empty page, the query stops
                    // with an error recorded instead of requesting the same offset again.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    offset = totalCount = results.Count;
                }
            }
            catch (Exception ex)
            {
                API_Response["ERROR"] = ex.Message;
                // offset takes the last totalCount, which makes the while condition false and
                // stops paging.
                offset = totalCount; //to break out of the loop
            }
            finally
            {
                API_Response["ERROR_CODE"] = statusCode.ToString();
            }

            // Nullable filters are labelled only when they have a value. birthDate and the doubles
            // are formatted with ToString under the current culture.
            API_Response["ERROR_STU"] = "QueryStaffs:" +
                                        (string.IsNullOrEmpty(staffUniqueId) ? "" : $" for staffUniqueId: {staffUniqueId}") +
                                        (string.IsNullOrEmpty(personId) ? "" : $" for personId: {personId}") +
                                        (string.IsNullOrEmpty(sourceSystemDescriptor) ? "" : $" for sourceSystemDescriptor: {sourceSystemDescriptor}") +
                                        (string.IsNullOrEmpty(citizenshipStatusDescriptor) ? "" : $" for citizenshipStatusDescriptor: {citizenshipStatusDescriptor}") +
                                        (string.IsNullOrEmpty(highestCompletedLevelOfEducationDescriptor) ? "" : $" for highestCompletedLevelOfEducationDescriptor: {highestCompletedLevelOfEducationDescriptor}") +
                                        (string.IsNullOrEmpty(sexDescriptor) ? "" : $" for sexDescriptor: {sexDescriptor}") +
                                        (!birthDate.HasValue ? "" : $" for birthDate: {birthDate.ToString()}") +
                                        (string.IsNullOrEmpty(firstName) ? "" : $" for firstName: {firstName}") +
                                        (string.IsNullOrEmpty(generationCodeSuffix) ? "" : $" for generationCodeSuffix: {generationCodeSuffix}") +
                                        (!highlyQualifiedTeacher.HasValue ? "" : $" for highlyQualifiedTeacher: {highlyQualifiedTeacher.ToString()}") +
                                        (!hispanicLatinoEthnicity.HasValue ? "" : $" for hispanicLatinoEthnicity: {hispanicLatinoEthnicity.ToString()}") +                                        
                                        (string.IsNullOrEmpty(id) ? "" : $" for id: {id}") +
                                        (string.IsNullOrEmpty(lastSurname) ? "" : $" for lastSurname: {lastSurname}") +
                                        (string.IsNullOrEmpty(loginId) ? "" : $" for loginId: {loginId}") +
                                        (string.IsNullOrEmpty(maidenName) ? "" : $" for maidenName: {maidenName}") +
                                        (string.IsNullOrEmpty(middleName) ? "" : $" for middleName: {middleName}") +
                                        (string.IsNullOrEmpty(personalTitlePrefix) ? "" : $" for personalTitlePrefix: {personalTitlePrefix}") +
                                        (!yearsOfPriorProfessionalExperience.HasValue ? "" : $" for yearsOfPriorProfessionalExperience: {yearsOfPriorProfessionalExperience.ToString()}") +
                                        (!yearsOfPriorTeachingExperience.HasValue ? "" : $" for yearsOfPriorTeachingExperience: {yearsOfPriorTeachingExperience.ToString()}");
            API_Response["API_RunDuration"] = ApiElapsedMilliseconds;
            API_Response["RetriesInvoked"] = RetriesInvoked;
            API_Response["HttpStatusCodes"] = HttpStatusCodes;
            API_Response["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();

            // One row per page is added here, whether the page succeeded or failed.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(API_Response, IxteZa.Reporting.RalvoBexResourceTypes.STAFF, "Get", ref dt_detail, "QueryStaffs", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38716, recordsProcessed);

        } while (offset < totalCount);

        // The summary gives the final staff count along with the service time and retries summed
        // over the pages that parsed.
        IxteZa.Reporting.addSummaryLineToDetail("Query of Staffs results count:" + results.Count.ToString(), ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.STAFF, "004", false, TotalApiElapsed.ToString(), TotalRetries.ToString(), "", sw.ElapsedMilliseconds.ToString());

        return results;
    }
}
