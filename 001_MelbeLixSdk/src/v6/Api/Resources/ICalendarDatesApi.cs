/*
 * Declares the version 6 contract for calendar date resources, following the same seven-operation,
 * four-form pattern as the bell schedule and calendar interfaces. Synchronous calls return the
 * payload or void. WithHttpInfo variants wrap the result in ApiResponse, and each has a
 * Task-returning async counterpart. Among the three interfaces, this is the only one whose list
 * filter takes a DateTime.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor. Its 28 members pair up so that the plain and WithHttpInfo forms, and
    /// the sync and async forms, share identical argument lists.
    /// </summary>
    public interface ICalendarDatesApi : IApiAccessor
    {
        /// <summary>
        /// Deletion is addressed by the string id. ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteCalendarDateById (string id, string ifMatch = null);
        /// <summary>
        /// Uses ApiResponse&lt;Object&gt; because deleting yields no typed model.
        /// </summary>
        ApiResponse<Object> DeleteCalendarDateByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexCalendarDateDelete entries. The change-version bounds are
        /// long? while offset and limit are int?. Every argument is nullable with a null default.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarDateDelete> DeletesCalendarDates (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarDateDelete>> DeletesCalendarDatesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filters by date, calendarCode, schoolId, schoolYear and id. date is a DateTime?, not a
        /// string, so the caller supplies a typed value. schoolId and schoolYear are int?, and
        /// calendarCode is a string; the same trio appears in GetCalendars.
        /// </summary>
        List<RalvoBexCalendarDate> GetCalendarDates (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCalendarDate>> GetCalendarDatesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one RalvoBexCalendarDate by string id instead of a list. ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexCalendarDate GetCalendarDatesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCalendarDate> GetCalendarDatesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as DeletesCalendarDates but returns key-change entries, so a
        /// caller polling both kinds of change makes two calls.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarDateKeyChange> KeyChangesCalendarDates (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarDateKeyChange>> KeyChangesCalendarDatesWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Posting takes only the model. Putting, below, also requires the target id and accepts an
        /// optional ifMatch.
        /// </summary>
        void PostCalendarDate (RalvoBexCalendarDate calendarDate);
        ApiResponse<Object> PostCalendarDateWithHttpInfo (RalvoBexCalendarDate calendarDate);
        void PutCalendarDate (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
        ApiResponse<Object> PutCalendarDateWithHttpInfo (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
        /// <summary>
        /// The async section repeats each synchronous member with the same parameters and defaults.
        /// void becomes Task, and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCalendarDateByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCalendarDateByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCalendarDateDelete>> DeletesCalendarDatesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarDateDelete>>> DeletesCalendarDatesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCalendarDate>> GetCalendarDatesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCalendarDate>>> GetCalendarDatesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCalendarDate> GetCalendarDatesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCalendarDate>> GetCalendarDatesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCalendarDateKeyChange>> KeyChangesCalendarDatesAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCalendarDateKeyChange>>> KeyChangesCalendarDatesAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCalendarDateAsync (RalvoBexCalendarDate calendarDate);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCalendarDateAsyncWithHttpInfo (RalvoBexCalendarDate calendarDate);
        System.Threading.Tasks.Task PutCalendarDateAsync (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCalendarDateAsyncWithHttpInfo (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
    }
}
