/*
 * Adds lookup, delete, query and sync helpers to a partial class that works with a remote resource
 * API through SDK API objects built from a client Configuration. Lookups query records for one
 * student or contact and copy each exact match's JSON into numbered rows of dt_lookup. Deletes
 * call one API per item, catch ApiException, and always write one outcome row to dt_detail through
 * Reporting, and the bulk deletes query a set first and then delete each member by Id. Queries
 * page through results by offset, report each page as a row, and finish with a summary line.
 * SyncAllStudents forwards to a fuller overload with fixed options.
 */
using System;
using MelbeLix.Sdk.Api;
using RalvoBex.MN.Sdk.Api;
using DormeRel.Sdk.Api;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Metadata;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Api.Tokens;
using MelbeLix.Sdk.Authentication;
using MelbeLix.Sdk.Authentication.Oauth2;
using MelbeLix.Sdk.Authentication.Oauth2.GrantTypes;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Models.Tokens;
using RestSharp;
using Newtonsoft.Json;
using MelbeLix.Sdk.Models.Common;
using System.Collections.Generic;
using static PrinoTec.RalvoBexEvents;
using System.Diagnostics;
using RestSharp.Extensions;
using Newtonsoft.Json.Converters;
using IxteZa;
using System.Linq;
using static IxteZa.Reporting;
using System.Data;
using CDL;
using JMCHCCISIDSService;
using MySql.Data.MySqlClient;
using zVendor;
using System.Threading;

public partial class ralvobex_ne: ralvobex_zenretix
{
	#region Lookups (Read Only)
	/// <summary>
	/// When stateId is not "", queries school attendance events for that student and adds one
	/// dt_lookup row per returned event; an empty stateId makes no query and adds nothing. A null
	/// stateId is not equal to "", so it still reaches the query.
	/// </summary>
	internal static void LookupOneStudentSchoolAttendanceEvents(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        DataRow dr4;
        int recordDetailId = 0;

        List<RalvoBexStudentSchoolAttendanceEvent> _valueFromMck = null;

        if (stateId != "")
        {
           _valueFromMck = QueryStudentSchoolAttendanceEvents(clientConfigV7, ref dt_detail, stateId);

            foreach (RalvoBexStudentSchoolAttendanceEvent item in _valueFromMck)
            {
                // Only events whose student unique id equals stateId exactly are written, and
                // skipped events do not advance the counter.
                if (item.StudentReference.StudentUniqueId == stateId)
                {
                recordDetailId++;
                dr4 = dt_lookup.NewRow();
                dr4 = dt_lookup.NewRow();
                // Count numbers the written matches from 1, so three matching events give rows
                // "1", "2" and "3", each with Field "JSON" and the event's JSON as Value.
                dr4["Count"] = recordDetailId.ToString();
                dr4["Field"] = "JSON";
                dr4["Value"] = item.ToJson();
                dt_lookup.Rows.Add(dr4);
                }
            }
        }
    }
    /// <summary>
    /// Same as the school lookup, but for section attendance events. Every other query filter is
    /// passed as null or default, and stateId goes in the last position.
    /// </summary>
    internal static void LookupOneStudentSectionAttendanceEvents(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        DataRow dr4;
        int recordDetailId = 0;

        List<RalvoBexStudentSectionAttendanceEvent> _valueFromMck = null;

        if (stateId != "")
        {
            // The result is re-filtered below, so only events for this exact student unique id
            // reach dt_lookup.
            _valueFromMck = QueryStudentSectionAttendanceEvents(clientConfigV7, ref dt_detail, null, default(DateTime?), null, default(int?), null, null, null, stateId);

            foreach (RalvoBexStudentSectionAttendanceEvent item in _valueFromMck)
            {
                if (item.StudentReference.StudentUniqueId == stateId)
                {
                    recordDetailId++;
                    dr4 = dt_lookup.NewRow();
                    dr4 = dt_lookup.NewRow();
                    dr4["Count"] = recordDetailId.ToString();
                    dr4["Field"] = "JSON";
                    dr4["Value"] = item.ToJson();
                    dt_lookup.Rows.Add(dr4);
                }
            }
        }
    }
    #endregion

    #region Resources

    #region Sync

    /// <summary>
    /// Sync All students in a district.
    /// </summary>
    internal static void SyncAllStudents(MySqlConnection myConnection, string current_school_yearXXYY, ref DataTable dt_detail, ref DataTable dt_summary, CancellationToken token, int idempotenceKey = -1)
    {
        // For this entry point rb is fixed to "A" and the housing, WIDA and sourcedId switches are
        // off. The caller's idempotenceKey, which defaults to -1, is forwarded unchanged.
        string rb = "A";
        bool cb_housing;
        cb_housing = false;
        bool cb_WIDA;
        cb_WIDA = false;
        bool cb_sourcedId;
        cb_sourcedId = false;
        int _studentCalPlanCount_ = 0;
        int _syncCount = 0;
        string _myScp_ = String.Empty;
        string _documentId_ = "ralvobexNEv3SyncAll";

        // These fixed option values and the "ralvobexNEv3SyncAll" document ID are passed to the full
        // overload. The by-ref counters it updates are local here and are thrown away when it
        // returns.
        SyncAllStudents(myConnection, current_school_yearXXYY, rb, cb_housing, cb_WIDA, cb_sourcedId, ref dt_detail, ref dt_summary,ref _studentCalPlanCount_,ref _myScp_, ref _syncCount, _documentId_, token, null, idempotenceKey);
    }
    #endregion

    #region Deletes

    #region Incident Association Deletes 

    /// <summary>
    /// Returns an empty list without querying when schoolId is 0. Otherwise it queries behavior
    /// associations filtered by schoolId and deletes each one by its Id. The returned list is the
    /// queried set, and the loop never removes an item from it, whatever each delete's outcome.
    /// </summary>
    private static List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>
        DeleteAllStudentDisciplineIncidentBehaviorAssociations_ForASchool(int schoolId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var _NE_Items = new List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>();

        if (schoolId != 0)
        {
            _NE_Items = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, null, null, null, schoolId);
            foreach (var item in _NE_Items)
            {
                DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
            }
        }
        return _NE_Items;
    }

    /// <summary>
    /// stateId is not checked here and goes straight into the query together with student_name.
    /// student_name is also passed on to each delete so that its detail row can name the student.
    /// </summary>
    private static List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>
        DeleteAllStudentDisciplineIncidentBehaviorAssociations_ForAStudent(String stateId, String student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var _NE_Items = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, null, stateId,student_name); 
        foreach (var item in _NE_Items)
        {
            DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return _NE_Items;
    }

    /// <summary>
    /// Works like the behavior version: schoolId 0 gives an empty list and no API calls. Here,
    /// though, schoolId goes in the third filter position of the non-offender query rather than the
    /// fourth.
    /// </summary>
    private static List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>
        DeleteAllStudentDisciplineIncidentNonOffenderAssociations_ForASchool(int schoolId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var _NE_Items = new List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>();
        if (schoolId != 0)
        {
            _NE_Items = QueryStudentDisciplineIncidentNonOffenderAssociations(clientConfigV7, ref dt_detail, null, null, schoolId, null);

            foreach (var item in _NE_Items)
            {
                DeleteOneStudentDisciplineIncidentNonOffenderAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
            }   
        }
        return _NE_Items;
    }
    
    /// <summary>
    /// Queries non-offender associations by stateId and student_name, then deletes each by Id with
    /// the name attached. It returns the queried list unchanged.
    /// </summary>
    private static List<RalvoBexStudentDisciplineIncidentNonOffenderAssociation>
        DeleteAllStudentDisciplineIncidentNonOffenderAssociations_ForAStudent(String stateId, String student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var _NE_Items = QueryStudentDisciplineIncidentNonOffenderAssociations(clientConfigV7, ref dt_detail, null, stateId, null, student_name);
       
        foreach (var item in _NE_Items)
        {
            DeleteOneStudentDisciplineIncidentNonOffenderAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return _NE_Items;
    }
    
    /// <summary>
    /// Queries school attendance events by stateId and student_name and deletes each by Id. Each
    /// delete call gets an empty string where the other helpers pass the student name.
    /// </summary>
    private static List<RalvoBexStudentSchoolAttendanceEvent>
        DeleteAllStudentSchoolAttendanceEvents_ForAStudent(String stateId, String student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var _NE_Items = QueryStudentSchoolAttendanceEvents(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (var item in _NE_Items)
        {
            DeleteOneStudentSchoolAttendanceEventByReferenceId(item.Id, clientConfigV7, ref dt_detail, "");
        }
        return _NE_Items;
    }
    #endregion

    #region One Item Deletes 
    /// <summary>
    /// Deletes one emergency exclusion using item.Id and always writes one dt_detail row, whether
    /// the call succeeds or fails. Only ApiException is caught, so any other exception leaves the
    /// method before a row is written. item.StudentReference must not be null, because its
    /// StudentUniqueId is read while building the row, after the delete has already been sent.
    /// </summary>
    private static void DeleteOneDisciplineEmergencyExclusion(RalvoBexDisciplineAction item, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string? student_name = null, string? incident_id = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        var api = new MelbeLix.Sdk.Api.Resources.EmergencyExclusionsApi(clientConfigV7);
        var errorCode = 0;
        string _exceptionMessage = string.Empty;
        Dictionary<string, string> hdrDict = new Dictionary<string, string>();
        string _ms = string.Empty;
        string _retries = string.Empty;
        string _httpCodes = string.Empty;
        try
        {
            // The WithHttpInfo form is used so the status code and response headers are available
            // for the report row.
            var resp = api.DeleteEmergencyExclusionByIdWithHttpInfo(item.Id);
            // On success the HTTP status becomes the recorded code. On ApiException the
            // exception's ErrorCode is used instead, and the exception message is added to ERROR.
            errorCode = resp.StatusCode;
            hdrDict = resp.Headers;

            // If the header dictionary is null these lookups are skipped and the fields stay
            // empty. If a key is missing, TryGetValue sets that field to null.
            hdrDict?.TryGetValue("ElapsedMilliseconds", out _ms);
            hdrDict?.TryGetValue("RetriesInvoked", out _retries);
            hdrDict?.TryGetValue("HttpStatusCodes", out _httpCodes);

        }
        catch (MelbeLix.Sdk.Client.ApiException exc)
        {

            errorCode = exc.ErrorCode;
            _exceptionMessage = exc.Message;

        }

        DataRow dr = dt_detail.NewRow();

        // Each optional part appears only when non-empty. For example, name "N", unique id "U",
        // incident "7" and Id "R" give "DeleteOneDisciplineEmergencyExclusion: Student: N Student:
        // U Incident#: 7 Ref ID: R".
        dr["ERROR_STU"] = "DeleteOneDisciplineEmergencyExclusion:" +
                            (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name) +
                            (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId) +
                            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) +
                            " Ref ID: " + item.Id;
        dr["ERROR"] = "DeleteOneDisciplineEmergencyExclusion Status: " + errorCode + " " + _exceptionMessage + " ";
        dr["ERROR_CODE"] = errorCode.ToString();
        // The sent item's JSON is stored so the report shows which record the delete targeted.
        dr["JSON_SENT"] = item.ToJson();

        dr["API_RunDuration"] = _ms;
        dr["RetriesInvoked"] = _retries;
        dr["HttpStatusCodes"] = _httpCodes;
        // API_RunDuration comes from the response header, while ZENRETIX_RunDuration is the local
        // time since the method started, including the call itself.
        dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

        // Reporting receives the finished row along with the resource type and action name and
        // adds it to dt_detail.
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.DisciplineEmergencyExclusion, "delete", ref dt_detail);
    }
    /// <summary>
    /// Same pattern as the emergency exclusion delete, but it goes through DisciplineActionsApi and
    /// reports under the DisciplineAction resource type. It needs a non-null item.StudentReference
    /// for the same reason.
    /// </summary>
    private static void DeleteOneDisciplineAction(RalvoBexDisciplineAction item, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string? student_name = null, string? incident_id = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        var api = new MelbeLix.Sdk.Api.Resources.DisciplineActionsApi(clientConfigV7);
        var errorCode = 0;
        string _exceptionMessage = string.Empty;
        Dictionary<string, string> hdrDict = new Dictionary<string, string>();
        string _ms = string.Empty;
        string _retries = string.Empty;
        string _httpCodes = string.Empty;

        try
        {
            var resp = api.DeleteDisciplineActionByIdWithHttpInfo(item.Id);
            errorCode = resp.StatusCode;
            hdrDict = resp.Headers;

            hdrDict?.TryGetValue("ElapsedMilliseconds", out _ms);
            hdrDict?.TryGetValue("RetriesInvoked", out _retries);
            hdrDict?.TryGetValue("HttpStatusCodes", out _httpCodes);

        }
        catch (MelbeLix.Sdk.Client.ApiException exc)
        {

            errorCode = exc.ErrorCode;
            _exceptionMessage = exc.Message;

        }

        DataRow dr = dt_detail.NewRow();

        dr["ERROR_STU"] = "DeleteOneDisciplineAction:" +
                            (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name) +
                            (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId) +
                            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) +
                            " Ref ID: " + item.Id;
        dr["ERROR"] = "DeleteOneDisciplineAction Status: " + errorCode + " " + _exceptionMessage + " ";
        dr["ERROR_CODE"] = errorCode.ToString();
        dr["JSON_SENT"] = item.ToJson();

        dr["API_RunDuration"] = _ms;
        dr["RetriesInvoked"] = _retries;
        dr["HttpStatusCodes"] = _httpCodes;
        dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.DisciplineAction, "delete", ref dt_detail);
    }
    /// <summary>
    /// Deletes one discipline incident by resource_id and reports the outcome. It returns true when
    /// IsHttpError judges the recorded status code not to be an error; after an ApiException the
    /// code comes from the exception. Only an id is known here, so the row has no JSON_SENT.
    /// </summary>
    private static bool DeleteOneDisciplineIncidentByReferenceId(String resource_id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string? student_name = null, string? incidentIdentifier = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
       
        var api = new MelbeLix.Sdk.Api.Resources.DisciplineIncidentsApi(clientConfigV7);
        var errorCode = 0;
        string _exceptionMessage = string.Empty;
        Dictionary<string, string> hdrDict = new Dictionary<string, string>();
        string _ms = string.Empty;
        string _retries = string.Empty;
        string _httpCodes = string.Empty;
        try
        {
            var resp = api.DeleteDisciplineIncidentByIdWithHttpInfo(resource_id);
            errorCode = resp.StatusCode;
            hdrDict = resp.Headers;

            hdrDict?.TryGetValue("ElapsedMilliseconds", out _ms);
            hdrDict?.TryGetValue("RetriesInvoked", out _retries);
            hdrDict?.TryGetValue("HttpStatusCodes", out _httpCodes);

        }
        catch (MelbeLix.Sdk.Client.ApiException exc)
        {

            errorCode = exc.ErrorCode;
            _exceptionMessage = exc.Message;

        }

        DataRow dr = dt_detail.NewRow();

        // For example, name "N", incident "7" and id "R" give
        // "DeleteOneDisciplineIncidentByReferenceId: for student: N Incident#: 7 Ref ID: R".
        dr["ERROR_STU"] = "DeleteOneDisciplineIncidentByReferenceId:" +
                            (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) +
                            (string.IsNullOrEmpty(incidentIdentifier) ? "" : " Incident#: " + incidentIdentifier) + 
                            " Ref ID: " + resource_id;
        // ERROR holds only the code and the message, for example "404 " plus the exception text,
        // with no method prefix.
        dr["ERROR"] = errorCode + " " + _exceptionMessage;
        dr["ERROR_CODE"] = errorCode.ToString();

        dr["API_RunDuration"] = _ms;
        dr["RetriesInvoked"] = _retries;
        dr["HttpStatusCodes"] = _httpCodes;
        dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

        stopWatch.Restart();

        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.DisciplineIncident, "Delete", ref dt_detail);

        // The code is converted to text for IsHttpError, and the result is negated so that callers
        // get true for a non-error delete.
        return (!IsHttpError(errorCode.ToString()));

    }
    #endregion

    #region Contact and Siblings Associations
    /// <summary>
    /// Deletes one student–contact association by id and writes one dt_detail row with the status,
    /// header timings and local elapsed time. Only ApiException is caught.
    /// </summary>
    private static void DeleteStudentContactAssociationByReferenceId(string id, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string? student_name = null)
    {
        Stopwatch stopWatch = Stopwatch.StartNew();
        
        var api = new MelbeLix.Sdk.Api.Resources.StudentContactAssociationsApi(clientConfigV7);
        var errorCode = 0;
        string _exceptionMessage = string.Empty;
        Dictionary<string, string> hdrDict = new Dictionary<string, string>();
        string _ms = string.Empty;
        string _retries = string.Empty;
        string _httpCodes = string.Empty;
        try
        {
            var resp = api.DeleteStudentContactAssociationByIdWithHttpInfo(id);
            errorCode = resp.StatusCode;
            hdrDict = resp.Headers;

            hdrDict?.TryGetValue("ElapsedMilliseconds", out _ms);
            hdrDict?.TryGetValue("RetriesInvoked", out _retries);
            hdrDict?.TryGetValue("HttpStatusCodes", out _httpCodes);

        }
        catch (MelbeLix.Sdk.Client.ApiException exc)
        {

            errorCode = exc.ErrorCode;
            _exceptionMessage = exc.Message;

        }

        DataRow dr = dt_detail.NewRow();

        dr["ERROR_STU"] = "Delete Student Contact Association " + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + " Ref ID: " + id;
        dr["ERROR"] = "DeleteStudentContactAssociationByReferenceId status: " + errorCode + " " + _exceptionMessage;
        dr["ERROR_CODE"] = errorCode.ToString();

        dr["API_RunDuration"] = _ms;
        dr["RetriesInvoked"] = _retries;
        dr["HttpStatusCodes"] = _httpCodes;
        dr["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();

        Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.StudentContactAssociation, "Delete", ref dt_detail);
    }

    #endregion
    #endregion

    #region Queries
    #region Lookups 
    /// <summary>
    /// Unlike the attendance lookups, this has no empty-id guard. It queries contacts with
    /// Contact_unique_id as the first filter and writes only contacts whose ContactUniqueId matches
    /// exactly, numbered from 1.
    /// </summary>
    private static void LookupOneContact(string Contact_unique_id, MelbeLix.Sdk.Client.Configuration clientConfigV7V3, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        DataRow dr4;
        int recordDetailId = 0;
        List<RalvoBexContact> _valueFromMck = new List<RalvoBexContact>(); ;

        _valueFromMck = QueryContacts(clientConfigV7V3, ref dt_detail, Contact_unique_id);

        foreach (RalvoBexContact item in _valueFromMck)
        {
            if (item.ContactUniqueId == Contact_unique_id)
            {
                recordDetailId++;
                dr4 = dt_lookup.NewRow();
                dr4 = dt_lookup.NewRow();
                dr4["Count"] = recordDetailId.ToString();
                dr4["Field"] = "JSON";
                dr4["Value"] = item.ToJson();
                dt_lookup.Rows.Add(dr4);
            }
        }
    }
    #endregion
    #region ResourceQueries

    /// <summary>
    /// Pages through calendars, using the count received so far as the offset for each request,
    /// until itemsReceived reaches _totalCount. Each pass writes one report row, and a summary line
    /// follows the loop. The loop ends early on any exception, because the catch sets itemsReceived
    /// equal to _totalCount.
    /// </summary>
    private static List<RalvoBexCalendar> QueryCalendars(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string? calendarCode = null, int? schoolId = null, string? calendarTypeDescriptor = null, string? id = null)
    {
        Stopwatch overAllStopWatch = Stopwatch.StartNew();
        
        var api = new CalendarsApi(clientConfigV7);
        // Despite its name, itemCount holds the HTTP status. It starts at -1, so a row for a call
        // that throws before any status arrives shows ERROR_CODE "-1", or the previous page's
        // status if earlier pages succeeded.
        var itemCount = -1;
 
        var itemsReceived = 0;
        string _maxTotalHdr = string.Empty;

        int _totalCount = 0;
        List<RalvoBexCalendar> ralvoBexCalendar = new List<RalvoBexCalendar>();
        string _ms = string.Empty;
        string _retries = string.Empty;
        string _httpCodes = string.Empty;
        Dictionary<string, string> hdrDict = new Dictionary<string, string>();
        long _api_ms = 0;
        long _api_retries = 0;

        do
        {

            DataRow dr = dt_detail.NewRow();

            try
            {
                // Offset is itemsReceived, the limit is apiLimit, and the filters are
                // calendarCode, schoolId, calendarTypeDescriptor and id. The remaining arguments
                // are null or default.
                var resp = api.GetCalendarsWithHttpInfo((Int32?)itemsReceived, (Int32?)apiLimit, (String?)null, default(Int32?), default(Int64?), default(Int64?), (Boolean?)requestTotalCount, calendarCode, schoolId, default(Int32?), calendarTypeDescriptor, id, default(Boolean?));

                itemCount = resp.StatusCode;
                hdrDict = resp.Headers;

                // Without a Total-Count header the total is set to one more than the items held
                // after this page, so the loop always asks for another page. For example, with
                // pages of 100, 100 and 50, the fourth request returns nothing and the check below
                // ends the loop.
                _totalCount = hdrDict.TryGetValue("Total-Count", out _maxTotalHdr) ? Int32.Parse(_maxTotalHdr!) : ralvoBexCalendar.Count + resp.Data.Count + 1;

                hdrDict?.TryGetValue("ElapsedMilliseconds", out _ms);
                hdrDict?.TryGetValue("RetriesInvoked", out _retries);
                hdrDict?.TryGetValue("HttpStatusCodes", out _httpCodes);

                // The per-page API time and retry counts are summed for the summary line. If a
                // header value cannot be parsed, the resulting exception ends paging through the
                // catch.
                _api_ms += Int64.Parse(_ms);
                _api_retries += Int64.Parse(_retries);

                ralvoBexCalendar.AddRange(resp.Data);

                itemsReceived = ralvoBexCalendar.Count;

                // An empty page while fewer items are held than the total is treated as the end.
                // The thrown message is recorded in this page's ERROR and the loop stops, which is
                // how paging finishes whenever the header is absent.
                if (itemsReceived < _totalCount && resp.Data.Count == 0)
                    throw new Exception("Total Count Header cannot be trusted.");

              

            }
            catch (Exception exc)
            {
                dr["ERROR"] = exc.Message;
                // Making itemsReceived equal to _totalCount guarantees the while condition is
                // false, so an error never causes a retry. If the first call fails, both are 0.
                itemsReceived = _totalCount;
            }
            finally
            {
                // Runs whether or not the try failed, so every page row gets a code.
                dr["ERROR_CODE"] = itemCount.ToString();
            }

            // Names only the filters that were supplied. For example, schoolId 5 alone gives
            // "QueryCalendars: for schoolId: 5".
            dr["ERROR_STU"] = "QueryCalendars:" +
                               (string.IsNullOrEmpty(calendarCode) ? "" : " for calendarCode: " + calendarCode) +
                               (string.IsNullOrEmpty(calendarTypeDescriptor) ? "" : " for calendarTypeDescriptor: " + calendarTypeDescriptor) +
                               (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                               (!schoolId.HasValue ? "" : " for schoolId: " + schoolId.ToString());
            dr["API_RunDuration"] = _ms;

            dr["RetriesInvoked"] = _retries;
            dr["HttpStatusCodes"] = _httpCodes;
            // This stopwatch is never restarted here, so each row shows the time since the query
            // began rather than the time for that page.
            dr["ZENRETIX_RunDuration"] = overAllStopWatch.ElapsedMilliseconds.ToString();

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.CalendarsApi, "Get", ref dt_detail);


        } while (itemsReceived < _totalCount);

        // The summary line carries the total number of calendars, the summed API milliseconds and
        // retries, and the overall elapsed time.
        Reporting.addSummaryLineToDetail("Query of Calendar results count:" + ralvoBexCalendar.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.CalendarsApi, "004", false, _api_ms.ToString(), _api_retries.ToString(), "", overAllStopWatch.ElapsedMilliseconds.ToString());

        return ralvoBexCalendar;
    }

    /// <summary>
    /// Pages through cohorts like QueryCalendars, but decides when to stop from the page size. A
    /// short page ends paging. Without requestTotalCount, a full page forces one more request. An
    /// empty page ends paging, and it is recorded as an error when requestTotalCount is set.
    /// </summary>
    private static List<RalvoBexCohort> QueryCohorts(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string? cohortIdentifier = null, string? academicSubjectDescriptor = null, string? cohortScopeDescriptor = null, string? cohortTypeDescriptor = null, string? cohortDescription = null, int? educationOrganizationId = null, string? id = null)
    {
        Stopwatch overAllStopWatch = Stopwatch.StartNew();
        
        var api = new CohortsApi(clientConfigV7);
        var itemCount = -1;
        
        var itemsReceived = 0;
        string _maxTotalHdr = string.Empty;

        int _totalCount = 0;
        List<RalvoBexCohort> ralvoBexCohorts = new List<RalvoBexCohort>();
        string _ms = string.Empty;
        string _retries = string.Empty;
        string _httpCodes = string.Empty;
        Dictionary<string, string> hdrDict = new Dictionary<string, string>();
        long _api_ms = 0;
        long _api_retries = 0;

        do
        {

            DataRow dr = dt_detail.NewRow();
            // itemDetail is reset for every page, so a page whose call throws is reported with a
            // count of 0.
            int itemDetail = 0;
            try
            {
                var resp = api.GetCohortsWithHttpInfo(itemsReceived,apiLimit, null,null,null,null, requestTotalCount, cohortIdentifier,educationOrganizationId, academicSubjectDescriptor, cohortScopeDescriptor, cohortTypeDescriptor, cohortDescription, id);

                itemCount = resp.StatusCode;
                hdrDict = resp.Headers;
                itemDetail = resp.Data.Count;

                // Without the header the fallback equals the count held after this page, so it
                // does not force another request by itself. The branches below decide whether
                // paging continues.
                _totalCount = hdrDict.TryGetValue("Total-Count", out _maxTotalHdr) ? Int32.Parse(_maxTotalHdr!) : ralvoBexCohorts.Count + itemDetail;

                hdrDict?.TryGetValue("ElapsedMilliseconds", out _ms);
                hdrDict?.TryGetValue("RetriesInvoked", out _retries);
                hdrDict?.TryGetValue("HttpStatusCodes", out _httpCodes);

                _api_ms += Int64.Parse(_ms);
                _api_retries += Int64.Parse(_retries);

                ralvoBexCohorts.AddRange(resp.Data);

                itemsReceived = ralvoBexCohorts.Count;

                // With apiLimit 100 and 250 cohorts and no total requested, the pages are 100
                // (total becomes 101), 100 (total 201) and 50, and the short page sets both values
                // to 250 to stop.
                if (itemDetail > 0 && itemDetail < (int)apiLimit)
                {
                    itemsReceived = _totalCount = ralvoBexCohorts.Count;
                }
                else if (!requestTotalCount && itemDetail > 0 && itemDetail == (int)apiLimit)
                {
                    // Setting the total one past what is held makes the while condition true, so
                    // the next offset is requested.
                    _totalCount = itemsReceived + 1;
                }
                else if (itemDetail == 0)
                {
                    // With requestTotalCount set, any empty page throws and ends paging, even an
                    // empty first page, and the message lands in ERROR. Without it, an empty page
                    // after exactly full pages, such as after 100 and 100, ends paging quietly.
                    if (requestTotalCount) throw new Exception("Total Count Header cannot be trusted.");
                    itemsReceived = _totalCount = ralvoBexCohorts.Count;
                }

            }
            catch (Exception exc)
            {
                dr["ERROR"] = exc.Message;
                itemsReceived = _totalCount;
            }
            finally
            {
                dr["ERROR_CODE"] = itemCount.ToString();
            }

            dr["ERROR_STU"] = "QueryCohorts:" +
                               (string.IsNullOrEmpty(cohortIdentifier) ? "" : " for cohortIdentifier: " + cohortIdentifier) +
                               (string.IsNullOrEmpty(academicSubjectDescriptor) ? "" : " for academicSubjectDescriptor: " + academicSubjectDescriptor) +
                               (string.IsNullOrEmpty(cohortScopeDescriptor) ? "" : " for cohortScopeDescriptor: " + cohortScopeDescriptor) +
                               (string.IsNullOrEmpty(cohortTypeDescriptor) ? "" : " for cohortTypeDescriptor: " + cohortTypeDescriptor) +
                               (string.IsNullOrEmpty(cohortDescription) ? "" : " for cohortDescription: " + cohortDescription) +
                               (string.IsNullOrEmpty(id) ? "" : " for id: " + id) +
                               (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString());
            dr["API_RunDuration"] = _ms;
            dr["RetriesInvoked"] = _retries;
            dr["HttpStatusCodes"] = _httpCodes;

            dr["ZENRETIX_RunDuration"] = overAllStopWatch.ElapsedMilliseconds.ToString();
            // The restart makes each row's ZENRETIX_RunDuration the time for that page only. As a
            // result, the summary line after the loop reports only the time since the last page's
            // row was written.
            overAllStopWatch.Restart();

            // count passes the number of cohorts in this page to Reporting, so each page row
            // carries its own item count.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.CohortsApi, "Get", ref dt_detail, count: itemDetail);


        } while (itemsReceived < _totalCount);

        // The summary reports the total cohorts gathered, along with the summed API milliseconds
        // and retries from every page.
        Reporting.addSummaryLineToDetail("Query of Cohorts results count:" + ralvoBexCohorts.Count, ref dt_detail, Reporting.RalvoBexResourceTypes.CohortsApi, "004", false, _api_ms.ToString(), _api_retries.ToString(), "", overAllStopWatch.ElapsedMilliseconds.ToString());

        return ralvoBexCohorts;
    }
    #endregion
    #endregion
    #endregion
}
