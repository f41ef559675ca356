using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Xml.Serialization;
using System.Net.Http;
using MySql.Data.MySqlClient;
using Ionic.Zip;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Configuration;
using static IxteZa.ApiHttpClient.RalvoBex.V7.ApiManager.v1.NE;
using IxteZa;

using BririVio.Utility;
using IxteZa.ApiHttpClient.RalvoBex;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models;


public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Pages through contacts, optionally filtered by contact unique id and/or login id. It writes
    /// one detail row per request into dt_detail and one summary row at the end, then returns every
    /// contact gathered, including those from pages before a failure.
    /// </summary>
    private static List<RalvoBexContact> QueryContacts(Configuration clientConfigV7, ref DataTable dt_detail, string ContactUniqueId = null, string loginId = null)
    {
        var stopWatch = Stopwatch.StartNew();

        var contactsApiInstance = new ContactsApi(clientConfigV7);

        int httpStatusCode = -1;
        int totalCount = 0;                 //Enter Loop when >= 0
        string tcString = "";
        int responseCount = 0; //comes from response Total-Count Header field.
        Dictionary<String, String> headers = new Dictionary<String, String>();
        List<RalvoBexContact> Items = new List<RalvoBexContact>();
        

        String requestApiRunDurationString = "";
        String requestRetriesInvokedString = "";
        String requestHttpStatusCodesString = "";
        int requestApiRunDurationMilliseconds = 0;
        int requestRetryAttempts = 0;

        do
        {
            // A fresh row is made for every request, so each page gets its own line in the report.
            // ERROR is only set when that page fails.
            DataRow dr_detail = dt_detail.NewRow();
            int countReturned = 0;
            try
            {
                // The offset is the number of records already collected, so each page starts where
                // the last one ended. Only the contact id and login id filters are passed; every
                // other filter stays null.
                var result = contactsApiInstance.GetContactsWithHttpInfo(totalCount, apiLimit, null, null, null, null, requestTotalCount, ContactUniqueId, null, null, null, null, null, null, null, null, null, loginId, null, null, null, null, null, null);

                httpStatusCode = result.StatusCode;
                headers = (Dictionary<String, String>)result.Headers;
                countReturned = result.Data.Count;
                // Total-Count is only trusted when present. Without it, the count becomes the
                // records held so far plus this page, which makes the loop stop after this page
                // unless a branch below raises it again.
                responseCount = (headers.TryGetValue("Total-Count", out tcString)) ? (int.Parse(tcString)) : Items.Count + countReturned;  //Design Assumption:  API server is always going to provide valid Total-Count.  API servers do not provide any indication of additional records; there is no "More" header field.
                headers?.TryGetValue("ElapsedMilliseconds", out requestApiRunDurationString);  //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("RetriesInvoked", out requestRetriesInvokedString);        //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("HttpStatusCodes", out requestHttpStatusCodesString);      //this is a custom diagnostic not part of the sdk, so would be null by default.
                // These running sums feed only the summary row. The detail row gets the raw header
                // strings of the latest page.
                requestApiRunDurationMilliseconds += int.Parse(requestApiRunDurationString);
                requestRetryAttempts += int.Parse(requestRetriesInvokedString);

                Items.AddRange(result.Data);

                totalCount = Items.Count;

                if (countReturned > 0 && countReturned < apiLimit)
                {
                    // A short page always ends the loop, even when Total-Count promised more. For
                    // example, with apiLimit 100 and Total-Count 250, the offsets run 0, 100 and
                    // 200, and the 50 records at offset 200 end it at 250.
                    totalCount = responseCount = Items.Count;  //Handle case of differences in what is authorized per caller.  Stop calling the api when the number of records received is less than a full page.
                }
                else if (!requestTotalCount && countReturned > 0 && countReturned == apiLimit)  /************ Warning:  if totalCount is not reliable so neither is totalCount - 1 and thus the condition below cannot be relied upon to break out of this loop. */
                {
                    // Without a total count, a full page gives no way to know whether more exist.
                    // Setting the target one past what is held forces one more request, and an
                    // empty page then ends the loop through the branch below.
                    responseCount = totalCount + 1;
                }
                else if (countReturned == 0)
                {
                    if (requestTotalCount)
                    {
                        // With a total count requested, an empty page while the loop is still
                        // running means the header overstated the set. Throwing sends control to
                        // the catch, which records the message and ends the loop.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        totalCount = responseCount = Items.Count; //When totalcount isn't reliable, if there are no records on the page, break out from this loop.
                    }
                }
            }
            catch (System.Exception e) { dr_detail["ERROR"] = e.Message; totalCount = responseCount; }  //break out of loop, probably connection issue, retryloop has already been considered in client callback.
            finally { dr_detail["ERROR_CODE"] = httpStatusCode.ToString(); }  //technically the API is supposed to send.

            // This label goes on every page's row and lists only the filters that were given.
            dr_detail["ERROR_STU"] = "QueryContacts:" + 
                ((String.IsNullOrEmpty(ContactUniqueId) ? "" : " for ContactUniqueId: " + ContactUniqueId)
                + (String.IsNullOrEmpty(loginId) ? "" : " for loginId: " + loginId)); 


            // The diagnostic strings hold the last values read. If a request fails before the
            // headers are read, the previous page's values are written again.
            dr_detail["API_RunDuration"] = requestApiRunDurationString;
            dr_detail["RetriesInvoked"] = requestRetriesInvokedString;
            dr_detail["HttpStatusCodes"] = requestHttpStatusCodesString;
            // This is the time since the previous restart. It covers this request plus the report
            // writing for the prior page.
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            // The restart must follow the read, or the next row would also count this page's time.
            stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.Contact, "Get", ref dt_detail, callerName: "QueryContacts", numRows: countReturned);
        }
        while (totalCount < responseCount);

        // The last column is the time since the final page's row was written, not the whole query.
        // Total API time and retries are the sums over all pages.
        Reporting.addSummaryLineToDetail("Query of Contacts count:" + Items.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.Contact, "004", false, requestApiRunDurationMilliseconds.ToString(), requestRetryAttempts.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return Items;
    }

    /// <summary>
    /// Pages through course transcripts, optionally filtered by state id, course code, education
    /// organization id and id. student_name is used only in the report label. The paging, error and
    /// reporting rules match QueryContacts.
    /// </summary>
    private static List<RalvoBexCourseTranscript> QueryCourseTranscript(Configuration clientConfigV7, ref DataTable dt_detail, string stateId=null, string courseCode=null, int? educationOrganizationId = null, string id=null, string student_name=null)
    {
        var stopWatch = Stopwatch.StartNew();

        var courseTranscriptsApiInstance = new CourseTranscriptsApi(clientConfigV7);

        int httpStatusCode = -1;
        int totalCount = 0;                 //Enter Loop when >= 0
        string tcString = "";
        int responseCount = 0; //comes from response Total-Count Header field.
        Dictionary<String, String> headers = new Dictionary<String, String>();
        List<RalvoBexCourseTranscript> Items = new List<RalvoBexCourseTranscript>();
        
        String requestApiRunDurationString = "";
        String requestRetriesInvokedString = "";
        String requestHttpStatusCodesString = "";
        int requestApiRunDurationMilliseconds = 0;
        int requestRetryAttempts = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            int countReturned = 0;
            try
            {
                // The offset is the number of records already held. Only the course code,
                // education organization, state id and id filters are passed.
                var result = courseTranscriptsApiInstance.GetCourseTranscriptsWithHttpInfo(totalCount, apiLimit, null, null, null, null, requestTotalCount, null, courseCode, null, educationOrganizationId, null, stateId,
                    null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null, null, null, id);

                httpStatusCode = result.StatusCode;
                headers = (Dictionary<String, String>)result.Headers;
                countReturned = result.Data.Count;
                responseCount = (headers.TryGetValue("Total-Count", out tcString)) ? (int.Parse(tcString)) : Items.Count + countReturned;  //Design Assumption:  API server is always going to provide valid Total-Count.  API servers do not provide any indication of additional records; there is no "More" header field.
                headers?.TryGetValue("ElapsedMilliseconds", out requestApiRunDurationString);  //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("RetriesInvoked", out requestRetriesInvokedString);        //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("HttpStatusCodes", out requestHttpStatusCodesString);      //this is a custom diagnostic not part of the sdk, so would be null by default.
                requestApiRunDurationMilliseconds += int.Parse(requestApiRunDurationString);
                requestRetryAttempts += int.Parse(requestRetriesInvokedString);

                Items.AddRange(result.Data);

                totalCount = Items.Count;

                if (countReturned > 0 && countReturned < apiLimit)
                {
                    // A page shorter than apiLimit ends the loop whatever Total-Count said.
                    totalCount = responseCount = Items.Count;  //Handle case of differences in what is authorized per caller.  Stop calling the api when the number of records received is less than a full page.
                }
                else if (!requestTotalCount && countReturned > 0 && countReturned == apiLimit)  /************ Warning:  if totalCount is not reliable so neither is totalCount - 1 and thus the condition below cannot be relied upon to break out of this loop. */
                {
                    // A full page with no total count forces one more request, and an empty page
                    // then ends the loop.
                    responseCount = totalCount + 1;
                }
                else if (countReturned == 0)
                {
                    if (requestTotalCount)
                    {
                        // An empty page while a total count is in use ends paging through the
                        // catch below.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        totalCount = responseCount = Items.Count; //When totalcount isn't reliable, if there are no records on the page, break out from this loop.
                    }
                }
            }
            catch (System.Exception e) { dr_detail["ERROR"] = e.Message; totalCount = responseCount; }  //break out of loop, probably connection issue, retryloop has already been considered in client callback.
            finally { dr_detail["ERROR_CODE"] = httpStatusCode.ToString(); }  //technically the API is supposed to send.

            // Filters that are null or empty are left out of the label. student_name appears here
            // only and is not sent to the API.
            dr_detail["ERROR_STU"] = "QueryCourseTranscript:" + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) + (String.IsNullOrEmpty(courseCode) ? "" : " for courseCode: " + courseCode) + (String.IsNullOrEmpty(id) ? "" : " for id: " + id) + (educationOrganizationId == null ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()); 


            dr_detail["API_RunDuration"] = requestApiRunDurationString;
            dr_detail["RetriesInvoked"] = requestRetriesInvokedString;
            dr_detail["HttpStatusCodes"] = requestHttpStatusCodesString;
            // This is the per-page time since the last restart, including the previous page's
            // report writing.
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.CourseTranscript, "Get", ref dt_detail, callerName: "QueryCourseTranscript", numRows: countReturned);
        }
        while (totalCount < responseCount);


        // The API time and retries are summed across pages. The elapsed time covers only the work
        // after the last page's row.
        Reporting.addSummaryLineToDetail("Query of Course Transcript results count:" + Items.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.CourseTranscript, "004", false, requestApiRunDurationMilliseconds.ToString(), requestRetryAttempts.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return Items;
    }

    /// <summary>
    /// Pages through emergency exclusions, optionally filtered by state id and lea id. student_name
    /// serves only the report label. The paging rules match QueryContacts.
    /// </summary>
    private static List<NeEmergencyExclusion> QueryDisciplineEmergencyExclusions(Configuration clientConfigV7, ref DataTable dt_detail, string stateId=null, string student_name=null, int? leaId=null)
    {
        var stopWatch = Stopwatch.StartNew();

        var emergencyExclusionsApiInstance = new EmergencyExclusionsApi(clientConfigV7);

        int httpStatusCode = -1;
        int totalCount = 0;                 //Enter Loop when >= 0
        string tcString = "";
        int responseCount = 0; //comes from response Total-Count Header field.
        Dictionary<String, String> headers = new Dictionary<String, String>();
        List<NeEmergencyExclusion> Items = new List<NeEmergencyExclusion>();
        

        String requestApiRunDurationString = "";
        String requestRetriesInvokedString = "";
        String requestHttpStatusCodesString = "";
        int requestApiRunDurationMilliseconds = 0;
        int requestRetryAttempts = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            int countReturned = 0;
            try
            {
                // The offset is the number of records already held. Only the lea id and state id
                // filters are passed.
                var result = emergencyExclusionsApiInstance.GetEmergencyExclusionsWithHttpInfo(totalCount, apiLimit, null, null, null, null, requestTotalCount, null, leaId, stateId, null, null, null, null);

                httpStatusCode = result.StatusCode;
                headers = (Dictionary<String, String>)result.Headers;
                countReturned = result.Data.Count;
                responseCount = (headers.TryGetValue("Total-Count", out tcString)) ? (int.Parse(tcString)) : Items.Count + countReturned;  //Design Assumption:  API server is always going to provide valid Total-Count.  API servers do not provide any indication of additional records; there is no "More" header field.
                headers?.TryGetValue("ElapsedMilliseconds", out requestApiRunDurationString);  //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("RetriesInvoked", out requestRetriesInvokedString);        //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("HttpStatusCodes", out requestHttpStatusCodesString);      //this is a custom diagnostic not part of the sdk, so would be null by default.
                requestApiRunDurationMilliseconds += int.Parse(requestApiRunDurationString);
                requestRetryAttempts += int.Parse(requestRetriesInvokedString);

                Items.AddRange(result.Data);

                totalCount = Items.Count;

                if (countReturned > 0 && countReturned < apiLimit)
                {
                    // A short page stops the loop even if Total-Count was larger.
                    totalCount = responseCount = Items.Count;  //Handle case of differences in what is authorized per caller.  Stop calling the api when the number of records received is less than a full page.
                }
                else if (!requestTotalCount && countReturned > 0 && countReturned == apiLimit)  /************ Warning:  if totalCount is not reliable so neither is totalCount - 1 and thus the condition below cannot be relied upon to break out of this loop. */
                {
                    // One past the held count keeps paging until a page comes back empty.
                    responseCount = totalCount + 1;
                }
                else if (countReturned == 0)
                {
                    if (requestTotalCount)
                    {
                        // This ends paging through the catch, which records the message on this
                        // row.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        totalCount = responseCount = Items.Count; //When totalcount isn't reliable, if there are no records on the page, break out from this loop.
                    }
                }
            }
            catch (System.Exception e) { dr_detail["ERROR"] = e.Message; totalCount = responseCount; }  //break out of loop, probably connection issue, retryloop has already been considered in client callback.
            finally { dr_detail["ERROR_CODE"] = httpStatusCode.ToString(); }  //technically the API is supposed to send.

            // Only the filters that were supplied appear in the label.
            dr_detail["ERROR_STU"] = "QueryDisciplineEmergencyExclusions:" + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) + (leaId == null ? "" : " for leaId: " + leaId.ToString());


            dr_detail["API_RunDuration"] = requestApiRunDurationString;
            dr_detail["RetriesInvoked"] = requestRetriesInvokedString;
            dr_detail["HttpStatusCodes"] = requestHttpStatusCodesString;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.DisciplineIncidentsEmergencyExclusion, "Get", ref dt_detail, callerName: "QueryDisciplineEmergencyExclusions", numRows: countReturned);
        }
        while (totalCount < responseCount);

        // The run duration and retries are totals over all pages. The last value is the time since
        // the final page was logged.
        Reporting.addSummaryLineToDetail("Query of Discipline Emergency Exclusions result Count :" + Items.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.DisciplineIncidentsEmergencyExclusion, "004", false, requestApiRunDurationMilliseconds.ToString(), requestRetryAttempts.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return Items;
    }

    /// <summary>
    /// Pages through discipline actions, optionally filtered by state id and responsibility school
    /// id. student_name is for the report only. The paging rules match QueryContacts.
    /// </summary>
    private static List<RalvoBexDisciplineAction> QueryDisciplineActions(Configuration clientConfigV7, ref DataTable dt_detail, string stateId=null, string student_name=null, int? responsibilitySchoolId=null)
    {
        var stopWatch = Stopwatch.StartNew();

        var disciplineActionsApiInstance = new DisciplineActionsApi(clientConfigV7);

        int httpStatusCode = -1;
        int totalCount = 0;                 //Enter Loop when >= 0
        string tcString = "";
        int responseCount = 0; //comes from response Total-Count Header field.
        Dictionary<String, String> headers = new Dictionary<String, String>();
        List<RalvoBexDisciplineAction> Items = new List<RalvoBexDisciplineAction>();

        String requestApiRunDurationString = "";
        String requestRetriesInvokedString = "";
        String requestHttpStatusCodesString = "";
        int requestApiRunDurationMilliseconds = 0;
        int requestRetryAttempts = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            int countReturned = 0;
            try
            {
                // The offset is the number of records already held. The state id and school id are
                // the only filters sent.
                var result = disciplineActionsApiInstance.GetDisciplineActionsWithHttpInfo(totalCount, apiLimit, null, null, null, null, requestTotalCount, null, null, stateId , responsibilitySchoolId);

                httpStatusCode = result.StatusCode;
                headers = (Dictionary<String, String>)result.Headers;
                countReturned = result.Data.Count;
                responseCount = (headers.TryGetValue("Total-Count", out tcString)) ? (int.Parse(tcString)) : Items.Count + countReturned;  //Design Assumption:  API server is always going to provide valid Total-Count.  API servers do not provide any indication of additional records; there is no "More" header field.
                headers?.TryGetValue("ElapsedMilliseconds", out requestApiRunDurationString);  //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("RetriesInvoked", out requestRetriesInvokedString);        //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("HttpStatusCodes", out requestHttpStatusCodesString);      //this is a custom diagnostic not part of the sdk, so would be null by default.
                requestApiRunDurationMilliseconds += int.Parse(requestApiRunDurationString);
                requestRetryAttempts += int.Parse(requestRetriesInvokedString);

                Items.AddRange(result.Data);

                totalCount = Items.Count;

                if (countReturned > 0 && countReturned < apiLimit)
                {
                    // A page smaller than apiLimit is taken as the last page.
                    totalCount = responseCount = Items.Count;  //Handle case of differences in what is authorized per caller.  Stop calling the api when the number of records received is less than a full page.
                }
                else if (!requestTotalCount && countReturned > 0 && countReturned == apiLimit)  /************ Warning:  if totalCount is not reliable so neither is totalCount - 1 and thus the condition below cannot be relied upon to break out of this loop. */
                {
                    // Without a total count, each full page triggers another request until an
                    // empty or short page arrives.
                    responseCount = totalCount + 1;
                }
                else if (countReturned == 0)
                {
                    if (requestTotalCount)
                    {
                        // This is caught below, which records the message and ends paging.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        totalCount = responseCount = Items.Count; //When totalcount isn't reliable, if there are no records on the page, break out from this loop.
                    }
                }
            }
            catch (System.Exception e) { dr_detail["ERROR"] = e.Message; totalCount = responseCount; }  //break out of loop, probably connection issue, retryloop has already been considered in client callback.
            finally { dr_detail["ERROR_CODE"] = httpStatusCode.ToString(); }  //technically the API is supposed to send.

            // The school id is labelled schoolId here, although it filters on the responsibility
            // school.
            dr_detail["ERROR_STU"] = "QueryDisciplineActions:" + (String.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + (String.IsNullOrEmpty(stateId) ? "" : " for stateId: " + stateId) + (responsibilitySchoolId == null ? "" : " for schoolId: " + responsibilitySchoolId.ToString());

            dr_detail["API_RunDuration"] = requestApiRunDurationString;
            dr_detail["RetriesInvoked"] = requestRetriesInvokedString;
            dr_detail["HttpStatusCodes"] = requestHttpStatusCodesString;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.DisciplineActions, "Get", ref dt_detail, callerName: "QueryDisciplineActions", numRows: countReturned);
        }
        while (totalCount < responseCount);

        // This holds summed API time and retries. Its elapsed time starts at the last page's
        // restart.
        Reporting.addSummaryLineToDetail("Query of Discipline Actions result Count :" + Items.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.DisciplineActions, "004", false, requestApiRunDurationMilliseconds.ToString(), requestRetryAttempts.ToString(),"", stopWatch.ElapsedMilliseconds.ToString());

        return Items;
    }

    /// <summary>
    /// Pages through discipline incidents, optionally filtered by incident identifier and school
    /// id. The paging rules match QueryContacts.
    /// </summary>
    private static List<RalvoBexDisciplineIncident> QueryDisciplineIncidents(Configuration clientConfigV7, ref DataTable dt_detail, string incidentIdentifier=null, int? schoolId=null)
    {
        var stopWatch = Stopwatch.StartNew();

        var disciplineIncidentsApiInstance = new DisciplineIncidentsApi(clientConfigV7);

        int httpStatusCode = -1;
        int totalCount = 0;                 //Enter Loop when >= 0
        string tcString = "";
        int responseCount = 0; //comes from response Total-Count Header field.
        Dictionary<String, String> headers = new Dictionary<String, String>();
        List<RalvoBexDisciplineIncident> Items = new List<RalvoBexDisciplineIncident>();
        
        String requestApiRunDurationString = "";
        String requestRetriesInvokedString = "";
        String requestHttpStatusCodesString = "";
        int requestApiRunDurationMilliseconds = 0;
        int requestRetryAttempts = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            int countReturned = 0;
            try
            {
                // The offset is the number of records already held. Only the incident identifier
                // and school id are passed.
                var result = disciplineIncidentsApiInstance.GetDisciplineIncidentsWithHttpInfo(totalCount, apiLimit, null, null, null, null, requestTotalCount, incidentIdentifier, schoolId);

                httpStatusCode = result.StatusCode;
                headers = (Dictionary<String, String>)result.Headers;
                countReturned = result.Data.Count;
                responseCount = (headers.TryGetValue("Total-Count", out tcString)) ? (int.Parse(tcString)) : Items.Count + countReturned;  //Design Assumption:  API server is always going to provide valid Total-Count.  API servers do not provide any indication of additional records; there is no "More" header field.
                headers?.TryGetValue("ElapsedMilliseconds", out requestApiRunDurationString);  //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("RetriesInvoked", out requestRetriesInvokedString);        //this is a custom diagnostic not part of the sdk, so would be null by default.
                headers?.TryGetValue("HttpStatusCodes", out requestHttpStatusCodesString);      //this is a custom diagnostic not part of the sdk, so would be null by default.
                requestApiRunDurationMilliseconds += int.Parse(requestApiRunDurationString);
                requestRetryAttempts += int.Parse(requestRetriesInvokedString);

                Items.AddRange(result.Data);

                totalCount = Items.Count;

                if (countReturned > 0 && countReturned < apiLimit)
                {
                    // A short page stops further requests.
                    totalCount = responseCount = Items.Count;  //Handle case of differences in what is authorized per caller.  Stop calling the api when the number of records received is less than a full page.
                }
                else if (!requestTotalCount && countReturned > 0 && countReturned == apiLimit)  /************ Warning:  if totalCount is not reliable so neither is totalCount - 1 and thus the condition below cannot be relied upon to break out of this loop. */
                {
                    // This forces one more request after a full page when no total count is
                    // available.
                    responseCount = totalCount + 1;
                }
                else if (countReturned == 0)
                {
                    if (requestTotalCount)
                    {
                        // This ends paging through the catch.
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    else
                    {
                        totalCount = responseCount = Items.Count; //When totalcount isn't reliable, if there are no records on the page, break out from this loop.
                    }
                }
            }
            catch (System.Exception e) { dr_detail["ERROR"] = e.Message; totalCount = responseCount; }  //break out of loop, probably connection issue, retryloop has already been considered in client callback.
            finally { dr_detail["ERROR_CODE"] = httpStatusCode.ToString(); }  //technically the API is supposed to send.

            // Unlike the other queries, absent filters show as NULL rather than being left out, so
            // each row always names both filters.
            dr_detail["ERROR_STU"] = "schoolId: " + (schoolId == null ? "NULL" : schoolId.ToString()) + ", incidentIdentifier: " + (incidentIdentifier == null ? "NULL": incidentIdentifier);
            dr_detail["API_RunDuration"] = requestApiRunDurationString;
            dr_detail["RetriesInvoked"] = requestRetriesInvokedString;
            dr_detail["HttpStatusCodes"] = requestHttpStatusCodesString;
            dr_detail["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            stopWatch.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Get", ref dt_detail, callerName: "QueryDisciplineIncidents", numRows: countReturned);
        }
        while (totalCount < responseCount);

        // The API time and retries are summed over all pages. The elapsed time covers only the
        // work after the last page.
        Reporting.addSummaryLineToDetail("Query of DisciplineIncidents result Count:" + Items.Count.ToString(), ref dt_detail, Reporting.RalvoBexResourceTypes.DisciplineIncidents, "004", false, requestApiRunDurationMilliseconds.ToString(), requestRetryAttempts.ToString(), "", stopWatch.ElapsedMilliseconds.ToString());

        return Items;
    }


}
