using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using IxteZa;
using static IxteZa.Reporting;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Matches the whole code exactly, so leading zeros matter and "1999" does not match "01999". A
    /// null code matches no case and returns false.
    /// </summary>
    public static bool NeedsCourseComment(string state_course_code)
    {
        bool boolret = false;
        switch (state_course_code)
        {
            case "01999":
            case "02999":
            case "03049":
            case "03099":
            case "03149":
            case "03199":
            case "04999":
            case "05049":
            case "05099":
            case "05149":
            case "05199":
            case "06199":
            case "06259":
            case "06279":
            case "06299":
            case "06359":
            case "06499":
            case "06599":
            case "06659":
            case "06679":
            case "06699":
            case "06759":
            case "06799":
            case "06819":
            case "06849":
            case "06869":
            case "06889":
            case "06999":
            case "07999":
            case "08049":
            case "08099":
            case "08199":
            case "09999":
            case "10999":
            case "11999":
            case "12167":
            case "12999":
            case "13999":
            case "14999":
            case "15999":
            case "16999":
            case "17999":
            case "18999":
            case "19999":
            case "20999":
            case "21999":
            case "22999":
            case "23399":
            case "23499":
            case "23999":
            case "51099":
            case "51149":
            case "51199":
            case "51999":
            case "52049":
            case "52069":
            case "52079":
            case "52159":
            case "52999":
            case "73399":
            case "73410":
            case "73423":
            case "73999":
            case "74099":

            case "89099":
            case "89199":
            case "89998":
            case "89999":
            case "90099":
            case "90199":
            case "90299":
            case "90399":
            case "91995":
            case "91996":
            case "91997":
            case "91999":
                boolret=true;
                break;
        }
       return boolret;
    }

    /// <summary>
    /// Marked as an error, so any call to this method fails to compile.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static bool NeedToSendCollegeData(string course_levels)
    {
        return false;
    }



    // return all records for the given input
    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> QueryCalendarDates(Configuration clientConfigV7, ref DataTable dt_detail, int? schoolId = null, DateTime? date = null, string calendarCode = null, string id = null)
    {
        List<object> mnList = new List<object>();
        return mnList;
    }

    // return all records for the given input
    public static List<MnCourseCourseAssociation> QueryCourseCourseAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, int schoolId, int educationOrganizationId, string localCourseCode)
    {
        Stopwatch watch = Stopwatch.StartNew();
        CourseCourseAssociationsApi api = new(clientConfigV7);
        int StatusCode = -1;
        string strTotalCount = "";
        int intTotalCount = 0;
        var intElapsedMilliseconds = 0;
        var intRetriesInvoked = 0;
        int offset = 0;
        Dictionary<string, string> ApiResponseHeader = new();
        List<MnCourseCourseAssociation> returnList = new();

        // The association filter is sent as "schoolId-localCourseCode", for example 123 and
        // "MATH1" give "123-MATH1". An empty code leaves it null, so every association for the
        // organization is paged.
        string query_other_params = null;
        if(!string.IsNullOrEmpty(localCourseCode)){
            query_other_params = schoolId.ToString() +"-" + localCourseCode;
        }
        string strElapsedMilliseconds = "";
        string strRetriesInvoked = "";
        string strHttpStatusCodes = "";
        do
        {
            var rRest = dt_detail.NewRow();

            // Header values are cleared on every page, so a failed page does not report the
            // previous page's timing and retries.
            ApiResponseHeader.Clear();
            strElapsedMilliseconds = "";
            strRetriesInvoked = "";
            strHttpStatusCodes = "";
            try
            {
                ApiResponse<List<MnCourseCourseAssociation>> ApiResponse = api.GetCourseCourseAssociationsWithHttpInfo(
                    offset: offset, // int? | Indicates how many items should be skipped before returning results. (optional)
                    limit: apiLimit, // int? | Sets the maximum number of items that should be returned. Defaults to 25 if not specified. (optional)
                    minChangeVersion: null, // int? | Used in synchronization to set a lower bound for the change version range; only entities with a change version above the specified value will be reported by the GET request. (optional)
                    maxChangeVersion: null, // int? | Used in synchronization to set an upper bound for the change version range; only entities with a change version below the specified value will be reported by the GET request. (optional)
                    totalCount: requestTotalCount, // bool? | Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)                    
                    localCourseCode: query_other_params,
                    educationOrganizationId: educationOrganizationId
                );

                StatusCode = ApiResponse.StatusCode;
                ApiResponseHeader = (Dictionary<string, string>)ApiResponse.Headers;

                // Without a Total-Count header the total is set one past what is held. For
                // example, 50 held plus a page of 25 gives 76, so offset 75 asks for another page.
                // An empty page then leaves offset below the total, and the check below ends the
                // loop.
                intTotalCount = ApiResponseHeader.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : returnList.Count + ApiResponse.Data.Count + 1;

                ApiResponseHeader?.TryGetValue("ElapsedMilliseconds", out strElapsedMilliseconds);
                ApiResponseHeader?.TryGetValue("RetriesInvoked", out strRetriesInvoked);
                ApiResponseHeader?.TryGetValue("HttpStatusCodes", out strHttpStatusCodes);
                // Both headers must be present and numeric. Otherwise the parse throws before this
                // page is added, and the catch ends paging.
                intElapsedMilliseconds += int.Parse(strElapsedMilliseconds);
                intRetriesInvoked += int.Parse(strRetriesInvoked);

                returnList.AddRange(ApiResponse.Data);


                // The next offset is the count actually received, not offset plus the limit, so a
                // short page is not skipped past.
                offset = returnList.Count;
                // Stops endless requests when the server reports more rows than it returns.
                // Without this, an empty page would repeat the same offset forever.
                if (offset < intTotalCount && ApiResponse.Data.Count == 0)
                    throw new InvalidDataException("Total Count Header cannot be trusted.");

            }
            catch (Exception e)
            {
                rRest["ERROR"] = e.Message;

                // Any failure ends paging by meeting the loop condition. Rows already gathered are
                // kept and returned.
                offset = intTotalCount;
            }
            finally
            {
                // StatusCode stays -1 if the first request fails. After that it holds the last
                // successful page's status.
                rRest["ERROR_CODE"] = StatusCode.ToString();
            }
            rRest["ERROR_STU"] = "QueryCourseCourseAssociations:" 
              + (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode) + " for schoolId: " + schoolId.ToString()+ " for educationOrganizationId: " + educationOrganizationId.ToString();
            
            rRest["API_RunDuration"] = strElapsedMilliseconds;
            rRest["RetriesInvoked"] = strRetriesInvoked;
            rRest["HttpStatusCodes"] = strHttpStatusCodes;
            // Time spent since the previous page, including local work. Restarting makes each
            // report row cover one page only.
            rRest["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            watch.Restart();


            // One report row is written for every page request, whether it succeeded or failed.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rRest, RalvoBexResourceTypes.COURSE_COURSE_ASSOCIATION, "Get", ref dt_detail, "QueryCourseCourseAssociations");
        } while (offset < intTotalCount);


        // The elapsed figure here covers only the time since the last page's restart. The API
        // totals are sums over all pages.
        Reporting.addSummaryLineToDetail("Query of CourseCourse Association results count:" + returnList.Count.ToString(),
                                                               ref dt_detail, RalvoBexResourceTypes.COURSE_COURSE_ASSOCIATION, "004",
                                                               false, intElapsedMilliseconds.ToString(), intRetriesInvoked.ToString(),
                                                               "", watch.ElapsedMilliseconds.ToString());

        return returnList;
    }


    // return all records for the given input
    public static List<RalvoBexCourseOffering> QueryCourseOfferings(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null)
    {
        Stopwatch watch = Stopwatch.StartNew();
        CourseOfferingsApi api = new(clientConfigV7);
        int StatusCode = -1;
        string strTotalCount = "";
        int intTotalCount = 0;
        var intElapsedMilliseconds = 0;
        var intRetriesInvoked = 0;
        int offset = 0;
        Dictionary<string, string> ApiResponseHeader = new();
        List<RalvoBexCourseOffering> returnList = new();

        string strElapsedMilliseconds = "";
        string strRetriesInvoked = "";
        string strHttpStatusCodes = "";
        do
        {
            var rRest = dt_detail.NewRow();

            // Cleared on every page so a failed page does not carry the last page's header values
            // into its report row.
            ApiResponseHeader.Clear();
            strElapsedMilliseconds = "";
            strRetriesInvoked = "";
            strHttpStatusCodes = "";
            try
            {
                ApiResponse<List<RalvoBexCourseOffering>> ApiResponse = api.GetCourseOfferingsWithHttpInfo(
                    offset: offset, // int? | Indicates how many items should be skipped before returning results. (optional)
                    limit: apiLimit, // int? | Sets the maximum number of items that should be returned. Defaults to 25 if not specified. (optional)
                    minChangeVersion: null, // int? | Used in synchronization to set a lower bound for the change version range; only entities with a change version above the specified value will be reported by the GET request. (optional)
                    maxChangeVersion: null, // int? | Used in synchronization to set an upper bound for the change version range; only entities with a change version below the specified value will be reported by the GET request. (optional)
                    totalCount: requestTotalCount, // bool? | Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)
                    localCourseCode: localCourseCode, // string | The local course code assigned by the School Food Authority. (optional)
                    schoolId: schoolId, // int? | The identifier 
                    schoolYear: schoolYear, // int? | The School Year in which the Course Offering is delivered. (optional)
                    sessionName: sessionName, // string | The name of the session between terms. (optional)
                    courseCode: courseCode, // string | The local course code assigned by the School. (optional)
                    educationOrganizationId: educationOrganizationId, // int? | The Identifier of the education institution (defined in the Education Organization entity). (optional)
                    id: id, // string | The locally assigned Course Offering ID. (optional)
                    snapshotIdentifier: snapshotIdentifier // string | The Snapshot Identifier that identifies a resource that has been changed. (optional)
                );

                StatusCode = ApiResponse.StatusCode;
                ApiResponseHeader = (Dictionary<string, string>)ApiResponse.Headers;

                // Without a Total-Count header the total is one past what is held, so paging goes
                // on until an empty page trips the check below.
                intTotalCount = ApiResponseHeader.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : returnList.Count + ApiResponse.Data.Count + 1;

                ApiResponseHeader?.TryGetValue("ElapsedMilliseconds", out strElapsedMilliseconds);
                ApiResponseHeader?.TryGetValue("RetriesInvoked", out strRetriesInvoked);
                ApiResponseHeader?.TryGetValue("HttpStatusCodes", out strHttpStatusCodes);
                // Both headers must parse. A missing one throws before the page is added, and the
                // catch ends paging.
                intElapsedMilliseconds += int.Parse(strElapsedMilliseconds);
                intRetriesInvoked += int.Parse(strRetriesInvoked);

                returnList.AddRange(ApiResponse.Data);


                // The offset advances by rows received, so a page shorter than the limit is not
                // skipped over.
                offset = returnList.Count;
                // Guards against a total that never gets reached. An empty page with rows still
                // expected would otherwise loop at the same offset.
                if (offset < intTotalCount && ApiResponse.Data.Count == 0)
                    throw new InvalidDataException("Total Count Header cannot be trusted.");

            }
            catch (Exception e)
            {
                rRest["ERROR"] = e.Message;

                // Any failure ends paging. Rows from earlier pages are still returned.
                offset = intTotalCount;
            }
            finally
            {
                // Shows -1 when the first request failed, otherwise the status of the last
                // successful page.
                rRest["ERROR_CODE"] = StatusCode.ToString();
            }
            rRest["ERROR_STU"] = "QueryCourseOfferings:"
              + (string.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode)
              + (string.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode)
              + (string.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
              + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
              + (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for snapshotIdentifier: " + snapshotIdentifier)
              + (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString())
              + (!schoolYear.HasValue ? "" : " for schoolYear: " + schoolYear.ToString())
              + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            
            rRest["API_RunDuration"] = strElapsedMilliseconds;
            rRest["RetriesInvoked"] = strRetriesInvoked;
            rRest["HttpStatusCodes"] = strHttpStatusCodes;
            // Per-page duration, because the watch restarts after every row.
            rRest["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            watch.Restart();


            // Writes one report row per page, including failed ones.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rRest, RalvoBexResourceTypes.COURSE_OFFERING, "Get", ref dt_detail, "QueryCourseOfferings");
        } while (offset < intTotalCount);


        // Logs the count of rows gathered, which can be partial if a page failed.
        Reporting.addSummaryLineToDetail("Query of Course Offering results count:" + returnList.Count.ToString(),
                                                               ref dt_detail, RalvoBexResourceTypes.COURSE_OFFERING, "004",
                                                               false, intElapsedMilliseconds.ToString(), intRetriesInvoked.ToString(),
                                                               "", watch.ElapsedMilliseconds.ToString());

        return returnList;
    }

    // return all records for the given input
    public static List<RalvoBexCourse> QueryCourses(Configuration clientConfigV7, ref DataTable dt_detail, string progressmsg, int progress2, string courseCode = null, int? educationOrganizationId = null, string courseTitle = null, string id = null, string snapshotIdentifier = null, string courseDefinedByDescriptor = null)
    {
        Stopwatch watch = Stopwatch.StartNew();
        CoursesApi api = new(clientConfigV7);
        int StatusCode = -1;
        string strTotalCount = "";
        int intTotalCount = 0;
        var intElapsedMilliseconds = 0;
        var intRetriesInvoked = 0;
        int offset = 0;
        Dictionary<string, string> ApiResponseHeader = new();
        List<RalvoBexCourse> returnList = new();

        string strElapsedMilliseconds = "";
        string strRetriesInvoked = "";
        string strHttpStatusCodes = "";
        // These are value parameters, so the caller never sees the progress text or percentage
        // built here.
        progressmsg += " - Querying Courses from API: " ;
        progress2 = 0;
        do
        {
            var rRest = dt_detail.NewRow();
            try
            {
                ApiResponse<List<RalvoBexCourse>> ApiResponse = api.GetCoursesWithHttpInfo(
                    offset: offset, // int? | Indicates how many items should be skipped before returning results. (optional)
                    limit: apiLimit, // int? | Sets the maximum number of items that should be returned. Defaults to 25 if not specified. (optional)
                    minChangeVersion: null, // int? | Used in synchronization to set a lower bound for the change version range; only entities with a change version above the specified value will be reported by the GET request. (optional)
                    maxChangeVersion: null, // int? | Used in synchronization to set an upper bound for the change version range; only entities with a change version below the specified value will be reported by the GET request. (optional)
                    totalCount: requestTotalCount, // bool? | Indicates if the total number of items available should be returned in the 'Total-Count' header of the response. If set to false, 'Total-Count' header will not be provided. (optional)
                    courseCode: courseCode, // string | The local course code assigned by the School. (optional)
                    educationOrganizationId: educationOrganizationId, // int? | The Identifier of the education institution (defined in the Education Organization entity). (optional)
                    courseDefinedByDescriptor: courseDefinedByDescriptor, // string | The identifier of the administrative unit that defines the course. (optional)
                    courseTitle: courseTitle, // string | The name and specific description of a planned unit of learning, especially as pertaining to specific content or a selected purpose. (optional)                
                    id: id, // string | The locally assigned Course ID. (optional)
                    snapshotIdentifier: snapshotIdentifier // string | The Snapshot Identifier that identifies a resource that has been changed. (optional)
                );

                StatusCode = ApiResponse.StatusCode;
                ApiResponseHeader = (Dictionary<string, string>)ApiResponse.Headers;

                // Without a Total-Count header the total is one past what is held, so paging
                // continues until an empty page.
                intTotalCount = ApiResponseHeader.TryGetValue("Total-Count", out strTotalCount) ? int.Parse(strTotalCount) : returnList.Count + ApiResponse.Data.Count + 1;

                ApiResponseHeader?.TryGetValue("ElapsedMilliseconds", out strElapsedMilliseconds);
                ApiResponseHeader?.TryGetValue("RetriesInvoked", out strRetriesInvoked);
                ApiResponseHeader?.TryGetValue("HttpStatusCodes", out strHttpStatusCodes);
                // Both headers must parse, or this page is dropped and paging stops through the
                // catch.
                intElapsedMilliseconds += int.Parse(strElapsedMilliseconds);
                intRetriesInvoked += int.Parse(strRetriesInvoked);

                returnList.AddRange(ApiResponse.Data);


                // The offset follows rows received rather than the limit.
                offset = returnList.Count;
                progressmsg += " - Fetching Courses: " + returnList.Count.ToString() + " of " + intTotalCount.ToString() + " Expected Records.";
                // Percent of expected rows, floored. For example, 40 of 160 gives 25.
                progress2 = (int)Math.Floor(Convert.ToDouble(returnList.Count) / Convert.ToDouble(intTotalCount) * 100d);
                // Prevents repeated requests at one offset when the reported total is never
                // reached.
                if (offset < intTotalCount && ApiResponse.Data.Count == 0)
                    throw new InvalidDataException("Total Count Header cannot be trusted.");

            }
            catch (Exception e)
            {
                rRest["ERROR"] = e.Message;

                // Ends the loop after any failure.
                offset = intTotalCount;
            }
            finally
            {
                // Shows -1 if the first call failed, otherwise the last successful status.
                rRest["ERROR_CODE"] = StatusCode.ToString();
            }
            rRest["ERROR_STU"] = "QueryCourses:"
              + (string.IsNullOrEmpty(courseCode) ? "" : " for CourseCode: " + courseCode)
              + (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString())
              + (string.IsNullOrEmpty(courseDefinedByDescriptor) ? "" : " for courseDefinedByDescriptor: " + courseDefinedByDescriptor)
              + (string.IsNullOrEmpty(courseTitle) ? "" : " for Course Title: " + courseTitle)
              + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
              + (string.IsNullOrEmpty(snapshotIdentifier) ? "" : " for SnapshotIdentifier: " + snapshotIdentifier); 
            rRest["API_RunDuration"] = strElapsedMilliseconds;
            rRest["RetriesInvoked"] = strRetriesInvoked;
            rRest["HttpStatusCodes"] = strHttpStatusCodes;
            rRest["ZENRETIX_RunDuration"] = watch.ElapsedMilliseconds.ToString();
            // Restarting makes ZENRETIX_RunDuration a per-page figure.
            watch.Restart();


            Reporting.AddCountableRowToRalvoBexReportWithDefaults(rRest, RalvoBexResourceTypes.COURSE, "Get", ref dt_detail, "QueryCourses");
        } while (offset < intTotalCount);


        Reporting.addSummaryLineToDetail("Query of Courses results count:" + returnList.Count.ToString(),
                                                               ref dt_detail, RalvoBexResourceTypes.COURSE, "004",
                                                               false, intElapsedMilliseconds.ToString(), intRetriesInvoked.ToString(),
                                                               "", watch.ElapsedMilliseconds.ToString());
        // All or nothing: unless the rows gathered equal the total, the caller gets an empty list.
        // When the header is missing, the total is one past the rows held, so the list is always
        // empty.
        if (returnList.Count == intTotalCount) return returnList;
        else return new List<RalvoBexCourse>();
    }
}
