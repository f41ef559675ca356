/*
 * Declares the calendar client contract as six operations on RalvoBexCalendar records: delete one
 * by id, list DeletedResource entries, list calendars, fetch one by id, post a new one and put a
 * replacement by id. Each operation comes in four shapes. One is a synchronous call that returns
 * just the payload, and another is a synchronous WithHttpInfo twin that returns an ApiResponse of
 * that payload. The other two are Task versions of both, with the same parameters and defaults.
 * Only Delete and Put take ifMatch, only the by-id read takes ifNoneMatch, and only the three
 * reads take snapshotIdentifier.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, so code holding an ICalendarsApi reference can
    /// reach those members without a cast.
    /// </summary>
    public interface ICalendarsApi : IApiAccessor
    {
        #region Synchronous Operations
        void DeleteCalendarById (string id, string ifMatch = null);
        /// <summary>
        /// Delete, Post and Put return void in their plain form. Their WithHttpInfo twins, typed
        /// ApiResponse&lt;Object&gt;, are the only members here that hand a delete, post or put
        /// result back to the caller.
        /// </summary>
        ApiResponse<Object> DeleteCalendarByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries, not RalvoBexCalendar, and has no calendar-specific
        /// parameters. Every parameter is nullable and defaults to null, so a call with no
        /// arguments compiles.
        /// </summary>
        List<DeletedResource> DeletesCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All eleven parameters are optional, so callers should pass them by name. Inserting a
        /// parameter into this list would silently rebind positional arguments of the same type;
        /// for example, a string meant for calendarCode could land in a new string slot and still
        /// compile.
        /// </summary>
        List<RalvoBexCalendar> GetCalendars (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, long? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCalendar>> GetCalendarsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, long? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        RalvoBexCalendar GetCalendarsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCalendar> GetCalendarsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostCalendar (RalvoBexCalendar calendar);
        ApiResponse<Object> PostCalendarWithHttpInfo (RalvoBexCalendar calendar);
        void PutCalendar (string id, RalvoBexCalendar calendar, string ifMatch = null);
        ApiResponse<Object> PutCalendarWithHttpInfo (string id, RalvoBexCalendar calendar, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        Task DeleteCalendarByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCalendarByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesCalendarsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexCalendar>> GetCalendarsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, long? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCalendar>>> GetCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, long? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexCalendar> GetCalendarsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCalendar>> GetCalendarsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostCalendarAsync (RalvoBexCalendar calendar);
        Task<ApiResponse<Object>> PostCalendarAsyncWithHttpInfo (RalvoBexCalendar calendar);
        Task PutCalendarAsync (string id, RalvoBexCalendar calendar, string ifMatch = null);
        Task<ApiResponse<Object>> PutCalendarAsyncWithHttpInfo (string id, RalvoBexCalendar calendar, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
