/*
 * Fetches four kinds of student records from a paged REST API through SDK client classes. Each
 * method loops over pages by offset and the class-level apiLimit until the collected count reaches
 * a running total. Every page, whether it succeeds or fails, adds one detail row to the caller's
 * DataTable. That row holds any error message, the status code, a label built from the filters
 * that were set, the timing and retry header values, and the elapsed time so far. After the loop
 * each method adds a summary line with the final count and the summed timing and retry figures,
 * then returns the whole list. The methods read the class-level apiLimit, requestTotalCount and
 * currentAspxFile but keep no state of their own between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using PrinterLibrary;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration;
using Owin;
using Microsoft.Owin.Security.Cookies;
using System.Security.Claims;
using RalvoBex.Security.DataAccess.Contexts;
using RalvoBex.Security.DataAccess.Repositories;
using Microsoft.Owin.Security.DataProtection;
using RalvoBex.Security.DataAccess.Providers;
using Microsoft.AspNet.Identity;
using Microsoft.Owin.Security.DataHandler;
using Owin.Security.AesDataProtectorProvider;
using Hangfire;
using Hangfire.MySql;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Api.BulkOperations;
using DormeRel.Sdk.Client.Authentication;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.DomainEntities;
using DormeRel.Sdk.Models.BulkOperations;
using IxteZa;
using static IxteZa.Reporting;
using Microsoft.Owin.Extensions;

public partial class ralvobex_wi : ralvobex_zenretix
{
    #region  Query QueryStudentSchoolAttendanceEvents
    /// <summary>
    /// Returns every school attendance event matching the given filters, calling the API page by
    /// page and recording one row per page in dt_detail. student_name is never sent to the API; it
    /// only appears in the row label.
    /// </summary>
    private static List<RalvoBexStudentSchoolAttendanceEvent> QueryStudentSchoolAttendanceEvents(DormeRel.Sdk.Client.Configuration clientConfigV7,ref DataTable dt_detail, string studentUniqueId=null, string student_name=null, DateTime? attendanceDate=null, string attendanceEventCategoryDescriptor=null, int? schoolId=null, string sessionName=null, string educationalEnvironmentDescriptor=null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration =null, int? schoolAttendanceDuration=null, string id=null)
    {
        // Started before the first request, so ZENRETIX_RunDuration and the summary report the
        // whole method's time, not one page's.
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        StudentSchoolAttendanceEventsApi apiInstance = new StudentSchoolAttendanceEventsApi(clientConfigV7);
        // Stays -1 until a response arrives, so a failed first call records -1 as its code; after
        // that a failed call keeps the previous page's status.
        int overallstatus= -1;
        int offset  = 0;
        string retTotalCount = "0";
        // Starting at 0 means that if the very first call throws, the catch sets offset to 0 and
        // the while test 0 < 0 ends the loop after one row.
        int totalCount = 0;
        Dictionary<string, string> retheaders = new Dictionary<string, string>();
        List<RalvoBexStudentSchoolAttendanceEvent> ret = new List<RalvoBexStudentSchoolAttendanceEvent>();
        // These hold the latest header strings and are reused across pages: each row shows only
        // one page's values, while the two int totals below add them up.
        string retElapsedMilliseconds = "";
        string retRetriesInvoked = "";
        string retHttpStatusCodes = "";
        int totalAPIretMS = 0;
        int totalAPIretRI = 0;
        // Each pass requests apiLimit records from offset and appends them to ret. It then moves
        // offset and totalCount so the while test decides whether another page is needed.
        do
        {
            // Add data to the Data Table
            DataRow dtrow = dt_detail.NewRow();
            // Stays 0 if the call fails, so the row added for a failed page counts no records.
            int returnedRows = 0;
            try
            {
                // requestTotalCount decides whether the server is asked for a total; the branches
                // below trust the Total-Count header only when it was requested.
                var result = apiInstance.GetStudentSchoolAttendanceEventsWithHttpInfo(offset, apiLimit
                    ,totalCount: requestTotalCount
                    ,id: id
                    ,studentUniqueId: studentUniqueId
                    ,attendanceEventCategoryDescriptor: attendanceEventCategoryDescriptor
                    ,attendanceDate: attendanceDate
                    ,schoolId: schoolId
                    ,sessionName: sessionName
                    ,educationalEnvironmentDescriptor: educationalEnvironmentDescriptor
                    ,arrivalTime: arrivalTime
                    ,attendanceEventReason: attendanceEventReason
                    ,departureTime: departureTime
                    ,eventDuration: eventDuration
                    ,schoolAttendanceDuration: schoolAttendanceDuration
                    );
                overallstatus = result.StatusCode;
                Dictionary<string, string> headers = (Dictionary<string, string>)result.Headers;
                returnedRows = result.Data.Count;
                // Uses the server's Total-Count when the header exists; otherwise it assumes the
                // records so far plus this page are all there is. For example, 200 collected plus
                // 100 returned gives 300 before the branches below adjust it.
                totalCount = headers.TryGetValue("Total-Count", out retTotalCount) ? int.Parse(retTotalCount) : (ret.Count + returnedRows) ;
                headers?.TryGetValue("ElapsedMilliseconds", out retElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out retHttpStatusCodes);
                // A missing or non-numeric ElapsedMilliseconds or RetriesInvoked header makes
                // int.Parse throw here, before AddRange. That page's records are not added, the
                // catch records the message, and paging stops.
                totalAPIretMS += int.Parse(retElapsedMilliseconds); 
                totalAPIretRI += int.Parse(retRetriesInvoked);
                ret.AddRange(result.Data);
                // The next request starts right after the records already collected, so after a
                // successful page offset always equals ret.Count.
                offset = ret.Count;
                // A page shorter than apiLimit is taken as the last one, so offset and totalCount
                // both become ret.Count and the loop ends. With apiLimit 100 and 250 records, the
                // third page returns 50 and both values become 250.
                if (returnedRows > 0 && returnedRows < apiLimit)
                {  // last record returned
                    offset = totalCount = ret.Count;
                }
                else if (requestTotalCount == false && returnedRows > 0 && returnedRows == apiLimit) { //With false requestTotalCount, header count is not reliable
                    // Without a requested count, a full page gives no end point, so totalCount is
                    // pushed one past offset to force another request. With apiLimit 100, a full
                    // first page sets offset to 100 and totalCount to 101.
                    totalCount = offset+1;
                }
                else if (returnedRows == 0)
                {
                    // An empty page while requestTotalCount is true throws, and an empty first
                    // page is included. The catch then ends paging with the message in the row.
                    // For example, a header of 300 with an empty page at offset 200 stops here
                    // with 200 records kept.
                    if (requestTotalCount)
                    {
                        throw (new System.Exception("Total Count Header cannot be trusted."));
                    }
                    // Without a requested count, an empty page is the normal end after an exact
                    // multiple of apiLimit. For example, 200 records with apiLimit 100 end on an
                    // empty third page, with both values set to 200.
                    offset = totalCount = ret.Count;
                }
            }
            catch (System.Exception exception)
            {
                // Nothing is rethrown, so callers still receive the records gathered before the
                // failure; only the row shows what went wrong.
                dtrow["ERROR"] = exception.Message;
                // totalCount still holds the last value assigned, so making offset equal to it
                // turns the while test false.
                offset = totalCount; // If we have an error, don't go back for more data.
            }
            finally
            {
                // Runs on both paths, so every row gets a code: the response status, or -1 or the
                // previous page's status when the call failed.
                dtrow["ERROR_CODE"] = overallstatus.ToString(); // This just needs to hold the zero or non-zero exit.
            }
            
            // The label names the method and then each filter that was set, in this fixed order.
            // If only schoolId was given, it reads "QueryStudentSchoolAttendanceEvents: for
            // schoolId: " followed by the value. Dates and numbers become text through string
            // concatenation.
            dtrow["ERROR_STU"] = "QueryStudentSchoolAttendanceEvents:"
                + (String.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                + (String.IsNullOrEmpty(student_name) ? "" : " for student_name: " + student_name)
                + (String.IsNullOrEmpty(attendanceEventCategoryDescriptor) ? "" : " for attendanceEventCategoryDescriptor: " + attendanceEventCategoryDescriptor)
                + (String.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                + (String.IsNullOrEmpty(educationalEnvironmentDescriptor) ? "" : " for educationalEnvironmentDescriptor: " + educationalEnvironmentDescriptor)
                + (String.IsNullOrEmpty(arrivalTime) ? "" : " for arrivalTime: " + arrivalTime)
                + (String.IsNullOrEmpty(attendanceEventReason) ? "" : " for attendanceEventReason: " + attendanceEventReason)
                + (String.IsNullOrEmpty(departureTime) ? "" : " for departureTime: " + departureTime)
                + (String.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (attendanceDate is null ? "" : " for attendanceDate: " + attendanceDate)
                + (schoolId is null ? "" : " for schoolId: " + schoolId)
                + (eventDuration is null ? "" : " for eventDuration: " + eventDuration)
                + (schoolAttendanceDuration is null ? "" : " for schoolAttendanceDuration: " + schoolAttendanceDuration);
            // These three fields show this page's header values, or the previous page's values, or
            // empty text if this call failed before reading them. ZENRETIX_RunDuration is the time
            // since the method started.
            dtrow["API_RunDuration"] = retElapsedMilliseconds;
            dtrow["RetriesInvoked"] = retRetriesInvoked;
            dtrow["HttpStatusCodes"] = retHttpStatusCodes;
            dtrow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // returnedRows is the count this row reports, so a failed page counts zero.
            AddCountableRowToRalvoBexReportWithDefaults(dtrow, RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "Get", ref dt_detail, "QueryStudentSchoolAttendanceEvents", currentAspxFile, 132 ,  returnedRows);
        }
        while (offset < totalCount);

        // After an error, ret.Count covers only the pages that completed, and the summed
        // milliseconds and retries cover only pages whose headers parsed.
        Reporting.addSummaryLineToDetail("Query of Student School Attendance Event results count:" + ret.Count.ToString()
            , ref dt_detail, RalvoBexResourceTypes.StudentSchoolAttendanceEvent, "004", true
            , totalAPIretMS.ToString(), totalAPIretRI.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        // The list keeps server order page by page, and it may be partial if a page failed.
        return ret;
    }
    #endregion
    #region  Query SQueryStudentSchoolFoodServiceProgramAssociations
    /// <summary>
    /// Returns food service program associations matching stateId, programName,
    /// programTypeDescriptor and educationOrganizationId. It uses the same offset paging, per-page
    /// rows and closing summary as QueryStudentSchoolAttendanceEvents. student_name only labels the
    /// rows.
    /// </summary>
    private static List<RalvoBexStudentSchoolFoodServiceProgramAssociation> QueryStudentSchoolFoodServiceProgramAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7,ref DataTable dt_detail, string stateId=null, string student_name=null,string programName = null, string programTypeDescriptor = null, int? educationOrganizationId=null)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        StudentSchoolFoodServiceProgramAssociationsApi apiInstance = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);
        // -1 marks a row whose call failed before any response set a status.
        int overallstatus= -1;
        int offset  = 0;
        string retTotalCount = "0";
        int totalCount = 0;
        Dictionary<string, string> retheaders = new Dictionary<string, string>();
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> ret = new List<RalvoBexStudentSchoolFoodServiceProgramAssociation>();
        string retElapsedMilliseconds = "";
        string retRetriesInvoked = "";
        string retHttpStatusCodes = "";
        int totalAPIretMS = 0;
        int totalAPIretRI = 0;
        do
        {
            // Add data to the Data Table
            DataRow dtrow = dt_detail.NewRow();
            int returnedRows = 0;
            try
            {
                var result = apiInstance.GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(offset, apiLimit
                    ,totalCount: requestTotalCount
                    ,programName: programName
                    ,programTypeDescriptor: programTypeDescriptor
                    ,stateId: stateId
                    ,educationOrganizationId: educationOrganizationId
                    );
                overallstatus = result.StatusCode;
                Dictionary<string, string> headers = (Dictionary<string, string>)result.Headers;
                returnedRows = result.Data.Count;
                // With no Total-Count header, totalCount becomes ret.Count plus this page: 0 + 100
                // = 100 on a full first page. The full-page branch below then raises that to 101
                // when requestTotalCount is false. If requestTotalCount is true and the header is
                // absent, offset and totalCount both stay at 100 and the loop stops there.
                totalCount = headers.TryGetValue("Total-Count", out retTotalCount) ? int.Parse(retTotalCount) : (ret.Count + returnedRows) ;
                headers?.TryGetValue("ElapsedMilliseconds", out retElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out retHttpStatusCodes);
                totalAPIretMS += int.Parse(retElapsedMilliseconds); 
                totalAPIretRI += int.Parse(retRetriesInvoked);
                ret.AddRange(result.Data);
                offset = ret.Count;
                // Only a page shorter than apiLimit counts as the last; a page of exactly apiLimit
                // rows leads either to another request or to the header's total.
                if (returnedRows > 0 && returnedRows < apiLimit)
                {  // last record returned
                    offset = totalCount = ret.Count;
                }
                else if (requestTotalCount == false && returnedRows > 0 && returnedRows == apiLimit) { //With false requestTotalCount, header count is not reliable
                    // offset + 1 exists only to keep the while test true for one more request; it
                    // is not a real record count.
                    totalCount = offset+1;
                }
                else if (returnedRows == 0)
                {
                    // Throwing rather than returning puts the message in the row and keeps what
                    // earlier pages gathered in ret.
                    if (requestTotalCount)
                    {
                        throw (new System.Exception("Total Count Header cannot be trusted."));
                    }
                    offset = totalCount = ret.Count;
                }
            }
            catch (System.Exception exception)
            {
                dtrow["ERROR"] = exception.Message;
                // Equal values end the do-while after this row is recorded.
                offset = totalCount; // If we have an error, don't go back for more data.
            }
            finally
            {
                dtrow["ERROR_CODE"] = overallstatus.ToString(); // This just needs to hold the zero or non-zero exit.
            }
            
            // The label prefix here is QueryRalvoBexStudentSchoolFoodServiceProgramAssociations,
            // while the report call below passes QueryStudentSchoolFoodServiceProgramAssociations,
            // so the row carries both names.
            dtrow["ERROR_STU"] = "QueryRalvoBexStudentSchoolFoodServiceProgramAssociations:"
                + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (String.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                + (String.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor)
                + (educationOrganizationId is null ? "" : " for educationOrganizationId: " + educationOrganizationId);
            dtrow["API_RunDuration"] = retElapsedMilliseconds;
            dtrow["RetriesInvoked"] = retRetriesInvoked;
            dtrow["HttpStatusCodes"] = retHttpStatusCodes;
            dtrow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // The row is recorded even when the page failed, with returnedRows at 0.
            AddCountableRowToRalvoBexReportWithDefaults(dtrow, RalvoBexResourceTypes.StudentSchoolFoodServiceProgram, "Get", ref dt_detail, "QueryStudentSchoolFoodServiceProgramAssociations", currentAspxFile, 244 ,  returnedRows);
        }
        while (offset < totalCount);

        // Counts and totals here cover only pages that completed before any error.
        Reporting.addSummaryLineToDetail("Query of Student School Food Service Program Associations results count:" + ret.Count.ToString()
            , ref dt_detail, RalvoBexResourceTypes.StudentSchoolFoodServiceProgram, "004", false
            , totalAPIretMS.ToString(), totalAPIretRI.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return ret;
    }
    #endregion
    #region  Query QueryStudentSectionAssociations
    /// <summary>
    /// Returns student section associations filtered by stateId, local course code, school,
    /// section, session or id. It pages, records rows and summarises exactly as the methods above;
    /// student_name is only used in the label.
    /// </summary>
    private static List<RalvoBexStudentSectionAssociation> QueryStudentSectionAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7,ref DataTable dt_detail, string stateId=null, string localCourseCode=null, int? schoolId=null, string sectionIdentifier=null, string sessionName=null, string id = null, string student_name=null)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        StudentSectionAssociationsApi apiInstance = new StudentSectionAssociationsApi(clientConfigV7);
        int overallstatus= -1;
        int offset  = 0;
        string retTotalCount = "0";
        int totalCount = 0;
        Dictionary<string, string> retheaders = new Dictionary<string, string>();
        List<RalvoBexStudentSectionAssociation> ret = new List<RalvoBexStudentSectionAssociation>();
        string retElapsedMilliseconds = "";
        string retRetriesInvoked = "";
        string retHttpStatusCodes = "";
        int totalAPIretMS = 0;
        int totalAPIretRI = 0;
        do
        {
            // Add data to the Data Table
            DataRow dtrow = dt_detail.NewRow();
            // Reported as this page's count; it stays 0 when the call throws.
            int returnedRows = 0;
            try
            {
                var result = apiInstance.GetStudentSectionAssociationsWithHttpInfo(offset, apiLimit
                    ,totalCount: requestTotalCount
                    ,localCourseCode: localCourseCode
                    ,schoolId: schoolId
                    ,sectionIdentifier: sectionIdentifier
                    ,sessionName: sessionName
                    ,id: id
                    ,stateId: stateId
                    );
                overallstatus = result.StatusCode;
                Dictionary<string, string> headers = (Dictionary<string, string>)result.Headers;
                returnedRows = result.Data.Count;
                // Header absent: 100 already collected plus 40 returned gives totalCount 140, and
                // the short-page branch then ends the loop at 140.
                totalCount = headers.TryGetValue("Total-Count", out retTotalCount) ? int.Parse(retTotalCount) : (ret.Count + returnedRows) ;
                headers?.TryGetValue("ElapsedMilliseconds", out retElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out retHttpStatusCodes);
                totalAPIretMS += int.Parse(retElapsedMilliseconds); 
                totalAPIretRI += int.Parse(retRetriesInvoked);
                ret.AddRange(result.Data);
                offset = ret.Count;
                // With apiLimit 100 and 340 records, pages return 100, 100, 100 and 40, and the
                // fourth sets offset and totalCount to 340.
                if (returnedRows > 0 && returnedRows < apiLimit)
                {  // last record returned
                    offset = totalCount = ret.Count;
                }
                else if (requestTotalCount == false && returnedRows > 0 && returnedRows == apiLimit) { //With false requestTotalCount, header count is not reliable
                    // Forces one more request after every full page when no total was requested,
                    // so 300 records cost a fourth, empty request.
                    totalCount = offset+1;
                }
                else if (returnedRows == 0)
                {
                    if (requestTotalCount)
                    {
                        throw (new System.Exception("Total Count Header cannot be trusted."));
                    }
                    offset = totalCount = ret.Count;
                }
            }
            catch (System.Exception exception)
            {
                // The message is stored and paging stops; ret keeps earlier pages.
                dtrow["ERROR"] = exception.Message;
                offset = totalCount; // If we have an error, don't go back for more data.
            }
            finally
            {
                dtrow["ERROR_CODE"] = overallstatus.ToString(); // This just needs to hold the zero or non-zero exit.
            }
            
            // Only non-empty filters appear; with every filter null the label is just the method
            // name and a colon.
            dtrow["ERROR_STU"] = "QueryStudentSectionAssociations:"
                + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId)
                + (String.IsNullOrEmpty(localCourseCode) ? "" : " for localCourseCode: " + localCourseCode)
                + (String.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier)
                + (String.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                + (String.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (schoolId is null ? "" : " for schoolId: " + schoolId);
            dtrow["API_RunDuration"] = retElapsedMilliseconds;
            dtrow["RetriesInvoked"] = retRetriesInvoked;
            dtrow["HttpStatusCodes"] = retHttpStatusCodes;
            dtrow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            AddCountableRowToRalvoBexReportWithDefaults(dtrow, RalvoBexResourceTypes.StudentSectionAssociation, "Get", ref dt_detail, "QueryStudentSectionAssociations", currentAspxFile, 352 ,  returnedRows);
        }
        while (offset < totalCount);

        // The detail rows give per-page figures, and this line gives the method-wide count and
        // sums.
        Reporting.addSummaryLineToDetail("Query of Student Section Associations results count:" + ret.Count.ToString()
            , ref dt_detail, RalvoBexResourceTypes.StudentSectionAssociation, "004", false
            , totalAPIretMS.ToString(), totalAPIretRI.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        return ret;
    }
    #endregion
    #region  Query QueryStudentSectionAttendanceEvents
    /// <summary>
    /// Returns student section attendance events. local_course_code is sent as the SDK's
    /// localCourseCode filter, student_name only labels the rows, and paging and reporting follow
    /// the same pattern as the methods above.
    /// </summary>
    private static List<RalvoBexStudentSectionAttendanceEvent> QueryStudentSectionAttendanceEvents(DormeRel.Sdk.Client.Configuration clientConfigV7,ref DataTable dt_detail, string local_course_code=null, int? schoolId=null, string sectionIdentifier=null, string sessionName=null, string id = null, string studentUniqueId=null, string student_name=null)
    {
        System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
        StudentSectionAttendanceEventsApi apiInstance = new StudentSectionAttendanceEventsApi(clientConfigV7);
        int overallstatus= -1;
        int offset  = 0;
        string retTotalCount = "0";
        int totalCount = 0;
        Dictionary<string, string> retheaders = new Dictionary<string, string>();
        List<RalvoBexStudentSectionAttendanceEvent> ret = new List<RalvoBexStudentSectionAttendanceEvent>();
        string retElapsedMilliseconds = "";
        string retRetriesInvoked = "";
        string retHttpStatusCodes = "";
        int totalAPIretMS = 0;
        int totalAPIretRI = 0;
        do
        {
            // Add data to the Data Table
            DataRow dtrow = dt_detail.NewRow();
            // Stays 0 on failure so the report does not count a failed page.
            int returnedRows = 0;
            try
            {
                var result = apiInstance.GetStudentSectionAttendanceEventsWithHttpInfo(offset, apiLimit
                    ,totalCount: requestTotalCount
                    ,localCourseCode: local_course_code
                    ,schoolId: schoolId
                    ,sectionIdentifier: sectionIdentifier
                    ,sessionName: sessionName
                    ,id: id
                    ,studentUniqueId: studentUniqueId
                    );
                overallstatus = result.StatusCode;
                Dictionary<string, string> headers = (Dictionary<string, string>)result.Headers;
                returnedRows = result.Data.Count;
                // Total-Count is read even when it was not requested; a later branch replaces it
                // after a full page in that case.
                totalCount = headers.TryGetValue("Total-Count", out retTotalCount) ? int.Parse(retTotalCount) : (ret.Count + returnedRows) ;
                headers?.TryGetValue("ElapsedMilliseconds", out retElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out retRetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out retHttpStatusCodes);
                totalAPIretMS += int.Parse(retElapsedMilliseconds); 
                totalAPIretRI += int.Parse(retRetriesInvoked);
                ret.AddRange(result.Data);
                offset = ret.Count;
                // A short page is final: for example, 60 rows under apiLimit 100 after 200
                // collected sets offset and totalCount to 260.
                if (returnedRows > 0 && returnedRows < apiLimit)
                {  // last record returned
                    offset = totalCount = ret.Count;
                }
                else if (requestTotalCount == false && returnedRows > 0 && returnedRows == apiLimit) { //With false requestTotalCount, header count is not reliable
                    // For example, after three full pages of 100, offset is 300 and totalCount
                    // 301, so a fourth request is made.
                    totalCount = offset+1;
                }
                else if (returnedRows == 0)
                {
                    if (requestTotalCount)
                    {
                        throw (new System.Exception("Total Count Header cannot be trusted."));
                    }
                    // Reached only when requestTotalCount is false, and it ends the loop with the
                    // records already collected.
                    offset = totalCount = ret.Count;
                }
            }
            catch (System.Exception exception)
            {
                dtrow["ERROR"] = exception.Message;
                // Stops paging after the failed page's row is recorded.
                offset = totalCount; // If we have an error, don't go back for more data.
            }
            finally
            {
                dtrow["ERROR_CODE"] = overallstatus.ToString(); // This just needs to hold the zero or non-zero exit.
            }
            
            // Filters are listed in this order, beginning with student name and studentUniqueId,
            // and the schoolId value comes last.
            dtrow["ERROR_STU"] = "QueryStudentSectionAttendanceEvents:"
                + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name)
                + (String.IsNullOrEmpty(studentUniqueId) ? "" : " for studentUniqueId: " + studentUniqueId)
                + (String.IsNullOrEmpty(local_course_code) ? "" : " for local_course_code: " + local_course_code)
                + (String.IsNullOrEmpty(sectionIdentifier) ? "" : " for sectionIdentifier: " + sectionIdentifier)
                + (String.IsNullOrEmpty(sessionName) ? "" : " for sessionName: " + sessionName)
                + (String.IsNullOrEmpty(id) ? "" : " for id: " + id)
                + (schoolId is null ? "" : " for schoolId: " + schoolId);
            dtrow["API_RunDuration"] = retElapsedMilliseconds;
            dtrow["RetriesInvoked"] = retRetriesInvoked;
            dtrow["HttpStatusCodes"] = retHttpStatusCodes;
            dtrow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // One row per page; returnedRows is the count it adds.
            AddCountableRowToRalvoBexReportWithDefaults(dtrow, RalvoBexResourceTypes.StudentSectionAttendanceEvent, "Get", ref dt_detail, "QueryStudentSectionAttendanceEvents", currentAspxFile, 462 ,  returnedRows);
        }
        while (offset < totalCount);

        // The same summary pattern, with ret.Count and the summed header figures of pages that
        // parsed.
        Reporting.addSummaryLineToDetail("Query of Student Section Attendance Events results count:" + ret.Count.ToString()
            , ref dt_detail, RalvoBexResourceTypes.StudentSectionAttendanceEvent, "004", false
            , totalAPIretMS.ToString(), totalAPIretRI.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());
        // May be partial if a page failed; check the ERROR rows in dt_detail.
        return ret;
    }
    #endregion
}
