/*
 * Fetches parents, schools, sections and sessions from a paged resource API by offset and limit,
 * gathering every page into one list per resource. Each of the four query methods runs the same
 * loop: call the API at the current offset, read the status and the Total-Count,
 * ElapsedMilliseconds, RetriesInvoked and HttpStatusCodes headers, append the page, and decide
 * from the page size whether another call is needed. Every call, whether it succeeds or fails,
 * becomes one row in the caller's dt_detail table through
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. After the loop, one summary line with the
 * summed API time and retries is added through Reporting.addSummaryLineToDetail. The page size
 * apiLimit and the requestTotalCount switch are shared values read by all four methods, and an
 * error ends the loop early, returning the pages already gathered.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;


using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Services;
using System.Xml.Serialization;
using System.Xml.XPath;
using Ionic.Zip;
using System.Net.Mail;
using System.Security.Policy;
using IxteZa;
using IxteZa.RalvoBexApiMessages.Section;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using Hangfire;
using static ralvobex_zenretix;


public partial class ralvobex_wi : ralvobex_zenretix
{
    //####################################################################################

    private static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexParent> QueryParent_v6(Configuration clientConfigV7, ref DataTable dt_detail, string parentUniqueId = null, string loginId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null)
    {
        // Gets every parent matching the optional filters through the v6 parents API, which is
        // built from the same clientConfigV7 configuration the other queries use. The stopwatch is
        // read into the ZENRETIX_RunDuration column and restarted once per call, so each detail
        // row holds only that call's time.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        DormeRel.Sdk.v6.Api.Resources.ParentsApi parentsApiV6 = new(clientConfigV7);

        // Stays -1 until a response arrives. If the first call throws, the detail row records -1
        // as ERROR_CODE. On a later call, a failure records the previous page's status instead.
        int httpStatus = -1;
        // nextOffset and totalCount drive the do-while test: the loop repeats only while
        // nextOffset is below totalCount, so every branch below must set both to either stop or
        // continue.
        int nextOffset = 0;
        string totalCountString = ""; 
        int totalCount = 0;
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexParent> results = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexParent>();
        // These hold the raw header strings of the latest call and are copied into the detail row.
        // TryGetValue sets them to null when a header is absent.
        string ApiRunDuration = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        // Summed over all calls and passed to the summary line after the loop.
        int totalApiRunDuration = 0;
        int totalRetriesInvoked = 0;
        do
        {
            // A fresh row for each call, filled below and handed to Reporting together with
            // dt_detail.
            DataRow dr_ApiCall = dt_detail.NewRow();

            int count = 0; // Local per Api call.
            try
            {
                // Requests one page of up to apiLimit rows starting at nextOffset, passing the
                // optional filters as given.
                var results_page = parentsApiV6.GetParentsWithHttpInfo(offset: nextOffset, limit: apiLimit, requestTotalCount: requestTotalCount, parentUniqueId: parentUniqueId, loginId: loginId, highestCompletedLevelOfEducationDescriptor: highestCompletedLevelOfEducationDescriptor, sexDescriptor: sexDescriptor, firstName: firstName, generationCodeSuffix: generationCodeSuffix, id: id, lastSurname: lastSurname, middleName: middleName);
                httpStatus = results_page.StatusCode;
                responseHeaders = (Dictionary<string, string>)results_page.Headers;
                count = results_page.Data.Count;
                // When the Total-Count header is present, it is parsed as the full size. Otherwise
                // the total is the rows gathered so far plus this page, taken before AddRange, so
                // it equals results.Count after it. For example, 200 earlier rows and a page of
                // 100 give 300, and nextOffset also becomes 300. Without the header, a full page
                // therefore ends the loop unless the second branch below raises totalCount.
                totalCount = responseHeaders.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : results.Count + count;
                _ = responseHeaders?.TryGetValue("ElapsedMilliseconds", out ApiRunDuration);
                _ = responseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                _ = responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                // Int32.Parse needs both headers present and numeric. A missing one leaves the
                // string null, Parse throws, this page is not added to results, and the catch ends
                // the loop.
                totalApiRunDuration += Int32.Parse(ApiRunDuration);
                totalRetriesInvoked += Int32.Parse(RetriesInvoked);

                results.AddRange(results_page.Data);
                // The next request starts right after the last row gathered. This value stands
                // only when a full page arrives and totalCount says more rows remain.
                nextOffset = results.Count;
                // A short page means the end of the data. For example, with apiLimit 100, a page
                // of 37 after 200 rows sets nextOffset and totalCount both to 237, so the while
                // test fails.
                if ((count > 0) && (count < apiLimit))
                {
                    nextOffset = totalCount = results.Count;
                }
                else if ((!requestTotalCount) && (count > 0) && (count == apiLimit)) // The additional Next can allow loop to break when needed to avoid doing a lot of last-page offsets which are really slow
                {
                    // Without a requested total, a full page says nothing about what remains, so
                    // totalCount is set one past nextOffset to force another call. For example,
                    // 100 rows at apiLimit 100 give nextOffset 100 and totalCount 101. The next
                    // short or empty page then ends the loop.
                    totalCount = nextOffset + 1;
                }
                else if (count == 0) // Ideally this should never occur as total count accuracy is not reliable
                {
                    // With requestTotalCount on, any empty page, including an empty first page, is
                    // thrown and logged as an error rather than treated as the end.
                    if (requestTotalCount) { throw new Exception("Total Count Header cannot be trusted."); }

                    // Without a requested total, an empty page just means the previous full page
                    // was the last one.
                    nextOffset = totalCount = results.Count;
                }

            }
            catch (System.Exception e)
            {
                // The message goes to the ERROR column. Pages added before the failure stay in
                // results and are still returned.
                dr_ApiCall["ERROR"] = e.Message;
                // Copying totalCount, whatever value it holds at that moment (0 on a failed first
                // call), makes nextOffset < totalCount false.
                nextOffset = totalCount; // Break out of the loop
            }
            finally
            {
                // Runs whether or not the call failed, so every detail row gets an ERROR_CODE.
                dr_ApiCall["ERROR_CODE"] = httpStatus.ToString();
            }



            // Describes the query using only the filters that are set, skipping null or empty
            // ones. For example, a loginId of abc alone gives "QueryParents: for loginId: abc".
            // The same text is written for every page of one query.
            dr_ApiCall["ERROR_STU"] = "QueryParents:" + (String.IsNullOrEmpty(parentUniqueId) ? "" : (" for parentUniqueId: " + parentUniqueId))
                    + (String.IsNullOrEmpty(loginId) ? "" : (" for loginId: " + loginId))
                    + (String.IsNullOrEmpty(highestCompletedLevelOfEducationDescriptor) ? "" : (" for highestCompletedLevelOfEducationDescriptor: " + highestCompletedLevelOfEducationDescriptor))
                    + (String.IsNullOrEmpty(sexDescriptor) ? "" : (" for sexDescriptor: " + sexDescriptor))
                    + (String.IsNullOrEmpty(firstName) ? "" : (" for firstName: " + firstName))
                    + (String.IsNullOrEmpty(generationCodeSuffix) ? "" : (" for generationCodeSuffix: " + generationCodeSuffix))
                    + (String.IsNullOrEmpty(id) ? "" : (" for id: " + id))
                    + (String.IsNullOrEmpty(lastSurname) ? "" : (" for lastSurname: " + lastSurname))
                    + (String.IsNullOrEmpty(middleName) ? "" : (" for middleName: " + middleName))
                ;
            // After a failed call, these may still hold the previous call's header values, or the
            // initial empty strings if the first call failed.
            dr_ApiCall["API_RunDuration"] = ApiRunDuration;
            dr_ApiCall["RetriesInvoked"] = RetriesInvoked;
            dr_ApiCall["HttpStatusCodes"] = HttpStatusCodes;
            // Time since the method began or since the previous row, covering the API call and
            // building the row. Restarting right after keeps each row's time separate.
            dr_ApiCall["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            // Hands over the row, the PARENTS resource type, the Get action and this page's record
            // count. The count stays 0 when the call threw before returning, and dt_detail goes by
            // ref.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults
            (
                dr_ApiCall, // dr
                Reporting.RalvoBexResourceTypes.PARENTS, // resource_type
                "Get", // api_action 
                ref dt_detail, // dt_detail
                recordsRetrieved: count // recordsRetrieved
            );
        } // End the function when all pages have been retrieved.  
        while (nextOffset < totalCount);


        // Runs once after paging. The last argument is read from the stopwatch as restarted after
        // the final row, so it covers only the time since then, not the whole query. The API time
        // and retries come from the totals kept in the loop.
        Reporting.addSummaryLineToDetail(
            "Query of Parents count:" + results.Count.ToString(),
            ref dt_detail,
                Reporting.RalvoBexResourceTypes.PARENTS,
                "004",
                false,
                totalApiRunDuration.ToString(),
                totalRetriesInvoked.ToString(),
                "",
                sw.ElapsedMilliseconds.ToString());
        // Holds the rows of every page that was added, in request order. The list is empty, not
        // null, when nothing matched or the first call failed.
        return results;
    }

    //####################################################################################

    private static List<RalvoBexSchool> QuerySchools(Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null)
    {
        // Gets schools through the v7 schools API, using the same offset paging, per-call detail
        // rows and closing summary as QueryParent_v6. Integer filters are nullable and appear in
        // the description only when set.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        DormeRel.Sdk.Api.Resources.SchoolsApi schoolsApiV7 = new(clientConfigV7);

        int httpStatus = -1;
        int nextOffset = 0;
        string totalCountString = "";
        int totalCount = 0;
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<RalvoBexSchool> results = new List<RalvoBexSchool>();
        string ApiRunDuration = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int totalApiRunDuration = 0;
        int totalRetriesInvoked = 0;
        do
        {
            DataRow dr_ApiCall = dt_detail.NewRow();

            int count = 0; // Local per Api call.
            try
            {
                // Each pass asks for apiLimit rows at nextOffset, so the offset moves past exactly
                // the rows already appended to results.
                var results_page = schoolsApiV7.GetSchoolsWithHttpInfo(offset: nextOffset, limit: apiLimit, requestTotalCount: requestTotalCount, schoolId: schoolId == null ? null : schoolId, localEducationAgencyId: localEducationAgencyId == null ? null : localEducationAgencyId, charterApprovalSchoolYear: charterApprovalSchoolYear, administrativeFundingControlDescriptor: administrativeFundingControlDescriptor, charterApprovalAgencyTypeDescriptor: charterApprovalAgencyTypeDescriptor, charterStatusDescriptor: charterStatusDescriptor, internetAccessDescriptor: internetAccessDescriptor, magnetSpecialProgramEmphasisSchoolDescriptor: magnetSpecialProgramEmphasisSchoolDescriptor, schoolTypeDescriptor: schoolTypeDescriptor, titleIPartASchoolDesignationDescriptor: titleIPartASchoolDesignationDescriptor); // Optional filters description: A unique number or alphanumeric code assigned to a school.
                httpStatus = results_page.StatusCode;
                responseHeaders = (Dictionary<string, string>)results_page.Headers;
                count = results_page.Data.Count;
                // Same total rule as the parents query: a missing Total-Count header makes
                // totalCount equal to the rows held after this page.
                totalCount = responseHeaders.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : results.Count + count;
                _ = responseHeaders?.TryGetValue("ElapsedMilliseconds", out ApiRunDuration);
                _ = responseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                _ = responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                totalApiRunDuration += Int32.Parse(ApiRunDuration);
                totalRetriesInvoked += Int32.Parse(RetriesInvoked);

                results.AddRange(results_page.Data);
                nextOffset = results.Count;
                // For example, with apiLimit 50, a final page of 12 after 100 rows sets both
                // values to 112 and paging stops.
                if ((count > 0) && (count < apiLimit))
                {
                    nextOffset = totalCount = results.Count;
                }
                else if ((!requestTotalCount) && (count > 0) && (count == apiLimit)) // The additional Next can allow loop to break when needed to avoid doing a lot of last-page offsets which are really slow
                {
                    // Forces one more request when no total is requested. An empty reply to that
                    // request ends paging through the branch below.
                    totalCount = nextOffset + 1;
                }
                else if (count == 0) // Ideally this should never occur as total count accuracy is not reliable
                {
                    if (requestTotalCount) { throw new Exception("Total Count Header cannot be trusted."); }

                    nextOffset = totalCount = results.Count;
                }

            }
            catch (System.Exception e)
            {
                dr_ApiCall["ERROR"] = e.Message;
                // Ends paging but keeps the schools already added. The row still gets the last
                // known status in the finally block.
                nextOffset = totalCount; // Break out of the loop
            }
            finally
            {
                dr_ApiCall["ERROR_CODE"] = httpStatus.ToString();
            }
            // Nullable numbers are shown through ToString only when set. For example, schoolId 10
            // alone gives "QuerySchools: for schoolId: 10".
            dr_ApiCall["ERROR_STU"] = "QuerySchools:" + (schoolId == null ? "" : (" for schoolId: " + schoolId.ToString()))
                    + (localEducationAgencyId == null ? "" : (" for localEducationAgencyId : " + localEducationAgencyId.ToString()))
                    + (charterApprovalSchoolYear == null ? "" : (" for charterApprovalSchoolYear : " + charterApprovalSchoolYear.ToString()))
                    + (String.IsNullOrEmpty(administrativeFundingControlDescriptor) ? "" : (" for administrativeFundingControlDescriptor : " + administrativeFundingControlDescriptor))
                    + (String.IsNullOrEmpty(charterApprovalAgencyTypeDescriptor) ? "" : (" for charterApprovalAgencyTypeDescriptor : " + charterApprovalAgencyTypeDescriptor))
                    + (String.IsNullOrEmpty(charterStatusDescriptor) ? "" : (" for charterStatusDescriptor : " + charterStatusDescriptor))
                    + (String.IsNullOrEmpty(internetAccessDescriptor) ? "" : (" for internetAccessDescriptor : " + internetAccessDescriptor))
                    + (String.IsNullOrEmpty(magnetSpecialProgramEmphasisSchoolDescriptor) ? "" : (" for magnetSpecialProgramEmphasisSchoolDescriptor : " + magnetSpecialProgramEmphasisSchoolDescriptor))
                    + (String.IsNullOrEmpty(schoolTypeDescriptor) ? "" : (" for schoolTypeDescriptor : " + schoolTypeDescriptor))
                ;
            dr_ApiCall["API_RunDuration"] = ApiRunDuration;
            dr_ApiCall["RetriesInvoked"] = RetriesInvoked;
            dr_ApiCall["HttpStatusCodes"] = HttpStatusCodes;
            // Same per-call timing as the other queries: the API call plus row building since the
            // last restart.
            dr_ApiCall["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults
            (
                dr_ApiCall, // dr
                Reporting.RalvoBexResourceTypes.SCHOOLS, // resource_type
                "Get", // api_action 
                ref dt_detail, // dt_detail
                recordsRetrieved: count // recordsRetrieved
            );
        } // End the function when all pages have been retrieved.  
        while (nextOffset < totalCount);


        // Summary labelled with the schools count. The boolean passed here is true, whereas the
        // other three queries pass false.
        Reporting.addSummaryLineToDetail(
            "Query Schools results count:" + results.Count.ToString(),
            ref dt_detail,
                Reporting.RalvoBexResourceTypes.SCHOOLS,
                "004",
                true,
                totalApiRunDuration.ToString(),
                totalRetriesInvoked.ToString(),
                "",
                sw.ElapsedMilliseconds.ToString());
        // Empty when no school matched or the first call failed.
        return results;
    }

    //#########################################################################################################

    private static List<RalvoBexSection> QuerySections(Configuration clientConfigV7, ref DataTable dt_detail, bool verifyExistsMode = false, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null)
    {
        // Gets sections through the v7 sections API. With verifyExistsMode set, it asks for a
        // single row per call, which is enough to show whether at least one matching section
        // exists.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        DormeRel.Sdk.Api.Resources.SectionsApi sectionsApiV7 = new(clientConfigV7);

        int httpStatus = -1;
        int nextOffset = 0;
        string totalCountString = "";
        int totalCount = 0;
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<RalvoBexSection> results = new List<RalvoBexSection>();
        string ApiRunDuration = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int totalApiRunDuration = 0;
        int totalRetriesInvoked = 0;

        // limit is the size actually requested, while the branch tests below still compare count
        // against apiLimit. In verify mode with apiLimit above 1, one returned row counts as a
        // short page and ends the loop after a single call. No row ends it through the empty-page
        // branch, or as a logged error when requestTotalCount is on.
        int limit = apiLimit;
        if (verifyExistsMode) { limit = 1; }

        do
        {
            DataRow dr_ApiCall = dt_detail.NewRow();

            int count = 0; // Local per Api call.
            try
            {
                // Passes limit rather than apiLimit, so verify mode fetches only one row.
                var results_page = sectionsApiV7.GetSectionsWithHttpInfo(offset: nextOffset, limit: limit, requestTotalCount: requestTotalCount, sectionIdentifier: sectionIdentifier, localCourseCode: localCourseCode, schoolId: schoolId == null ? null : schoolId, schoolYear: schoolYear, sessionName: sessionName, locationClassroomIdentificationCode: locationClassroomIdentificationCode, locationSchoolId: locationSchoolId == null ? null : locationSchoolId, availableCreditTypeDescriptor: availableCreditTypeDescriptor, educationalEnvironmentDescriptor: educationalEnvironmentDescriptor, instructionLanguageDescriptor: instructionLanguageDescriptor, mediumOfInstructionDescriptor: mediumOfInstructionDescriptor, populationServedDescriptor: populationServedDescriptor, availableCreditConversion: availableCreditConversion, availableCredits: availableCredits, id: id, officialAttendancePeriod: officialAttendancePeriod, sectionName: sectionName, sequenceOfCourse: sequenceOfCourse); // Optional filters 
                httpStatus = results_page.StatusCode;
                responseHeaders = (Dictionary<string, string>)results_page.Headers;
                count = results_page.Data.Count;
                totalCount = responseHeaders.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : results.Count + count;
                _ = responseHeaders?.TryGetValue("ElapsedMilliseconds", out ApiRunDuration);
                _ = responseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                _ = responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                totalApiRunDuration += Int32.Parse(ApiRunDuration);
                totalRetriesInvoked += Int32.Parse(RetriesInvoked);

                results.AddRange(results_page.Data);
                nextOffset = results.Count;
                // If apiLimit is itself 1, a one-row page in verify mode is not short, and paging
                // continues as it would after a normal full page.
                if ((count > 0) && (count < apiLimit))
                {
                    nextOffset = totalCount = results.Count;
                }
                else if ((!requestTotalCount) && (count > 0) && (count == apiLimit)) // The additional Next can allow loop to break when needed to avoid doing a lot of last-page offsets which are really slow
                {
                    totalCount = nextOffset + 1;
                }
                else if (count == 0) // Ideally this should never occur as total count accuracy is not reliable
                {
                    if (requestTotalCount) { throw new Exception("Total Count Header cannot be trusted."); }

                    nextOffset = totalCount = results.Count;
                }

            }
            catch (System.Exception e)
            {
                dr_ApiCall["ERROR"] = e.Message;
                nextOffset = totalCount; // Break out of the loop
            }
            finally
            {
                dr_ApiCall["ERROR_CODE"] = httpStatus.ToString();
            }

            // The verify-mode marker comes first, so the detail row shows why only one record was
            // asked for.
            dr_ApiCall["ERROR_STU"] = "QueryRalvoBexSections:" + (verifyExistsMode ? " Verifying at least one record exists. " : "")
                    + (String.IsNullOrEmpty(sectionIdentifier) ? "" : (" for sectionIdentifier: " + sectionIdentifier))
                    + (String.IsNullOrEmpty(localCourseCode) ? "" : (" for localCourseCode: " + localCourseCode))
                    + (schoolId == null ? "" : (" for schoolId: " + schoolId.ToString()))
                    + (schoolYear == null ? "" : (" for schoolYear: " + schoolYear.ToString()))
                    + (String.IsNullOrEmpty(sessionName) ? "" : (" for sessionName: " + sessionName))
                    + (String.IsNullOrEmpty(locationClassroomIdentificationCode) ? "" : (" for locationClassroomIdentificationCode: " + locationClassroomIdentificationCode))
                    + (locationSchoolId == null ? "" : (" for locationSchoolId: " + locationSchoolId.ToString()))
                    + (String.IsNullOrEmpty(availableCreditTypeDescriptor) ? "" : (" for availableCreditTypeDescriptor: " + availableCreditTypeDescriptor))
                    + (String.IsNullOrEmpty(educationalEnvironmentDescriptor) ? "" : (" for educationalEnvironmentDescriptor: " + educationalEnvironmentDescriptor))
                    + (String.IsNullOrEmpty(instructionLanguageDescriptor) ? "" : (" for instructionLanguageDescriptor: " + instructionLanguageDescriptor))
                    + (String.IsNullOrEmpty(mediumOfInstructionDescriptor) ? "" : (" for mediumOfInstructionDescriptor: " + mediumOfInstructionDescriptor))
                    + (String.IsNullOrEmpty(populationServedDescriptor) ? "" : (" for populationServedDescriptor: " + populationServedDescriptor))
                    + (availableCreditConversion == null ? "" : (" for availableCreditConversion: " + availableCreditConversion.ToString()))
                    + (availableCredits == null ? "" : (" for availableCredits: " + availableCredits.ToString()))
                    + (String.IsNullOrEmpty(id) ? "" : (" for id: " + id))
                    + (officialAttendancePeriod == null ? "" : (" for officialAttendancePeriod: " + officialAttendancePeriod.ToString()))
                    + (String.IsNullOrEmpty(sectionName) ? "" : (" for sectionName: " + sectionName))
                    + (sequenceOfCourse == null ? "" : (" for sequenceOfCourse: " + sequenceOfCourse.ToString()))
                ;
            dr_ApiCall["API_RunDuration"] = ApiRunDuration;
            dr_ApiCall["RetriesInvoked"] = RetriesInvoked;
            dr_ApiCall["HttpStatusCodes"] = HttpStatusCodes;
            // Per-call time, read before the restart so the next call starts from zero.
            dr_ApiCall["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults
            (
                dr_ApiCall, // dr
                Reporting.RalvoBexResourceTypes.SECTIONS, // resource_type
                "Get", // api_action 
                ref dt_detail, // dt_detail
                recordsRetrieved: count // recordsRetrieved
            );
        } // End the function when all pages have been retrieved.  
        while (nextOffset < totalCount);


        // In verify mode with apiLimit above 1, this count is 0 or 1.
        Reporting.addSummaryLineToDetail(
            "Query of Sections results count:" + results.Count.ToString(),
            ref dt_detail,
                Reporting.RalvoBexResourceTypes.SECTIONS,
                "004",
                false,
                totalApiRunDuration.ToString(),
                totalRetriesInvoked.ToString(),
                "",
                sw.ElapsedMilliseconds.ToString());
        // An empty list means no section matched or the first call failed.
        return results;
    }

    //=======================================================================================

    private static List<RalvoBexSession> QuerySessions(Configuration clientConfigV7, ref DataTable dt_detail, bool verifyExistsMode = false, string sessionName = null, int? schoolId = null, int? schoolYear = null, string termDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null)
    {
        // Gets sessions through the v7 sessions API, with the same verify-exists option as
        // QuerySections: a limit of 1, and a loop that stops after the first row found.
        System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

        DormeRel.Sdk.Api.Resources.SessionsApi sessionsApiV7 = new(clientConfigV7);

        int httpStatus = -1;
        int nextOffset = 0;
        string totalCountString = "";
        int totalCount = 0;
        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        List<RalvoBexSession> results = new List<RalvoBexSession>();
        string ApiRunDuration = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int totalApiRunDuration = 0;
        int totalRetriesInvoked = 0;

        // verifyExistsMode shrinks only the request size; the stop tests below still use apiLimit.
        int limit = apiLimit;
        if (verifyExistsMode) { limit = 1; }

        do
        {
            DataRow dr_ApiCall = dt_detail.NewRow();

            int count = 0; // Local per Api call.
            try
            {
                // beginDate and endDate go to the API as nullable DateTime values alongside the
                // paging arguments.
                var results_page = sessionsApiV7.GetSessionsWithHttpInfo(offset: nextOffset, limit: limit, requestTotalCount: requestTotalCount, sessionName: sessionName, schoolId: schoolId == null ? null : schoolId, schoolYear: schoolYear, termDescriptor: termDescriptor, beginDate: beginDate, endDate: endDate, id: id, totalInstructionalDays: totalInstructionalDays); // Optional filters
                httpStatus = results_page.StatusCode;
                responseHeaders = (Dictionary<string, string>)results_page.Headers;
                count = results_page.Data.Count;
                // When requestTotalCount is off, a full page overrides this value with nextOffset
                // + 1 below. The header therefore decides whether to continue after a full page
                // only when a total was requested.
                totalCount = responseHeaders.TryGetValue("Total-Count", out totalCountString) ? Int32.Parse(totalCountString) : results.Count + count;
                _ = responseHeaders?.TryGetValue("ElapsedMilliseconds", out ApiRunDuration);
                _ = responseHeaders?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                _ = responseHeaders?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                totalApiRunDuration += Int32.Parse(ApiRunDuration);
                totalRetriesInvoked += Int32.Parse(RetriesInvoked);

                results.AddRange(results_page.Data);
                nextOffset = results.Count;
                // In verify mode, a found session gives count 1, which is below apiLimit whenever
                // apiLimit exceeds 1. nextOffset and totalCount then both become 1, and the loop
                // ends after one call.
                if ((count > 0) && (count < apiLimit))
                {
                    nextOffset = totalCount = results.Count;
                }
                else if ((!requestTotalCount) && (count > 0) && (count == apiLimit)) // The additional Next can allow loop to break when needed to avoid doing a lot of last-page offsets which are really slow
                {
                    totalCount = nextOffset + 1;
                }
                else if (count == 0) // Ideally this should never occur as total count accuracy is not reliable
                {
                    // Ends paging through the catch, so the error row carries this message and the
                    // sessions gathered so far are returned.
                    if (requestTotalCount) { throw new Exception("Total Count Header cannot be trusted."); }

                    nextOffset = totalCount = results.Count;
                }

            }
            catch (System.Exception e)
            {
                dr_ApiCall["ERROR"] = e.Message;
                nextOffset = totalCount; // Break out of the loop
            }
            finally
            {
                dr_ApiCall["ERROR_CODE"] = httpStatus.ToString();
            }

            // beginDate and endDate are written with DateTime.ToString, so their text follows the
            // current culture's date format.
            dr_ApiCall["ERROR_STU"] = "QueryRalvoBexSessions:"
                    + (verifyExistsMode ? " Verifying at least one record exists. " : "")
                    + (String.IsNullOrEmpty(sessionName) ? "" : (" for sessionName: " + sessionName))
                    + (schoolId == null ? "" : (" for schoolId: " + schoolId.ToString()))
                    + (schoolYear == null ? "" : (" for schoolYear: " + schoolYear.ToString()))
                    + (String.IsNullOrEmpty(termDescriptor) ? "" : (" for termDescriptor: " + termDescriptor))
                    + (beginDate == null ? "" : (" for beginDate: " + beginDate.ToString()))
                    + (endDate == null ? "" : (" for endDate: " + endDate.ToString()))
                    + (String.IsNullOrEmpty(id) ? "" : (" for id: " + id))
                    + (totalInstructionalDays == null ? "" : (" for totalInstructionalDays: " + totalInstructionalDays.ToString()))
                ;
            dr_ApiCall["API_RunDuration"] = ApiRunDuration;
            dr_ApiCall["RetriesInvoked"] = RetriesInvoked;
            dr_ApiCall["HttpStatusCodes"] = HttpStatusCodes;
            // Read before the restart so the next call's row starts timing from zero.
            dr_ApiCall["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults
            (
                dr_ApiCall, // dr
                Reporting.RalvoBexResourceTypes.SESSIONS, // resource_type
                "Get", // api_action 
                ref dt_detail, // dt_detail
                recordsRetrieved: count // recordsRetrieved
            );
        } // End the function when all pages have been retrieved.  
        while (nextOffset < totalCount);


        // Reports the sessions count once, after the last page or after an error ended paging.
        Reporting.addSummaryLineToDetail(
            "Query of Sessions results count:" + results.Count.ToString(),
            ref dt_detail,
                Reporting.RalvoBexResourceTypes.SESSIONS,
                "004",
                false,
                totalApiRunDuration.ToString(),
                totalRetriesInvoked.ToString(),
                "",
                sw.ElapsedMilliseconds.ToString());
        // Empty when no session matched, or when the first call failed or was rejected for
        // returning no rows with requestTotalCount on.
        return results;
    }
}
