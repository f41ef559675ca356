/*
 * Pages through resource endpoints of the RalvoBex.MN SDK (parents, restraint events, schools,
 * sections, staff cohort associations and staffs) and collects the returned records into a list.
 * Each querying method builds its own API client from the given Configuration and loops on offset.
 * On each pass it requests the page starting at offset with apiLimit, reads the Total-Count and
 * timing headers, appends the page, and adds one detail row for that request to dt_detail through
 * Reporting. After the loop it adds one summary line. An exception inside a page request is
 * written to that page's row and ends paging, and the records gathered so far are returned; the
 * restraint-event and staff-cohort queries decide when to stop from the size of each page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Apis.Resources;
using IxteZa;
using RalvoBexSchool = RalvoBex.MN.Sdk.Models.Mnprofile.RalvoBexSchool;
using ParentsApi = RalvoBex.MN.Sdk.Apis.Mnprofile.ParentsApi;
using SchoolsApi = RalvoBex.MN.Sdk.Apis.Mnprofile.SchoolsApi;
using SectionsApi = RalvoBex.MN.Sdk.Apis.Mnprofile.SectionsApi;
using StaffsApi = RalvoBex.MN.Sdk.Apis.Mnprofile.StaffsApi;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    /// <summary>
    /// Returns every parent matching the optional filters, collected page by page. A null or empty
    /// filter adds nothing to the row label, and only non-null values narrow the request. Partial
    /// results come back if a page fails.
    /// </summary>
    private static List<RalvoBexParent> QueryParent(Configuration clientConfigV7, ref DataTable dt_detail, string parentUniqueId = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        ParentsApi parentsApi = new ParentsApi(clientConfigV7);

        // Stays -1 until a response arrives. A request that throws on the first page therefore
        // records ERROR_CODE "-1". On a later page it records the previous page's code, because
        // this variable lives outside the loop.
        var statusCode = -1;
        var offset = 0;
        string value;
        int totalCount = 0;
        // These header strings are declared outside the loop, so a page that fails before its
        // headers are read reports the previous page's timing values on its row.
        string retriesInvoked = "";
        string elapsedMilliseconds = "";
        string httpStatusCodes = "";
        List<RalvoBexParent> results = new List<RalvoBexParent>();

        // Despite their names, APItotalRetries sums the ElapsedMilliseconds header and
        // APItotalMlSeconds sums RetriesInvoked. The summary call passes them as APIRunDuration
        // and RetriesInvoked respectively, which puts each total in the right column.
        int APItotalRetries = 0;
        int APItotalMlSeconds = 0;



        do
        {

            // One new detail row per request. The row is filled after the try/catch and handed to
            // Reporting at the end of the pass, so a failed request still gets a row.
            var dr_detail = dt_detail.NewRow();
            try
            {




                // The offset and apiLimit arguments select the page. The two change-version bounds
                // and the trailing argument are left null, so no change-version window is applied.
                var response_row = parentsApi.GetParentsWithHttpInfo(
                offset
                , apiLimit
                , null   //minChangeVersion
                , null   // maxChangeVersion
                , requestTotalCount
                , parentUniqueId
                , highestCompletedLevelOfEducationDescriptor
                , sexDescriptor
                , firstName
                , generationCodeSuffix
                , id
                , lastSurname
                , middleName
                , null
                );

                statusCode = response_row.StatusCode;

                // Casting to dynamic makes TryGetValue bind at run time. A header object without a
                // matching method throws inside the try and is recorded by the catch.
                var headers = (dynamic)response_row.Headers;


                // Without a Total-Count header, the count is set one above what the list will hold
                // after this page, which forces another request. For example, 0 held plus 100
                // returned gives 101. The offset becomes 100, another page is fetched, and an
                // empty reply then trips the check below.
                totalCount = headers.TryGetValue("Total-Count", out value) ?
                      int.Parse(value) : results.Count + response_row.Data.Count + 1;

                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                // int.Parse throws on a missing or non-numeric timing value. That sends control to
                // the catch, which ends paging.
                APItotalRetries += int.Parse(elapsedMilliseconds);
                APItotalMlSeconds += int.Parse(retriesInvoked);

                // The page is added before the empty-page check. Records received so far stay in
                // results even when the check throws.
                results.AddRange(response_row.Data);
                offset = results.Count;

                // An empty page while offset is still below the reported total would repeat the
                // same request forever. Throwing here ends the loop through the catch.
                if (offset < totalCount && response_row.Data.Count == 0)
                    throw new System.Exception("Total Count Header cannot be trusted.");



            }
            catch (System.Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                // Setting offset equal to totalCount makes the while test false, so paging stops
                // after this row is written.
                offset = totalCount;
            }
            finally
            {
                // Runs on both success and failure, so every row gets a status code, even -1.
                dr_detail["ERROR_CODE"] = statusCode.ToString();

            }

            // The label names the method and each non-empty filter, for example "QueryParents: for
            // firstName: Ann" when only firstName is set.
            dr_detail[Reporting.ERROR_STU] = "QueryParents:" +
                (string.IsNullOrEmpty(parentUniqueId) ? "" : " for parentUniqueId: " + parentUniqueId) +
    (string.IsNullOrEmpty(highestCompletedLevelOfEducationDescriptor) ? "" : " for highestCompletedLevelOfEducationDescriptor: " + highestCompletedLevelOfEducationDescriptor) +
    (string.IsNullOrEmpty(sexDescriptor) ? "" : " for sexDescriptor: " + sexDescriptor) +
    (string.IsNullOrEmpty(firstName) ? "" : " for firstName: " + firstName) +
    (string.IsNullOrEmpty(generationCodeSuffix) ? "" : " for generationCodeSuffix: " + generationCodeSuffix) +
    (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
    (string.IsNullOrEmpty(lastSurname) ? "" : " for lastSurname: " + lastSurname) +
    (string.IsNullOrEmpty(middleName) ? "" : " for middleName: " + middleName)

 ;

            dr_detail["API_RunDuration"] = elapsedMilliseconds;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            // This stopwatch is never restarted here, so each row's value is the total time since
            // the method began, not the time of that page alone.
            dr_detail["ZENRETIX_RunDuration"] = zenretix_stopWatch.ElapsedMilliseconds.ToString();
            // The row is tagged with the parents resource type and the "Get" operation.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.parents, "Get", ref dt_detail);
        } while (offset < totalCount);//the loop
        // The summary reports the final record count and the summed header timings. Its ZENRETIX
        // duration covers the whole method.
        Reporting.addSummaryLineToDetail("Query of Parents count:" + results.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.parents, sequenceStep: "004", includeRowCount: false, RetriesInvoked: APItotalMlSeconds.ToString(), APIRunDuration: APItotalRetries.ToString(), ZENRETIXRunDuration: zenretix_stopWatch.ElapsedMilliseconds.ToString());



        return results;
    }//QueryParent






    /// <summary>
    /// Returns restraint events filtered by stateId, schoolId and id. student_name only appears in
    /// the row label and is not sent with the request. Paging stops on page-size rules rather than
    /// trusting Total-Count alone.
    /// </summary>
    private static List<RalvoBexRestraintEvent> QueryRestraintEvents(Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, int? schoolId = null, string id = null, string student_name = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        RestraintEventsApi restraintEventsApi = new RestraintEventsApi(clientConfigV7);

        var statusCode = -1;
        var offset = 0;
        string value;
        int totalCount = 0;
        string retriesInvoked = "";
        string elapsedMilliseconds = "";
        string httpStatusCodes = "";
        List<RalvoBexRestraintEvent> results = new List<RalvoBexRestraintEvent>();

        int APItotalRetries = 0;
        int APItotalMlSeconds = 0;



        do
        {

            var dr_detail = dt_detail.NewRow();
            // Reset for every pass so that a failed request reports a count of 0 to Reporting.
            int response_count = 0;
            try
            {




                var response_row = restraintEventsApi.GetRestraintEventsWithHttpInfo(
                offset
                , apiLimit
                , null   //minChangeVersion
                , null   // maxChangeVersion
                , requestTotalCount
                , null  //code
                , schoolId
                , stateId
                , null   //eventDuration 
                , null   //eventDate
                , id
                , null  //constantRestraintTimeRangeDescriptor
                );

                statusCode = response_row.StatusCode;

                var headers = (dynamic)response_row.Headers;
                response_count = response_row.Data.Count;


                // The fallback has no +1. With no header, a full page makes totalCount equal the
                // new offset, which would end the loop. The branches below override that when
                // requestTotalCount is false.
                totalCount = headers.TryGetValue("Total-Count", out value) ?
                      int.Parse(value) : results.Count + response_count;

                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                APItotalRetries += int.Parse(elapsedMilliseconds);
                APItotalMlSeconds += int.Parse(retriesInvoked);

                results.AddRange(response_row.Data);


                offset = results.Count;

                //WORKAROUND FOR ralvobex 205 
                if (response_count > 0 & response_count < apiLimit)
                {
                    // A page shorter than apiLimit is taken as the last page. Offset and total are
                    // pinned to the records held, so the loop ends whatever the header said. With
                    // apiLimit 100, pages of 100, 100 and 50 stop at 250.
                    offset = totalCount = results.Count;
                }
                else if (requestTotalCount == false & response_count > 0 & response_count == apiLimit)
                {
                    // A full page without a requested total leaves the end unknown. Setting
                    // totalCount one past the offset forces one more request, for example offset
                    // 200 and totalCount 201.
                    totalCount = offset + 1;
                }
                else if (response_count == 0)
                {
                    //this is an error that crouches as any number not perfectly divisible by apiLimit
                    if (requestTotalCount == true) throw new System.Exception("Total Count Header cannot be trusted.");
                    // With requestTotalCount false, an empty page means the previous full page was
                    // the last one. For 200 records at limit 100, the third request returns 0 and
                    // paging ends at 200 without an error.
                    offset = totalCount = results.Count;
                }

                //WORKAROUND FOR ralvobex 205 

                //  Question:  why not set the Total-Count equal to offset when the results returned are fewer than page size?

                //Answer:  For response_row.Data.Count < apiLimit we can confirm the total count (factiod therapd the 
                //web service is not always reporting the correct total count)



            }
            catch (System.Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();

            }

            // schoolId is appended through ToString only when it has a value. The label text is
            // built here and stored under Reporting.ERROR_STU.
            dr_detail[Reporting.ERROR_STU] = "QueryCourseTranscript:" + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                  (string.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) +
                  (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                 (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString());
            dr_detail["API_RunDuration"] = elapsedMilliseconds;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = zenretix_stopWatch.ElapsedMilliseconds.ToString();
            // Restarting makes each row's ZENRETIX_RunDuration cover only its own page. The
            // summary's duration therefore covers only the time since the last page's row.
            zenretix_stopWatch.Restart();
            // Unlike the parent, school, section and staff queries, this call passes the page's
            // record count to Reporting as well.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.restraintEvents, "Get", ref dt_detail, response_count);
        } while (offset < totalCount);//the loop
        Reporting.addSummaryLineToDetail("Query of Restraint Events results count:" + results.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.restraintEvents, sequenceStep: "004", includeRowCount: false, RetriesInvoked: APItotalMlSeconds.ToString(), APIRunDuration: APItotalRetries.ToString(), ZENRETIXRunDuration: zenretix_stopWatch.ElapsedMilliseconds.ToString());



        return results;
    }//QueryRestraintEvents






    private static List<RalvoBexSchool> QuerySchools(Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null, int? localEducationAgencyId = null, string titleIPartASchoolDesignationDescriptor = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        SchoolsApi schoolsApi = new SchoolsApi(clientConfigV7);

        var statusCode = -1;
        var offset = 0;
        string value;
        int totalCount = 0;
        string retriesInvoked = "";
        string elapsedMilliseconds = "";
        string httpStatusCodes = "";
        List<RalvoBexSchool> results = new List<RalvoBexSchool>();

        int APItotalRetries = 0;
        int APItotalMlSeconds = 0;



        do
        {

            var dr_detail = dt_detail.NewRow();
            try
            {




                var response_row = schoolsApi.GetSchoolsWithHttpInfo(
                offset
                , apiLimit
                , null   //minChangeVersion
                , null   // maxChangeVersion
                , requestTotalCount
                , schoolId
                , localEducationAgencyId
                , titleIPartASchoolDesignationDescriptor
                , null   //id
                );

                statusCode = response_row.StatusCode;

                var headers = (dynamic)response_row.Headers;


                // With no Total-Count header, this is one above the count held after this page, so
                // another page is always requested. The loop ends when an empty reply trips the
                // check below.
                totalCount = headers.TryGetValue("Total-Count", out value) ?
                      int.Parse(value) : results.Count + response_row.Data.Count + 1;

                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                APItotalRetries += int.Parse(elapsedMilliseconds);
                APItotalMlSeconds += int.Parse(retriesInvoked);

                results.AddRange(response_row.Data);
                offset = results.Count;

                if (offset < totalCount && response_row.Data.Count == 0)
                    throw new System.Exception("Total Count Header cannot be trusted.");



            }
            catch (System.Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();

            }

            // Only schoolId and localEducationAgencyId reach the label. The designation descriptor
            // filters the request but is not shown.
            dr_detail[Reporting.ERROR_STU] = "QuerySchools:" + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString()) +
                (!localEducationAgencyId.HasValue ? "" : " for localEducationAgencyId : " + localEducationAgencyId.ToString());
;
            dr_detail["API_RunDuration"] = elapsedMilliseconds;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = zenretix_stopWatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.schools, "Get", ref dt_detail);
        } while (offset < totalCount);//the loop

        // This is the only summary call here with includeRowCount set to true.
        Reporting.addSummaryLineToDetail("Query Schools results count:" + results.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.schools, sequenceStep: "004", includeRowCount: true, RetriesInvoked: APItotalMlSeconds.ToString(), APIRunDuration: APItotalRetries.ToString(), ZENRETIXRunDuration: zenretix_stopWatch.ElapsedMilliseconds.ToString());



        return results;
    }//QuerySchools




    /// <summary>
    /// Returns sections matching any combination of the optional filters. The ones passed to the
    /// API are sent in the client's parameter order, not in this signature's order.
    /// </summary>
    private static List<RalvoBexSection> QuerySections(Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null, int? schoolId = null, string sessionName = null, string locationClassroomIdentificationCode = null, string sectionName = null, string id = null, string sectionIdentifier = null, int? schoolYear = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, int? sequenceOfCourse = null, string snapshotIdentifier = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        SectionsApi sectionsApi = new SectionsApi(clientConfigV7);

        var statusCode = -1;
        var offset = 0;
        string value;
        int totalCount = 0;
        string retriesInvoked = "";
        string elapsedMilliseconds = "";
        string httpStatusCodes = "";
        List<RalvoBexSection> results = new List<RalvoBexSection>();

        int APItotalRetries = 0;
        int APItotalMlSeconds = 0;



        do
        {

            var dr_detail = dt_detail.NewRow();
            try
            {




                // Arguments are positional. The order here (sectionIdentifier, localCourseCode,
                // schoolId, schoolYear, sessionName, and so on) must match the client method, not
                // the method signature above. locationClassroomIdentificationCode and sectionName
                // are accepted but not sent.
                var response_row = sectionsApi.GetSectionsWithHttpInfo(
                offset
                , apiLimit
                , null   //minChangeVersion
                , null   // maxChangeVersion
                , requestTotalCount
                , sectionIdentifier
                , localCourseCode
                , schoolId
                , schoolYear
                , sessionName
                , instructionLanguageDescriptor
                , mediumOfInstructionDescriptor
                , id
                , sequenceOfCourse
                , snapshotIdentifier
                );

                statusCode = response_row.StatusCode;

                var headers = (dynamic)response_row.Headers;


                totalCount = headers.TryGetValue("Total-Count", out value) ?
                      int.Parse(value) : results.Count + response_row.Data.Count + 1;

                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                APItotalRetries += int.Parse(elapsedMilliseconds);
                APItotalMlSeconds += int.Parse(retriesInvoked);

                results.AddRange(response_row.Data);
                // No empty-page check follows here. The loop condition offset < totalCount alone
                // decides whether another page is requested.
                offset = results.Count;



            }
            catch (System.Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();

            }

            dr_detail[Reporting.ERROR_STU] = "QuerySections:" + (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) +
                (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName) +
                (string.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier) +
                (string.IsNullOrEmpty(instructionLanguageDescriptor) ? "" : " for instructionLanguageDescriptor: " + instructionLanguageDescriptor) +
                (string.IsNullOrEmpty(mediumOfInstructionDescriptor) ? "" : " for mediumOfInstructionDescriptor: " + mediumOfInstructionDescriptor) +

                (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +


                  (!sequenceOfCourse.HasValue ? "" : " for sequenceOfCourse: " + sequenceOfCourse.ToString()) +
                 (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString()) +
                 (!schoolYear.HasValue ? "" : " for schoolYear: " + schoolYear.ToString());
            // As in QueryParent, the stopwatch runs from the method start, so each row shows
            // cumulative time.
            dr_detail["API_RunDuration"] = elapsedMilliseconds;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = zenretix_stopWatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.sections, "Get", ref dt_detail);
        } while (offset < totalCount);//the loop
        Reporting.addSummaryLineToDetail("Query of Sections results count:" + results.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.sections, sequenceStep: "004", includeRowCount: false, RetriesInvoked: APItotalMlSeconds.ToString(), APIRunDuration: APItotalRetries.ToString(), ZENRETIXRunDuration: zenretix_stopWatch.ElapsedMilliseconds.ToString());



        return results;
    }//QuerySections


    /// <summary>
    /// Returns staff cohort associations filtered by cohort, staff, education organization and id.
    /// Paging follows the same page-size rules as QueryRestraintEvents, including the per-page
    /// count passed to Reporting.
    /// </summary>
    private static List<RalvoBexStaffCohortAssociation> QueryStaffCohortAssociations(Configuration clientConfigV7, ref DataTable dt_detail, string cohortIdentifier = null, string staffUniqueId = null, int? educationOrganizationId = null, string id = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        StaffCohortAssociationsApi staffCohortAssociationsApi = new StaffCohortAssociationsApi(clientConfigV7);

        var statusCode = -1;
        var offset = 0;
        string value;
        int totalCount = 0;
        string retriesInvoked = "";
        string elapsedMilliseconds = "";
        string httpStatusCodes = "";
        List<RalvoBexStaffCohortAssociation> results = new List<RalvoBexStaffCohortAssociation>();

        int APItotalRetries = 0;
        int APItotalMlSeconds = 0;



        do
        {

            var dr_detail = dt_detail.NewRow();
            int response_count = 0;
            try
            {




                // Positional arguments: beginDate and three other slots are sent as null, so no
                // filter is applied through them.
                var response_row = staffCohortAssociationsApi.GetStaffCohortAssociationsWithHttpInfo(
                offset
                , apiLimit
                , null   //minChangeVersion
                , null   // maxChangeVersion
                , requestTotalCount
                , null   //beginDate
                , cohortIdentifier
                , educationOrganizationId
                , staffUniqueId
                , null
                , id //Leave blank and set to null in order to find any id.
                , null
                , null
                );

                statusCode = response_row.StatusCode;

                var headers = (dynamic)response_row.Headers;
                response_count = response_row.Data.Count;


                totalCount = headers.TryGetValue("Total-Count", out value) ?
                      int.Parse(value) : results.Count + response_count;

                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                APItotalRetries += int.Parse(elapsedMilliseconds);
                APItotalMlSeconds += int.Parse(retriesInvoked);

                results.AddRange(response_row.Data);


                offset = results.Count;

                //WORKAROUND FOR ralvobex 205 
                if (response_count > 0 & response_count < apiLimit)
                {
                    // A short page ends paging here. Offset and totalCount both become the number
                    // of records held.
                    offset = totalCount = results.Count;
                }
                else if (requestTotalCount == false & response_count > 0 & response_count == apiLimit)
                {
                    // A full page with no requested total forces one more request to find the end.
                    totalCount = offset + 1;
                }
                else if (response_count == 0)
                {
                    //this is an error that crouches as any number not perfectly divisible by apiLimit
                    if (requestTotalCount == true) throw new System.Exception("Total Count Header cannot be trusted.");
                    // An empty page with no requested total closes paging at the records already
                    // held.
                    offset = totalCount = results.Count;
                }

                //WORKAROUND FOR ralvobex 205 

                //  Question:  why not set the Total-Count equal to offset when the results returned are fewer than page size?

                //Answer:  For response_row.Data.Count < apiLimit we can confirm the total count (factiod therapd the 
                //web service is not always reporting the correct total count)



            }
            catch (System.Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();

            }

            dr_detail[Reporting.ERROR_STU] = "QueryStaffCohortAssociations:" +
                (string.IsNullOrEmpty(cohortIdentifier) ? "" : " for cohortIdentifier: " + cohortIdentifier) +
                (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId) +

                (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +


                 (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());

            dr_detail["API_RunDuration"] = elapsedMilliseconds;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = zenretix_stopWatch.ElapsedMilliseconds.ToString();
            // The restart happens before the Reporting call below, so that call's time is counted
            // in the next page's row, or in the summary after the last page.
            zenretix_stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.staffCohortAssociations, "Get", ref dt_detail, response_count);
        } while (offset < totalCount);//the loop
        Reporting.addSummaryLineToDetail("Query of Staff Cohort Associations results count:" + results.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.staffCohortAssociations, sequenceStep: "004", includeRowCount: false, RetriesInvoked: APItotalMlSeconds.ToString(), APIRunDuration: APItotalRetries.ToString(), ZENRETIXRunDuration: zenretix_stopWatch.ElapsedMilliseconds.ToString());



        return results;
    }  //QueryStaffCohortAssociations


    /// <summary>
    /// Returns staff records matching the optional name and identifier filters. It uses the
    /// header-driven paging and empty-page exception described for QueryParent.
    /// </summary>
    private static List<RalvoBexStaff> QueryStaffs(Configuration clientConfigV7, ref DataTable dt_detail, string staffUniqueId = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string middleName = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        StaffsApi staffsApi = new StaffsApi(clientConfigV7);

        var statusCode = -1;
        var offset = 0;
        string value;
        int totalCount = 0;
        string retriesInvoked = "";
        string elapsedMilliseconds = "";
        string httpStatusCodes = "";
        List<RalvoBexStaff> results = new List<RalvoBexStaff>();

        int APItotalRetries = 0;
        int APItotalMlSeconds = 0;



        do
        {

            var dr_detail = dt_detail.NewRow();
            try
            {




                var response_row = staffsApi.GetStaffsWithHttpInfo(
                offset
                , apiLimit
                , null   //minChangeVersion
                , null   // maxChangeVersion
                , requestTotalCount
                , staffUniqueId
                , firstName
                , generationCodeSuffix
                , id
                , lastSurname
                , middleName
                , null
                );

                statusCode = response_row.StatusCode;

                var headers = (dynamic)response_row.Headers;


                // The same +1 fallback as the parent query: without the header, paging continues
                // until an empty page raises the exception below.
                totalCount = headers.TryGetValue("Total-Count", out value) ?
                      int.Parse(value) : results.Count + response_row.Data.Count + 1;

                headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                APItotalRetries += int.Parse(elapsedMilliseconds);
                APItotalMlSeconds += int.Parse(retriesInvoked);

                results.AddRange(response_row.Data);
                offset = results.Count;

                if (offset < totalCount && response_row.Data.Count == 0)
                    throw new System.Exception("Total Count Header cannot be trusted.");



            }
            catch (System.Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                offset = totalCount;
            }
            finally
            {
                dr_detail["ERROR_CODE"] = statusCode.ToString();

            }

            dr_detail[Reporting.ERROR_STU] = "QueryStaffs:" + (string.IsNullOrEmpty(staffUniqueId) ? "" : " for staffUniqueId: " + staffUniqueId) +
                (string.IsNullOrEmpty(firstName) ? "" : " for firstName: " + firstName) +
                  (string.IsNullOrEmpty(generationCodeSuffix) ? "" : " for generationCodeSuffix: " + generationCodeSuffix) +
                  (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
              (string.IsNullOrEmpty(lastSurname) ? "" : " for lastSurname: " + lastSurname) +
                  (string.IsNullOrEmpty(middleName) ? "" : " for middleName: " + middleName);
            dr_detail["API_RunDuration"] = elapsedMilliseconds;
            dr_detail["RetriesInvoked"] = retriesInvoked;
            dr_detail["HttpStatusCodes"] = httpStatusCodes;
            dr_detail["ZENRETIX_RunDuration"] = zenretix_stopWatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.staffs, "Get", ref dt_detail);
        } while (offset < totalCount);//the loop
        // The label text here is passed as written, with the staffs resource type and the summed
        // header timings.
        Reporting.addSummaryLineToDetail("Query of Student School Associations results count:" + results.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.staffs, sequenceStep: "004", includeRowCount: false, RetriesInvoked: APItotalMlSeconds.ToString(), APIRunDuration: APItotalRetries.ToString(), ZENRETIXRunDuration: zenretix_stopWatch.ElapsedMilliseconds.ToString());



        return results;
    }//QueryStaffs


    /// <summary>
    /// Returns a new empty list on every call. No request is made, and dt_detail is left unchanged,
    /// so callers receive no records and no report rows from it.
    /// </summary>
    private static List<object> QueryStaffSchoolAssociations(Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null, string staffUniqueId = null, string calendarCode = null, string id = null)
    {
        Stopwatch zenretix_stopWatch = Stopwatch.StartNew();

        return new List<object>();
    }  //QueryStaffSchoolAssociations
}
