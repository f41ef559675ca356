/*
 * Declares the calendar operations an implementing class must provide: reading RalvoBexCalendar
 * values one at a time or as filtered lists, posting and putting them, deleting by id, and listing
 * TrackedChanges entries for deletes and key changes. Each operation comes in four shapes: a plain
 * call, a WithHttpInfo call that wraps the result in ApiResponse, and Async forms of both that
 * return Task. The interface also extends IApiAccessor, so an implementer must supply that
 * interface's members as well. Nothing here holds state or requires calls in a set order.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on calendars, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ICalendarsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The plain form returns nothing, so a caller only learns that the call came back. The
        /// WithHttpInfo form below takes the same id and ifMatch pair and returns
        /// ApiResponse&lt;Object&gt;. ifMatch may be left out and then stays null.
        /// </summary>
        void DeletecalendarById (string id, string ifMatch = null);
        ApiResponse<Object> DeletecalendarByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while both change-version bounds are long?. A bound such as
        /// 3000000000 therefore fits, but the same number could not be passed as an offset, whose
        /// ceiling is int.MaxValue, 2147483647. totalCount is a bool? with three states: true,
        /// false and null.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarDelete> DeletesCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>> DeletesCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// All eleven parameters are optional, so GetCalendars(limit: 25, schoolId: 100) leaves the
        /// other nine null. Positional callers depend on this exact order: inserting a new string
        /// filter before id would still compile and quietly bind their id argument to the new slot.
        /// </summary>
        List<RalvoBexCalendar> GetCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCalendar>> GetCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required. This read takes ifNoneMatch rather than the ifMatch used by the put
        /// and delete calls, plus the same snapshotIdentifier the list calls accept.
        /// </summary>
        RalvoBexCalendar GetCalendarsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCalendar> GetCalendarsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexCalendarKeyChange> KeyChangesCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>> KeyChangesCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The create call takes no id and no ifMatch, only the RalvoBexCalendar itself, and like
        /// the delete it returns nothing in its plain form.
        /// </summary>
        void PostCalendar (RalvoBexCalendar calendar);
        ApiResponse<Object> PostCalendarWithHttpInfo (RalvoBexCalendar calendar);
        /// <summary>
        /// Default values declared on an interface apply only to calls made through the interface
        /// type. A call through the implementing class uses that class's own default, so ifMatch =
        /// null is best kept the same on both sides.
        /// </summary>
        void Putcalendar (string id, RalvoBexCalendar calendar, string ifMatch = null);
        ApiResponse<Object> PutcalendarWithHttpInfo (string id, RalvoBexCalendar calendar, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each async member mirrors its synchronous partner parameter for parameter. The void
        /// calls become a non-generic Task, which signals completion only; the others wrap their
        /// synchronous return type in Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletecalendarByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletecalendarByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCalendarDelete>> DeletesCalendarsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarDelete>>> DeletesCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCalendar>> GetCalendarsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCalendar>>> GetCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCalendar> GetCalendarsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCalendar>> GetCalendarsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCalendarKeyChange>> KeyChangesCalendarsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarKeyChange>>> KeyChangesCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCalendarAsync (RalvoBexCalendar calendar);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCalendarAsyncWithHttpInfo (RalvoBexCalendar calendar);
        System.Threading.Tasks.Task PutcalendarAsync (string id, RalvoBexCalendar calendar, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutcalendarAsyncWithHttpInfo (string id, RalvoBexCalendar calendar, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
