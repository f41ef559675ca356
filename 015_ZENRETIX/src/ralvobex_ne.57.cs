/*
 * Pages through a remote resource API for schools and sections, collecting every returned record
 * into a list while writing one diagnostic row per page into the shared dt_detail table. Each
 * method runs the same loop: request a page at offset gathered with size apiLimit, read timing and
 * retry headers, append the items, then use the page size and requestTotalCount to decide whether
 * another page is needed. An exception on any page is recorded on that page's row and ends the
 * loop, so the caller gets whatever was gathered before it. After the loop, addSummaryLineToDetail
 * receives the result count, the summed API duration and the summed retries. The _v7 and _v6
 * variants run the identical loop against the SDK's versioned client and model types.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Diagnostics;

using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using Telerik.Web.UI;

using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

using System.Web;
using System.Web.Security;
using System.ServiceProcess;

using System.Data;
using System.Data.SqlClient;
using MelbeLix.Sdk.Api.DescriptorEnumerations;
using MelbeLix.Sdk.Models.DescriptorEnumerations;

using MelbeLix.Sdk.Api.Discovery;
using MelbeLix.Sdk.Api.Academics;
using MelbeLix.Sdk.Api.Courses;
using MelbeLix.Sdk.Api.Identity;
using MelbeLix.Sdk.Api.LearningStandards;
using MelbeLix.Sdk.Models.Academics;
using MelbeLix.Sdk.Models.Courses;
using MelbeLix.Sdk.Models.Discovery;
using MelbeLix.Sdk.Models.Identity;
using MelbeLix.Sdk.Models.LearningStandards;

using static IxteZa.Reporting;
using Date = MelbeLix.Sdk.Models.Resources.Date;

public partial class ralvobex_ne : ralvobex_zenretix{

    #region RALVOBEX_NE resource api methods

    /// <summary>
    /// Returns the schools matching the optional filters. Every filter is forwarded to
    /// GetSchoolsWithHttpInfo even when null, but null or empty ones are left out of the row label.
    /// dt_detail receives one row per page requested, followed by the summary line.
    /// </summary>
    private static List<RalvoBexSchool> QuerySchools(Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null) {
        // The stopwatch is restarted after every page, so each row's ZENRETIX_RunDuration covers
        // only that page's request and processing.
        var apiExecTimer = Stopwatch.StartNew();
        var apiInstance = new SchoolsApi(clientConfigV7);
        // Stays -1 until the first response arrives. It is not reset per page, so a page whose
        // call throws reports the previous page's status code.
        int statusCode = -1;
        // gathered is both the offset of the next request and the number of items held so far. The
        // loop runs while it is below totalCount, which is re-estimated after every page.
        int gathered = 0, totalCount = 0;
        string strTotalCount = "";

        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<RalvoBexSchool> schoolsV7 = new List<RalvoBexSchool>();
        // These hold the latest header values and are copied onto every row. After a page that
        // throws before its headers are read, they still show the previous page's values.
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        // Running totals over all pages, reported only in the summary line.
        int API_RunDurationInMS = 0, RetriesInvoked_Int = 0;

        do {
            // A fresh row per iteration means each page yields exactly one detail row, whether it
            // succeeds or fails.
            DataRow dr = dt_detail.NewRow();
            int itemsAdded = 0;
            try {
#pragma warning disable CS0612 // Type or member is obsolete
                // The offset is gathered and the limit is apiLimit. requestTotalCount is forwarded
                // unchanged and also decides, below, whether the Total-Count header is relied on.
                var response = apiInstance.GetSchoolsWithHttpInfo(gathered
                                                            , apiLimit
                                                            , schoolId: schoolId
                                                            , requestTotalCount: requestTotalCount
                                                            , localEducationAgencyId: localEducationAgencyId
                                                            , charterApprovalSchoolYear: charterApprovalSchoolYear
                                                            , administrativeFundingControlDescriptor: administrativeFundingControlDescriptor
                                                            , charterApprovalAgencyTypeDescriptor: charterApprovalAgencyTypeDescriptor
                                                            , charterStatusDescriptor: charterStatusDescriptor
                                                            , internetAccessDescriptor: internetAccessDescriptor
                                                            , magnetSpecialProgramEmphasisSchoolDescriptor: magnetSpecialProgramEmphasisSchoolDescriptor
                                                            , schoolTypeDescriptor: schoolTypeDescriptor
                                                            , titleIPartASchoolDesignationDescriptor: titleIPartASchoolDesignationDescriptor
                                                            );
#pragma warning restore CS0612 // Type or member is obsolete
                statusCode = response.StatusCode;
                
                // The header collection is used through the Dictionary API, so it must actually be
                // a Dictionary<string, string>; otherwise the cast throws into the catch block.
                headers = (Dictionary<string, string>)response.Headers;
                itemsAdded = response.Data.Count;

                // Without a Total-Count header, the estimate equals the list size after this page,
                // because the list is not yet extended. For example, 100 items already held plus
                // 40 now gives 140.
                totalCount = headers.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : schoolsV7.Count + itemsAdded;
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    
                // If the ElapsedMilliseconds or RetriesInvoked header is absent, the out value is
                // null and int.Parse throws. Paging then ends through the catch block before this
                // page's items are appended.
                API_RunDurationInMS += int.Parse(ElapsedMilliseconds);
                RetriesInvoked_Int += int.Parse(RetriesInvoked);
                

                // From here on gathered is the next offset, e.g. 200 after two full pages of 100.
                schoolsV7.AddRange(response.Data);
                gathered = schoolsV7.Count;
                
                // A non-empty page shorter than apiLimit is taken as the last page, and gathered
                // and totalCount are made equal so the loop stops, whatever the header said. When
                // requestTotalCount is set and a full page arrives, no branch runs and the
                // header's count alone decides. With Total-Count 250 and apiLimit 100, pages of
                // 100, 100 and 50 end on the short third page. If that header is missing, the
                // estimate above already equals gathered, so the loop stops after the first full
                // page.
                if (itemsAdded > 0 && itemsAdded < apiLimit) {
                    gathered = totalCount = schoolsV7.Count;
                } else if (!requestTotalCount && itemsAdded > 0 && itemsAdded == apiLimit) {
                    // Without a trusted total, a full page means more may follow, so totalCount is
                    // pushed one past gathered to force another request. With apiLimit 100 and a
                    // first page of 100, this gives gathered 100, totalCount 101 and a next
                    // request at offset 100.
                    totalCount = gathered + 1;
                } else if (itemsAdded == 0) {
                    // An empty page while a total was requested means the header promised more
                    // records than arrived. The thrown message is stored on the row, and the catch
                    // ends the loop.
                    if (requestTotalCount) {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // Without a requested total, an empty page simply ends paging. This is the
                    // normal finish when the record count is an exact multiple of apiLimit, e.g.
                    // 200 records with apiLimit 100.
                    gathered = totalCount = schoolsV7.Count;
                }
            } catch (Exception ex) {
                // Setting gathered to totalCount makes the loop condition false, so any exception
                // stops paging; items appended on earlier pages are still returned.
                dr["ERROR"] = ex.Message;
                gathered = totalCount;
            } finally {
                // Runs whether or not the call threw, so every row carries a status code.
                dr["ERROR_CODE"] = statusCode.ToString();
            }
            // Labels the row with the method and each supplied filter. Unset filters add nothing,
            // so an unfiltered call is labelled just "QuerySchools:".
            dr["ERROR_STU"] = "QuerySchools:" +
                    ((!schoolId.HasValue) ? "" : " for schoolId: " + schoolId.ToString()) +
                    ((!localEducationAgencyId.HasValue) ? "" : " for localEducationAgencyId : " + localEducationAgencyId.ToString()) +
                    ((!charterApprovalSchoolYear.HasValue) ? "" : " for charterApprovalSchoolYear : " + charterApprovalSchoolYear.ToString()) +
                    (string.IsNullOrEmpty(administrativeFundingControlDescriptor) ? "" : " for administrativeFundingControlDescriptor : " + administrativeFundingControlDescriptor) +
                    (string.IsNullOrEmpty(charterApprovalAgencyTypeDescriptor) ? "" : " for charterApprovalAgencyTypeDescriptor : " + charterApprovalAgencyTypeDescriptor) +
                    (string.IsNullOrEmpty(charterStatusDescriptor) ? "" : " for charterStatusDescriptor : " + charterStatusDescriptor) +
                    (string.IsNullOrEmpty(internetAccessDescriptor) ? "" : " for internetAccessDescriptor : " + internetAccessDescriptor) +
                    (string.IsNullOrEmpty(magnetSpecialProgramEmphasisSchoolDescriptor) ? "" : " for magnetSpecialProgramEmphasisSchoolDescriptor : " + magnetSpecialProgramEmphasisSchoolDescriptor) +
                    (string.IsNullOrEmpty(schoolTypeDescriptor) ? "" : " for schoolTypeDescriptor : " + schoolTypeDescriptor);

            dr["API_RunDuration"] = ElapsedMilliseconds;
            dr["RetriesInvoked"] = RetriesInvoked;
            dr["HttpStatusCodes"] = HttpStatusCodes;
            // Time since the last restart, which includes the API call and all the bookkeeping
            // above.
            dr["ZENRETIX_RunDuration"] = apiExecTimer.ElapsedMilliseconds.ToString();
            // Because of this restart, the summary's final duration measures only what runs after
            // the last page row, not the whole query.
            apiExecTimer.Restart();
            // Hands the finished row and this page's item count to the report helper. itemsAdded
            // is 0 if the request itself threw, but holds the page size if a later step such as
            // header parsing threw, even though those items were not appended.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.schools, "Get", ref dt_detail, "QuerySchools", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 37906, itemsAdded);

        } while (gathered < totalCount);
        
        // The count comes from the final list size, and the durations and retries are the sums
        // built up across pages.
        addSummaryLineToDetail("Query Schools results count:" + schoolsV7.Count.ToString()
                                            , ref dt_detail
                                            , RalvoBexResourceTypes.schools
                                            , "004"
                                            , false
                                            , API_RunDurationInMS.ToString()
                                            , RetriesInvoked_Int.ToString()
                                            , ""
                                            , apiExecTimer.ElapsedMilliseconds.ToString());

        // Contains only pages fully processed before any failure.
        return schoolsV7;
    }
    /// <summary>
    /// Same paging and reporting as QuerySchools, but built on the v7 SDK's SchoolsApi and
    /// RalvoBexSchool types. Rows keep the "QuerySchools:" label and differ only in the method name
    /// handed to the report helper.
    /// </summary>
    private static List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool> QuerySchools_v7(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref System.Data.DataTable dt_detail, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null) {
        var apiExecTimer = Stopwatch.StartNew();
#pragma warning disable CS0612 // Type or member is obsolete
        // The client is created from the caller's configuration on every call.
        var apiInstance = new MelbeLix.Sdk.v7.Api.Resources.SchoolsApi(clientConfigV7);
#pragma warning restore CS0612 // Type or member is obsolete
        int statusCode = -1;
        int gathered = 0, totalCount = 0;
        string strTotalCount = "";

        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool> schoolsV7 = new List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexSchool>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int API_RunDurationInMS = 0, RetriesInvoked_Int = 0;

        do {
            DataRow dr = dt_detail.NewRow();
            int itemsAdded = 0;
            try {
#pragma warning disable CS0612 // Type or member is obsolete
                // Same request shape as QuerySchools: offset gathered, size apiLimit, all filters
                // forwarded.
                var response = apiInstance.GetSchoolsWithHttpInfo(gathered
#pragma warning restore CS0612 // Type or member is obsolete
                                                            , apiLimit
                                                            , schoolId: schoolId
                                                            , requestTotalCount: requestTotalCount
                                                            , localEducationAgencyId: localEducationAgencyId
                                                            , charterApprovalSchoolYear: charterApprovalSchoolYear
                                                            , administrativeFundingControlDescriptor: administrativeFundingControlDescriptor
                                                            , charterApprovalAgencyTypeDescriptor: charterApprovalAgencyTypeDescriptor
                                                            , charterStatusDescriptor: charterStatusDescriptor
                                                            , internetAccessDescriptor: internetAccessDescriptor
                                                            , magnetSpecialProgramEmphasisSchoolDescriptor: magnetSpecialProgramEmphasisSchoolDescriptor
                                                            , schoolTypeDescriptor: schoolTypeDescriptor
                                                            , titleIPartASchoolDesignationDescriptor: titleIPartASchoolDesignationDescriptor
                                                            );
                statusCode = response.StatusCode;

                headers = (Dictionary<string, string>)response.Headers;
                itemsAdded = response.Data.Count;

                // Falls back to the post-append list size when the service sends no Total-Count
                // header.
                totalCount = headers.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : schoolsV7.Count + itemsAdded;
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    
                // A missing timing or retry header makes this parse throw, which skips the append
                // below and ends the loop.
                API_RunDurationInMS += int.Parse(ElapsedMilliseconds);
                RetriesInvoked_Int += int.Parse(RetriesInvoked);
                

                schoolsV7.AddRange(response.Data);
                gathered = schoolsV7.Count;
                
                // A short, non-empty page ends the loop at once.
                if (itemsAdded > 0 && itemsAdded < apiLimit) {
                    gathered = totalCount = schoolsV7.Count;
                } else if (!requestTotalCount && itemsAdded > 0 && itemsAdded == apiLimit) {
                    // A full page with no requested total forces one more request by setting the
                    // target just past what is held.
                    totalCount = gathered + 1;
                } else if (itemsAdded == 0) {
                    if (requestTotalCount) {
                        // An empty page contradicts the requested total; the message lands on the
                        // row and paging stops.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    gathered = totalCount = schoolsV7.Count;
                }
            } catch (Exception ex) {
                dr["ERROR"] = ex.Message;
                // Makes the while condition fail, so the partial list is returned.
                gathered = totalCount;
            } finally {
                dr["ERROR_CODE"] = statusCode.ToString();
            }
            dr["ERROR_STU"] = "QuerySchools:" +
                    ((!schoolId.HasValue) ? "" : " for schoolId: " + schoolId.ToString()) +
                    ((!localEducationAgencyId.HasValue) ? "" : " for localEducationAgencyId : " + localEducationAgencyId.ToString()) +
                    ((!charterApprovalSchoolYear.HasValue) ? "" : " for charterApprovalSchoolYear : " + charterApprovalSchoolYear.ToString()) +
                    (string.IsNullOrEmpty(administrativeFundingControlDescriptor) ? "" : " for administrativeFundingControlDescriptor : " + administrativeFundingControlDescriptor) +
                    (string.IsNullOrEmpty(charterApprovalAgencyTypeDescriptor) ? "" : " for charterApprovalAgencyTypeDescriptor : " + charterApprovalAgencyTypeDescriptor) +
                    (string.IsNullOrEmpty(charterStatusDescriptor) ? "" : " for charterStatusDescriptor : " + charterStatusDescriptor) +
                    (string.IsNullOrEmpty(internetAccessDescriptor) ? "" : " for internetAccessDescriptor : " + internetAccessDescriptor) +
                    (string.IsNullOrEmpty(magnetSpecialProgramEmphasisSchoolDescriptor) ? "" : " for magnetSpecialProgramEmphasisSchoolDescriptor : " + magnetSpecialProgramEmphasisSchoolDescriptor) +
                    (string.IsNullOrEmpty(schoolTypeDescriptor) ? "" : " for schoolTypeDescriptor : " + schoolTypeDescriptor);

            dr["API_RunDuration"] = ElapsedMilliseconds;
            dr["RetriesInvoked"] = RetriesInvoked;
            dr["HttpStatusCodes"] = HttpStatusCodes;
            dr["ZENRETIX_RunDuration"] = apiExecTimer.ElapsedMilliseconds.ToString();
            apiExecTimer.Restart();
            // Row handling matches QuerySchools, including the stopwatch restart just above.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.schools, "Get", ref dt_detail, "QuerySchools_v7", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38026, itemsAdded);

        } while (gathered < totalCount);

        addSummaryLineToDetail("Query Schools results count:" + schoolsV7.Count.ToString()
                                            , ref dt_detail
                                            , RalvoBexResourceTypes.schools
                                            , "004"
                                            , false
                                            , API_RunDurationInMS.ToString()
                                            , RetriesInvoked_Int.ToString()
                                            , ""
                                            , apiExecTimer.ElapsedMilliseconds.ToString());

        return schoolsV7;
    }
    /// <summary>
    /// Returns sections matching the optional filters, paging and reporting exactly like
    /// QuerySchools. The row label lists localCourseCode, sessionName,
    /// locationClassroomIdentificationCode, sectionName, id and schoolId when they are supplied.
    /// </summary>
    private static List<RalvoBexSection> QuerySections(Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null, int? schoolId = null, string sessionName = null, string locationClassroomIdentificationCode = null, string sectionName = null, string id = null) {
        var apiExecTimer = Stopwatch.StartNew();
        var apiInstance = new SectionsApi(clientConfigV7);
        // -1 marks rows written before any response was received.
        int statusCode = -1;
        int gathered = 0, totalCount = 0;
        string strTotalCount = "";

        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<RalvoBexSection> sections = new List<RalvoBexSection>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int API_RunDurationInMS = 0, RetriesInvoked_Int = 0;

        do {
            DataRow dr = dt_detail.NewRow();
            int itemsAdded = 0;
            try {
                // Requests the page at offset gathered with apiLimit items; each filter is
                // forwarded as given.
                var response = apiInstance.GetSectionsWithHttpInfo(gathered
                                                            , apiLimit
                                                            , requestTotalCount: requestTotalCount
                                                            , localCourseCode: localCourseCode
                                                            , schoolId: schoolId
                                                            , sessionName: sessionName
                                                            , locationClassroomIdentificationCode: locationClassroomIdentificationCode
                                                            , sectionName: sectionName
                                                            , id: id
                                                            );
                statusCode = response.StatusCode;
                
                headers = (Dictionary<string, string>)response.Headers;
                itemsAdded = response.Data.Count;

                // Either trusts the header or assumes nothing exists beyond this page, e.g. 0 held
                // plus 25 received gives 25.
                totalCount = headers.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : sections.Count + itemsAdded;
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    
                // Summed only for pages whose headers parse, so a failing page contributes nothing
                // to the summary totals.
                API_RunDurationInMS += int.Parse(ElapsedMilliseconds);
                RetriesInvoked_Int += int.Parse(RetriesInvoked);
                

                sections.AddRange(response.Data);
                gathered = sections.Count;
                
                // Fewer than apiLimit sections means the service has no more, so the counters are
                // aligned to stop.
                if (itemsAdded > 0 && itemsAdded < apiLimit) {
                    gathered = totalCount = sections.Count;
                } else if (!requestTotalCount && itemsAdded > 0 && itemsAdded == apiLimit) {
                    // A full page without a requested total keeps the loop going by one more
                    // request.
                    totalCount = gathered + 1;
                } else if (itemsAdded == 0) {
                    if (requestTotalCount) {
                        // No sections came back although a total was requested, so the header is
                        // treated as wrong and paging stops via the catch.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    gathered = totalCount = sections.Count;
                }
            } catch (Exception ex) {
                dr["ERROR"] = ex.Message;
                // Any failure, from the request or from header parsing, ends the loop here.
                gathered = totalCount;
            } finally {
                dr["ERROR_CODE"] = statusCode.ToString();
            }
            // Filters appear in the label in this fixed order, each only when set.
            dr["ERROR_STU"] = "QuerySections:" +
                    (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                    (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName) +
                    (string.IsNullOrEmpty(locationClassroomIdentificationCode) ? "" : " for locationClassroomIdentificationCode: " + locationClassroomIdentificationCode) +
                    (string.IsNullOrEmpty(sectionName) ? "" : " for sectionName: " + sectionName) +
                    (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                    ((!schoolId.HasValue) ? "" : " for schoolId: " + schoolId.ToString());

            dr["API_RunDuration"] = ElapsedMilliseconds;
            dr["RetriesInvoked"] = RetriesInvoked;
            dr["HttpStatusCodes"] = HttpStatusCodes;
            // Per-page client time; the restart below starts the next page's measurement from
            // zero.
            dr["ZENRETIX_RunDuration"] = apiExecTimer.ElapsedMilliseconds.ToString();
            apiExecTimer.Restart();
            // One countable row per page, tagged with the sections resource type.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.sections, "Get", ref dt_detail, "QuerySections", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38134, itemsAdded);

        } while (gathered < totalCount);

        // Reports the total number of sections collected along with the summed API time and
        // retries.
        addSummaryLineToDetail("Query of Sections results count:" + sections.Count.ToString()
                                            , ref dt_detail
                                            , RalvoBexResourceTypes.sections
                                            , "004"
                                            , false
                                            , API_RunDurationInMS.ToString()
                                            , RetriesInvoked_Int.ToString()
                                            , ""
                                            , apiExecTimer.ElapsedMilliseconds.ToString());

        // Sections from every page that completed before the loop ended, in the order they
        // arrived.
        return sections;
    }
    /// <summary>
    /// Same paging and reporting as QuerySections, but built on the v6 SDK's SectionsApi and
    /// RalvoBexSection types with the same configuration type. Rows keep the "QuerySections:"
    /// label, and the report helper gets "QuerySections_v6" as the method name.
    /// </summary>
    private static List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexSection> QuerySections_v6(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null, int? schoolId = null, string sessionName = null, string locationClassroomIdentificationCode = null, string sectionName = null, string id = null) {
        var apiExecTimer = Stopwatch.StartNew();
        var apiInstance = new MelbeLix.Sdk.v6.Api.Resources.SectionsApi(clientConfigV7);
        // Left at -1 on every row if the first request fails.
        int statusCode = -1;
        int gathered = 0, totalCount = 0;
        string strTotalCount = "";

        Dictionary<string, string> headers = new Dictionary<string, string>();
        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexSection> sections = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexSection>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int API_RunDurationInMS = 0, RetriesInvoked_Int = 0;

        do {
            DataRow dr = dt_detail.NewRow();
            int itemsAdded = 0;
            try {
                // Offset and limit follow the same rule: the next request starts right after the
                // sections already held.
                var response = apiInstance.GetSectionsWithHttpInfo(gathered
                                                            , apiLimit
                                                            , requestTotalCount: requestTotalCount
                                                            , localCourseCode: localCourseCode
                                                            , schoolId: schoolId
                                                            , sessionName: sessionName
                                                            , locationClassroomIdentificationCode: locationClassroomIdentificationCode
                                                            , sectionName: sectionName
                                                            , id: id
                                                            );
                statusCode = response.StatusCode;

                headers = (Dictionary<string, string>)response.Headers;
                itemsAdded = response.Data.Count;

                // Absent a Total-Count header, the target becomes the count after this page is
                // added.
                totalCount = headers.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : sections.Count + itemsAdded;
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                // These sums feed only the summary line; per-page rows get the raw header strings
                // instead.
                API_RunDurationInMS += int.Parse(ElapsedMilliseconds);
                RetriesInvoked_Int += int.Parse(RetriesInvoked);


                sections.AddRange(response.Data);
                gathered = sections.Count;

                // Short page: the last one, so stop.
                if (itemsAdded > 0 && itemsAdded < apiLimit) {
                    gathered = totalCount = sections.Count;
                } else if (!requestTotalCount && itemsAdded > 0 && itemsAdded == apiLimit) {
                    // Full page with no trusted total: ask for one more.
                    totalCount = gathered + 1;
                } else if (itemsAdded == 0) {
                    if (requestTotalCount) {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // Empty page with no requested total: nothing more to fetch, so stop cleanly.
                    gathered = totalCount = sections.Count;
                }
            } catch (Exception ex) {
                dr["ERROR"] = ex.Message;
                // Stops the loop after recording the exception text on this page's row.
                gathered = totalCount;
            } finally {
                dr["ERROR_CODE"] = statusCode.ToString();
            }
            dr["ERROR_STU"] = "QuerySections:" +
                    (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                    (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName) +
                    (string.IsNullOrEmpty(locationClassroomIdentificationCode) ? "" : " for locationClassroomIdentificationCode: " + locationClassroomIdentificationCode) +
                    (string.IsNullOrEmpty(sectionName) ? "" : " for sectionName: " + sectionName) +
                    (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                    ((!schoolId.HasValue) ? "" : " for schoolId: " + schoolId.ToString());

            dr["API_RunDuration"] = ElapsedMilliseconds;
            dr["RetriesInvoked"] = RetriesInvoked;
            dr["HttpStatusCodes"] = HttpStatusCodes;
            dr["ZENRETIX_RunDuration"] = apiExecTimer.ElapsedMilliseconds.ToString();
            apiExecTimer.Restart();
            // Reports this page's row under the sections resource type with its item count.
            AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexResourceTypes.sections, "Get", ref dt_detail, "QuerySections_v6", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_ne.cs", 38242, itemsAdded);

        } while (gathered < totalCount);

        // Summary line for the v6 query, built from the same totals as in QuerySections.
        addSummaryLineToDetail("Query of Sections results count:" + sections.Count.ToString()
                                            , ref dt_detail
                                            , RalvoBexResourceTypes.sections
                                            , "004"
                                            , false
                                            , API_RunDurationInMS.ToString()
                                            , RetriesInvoked_Int.ToString()
                                            , ""
                                            , apiExecTimer.ElapsedMilliseconds.ToString());

        // Returned as v6 model objects, not the unversioned RalvoBexSection type.
        return sections;
    }
    #endregion
}
